// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): the component object,
// a managed SMTP server in place of the ComImport coclass of 051 wodSmtpServerComClass.cs (left
// out of the build). It listens on BindIP:Port, runs each connection on its own thread
// (SmtpUserObject), raises the IwodSmtpNotify callbacks and the events, relays through MailKit
// (SmtpRelayObject) and answers DNS queries (DnsClient).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace AllaTia
{
    public class wodSmtpServerComClass : solmenixSmtpServerCom
    {
        /// <summary>One open listening socket with the settings it was started with.</summary>
        internal class Listener
        {
            internal TcpListener Socket;
            internal SmtpSecurityEnum Security;
            internal X509Certificate2 Certificate;
        }

        private readonly List<Listener> m_listeners = new List<Listener>();
        private readonly SmtpUsersObject m_users = new SmtpUsersObject();
        private readonly SmtpRelaysObject m_relays;
        private readonly object m_notifyLock = new object();
        private readonly object m_debugLock = new object();

        public wodSmtpServerComClass()
        {
            m_relays = new SmtpRelaysObject(this);
            BindIP = "127.0.0.1";
            Port = 25;
            Timeout = 60;
            Threads = ThreadTypes.SafeThreads;
            Hostname = Dns.GetHostName();
            GreetingMessage = "ESMTP service ready";
            GoodbyeMessage = "closing connection";
            Security = SmtpSecurityEnum.SecurityNone;
            Authentication = SmtpAuthentications.AuthAny;
            SpoolPath = Path.GetTempPath();
            RelayPort = 25;
            RelaySecurity = SmtpSecurityEnum.SecurityAllowed;
        }

        public string LicenseKey { get; set; }
        public string BindIP { get; set; }
        public int Port { get; set; }
        public int Timeout { get; set; }
        public ThreadTypes Threads { get; set; }
        public IwodSmtpNotify Notification { get; set; }
        public string Hostname { get; set; }
        public string GreetingMessage { get; set; }
        public string GoodbyeMessage { get; set; }
        public string DebugFile { get; set; }
        public object Certificate { get; set; }
        public SmtpSecurityEnum Security { get; set; }
        public SmtpAuthentications Authentication { get; set; }
        public int MaxMessageSize { get; set; }
        public string SpoolPath { get; set; }
        public string RelayHost { get; set; }
        public int RelayPort { get; set; }
        public string RelayLogin { get; set; }
        public string RelayPassword { get; set; }
        public SmtpSecurityEnum RelaySecurity { get; set; }
        public string DNSServer { get; set; }

        public bool Activated
        {
            get { lock (m_listeners) { return m_listeners.Count > 0; } }
        }

        public SmtpUsers Users
        {
            get { return m_users; }
        }

        public SmtpRelays Relays
        {
            get { return m_relays; }
        }

        /// <summary>
        /// Opens a listener on BindIP:Port with the current Security and Certificate; a listener
        /// already open on that address and port is an error (SocketException).
        /// </summary>
        public virtual void Start()
        {
            X509Certificate2 cert = ResolveCertificate(Certificate);
            if (Security != SmtpSecurityEnum.SecurityNone && cert == null)
            {
                throw new InvalidOperationException("A certificate is needed for SMTP security " + Security);
            }
            IPAddress address = String.IsNullOrEmpty(BindIP) ? IPAddress.Loopback : IPAddress.Parse(BindIP);
            Listener listener = new Listener();
            listener.Socket = new TcpListener(address, Port);
            listener.Security = Security;
            listener.Certificate = cert;
            listener.Socket.Start();
            lock (m_listeners)
            {
                m_listeners.Add(listener);
            }
            Thread acceptThread = new Thread(() => AcceptLoop(listener));
            acceptThread.IsBackground = true;
            acceptThread.Name = "SMTP accept " + listener.Socket.LocalEndpoint;
            acceptThread.Start();
        }

        /// <summary>Closes every listener and disconnects every user.</summary>
        public virtual void Stop()
        {
            lock (m_listeners)
            {
                foreach (Listener listener in m_listeners)
                {
                    listener.Socket.Stop();
                }
                m_listeners.Clear();
            }
            foreach (SmtpUserObject user in m_users.Snapshot())
            {
                user.Disconnect();
            }
        }

        /// <summary>The COM component shows its about box; the stand-in has none.</summary>
        public virtual void About()
        {
        }

        /// <summary>
        /// Looks the address up on a pool thread and raises DNSResponse with the answers, joined by
        /// commas: MX host names by preference, or IPv4 addresses. Timeout is in seconds.
        /// </summary>
        public virtual void QueryDNS(DnsQueryTypes Type, string Address, short Timeout, object ID)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                bool success;
                string response;
                try
                {
                    List<string> answers = new DnsClient(DNSServer).Query(Address, Type, Timeout > 0 ? Timeout : 10);
                    success = answers.Count > 0;
                    response = String.Join(",", answers.ToArray());
                }
                catch (Exception ex)
                {
                    success = false;
                    response = ex.Message;
                }
                Raise(delegate
                {
                    if (Notification != null) Notification.DNSResponse(this, Address, response, success, ID);
                    if (DNSResponse != null) DNSResponse(Address, response, success, ID);
                });
            });
        }

        private void AcceptLoop(Listener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.Socket.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                try
                {
                    SmtpUserObject user = new SmtpUserObject(this, client, listener.Security, listener.Certificate);
                    m_users.Add(user);
                    Thread sessionThread = new Thread(user.Run);
                    sessionThread.IsBackground = true;
                    sessionThread.Name = "SMTP session " + user.RemoteIP;
                    sessionThread.Start();
                }
                catch (Exception ex)
                {
                    // The client went away before its session could start.
                    Debug("!!", "", "Accept failed: " + ex.Message);
                    client.Close();
                }
            }
        }

        internal void RemoveUser(SmtpUserObject user)
        {
            m_users.Remove(user);
        }

        /// <summary>
        /// Takes the server certificate from what the caller set: an X509 certificate, the stand-in's
        /// ICertificate, or any object with a public X509Certificate2 property.
        /// </summary>
        internal static X509Certificate2 ResolveCertificate(object certificate)
        {
            if (certificate == null) return null;
            if (certificate is X509Certificate2) return (X509Certificate2)certificate;
            if (certificate is X509Certificate) return new X509Certificate2((X509Certificate)certificate);
            if (certificate is CertificateObject) return ((CertificateObject)certificate).X509;
            foreach (PropertyInfo property in certificate.GetType().GetProperties())
            {
                if (typeof(X509Certificate).IsAssignableFrom(property.PropertyType) && property.GetIndexParameters().Length == 0)
                {
                    return ResolveCertificate(property.GetValue(certificate, null));
                }
            }
            throw new ArgumentException("Certificate must be an X509 certificate, got " + certificate.GetType().FullName);
        }

        internal void Debug(string direction, string remote, string line)
        {
            string file = DebugFile;
            if (String.IsNullOrEmpty(file)) return;
            lock (m_debugLock)
            {
                try
                {
                    File.AppendAllText(file, String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}{4}", DateTime.Now, remote, direction, line, Environment.NewLine));
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Runs a callback, one at a time unless Threads is FullThreads. As with the COM component,
        /// a handler's exception does not reach the connection (it goes to DebugFile).
        /// </summary>
        internal void Raise(Action callback)
        {
            try
            {
                if (Threads == ThreadTypes.FullThreads)
                {
                    callback();
                    return;
                }
                lock (m_notifyLock)
                {
                    callback();
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("wodSmtpServer stand-in: handler failed: {0}", ex);
                Debug("!!", "", "Handler failed: " + ex);
            }
        }

        #region Callbacks and events, raised in this order for each notification

        internal void OnConnecting(SmtpUser user, ref SmtpActions action)
        {
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.Connecting(this, user, ref a);
                if (Connecting != null) Connecting(user, ref a);
            });
            action = a;
        }

        internal void OnCommand(SmtpUser user, ref string command)
        {
            string c = command;
            Raise(delegate
            {
                if (Notification != null) Notification.Command(this, user, ref c);
                if (Command != null) Command(user, ref c);
            });
            command = c;
        }

        internal void OnConnected(SmtpUser user, ref SmtpActions action)
        {
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.Connected(this, user, ref a);
                if (Connected != null) Connected(user, ref a);
            });
            action = a;
        }

        internal void OnDisconnected(SmtpUser user)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.Disconnected(this, user);
                if (Disconnected != null) Disconnected(user);
            });
        }

        internal void OnStateChange(SmtpUser user, SmtpUserStates newState, SmtpUserStates oldState)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.StateChange(this, user, newState, oldState);
                if (StateChange != null) StateChange(user, newState, oldState);
            });
        }

        internal void OnVerifyAddress(SmtpUser user, string address, ref object response)
        {
            object r = response;
            Raise(delegate
            {
                if (Notification != null) Notification.VerifyAddress(this, user, address, ref r);
                if (VerifyAddress != null) VerifyAddress(user, address, ref r);
            });
            response = r;
        }

        internal void OnExpandAddress(SmtpUser user, string address, ref object response)
        {
            object r = response;
            Raise(delegate
            {
                if (Notification != null) Notification.ExpandAddress(this, user, address, ref r);
                if (ExpandAddress != null) ExpandAddress(user, address, ref r);
            });
            response = r;
        }

        internal void OnMailFrom(SmtpUser user, ref string address, ref SmtpActions action)
        {
            string s = address;
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.MailFrom(this, user, ref s, ref a);
                if (MailFrom != null) MailFrom(user, ref s, ref a);
            });
            address = s;
            action = a;
        }

        internal void OnMailTo(SmtpUser user, ref string address, ref SmtpActions action)
        {
            string s = address;
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.MailTo(this, user, ref s, ref a);
                if (MailTo != null) MailTo(user, ref s, ref a);
            });
            address = s;
            action = a;
        }

        internal void OnMailReceived(SmtpUser user, ref SmtpActions action)
        {
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.MailReceived(this, user, ref a);
                if (MailReceived != null) MailReceived(user, ref a);
            });
            action = a;
        }

        internal void OnMailStart(SmtpUser user)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.MailStart(this, user);
                if (MailStart != null) MailStart(user);
            });
        }

        internal void OnMailReset(SmtpUser user)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.MailReset(this, user);
                if (MailReset != null) MailReset(user);
            });
        }

        internal void OnAuthenticate(SmtpUser user, string username, string password, SmtpAuthentications method, ref SmtpActions action)
        {
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.Authenticate(this, user, username, password, method, ref a);
                if (Authenticate != null) Authenticate(user, username, password, method, ref a);
            });
            action = a;
        }

        internal void OnRelayError(SmtpRelay relay, int errorCode, string errorText)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.RelayError(this, relay, errorCode, errorText);
                if (RelayError != null) RelayError(relay, errorCode, errorText);
            });
        }

        internal void OnRelayStateChange(SmtpRelay relay, SmtpRelayStates newState, SmtpRelayStates oldState)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.RelayStateChange(this, relay, newState, oldState);
                if (RelayStateChange != null) RelayStateChange(relay, newState, oldState);
            });
        }

        internal void OnRelayDone(SmtpRelay relay)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.RelayDone(this, relay);
                if (RelayDone != null) RelayDone(relay);
            });
        }

        internal void OnHeloReceived(SmtpUser user, string heloDomain, ref SmtpActions action)
        {
            SmtpActions a = action;
            Raise(delegate
            {
                if (Notification != null) Notification.HeloReceived(this, user, heloDomain, ref a);
                if (HeloReceived != null) HeloReceived(user, heloDomain, ref a);
            });
            action = a;
        }

        internal void OnHeadersReceived(SmtpUser user, SmtpHeaders headers)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.HeadersReceived(this, user, headers);
                if (HeadersReceived != null) HeadersReceived(user, headers);
            });
        }

        internal void OnRelayCertificate(SmtpRelay relay, ICertificate cert, int errorCode, string errorText, ref bool accept)
        {
            bool a = accept;
            Raise(delegate
            {
                if (Notification != null) Notification.RelayCertificate(this, relay, cert, errorCode, errorText, ref a);
                if (RelayCertificate != null) RelayCertificate(relay, cert, errorCode, errorText, ref a);
            });
            accept = a;
        }

        internal void OnRelayConnected(SmtpRelay relay, string hostname, int port, int errorCode, string errorText)
        {
            Raise(delegate
            {
                if (Notification != null) Notification.RelayConnected(this, relay, hostname, port, errorCode, errorText);
                if (RelayConnected != null) RelayConnected(relay, hostname, port, errorCode, errorText);
            });
        }

        #endregion

        public event _IwodSmtpServerComEvents_ConnectingEventHandler Connecting;
        public event _IwodSmtpServerComEvents_CommandEventHandler Command;
        public event _IwodSmtpServerComEvents_ConnectedEventHandler Connected;
        public event _IwodSmtpServerComEvents_DisconnectedEventHandler Disconnected;
        public event _IwodSmtpServerComEvents_StateChangeEventHandler StateChange;
        public event _IwodSmtpServerComEvents_VerifyAddressEventHandler VerifyAddress;
        public event _IwodSmtpServerComEvents_ExpandAddressEventHandler ExpandAddress;
        public event _IwodSmtpServerComEvents_MailFromEventHandler MailFrom;
        public event _IwodSmtpServerComEvents_MailToEventHandler MailTo;
        public event _IwodSmtpServerComEvents_MailReceivedEventHandler MailReceived;
        public event _IwodSmtpServerComEvents_MailStartEventHandler MailStart;
        public event _IwodSmtpServerComEvents_MailResetEventHandler MailReset;
        public event _IwodSmtpServerComEvents_AuthenticateEventHandler Authenticate;
        public event _IwodSmtpServerComEvents_RelayErrorEventHandler RelayError;
        public event _IwodSmtpServerComEvents_RelayStateChangeEventHandler RelayStateChange;
        public event _IwodSmtpServerComEvents_RelayDoneEventHandler RelayDone;
        public event _IwodSmtpServerComEvents_DNSResponseEventHandler DNSResponse;
        public event _IwodSmtpServerComEvents_HeloReceivedEventHandler HeloReceived;
        public event _IwodSmtpServerComEvents_HeadersReceivedEventHandler HeadersReceived;
        public event _IwodSmtpServerComEvents_RelayCertificateEventHandler RelayCertificate;
        public event _IwodSmtpServerComEvents_RelayConnectedEventHandler RelayConnected;
    }
}
