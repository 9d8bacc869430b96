/*
 * Relay settings for one domain: a byte option, a list of remote routes and a list of DNS entries.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPRelaySettings
    {
        string SMTPRelayDomain { get; set; }
        byte SMTPRelayOption { get; set; }
        List<ITorlaNor5SystemSMTPRelayRouteToRemoteSettings> SMTPRelayRouteToRemoteList { get; set; }  
        List<string> SMTPRelayDNSList { get; set; }      
        

    }
}
