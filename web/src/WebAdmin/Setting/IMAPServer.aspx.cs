using TaldaTec.TorlaNor.Config;

// The IMAP server settings page (Setting/IMAPServer.aspx, linked from the WebAdmin tree): the POP3
// server page's code for the IMAP settings of the config core (port, connections, time out, SSL).
public partial class WebAdmin_Setting_IMAPServer : WebAdmin_Setting_POP3Server
{
    protected override TorlaNorSettings.SSL_PROTOCOL Protocol { get { return TorlaNorSettings.SSL_PROTOCOL.IMAP; } }
    protected override ushort DefaultPort { get { return 143; } }
}
