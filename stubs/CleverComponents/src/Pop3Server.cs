// Stand-in for CleverComponents.InetSuite.Pop3Server (outside code): a POP3 server (RFC 1939,
// USER/PASS login, optional implicit TLS) that keeps no mail itself and asks its event handlers
// for accounts, the message list, message data and deletions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Xml;
using CleverComponents.InetSuite.Sspi;

namespace CleverComponents.InetSuite
{
    public enum Pop3AuthMode
    {
        UserPassword
    }

    public enum ServerTlsMode
    {
        None,
        Implicit
    }

    public enum Pop3ConnectionState
    {
        Authorization,
        Transaction,
        Update
    }

    /// <summary>One client connection of a server.</summary>
    public class UserConnection
    {
        internal TcpClient Client;
        internal Stream Stream;
    }

    public class Pop3UserConnection : UserConnection
    {
        public Pop3ConnectionState ConnectionState { get; internal set; }

        /// <summary>The name given with USER.</summary>
        public string UserName { get; internal set; }

        public Pop3MessageList MailBox { get; internal set; }
    }

    public class Pop3Server
    {
        private TcpListener m_listener;
        private readonly List<Pop3UserConnection> m_connections = new List<Pop3UserConnection>();

        public Pop3Server()
        {
            Port = 110;
            LocalBinding = DefaultBinding();
            ServerName = "POP3 server";
            TlsFlags = TlsFlags.UseTLS | TlsFlags.UseTLS11 | TlsFlags.UseTLS12;
        }

        public Pop3AuthMode UseAuth { get; set; }

        public string ServerName { get; set; }

        public int Port { get; set; }

        /// <summary>The IP address to listen on; empty listens on every address.</summary>
        public string LocalBinding { get; set; }

        public TlsFlags TlsFlags { get; set; }

        public ServerTlsMode UseTls { get; set; }

        public event ConnectionEventHandler ConnectionAccepted;
        public event ConnectionEventHandler ConnectionClosed;
        public event CommandReceivedEventHandler CommandReceived;
        public event ServerErrorEventHandler ServerError;
        public event GetCertificateEventHandler GetCertificate;
        public event Pop3AuthenticateEventHandler Authenticate;
        public event Pop3MailBoxEventHandler GetMailBoxInfo;
        public event Pop3RetrieveEventHandler Retrieve;
        public event Pop3DeleteEventHandler Delete;
        public event Pop3ConnectionEventHandler Reset;
        public event Pop3ConnectionEventHandler StateChanged;

        /// <summary>
        /// With no address from the caller: the app setting "CleverComponents.LocalBinding" (tests
        /// set 127.0.0.1), else every address. The config file is read directly, because on Mono
        /// System.Web (used by the storage engine client) takes over ConfigurationManager.
        /// </summary>
        private static string DefaultBinding()
        {
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement setting = doc.SelectSingleNode("/configuration/appSettings/add[@key='CleverComponents.LocalBinding']") as XmlElement;
            return setting == null ? "" : setting.GetAttribute("value");
        }

        public void Start()
        {
            if (m_listener != null)
                return;
            IPAddress address = string.IsNullOrEmpty(LocalBinding) ? IPAddress.Any : IPAddress.Parse(LocalBinding);
            TcpListener listener = new TcpListener(address, Port);
            try
            {
                listener.Start();
            }
            catch (SocketException ex)
            {
                throw new SocketError(ex.Message, ex);
            }
            m_listener = listener;
            Thread thread = new Thread(AcceptLoop);
            thread.IsBackground = true;
            thread.Start(listener);
        }

        public void Stop()
        {
            TcpListener listener = m_listener;
            m_listener = null;
            if (listener != null)
                listener.Stop();
            lock (m_connections)
            {
                foreach (Pop3UserConnection connection in m_connections)
                    connection.Client.Close();
            }
        }

        private void AcceptLoop(object state)
        {
            TcpListener listener = (TcpListener)state;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Pop3UserConnection connection = new Pop3UserConnection();
                connection.Client = client;
                Thread thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start(connection);
            }
        }

