// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): the properties of the
// user, header and relay objects. The coclasses of 051 AllaTia.cs implement the user, header and
// relay interfaces with their methods only, so the properties cannot be interface members; they
// are extension properties over the stand-in's objects and read as User.RemoteIP etc.
using System;
using System.Collections.Generic;

namespace AllaTia
{
    public static class SmtpProperties
    {
        extension(SmtpUser User)
        {
            public string RemoteIP => ((SmtpUserObject)User).RemoteIP;
            public int RemotePort => ((SmtpUserObject)User).RemotePort;
            /// <summary>The domain given with HELO/EHLO.</summary>
            public string Hostname => ((SmtpUserObject)User).Hostname;
            /// <summary>The login accepted by Authenticate; null before.</summary>
            public string Username => ((SmtpUserObject)User).Username;
            /// <summary>The accepted MAIL FROM address of the mail in progress ("" for the null sender).</summary>
            public string MailFrom => ((SmtpUserObject)User).MailFrom;
            /// <summary>The accepted RCPT TO addresses of the mail in progress, comma-separated.</summary>
            public string MailTo => String.Join(",", ((SmtpUserObject)User).MailTo.ToArray());
            /// <summary>
            /// The file the message is written to. Set it in MailStart to choose the file (it is kept
            /// when the mail is accepted); else the message goes to a spool file that is deleted
            /// after MailReceived, so a handler copies it there.
            /// </summary>
            public string MessageFile
            {
                get => ((SmtpUserObject)User).MessageFile;
                set => ((SmtpUserObject)User).MessageFile = value;
            }
            /// <summary>Bytes of the message received by DATA.</summary>
            public int MessageSize => ((SmtpUserObject)User).MessageSize;
            public SmtpUserStates State => ((SmtpUserObject)User).State;
            /// <summary>True once TLS is running (STARTTLS or implicit SSL).</summary>
            public bool Secure => ((SmtpUserObject)User).Secure;
            /// <summary>Free for the caller's own per-connection data.</summary>
            public object Tag
            {
                get => ((SmtpUserObject)User).Tag;
                set => ((SmtpUserObject)User).Tag = value;
            }
        }

        extension(SmtpUsers Users)
        {
            public int Count => ((SmtpUsersObject)Users).Count;
        }

        extension(SmtpHeader Header)
        {
            public string Name
            {
                get => ((SmtpHeaderObject)Header).Name;
                set => ((SmtpHeaderObject)Header).Name = value;
            }
            public string Value
            {
                get => ((SmtpHeaderObject)Header).Value;
                set => ((SmtpHeaderObject)Header).Value = value;
            }
        }

        extension(SmtpHeaders Headers)
        {
            public int Count => ((SmtpHeadersObject)Headers).Count;
        }

        extension(SmtpRelay Relay)
        {
            public SmtpMessage Message => ((SmtpRelayObject)Relay).Message;
            public SmtpRelayStates State => ((SmtpRelayObject)Relay).State;
            /// <summary>Smart host of this relay (empty: MX hosts); Port, Login, Password and Security as for the component.</summary>
            public string Hostname
            {
                get => ((SmtpRelayObject)Relay).Hostname;
                set => ((SmtpRelayObject)Relay).Hostname = value;
            }
            public int Port
            {
                get => ((SmtpRelayObject)Relay).Port;
                set => ((SmtpRelayObject)Relay).Port = value;
            }
            public string Login
            {
                get => ((SmtpRelayObject)Relay).Login;
                set => ((SmtpRelayObject)Relay).Login = value;
            }
            public string Password
            {
                get => ((SmtpRelayObject)Relay).Password;
                set => ((SmtpRelayObject)Relay).Password = value;
            }
            public SmtpSecurityEnum Security
            {
                get => ((SmtpRelayObject)Relay).Security;
                set => ((SmtpRelayObject)Relay).Security = value;
            }
            /// <summary>The last error: an SMTP status code, a socket error code, or -1.</summary>
            public int ErrorCode => ((SmtpRelayObject)Relay).ErrorCode;
            public string ErrorText => ((SmtpRelayObject)Relay).ErrorText;
            /// <summary>The recipients the last run could not deliver to, comma-separated.</summary>
            public string FailedRecipients => String.Join(",", ((SmtpRelayObject)Relay).FailedRecipients.ToArray());
            public object Tag
            {
                get => ((SmtpRelayObject)Relay).Tag;
                set => ((SmtpRelayObject)Relay).Tag = value;
            }
        }

        extension(SmtpRelays Relays)
        {
            public int Count => ((SmtpRelaysObject)Relays).Count;
        }
    }
}
