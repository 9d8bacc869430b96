/*
 * One remote route for relayed mail: host and port, SMTP authentication fields, then POP
 * authentication fields.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPRelayRouteToRemoteSettings
    {   string SMTPRelayToRemoteHost { get; set; }
        ushort SMTPRelayToRemotePort { get; set; }

        /// <summary>
        /// A byte selects the authentication type, followed by the SMTP account, password and SSL
        /// flag.
        /// </summary>
        byte SMTPRelayToRemoteAuthType { get; set; }
        string SMTPRelayToRemoteSMTPAuthAccount { get; set; }
        string SMTPRelayToRemoteSMTPAuthPassword { get; set; }
        bool SMTPRelayToRemoteUseSSL { get; set; }

        /// <summary>
        /// POP credentials carry their own server, port and SSL flag.
        /// </summary>
        string SMTPRelayToRemotePOPAuthAccount { get; set; }
        string SMTPRelayToRemotePOPAuthPassword { get; set; }
        string SMTPRelayToRemotePOPAuthServer { get; set; }
        ushort SMTPRelayToRemotePOPAuthPort { get; set; }
        bool SMTPRelayToRemotePOPAuthUseSSL { get; set; }

    }
}
