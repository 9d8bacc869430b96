/*
 * Holds the per-domain SMTP relay entries as a settable list.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPRelayListSettings
    {   
        List<ITorlaNor5SystemSMTPRelaySettings> SMTPRelayList { get; set; }

    }
}
