// Stand-in for the wodImapServer COM component's server object (outside code, interop namespace
// Interop.calretro); it takes the place of the ComImport coclass of the same name in
// Interop.calretro. A managed IMAP4rev1 server: each Start opens one more listener with the
// current BindIP, Port, Security and Certificate, and every connection calls Notification.
namespace Interop.calretro
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;

    public class wodImapServerComClass : wodImapServerCom
    {
        private readonly List<Listener> m_listeners = new List<Listener>();
        private readonly List<ImapSession> m_sessions = new List<ImapSession>();
        private readonly ImapUsers m_users = new ImapUsers();

        public wodImapServerComClass()
        {
            BindIP = "0.0.0.0";
            Port = 143;
            Timeout = 1800;
            GreetingMessage = "IMAP4rev1 server ready";
            GoodbyeMessage = "IMAP4rev1 server logging out";
        }

        public string LicenseKey { get; set; }
        public string BindIP { get; set; }
        public int Port { get; set; }
        /// <summary>Seconds a connection may stay idle; 0 means no limit.</summary>
        public int Timeout { get; set; }
        /// <summary>The IDLE command is not offered.</summary>
        public bool AllowIdling { get; set; }
        public ThreadTypes Threads { get; set; }
        public IwodImapNotify Notification { get; set; }
        public string GreetingMessage { get; set; }
        public string GoodbyeMessage { get; set; }
        /// <summary>When set, the commands received and the tagged replies are appended to this file.</summary>
        public string DebugFile { get; set; }
        /// <summary>An X509Certificate2 (or a type derived from it) with its private key.</summary>
        public object Certificate { get; set; }
        public ImapSecurityEnum Security { get; set; }

        public ImapUsers Users
        {
            get { return m_users; }
        }

        public bool Activated
        {
            get { lock (m_listeners) return m_listeners.Count > 0; }
        }

        /// <summary>
        /// Listens on BindIP:Port with the current security settings; a listener already open on
        /// that address is left as it is.
        /// </summary>
        public void Start()
        {
            X509Certificate2 certificate = null;
            if (Security == ImapSecurityEnum.wodImapServerImplicitTLS)
            {
                WODCERTMNGLib.CertificateClass loaded = Certificate as WODCERTMNGLib.CertificateClass;
                certificate = loaded != null ? loaded.X509Certificate2 : Certificate as X509Certificate2;
                if (certificate == null || !certificate.HasPrivateKey)
                {
                    throw new InvalidOperationException("Implicit TLS needs a certificate with its private key");
                }
            }
            IPAddress address = string.IsNullOrEmpty(BindIP) ? IPAddress.Any : IPAddress.Parse(BindIP);
            lock (m_listeners)
            {
                foreach (Listener l in m_listeners)
                {
                    if (l.Socket.LocalEndpoint.Equals(new IPEndPoint(address, Port)))
                    {
                        return;
                    }
                }
                TcpListener socket = new TcpListener(address, Port);
                socket.Start();
                Listener listener = new Listener();
                listener.Socket = socket;
                listener.Certificate = certificate;
                m_listeners.Add(listener);
                Thread thread = new Thread(delegate () { AcceptLoop(listener); });
                thread.IsBackground = true;
                thread.Name = "IMAP accept " + socket.LocalEndpoint;
                thread.Start();
            }
        }

        /// <summary>
        /// Closes every listener and every connection.
        /// </summary>
        public void Stop()
        {
            lock (m_listeners)
            {
                foreach (Listener l in m_listeners)
                {
                    l.Socket.Stop();
                }
                m_listeners.Clear();
            }
            ImapSession[] sessions;
            lock (m_sessions)
            {
                sessions = m_sessions.ToArray();
            }
            foreach (ImapSession session in sessions)
            {
                session.Close();
            }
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
                ImapSession session = new ImapSession(this, client, listener.Certificate);
                Thread thread = new Thread(session.Run);
                thread.IsBackground = true;
                thread.Name = "IMAP session " + client.Client.RemoteEndPoint;
                thread.Start();
            }
        }

        internal void Register(ImapSession session)
        {
            lock (m_sessions) m_sessions.Add(session);
            m_users.Add(session.User);
        }

        internal void Unregister(ImapSession session)
        {
            lock (m_sessions) m_sessions.Remove(session);
            m_users.Remove(session.User);
        }

        internal void Debug(string line)
        {
            string file = DebugFile;
            if (string.IsNullOrEmpty(file))
            {
                return;
            }
            try
            {
                lock (m_listeners)
                {
                    File.AppendAllText(file, DateTime.Now.ToString("s") + " " + line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private class Listener
        {
            public TcpListener Socket;
            public X509Certificate2 Certificate;
        }
    }
}
