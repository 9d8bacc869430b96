// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): one SMTP connection, the
// user object handed to the callbacks, in place of the ComImport SmtpUserClass / SmtpUsersClass of
// 051 AllaTia.cs. It speaks the server side of SMTP (EHLO/HELO, AUTH LOGIN/PLAIN/CRAM-MD5, MAIL,
// RCPT, DATA, RSET, NOOP, VRFY, EXPN, STARTTLS, QUIT) and lets the callbacks decide:
//   Connecting, [implicit TLS], Connected, greeting, then per line Command and the command's own
//   callback (HeloReceived, Authenticate, MailFrom, MailTo, VerifyAddress, ExpandAddress,
//   MailReset on RSET or on a HELO/EHLO that drops a mail in progress);
//   DATA: MailStart, headers read, HeadersReceived, message written to MessageFile, MailReceived;
//   at the end StateChange(StateNotConnected) and Disconnected.
// An action left at Allow/Deny gets the standard reply; SilentAllow/SilentDeny get none (the
// handler answers with Send).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace AllaTia
{
    internal class SmtpUserObject : SmtpUser
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        private readonly wodSmtpServerComClass m_server;
        private readonly TcpClient m_client;
        private readonly SmtpSecurityEnum m_security;
        private readonly X509Certificate2 m_certificate;
        private Stream m_stream;
        private readonly byte[] m_buffer = new byte[8192];
        private readonly object m_sendLock = new object();
        private int m_bufferStart;
        private int m_bufferEnd;
        private volatile bool m_closed;
        private string m_cramChallenge;
        private bool m_heloDone;
        private string m_spoolFile;

        internal string RemoteIP;
        internal int RemotePort;
        internal string Hostname;
        internal string Username;
        internal string MailFrom;
        internal readonly List<string> MailTo = new List<string>();
        internal string MessageFile;
        internal int MessageSize;
        internal SmtpUserStates State = SmtpUserStates.StateNotConnected;
        internal bool Secure;
        internal object Tag;

        internal SmtpUserObject(wodSmtpServerComClass server, TcpClient client, SmtpSecurityEnum security, X509Certificate2 certificate)
        {
            m_server = server;
            m_client = client;
            m_security = security;
            m_certificate = certificate;
            IPEndPoint remote = (IPEndPoint)client.Client.RemoteEndPoint;
            RemoteIP = remote.Address.ToString();
            RemotePort = remote.Port;
            m_stream = client.GetStream();
            if (server.Timeout > 0)
            {
                client.ReceiveTimeout = server.Timeout * 1000;
                client.SendTimeout = server.Timeout * 1000;
            }
        }

        public void Disconnect()
        {
            m_closed = true;
            try
            {
                m_client.Close();
            }
            catch (Exception)
            {
            }
        }

        public void Send(string Text)
        {
            if (!Text.EndsWith("\r\n")) Text += "\r\n";
            byte[] data = Encoding.UTF8.GetBytes(Text);
            lock (m_sendLock)
            {
                m_stream.Write(data, 0, data.Length);
                m_stream.Flush();
            }
            m_server.Debug(">>", RemoteIP, Text.TrimEnd('\r', '\n'));
        }

        public string CalcCramMD5(string Password)
        {
            if (m_cramChallenge == null) return null;
            using (HMACMD5 hmac = new HMACMD5(Encoding.UTF8.GetBytes(Password ?? "")))
            {
                byte[] digest = hmac.ComputeHash(Encoding.ASCII.GetBytes(m_cramChallenge));
                StringBuilder hex = new StringBuilder();
                foreach (byte b in digest) hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }

        private void SetState(SmtpUserStates newState)
        {
            SmtpUserStates oldState = State;
            if (oldState == newState) return;
            State = newState;
            m_server.OnStateChange(this, newState, oldState);
        }

        /// <summary>The connection's thread: from Connecting to Disconnected.</summary>
        internal void Run()
        {
            try
            {
                SetState(SmtpUserStates.StateConnecting);
                SmtpActions action = SmtpActions.Allow;
                m_server.OnConnecting(this, ref action);
                if (!Allowed(action, "554 5.7.1 Access denied")) return;
                if (m_security == SmtpSecurityEnum.SecurityImplicit)
                {
                    StartTls();
                }
                action = SmtpActions.Allow;
                m_server.OnConnected(this, ref action);
                if (!Allowed(action, "554 5.7.1 Access denied")) return;
                SetState(SmtpUserStates.StateLoggedIn);
                Send(String.Format("220 {0} {1}", m_server.Hostname, m_server.GreetingMessage));
                while (!m_closed)
                {
                    string line = ReadTextLine();
                    if (line == null) break;
                    m_server.OnCommand(this, ref line);
                    if (!Execute(line ?? "")) break;
                }
            }
            catch (IOException ex)
            {
                SocketException socketError = ex.InnerException as SocketException;
                // A receive timeout shows as TimedOut, or as WouldBlock on Mono.
                if (socketError != null && !m_closed
                    && (socketError.SocketErrorCode == SocketError.TimedOut || socketError.SocketErrorCode == SocketError.WouldBlock))
                {
                    TrySend("421 4.4.2 " + m_server.Hostname + " Timeout, closing connection");
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            catch (AuthenticationException)
            {
            }
            catch (Exception ex)
            {
                m_server.Debug("!!", RemoteIP, "Session failed: " + ex);
            }
            finally
            {
                Disconnect();
                DeleteSpoolFile();
                SetState(SmtpUserStates.StateNotConnected);
                m_server.OnDisconnected(this);
                m_server.RemoveUser(this);
            }
        }

        /// <summary>Sends the refusal (not for a silent one); true when the action allows.</summary>
        private bool Allowed(SmtpActions action, string refusal)
        {
            if (action == SmtpActions.Allow || action == SmtpActions.SilentAllow) return true;
            if (action == SmtpActions.Deny) TrySend(refusal);
            return false;
        }

        private void Reply(SmtpActions action, string allowed, string denied)
        {
            if (action == SmtpActions.Allow) Send(allowed);
            else if (action == SmtpActions.Deny) Send(denied);
        }

        private void TrySend(string text)
        {
            try
            {
                Send(text);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Handles one command line; false ends the session.</summary>
        private bool Execute(string line)
        {
            string verb = line;
            string argument = "";
            int space = line.IndexOf(' ');
            if (space >= 0)
            {
                verb = line.Substring(0, space);
                argument = line.Substring(space + 1).Trim();
            }
            verb = verb.ToUpperInvariant();

            if (m_security == SmtpSecurityEnum.SecurityRequired && !Secure
                && verb != "EHLO" && verb != "HELO" && verb != "STARTTLS" && verb != "NOOP" && verb != "QUIT" && verb != "RSET")
            {
                Send("530 5.7.0 Must issue a STARTTLS command first");
                return true;
            }

            switch (verb)
            {
                case "HELO":
                case "EHLO":
                    Helo(verb == "EHLO", argument);
                    break;
                case "AUTH":
                    Auth(argument);
                    break;
                case "MAIL":
                    Mail(argument);
                    break;
                case "RCPT":
                    Rcpt(argument);
                    break;
                case "DATA":
                    Data(argument);
                    break;
                case "RSET":
                    ResetTransaction();
                    m_server.OnMailReset(this);
                    Send("250 2.0.0 OK");
                    break;
                case "NOOP":
                    Send("250 2.0.0 OK");
                    break;
                case "VRFY":
                    Verify(argument, false);
                    break;
                case "EXPN":
                    Verify(argument, true);
                    break;
                case "STARTTLS":
                    if (Secure || !TlsAvailable)
                    {
                        Send(Secure ? "503 5.5.1 TLS already active" : "502 5.5.1 STARTTLS not available");
                        break;
                    }
                    Send("220 2.0.0 Ready to start TLS");
                    StartTls();
                    m_heloDone = false;
                    Username = null;
                    ResetTransaction();
                    break;
                case "QUIT":
                    Send(String.Format("221 2.0.0 {0} {1}", m_server.Hostname, m_server.GoodbyeMessage));
                    return false;
                case "":
                    Send("500 5.5.2 Empty command");
                    break;
                default:
                    Send("500 5.5.2 Command not recognized");
                    break;
            }
            return true;
        }

        private bool TlsAvailable
        {
            get { return m_certificate != null && m_security != SmtpSecurityEnum.SecurityNone && m_security != SmtpSecurityEnum.SecurityImplicit; }
        }

        private void StartTls()
        {
            SslStream ssl = new SslStream(m_stream, false);
            ssl.AuthenticateAsServer(m_certificate, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
            m_stream = ssl;
            m_bufferStart = m_bufferEnd = 0;
            Secure = true;
        }

        private bool Offers(SmtpAuthentications method)
        {
            SmtpAuthentications offered = m_server.Authentication;
            if (offered == SmtpAuthentications.AuthNone || offered == SmtpAuthentications.AuthInvalid) return false;
            return (offered & SmtpAuthentications.AuthAny) != 0 || (offered & method) != 0;
        }

        private void Helo(bool extended, string domain)
        {
            if (domain.Length == 0)
            {
                Send("501 5.5.4 Syntax: " + (extended ? "EHLO" : "HELO") + " hostname");
                return;
            }
            if (MailFrom != null)
            {
                ResetTransaction();
                m_server.OnMailReset(this);
            }
            SmtpActions action = SmtpActions.Allow;
            m_server.OnHeloReceived(this, domain, ref action);
            if (action == SmtpActions.Deny || action == SmtpActions.SilentDeny)
            {
                if (action == SmtpActions.Deny) Send("550 5.7.1 Access denied");
                return;
            }
            m_heloDone = true;
            Hostname = domain;
            if (action == SmtpActions.SilentAllow) return;
            if (!extended)
            {
                Send(String.Format("250 {0} Hello {1}", m_server.Hostname, domain));
                return;
            }
            List<string> lines = new List<string>();
            lines.Add(String.Format("{0} Hello {1} [{2}]", m_server.Hostname, domain, RemoteIP));
            if (m_server.MaxMessageSize > 0) lines.Add("SIZE " + m_server.MaxMessageSize);
            lines.Add("8BITMIME");
            lines.Add("PIPELINING");
            List<string> methods = new List<string>();
            if (Offers(SmtpAuthentications.AuthLogin)) methods.Add("LOGIN");
            if (Offers(SmtpAuthentications.AuthPlain)) methods.Add("PLAIN");
            if (Offers(SmtpAuthentications.AuthCramMD5)) methods.Add("CRAM-MD5");
            if (methods.Count > 0) lines.Add("AUTH " + String.Join(" ", methods.ToArray()));
            if (!Secure && TlsAvailable) lines.Add("STARTTLS");
            lines.Add("ENHANCEDSTATUSCODES");
            StringBuilder reply = new StringBuilder();
            for (int i = 0; i < lines.Count; i++)
            {
                reply.Append(i < lines.Count - 1 ? "250-" : "250 ").Append(lines[i]).Append("\r\n");
            }
            Send(reply.ToString());
        }

        private void Auth(string argument)
        {
            if (!m_heloDone)
            {
                Send("503 5.5.1 Send EHLO first");
                return;
            }
            if (Username != null || MailFrom != null)
            {
                Send("503 5.5.1 " + (Username != null ? "Already authenticated" : "AUTH not allowed during a mail transaction"));
                return;
            }
            string[] parts = argument.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string mechanism = parts.Length > 0 ? parts[0].ToUpperInvariant() : "";
            string initial = parts.Length > 1 ? parts[1] : null;
            SmtpAuthentications method;
            switch (mechanism)
            {
                case "LOGIN": method = SmtpAuthentications.AuthLogin; break;
                case "PLAIN": method = SmtpAuthentications.AuthPlain; break;
                case "CRAM-MD5": method = SmtpAuthentications.AuthCramMD5; break;
                default: method = SmtpAuthentications.AuthInvalid; break;
            }
            if (method == SmtpAuthentications.AuthInvalid || !Offers(method))
            {
                Send("504 5.5.4 Unrecognized authentication type");
                return;
            }

            SetState(SmtpUserStates.StateSendingAuth);
            try
            {
                string username;
                string password;
                if (method == SmtpAuthentications.AuthPlain)
                {
                    string response = initial ?? Challenge("");
                    if (response == null) return;
                    string[] fields = Decode(response).Split('\0');
                    if (fields.Length != 3)
                    {
                        Send("501 5.5.2 Invalid PLAIN response");
                        return;
                    }
                    username = fields[1];
                    password = fields[2];
                }
                else if (method == SmtpAuthentications.AuthLogin)
                {
                    string response = initial ?? Challenge(Convert.ToBase64String(Encoding.ASCII.GetBytes("Username:")));
                    if (response == null) return;
                    username = Decode(response);
                    response = Challenge(Convert.ToBase64String(Encoding.ASCII.GetBytes("Password:")));
                    if (response == null) return;
                    password = Decode(response);
                }
                else
                {
                    m_cramChallenge = String.Format("<{0}.{1}@{2}>", RandomNumber(), DateTime.UtcNow.Ticks, m_server.Hostname);
                    string response = Challenge(Convert.ToBase64String(Encoding.ASCII.GetBytes(m_cramChallenge)));
                    if (response == null) return;
                    string decoded = Decode(response);
                    int cut = decoded.LastIndexOf(' ');
                    if (cut <= 0)
                    {
                        Send("501 5.5.2 Invalid CRAM-MD5 response");
                        return;
                    }
                    username = decoded.Substring(0, cut);
                    password = decoded.Substring(cut + 1);
                }

                SmtpActions action = SmtpActions.Deny;
                m_server.OnAuthenticate(this, username, password, method, ref action);
                if (action == SmtpActions.Allow || action == SmtpActions.SilentAllow)
                {
                    Username = username;
                }
                Reply(action, "235 2.7.0 Authentication successful", "535 5.7.8 Authentication credentials invalid");
            }
            catch (FormatException)
            {
                Send("501 5.5.2 Cannot decode response");
            }
            finally
            {
                m_cramChallenge = null;
                SetState(SmtpUserStates.StateLoggedIn);
            }
        }

        private static uint RandomNumber()
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>Sends a 334 challenge and reads the answer; null (after a 501) when the client cancels with "*".</summary>
        private string Challenge(string challenge)
        {
            Send("334 " + challenge);
            string response = ReadTextLine();
            if (response == null) throw new IOException("Connection closed during AUTH");
            if (response.Trim() == "*")
            {
                Send("501 5.7.0 Authentication cancelled");
                return null;
            }
            return response.Trim();
        }

        private static string Decode(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        /// <summary>Takes the address out of "FROM:&lt;a@b&gt; params"; null when the syntax is wrong.</summary>
        private static string ParsePath(string argument, string keyword, out string parameters)
        {
            parameters = "";
            if (!argument.StartsWith(keyword, StringComparison.OrdinalIgnoreCase)) return null;
            string rest = argument.Substring(keyword.Length).Trim();
            if (rest.StartsWith("<"))
            {
                int end = rest.IndexOf('>');
                if (end < 0) return null;
                parameters = rest.Substring(end + 1).Trim();
                return rest.Substring(1, end - 1).Trim();
            }
            int space = rest.IndexOf(' ');
            if (space >= 0)
            {
                parameters = rest.Substring(space + 1).Trim();
                rest = rest.Substring(0, space);
            }
            return rest;
        }

        private void Mail(string argument)
        {
            if (!m_heloDone)
            {
                Send("503 5.5.1 Send HELO/EHLO first");
                return;
            }
            if (MailFrom != null)
            {
                Send("503 5.5.1 Sender already specified");
                return;
            }
            string parameters;
            string address = ParsePath(argument, "FROM:", out parameters);
            if (address == null)
            {
                Send("501 5.5.4 Syntax: MAIL FROM:<address>");
                return;
            }
            foreach (string parameter in parameters.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                long size;
                if (parameter.StartsWith("SIZE=", StringComparison.OrdinalIgnoreCase)
                    && long.TryParse(parameter.Substring(5), out size)
                    && m_server.MaxMessageSize > 0 && size > m_server.MaxMessageSize)
                {
                    Send("552 5.3.4 Message size exceeds fixed maximum message size");
                    return;
                }
            }
            SmtpActions action = SmtpActions.Allow;
            m_server.OnMailFrom(this, ref address, ref action);
            if (action == SmtpActions.Allow || action == SmtpActions.SilentAllow)
            {
                MailFrom = address ?? "";
            }
            Reply(action, "250 2.1.0 Sender OK", "550 5.7.1 Sender rejected");
        }

        private void Rcpt(string argument)
        {
            if (MailFrom == null)
            {
                Send("503 5.5.1 Need MAIL before RCPT");
                return;
            }
            string parameters;
            string address = ParsePath(argument, "TO:", out parameters);
            if (String.IsNullOrEmpty(address))
            {
                Send("501 5.5.4 Syntax: RCPT TO:<address>");
                return;
            }
            SmtpActions action = SmtpActions.Allow;
            m_server.OnMailTo(this, ref address, ref action);
            if (action == SmtpActions.Allow || action == SmtpActions.SilentAllow)
            {
                MailTo.Add(address);
            }
            Reply(action, "250 2.1.5 Recipient OK", "550 5.1.1 Recipient rejected");
        }

        private void Data(string argument)
        {
            if (MailFrom == null || MailTo.Count == 0)
            {
                Send(MailFrom == null ? "503 5.5.1 Need MAIL command" : "554 5.5.1 No valid recipients");
                return;
            }
            if (argument.Length > 0)
            {
                Send("501 5.5.4 Syntax: DATA");
                return;
            }
            MessageFile = null;
            m_server.OnMailStart(this);
            SetState(SmtpUserStates.StateSendingMessage);
            bool ownFile = String.IsNullOrEmpty(MessageFile);
            FileStream file;
            try
            {
                if (ownFile)
                {
                    string folder = String.IsNullOrEmpty(m_server.SpoolPath) ? Path.GetTempPath() : m_server.SpoolPath;
                    Directory.CreateDirectory(folder);
                    MessageFile = Path.Combine(folder, "smtp" + Guid.NewGuid().ToString("N") + ".eml");
                    m_spoolFile = MessageFile;
                }
                file = new FileStream(MessageFile, FileMode.Create, FileAccess.Write);
            }
            catch (Exception ex)
            {
                m_server.Debug("!!", RemoteIP, "Cannot create " + MessageFile + ": " + ex.Message);
                Send("451 4.3.0 Cannot store the message");
                m_spoolFile = null;
                SetState(SmtpUserStates.StateLoggedIn);
                ResetTransaction();
                return;
            }
            bool tooBig;
            try
            {
                Send("354 Start mail input; end with <CRLF>.<CRLF>");
                tooBig = ReceiveMessage(file);
            }
            catch (Exception)
            {
                file.Dispose();
                DeleteFile(MessageFile);
                throw;
            }

            SmtpActions action = SmtpActions.Deny;
            if (tooBig)
            {
                Send("552 5.3.4 Message size exceeds fixed maximum message size");
            }
            else
            {
                action = SmtpActions.Allow;
                m_server.OnMailReceived(this, ref action);
                Reply(action, "250 2.0.0 OK message accepted", "554 5.7.1 Message rejected");
            }
            // A refused message goes; an accepted one stays only where MailStart put it (the
            // spool copy is the handler's to copy in MailReceived).
            if (action == SmtpActions.Deny || action == SmtpActions.SilentDeny || ownFile)
            {
                DeleteFile(MessageFile);
            }
            m_spoolFile = null;
            SetState(SmtpUserStates.StateLoggedIn);
            ResetTransaction();
        }

        /// <summary>
        /// Reads the DATA lines up to the lone dot: collects the header block, raises
        /// HeadersReceived, then writes headers and body to MessageFile. True when the message was
        /// larger than MaxMessageSize (then nothing more is written).
        /// </summary>
        private bool ReceiveMessage(FileStream file)
        {
            int limit = m_server.MaxMessageSize;
            SmtpHeadersObject headers = new SmtpHeadersObject();
            bool inHeaders = true;
            bool tooBig = false;
            MessageSize = 0;
            using (file)
            {
                while (true)
                {
                    byte[] line = ReadLine();
                    if (line == null) throw new IOException("Connection closed during DATA");
                    if (line.Length == 1 && line[0] == (byte)'.') break;
                    if (line.Length > 0 && line[0] == (byte)'.')
                    {
                        byte[] unstuffed = new byte[line.Length - 1];
                        Array.Copy(line, 1, unstuffed, 0, unstuffed.Length);
                        line = unstuffed;
                    }
                    MessageSize += line.Length + 2;
                    if (limit > 0 && MessageSize > limit) tooBig = true;
                    if (tooBig) continue;

                    if (inHeaders)
                    {
                        string text = Latin1.GetString(line);
                        if (text.Length > 0 && (text[0] == ' ' || text[0] == '\t') && headers.Count > 0)
                        {
                            headers.AppendContinuation(text);
                            continue;
                        }
                        int colon = text.IndexOf(':');
                        if (colon > 0 && text.IndexOf(' ', 0, colon) < 0)
                        {
                            headers.Add(text.Substring(0, colon), text.Substring(colon + 1).TrimStart(' '));
                            continue;
                        }
                        inHeaders = false;
                        WriteHeaders(file, headers);
                        if (text.Length == 0) continue;
                    }
                    file.Write(line, 0, line.Length);
                    file.Write(new byte[] { 13, 10 }, 0, 2);
                }
                if (inHeaders && !tooBig)
                {
                    WriteHeaders(file, headers);
                }
            }
            return tooBig;
        }

        private void WriteHeaders(Stream file, SmtpHeadersObject headers)
        {
            m_server.OnHeadersReceived(this, headers);
            byte[] block = Latin1.GetBytes(headers.ToString() + "\r\n");
            file.Write(block, 0, block.Length);
        }

        private void Verify(string address, bool expand)
        {
            if (address.Length == 0)
            {
                Send("501 5.5.4 Syntax: " + (expand ? "EXPN" : "VRFY") + " address");
                return;
            }
            object response = null;
            if (expand) m_server.OnExpandAddress(this, address, ref response);
            else m_server.OnVerifyAddress(this, address, ref response);

            if (response == null)
            {
                Send(expand ? "502 5.5.1 EXPN not supported" : "252 2.5.2 Cannot VRFY user, but will accept message and attempt delivery");
            }
            else if (response is bool)
            {
                Send((bool)response ? "250 2.1.5 <" + address + ">" : "550 5.1.1 <" + address + ">: user unknown");
            }
            else
            {
                string text = response.ToString();
                if (text.Length > 3 && Char.IsDigit(text[0]) && Char.IsDigit(text[1]) && Char.IsDigit(text[2]))
                {
                    Send(text);
                    return;
                }
                string[] lines = text.Split(new string[] { "\r\n", "\n", "," }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder reply = new StringBuilder();
                for (int i = 0; i < lines.Length; i++)
                {
                    reply.Append(i < lines.Length - 1 ? "250-" : "250 ").Append(lines[i].Trim()).Append("\r\n");
                }
                Send(reply.ToString());
            }
        }

        private void ResetTransaction()
        {
            MailFrom = null;
            MailTo.Clear();
        }

        private void DeleteSpoolFile()
        {
            if (m_spoolFile != null) DeleteFile(m_spoolFile);
            m_spoolFile = null;
        }

        private static void DeleteFile(string path)
        {
            try
            {
                if (path != null && File.Exists(path)) File.Delete(path);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private string ReadTextLine()
        {
            byte[] line = ReadLine();
            if (line == null) return null;
            string text = Encoding.UTF8.GetString(line);
            m_server.Debug("<<", RemoteIP, text);
            return text;
        }

        /// <summary>Reads up to CRLF (or a bare LF); null at end of stream.</summary>
        private byte[] ReadLine()
        {
            MemoryStream line = new MemoryStream();
            while (true)
            {
                if (m_bufferStart == m_bufferEnd)
                {
                    m_bufferStart = 0;
                    m_bufferEnd = m_stream.Read(m_buffer, 0, m_buffer.Length);
                    if (m_bufferEnd <= 0)
                    {
                        m_bufferEnd = 0;
                        return null;
                    }
                }
                int newline = Array.IndexOf(m_buffer, (byte)'\n', m_bufferStart, m_bufferEnd - m_bufferStart);
                if (newline < 0)
                {
                    line.Write(m_buffer, m_bufferStart, m_bufferEnd - m_bufferStart);
                    m_bufferStart = m_bufferEnd;
                    continue;
                }
                line.Write(m_buffer, m_bufferStart, newline - m_bufferStart);
                m_bufferStart = newline + 1;
                byte[] result = line.ToArray();
                if (result.Length > 0 && result[result.Length - 1] == (byte)'\r')
                {
                    Array.Resize(ref result, result.Length - 1);
                }
                return result;
            }
        }
    }

    /// <summary>The connected users, in place of the ComImport SmtpUsersClass.</summary>
    internal class SmtpUsersObject : SmtpUsers
    {
        private readonly List<SmtpUserObject> m_users = new List<SmtpUserObject>();

        internal void Add(SmtpUserObject user)
        {
            lock (m_users) m_users.Add(user);
        }

        internal void Remove(SmtpUserObject user)
        {
            lock (m_users) m_users.Remove(user);
        }

        internal List<SmtpUserObject> Snapshot()
        {
            lock (m_users) return new List<SmtpUserObject>(m_users);
        }

        internal int Count
        {
            get { lock (m_users) return m_users.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }
    }
}
