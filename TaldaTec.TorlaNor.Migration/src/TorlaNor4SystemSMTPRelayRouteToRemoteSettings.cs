/*
 * Stores one remote relay route: a host and port, an SMTP account, password and SSL flag, and a
 * separate set of POP account, password, server, port and SSL values. Each property reads and
 * writes only its own private field, with no checks, so values come back exactly as set. Unset
 * fields keep their defaults: null strings, zero numbers and false flags. The class implements
 * ITorlaNor5SystemSMTPRelayRouteToRemoteSettings, so instances can fill route lists typed by that
 * interface.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public class TorlaNor4SystemSMTPRelayRouteToRemoteSettings : ITorlaNor5SystemSMTPRelayRouteToRemoteSettings
    {
        private string m_SMTPRelayToRemoteHost;
        public string SMTPRelayToRemoteHost
        {
            get { return this.m_SMTPRelayToRemoteHost; }
            set { this.m_SMTPRelayToRemoteHost = value; }
        }

        /// <summary>
        /// A ushort holds 0 to 65535, so an int port must be cast on assignment; an unchecked cast
        /// of 70000 yields 4464. Left unset, the port stays 0.
        /// </summary>
        private ushort m_SMTPRelayToRemotePort;
        public ushort SMTPRelayToRemotePort
        {
            get { return this.m_SMTPRelayToRemotePort; }
            set { this.m_SMTPRelayToRemotePort = value; }
        }

        /// <summary>
        /// The byte is stored unchanged; nothing in this class maps its value to an authentication
        /// method.
        /// </summary>
        private byte m_SMTPRelayToRemoteAuthType;
        public byte SMTPRelayToRemoteAuthType
        {
            get { return this.m_SMTPRelayToRemoteAuthType; }
            set { this.m_SMTPRelayToRemoteAuthType = value; }
        }

        private string m_SMTPRelayToRemoteSMTPAuthAccount;
        public string SMTPRelayToRemoteSMTPAuthAccount
        {
            get { return this.m_SMTPRelayToRemoteSMTPAuthAccount; }
            set { this.m_SMTPRelayToRemoteSMTPAuthAccount = value; }
        }

        /// <summary>
        /// Held as the exact string assigned; the class neither encodes nor checks it, and the POP
        /// password below is handled the same way.
        /// </summary>
        private string m_SMTPRelayToRemoteSMTPAuthPassword;
        public string SMTPRelayToRemoteSMTPAuthPassword
        {
            get { return this.m_SMTPRelayToRemoteSMTPAuthPassword; }
            set { this.m_SMTPRelayToRemoteSMTPAuthPassword = value; }
        }

        private bool m_SMTPRelayToRemoteUseSSL;
        public bool SMTPRelayToRemoteUseSSL
        {
            get { return this.m_SMTPRelayToRemoteUseSSL; }
            set { this.m_SMTPRelayToRemoteUseSSL = value; }
        }

        private string m_SMTPRelayToRemotePOPAuthAccount;
        public string SMTPRelayToRemotePOPAuthAccount
        {
            get { return this.m_SMTPRelayToRemotePOPAuthAccount; }
            set { this.m_SMTPRelayToRemotePOPAuthAccount = value; }
        }

        private string m_SMTPRelayToRemotePOPAuthPassword;
        public string SMTPRelayToRemotePOPAuthPassword
        {
            get { return this.m_SMTPRelayToRemotePOPAuthPassword; }
            set { this.m_SMTPRelayToRemotePOPAuthPassword = value; }
        }

        private string m_SMTPRelayToRemotePOPAuthServer;
        public string SMTPRelayToRemotePOPAuthServer
        {
            get { return this.m_SMTPRelayToRemotePOPAuthServer; }
            set { this.m_SMTPRelayToRemotePOPAuthServer = value; }
        }

        private ushort m_SMTPRelayToRemotePOPAuthPort;
        public ushort SMTPRelayToRemotePOPAuthPort
        {
            get { return this.m_SMTPRelayToRemotePOPAuthPort; }
            set { this.m_SMTPRelayToRemotePOPAuthPort = value; }
        }

        private bool m_SMTPRelayToRemotePOPAuthUseSSL;
        public bool SMTPRelayToRemotePOPAuthUseSSL
        {
            get { return this.m_SMTPRelayToRemotePOPAuthUseSSL; }
            set { this.m_SMTPRelayToRemotePOPAuthUseSSL = value; }
        }
    }
}