        private void Serve(object state)
        {
            Pop3UserConnection connection = (Pop3UserConnection)state;
            lock (m_connections)
                m_connections.Add(connection);
            try
            {
                if (ConnectionAccepted != null)
                    ConnectionAccepted(this, new ConnectionEventArgs(connection));
                connection.Stream = OpenStream(connection);
                if (connection.Stream != null)
                    Session(connection);
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                if (ServerError != null)
                    ServerError(this, new ServerErrorEventArgs(ex));
            }
            finally
            {
                connection.Client.Close();
                lock (m_connections)
                    m_connections.Remove(connection);
                if (ConnectionClosed != null)
                    ConnectionClosed(this, new ConnectionEventArgs(connection));
            }
        }

        private Stream OpenStream(Pop3UserConnection connection)
        {
            Stream stream = connection.Client.GetStream();
            if (UseTls != ServerTlsMode.Implicit)
                return stream;
            GetCertificateEventArgs args = new GetCertificateEventArgs();
            if (GetCertificate != null)
                GetCertificate(this, args);
            if (args.Certificate == null)
            {
                if (ServerError != null)
                    ServerError(this, new ServerErrorEventArgs(new InvalidOperationException("No certificate for the TLS connection")));
                return null;
            }
            SslProtocols protocols = SslProtocols.None;
            if ((TlsFlags & TlsFlags.UseTLS) != 0) protocols |= SslProtocols.Tls;
            if ((TlsFlags & TlsFlags.UseTLS11) != 0) protocols |= SslProtocols.Tls11;
            if ((TlsFlags & TlsFlags.UseTLS12) != 0) protocols |= SslProtocols.Tls12;
            SslStream ssl = new SslStream(stream, false);
            ssl.AuthenticateAsServer(args.Certificate.X509, false, protocols, false);
            return ssl;
        }

        private void Session(Pop3UserConnection connection)
        {
            Stream stream = connection.Stream;
            StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
            connection.ConnectionState = Pop3ConnectionState.Authorization;
            Reply(stream, "+OK " + ServerName + " ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int space = line.IndexOf(' ');
                string command = space < 0 ? line : line.Substring(0, space);
                string parameters = space < 0 ? "" : line.Substring(space + 1);
                if (CommandReceived != null)
                    CommandReceived(this, new CommandReceivedEventArgs(connection, new CommandParams(command, parameters)));
                if (!Execute(connection, command.ToUpperInvariant(), parameters))
                    return;
            }
        }

