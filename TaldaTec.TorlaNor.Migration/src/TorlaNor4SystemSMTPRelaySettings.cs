using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// One relay rule per domain. Its members match the relay members on TorlaNor4SystemSettings but
    /// are stored independently, and the lists are kept by reference and may be null.
    /// </summary>
    public class TorlaNor4SystemSMTPRelaySettings : ITorlaNor5SystemSMTPRelaySettings
    {
        private string m_SMTPRelayDomain;
        public string SMTPRelayDomain
        {
            get { return this.m_SMTPRelayDomain; }
            set { this.m_SMTPRelayDomain = value; }
        }

        private byte m_SMTPRelayOption;
        public byte SMTPRelayOption
        {
            get { return this.m_SMTPRelayOption; }
            set { this.m_SMTPRelayOption = value; }
        }

        private List<ITorlaNor5SystemSMTPRelayRouteToRemoteSettings> m_SMTPRelayRouteToRemoteList;
        public List<ITorlaNor5SystemSMTPRelayRouteToRemoteSettings> SMTPRelayRouteToRemoteList
        {
            get { return this.m_SMTPRelayRouteToRemoteList; }
            set { this.m_SMTPRelayRouteToRemoteList = value; }
        }

        private List<string> m_SMTPRelayDNSList;
        public List<string> SMTPRelayDNSList
        {
            get { return this.m_SMTPRelayDNSList; }
            set { this.m_SMTPRelayDNSList = value; }
        }
    }
}
