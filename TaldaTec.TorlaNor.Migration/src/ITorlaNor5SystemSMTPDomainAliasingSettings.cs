/*
 * Holds every domain aliasing rule as a list of ITorlaNor5SystemSMTPDomainAliasingRuleSettings.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPDomainAliasingSettings
    {
        List<ITorlaNor5SystemSMTPDomainAliasingRuleSettings> SMTPDomainAliasing { get; set; }

    }
}
