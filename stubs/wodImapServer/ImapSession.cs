// Stand-in for the wodImapServer COM component (outside code, interop namespace
// Interop.calretro): one IMAP4rev1 connection (RFC 3501). It raises IwodImapNotify.Command for
// every command line before acting on it, sends no reply of its own to a command once the
// handler has set User.Silent, and asks the handler for folders, message lists, message files,
// flag changes, copies, deletions and appended messages.
namespace Interop.calretro
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Authentication;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Text.RegularExpressions;

    internal class ImapSession
    {
        private const string SystemFlags = @"\Answered \Flagged \Deleted \Seen \Draft";

        private readonly wodImapServerComClass m_server;
        private readonly TcpClient m_client;
        private readonly X509Certificate2 m_certificate;
        private readonly object m_writeLock = new object();
        private Stream m_stream;
        private volatile bool m_closed;
        private readonly byte[] m_in = new byte[8192];
        private int m_inPos;
        private int m_inLen;

        private ImapFolder m_selected;
        private bool m_readOnly;
        // UIDs of the selected mailbox that are \Recent for this session.
        private HashSet<int> m_recent = new HashSet<int>();
        private ImapMessageData m_cache;

        public ImapUser User;

        public ImapSession(wodImapServerComClass server, TcpClient client, X509Certificate2 certificate)
        {
            m_server = server;
            m_client = client;
            m_certificate = certificate;
            User = new ImapUser(this, server.Users);
            User.State = ImapUserStates.NotAuthenticated;
        }

        private IwodImapNotify Notify
        {
            get { return m_server.Notification; }
        }

        public void Run()
        {
            m_server.Register(this);
            try
            {
                if (m_server.Timeout > 0)
                {
                    m_client.ReceiveTimeout = m_server.Timeout * 1000;
                }
                Stream stream = m_client.GetStream();
                if (m_certificate != null)
                {
                    SslStream ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsServer(m_certificate, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                    stream = ssl;
                }
                m_stream = stream;

                ImapActions action = ImapActions.wodImapActionAllow;
                if (Notify != null)
                {
                    Notify.Connecting(m_server, User, ref action);
                }
                if (action != ImapActions.wodImapActionAllow)
                {
                    SendRaw("* BYE Connection refused\r\n");
                    return;
                }
                SendRaw("* OK " + m_server.GreetingMessage + "\r\n");
                while (!m_closed)
                {
                    string firstLine;
                    List<Tok> tokens = ReadCommand(out firstLine);
                    if (tokens == null)
                    {
                        break;
                    }
                    Execute(tokens, firstLine);
                }
            }
            catch (IOException e)
            {
                SocketException se = e.InnerException as SocketException;
                if (se != null && se.SocketErrorCode == SocketError.TimedOut)
                {
                    SendRaw("* BYE Autologout; idle for too long\r\n");
                }
            }
            catch (AuthenticationException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            finally
            {
                Close();
                m_server.Unregister(this);
                if (Notify != null)
                {
                    try
                    {
                        Notify.Disconnected(m_server, User);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine("IMAP Disconnected handler: " + e);
                    }
                }
            }
        }

        public void SendRaw(string text)
        {
            SendBytes(Encoding.UTF8.GetBytes(text));
        }

        private void SendBytes(byte[] data)
        {
            lock (m_writeLock)
            {
                if (m_closed || m_stream == null)
                {
                    return;
                }
                try
                {
                    m_stream.Write(data, 0, data.Length);
                    m_stream.Flush();
                }
                catch (IOException)
                {
                    Close();
                }
                catch (ObjectDisposedException)
                {
                    Close();
                }
            }
        }

        public void Close()
        {
            if (m_closed)
            {
                return;
            }
            m_closed = true;
            try
            {
                m_client.Close();
            }
            catch (Exception)
            {
            }
        }

        // ---- replies (none once the handler has set Silent) ----

        private void Untagged(string text)
        {
            if (!User.Silent)
            {
                SendRaw("* " + text + "\r\n");
            }
        }

        private void Tagged(string tag, string text)
        {
            if (!User.Silent)
            {
                m_server.Debug("-> " + tag + " " + text);
                SendRaw(tag + " " + text + "\r\n");
            }
        }

        /// <summary>The handler answered Disconnect: the command fails and the connection ends.</summary>
        private void Refused(string tag, string command)
        {
            Tagged(tag, "NO " + command + " failed");
            SendRaw("* BYE Connection closed\r\n");
            Close();
        }

        private void SetState(ImapUserStates state)
        {
            ImapUserStates old = User.State;
            if (old == state)
            {
                return;
            }
            User.State = state;
            if (Notify != null)
            {
                Notify.StateChange(m_server, User, state, old);
            }
        }

        // ---- reading commands ----

        private int ReadByte()
        {
            if (m_inPos == m_inLen)
            {
                m_inLen = m_stream.Read(m_in, 0, m_in.Length);
                m_inPos = 0;
                if (m_inLen <= 0)
                {
                    m_inLen = 0;
                    return -1;
                }
            }
            return m_in[m_inPos++];
        }

        private string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            while (true)
            {
                int b = ReadByte();
                if (b < 0)
                {
                    return line.Length == 0 ? null : Encoding.UTF8.GetString(line.ToArray());
                }
                if (b == '\n')
                {
                    break;
                }
                line.WriteByte((byte)b);
            }
            byte[] bytes = line.ToArray();
            int length = bytes.Length > 0 && bytes[bytes.Length - 1] == '\r' ? bytes.Length - 1 : bytes.Length;
            return Encoding.UTF8.GetString(bytes, 0, length);
        }

        private byte[] ReadBytes(int count)
        {
            byte[] data = new byte[count];
            for (int i = 0; i < count; i++)
            {
                int b = ReadByte();
                if (b < 0)
                {
                    throw new IOException("Connection closed inside a literal");
                }
                data[i] = (byte)b;
            }
            return data;
        }

        /// <summary>Reads one command with its literals; firstLine is the line up to the first CRLF.</summary>
        private List<Tok> ReadCommand(out string firstLine)
        {
            firstLine = ReadLine();
            if (firstLine == null)
            {
                return null;
            }
            CommandParser parser = new CommandParser();
            string line = firstLine;
            while (true)
            {
                bool nonSync;
                int literal = parser.Feed(line, out nonSync);
                if (literal < 0)
                {
                    break;
                }
                if (!nonSync)
                {
                    SendRaw("+ Ready for literal data\r\n");
                }
                parser.AddLiteral(ReadBytes(literal));
                line = ReadLine();
                if (line == null)
                {
                    return null;
                }
            }
            return parser.Root;
        }

        // ---- dispatch ----

        private void Execute(List<Tok> tokens, string firstLine)
        {
            if (tokens.Count < 2 || tokens[0].IsList || tokens[1].IsList)
            {
                SendRaw("* BAD Invalid command\r\n");
                return;
            }
            string tag = tokens[0].Text;
            string command = tokens[1].Text.ToUpperInvariant();
            bool uid = false;
            int first = 2;
            if (command == "UID" && tokens.Count > 2 && !tokens[2].IsList)
            {
                uid = true;
                command = tokens[2].Text.ToUpperInvariant();
                first = 3;
            }
            List<Tok> args = tokens.GetRange(first, tokens.Count - first);
            m_server.Debug("<- " + (command == "LOGIN" ? tag + " LOGIN ..." : firstLine));

            try
            {
                User.Silent = false;
                if (Notify != null)
                {
                    string line = firstLine;
                    Notify.Command(m_server, User, ref line);
                }
                if (m_closed || User.Silent)
                {
                    return;
                }
                Dispatch(tag, command, uid, args);
            }
            catch (IOException)
            {
                throw;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("IMAP " + command + ": " + e);
                Tagged(tag, "NO " + command + " failed: server error");
            }
        }

        private void Dispatch(string tag, string command, bool uid, List<Tok> args)
        {
            bool authenticated = User.State == ImapUserStates.Authenticated || User.State == ImapUserStates.Selected;
            switch (command)
            {
                case "CAPABILITY":
                    Untagged("CAPABILITY IMAP4rev1");
                    Tagged(tag, "OK CAPABILITY completed");
                    return;
                case "NOOP":
                    SweepRecent();
                    Tagged(tag, "OK NOOP completed");
                    return;
                case "LOGOUT":
                    Untagged("BYE " + m_server.GoodbyeMessage);
                    Tagged(tag, "OK LOGOUT completed");
                    SetState(ImapUserStates.Logout);
                    Close();
                    return;
                case "LOGIN":
                    Login(tag, args);
                    return;
            }
            if (!authenticated)
            {
                if (command == "AUTHENTICATE")
                {
                    Tagged(tag, "NO Unsupported authentication mechanism");
                    return;
                }
                Tagged(tag, IsKnown(command) ? "BAD Log in first" : "BAD Unknown command");
                return;
            }
            switch (command)
            {
                case "SELECT":
                case "EXAMINE":
                    Select(tag, command, args);
                    return;
                case "STATUS":
                    Status(tag, args);
                    return;
                case "LIST":
                case "LSUB":
                    List(tag, command, args);
                    return;
                case "CREATE":
                    Create(tag, args);
                    return;
                case "DELETE":
                    Delete(tag, args);
                    return;
                case "RENAME":
                    Rename(tag, args);
                    return;
                case "SUBSCRIBE":
                case "UNSUBSCRIBE":
                    Subscribe(tag, command, args);
                    return;
                case "APPEND":
                    Append(tag, args);
                    return;
            }
            if (m_selected == null)
            {
                Tagged(tag, IsKnown(command) ? "BAD No mailbox selected" : "BAD Unknown command");
                return;
            }
            switch (command)
            {
                case "CHECK":
                    SweepRecent();
                    Tagged(tag, "OK CHECK completed");
                    return;
                case "FETCH":
                    Fetch(tag, uid, args);
                    return;
                case "SEARCH":
                    Search(tag, uid, args);
                    return;
                case "STORE":
                    Store(tag, uid, args);
                    return;
                case "COPY":
                    Copy(tag, uid, args);
                    return;
                case "EXPUNGE":
                    if (uid)
                    {
                        break;
                    }
                    Expunge(tag, false);
                    return;
                case "CLOSE":
                    Expunge(tag, true);
                    return;
            }
            Tagged(tag, "BAD Unknown command");
        }

        private static bool IsKnown(string command)
        {
            return Array.IndexOf(new string[] { "SELECT", "EXAMINE", "STATUS", "LIST", "LSUB", "CREATE", "DELETE", "RENAME",
                "SUBSCRIBE", "UNSUBSCRIBE", "APPEND", "CHECK", "FETCH", "SEARCH", "STORE", "COPY", "EXPUNGE", "CLOSE" }, command) >= 0;
        }

        private static bool HasStrings(List<Tok> args, int count)
        {
            if (args.Count < count)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                if (args[i].IsList)
                {
                    return false;
                }
            }
            return true;
        }

        // ---- authentication ----

        private void Login(string tag, List<Tok> args)
        {
            if (User.State != ImapUserStates.NotAuthenticated)
            {
                Tagged(tag, "BAD Already logged in");
                return;
            }
            if (!HasStrings(args, 2))
            {
                Tagged(tag, "BAD LOGIN needs a user name and a password");
                return;
            }
            ImapActions action = ImapActions.wodImapActionAllow;
            if (Notify == null)
            {
                action = ImapActions.wodImapActionDisconnect;
            }
            else
            {
                Notify.Connected(m_server, User, args[0].Text, args[1].Text, ref action);
            }
            if (action != ImapActions.wodImapActionAllow)
            {
                Refused(tag, "LOGIN");
                return;
            }
            User.Username = args[0].Text;
            SetState(ImapUserStates.Authenticated);
            Tagged(tag, "OK LOGIN completed");
        }

        // ---- mailboxes ----

        private static bool IsInbox(ImapFolder folder)
        {
            return folder.Parent == null && string.Equals(folder.Name, "INBOX", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The folder named by a client mailbox name (modified UTF-7, '/' separated).</summary>
        private ImapFolder Resolve(string name)
        {
            string[] parts = MailboxName.Decode(name).Trim('/').Split('/');
            ImapFolders folders = User.Folders;
            ImapFolder folder = null;
            for (int i = 0; i < parts.Length; i++)
            {
                bool inbox = i == 0 && string.Equals(parts[i], "INBOX", StringComparison.OrdinalIgnoreCase);
                folder = folders.Find(parts[i], inbox);
                if (folder == null)
                {
                    return null;
                }
                folders = folder.SubFolders;
            }
            return folder;
        }

        /// <summary>The client's name of a folder: INBOX for the inbox, modified UTF-7 segments.</summary>
        private static string ClientName(ImapFolder folder)
        {
            string name = IsInbox(folder) ? "INBOX" : MailboxName.Encode(folder.Name);
            return folder.Parent == null ? name : ClientName(folder.Parent) + "/" + name;
        }

        private static string Quote(string text)
        {
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private void Select(string tag, string command, List<Tok> args)
        {
            if (!HasStrings(args, 1))
            {
                Tagged(tag, "BAD " + command + " needs a mailbox name");
                return;
            }
            m_selected = null;
            m_recent = new HashSet<int>();
            if (User.State == ImapUserStates.Selected)
            {
                SetState(ImapUserStates.Authenticated);
            }
            ImapFolder folder = Resolve(args[0].Text);
            if (folder == null)
            {
                Tagged(tag, "NO Mailbox does not exist");
                return;
            }
            if (Notify != null)
            {
                Notify.ListMessages(m_server, User, folder);
            }
            if (User.Silent || m_closed)
            {
                return;
            }
            bool readOnly = command == "EXAMINE";
            m_selected = folder;
            m_readOnly = readOnly;
            SweepRecent();
            ImapMessage[] messages = folder.Messages.ToArray();
            Untagged("FLAGS (" + SystemFlags + ")");
            Untagged(messages.Length + " EXISTS");
            Untagged(m_recent.Count + " RECENT");
            for (int i = 0; i < messages.Length; i++)
            {
                if ((messages[i].Flags & ImapMessageFlags.wodImapMessageFlagSeen) == 0)
                {
                    Untagged("OK [UNSEEN " + (i + 1) + "] First unseen message");
                    break;
                }
            }
            Untagged("OK [PERMANENTFLAGS (" + (readOnly ? "" : SystemFlags) + ")] Flags that persist");
            Untagged("OK [UIDVALIDITY " + UidValidity(folder) + "] UIDs valid");
            Untagged("OK [UIDNEXT " + folder.NextMessageUID + "] Predicted next UID");
            SetState(ImapUserStates.Selected);
            Tagged(tag, "OK [" + (readOnly ? "READ-ONLY" : "READ-WRITE") + "] " + command + " completed");
        }

        private static int UidValidity(ImapFolder folder)
        {
            return folder.UID > 0 ? folder.UID : 1;
        }

        /// <summary>
        /// Messages the handler lists as Recent are Recent for this session; the flag itself is
        /// taken off the message, so later flag changes are not reported with it.
        /// </summary>
        private void SweepRecent()
        {
            if (m_selected == null)
            {
                return;
            }
            foreach (ImapMessage message in m_selected.Messages.ToArray())
            {
                if ((message.Flags & ImapMessageFlags.wodImapMessageFlagIsRecent) != 0)
                {
                    m_recent.Add(message.UID);
                    message.Flags &= ~ImapMessageFlags.wodImapMessageFlagIsRecent;
                }
            }
        }

        private void Status(string tag, List<Tok> args)
        {
            if (!HasStrings(args, 1) || args.Count < 2 || !args[1].IsList)
            {
                Tagged(tag, "BAD STATUS needs a mailbox name and a list of items");
                return;
            }
            ImapFolder folder = Resolve(args[0].Text);
            if (folder == null)
            {
                Tagged(tag, "NO Mailbox does not exist");
                return;
            }
            if (Notify != null)
            {
                Notify.ListMessages(m_server, User, folder);
            }
            if (User.Silent || m_closed)
            {
                return;
            }
            if (folder == m_selected)
            {
                SweepRecent();
            }
            ImapMessage[] messages = folder.Messages.ToArray();
            int recent = 0;
            int unseen = 0;
            foreach (ImapMessage message in messages)
            {
                if ((message.Flags & ImapMessageFlags.wodImapMessageFlagIsRecent) != 0 || (folder == m_selected && m_recent.Contains(message.UID)))
                {
                    recent++;
                }
                if ((message.Flags & ImapMessageFlags.wodImapMessageFlagSeen) == 0)
                {
                    unseen++;
                }
            }
            List<string> items = new List<string>();
            foreach (Tok item in args[1].List)
            {
                string name = (item.Text ?? "").ToUpperInvariant();
                switch (name)
                {
                    case "MESSAGES": items.Add("MESSAGES " + messages.Length); break;
                    case "RECENT": items.Add("RECENT " + recent); break;
                    case "UIDNEXT": items.Add("UIDNEXT " + folder.NextMessageUID); break;
                    case "UIDVALIDITY": items.Add("UIDVALIDITY " + UidValidity(folder)); break;
                    case "UNSEEN": items.Add("UNSEEN " + unseen); break;
                    default:
                        Tagged(tag, "BAD Unknown status item " + name);
                        return;
                }
            }
            Untagged("STATUS " + Quote(ClientName(folder)) + " (" + string.Join(" ", items.ToArray()) + ")");
            Tagged(tag, "OK STATUS completed");
        }

        private void List(string tag, string command, List<Tok> args)
        {
            if (!HasStrings(args, 2))
            {
                Tagged(tag, "BAD " + command + " needs a reference and a pattern");
                return;
            }
            if (Notify != null)
            {
                Notify.ListFolders(m_server, User, null);
            }
            if (User.Silent || m_closed)
            {
                return;
            }
            string reference = args[0].Text;
            string pattern = args[1].Text;
            if (pattern.Length == 0 && command == "LIST")
            {
                Untagged("LIST (\\Noselect) \"/\" \"\"");
                Tagged(tag, "OK LIST completed");
                return;
            }
            pattern = reference + pattern;
            if (pattern.StartsWith("INBOX", StringComparison.OrdinalIgnoreCase) && (pattern.Length == 5 || pattern[5] == '/'))
            {
                pattern = "INBOX" + pattern.Substring(5);
            }
            Regex match = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("%", "[^/]*") + "$");
            ListLevel(command, User.Folders, match);
            Tagged(tag, "OK " + command + " completed");
        }

        private void ListLevel(string command, ImapFolders folders, Regex match)
        {
            foreach (ImapFolder folder in folders.ToArray())
            {
                string name = ClientName(folder);
                if (match.IsMatch(name) && (command == "LIST" || folder.Subscribed))
                {
                    string attributes = folder.SubFolders.Count > 0 ? "\\HasChildren" : "\\HasNoChildren";
                    Untagged(command + " (" + attributes + ") \"/\" " + Quote(name));
                }
                ListLevel(command, folder.SubFolders, match);
            }
        }

        private void Create(string tag, List<Tok> args)
        {
            if (!HasStrings(args, 1) || args[0].Text.Trim('/').Length == 0)
            {
                Tagged(tag, "BAD CREATE needs a mailbox name");
                return;
            }
            string[] parts = MailboxName.Decode(args[0].Text).Trim('/').Split('/');
            if (Resolve(args[0].Text) != null)
            {
                Tagged(tag, "NO [ALREADYEXISTS] Mailbox already exists");
                return;
            }
            ImapFolder parent = null;
            ImapFolders folders = User.Folders;
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Length == 0)
                {
                    Tagged(tag, "BAD Invalid mailbox name");
                    return;
                }
                ImapFolder folder = folders.Find(parts[i], i == 0 && string.Equals(parts[i], "INBOX", StringComparison.OrdinalIgnoreCase));
                if (folder == null)
                {
                    ImapActions action = ImapActions.wodImapActionAllow;
                    if (Notify != null)
                    {
                        Notify.CreateFolder(m_server, User, parent, parts[i], ref action);
                    }
                    if (action != ImapActions.wodImapActionAllow)
                    {
                        Refused(tag, "CREATE");
                        return;
                    }
                    folder = folders.Find(parts[i], false) ?? folders.Add(parts[i]);
                }
                parent = folder;
                folders = folder.SubFolders;
            }
            Tagged(tag, "OK CREATE completed");
        }

        private void Delete(string tag, List<Tok> args)
        {
            if (!HasStrings(args, 1))
            {
                Tagged(tag, "BAD DELETE needs a mailbox name");
                return;
            }
            ImapFolder folder = Resolve(args[0].Text);
            if (folder == null)
            {
                Tagged(tag, "NO Mailbox does not exist");
                return;
            }
            if (IsInbox(folder))
            {
                Tagged(tag, "NO INBOX cannot be deleted");
                return;
            }
            ImapActions action = ImapActions.wodImapActionAllow;
            if (Notify != null)
            {
                Notify.DeleteFolder(m_server, User, folder.Parent, folder, ref action);
            }
            if (action != ImapActions.wodImapActionAllow)
            {
                Refused(tag, "DELETE");
                return;
            }
            ImapFolders siblings = folder.Parent == null ? User.Folders : folder.Parent.SubFolders;
            if (siblings.Find(folder.Name, false) == folder)
            {
                siblings.Remove(folder.Name);
            }
            if (m_selected == folder)
            {
                m_selected = null;
                SetState(ImapUserStates.Authenticated);
            }
            Tagged(tag, "OK DELETE completed");
        }

        private void Rename(string tag, List<Tok> args)
        {
            if (!HasStrings(args, 2))
            {
                Tagged(tag, "BAD RENAME needs two mailbox names");
                return;
            }
            ImapFolder folder = Resolve(args[0].Text);
            if (folder == null)
            {
                Tagged(tag, "NO Mailbox does not exist");
                return;
            }
            if (IsInbox(folder))
            {
                Tagged(tag, "NO INBOX cannot be renamed");
                return;
            }
            if (Resolve(args[1].Text) != null)
            {
                Tagged(tag, "NO [ALREADYEXISTS] Mailbox already exists");
                return;
            }
            string target = MailboxName.Decode(args[1].Text).Trim('/');
            int slash = target.LastIndexOf('/');
            string destinationName = target.Substring(slash + 1);
            ImapFolder destination = null;
            if (slash >= 0)
            {
                destination = Resolve(MailboxName.Encode(target.Substring(0, slash)));
                if (destination == null)
                {
                    Tagged(tag, "NO Parent of the new name does not exist");
                    return;
                }
            }
            if (destinationName.Length == 0)
            {
                Tagged(tag, "BAD Invalid mailbox name");
                return;
            }
            ImapActions action = ImapActions.wodImapActionAllow;
            if (Notify != null)
            {
                Notify.MoveFolder(m_server, User, folder.Parent, folder, destination, destinationName, ref action);
            }
            if (action != ImapActions.wodImapActionAllow)
            {
                Refused(tag, "RENAME");
                return;
            }
            ImapFolders siblings = folder.Parent == null ? User.Folders : folder.Parent.SubFolders;
            if (siblings.Find(folder.Name, false) == folder)
            {
                siblings.Remove(folder.Name);
            }
            ImapFolders targetLevel = destination == null ? User.Folders : destination.SubFolders;
            if (targetLevel.Find(destinationName, false) == null)
            {
                targetLevel.Add(destinationName);
            }
            Tagged(tag, "OK RENAME completed");
        }

        private void Subscribe(string tag, string command, List<Tok> args)
        {
            if (!HasStrings(args, 1))
            {
                Tagged(tag, "BAD " + command + " needs a mailbox name");
                return;
            }
            ImapFolder folder = Resolve(args[0].Text);
            if (folder == null)
            {
                Tagged(tag, "NO Mailbox does not exist");
                return;
            }
            folder.Subscribed = command == "SUBSCRIBE";
            if (Notify != null)
            {
                Notify.SubscribeFolder(m_server, User, folder);
            }
            Tagged(tag, "OK " + command + " completed");
        }

        private void Append(string tag, List<Tok> args)
        {
            if (args.Count < 2 || args[0].IsList || args[args.Count - 1].Data == null)
            {
                Tagged(tag, "BAD APPEND needs a mailbox name and a message literal");
                return;
            }
            ImapFolder folder = Resolve(args[0].Text);
            if (folder == null)
            {
                Tagged(tag, "NO [TRYCREATE] Mailbox does not exist");
                return;
            }
            ImapMessageFlags flags = ImapMessageFlags.wodImapMessageFlagNone;
            if (args.Count > 2 && args[1].IsList)
            {
                flags = ParseFlags(args[1].List);
            }
            ImapMessage message = new ImapMessage(null);
            message.Flags = flags;
            ImapActions action = ImapActions.wodImapActionAllow;
            if (Notify != null)
            {
                Notify.CreateMessage(m_server, User, folder, message, ref action);
            }
            if (action != ImapActions.wodImapActionAllow)
            {
                Refused(tag, "APPEND");
                return;
            }
            if (string.IsNullOrEmpty(message.Filename))
            {
                message.Filename = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
            }
            string directory = Path.GetDirectoryName(Path.GetFullPath(message.Filename));
            Directory.CreateDirectory(directory);
            File.WriteAllBytes(message.Filename, args[args.Count - 1].Data);
            if (Notify != null)
            {
                Notify.WriteMessage(m_server, User, folder, message, ref action);
            }
            if (action != ImapActions.wodImapActionAllow)
            {
                if (File.Exists(message.Filename))
                {
                    File.Delete(message.Filename);
                }
                Refused(tag, "APPEND");
                return;
            }
            Tagged(tag, "OK APPEND completed");
        }

        // ---- messages ----

        private static ImapMessageFlags ParseFlags(List<Tok> list)
        {
            ImapMessageFlags flags = ImapMessageFlags.wodImapMessageFlagNone;
            foreach (Tok flag in list)
            {
                switch ((flag.Text ?? "").ToUpperInvariant())
                {
                    case "\\SEEN": flags |= ImapMessageFlags.wodImapMessageFlagSeen; break;
                    case "\\ANSWERED": flags |= ImapMessageFlags.wodImapMessageFlagAnswered; break;
                    case "\\FLAGGED": flags |= ImapMessageFlags.wodImapMessageFlagFlagged; break;
                    case "\\DELETED": flags |= ImapMessageFlags.wodImapMessageFlagDeleted; break;
                    case "\\DRAFT": flags |= ImapMessageFlags.wodImapMessageFlagDraft; break;
                }
            }
            return flags;
        }

        private string FlagList(ImapMessage message)
        {
            List<string> names = new List<string>();
            ImapMessageFlags flags = message.Flags;
            if ((flags & ImapMessageFlags.wodImapMessageFlagAnswered) != 0) names.Add("\\Answered");
            if ((flags & ImapMessageFlags.wodImapMessageFlagFlagged) != 0) names.Add("\\Flagged");
            if ((flags & ImapMessageFlags.wodImapMessageFlagDeleted) != 0) names.Add("\\Deleted");
            if ((flags & ImapMessageFlags.wodImapMessageFlagSeen) != 0) names.Add("\\Seen");
            if ((flags & ImapMessageFlags.wodImapMessageFlagDraft) != 0) names.Add("\\Draft");
            if ((flags & ImapMessageFlags.wodImapMessageFlagIsRecent) != 0 || m_recent.Contains(message.UID)) names.Add("\\Recent");
            return "(" + string.Join(" ", names.ToArray()) + ")";
        }

        /// <summary>
        /// The positions (0-based) a sequence set names; null when it is malformed or names a
        /// sequence number past the end.
        /// </summary>
        private static List<int> ParseSet(string set, ImapMessage[] messages, bool uid)
        {
            SortedSet<int> result = new SortedSet<int>();
            int max = uid ? (messages.Length > 0 ? messages[messages.Length - 1].UID : 0) : messages.Length;
            foreach (string range in set.Split(','))
            {
                string[] ends = range.Split(':');
                if (ends.Length > 2)
                {
                    return null;
                }
                long low, high;
                if (!ParseSetNumber(ends[0], max, out low) || !ParseSetNumber(ends[ends.Length - 1], max, out high))
                {
                    return null;
                }
                if (low > high)
                {
                    long t = low; low = high; high = t;
                }
                if (uid)
                {
                    for (int i = 0; i < messages.Length; i++)
                    {
                        if (messages[i].UID >= low && messages[i].UID <= high)
                        {
                            result.Add(i);
                        }
                    }
                }
                else
                {
                    if (low < 1 || high > messages.Length)
                    {
                        return null;
                    }
                    for (long i = low; i <= high; i++)
                    {
                        result.Add((int)i - 1);
                    }
                }
            }
            return new List<int>(result);
        }

        private static bool ParseSetNumber(string text, int max, out long value)
        {
            if (text == "*")
            {
                value = max;
                return true;
            }
            return long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value > 0;
        }

        private void ChangeFlags(ImapMessage message, ImapMessageFlags flags)
        {
            ImapMessageFlags old = message.Flags;
            message.Flags = flags;
            if (Notify != null)
            {
                Notify.FlagChange(m_server, User, m_selected, message, flags, old);
            }
        }

        private void Fetch(string tag, bool uid, List<Tok> args)
        {
            if (args.Count < 2 || args[0].IsList)
            {
                Tagged(tag, "BAD FETCH needs a sequence set and items");
                return;
            }
            ImapMessage[] messages = m_selected.Messages.ToArray();
            List<int> positions = ParseSet(args[0].Text, messages, uid);
            if (positions == null)
            {
                Tagged(tag, "BAD Invalid sequence set");
                return;
            }
            List<FetchItem> items = FetchItem.Parse(args.GetRange(1, args.Count - 1));
            if (items == null)
            {
                Tagged(tag, "BAD Invalid fetch items");
                return;
            }
            if (uid && !items.Exists(i => i.Name == "UID"))
            {
                items.Insert(0, FetchItem.Parse(new List<Tok> { new Tok { Text = "UID" } })[0]);
            }
            bool needData = items.Exists(i => i.Name != "UID" && i.Name != "FLAGS");
            bool setsSeen = !m_readOnly && items.Exists(i => i.SetsSeen);
            bool failed = false;
            foreach (int position in positions)
            {
                ImapMessage message = messages[position];
                ImapMessageData data = null;
                if (needData)
                {
                    data = Load(message);
                    if (data == null)
                    {
                        failed = true;
                        continue;
                    }
                }
                bool flagsChanged = false;
                if (setsSeen && (message.Flags & ImapMessageFlags.wodImapMessageFlagSeen) == 0)
                {
                    ChangeFlags(message, message.Flags | ImapMessageFlags.wodImapMessageFlagSeen);
                    flagsChanged = true;
                }
                ResponseWriter writer = new ResponseWriter();
                writer.Append("* " + (position + 1) + " FETCH (");
                bool firstItem = true;
                bool flagsSent = false;
                foreach (FetchItem item in items)
                {
                    if (!firstItem)
                    {
                        writer.Append(" ");
                    }
                    firstItem = false;
                    if (item.Name == "FLAGS")
                    {
                        flagsSent = true;
                        writer.Append("FLAGS " + FlagList(message));
                    }
                    else if (item.Name == "UID")
                    {
                        writer.Append("UID " + message.UID);
                    }
                    else
                    {
                        item.Write(writer, data);
                    }
                }
                if (flagsChanged && !flagsSent)
                {
                    writer.Append(" FLAGS " + FlagList(message));
                }
                writer.Append(")\r\n");
                if (!User.Silent)
                {
                    SendBytes(writer.ToArray());
                }
            }
            Tagged(tag, failed ? "NO Some messages could not be read" : "OK FETCH completed");
        }

        /// <summary>The message's data, from the file the handler names in ReadMessage.</summary>
        private ImapMessageData Load(ImapMessage message)
        {
            if (Notify != null)
            {
                Notify.ReadMessage(m_server, User, m_selected, message);
            }
            string file = message.Filename;
            if (m_cache != null && m_cache.Uid == message.UID && m_cache.File == file)
            {
                return m_cache;
            }
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return null;
            }
            try
            {
                m_cache = new ImapMessageData(message.UID, file);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            return m_cache;
        }

        /// <summary>SEARCH (RFC 3501 section 6.4.4): the sequence numbers or UIDs of the messages all keys match.</summary>
        private void Search(string tag, bool uid, List<Tok> args)
        {
            int next = 0;
            if (args.Count > 1 && !args[1].IsList && string.Equals(args[0].Text, "CHARSET", StringComparison.OrdinalIgnoreCase))
            {
                if (!string.Equals(args[1].Text, "US-ASCII", StringComparison.OrdinalIgnoreCase) && !string.Equals(args[1].Text, "UTF-8", StringComparison.OrdinalIgnoreCase))
                {
                    Tagged(tag, "NO [BADCHARSET (US-ASCII UTF-8)] Unsupported charset");
                    return;
                }
                next = 2;
            }
            ImapMessage[] messages = m_selected.Messages.ToArray();
            // The file of the message being tested is read once, and only for a key that needs it.
            int read = -1;
            ImapMessageData data = null;
            Func<int, ImapMessageData> load = p =>
            {
                if (read != p)
                {
                    read = p;
                    data = Load(messages[p]);
                }
                return data;
            };
            Func<int, bool> keys = SearchKeys(args, next, messages, load);
            if (keys == null)
            {
                Tagged(tag, "BAD Invalid search keys");
                return;
            }
            StringBuilder found = new StringBuilder("SEARCH");
            for (int position = 0; position < messages.Length; position++)
            {
                if (keys(position))
                {
                    found.Append(" ").Append(uid ? messages[position].UID : position + 1);
                }
            }
            Untagged(found.ToString());
            Tagged(tag, "OK SEARCH completed");
        }

        /// <summary>All keys from args[next] on, as one test of a message position; null when one is invalid.</summary>
        private Func<int, bool> SearchKeys(List<Tok> args, int next, ImapMessage[] messages, Func<int, ImapMessageData> load)
        {
            List<Func<int, bool>> keys = new List<Func<int, bool>>();
            while (next < args.Count)
            {
                Func<int, bool> key = SearchKey(args, ref next, messages, load);
                if (key == null)
                {
                    return null;
                }
                keys.Add(key);
            }
            return keys.Count == 0 ? null : (Func<int, bool>)(p => keys.TrueForAll(k => k(p)));
        }

        private Func<int, bool> SearchKey(List<Tok> args, ref int next, ImapMessage[] messages, Func<int, ImapMessageData> load)
        {
            if (next >= args.Count)
            {
                return null;
            }
            Tok token = args[next++];
            if (token.IsList)
            {
                return SearchKeys(token.List, 0, messages, load);
            }
            string key = token.Text.ToUpperInvariant();
            bool un = key.StartsWith("UN");
            ImapMessageFlags flag = ParseFlags(new List<Tok> { new Tok { Text = "\\" + (un ? key.Substring(2) : key) } });
            if (flag != ImapMessageFlags.wodImapMessageFlagNone)
            {
                return p => ((messages[p].Flags & flag) != 0) != un;
            }
            Func<int, bool> recent = p => (messages[p].Flags & ImapMessageFlags.wodImapMessageFlagIsRecent) != 0 || m_recent.Contains(messages[p].UID);
            Func<int, bool> first, second;
            string text, field;
            DateTime date;
            long size;
            List<int> set;
            switch (key)
            {
                case "ALL":
                    return p => true;
                case "RECENT":
                    return recent;
                case "NEW":
                    return p => recent(p) && (messages[p].Flags & ImapMessageFlags.wodImapMessageFlagSeen) == 0;
                case "OLD":
                    return p => !recent(p);
                case "NOT":
                    first = SearchKey(args, ref next, messages, load);
                    return first == null ? null : (Func<int, bool>)(p => !first(p));
                case "OR":
                    first = SearchKey(args, ref next, messages, load);
                    second = first == null ? null : SearchKey(args, ref next, messages, load);
                    return second == null ? null : (Func<int, bool>)(p => first(p) || second(p));
                case "FROM":
                case "TO":
                case "CC":
                case "BCC":
                case "SUBJECT":
                case "HEADER":
                case "BODY":
                case "TEXT":
                    field = key == "HEADER" ? SearchArgument(args, ref next) : key;
                    text = field == null ? null : SearchArgument(args, ref next);
                    if (text == null)
                    {
                        return null;
                    }
                    if (key == "BODY" || key == "TEXT")
                    {
                        return p => load(p) != null && ((key == "TEXT" && load(p).HeaderContains(null, text)) || load(p).BodyContains(text));
                    }
                    return p => load(p) != null && load(p).HeaderContains(field, text);
                case "SINCE":
                case "BEFORE":
                case "ON":
                    if (!DateTime.TryParseExact(SearchArgument(args, ref next), "d-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        return null;
                    }
                    return p =>
                    {
                        if (load(p) == null)
                        {
                            return false;
                        }
                        int order = load(p).InternalDate.Date.CompareTo(date);
                        return key == "SINCE" ? order >= 0 : key == "ON" ? order == 0 : order < 0;
                    };
                case "LARGER":
                case "SMALLER":
                    if (!long.TryParse(SearchArgument(args, ref next), NumberStyles.None, CultureInfo.InvariantCulture, out size))
                    {
                        return null;
                    }
                    return p => load(p) != null && (key == "LARGER" ? load(p).Raw.Length > size : load(p).Raw.Length < size);
                case "UID":
                    text = SearchArgument(args, ref next);
                    set = text == null ? null : ParseSet(text, messages, true);
                    break;
                default:
                    set = ParseSet(token.Text, messages, false);
                    break;
            }
            return set == null ? null : (Func<int, bool>)(p => set.BinarySearch(p) >= 0);
        }

        /// <summary>The string after a search key, or null.</summary>
        private static string SearchArgument(List<Tok> args, ref int next)
        {
            return next < args.Count && !args[next].IsList ? args[next++].Text : null;
        }

        private void Store(string tag, bool uid, List<Tok> args)
        {
            if (args.Count < 3 || args[0].IsList || args[1].IsList)
            {
                Tagged(tag, "BAD STORE needs a sequence set, an item and flags");
                return;
            }
            if (m_readOnly)
            {
                Tagged(tag, "NO Mailbox is read-only");
                return;
            }
            string item = args[1].Text.ToUpperInvariant();
            bool silent = item.EndsWith(".SILENT");
            if (silent)
            {
                item = item.Substring(0, item.Length - 7);
            }
            if (item != "FLAGS" && item != "+FLAGS" && item != "-FLAGS")
            {
                Tagged(tag, "BAD Invalid STORE item");
                return;
            }
            List<Tok> flagTokens = args[2].IsList ? args[2].List : args.GetRange(2, args.Count - 2);
            ImapMessageFlags flags = ParseFlags(flagTokens);
            ImapMessage[] messages = m_selected.Messages.ToArray();
            List<int> positions = ParseSet(args[0].Text, messages, uid);
            if (positions == null)
            {
                Tagged(tag, "BAD Invalid sequence set");
                return;
            }
            foreach (int position in positions)
            {
                ImapMessage message = messages[position];
                ImapMessageFlags recent = message.Flags & ImapMessageFlags.wodImapMessageFlagIsRecent;
                ImapMessageFlags updated;
                if (item == "FLAGS")
                {
                    updated = flags | recent;
                }
                else if (item == "+FLAGS")
                {
                    updated = message.Flags | flags;
                }
                else
                {
                    updated = message.Flags & ~flags;
                }
                ChangeFlags(message, updated);
                if (!silent)
                {
                    Untagged((position + 1) + " FETCH (FLAGS " + FlagList(message) + (uid ? " UID " + message.UID : "") + ")");
                }
            }
            Tagged(tag, "OK STORE completed");
        }

        private void Copy(string tag, bool uid, List<Tok> args)
        {
            if (!HasStrings(args, 2))
            {
                Tagged(tag, "BAD COPY needs a sequence set and a mailbox name");
                return;
            }
            ImapMessage[] messages = m_selected.Messages.ToArray();
            List<int> positions = ParseSet(args[0].Text, messages, uid);
            if (positions == null)
            {
                Tagged(tag, "BAD Invalid sequence set");
                return;
            }
            ImapFolder destination = Resolve(args[1].Text);
            if (destination == null)
            {
                Tagged(tag, "NO [TRYCREATE] Mailbox does not exist");
                return;
            }
            foreach (int position in positions)
            {
                ImapActions action = ImapActions.wodImapActionAllow;
                if (Notify != null)
                {
                    Notify.CopyMessage(m_server, User, m_selected, messages[position], destination, ref action);
                }
                if (action != ImapActions.wodImapActionAllow)
                {
                    Refused(tag, "COPY");
                    return;
                }
            }
            Tagged(tag, "OK COPY completed");
        }

        /// <summary>EXPUNGE, or CLOSE (quietly, and only when read-write, then unselects).</summary>
        private void Expunge(string tag, bool close)
        {
            if (m_readOnly && !close)
            {
                Tagged(tag, "NO Mailbox is read-only");
                return;
            }
            ImapFolder folder = m_selected;
            if (!m_readOnly)
            {
                foreach (ImapMessage message in folder.Messages.ToArray())
                {
                    if ((message.Flags & ImapMessageFlags.wodImapMessageFlagDeleted) == 0)
                    {
                        continue;
                    }
                    int position = message.LargeIndex;
                    if (position < 0)
                    {
                        continue;
                    }
                    ImapActions action = ImapActions.wodImapActionAllow;
                    if (Notify != null)
                    {
                        Notify.DeleteMessage(m_server, User, folder, message, ref action);
                    }
                    if (action != ImapActions.wodImapActionAllow)
                    {
                        Refused(tag, close ? "CLOSE" : "EXPUNGE");
                        return;
                    }
                    folder.Messages.Remove(message);
                    m_recent.Remove(message.UID);
                    if (!close)
                    {
                        Untagged((position + 1) + " EXPUNGE");
                    }
                }
            }
            if (close)
            {
                m_selected = null;
                SetState(ImapUserStates.Authenticated);
            }
            Tagged(tag, "OK " + (close ? "CLOSE" : "EXPUNGE") + " completed");
        }
    }

    /// <summary>A parsed command element: atom, string (quoted or literal) or parenthesized list.</summary>
    internal class Tok
    {
        public string Text;
        public byte[] Data;
        public List<Tok> List;

        public bool IsList
        {
            get { return List != null; }
        }
    }

    /// <summary>Splits command lines into Toks; a line may end in a literal announcement.</summary>
    internal class CommandParser
    {
        public readonly List<Tok> Root = new List<Tok>();
        private readonly Stack<List<Tok>> m_open = new Stack<List<Tok>>();
        private static readonly Regex LiteralAtEnd = new Regex(@"^\{(\d+)(\+?)\}$");

        public CommandParser()
        {
            m_open.Push(Root);
        }

        /// <summary>Returns the size of the literal the line announces, or -1.</summary>
        public int Feed(string line, out bool nonSync)
        {
            nonSync = false;
            int i = 0;
            while (i < line.Length)
            {
                char c = line[i];
                if (c == ' ')
                {
                    i++;
                }
                else if (c == '(')
                {
                    Tok list = new Tok { List = new List<Tok>() };
                    m_open.Peek().Add(list);
                    m_open.Push(list.List);
                    i++;
                }
                else if (c == ')')
                {
                    if (m_open.Count > 1)
                    {
                        m_open.Pop();
                    }
                    i++;
                }
                else if (c == '"')
                {
                    StringBuilder text = new StringBuilder();
                    i++;
                    while (i < line.Length && line[i] != '"')
                    {
                        if (line[i] == '\\' && i + 1 < line.Length)
                        {
                            i++;
                        }
                        text.Append(line[i]);
                        i++;
                    }
                    i++;
                    m_open.Peek().Add(new Tok { Text = text.ToString() });
                }
                else
                {
                    if (c == '{')
                    {
                        Match m = LiteralAtEnd.Match(line.Substring(i));
                        if (m.Success)
                        {
                            nonSync = m.Groups[2].Value == "+";
                            return int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                        }
                    }
                    int j = i;
                    int depth = 0;
                    while (j < line.Length)
                    {
                        char ch = line[j];
                        if (ch == '[')
                        {
                            depth++;
                        }
                        else if (ch == ']')
                        {
                            depth--;
                        }
                        else if (depth <= 0 && (ch == ' ' || ch == '(' || ch == ')'))
                        {
                            break;
                        }
                        j++;
                    }
                    m_open.Peek().Add(new Tok { Text = line.Substring(i, j - i) });
                    i = j;
                }
            }
            return -1;
        }

        public void AddLiteral(byte[] data)
        {
            m_open.Peek().Add(new Tok { Text = Encoding.UTF8.GetString(data), Data = data });
        }
    }

    /// <summary>Modified UTF-7 mailbox names (RFC 3501 section 5.1.3).</summary>
    internal static class MailboxName
    {
        public static string Encode(string name)
        {
            StringBuilder result = new StringBuilder();
            int i = 0;
            while (i < name.Length)
            {
                char c = name[i];
                if (c >= 0x20 && c <= 0x7e)
                {
                    result.Append(c == '&' ? "&-" : c.ToString());
                    i++;
                    continue;
                }
                int j = i;
                while (j < name.Length && (name[j] < 0x20 || name[j] > 0x7e))
                {
                    j++;
                }
                byte[] utf16 = Encoding.BigEndianUnicode.GetBytes(name.Substring(i, j - i));
                result.Append('&').Append(Convert.ToBase64String(utf16).TrimEnd('=').Replace('/', ',')).Append('-');
                i = j;
            }
            return result.ToString();
        }

        public static string Decode(string name)
        {
            StringBuilder result = new StringBuilder();
            int i = 0;
            while (i < name.Length)
            {
                int end;
                if (name[i] == '&' && (end = name.IndexOf('-', i + 1)) > 0)
                {
                    string b64 = name.Substring(i + 1, end - i - 1).Replace(',', '/');
                    if (b64.Length == 0)
                    {
                        result.Append('&');
                    }
                    else
                    {
                        try
                        {
                            result.Append(Encoding.BigEndianUnicode.GetString(Convert.FromBase64String(b64.PadRight((b64.Length + 3) / 4 * 4, '='))));
                        }
                        catch (FormatException)
                        {
                            result.Append(name, i, end - i + 1);
                        }
                    }
                    i = end + 1;
                    continue;
                }
                result.Append(name[i]);
                i++;
            }
            return result.ToString();
        }
    }
}
