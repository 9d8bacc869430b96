/*
 * Runs an IMAP front end on a wodImapServer component, receiving its callbacks through
 * IwodImapNotify and turning each one into calls on the TorlaNor user and folder store. A session
 * logs in through Connected, which hangs an ImapUserData on ImapUser.Tag. Command then records
 * each command line, builds the folder tree on first use and handles NOOP/CHECK, while
 * ListMessages fills the chosen folder's message list from storage. Each ImapFolder.Tag carries an
 * ImapFolderData that caches the storage folder and a busy flag, guarded by lockFolder and
 * unlockFolder. Changes made by one session are mirrored into the other sessions of the same
 * username, partly directly and partly as untagged lines queued in their StatusUpdate. Those
 * queued lines reach the client on its next NOOP or CHECK.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;

using Interop.calretro;
using StorageEngineApi;
using TaldaTec.TorlaNor.Config;


namespace TaldaTec.TorlaNor.Imap
{
    public class TorlaNorImapServer : Interop.calretro.IwodImapNotify
    {
        /// <summary>
        /// All configuration properties below read and write straight through to this component
        /// instance, taken from Singleton.Server.
        /// </summary>
        private wodImapServerComClass m_wodImapServer = Singleton.Server;
        private const string MSG_STORAGE_ENGINE_ERROR = "Internal storage engine error";
        /// <summary>
        /// Folder where CreateMessage has incoming messages written. It is concatenated directly
        /// with a file name, so the value needs its own trailing separator for the file to land
        /// inside it.
        /// </summary>
        private string m_tempDir = TorlaNorFoldersManager.m_tempdir;
        /// <summary>
        /// Persists per-user folder subscriptions. SubscribeFolder writes to it, and populateFolder
        /// reads IsSubscribed back when building a session's tree.
        /// </summary>
        private TorlaNorImapFolderSubcriber m_subscriber = new TorlaNorImapFolderSubcriber();
        /// <summary>
        /// Guards the IsLoading and LastLoad fields of every ImapFolderData. One lock instance
        /// serves all folders and sessions handled by this object.
        /// </summary>
        private System.Threading.ReaderWriterLock m_readerwriterLock = new System.Threading.ReaderWriterLock();
        private TorlaNorConfigManager m_configMgr;
        /// <summary>
        /// Extra implicit-TLS listeners built by LoadSSLSettings, one per configured SSL rule;
        /// Start and Stop cascade to them. Stays null until a rule is loaded.
        /// </summary>
        private List<TorlaNorImapServer> m_SSLImapServerList;
        /// <summary>
        /// Static, so it is shared by the main server and the SSL listeners it creates. The first
        /// Start loads the SSL settings and sets it. The listeners' own Start calls then see it set
        /// and return before loading again. Stop clears it.
        /// </summary>
        private static bool StartedMain = false;

        public TorlaNorImapServer() : this("0.0.0.0", TorlaNorConfigManager.Instance.Settings.GetSettingField<List<ushort>>("IMAP Server Port").EffectiveValue[0], ThreadTypes.wodImapServerTTMixed)
        {
        }

        /// <summary>
        /// Configures the component and registers this object as its notification sink, so from
        /// here on callbacks arrive in the explicit IwodImapNotify methods below.
        /// </summary>
        public TorlaNorImapServer(string BindIP, int Port, ThreadTypes ThreadType)
        {
            m_configMgr = TorlaNorConfigManager.Instance;

            m_wodImapServer.LicenseKey = "<wodImapServer-license-key>";
            m_wodImapServer.BindIP = BindIP;
            m_wodImapServer.Port = Port;
            m_wodImapServer.Timeout = 10 * 60;
            m_wodImapServer.AllowIdling = false;
            m_wodImapServer.Threads = ThreadType;
            m_wodImapServer.Notification = this;


            Assembly assem = Assembly.GetExecutingAssembly();
            string assemblyFullName = assem.FullName;
            // FullName is a comma-separated list, and its second piece is the " Version=..."
            // segment with its leading space. The greeting therefore shows that text verbatim
            // after "IMAP".
            string[] parts = assemblyFullName.Split(new Char[] { ',' });
            string version = parts[1];


            m_wodImapServer.GreetingMessage = String.Format("TorlaNor! 5 IMAP {0}", version);
            // The goodbye text is the same string as the greeting.
            m_wodImapServer.GoodbyeMessage = m_wodImapServer.GreetingMessage;
        }

        /// <summary>
        /// Used only by LoadSSLSettings. It runs the normal setup, then attaches the loaded
        /// certificate and switches the listener to implicit TLS, so clients negotiate TLS as soon
        /// as they connect.
        /// </summary>
        private TorlaNorImapServer(string ip, int port, ThreadTypes ThreadType, WODCERTMNGLib.Certificate cert)
            : this(ip, port, ThreadType)
        {
            m_wodImapServer.Certificate = cert;
            m_wodImapServer.Security = ImapSecurityEnum.wodImapServerImplicitTLS;
        }

        public ThreadTypes ThreadType
        {
            set { m_wodImapServer.Threads = value; }
            get { return m_wodImapServer.Threads; }
        }

        public string BindIP
        {
            set { m_wodImapServer.BindIP = value; }
            get { return m_wodImapServer.BindIP; }
        }

        public string GreetingMessage
        {
            set { m_wodImapServer.GreetingMessage = value; }
            get { return m_wodImapServer.GreetingMessage; }
        }

        public string GoodByeMessage
        {
            set { m_wodImapServer.GoodbyeMessage = value; }
            get { return m_wodImapServer.GoodbyeMessage; }
        }

        public string DebugFile
        {
            set { m_wodImapServer.DebugFile = value; }
            get { return m_wodImapServer.DebugFile; }
        }

        public int TimeOut
        {
            set { m_wodImapServer.Timeout = value; }
            get { return m_wodImapServer.Timeout; }
        }

        public int Port
        {
            set
            {
                m_wodImapServer.Port = value;
            }
            get
            {
                return m_wodImapServer.Port;
            }
        }

        /// <summary>
        /// Loads imap.pfx, resolved against the current working directory, for both the private key
        /// and the certificate. It then applies them to this listener with the SecVia security
        /// mode.
        /// </summary>
        public void SetSSLOn()
        {
            //setting ssl certificates
            WODCERTMNGLib.Certificate cert = new WODCERTMNGLib.CertificateClass();
            cert.LoadKey("imap.pfx", "<certificate-password>");
            cert.Load("imap.pfx", "<certificate-password>");

            m_wodImapServer.Certificate = cert;
            m_wodImapServer.Security = ImapSecurityEnum.wodImapServerSecVia;
        }

        /// <summary>
        /// Rebuilds the SSL listener list from configuration. Each entry of "IMAP Server SSL" gives
        /// an IP, a port and a certificate path. The password is found by matching that path
        /// against the "SSL Cert List" entries, and a path with no match keeps an empty password.
        /// Each listener copies this server's ThreadType.
        /// </summary>
        private void LoadSSLSettings()
        {
            if (m_SSLImapServerList != null)
            {
                m_SSLImapServerList.Clear();
            }

            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, object>>>> sslSetting =
                m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("IMAP Server SSL");
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<String, object>>>> sslCertSetting =
                m_configMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List");

            foreach (TorlaNorSettingField<Dictionary<string, object>> sslSet in sslSetting.EffectiveValue)
            {
                // The casts use 'as', so a key holding a setting of another type yields null, and
                // the EffectiveValue access then throws.
                string ip = (sslSet.EffectiveValue["SSL Config Rule IP"] as TorlaNorSettingField<string>).EffectiveValue;
                int port = (sslSet.EffectiveValue["SSL Config Rule Port"] as TorlaNorSettingField<ushort>).EffectiveValue;
                
                string sslCertPath = (sslSet.EffectiveValue["SSL Config Rule Certificate"] as TorlaNorSettingField<string>).EffectiveValue;
                string sslCertPass = "";
                foreach (TorlaNorSettingField<Dictionary<string, object>> sslCert in sslCertSetting.EffectiveValue)
                {
                    if (sslCertPath == (sslCert.EffectiveValue["SSL Cert Path"] as TorlaNorSettingField<string>).EffectiveValue)
                    {
                        sslCertPass = (sslCert.EffectiveValue["SSL Cert Password"] as TorlaNorSettingField<string>).EffectiveValue;
                        break;
                    }
                }

                // A certificate that fails to load raises a COMException out of this loop, so
                // rules after it are not turned into listeners.
                WODCERTMNGLib.Certificate cert = ParseCertificate(sslCertPath, sslCertPass);
                TorlaNorImapServer imapSSLServer = new TorlaNorImapServer(ip, port, ThreadType, cert);
                if (m_SSLImapServerList == null)
                {
                    m_SSLImapServerList = new List<TorlaNorImapServer>();
                }
                m_SSLImapServerList.Add(imapSSLServer);
            }
        }

        /// <summary>
        /// LoadKey runs before Load on the same file and password. COM errors from either call
        /// reach the caller.
        /// </summary>
        private WODCERTMNGLib.Certificate ParseCertificate(string filename, string password)
        {

            WODCERTMNGLib.Certificate cert = new WODCERTMNGLib.CertificateClass();
            try
            {
                cert.LoadKey(filename, password);
                cert.Load(filename, password);
            }
            catch(System.Runtime.InteropServices.COMException e)
            {
                throw e;
            }

            return cert;
        }

        /// <summary>
        /// Starts this listener. On the first call across all instances it also loads the SSL rules
        /// and starts each SSL listener. Those listeners run this same method, but they return
        /// right after their own Start because the static flag is already set.
        /// </summary>
        public void Start()
        {
            try
            {
                m_wodImapServer.Start();

                System.Console.WriteLine("IMAP server at {0}:{1} started", m_wodImapServer.BindIP, m_wodImapServer.Port);

                if (StartedMain == false)
                {
                    LoadSSLSettings();
                    StartedMain = true;
                }
                else
                {
                    return;
                }

                if (m_SSLImapServerList == null)
                {
                    return;
                }
                foreach (TorlaNorImapServer imapsslServer in m_SSLImapServerList)
                {
                    imapsslServer.Start();
                }
            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Stops this listener and clears the static flag, so the next Start reloads the SSL rules
        /// and builds new listener objects. It then stops every SSL listener built earlier.
        /// </summary>
        public void Stop()
        {
            m_wodImapServer.Stop();
            StartedMain = false;
            System.Console.WriteLine("IMAP server at {0}:{1} stopped!", this.BindIP, this.Port);

            if (m_SSLImapServerList == null)
            {
                return;
            }
            foreach (TorlaNorImapServer imapsslServer in m_SSLImapServerList)
            {
                imapsslServer.Stop();
            }
        }

        /// <summary>
        /// Stops only when the component reports itself activated. Start then reruns the SSL setup,
        /// because Stop cleared the static flag.
        /// </summary>
        public void Restart()
        {
            if (m_wodImapServer.Activated)
            {
                this.Stop();
            }
            this.Start();
        }

        //
        // wodimapserver notification events
        //

        void Interop.calretro.IwodImapNotify.Command(wodImapServerCom Owner, ImapUser User, ref string Command)
        {
            // Clears any Silent flag set by an earlier error path (fillMailbox, LoadUserFolders),
            // so each new command starts from the normal state.
            User.Silent = false;

            // A line whose second word is LOGIN is traced as "(login command)" so the credentials
            // stay out of the trace. For example, "a1 LOGIN user pass" is logged masked.
            string loggedCommand = Regex.IsMatch(Command, @"^\S+\s+LOGIN\s", RegexOptions.IgnoreCase) ? "(login command)" : Command;
Trace.WriteLine(string.Format("dbg->{0}", loggedCommand));

            // Tag is set only by Connected after a successful login, so null means the session is
            // not authenticated. Such commands are left alone, except lines shorter than three
            // characters, which drop the connection.
            if (User.Tag == null)
            {
                if (Command.Length < 3) //the user seems to be still trying to connect, probably issued STARTTLS, voluntary or not (wodimapserver plus EM bug)
                {
                    User.Disconnect();
                }
                return;
            }

            ImapUserData userData = User.Tag as ImapUserData;
            if (userData == null)
            {
                return;
            }

            // Stored so ListMessages can tell SELECT, EXAMINE and STATUS apart, and so error paths
            // can reply with the client's tag (the first word).
            userData.LastCommand = Command;
            // The folder tree is built on the first command after login. If that fails,
            // LoadUserFolders has already answered and this command goes no further here.
            if (!userData.AreFoldersAdded)
            {
                if (!LoadUserFolders(User))
                {
                    return;
                }
            }

            // Both patterns need whitespace before NOOP or CHECK, match anywhere in the line and
            // ignore case, so "a7 noop" matches. NoopCommand then flushes the updates other
            // sessions queued and refreshes the selected folder.
            if (Regex.IsMatch(Command, @"\sNOOP", RegexOptions.IgnoreCase) || Regex.IsMatch(Command, @"\sCHECK", RegexOptions.IgnoreCase))
            {
                NoopCommand(User);
            }
        }

        /// <summary>
        /// Authenticates the LOGIN credentials after adding the domain when needed, then loads the
        /// user record; any failure sets Disconnect. On success a fresh ImapUserData replaces
        /// whatever Tag the session had, which resets its folder tree flag and selection.
        /// </summary>
        void Interop.calretro.IwodImapNotify.Connected(wodImapServerCom Owner, ImapUser User, string Username, string Password, ref ImapActions Action)
        {
            Username = TorlaNorUtils.AppendDomainToUsernameIfNecessary(Username, m_configMgr);
            if (!m_configMgr.Authenticate(Username, Password))
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            TorlaNorUser torlanorUser = null;
            try
            {
                torlanorUser = m_configMgr.GetUser(Username);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                System.Console.WriteLine(e.Source);
                System.Console.WriteLine(e.StackTrace);
                System.Console.WriteLine(e.Message);
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }
            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            ImapUserData UserData = new ImapUserData();
            UserData.TorlaNorUser = torlanorUser;
            if (User.Tag != null)
                Trace.WriteLine(string.Format("UserTag is not empty,{0}", User.Username));
            User.Tag = UserData;

            Action = ImapActions.wodImapActionAllow;

        }

        void Interop.calretro.IwodImapNotify.Connecting(wodImapServerCom Owner, ImapUser User, ref ImapActions Action)
        {
            PrintLn(User.Username + " connecting");
        }

        /// <summary>
        /// Copies one message by UID from the source storage folder to the destination. A missing
        /// folder or a failed copy disconnects, and the session's message lists are not changed
        /// here.
        /// </summary>
        void Interop.calretro.IwodImapNotify.CopyMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder,
            ImapMessage Message, ImapFolder Destination, ref ImapActions Action)
        {
Trace.WriteLine("dbg->CopyMesssage");
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            // Paths from the component start with '/', while storage names do not; for example,
            // "/Inbox/Work" becomes "Inbox/Work". The same trim is applied wherever a path is
            // handed to storage.
            string FolderName = Folder.Path.TrimStart('/');
            string DestinationName = Destination.Path.TrimStart('/');
            ITorlaNorFolder sourceFolder = getITorlaNorFolderHelper(torlanorUser, FolderName, Folder);
            ITorlaNorFolder DestFolder = getITorlaNorFolderHelper(torlanorUser, DestinationName, Destination);

            if (sourceFolder == null || DestFolder == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            List<string> itemsUIDs = new List<string>();
            itemsUIDs.Add(Message.UID.ToString());
            if (!sourceFolder.CopyItem(itemsUIDs, DestFolder))
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            Action = ImapActions.wodImapActionAllow;
        }

        /// <summary>
        /// Creates the storage folder under the parent's trimmed path; for example, parent "/Inbox"
        /// plus "Work" gives "Inbox/Work". It then adds the folder to the tree of every session
        /// with this username, this one included.
        /// </summary>
        void Interop.calretro.IwodImapNotify.CreateFolder(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder,
            string Name, ref ImapActions Action)
        {
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            TorlaNorFolderMailBase folder = null;
            if (ParentFolder == null)
            {
                folder = addITorlaNorFolderHelper(torlanorUser, Name) as TorlaNorFolderMailBase;
            }
            else
            {
                char[] charToTrim = { '/' };
                folder = addITorlaNorFolderHelper(torlanorUser, ParentFolder.Path.TrimStart(charToTrim) + '/' + Name) as TorlaNorFolderMailBase;
            }
            // A null here covers both an ArgumentException from AddFolder and a folder that is not
            // a TorlaNorFolderMailBase.
            if (folder == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            createFolderForThisUser(User, torlanorUser, folder);
            Action = ImapActions.wodImapActionAllow;
        }

        /// <summary>
        /// Only chooses where the component writes the incoming message: a temp file named by a new
        /// GUID in "N" form, which is 32 hex digits without hyphens. WriteMessage later reads this
        /// file into storage and deletes it.
        /// </summary>
        void Interop.calretro.IwodImapNotify.CreateMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder,
            ImapMessage Message, ref ImapActions Action)
        {
Trace.WriteLine("dbg->CreateMesssage");

            Action = ImapActions.wodImapActionAllow;
            Message.Filename = m_tempDir + Guid.NewGuid().ToString("N") + ".eml";
        }

        /// <summary>
        /// Deletes the folder in storage after trimming '/' from both ends of the path. A false
        /// result, an ArgumentException or an InvalidOperationException disconnects. On success the
        /// folder is removed from the tree of every session with this username.
        /// </summary>
        void Interop.calretro.IwodImapNotify.DeleteFolder(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder,
            ImapFolder Folder, ref ImapActions Action)
        {
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            bool failed = false;
            char[] charsToTrim = { '/' };
            try
            {
                if (!torlanorUser.DeleteFolder<TorlaNorMailBase>(Folder.Path.Trim(charsToTrim)))
                {
                    Action = ImapActions.wodImapActionDisconnect;
                    return;
                }
            }
            catch (System.ArgumentException)
            {
                failed = true;
            }
            catch (System.InvalidOperationException)
            {
                failed = true;
            }
            if (failed)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }
            deleteFolderForThisUser(User, Folder.Path.Trim(charsToTrim));
            Action = ImapActions.wodImapActionAllow;

        }

        /// <summary>
        /// Deletes one message by UID while holding the folder's busy flag, so a concurrent fill
        /// cannot rebuild the list during the removal. The index is read before Remove and then
        /// used to find the same message in other sessions that have this folder selected.
        /// </summary>
        void Interop.calretro.IwodImapNotify.DeleteMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder,
            ImapMessage Message, ref ImapActions Action)
        {
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            char[] charToTrim = { '/' };
            ITorlaNorFolder folder = getITorlaNorFolderHelper(torlanorUser, Folder.Path.TrimStart(charToTrim), Folder);
            if (folder == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            // If the folder is busy with a fill that started under five minutes ago, the session
            // is disconnected rather than waiting for it.
            if (!lockFolder(Folder))
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            // The unlock is repeated on this early exit because this method has no finally block.
            if (!folder.DeleteItem(Message.UID.ToString()))
            {
                Action = ImapActions.wodImapActionDisconnect;
                unlockFolder(Folder);
                return;
            }
            short lastIndex = Message.Index;
            Folder.Messages.Remove(Message);
            unlockFolder(Folder);

            deleteMsgForOtherUsers(folder.Name, User, Message.UID, lastIndex);
            Action = ImapActions.wodImapActionAllow;

        }

        /// <summary>
        /// Clearing LastTotalFillStarted makes a fillMailBoxFromScratch loop still running for this
        /// session return at its next message.
        /// </summary>
        void Interop.calretro.IwodImapNotify.Disconnected(wodImapServerCom Owner, ImapUser User)
        {
            System.Console.WriteLine(User.State.ToString());
            if (User.Tag == null)
                return;

            ImapUserData userData = (ImapUserData)User.Tag;
            userData.LastTotalFillStarted = false;
            userData.LastTotalFillCompleted = false;

        }

        /// <summary>
        /// Mirrors a flag change into storage and into other sessions of the same username.
        /// Unchanged flags, a newly set Recent, and a drop from Recent alone to nothing are only
        /// broadcast. Any other change is written as the full set from getFlagsNameValues. A
        /// missing user, a missing folder or a failed write restores OldFlags on the message, so
        /// the session agrees with storage.
        /// </summary>
        void Interop.calretro.IwodImapNotify.FlagChange(wodImapServerCom Owner, ImapUser User, ImapFolder Folder,
            ImapMessage Message, ImapMessageFlags NewFlags, ImapMessageFlags OldFlags)
        {
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;


            if (NewFlags == OldFlags)
            {
                char[] charToTrim = { '/' };
                updateFlagsForOtherUsersAccessingTheSameAccount(torlanorUser, User, Folder.Path.TrimStart(charToTrim),
                    Message);
                return;
            }
            // A change that newly sets Recent is only broadcast to the other sessions, not
            // written to storage.
            if ((NewFlags & ImapMessageFlags.wodImapMessageFlagIsRecent) > 0 && (OldFlags & ImapMessageFlags.wodImapMessageFlagIsRecent) == 0)
            {
                //Recent flags are only returned, imo, never set. The only time they are issued is when the message
                //is freshly put on a mailbox for the first time. This should never be called.
                char[] charToTrim = { '/' };
                updateFlagsForOtherUsersAccessingTheSameAccount(torlanorUser, User, Folder.Path.TrimStart(charToTrim),
                    Message);
                return;
            }
            // Going from Recent alone to no flags is only broadcast. The RECENT attribute in
            // storage is cleared by the fill routines instead.
            if (NewFlags == ImapMessageFlags.wodImapMessageFlagNone && OldFlags == ImapMessageFlags.wodImapMessageFlagIsRecent)
            {
                char[] charToTrim = { '/' };
                updateFlagsForOtherUsersAccessingTheSameAccount(torlanorUser, User, Folder.Path.TrimStart(charToTrim), Message);
                return;
            }
            // Without a user the change is undone on the message itself by restoring OldFlags.
            if (torlanorUser == null)
            {
                System.Diagnostics.Trace.WriteLine("IMAP FlagChanged - {0}", "fail to get torlanoruser");
                Message.Flags = OldFlags;
                return;
            }
            char[] charToTrim1 = { '/' };
            ITorlaNorFolder folder = getITorlaNorFolderHelper(torlanorUser, Folder.Path.TrimStart(charToTrim1), Folder);
            if (folder == null)
            {
                System.Diagnostics.Trace.WriteLine("IMAP FlagChanged - {0}", "fail to get torlanor folder");
                Message.Flags = OldFlags;
                return;
            }
            NameValueCollection changes = getFlagsNameValues(Message);
            // The change list always carries all six names, so storage receives a complete state
            // rather than a delta. For example, Flagged plus Seen yields FLAGGED=SET,
            // UNREAD=NOTSET and the other four NOTSET.
            if (!folder.ChangeAttribute(new List<string>(new string[] { Message.UID.ToString() }), changes))
            {
                System.Diagnostics.Trace.WriteLine("IMAP FlagChanged - {0}", "fail to change attribute");
                Message.Flags = OldFlags;
                return;
            }
            char[] charToTrim2 = { '/' };
            updateFlagsForOtherUsersAccessingTheSameAccount(torlanorUser, User, Folder.Path.TrimStart(charToTrim2),
                    Message);
           
        }
        /// <summary>
        /// Builds the session's folder tree from storage on the first listing. Later calls return
        /// at once because AreFoldersAdded is set, and a StorageEngineException passes on to the
        /// component.
        /// </summary>
        void Interop.calretro.IwodImapNotify.ListFolders(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder)
        {
Trace.WriteLine("dbg->ListFolders");
            try
            {
                setImapUserFolders(User);
            }
            catch (StorageEngineException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fills a folder's message list when the component asks. The caller is read from
        /// LastCommand: with at least three words, the second one decides. "a3 SELECT INBOX" gives
        /// Select and "a4 STATUS INBOX (MESSAGES)" gives Status. Anything else, such as a
        /// UID-prefixed command, stays Select.
        /// </summary>
        void Interop.calretro.IwodImapNotify.ListMessages(wodImapServerCom Owner, ImapUser User, ImapFolder Folder)
        {
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            FillMailBoxCaller caller = FillMailBoxCaller.Select;
            if (userData.LastCommand != null)
            {
                string[] items = userData.LastCommand.Split(new char[] { ' ' });
Trace.WriteLine(string.Format("dbg->ListMessages : {0}", userData.LastCommand));
                if (items.Length > 2)
                {
                    switch ((items[1].ToLower().Trim()))
                    {
                        case "select":
                            caller = FillMailBoxCaller.Select;
                            break;
                        case "examine":
                            caller = FillMailBoxCaller.Examine;
                            break;
                        case "status":
                            caller = FillMailBoxCaller.Status;
                            break;
                        default:
                            break;
                    }
                }
                // STATUS only inspects a mailbox, so it keeps the current selection and its queued
                // updates. Any other caller selects this folder and discards queued lines that
                // described the previous selection.
                if (caller != FillMailBoxCaller.Status)
                {
                    userData.SelectedFolder = Folder.Path.TrimStart('/');
                    userData.StatusUpdate.Clear();
                }
            }


            if (torlanorUser == null)
            {
                return;
            }

            char[] charToTrim = { '/' };
            TorlaNorFolderMailBase torlanorfolder = getITorlaNorFolderHelper(torlanorUser, Folder.Path.TrimStart(charToTrim), Folder)
                as TorlaNorFolderMailBase;
            if (torlanorfolder == null)
            {
                return;
            }

            fillMailbox(User, torlanorfolder, caller);

        }

        /// <summary>
        /// Renames the storage folder to the destination path. For example, parent "/Archive" with
        /// name "Old" gives "Archive/Old", and with no parent the name is used alone. On success
        /// the old entry is removed from every session of this username, and a new one is added
        /// with the same subfolder names and UIDs read from storage.
        /// </summary>
        void Interop.calretro.IwodImapNotify.MoveFolder(wodImapServerCom Owner, ImapUser User, ImapFolder ParentFolder,
            ImapFolder Folder, ImapFolder DestinationFolder, string DestinationName, ref ImapActions Action)
        {
Trace.WriteLine("dbg->MoveFolder");
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            bool failed = false;
            string originalname = Folder.Path.TrimStart('/');
            string destination = null;
            try
            {
                if (DestinationFolder == null)
                {
                    destination = DestinationName;
                }
                else
                {
                    destination = DestinationFolder.Path.TrimStart('/') + "/" + DestinationName;
                }
                if (!torlanorUser.RenameFolder<TorlaNorMailBase>(originalname, destination))
                {
                    Action = ImapActions.wodImapActionDisconnect;
                    return;
                }
            }
            catch (System.InvalidOperationException)
            {
                failed = true;
            }
            catch (System.ArgumentException)
            {
                failed = true;
            }
            if (failed)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }
            // The old entry is removed before the new one is added; both steps walk all sessions
            // of this username.
            deleteFolderForThisUser(User, Folder.Path.TrimStart('/'));
            renameFolderForThisUser(torlanorUser, User, Folder, torlanorUser.GetFolder<TorlaNorMailBase>(destination));
            Action = ImapActions.wodImapActionAllow;

        }

        /// <summary>
        /// Moves one message by UID between storage folders, and a failure disconnects. The
        /// sessions' message lists are not changed here.
        /// </summary>
        void Interop.calretro.IwodImapNotify.MoveMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder,
            ImapMessage Message, ImapFolder Destination, ref ImapActions Action)
        {
Trace.WriteLine("dbg->MoveMesssage");
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            string FolderName = Folder.Path.TrimStart('/');
            string DestinationName = Destination.Path.TrimStart('/');
            ITorlaNorFolder sourceFolder = getITorlaNorFolderHelper(torlanorUser, FolderName, Folder);
            ITorlaNorFolder DestFolder = getITorlaNorFolderHelper(torlanorUser, DestinationName, Destination);

            if (DestFolder == null || sourceFolder == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            List<string> itemsUIDs = new List<string>();
            itemsUIDs.Add(Message.UID.ToString());
            if (!sourceFolder.MoveItem(itemsUIDs, DestFolder))
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }
            Action = ImapActions.wodImapActionAllow;
        }

        /// <summary>
        /// Stores an incoming message from the temp file CreateMessage chose. It parses the file,
        /// adds it to the storage folder and writes its flags. It then reports the new UID and next
        /// UID back to the component and deletes the temp file.
        /// </summary>
        void Interop.calretro.IwodImapNotify.WriteMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder,
            ImapMessage Message, ref ImapActions Action)
        {
Trace.WriteLine("dbg->WriteMesssage");
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            char[] charToTrim = { '/' };
            TorlaNorFolderMailBase torlanorfolder = 
                getITorlaNorFolderHelper(torlanorUser, Folder.Path.TrimStart(charToTrim), Folder) as TorlaNorFolderMailBase;

            if (torlanorfolder == null)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            // New messages are always marked Recent, both in the session and, through the flag
            // write below, in storage.
            Message.Flags = Message.Flags | ImapMessageFlags.wodImapMessageFlagIsRecent;
            TorlaNorMailBase torlanormsg = null;
            try
            {
                torlanormsg = new TorlaNorMailMessageLight(Message.Filename);
                if (torlanormsg == null)
                {
                    Action = ImapActions.wodImapActionDisconnect;
                    return;
                }
            }
            catch (System.ArgumentException)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }

            

            try
            {
                // AddItem returns the new UID as a string, and null or empty means the add failed.
                string uid = torlanorfolder.AddItem(torlanormsg);
                if (string.IsNullOrEmpty(uid))
                {
                    Action = ImapActions.wodImapActionDisconnect;
                    return;
                }

                if (Message.Flags != ImapMessageFlags.wodImapMessageFlagNone)
                {
                    NameValueCollection changes = getFlagsNameValues(Message);
                    torlanorfolder.ChangeAttribute(new List<string>(new string[] { uid }), changes);
                }

                // int.Parse throws FormatException on a non-numeric UID, and that exception is not
                // caught in this method.
                Message.UID = int.Parse(uid);
                Folder.NextMessageUID = int.Parse(torlanorfolder.GetNextItemUID());

                // Deleting the temp file is best effort. IO or access errors leave the file
                // behind, but the message still counts as stored.
                if (File.Exists(Message.Filename))
                {
                    try
                    {
                        File.Delete(Message.Filename);
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }

                Action = ImapActions.wodImapActionAllow;
            }
            catch (System.IO.IOException)
            {
                Action = ImapActions.wodImapActionDisconnect;
                return;
            }
        }

        /// <summary>
        /// Makes sure Message.Filename points to a file on disk before the component reads the
        /// message. It keeps a file that already exists, then tries a name adjusted for the current
        /// flags, then asks storage for the file of this UID.
        /// </summary>
        void Interop.calretro.IwodImapNotify.ReadMessage(wodImapServerCom Owner, ImapUser User, ImapFolder Folder, ImapMessage Message)
        {
            // check if the file already exists
            if (File.Exists(Message.Filename))
            {
                return;
            }
Trace.WriteLine("dbg->ReadMesssage");

            if (!string.IsNullOrEmpty(Message.Filename))  //try to extract uid from filename
            {
Trace.WriteLine(string.Format("dbg->ReadMesssage, existing is, {0}", Message.Filename));

                // The part after the last '_' holds flag markers: '#' is dropped when the message
                // is no longer Recent, and 'u' is dropped when it is Seen. For example, "x_#u" for
                // a Seen message that is not Recent becomes "x_", and that name is used if the
                // file exists.
                string oldflags = Message.Filename.Substring(Message.Filename.LastIndexOf('_') + 1);
                string newflags = oldflags;
                if ((Message.Flags & ImapMessageFlags.wodImapMessageFlagIsRecent) == 0)
                    newflags = newflags.Replace("#", "");

                if ((Message.Flags & ImapMessageFlags.wodImapMessageFlagSeen) != 0)
                    newflags = newflags.Replace("u", "");

                Message.Filename = Message.Filename.Replace(oldflags, newflags);

                if (File.Exists(Message.Filename))
                {
                    return;
                }
            }
            else
            {
Trace.WriteLine(string.Format("dbg->ReadMesssage, no filename, uid, {0}", Message.UID.ToString()));
            }



            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            if (torlanorUser == null)
            {
                return;
            }

            char[] charToTrim = { '/' };
            ITorlaNorFolder folder = getITorlaNorFolderHelper(torlanorUser, Folder.Path.TrimStart(charToTrim), Folder);
            if (folder == null)
            {
                return;
            }
            // If storage has no file for this UID, Filename keeps whatever value it had.
            string filename = folder.GetFileName(Message.UID.ToString());
            if (filename == null)
            {
                return;
            }

            Message.Filename = filename;
        }

        void Interop.calretro.IwodImapNotify.StateChange(wodImapServerCom Owner, ImapUser User,
            ImapUserStates NewState, ImapUserStates OldState)
        {
        }

        /// <summary>
        /// Records the Subscribed state that the component set on the folder; sessions without
        /// ImapUserData are ignored.
        /// </summary>
        void Interop.calretro.IwodImapNotify.SubscribeFolder(wodImapServerCom Owner, ImapUser User, ImapFolder Folder)
        {
Trace.WriteLine("dbg->SuscribeFolder");
            ImapUserData userData = User.Tag as ImapUserData;
            if (userData == null)
            {
                return;

            }
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            char[] charToTrim = { '/' };
            m_subscriber.Subscribe(torlanorUser, Folder.Path.TrimStart(charToTrim), Folder.Subscribed );
        }

        ////////////////////////////////
        // imap flag helper funcitons //
        ////////////////////////////////
        private NameValueCollection getFlagsNameValues(ImapMessage Message)
        {
            // Turns flag bits 1 << 0 to 1 << 5 into six name/value pairs with SET or NOTSET. Bit 1
            // is Seen, which storage keeps as its opposite UNREAD, so that entry is inverted. For
            // example, bits 0 and 1 give FLAGGED=SET, UNREAD=NOTSET and NOTSET for the other four.
            NameValueCollection changes = new NameValueCollection();
            string[] flags = { "FLAGGED", "UNREAD" /*(torlanor doesnt have Seen flag handling, use UNREAD for the opposite effect*/,
                                         "REPLIED", "DELETED", "DRAFT", "RECENT" };

            for (int j = 0; j < 6; j++)
            {
                if ((Message.Flags & (ImapMessageFlags)(1 << j)) != 0)
                {
                    if (j != 1)
                        changes.Add(flags[j], "SET");
                    else
                        changes.Add(flags[j], "NOTSET");
                }
                else
                {
                    if (j != 1)
                        changes.Add(flags[j], "NOTSET");
                    else
                        changes.Add(flags[j], "SET");
                }
            }
            return changes;
        }

        /// <summary>
        /// Sends the updates queued by other sessions of this username, then refreshes the selected
        /// folder from storage. Nothing happens before a folder is selected, and if the storage
        /// folder cannot be found the queue is kept.
        /// </summary>
        private void NoopCommand(ImapUser User)
        {
            ImapUserData userData = (ImapUserData)User.Tag;
            TorlaNorUser torlanorUser = userData.TorlaNorUser;

            string FolderName = userData.SelectedFolder;
            if (FolderName == null)
                return;

            ImapFolder ImapFolder = getImapFolder(User, FolderName);
            TorlaNorFolderMailBase torlanorFolder = getITorlaNorFolderHelper(torlanorUser, FolderName, ImapFolder) as TorlaNorFolderMailBase;
            if (torlanorFolder == null)
                return;
            foreach (string status in userData.StatusUpdate)
            {
                User.Send(status);
            }
            userData.StatusUpdate.Clear();
            fillMailbox(User, torlanorFolder, FillMailBoxCaller.NoopOrCheck);



            
        }

        /// <summary>
        /// Walks the session's tree one path segment at a time; for example, "Inbox/Work" looks up
        /// "Inbox" and then "Work" among its subfolders. A missing segment surfaces as an
        /// ArgumentException from the indexer and gives null.
        /// </summary>
        private ImapFolder getImapFolder(ImapUser User, string foldername)
        {
            string[] items = foldername.TrimStart('/').Split('/');
            ImapFolders folders = User.Folders;
            ImapFolder currFolder = null;
            for (int j = 0; j < items.Length; j++)
            {
                try
                {
                    currFolder = folders[items[j]];
                    folders = currFolder.SubFolders;
                }
                catch (ArgumentException)
                {
                    return null;
                }
                continue;
            }
            return currFolder;
        }

        /// <summary>
        /// Select, Examine and NoopOrCheck send the built lines to the session, but Status does
        /// not. Examine and NoopOrCheck leave the RECENT attribute in storage untouched.
        /// NoopOrCheck also suppresses error replies.
        /// </summary>
        private enum FillMailBoxCaller { Select, Examine, NoopOrCheck, Status };

        /// <summary>
        /// Refreshes this session's copy of the folder, then the copies held by other sessions of
        /// this username that have it selected. Exceptions are traced. Unless the caller is
        /// NoopOrCheck, the client then gets a tagged BAD built from the first word of LastCommand,
        /// and Silent is set until Command clears it on the next line.
        /// </summary>
        private void fillMailbox(ImapUser User, TorlaNorFolderMailBase torlanorFolder, FillMailBoxCaller caller)
        {
            string error = "Unknown error";
            string errorDetails = "";
            // first condition is true when there was errors setting up user folders and some command arrived
            ImapUserData userData = User.Tag as ImapUserData;
            try
            {
                // If this session's fill fails, for instance because the folder is busy, other
                // sessions are not refreshed either.
                if (torlanorFolder == null || !fillMailboxForThisUserOnly(User, torlanorFolder, caller))
                {
                    return;
                }
                fillMailBoxForOtherUsersAccessingTheSameAccount(User, torlanorFolder, caller);
                return;
            }
            catch (StorageEngineException e)
            {
                errorDetails = e.ToString();
                error = MSG_STORAGE_ENGINE_ERROR;
            }
            catch (NotSupportedException e)
            {
                errorDetails = e.ToString();
                error = "Internal Error";
            }
            catch (NullReferenceException e)
            {
                errorDetails = e.ToString();
                error = "Internal Error - null reference";
            }
            catch (Exception e)
            {
                errorDetails = e.ToString();
            }
            System.Diagnostics.Trace.WriteLine(string.Format("IMAP, fillMailBox(), {0}, {1}, {2}, {3}", userData.LastCommand, User.Username, torlanorFolder.Name, errorDetails));
            if (caller == FillMailBoxCaller.NoopOrCheck)
            {
                //fail silently since its a heavily automated command
                return;
            }
            string[] items = userData.LastCommand.Split(new char[] { ' ' });
            // A command with fewer than two words gives no usable tag, so no BAD is sent.
            if (items.Length < 2)
            {
                return;
            }
            User.Send(string.Format("{0} BAD {1}\r\n", items[0], error));
            User.Silent = true;
            return;
        }

        /// <summary>
        /// Holds the folder's busy flag while syncing: it tries the incremental update first and
        /// falls back to a full rebuild. It returns false only when the session has no ImapUserData
        /// or the folder is busy. The finally clears the flag on every exit, including exceptions,
        /// which then pass up to fillMailbox.
        /// </summary>
        private bool fillMailboxForThisUserOnly(ImapUser User, TorlaNorFolderMailBase torlanorFolder, FillMailBoxCaller caller)
        {
            ImapUserData userData = User.Tag as ImapUserData;
            List<string> msgsToSent = null;
            if (userData == null)
            {
                return false;
            }
            ImapFolder ImapFolder = getImapFolder(User, torlanorFolder.Name);
            if (!lockFolder(ImapFolder))
            {
                System.Diagnostics.Trace.WriteLine(string.Format("fillMailboxForThisUserOnly: cant lock folder"));
                return false;
            }
            try
            {
                // updateMailBoxContent returns false when it cannot extend the list, and the
                // rebuild then starts from an empty list. This session's own Index is passed as
                // the originator, so Recent handling applies to it.
                if (!updateMailBoxContent(User, torlanorFolder, ImapFolder, User.Index, caller, out msgsToSent))
                {
                    fillMailBoxFromScratch(User, torlanorFolder, ImapFolder, User.Index, caller, out msgsToSent);
                }
                // For STATUS these lines describe the asked mailbox, not the selected one, so they are not sent.
                if (msgsToSent != null && caller != FillMailBoxCaller.Status)
                {
                    foreach (string msg in msgsToSent)
                    {
                        User.Send(msg);
                    }
                }
                unlockFolder(ImapFolder);
                return true;
            }
            finally
            {
                unlockFolder(ImapFolder);
            }
        }

        /// <summary>
        /// Handles each other session with the same username (ignoring case) and a different Index
        /// whose SelectedFolder equals this folder's name. It syncs that session's ImapFolder the
        /// same way and queues the resulting lines in its StatusUpdate instead of sending them.
        /// Because the originator's Index is passed, these sessions never collect Recent UIDs or
        /// clear RECENT in storage.
        /// </summary>
        private void fillMailBoxForOtherUsersAccessingTheSameAccount(ImapUser User, TorlaNorFolderMailBase torlanorFolder, FillMailBoxCaller caller)
        {
            ImapUserData userData = null;
            ImapFolder imapFolderForOtherUser = null;
            for (short i = 0; i < m_wodImapServer.Users.Count; i++)
            {
                try
                {
                    // Reset on every pass so the finally never unlocks a folder belonging to a
                    // previous session.
                    imapFolderForOtherUser = null;
                    ImapUser imapuser = m_wodImapServer.Users[i];
                    if (string.Compare(User.Username, imapuser.Username, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        continue;
                    }
                    if (imapuser.Index == User.Index)
                    {
                        continue;
                    }
                    userData = imapuser.Tag as ImapUserData;
                    if (userData == null)
                    {
                        continue;
                    }
                    if (userData.SelectedFolder != torlanorFolder.Name) //no need to harass
                    {
                        continue;
                    }

                    imapFolderForOtherUser = getImapFolder(imapuser, torlanorFolder.Name);
                    List<string> msgsToSent = null;
                    if (!lockFolder(imapFolderForOtherUser))
                    {
                        // Set to null so the finally does not clear a busy flag this call never
                        // set.
                        imapFolderForOtherUser = null;
                        continue;
                    }
                    if (!updateMailBoxContent(imapuser, torlanorFolder, imapFolderForOtherUser, User.Index, caller, out msgsToSent))
                    {
                        fillMailBoxFromScratch(imapuser, torlanorFolder, imapFolderForOtherUser, User.Index, caller, out msgsToSent);
                    }
                    if (msgsToSent != null)
                    {
                        foreach (string msg in msgsToSent)
                        {
                            userData.StatusUpdate.Add(msg);
                        }
                    }
                    unlockFolder(imapFolderForOtherUser);
                }
                finally
                {
                    if (imapFolderForOtherUser != null) //nothing to complain about here, just make sure everything is unlocked when possible
                        unlockFolder(imapFolderForOtherUser);
                }
            }
        }

        /// <summary>
        /// Marks the folder busy by setting IsLoading under the shared lock. It waits up to 2000 ms
        /// for a reader lock, then upgrades to a writer for the write with a 10 ms timeout.
        /// ReaderWriterLock timeouts surface as ApplicationException and leave the flag unset by
        /// this call. It returns true only if this call set the flag or took over a stale one.
        /// </summary>
        private bool lockFolder(ImapFolder imapFolder)
        {
            bool lockAcquired = false;
            // The folder is expected to carry an ImapFolderData in its Tag, set by populateFolder
            // or getITorlaNorFolderHelper.
            TorlaNorImapServer.ImapFolderData imapFolderData = imapFolder.Tag as TorlaNorImapServer.ImapFolderData;
            try
            {
                m_readerwriterLock.AcquireReaderLock(2000); //sort of a 2 second sleep before trying again, 
                //UpGrade is not limited to a time interval, its kind of the instrument we use to wait it out
                try
                {
                    if (imapFolderData.IsLoading == false)
                    {
                        System.Threading.LockCookie lockcookie = m_readerwriterLock.UpgradeToWriterLock(10);
                        try
                        {
                            imapFolderData.IsLoading = true;
                            imapFolderData.LastLoad = System.DateTime.Now;
                        }
                        finally
                        {
                            m_readerwriterLock.DowngradeFromWriterLock(ref lockcookie);
                        }
                        lockAcquired = true;
                    }
                }
                finally
                {
                    // ReleaseLock drops the reader lock that remains after the downgrade.
                    m_readerwriterLock.ReleaseLock();
                }
            }
            catch (System.ApplicationException)
            {
                //do nothing
            }
            if (!lockAcquired)
            {
                // LastLoad is set each time the folder is marked busy, so only a load that has
                // held it for more than five minutes is taken over.
                TimeSpan timespan = System.DateTime.Now.Subtract(imapFolderData.LastLoad);
                // For example, a folder marked busy six minutes ago gives a TotalMinutes of 6,
                // which is more than 5, so this caller takes it over and restarts the clock. At
                // exactly five minutes the folder is still refused.
                if (timespan.TotalMinutes > 5) //If it takes more than 5 min, probably the thread has crashed, it will be reseted
                {
                    lockAcquired = true;
                    imapFolderData.IsLoading = true;
                    imapFolderData.LastLoad = System.DateTime.Now;
                }
            }
            if (!lockAcquired)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("IMAP - lockFolder: unable to lock {0}", imapFolder.Name));
            }

            return lockAcquired;
        }

        /// <summary>
        /// Clears IsLoading under a writer lock, waiting up to 2000 ms for it. If that wait times
        /// out the flag stays set, and the folder frees up only through lockFolder's five-minute
        /// takeover. Folders without ImapFolderData are ignored.
        /// </summary>
        private void unlockFolder(ImapFolder imapFolder)
        {
            TorlaNorImapServer.ImapFolderData imapFolderData = imapFolder.Tag as TorlaNorImapServer.ImapFolderData;
            if (imapFolderData == null)
            {
                return;
            }
            try
            {
                m_readerwriterLock.AcquireWriterLock(2000);
                try
                {
                    imapFolderData.IsLoading = false;
                }
                finally
                {
                    m_readerwriterLock.ReleaseLock();
                }
            }
            catch (System.ApplicationException)
            {
                //do nothing
            }
        }

        private void _send_completed_response(ImapUserData userData, FillMailBoxCaller caller, List<string> msgsToSent)
        {
        }

        /// <summary>
        /// Brings the session's message list in line with storage without a rebuild when it can. It
        /// returns true when the count and next UID already match, or when new messages were
        /// appended after the known ones. It returns false, asking for a full rebuild, when the
        /// count did not grow, when the session list is empty and something differs, or when the
        /// known tail no longer matches.
        /// </summary>
        private bool updateMailBoxContent(ImapUser User, TorlaNorFolderMailBase torlanorFolder, ImapFolder Folder, 
            int UserIndex, FillMailBoxCaller caller, out List<string> msgsToSent)
        {
            ImapUserData userData = User.Tag as ImapUserData;
            msgsToSent = null;
            List<string> recentMsgs = new List<string>();
            NameValueCollection recentYes = new NameValueCollection();
            // This pair sets RECENT to NOTSET, so messages reported as Recent to the originating
            // session lose that attribute in storage.
            recentYes.Add("RECENT", "NOTSET");

            int nextItemUID = int.Parse(torlanorFolder.GetNextItemUID());
            int folderItemsCount = torlanorFolder.ItemsCount;

Trace.WriteLine(string.Format("updateMailBoxContent: folderItemsCount: {0} Folder.Messages.LcCount: {1} nextitemUID: {2} Folder.NextMessageUID: {3}",
 folderItemsCount, Folder.Messages.LargeCount, nextItemUID, Folder.NextMessageUID));

            // For example, storage holds 120 items with next UID 500 and the session holds 120
            // messages with NextMessageUID 500. Nothing changed, so msgsToSent stays null and no
            // lines are sent.
            if (folderItemsCount == Folder.Messages.LargeCount && nextItemUID == Folder.NextMessageUID)
            {
                return true;
            }
            int diff = folderItemsCount - Folder.Messages.LargeCount;
            List<ITorlaNorFolderItem> ItemsCollection = null;
            NameValueCollection fileNames = null;

            // Only growth on a non-empty list is handled here. For example, 120 in storage against
            // 100 held gives a diff of 20, and the new items are appended. Shrinking, or a first
            // load, falls through to false.
            if (diff > 0 && Folder.Messages.LargeCount != 0)
            {
                //flags check, a number of messages were already downloaded, we need to or should compare flags (i dont think im doing it properly since outlook
                //sends a fetch attribute right after it tries fetching the msg contents,
                //so items that for some reason were flaged remotely will be updated on the next outlook refresh of the mailbox
                ItemsCollection = torlanorFolder.GetItemSummary(1, Folder.Messages.LargeCount); 
                fileNames = torlanorFolder.GetFileNames(1, Folder.Messages.LargeCount);
                if (ItemsCollection.Count <= 0)
                {
                    return false;
                }
                // Continuity check: storage's predecessor of the first returned item is compared
                // by UID with the last message the session holds.
                ITorlaNorFolderItem lastDownloadedItem = torlanorFolder.GetPreviousItem(ItemsCollection[0].UID);
                if (int.Parse(lastDownloadedItem.UID) != Folder.Messages.get_LargeItem(Folder.Messages.LargeCount - 1).UID)
                { //the lastknown uid changed drasticaly (messages were moved / deleted), start from scratch
                    return false;
                }

                int currentcount = 0;
                foreach (TorlaNorMailBase msg in ItemsCollection)
                {
                    ImapMessage imapmsg = Folder.Messages.Add(null); //null because nothing should be saved on disk
                    setImapMessageProperties(msg, imapmsg);
                    imapmsg.UID = int.Parse(msg.UID);

                    // fileNames is keyed by UID. Setting the name here lets ReadMessage find the
                    // file without another storage lookup.
                    if (!string.IsNullOrEmpty(fileNames[msg.UID]))
                        imapmsg.Filename = fileNames[msg.UID];

                    if ((imapmsg.Flags & ImapMessageFlags.wodImapMessageFlagIsRecent) != 0 && User.Index == UserIndex)
                    {
                        recentMsgs.Add(msg.UID);
                    }


                    // The counter is checked before it is incremented, so the first interim EXISTS
                    // goes out on the 1002nd item and then every 1001 items. The Recent UIDs
                    // gathered so far are cleared in storage at the same point.
                    if (currentcount > 1000) //a little trick for slow links, outlook will think slow links are timing out, so lets inform outlook
                    {
Trace.WriteLine(string.Format("dbg->Parsing {0}", imapmsg.UID));
                        currentcount = 0;
                        string update = string.Format("* {0} EXISTS\r\n", Folder.Messages.LargeCount);

                        User.Send(update);

                        if (recentMsgs.Count > 0 && User.Index == UserIndex)
                        {
                            if (caller != FillMailBoxCaller.Examine && caller != FillMailBoxCaller.NoopOrCheck)
                                torlanorFolder.ChangeAttribute(recentMsgs, recentYes);
                            recentMsgs.Clear();
                        }
                    }
                    currentcount++;
                }
                if (recentMsgs.Count > 0 && User.Index == UserIndex)
                {
                    if (caller != FillMailBoxCaller.Examine && caller != FillMailBoxCaller.NoopOrCheck)
                        torlanorFolder.ChangeAttribute(recentMsgs, recentYes);
                }

                Folder.NextMessageUID = int.Parse(torlanorFolder.GetNextItemUID());

                // The incremental path reports EXISTS and UIDNEXT but no RECENT count.
                msgsToSent = new List<string>();
                msgsToSent.Add(string.Format("* {0} EXISTS\r\n", Folder.Messages.LargeCount));
                msgsToSent.Add(string.Format("* OK [UIDNEXT {0}] Predicted next UID\r\n", Folder.NextMessageUID));

                _send_completed_response(userData, caller, msgsToSent);
                ItemsCollection.Clear();
                fileNames.Clear();
                recentMsgs.Clear();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Empties the session's message list and reloads every storage item in order, mapping
        /// flags and file names. It clears RECENT in storage for the originating session and
        /// returns EXISTS, RECENT and UIDNEXT lines. LastTotalFillStarted and
        /// LastTotalFillCompleted bracket the run so Disconnected can abort it.
        /// </summary>
        private void fillMailBoxFromScratch(ImapUser User, TorlaNorFolderMailBase torlanorFolder, ImapFolder Folder, 
            int UserIndex, FillMailBoxCaller caller, out List<string> msgsToSent)
        {
            msgsToSent = null;
            ImapUserData userData = User.Tag as ImapUserData;
            List<ITorlaNorFolderItem> itemsCollection = null;
            NameValueCollection fileNames = null;
            List<string> recentMsgs = new List<string>();
            NameValueCollection recentYes = new NameValueCollection();
            recentYes.Add("RECENT", "NOTSET");

            Folder.Messages.RemoveAll();
            userData.LastTotalFillStarted = true;
            userData.LastTotalFillCompleted = false;

            int torlanorFolderCount = torlanorFolder.ItemsCount;
            itemsCollection = torlanorFolder.GetItemSummary(0, torlanorFolderCount);
            fileNames = torlanorFolder.GetFileNames(0, torlanorFolderCount);
Trace.WriteLine("dbg->fillMailBoxFromScratch");

            int currentCount = 0;
            foreach (TorlaNorMailBase msg in itemsCollection)
            {
                // Disconnected sets this false. The loop then returns with msgsToSent still null
                // and the list only partly filled.
                if (!userData.LastTotalFillStarted)
                {
                    return;
                }
                ImapMessage imapmsg = Folder.Messages.Add(null); //null because nothing should be saved on disk
                setImapMessageProperties(msg, imapmsg);
                imapmsg.UID = int.Parse(msg.UID);

                if (!string.IsNullOrEmpty(fileNames[msg.UID]))
                    imapmsg.Filename = fileNames[msg.UID];

                if ((imapmsg.Flags & ImapMessageFlags.wodImapMessageFlagIsRecent) != 0 && User.Index == UserIndex)
                {
                    recentMsgs.Add(msg.UID);
                }

                if (currentCount > 1000) //a little trick for slow links, outlook will think slow links are timing out, so lets inform outlook
                {
Trace.WriteLine(string.Format("dbg->Parsing {0}", imapmsg.UID));
                    currentCount = 0;
                    // The interim EXISTS reports the full storage count, not the number of
                    // messages loaded so far.
                    string update = string.Format("* {0} EXISTS\r\n", torlanorFolderCount);
                    User.Send(update);

                    if (recentMsgs.Count > 0 && User.Index == UserIndex)
                    {
                        if (caller != FillMailBoxCaller.Examine && caller != FillMailBoxCaller.NoopOrCheck)
                            torlanorFolder.ChangeAttribute(recentMsgs, recentYes);
                        recentMsgs.Clear();
                    }
                }
                currentCount++;
            }
            if (recentMsgs.Count > 0 && User.Index == UserIndex)
            {
                if (caller != FillMailBoxCaller.Examine && caller != FillMailBoxCaller.NoopOrCheck)
                    torlanorFolder.ChangeAttribute(recentMsgs, recentYes);
            }

            Folder.NextMessageUID = int.Parse(torlanorFolder.GetNextItemUID());

            msgsToSent = new List<string>();
            msgsToSent.Add(string.Format("* {0} EXISTS\r\n", torlanorFolderCount));
            // For sessions other than the originator no UIDs are collected, so this line reads "*
            // 0 RECENT".
            msgsToSent.Add(string.Format("* {0} RECENT\r\n", recentMsgs.Count));
            msgsToSent.Add(string.Format("* OK [UIDNEXT {0}] Predicted next UID\r\n", Folder.NextMessageUID));

            _send_completed_response(userData, caller, msgsToSent);

            userData.LastTotalFillCompleted = true;
            userData.LastTotalFillTime = System.DateTime.Now;
            itemsCollection.Clear();
            fileNames.Clear();
            recentMsgs.Clear();
        }

        /// <summary>
        /// Rebuilds the IMAP flags from the storage booleans, starting from none. Seen is the
        /// inverse of Unread, so an unread message carries no Seen flag. The UID is parsed from
        /// storage's string form.
        /// </summary>
        private void setImapMessageProperties(TorlaNorMailBase torlanorMsg, ImapMessage imapMsg)
        {
            imapMsg.Flags = ImapMessageFlags.wodImapMessageFlagNone;
            if (torlanorMsg.Flagged)
                imapMsg.Flags = ImapMessageFlags.wodImapMessageFlagFlagged;
            if (torlanorMsg.Replied)
                imapMsg.Flags = imapMsg.Flags | ImapMessageFlags.wodImapMessageFlagAnswered;
            if (!torlanorMsg.Unread)
                imapMsg.Flags = imapMsg.Flags | ImapMessageFlags.wodImapMessageFlagSeen;
            if (torlanorMsg.Deleted)
                imapMsg.Flags = imapMsg.Flags | ImapMessageFlags.wodImapMessageFlagDeleted;
            if (torlanorMsg.Draft)
                imapMsg.Flags = imapMsg.Flags | ImapMessageFlags.wodImapMessageFlagDraft;
            if (torlanorMsg.Recent)
                imapMsg.Flags = imapMsg.Flags | ImapMessageFlags.wodImapMessageFlagIsRecent;
            imapMsg.UID = int.Parse(torlanorMsg.UID);

        }

        private void setTorlaNorMessageProperties(TorlaNorMailBase torlanorMsg, ImapMessage imapMsg)
        {
            NameValueCollection imapFlags = getFlagsNameValues(imapMsg);
            foreach (string k in imapFlags)
            {
                bool set = false;
                if (imapFlags[k] == "SET")
                    set = true;
                switch (k)
                {
                    case "DELETED":
                        torlanorMsg.Deleted = set;
                        break;
                    case "DRAFT":
                        torlanorMsg.Draft = set;
                        break;
                    case "FLAGGED":
                        torlanorMsg.Flagged = set;
                        break;
                    case "FORWARDED":
                        torlanorMsg.Forwarded = set;
                        break;
                    case "RECENT":
                        torlanorMsg.Recent = set;
                        break;
                    case "REPLIED":
                        torlanorMsg.Replied = set;
                        break;
                    case "UNREAD":
                        torlanorMsg.Unread = set;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the session's folder tree once, from the user's mail folders of both permanency
        /// types. AreFoldersAdded is set only after populateFolder finishes, so an exception leaves
        /// it false and the next command tries again.
        /// </summary>
        private void setImapUserFolders(ImapUser User)
        {
            ImapUserData Data = User.Tag as ImapUserData;
            if (Data == null)
            {
                return;
            }
            if (Data.AreFoldersAdded)
            {
                return;
            }
            TorlaNorUser torlanorUser = Data.TorlaNorUser;
            if (torlanorUser == null)
            {
                return;
            }

            ReadOnlyCollection<ITorlaNorFolder> folders = torlanorUser.GetFolderNames(
                TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both).AsReadOnly();

            populateFolder(torlanorUser, User, null, folders);
            Data.AreFoldersAdded = true;
        }

        /// <summary>
        /// Adds each storage folder and, recursively, its subfolders. Top-level entries use the
        /// full storage name, and nested ones use the part after the last '/', so "Inbox/Work"
        /// becomes "Work" under "Inbox". Each entry gets its UIDs from storage, its saved
        /// subscription, and an ImapFolderData Tag that lockFolder and getITorlaNorFolderHelper
        /// rely on.
        /// </summary>
        private void populateFolder(TorlaNorUser torlanorUser, ImapUser User, ImapFolder Folder, ReadOnlyCollection<ITorlaNorFolder> itorlanorFolderList)
        {
            ImapFolder folder = null;
            foreach (TorlaNorFolderMailBase torlanorFolder in itorlanorFolderList)
            {
                if (Folder == null)
                {
                    folder = User.Folders.Add(torlanorFolder.Name);
                }
                else
                {
                    folder = Folder.SubFolders.Add(torlanorFolder.Name.Substring(torlanorFolder.Name.LastIndexOf('/') + 1));
                }
                folder.NextMessageUID = int.Parse(torlanorFolder.GetNextItemUID());
                folder.UID = int.Parse(torlanorFolder.UID);
                folder.Subscribed = m_subscriber.IsSubscribed(torlanorUser, folder.Path.TrimStart('/'));
                ImapFolderData imapFolderData = new TorlaNorImapServer.ImapFolderData();
                imapFolderData.TorlaNorFolder = torlanorFolder;
                folder.Tag = imapFolderData;

                // process the children
                try
                {
                    // A NullReferenceException while descending, such as from a folder with no
                    // Subfolders list, stops only that branch.
                    populateFolder(torlanorUser, User, folder, torlanorFolder.Subfolders);
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// Returns the storage folder for an ImapFolder. It reuses the folder cached in the Tag
        /// while the cached name still equals the trimmed path. Otherwise it loads the folder by
        /// foldername and, when an ImapFolder is given, caches it in a new ImapFolderData. Sorting
        /// is set to ascending "Id" on each folder returned this way, and an ArgumentException from
        /// GetFolder gives null.
        /// </summary>
        private ITorlaNorFolder getITorlaNorFolderHelper(TorlaNorUser torlanorUser, string foldername, ImapFolder imapFolder)
        {
            ITorlaNorFolder torlanorFolder = null;
            ImapFolderData imapFolderData = null;

            if (imapFolder != null)
            {
                imapFolderData = imapFolder.Tag as ImapFolderData;
                if (imapFolderData != null)
                {
                    torlanorFolder = imapFolderData.TorlaNorFolder;
                    if (torlanorFolder != null)
                    {
                        // A renamed folder fails this name check, so its old cache entry is
                        // replaced by a fresh lookup.
                        if (torlanorFolder.Name == imapFolder.Path.TrimStart('/'))
                        {
                            torlanorFolder.SortDirection = SortingDirection.Ascending;
                            torlanorFolder.SortBy = "Id";
                            return torlanorFolder;
                        }
                    }
                }
            }
            try
            {
                torlanorFolder = torlanorUser.GetFolder<TorlaNorMailBase>(foldername);
                if (imapFolder != null)
                {
                    torlanorFolder.SortDirection = SortingDirection.Ascending;
                    torlanorFolder.SortBy = "Id";
                    imapFolderData = new ImapFolderData();
                    imapFolderData.TorlaNorFolder = torlanorFolder;
                    imapFolder.Tag = imapFolderData;
                }
            }
            catch (ArgumentException)
            {
            }

            return torlanorFolder;
        }

        /// <summary>
        /// Returns null when AddFolder rejects the name with an ArgumentException.
        /// </summary>
        private ITorlaNorFolder addITorlaNorFolderHelper(TorlaNorUser torlanorUser, string foldername)
        {
            ITorlaNorFolder torlanorFolder = null;
            try
            {
                torlanorFolder = torlanorUser.AddFolder<TorlaNorMailBase>(foldername);
            }
            catch (ArgumentException)
            {
            }

            return torlanorFolder;
        }

        /// <summary>
        /// Adds the new folder to the tree of every session with this username, compared
        /// case-insensitively, the calling session included. Nested names go under their immediate
        /// parent, which is created if missing. No Tag is set here, so getITorlaNorFolderHelper
        /// fills it on first use. New folders start subscribed.
        /// </summary>
        private void createFolderForThisUser(ImapUser User, TorlaNorUser torlanorUser, TorlaNorFolderMailBase torlanorFolder)
        {
            for (short i = 0; i < m_wodImapServer.Users.Count; i++)
            {
                ImapUser imapuser = m_wodImapServer.Users[i];
                if (string.Compare(User.Username, imapuser.Username, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    ImapFolder folder = null;
                    if (torlanorFolder.Name.IndexOf('/') > -1)
                    {
                        ImapFolder parent = getImmediateParent(torlanorFolder.Name, imapuser);
                        if (parent == null)
                        {
                            continue;
                        }
                        folder = parent.SubFolders.Add(torlanorFolder.Name.Substring(torlanorFolder.Name.LastIndexOf('/') + 1));
                    }
                    else
                    {
                        folder = imapuser.Folders.Add(torlanorFolder.Name.Substring(torlanorFolder.Name.LastIndexOf('/') + 1));
                    }
                    folder.UID = int.Parse(torlanorFolder.UID);
                    folder.NextMessageUID = int.Parse(torlanorFolder.GetNextItemUID());
                    folder.Subscribed = true;
                }
            }
        }

        /// <summary>
        /// Copies the UID and next message UID from storage onto a folder and all its descendants,
        /// looking each one up by its trimmed path.
        /// </summary>
        private void setUIDHelper(TorlaNorUser torlanorUser, ImapFolder Folder)
        {
            TorlaNorFolderMailBase torlanor = torlanorUser.GetFolder<TorlaNorMailBase>(Folder.Path.TrimStart('/')) as TorlaNorFolderMailBase;
            Folder.UID = int.Parse(torlanor.UID);
            Folder.NextMessageUID = int.Parse(torlanor.GetNextItemUID());
            for (short i = 0; i < Folder.SubFolders.Count; i++)
            {
                ImapFolder next = Folder.SubFolders[i];
                setUIDHelper(torlanorUser, next);
            }
        }

        /// <summary>
        /// Walks every segment except the last and returns the folder that should contain the last
        /// one; for example, "A/B/C" returns B. Missing segments are added to the tree on the way.
        /// A single segment, or a failed Add, returns null.
        /// </summary>
        private ImapFolder getImmediateParent(string folderName, ImapUser User)
        {
            string[] items = folderName.TrimStart('/').Split('/');
            ImapFolders folders = User.Folders;
            ImapFolder currFolder = null;
            if (items.Length > 1)
            {
                for (int j = 0; j < items.Length - 1; j++)
                {
                    try
                    {
                        currFolder = folders[items[j]];
                    }
                    catch (ArgumentException)
                    {
                        // if somehow the immediate parent is not in our imap server folder list, fix it!
                        try
                        {
                            currFolder = folders.Add(items[j]);
                        }
                        catch (ArgumentException)
                        {
                            return null;
                        }
                    }
                    folders = currFolder.SubFolders;
                }
            }
            return currFolder;
        }

        /// <summary>
        /// Removes the last path segment from its parent in the tree of every session with this
        /// username. getImmediateParent creates any parents a session lacks before the removal.
        /// </summary>
        private void deleteFolderForThisUser(ImapUser User, string folderName)
        {
            for (short i = 0; i < m_wodImapServer.Users.Count; i++)
            {
                ImapUser imapUser = m_wodImapServer.Users[i];
                if (string.Compare(User.Username, imapUser.Username, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (folderName.IndexOf('/') > -1)
                    {
                        ImapFolder parent = getImmediateParent(folderName, imapUser);
                        if (parent != null)
                            parent.SubFolders.Remove(folderName.Substring(folderName.LastIndexOf('/') + 1));
                    }
                    else
                    {
                        imapUser.Folders.Remove(folderName.Substring(folderName.LastIndexOf('/') + 1));
                    }
                }
            }
        }

        /// <summary>
        /// Adds the destination folder to every session of this username and copies the original
        /// folder's subfolder names beneath it. It then fills UIDs from storage for the whole new
        /// subtree. Sessions for which no parent can be made are skipped.
        /// </summary>
        private void renameFolderForThisUser(TorlaNorUser torlanorUser, ImapUser User, 
            ImapFolder OriginalFolder, ITorlaNorFolder torlanorDestFolder)
        {
            for (short i = 0; i < m_wodImapServer.Users.Count; i++)
            {
                ImapUser currUser = m_wodImapServer.Users[i];
                ImapFolder newFolder = null;
                if (string.Compare(User.Username, currUser.Username, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (torlanorDestFolder.Name.IndexOf('/') > -1)
                    {
                        ImapFolder parent = getImmediateParent(torlanorDestFolder.Name, currUser);
                        if (parent == null)
                        {
                            continue;
                        }
                        newFolder = parent.SubFolders.Add(torlanorDestFolder.Name.Substring(torlanorDestFolder.Name.LastIndexOf('/') + 1));
                    }
                    else
                    {
                        newFolder = currUser.Folders.Add(torlanorDestFolder.Name.Substring(torlanorDestFolder.Name.LastIndexOf('/') + 1));
                    }
                    populateDestinationFolder(newFolder, OriginalFolder);
                    setUIDHelper(torlanorUser, newFolder);
                }
            }
        }

        /// <summary>
        /// The FETCH line uses the receiving session's 1-based sequence number (LargeIndex +
        /// 1). It is queued only for sessions where the same UID is found, and that session's copy
        /// takes the new flags.
        /// </summary>
        private void updateFlagsForOtherUsersAccessingTheSameAccount(TorlaNorUser torlanorUser, ImapUser User, string folderpath, ImapMessage Message)
        {
            // The FLAGS list is built from the set bits in bit order; for example, bits 0 and 1
            // give "\Flagged \Seen".
            StringBuilder strbuilder = new StringBuilder();
            // IMAP names of the flag bits 1 << j, in the order of getFlagsNameValues.
            string[] imapFlagNames = { "Flagged", "Seen", "Answered", "Deleted", "Draft", "Recent" };
            int lFlags = (int)Message.Flags;
            for (int j = 0; j < 6; j++)
            {
                int flagpower = lFlags & (1 << j);
                if (flagpower != 0)
                {
                    ImapMessageFlags flag = (ImapMessageFlags)flagpower;
                    if (strbuilder.Length == 0)
                        strbuilder.Append("\\" + imapFlagNames[j]);
                    else
                        strbuilder.Append(" \\" + imapFlagNames[j]);
                }
            }

            string update = string.Format("* {0} FETCH (UID {1} FLAGS ({2}))\r\n", Message.LargeIndex + 1,
                    Message.UID, strbuilder.ToString());
            for (short i = 0; i < m_wodImapServer.Users.Count; i++)
            {
                ImapUser currUser = m_wodImapServer.Users[i];
                if (string.Compare(User.Username, currUser.Username, StringComparison.OrdinalIgnoreCase) == 0 && User.Index != currUser.Index)
                {
                    ImapUserData userData = currUser.Tag as ImapUserData;
                    string UserImapFolder = userData == null ? null : userData.SelectedFolder;
                    if (userData != null && userData.SelectedFolder != null && UserImapFolder == folderpath)
                    {
                        ImapFolder folder = getImapFolder(currUser, folderpath);
                        if (folder != null)
                        {
                            ImapMessage currMsg = null;
                            bool found = false;
                            try
                            {
                                // The fast path expects the other session's list to line up with
                                // this one at the same index.
                                currMsg = folder.Messages.get_LargeItem(Message.LargeIndex);
                                if (currMsg.UID == Message.UID)
                                    found = true;
                            }
                            catch (IndexOutOfRangeException)
                            {
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                            }
                            if (!found)
                            {
                                // Otherwise a window of five on each side is searched, with an
                                // exclusive end clamped to the list size. For example, LargeIndex
                                // 3 in a list of 6 scans indexes 0 through 5. A message not found
                                // there gets no update.
                                int start = Message.LargeIndex - 5;
                                if (start < 0)
                                    start = 0;
                                int end = Message.LargeIndex + 5;
                                if (end > folder.Messages.LargeCount)
                                    end = folder.Messages.LargeCount;

                                found = false;
                                for (int j = start; j < end; j++)
                                {
                                    currMsg = folder.Messages.get_LargeItem(j);
                                    if (currMsg.UID == Message.UID)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                    continue;
                            }

                            userData.StatusUpdate.Add(string.Format("* {0} FETCH (UID {1} FLAGS ({2}))\r\n", currMsg.LargeIndex + 1,
                                Message.UID, strbuilder.ToString()));
                            currMsg.Flags = Message.Flags;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recreates the old folder's subfolder names under the new folder, recursively. UIDs and
        /// Tags are not copied here.
        /// </summary>
        private void populateDestinationFolder(ImapFolder newFolder, ImapFolder oldFolder)
        {
            for (short i = 0; i < oldFolder.SubFolders.Count; i++)
            {
                ImapFolder currSubFolder = oldFolder.SubFolders[i];
                ImapFolder newSubFolder = newFolder.SubFolders.Add(currSubFolder.Name);
                populateDestinationFolder(newSubFolder, currSubFolder);
            }
        }

        /// <summary>
        /// Handles each other session of this username that has foldername selected. It removes the
        /// message with UID msgId under that folder's busy flag, then queues EXPUNGE with the
        /// 1-based position and the new EXISTS count in its StatusUpdate. The stored position is
        /// tried first, then five either side. For example, msgIndex 9 matched at index 7 queues "*
        /// 8 EXPUNGE".
        /// </summary>
        private void deleteMsgForOtherUsers(string foldername, ImapUser User, int msgId, int msgIndex)
        {
            for (short i = 0; i < m_wodImapServer.Users.Count; i++)
            {
                ImapUser currUser = m_wodImapServer.Users[i];
                if (string.Compare(User.Username, currUser.Username, StringComparison.OrdinalIgnoreCase) == 0 && currUser.Index != User.Index)
                {
                    ImapUserData userData = currUser.Tag as ImapUserData;
                    if (userData != null && userData.SelectedFolder == foldername)
                    {
                        ImapFolder folder = getImapFolder(currUser, foldername);
                        if (folder != null)
                        {
                            // A busy folder is skipped, so that session keeps the message until
                            // its next fill.
                            if (!lockFolder(folder))
                                continue;
                            try
                            {
                                ImapMessage currMsg = folder.Messages.get_LargeItem(msgIndex);
                                if (currMsg.UID != msgId)
                                { //if we dont have exactly the same uid at the same index we need to find it
                                    int start = msgIndex - 5;
                                    if (start < 0)
                                        start = 0;
                                    int end = msgIndex + 5;
                                    if (end > folder.Messages.LargeCount)
                                        end = folder.Messages.LargeCount;

                                    bool found = false;
                                    for (int j = start; j < end; j++)
                                    {
                                        currMsg = folder.Messages.get_LargeItem(j);
                                        if (currMsg.UID == msgId)
                                        {
                                            msgIndex = j;
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (!found)
                                    {
                                        unlockFolder(folder);
                                        continue;
                                    }
                                }
                                folder.Messages.Remove(currMsg);
                                userData.StatusUpdate.Add(string.Format("* {0} EXPUNGE\r\n", msgIndex + 1));
                                userData.StatusUpdate.Add(string.Format("* {0} EXISTS\r\n", folder.Messages.LargeCount));
                            }
                            catch
                            {
                            }
                            // Any exception, including an index past the end of the list, skips
                            // the removal, but the busy flag is still cleared here.
                            unlockFolder(folder);
                        }

                    }
                }
            }
        }

        private string GetFlagsString(int flags)
        {
            StringBuilder strbuilder = new StringBuilder();
            for (int j = 0; j < 6; j++)
            {
                int flagpower = flags & (1 << j);
                if (flagpower != 0)
                {
                    ImapMessageFlags flag = (ImapMessageFlags)flagpower;
                    if (strbuilder.Length == 0)
                        strbuilder.Append("\\" + flag.ToString());
                    else
                        strbuilder.Append(" \\" + flag.ToString());
                }
            }
            return strbuilder.ToString();
        }

        /// <summary>
        /// Runs setImapUserFolders when the tree is missing and turns failures into a tagged BAD
        /// built from the first word of LastCommand. No reply is sent for LOGOUT, NOOP, CHECK,
        /// STARTTLS or LOGIN commands, or for lines under two words. Every failure returns false,
        /// which makes Command stop.
        /// </summary>
        private bool LoadUserFolders(ImapUser User)
        {
            ImapUserData userData = User.Tag as ImapUserData;
            if (userData.AreFoldersAdded)
            {
                return true;
            }
            string error = "Unknown error";
            string errorDetails = "";
            try
            {
                setImapUserFolders(User);
                return true;
            }
            catch (StorageEngineException e)
            {
                error = MSG_STORAGE_ENGINE_ERROR;
                errorDetails = e.ToString();
            }
            catch (NotSupportedException e)
            {
                error = "Internal Error";
                errorDetails = e.ToString();
            }
            catch (NullReferenceException e)
            {
                error = "Internal Error - null reference";
                errorDetails = e.ToString();
            }
            catch (Exception e)
            {
                errorDetails = e.ToString();
            }

            System.Diagnostics.Trace.WriteLine(string.Format("IMAP, LoadUserFolders, {0}, {1}, {2}", userData.LastCommand, User.Username, errorDetails));


            string[] items = userData.LastCommand.Split(new char[] { ' ' });
            if (items.Length < 2)
            {
                return false;
            }

            // lets not cause false errors ...
            if (Regex.IsMatch(items[1], @"logout|noop|check|starttls|login", RegexOptions.IgnoreCase))
            {
                return false;
            }

            User.Send(string.Format("{0} BAD {1}\r\n", items[0], error));
            User.Silent = true;
            return false;
        }

        private void PrintLn(string line)
        {
            Console.WriteLine(line);
        }


        /// <summary>
        /// Per-session state kept in ImapUser.Tag from Connected onward. SelectedFolder holds the
        /// trimmed path last selected, and LastCommand the raw latest line. StatusUpdate holds
        /// untagged lines queued by other sessions until NoopCommand sends them, and the
        /// LastTotalFill fields track full rebuilds.
        /// </summary>
        private class ImapUserData
        {
            public TorlaNorUser TorlaNorUser;
            public string SelectedFolder;
            public bool AreFoldersAdded;
            public string LastCommand;
            public List<string> StatusUpdate = new List<string>();
            public int FailCount;
            public bool LastTotalFillStarted;
            public bool LastTotalFillCompleted;
            public DateTime LastTotalFillTime;
        }

        /// <summary>
        /// Kept in ImapFolder.Tag: the cached storage folder, plus the busy flag and its start time
        /// used by lockFolder and unlockFolder. LastLoad starts at creation time, so before the
        /// first lock the five-minute takeover counts from then.
        /// </summary>
        private class ImapFolderData
        {
            public ITorlaNorFolder TorlaNorFolder;
            public bool IsLoading;
            public DateTime LastLoad = DateTime.Now;
        }
    }
}