        /// <summary>Runs one command; false ends the session.</summary>
        private bool Execute(Pop3UserConnection connection, string command, string parameters)
        {
            Stream stream = connection.Stream;
            if (command == "QUIT")
            {
                if (connection.ConnectionState == Pop3ConnectionState.Transaction)
                    ChangeState(connection, Pop3ConnectionState.Update);
                Reply(stream, "+OK " + ServerName + " signing off");
                return false;
            }
            if (command == "CAPA")
            {
                Reply(stream, "+OK Capability list follows\r\nUSER\r\nUIDL\r\nTOP\r\n.");
                return true;
            }
            if (command == "NOOP" && connection.ConnectionState == Pop3ConnectionState.Transaction)
            {
                Reply(stream, "+OK");
                return true;
            }
            if (connection.ConnectionState == Pop3ConnectionState.Authorization)
            {
                if (command == "USER" && parameters.Length > 0)
                {
                    connection.UserName = parameters;
                    Reply(stream, "+OK send PASS");
                }
                else if (command == "PASS" && connection.UserName != null)
                {
                    if (Login(connection, parameters))
                        Reply(stream, "+OK logged in");
                    else
                    {
                        connection.UserName = null;
                        Reply(stream, "-ERR invalid user name or password");
                    }
                }
                else
                    Reply(stream, "-ERR command not valid in this state");
                return true;
            }

            Pop3MessageList mailBox = connection.MailBox;
            int number = 0;
            string[] args = parameters.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bool hasNumber = args.Length > 0;
            if (hasNumber && !(int.TryParse(args[0], out number) && mailBox.MessageExists(number)))
            {
                Reply(stream, "-ERR no such message");
                return true;
            }
            switch (command)
            {
                case "STAT":
                    {
                        int count = 0;
                        long size = 0;
                        foreach (Pop3MessageItem item in mailBox)
                            if (!item.IsDeleted) { count++; size += item.Size; }
                        Reply(stream, "+OK " + count + " " + size);
                        break;
                    }
                case "LIST":
                case "UIDL":
                    {
                        bool uidl = command == "UIDL";
                        if (hasNumber)
                        {
                            Reply(stream, "+OK " + number + " " + (uidl ? mailBox[number - 1].UID : mailBox[number - 1].Size.ToString()));
                            break;
                        }
                        StringBuilder sb = new StringBuilder("+OK\r\n");
                        for (int i = 1; i <= mailBox.Count; i++)
                            if (!mailBox[i - 1].IsDeleted)
                                sb.Append(i).Append(' ').Append(uidl ? mailBox[i - 1].UID : mailBox[i - 1].Size.ToString()).Append("\r\n");
                        Reply(stream, sb.Append('.').ToString());
                        break;
                    }
                case "RETR":
                case "TOP":
                    {
                        int bodyLines = -1;
                        if (!hasNumber || (command == "TOP" && (args.Length < 2 || !int.TryParse(args[1], out bodyLines) || bodyLines < 0)))
                        {
                            Reply(stream, "-ERR message number required");
                            break;
                        }
                        Pop3RetrieveEventArgs e = new Pop3RetrieveEventArgs(connection, number);
                        if (Retrieve != null)
                            Retrieve(this, e);
                        if (!e.Success)
                        {
                            Reply(stream, "-ERR cannot retrieve message " + number);
                            break;
                        }
                        SendMessage(stream, e.Message, bodyLines);
                        break;
                    }
                case "DELE":
                    {
                        if (!hasNumber)
                        {
                            Reply(stream, "-ERR message number required");
                            break;
                        }
                        Pop3DeleteEventArgs e = new Pop3DeleteEventArgs(connection, number);
                        if (Delete != null)
                            Delete(this, e);
                        if (e.CanDelete)
                        {
                            mailBox[number - 1].IsDeleted = true;
                            Reply(stream, "+OK message " + number + " deleted");
                        }
                        else
                            Reply(stream, "-ERR message " + number + " cannot be deleted");
                        break;
                    }
                case "RSET":
                    if (Reset != null)
                        Reset(this, new Pop3ConnectionEventArgs(connection));
                    Reply(stream, "+OK");
                    break;
                default:
                    Reply(stream, "-ERR unknown command");
                    break;
            }
            return true;
        }

        /// <summary>
        /// Asks the Authenticate handlers for the account and compares the password with it; on
        /// success fills the session's mailbox and enters the Transaction state.
        /// </summary>
        private bool Login(Pop3UserConnection connection, string password)
        {
            Pop3AuthenticateEventArgs e = new Pop3AuthenticateEventArgs(connection, connection.UserName);
            if (Authenticate != null)
                Authenticate(this, e);
            bool authorized = e.IsAuthorized || (e.Account != null && e.Account.Password == password);
            if (!authorized)
                return false;
            connection.MailBox = new Pop3MessageList();
            if (GetMailBoxInfo != null)
                GetMailBoxInfo(this, new Pop3MailBoxEventArgs(connection));
            ChangeState(connection, Pop3ConnectionState.Transaction);
            return true;
        }

        private void ChangeState(Pop3UserConnection connection, Pop3ConnectionState state)
        {
            connection.ConnectionState = state;
            if (StateChanged != null)
                StateChanged(this, new Pop3ConnectionEventArgs(connection));
        }

        /// <summary>Sends a message (or its header and first body lines for TOP), dot-stuffed.</summary>
        private static void SendMessage(Stream stream, DataStringCollection message, int bodyLines)
        {
            StringBuilder sb = new StringBuilder("+OK\r\n");
            bool inBody = false;
            for (int i = 0; i < message.Count; i++)
            {
                string line = message[i];
                if (inBody && bodyLines >= 0 && bodyLines-- == 0)
                    break;
                if (line.Length == 0)
                    inBody = true;
                if (line.StartsWith("."))
                    sb.Append('.');
                sb.Append(line).Append("\r\n");
            }
            sb.Append(".\r\n");
            byte[] bytes = DataStringCollection.Raw.GetBytes(sb.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static void Reply(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
