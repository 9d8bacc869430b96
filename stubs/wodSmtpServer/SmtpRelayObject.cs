// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): outbound relay. SmtpMessage
// is the message handed to Relays.Add; SmtpRelayObject/SmtpRelaysObject take the place of the
// ComImport SmtpRelayClass/SmtpRelaysClass of 051 AllaTia.cs. A relay sends on its own thread
// through MailKit's SmtpClient, to the smart host (RelayHost) or to each recipient domain's MX
// hosts (DnsClient; the domain itself when it has none), raising RelayStateChange,
// RelayConnected, RelayCertificate, RelayError (one per failed domain or refused recipient) and
// at the end RelayDone. CertificateObject is the ICertificate handed to RelayCertificate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace AllaTia
{
    /// <summary>A message to relay: the envelope and the MIME source.</summary>
    public class SmtpMessage
    {
        private byte[] m_data = new byte[0];

        /// <summary>Envelope sender; empty for a null sender (bounces).</summary>
        public string MailFrom { get; set; }

        /// <summary>Envelope recipients, separated by commas or semicolons.</summary>
        public string MailTo { get; set; }

        /// <summary>The whole MIME message.</summary>
        public string Text
        {
            get { return Encoding.UTF8.GetString(m_data); }
            set { m_data = Encoding.UTF8.GetBytes(value ?? ""); }
        }

        /// <summary>Takes the MIME message from a file (for instance a queued .DAT file).</summary>
        public void LoadFromFile(string FileName)
        {
            m_data = File.ReadAllBytes(FileName);
        }

        internal byte[] Data
        {
            get { return m_data; }
        }

        internal List<string> Recipients
        {
            get
            {
                return (MailTo ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(r => r.Trim().Trim('<', '>')).Where(r => r.Length > 0).ToList();
            }
        }
    }

    internal class CertificateObject : ICertificate
    {
        internal readonly X509Certificate2 X509;

        internal CertificateObject(X509Certificate2 certificate)
        {
            X509 = certificate;
        }

        public string CommonName
        {
            get { return X509.GetNameInfo(X509NameType.SimpleName, false); }
        }

        public string IssuerCommonName
        {
            get { return X509.GetNameInfo(X509NameType.SimpleName, true); }
        }

        public DateTime ValidFrom
        {
            get { return X509.NotBefore; }
        }

        public DateTime ValidTo
        {
            get { return X509.NotAfter; }
        }
    }

    internal class SmtpRelayObject : SmtpRelay
    {
        private readonly wodSmtpServerComClass m_server;
        private readonly object m_runLock = new object();
        private Thread m_thread;

        internal readonly SmtpMessage Message;
        internal SmtpRelayStates State = SmtpRelayStates.RelayIdleWaiting;
        internal string Hostname;
        internal int Port;
        internal string Login;
        internal string Password;
        internal SmtpSecurityEnum Security;
        internal int ErrorCode;
        internal string ErrorText;
        internal List<string> FailedRecipients = new List<string>();
        internal object Tag;

        internal SmtpRelayObject(wodSmtpServerComClass server, SmtpMessage message)
        {
            m_server = server;
            Message = message;
            Hostname = server.RelayHost;
            Port = server.RelayPort;
            Login = server.RelayLogin;
            Password = server.RelayPassword;
            Security = server.RelaySecurity;
        }

        internal void Start(List<string> recipients)
        {
            lock (m_runLock)
            {
                if (m_thread != null && m_thread.IsAlive) return;
                m_thread = new Thread(() => Run(recipients));
                m_thread.IsBackground = true;
                m_thread.Name = "SMTP relay";
                m_thread.Start();
            }
        }

        public void Retry()
        {
            Start(FailedRecipients.Count > 0 ? new List<string>(FailedRecipients) : Message.Recipients);
        }

        internal void SetState(SmtpRelayStates newState)
        {
            SmtpRelayStates oldState = State;
            if (oldState == newState) return;
            State = newState;
            m_server.OnRelayStateChange(this, newState, oldState);
        }

        private void Fail(IEnumerable<string> recipients, int code, string text)
        {
            FailedRecipients.AddRange(recipients);
            ErrorCode = code;
            ErrorText = text;
            m_server.OnRelayError(this, code, text);
        }

        private void Run(List<string> recipients)
        {
            FailedRecipients = new List<string>();
            ErrorCode = 0;
            ErrorText = null;
            try
            {
                MimeMessage mime;
                using (MemoryStream source = new MemoryStream(Message.Data))
                {
                    mime = MimeMessage.Load(source);
                }
                // Through a smart host all recipients go in one session; else one per domain.
                IEnumerable<IGrouping<string, string>> groups = !String.IsNullOrEmpty(Hostname)
                    ? recipients.GroupBy(r => "")
                    : recipients.GroupBy(r => r.Substring(r.LastIndexOf('@') + 1).ToLowerInvariant());
                foreach (IGrouping<string, string> group in groups)
                {
                    Deliver(mime, group.Key, group.ToList());
                }
            }
            catch (Exception ex)
            {
                Fail(recipients.Except(FailedRecipients).ToList(), -1, ex.Message);
            }
            SetState(SmtpRelayStates.RelayDone);
            m_server.OnRelayDone(this);
        }

        /// <summary>Sends to the recipients of one domain, trying its hosts in order.</summary>
        private void Deliver(MimeMessage mime, string domain, List<string> recipients)
        {
            List<string> hosts = new List<string>();
            if (domain.Length == 0)
            {
                hosts.Add(Hostname);
            }
            else
            {
                SetState(SmtpRelayStates.RelayResolvingMX);
                int timeout = m_server.Timeout > 0 ? m_server.Timeout : 30;
                try
                {
                    hosts.AddRange(new DnsClient(m_server.DNSServer).Query(domain, DnsQueryTypes.DnsMX, timeout));
                }
                catch (Exception ex)
                {
                    Fail(recipients, -1, String.Format("{0}: MX look-up failed: {1}", domain, ex.Message));
                    return;
                }
                if (hosts.Count == 0)
                {
                    SetState(SmtpRelayStates.RelayResolvingA);
                    hosts.Add(domain);
                }
            }

            int lastCode = -1;
            string lastText = "no host to try";
            foreach (string host in hosts)
            {
                using (RelayClient client = new RelayClient(this, mime, recipients.Count))
                {
                    SetState(SmtpRelayStates.RelayConnecting);
                    client.LocalDomain = m_server.Hostname;
                    if (m_server.Timeout > 0) client.Timeout = m_server.Timeout * 1000;
                    client.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                    {
                        bool accept = errors == SslPolicyErrors.None;
                        ICertificate presented = certificate == null ? null : new CertificateObject(new X509Certificate2(certificate));
                        m_server.OnRelayCertificate(this, presented, (int)errors, errors == SslPolicyErrors.None ? "" : errors.ToString(), ref accept);
                        return accept;
                    };
                    SecureSocketOptions options;
                    switch (Security)
                    {
                        case SmtpSecurityEnum.SecurityNone: options = SecureSocketOptions.None; break;
                        case SmtpSecurityEnum.SecurityRequired: options = SecureSocketOptions.StartTls; break;
                        case SmtpSecurityEnum.SecurityImplicit: options = SecureSocketOptions.SslOnConnect; break;
                        default: options = SecureSocketOptions.StartTlsWhenAvailable; break;
                    }
                    try
                    {
                        if (options != SecureSocketOptions.None && options != SecureSocketOptions.StartTlsWhenAvailable)
                        {
                            SetState(SmtpRelayStates.RelayNegotiatingSSL);
                        }
                        client.Connect(host, Port, options);
                    }
                    catch (Exception ex)
                    {
                        lastCode = ErrorCodeOf(ex);
                        lastText = String.Format("{0}:{1}: {2}", host, Port, ex.Message);
                        m_server.OnRelayConnected(this, host, Port, lastCode, ex.Message);
                        continue;
                    }
                    SetState(SmtpRelayStates.RelayConnected);
                    m_server.OnRelayConnected(this, host, Port, 0, "");
                    if (client.IsSecure) SetState(SmtpRelayStates.RelayEstablishedSSL);
                    try
                    {
                        SetState(SmtpRelayStates.RelayHello);
                        if (!String.IsNullOrEmpty(Login))
                        {
                            SetState(SmtpRelayStates.RelayAuthenticating);
                            client.Authenticate(Login, Password ?? "");
                        }
                        SetState(SmtpRelayStates.RelayMailFrom);
                        client.Send(mime, new MailboxAddress("", Message.MailFrom ?? ""), recipients.Select(r => new MailboxAddress("", r)));
                        foreach (KeyValuePair<string, SmtpResponse> refused in client.Refused)
                        {
                            Fail(new string[] { refused.Key }, (int)refused.Value.StatusCode, String.Format("{0}: {1}", refused.Key, refused.Value.Response));
                        }
                        client.Disconnect(true);
                        return;
                    }
                    catch (SmtpCommandException ex)
                    {
                        lastCode = (int)ex.StatusCode;
                        lastText = String.Format("{0}: {1}", host, ex.Message);
                        // A permanent refusal would be the same from the domain's other hosts.
                        if (lastCode >= 500) break;
                    }
                    catch (Exception ex)
                    {
                        lastCode = ErrorCodeOf(ex);
                        lastText = String.Format("{0}: {1}", host, ex.Message);
                    }
                }
            }
            Fail(recipients, lastCode, String.Format("{0}: {1}", String.Join(",", recipients.ToArray()), lastText));
        }

        private static int ErrorCodeOf(Exception ex)
        {
            SocketException socketError = ex as SocketException ?? ex.InnerException as SocketException;
            if (socketError != null) return socketError.ErrorCode;
            SmtpCommandException commandError = ex as SmtpCommandException;
            if (commandError != null) return (int)commandError.StatusCode;
            return -1;
        }

        /// <summary>MailKit's client reporting the envelope steps as relay states; a refused recipient does not stop the others.</summary>
        private class RelayClient : SmtpClient
        {
            private readonly SmtpRelayObject m_relay;
            private readonly int m_recipientCount;
            private int m_answered;
            internal readonly List<KeyValuePair<string, SmtpResponse>> Refused = new List<KeyValuePair<string, SmtpResponse>>();

            internal RelayClient(SmtpRelayObject relay, MimeMessage message, int recipientCount)
            {
                m_relay = relay;
                m_recipientCount = recipientCount;
            }

            protected override void OnSenderAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response)
            {
                m_relay.SetState(SmtpRelayStates.RelayRcptTo);
            }

            protected override void OnRecipientAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response)
            {
                Answered();
            }

            protected override void OnRecipientNotAccepted(MimeMessage message, MailboxAddress mailbox, SmtpResponse response)
            {
                Refused.Add(new KeyValuePair<string, SmtpResponse>(mailbox.Address, response));
                Answered();
            }

            private void Answered()
            {
                m_answered++;
                if (m_answered == m_recipientCount && Refused.Count < m_recipientCount)
                {
                    m_relay.SetState(SmtpRelayStates.RelayData);
                }
            }
        }
    }

    internal class SmtpRelaysObject : SmtpRelays
    {
        private readonly wodSmtpServerComClass m_server;
        private readonly List<SmtpRelayObject> m_relays = new List<SmtpRelayObject>();

        internal SmtpRelaysObject(wodSmtpServerComClass server)
        {
            m_server = server;
        }

        internal int Count
        {
            get { lock (m_relays) return m_relays.Count; }
        }

        public SmtpRelay Add(SmtpMessage Message)
        {
            SmtpRelayObject relay = new SmtpRelayObject(m_server, Message);
            lock (m_relays) m_relays.Add(relay);
            relay.Start(Message.Recipients);
            return relay;
        }

        /// <summary>Takes the relay off the list; one already sending finishes.</summary>
        public void Remove(SmtpRelay Relay)
        {
            lock (m_relays) m_relays.Remove((SmtpRelayObject)Relay);
        }

        public void Clear()
        {
            lock (m_relays) m_relays.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            lock (m_relays) return new List<SmtpRelayObject>(m_relays).GetEnumerator();
        }
    }
}
