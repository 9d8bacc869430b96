using System.Threading;
using System.Collections.Generic;
using System;
using System.IO;
using StorageEngineApi;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Wrapper methods to use the storage engine
    /// </summary>
    public sealed class TorlaNorFoldersManager
    {
        #region Variables and Singleton initialization

        /// <summary>
        /// Singleton Initialization
        /// </summary>
        private static volatile TorlaNorFoldersManager instance;

        /// <summary>
        /// Private Constuctor
        /// </summary>
        private TorlaNorFoldersManager()
        {
        }

        /// <summary>
        /// Handle in synchronization for Singleton initialization process
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Singleton property
        /// </summary>
        public static TorlaNorFoldersManager Instance
        {
            get 
            {
                // This is double-checked locking. The volatile field lets the unlocked read see a
                // fully built instance, and the second check inside the lock stops two threads
                // that both saw null from creating two instances.
                if (instance == null) {

                    lock (syncRoot)
                    {

                        if (instance == null)
                            instance = new TorlaNorFoldersManager();
                    }
                }

                return TorlaNorFoldersManager.instance; 
            }
        }

        /// <summary>
        /// Reference to a temporary folder used by the api
        /// </summary>
        public static string m_tempdir = Path.GetTempPath();

        /// <summary>
        /// Has the storage engine been started
        /// </summary>
        private static bool m_StorageInitialized = false;

        /// <summary>
        /// Port where the storage engine will be listening to
        /// </summary>
        internal static ushort StorageEnginePort = TorlaNorConfigManager.Instance.Settings.GetSettingField<ushort>("Storage Engine Port").EffectiveValue;

        /// <summary>
        /// Message to check if the operation was succesful
        /// </summary>
        private static string StorageEngineSuccessResponse = "Success";

        /// <summary>
        /// Reference to the API class where all methods are stored
        /// </summary>
        private static Api m_StorageEngine = new Api();

        /// <summary>
        /// Enumeration to avoid errors when listing folders
        /// </summary>
        public enum ListLevel
        {
            System,
            Domain,
            User
        }

        /// <summary>
        /// Enumeration to select the type of folder
        /// </summary>
        public enum FolderItemType
        {
            All,
            Mail,
            Contact
        }

        /// <summary>
        /// Enumeration to select the type of folder to retrieve
        /// </summary>
        public enum FolderPermanencyType
        {
            Both,
            Permanent,
            NonPermanent
        }

        /// <summary>
        /// Helper class to store the folder hierarchy
        /// </summary>
        public class FolderStructure
        {
            private string m_Name;
            private FolderItemType m_folderType;
            private Dictionary<string, FolderStructure> m_subfolders;
            private string m_uid;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Name"></param>
            /// <param name="FolderType"></param>
            /// <param name="UID"></param>
            public FolderStructure(string Name, FolderItemType FolderType, string UID)
            {
                m_Name = Name;
                m_folderType = FolderType;
                m_subfolders = new Dictionary<string, FolderStructure>();
                m_uid = UID;
            }

            /// <summary>
            /// Name of the folder
            /// </summary>
            public string Name
            {
                get { return m_Name; }
            }

            /// <summary>
            /// Type of folder
            /// </summary>
            public FolderItemType FolderType
            {
                get { return m_folderType; }
            }

            /// <summary>
            /// Subfolders list
            /// </summary>
            public Dictionary<string, FolderStructure> Subfolders
            {
                get { return m_subfolders; }
            }

            /// <summary>
            /// UID of the folder
            /// </summary>
            public string UID
            {
                get { return m_uid; }
            }
        }


        #endregion

        #region MAIN METHODS - Actions Over Folders
        /// <summary>
        /// Initializes the storage engine for the SaaS version
        /// </summary>
        /// <param name="storageMailPath"></param>
        public void InitStorageEngine(string storageMailPath)
        {
            try
            {
                // The engine is reached on the loopback address. The flag is set only if Init
                // returns without throwing, and an ArgumentException leaves it false without being
                // reported.
                m_StorageEngine.Init((int)StorageEnginePort, "127.0.0.1", storageMailPath, m_tempdir);
                m_StorageInitialized = true;
            }
            catch (ArgumentException) { }

        }

        /// <summary>
        /// A safe delete
        /// </summary>
        /// <param name="filename"></param>
        private static void SafeDelete(string filename)
        {
            try
            {
                // Every failure is swallowed, so a leftover temp file never stops the calling
                // operation.
                if (System.IO.File.Exists(filename)) System.IO.File.Delete(filename);
            }
            catch (UnauthorizedAccessException) { }
            catch (ArgumentException) { }
            // Try to delete file failed! file not found.
            catch (System.IO.DirectoryNotFoundException) { }
            catch (System.IO.PathTooLongException) { }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
        }

        /// <summary>
        /// Attempts to Add a certain mail to a mailbox
        /// </summary>
        /// <param name="user"></param>
        /// <param name="foldername"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string AddMailDirect(TorlaNorUser user, string foldername, ITorlaNorFolderItem item)
        {
            // avoid null exceptions
            if (item == null)
                throw new NullReferenceException("Null item");

            // don't add notifications to the mailbox
            TorlaNorMailBase mail = item as TorlaNorMailBase;
            if (mail == null)
                return string.Empty;

            // avoid null exceptions
            if (user == null)
                throw new NullReferenceException("Owner is null");

            string filename;
            string storfilename;

            // random name for the queue
            Guid queueguid = Guid.NewGuid();

            // create a filename
            filename = queueguid.ToString("N") + ".eml";

            // move file to the spool
            if (!mail.SaveToMIMEFile(TorlaNorFoldersManager.m_tempdir + filename)) return string.Empty;

            // inject mail to soap process
            storfilename = TorlaNorFoldersManager.m_StorageEngine.Call(
                "add",
                new string[] { user.AccountName + "@" + user.Domain.DomainName, foldername, filename });


            // clean up mail
            TorlaNorFoldersManager.SafeDelete(TorlaNorFoldersManager.m_tempdir + filename);

            if (string.IsNullOrEmpty(storfilename))
                return string.Empty;

            return storfilename;
        }

        /// <summary>
        /// Attempts to stop the storage engine
        /// </summary>
        public void StopStorageEngine()
        {
            try
            {
                // This has no arguments. The pause gives the engine process 2000 ms to exit before
                // the caller goes on.
                m_StorageEngine.Call("quit", new string[0]);

                // give it 2 seconds to kill the process
                System.Threading.Thread.Sleep(2000);
            }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// Storage engine api
        /// </summary>
        public Api StorageEngine
        {
            get
            {
                return m_StorageEngine;
            }
        }

        /// <summary>
        /// Retrieves the number of items in a certain folder/mailbox
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="folderType"></param>
        /// <returns></returns>
        public int GetItemsCount(string userAccount, FolderItemType folderType)
        {
            int number = 0;
            try
            {
                string foldertype = GetFolderTypeString(folderType);

                string response = m_StorageEngine.Call("getfolderitemscount", new string[] { userAccount, foldertype });
                // The count is 0 when an ArgumentException or StorageEngineException is caught.
                number = int.Parse(response);
            }
            catch (ArgumentException) { }
            catch (StorageEngineException) { }

            return number;
        }

        /// <summary>
        /// Retrieves the number of folders for a given folder/mailbox
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="folderType"></param>
        /// <returns></returns>
        public int GetFoldersCount(string userAccount, FolderItemType folderType)
        {
            int number = 0;
            try
            {
                string foldertype = GetFolderTypeString(folderType);
                string response = m_StorageEngine.Call("getfolderscount", new string[] { userAccount, foldertype });
                // The count is 0 when an ArgumentException is caught.
                number = int.Parse(response);
            }
            catch (ArgumentException) { }

            return number;
        }

        /// <summary>
        /// Gets the size (in bytes) of a given folder/mailbox
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="folderType"></param>
        /// <returns></returns>
        public ulong GetSizeInBytes(string userAccount, FolderItemType folderType)
        {
            ulong size = 0;
            try
            {
                string foldertype = GetFolderTypeString(folderType);
                string response = m_StorageEngine.Call("getfoldersizeinbytes", new string[] { userAccount, foldertype });
                // The size is 0 when an ArgumentException is caught.
                size = ulong.Parse(response);
            }
            catch (ArgumentException) { }

            return size;
        }

        /// <summary>
        /// Retrieves a list of all the mailboxes for a given user
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public List<ITorlaNorFolder> GetFolderNames(TorlaNorUser owner, FolderItemType folderType, FolderPermanencyType permanencyType)
        {
            // get by user
            if (owner == null) return new List<ITorlaNorFolder>();

            string userAccount = string.Format("{0}@{1}", owner.AccountName, owner.Domain.DomainName);

            string foldertag = "";

            // Every permanency value currently sends the tag "all". The permanency is passed on to
            // ParseFolderNames with the list.
            switch (permanencyType)
            {
                case FolderPermanencyType.Both: foldertag = "all"; break;
                case FolderPermanencyType.Permanent: foldertag = "all"; break;
                case FolderPermanencyType.NonPermanent: foldertag = "all"; break;
            }

            string foldertype = GetFolderTypeString(folderType);

            // retrieve the folders from the storage engine
            string filename = m_StorageEngine.Call("getfoldernames", new string[] { userAccount, foldertype, foldertag });

            // avoid crashes
            if (filename == null) return new List<ITorlaNorFolder>();

            // perfect? add all the folders to the list
            List<ITorlaNorFolder> list = ParseFolderNames(owner, m_tempdir + filename, permanencyType);

            SafeDelete(m_tempdir + filename);

            return list;
        }

        public List<ITorlaNorFolder> GetFolderNames(string userAccount, FolderItemType folderType, FolderPermanencyType permanencyType)
        {
            // get by user account
            TorlaNorUser user = TorlaNorConfigManager.Instance.GetUser(userAccount);

            if (user == null) return new List<ITorlaNorFolder>();

            string foldertag = "";

            switch (permanencyType)
            {
                case FolderPermanencyType.Both: foldertag = "all"; break;
                case FolderPermanencyType.Permanent: foldertag = "all"; break;
                case FolderPermanencyType.NonPermanent: foldertag = "all"; break;
            }

            string foldertype = GetFolderTypeString(folderType);


            // retrieve the folders from the storage engine
            string filename = m_StorageEngine.Call("getfoldernames", new string[] { userAccount, foldertype, foldertag });

            // avoid crashes
            if (filename == null) return new List<ITorlaNorFolder>();

            // perfect? add all the folders to the list
            List<ITorlaNorFolder> list = ParseFolderNames(user, m_tempdir + filename, permanencyType);

            SafeDelete(m_tempdir + filename);

            return list;
        }


        /// <summary>
        /// Adds a custom folder to the user's mailbox. these are permanent
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
       public bool AddFolder<T>(TorlaNorUser owner, string folderName) where T : ITorlaNorFolderItem
        {
            // error avoid
            if (owner == null) return false;

            // create a temp folder if it doesn't exist
            CreateTempFolder();

            try
            {
                // create file with proper content
                string userAccount = string.Format("{0}@{1}", owner.AccountName, owner.Domain.DomainName);

                // folder type
                List<string> foldernames = new List<string>();

                // add name to list
                foldernames.Add(folderName.Replace('/', '\\'));

                if (typeof(T) == typeof(TorlaNorMailBase)) foldernames.Add("mail");
                else if (typeof(T) == typeof(TorlaNorContactBase)) foldernames.Add("contacts");

                // The returned name is deleted from m_tempdir after the call, so the file is
                // expected to be created there.
                string file = StorageEngineApi.Api.CreateParameterFile(foldernames);

                // add folder using api
                string data = m_StorageEngine.Call("addfolder", new string[] { userAccount, file });

                // clear junk
                SafeDelete(m_tempdir + file);

                // Successful?
                if (data == StorageEngineSuccessResponse)
                {
                    // give feedback
                    return true;
                }

                // give feedback
                return false;
            }
            catch (ArgumentNullException) { }
            catch (ArgumentException) { }
            catch (UnauthorizedAccessException) { }
            catch (DirectoryNotFoundException) { }
            catch (PathTooLongException) { }
            catch (System.Security.SecurityException) { }
            catch (IOException) { }

            return false;
        }

        /// <summary>
        /// Adds a custom folder to the user's mailbox. these are permanent
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public bool AddFolder<T>(string userAccount, string folderName) where T : ITorlaNorFolderItem
        {
            TorlaNorUser user = TorlaNorConfigManager.Instance.GetUser(userAccount);

            // error avoid
            if (user == null) return false;

            // create a temp folder if it doesn't exist
            CreateTempFolder();

            try
            {
                // folder type

                List<string> foldernames = new List<string>();

                foldernames.Add(folderName.Replace('/', '\\'));

                if (typeof(T) == typeof(TorlaNorMailBase)) foldernames.Add("mail");
                else if (typeof(T) == typeof(TorlaNorContactBase)) foldernames.Add("contacts");

                // create file with proper content
                string file = StorageEngineApi.Api.CreateParameterFile(foldernames);

                // add folder using api
                string data = m_StorageEngine.Call("addfolder", new string[] { userAccount, file });

                // clear junk
                SafeDelete(m_tempdir + file);

                // Successful?
                if (data == StorageEngineSuccessResponse)
                {
                    return true;
                }

                // give feedback
                return false;
            }
            catch (ArgumentNullException) { }
            catch (ArgumentException) { }
            catch (UnauthorizedAccessException) { }
            catch (DirectoryNotFoundException) { }
            catch (PathTooLongException) { }
            catch (System.Security.SecurityException) { }
            catch (IOException) { }

            return false;
        }

        /// <summary>
        /// Deletes a separate folder
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public bool DeleteFolder<T>(string userAccount, string folderName)
        {
            // create a temp folder if it doesn't exist
            CreateTempFolder();

            try
            {
                // delete folders
                List<string> foldernames = new List<string>();

                // add name to list
                foldernames.Add(folderName.Replace('/', '\\'));

                // Unlike AddFolder, any T other than TorlaNorMailBase is sent with the tag
                // "contacts".
                if (typeof(T) == typeof(TorlaNorMailBase)) foldernames.Add("mail");
                else foldernames.Add("contacts");

                // create file with proper content
                string file = StorageEngineApi.Api.CreateParameterFile(foldernames);

                string data = m_StorageEngine.Call("deletefolder", new string[] { userAccount, file });

                // clear junk
                SafeDelete(m_tempdir + file);

                if (data == StorageEngineSuccessResponse) return true;
            }
            catch (ArgumentNullException) { }
            catch (ArgumentException) { }
            catch (UnauthorizedAccessException) { }
            catch (DirectoryNotFoundException) { }
            catch (PathTooLongException) { }
            catch (System.Security.SecurityException) { }
            catch (IOException) { }


            return false;
        }

        /// <summary>
        /// Renames a separate folder in a mailbox
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="existingName"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool RenameFolder<T>(string userAccount, string existingName, string newName)
        {
            // create a temp folder if it doesn't exist
            CreateTempFolder();

            try
            {
                List<string> foldernames = new List<string>();

                // add name to list
                foldernames.Add(existingName.Replace('/', '\\'));
                foldernames.Add(newName.Replace('/', '\\'));

                // create file with proper content
                string file = StorageEngineApi.Api.CreateParameterFile(foldernames);

                string data = m_StorageEngine.Call("renamefolder", new string[] { userAccount, file });

                // clear junk
                SafeDelete(m_tempdir + file);

                if (data == StorageEngineSuccessResponse) return true;

                return false;
            }
            catch (ArgumentNullException) { }
            catch (ArgumentException) { }
            catch (UnauthorizedAccessException) { }
            catch (DirectoryNotFoundException) { }
            catch (PathTooLongException) { }
            catch (System.Security.SecurityException) { }
            catch (IOException) { }

            return false;
        }

        /// <summary>
        /// Checks if there's a mailbox for a given user in a certain folder
        /// </summary>
        /// <param name="userAccount"></param>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public bool CheckMailbox(string userAccount, string folderName)
        {
            try
            {
                string result = m_StorageEngine.Call("checkmailbox", new string[] { userAccount, folderName });

                // give feedback
                return "true".Equals(result, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Inits the user
        /// </summary>
        /// <param name="userAccount"></param>
        /// <returns></returns>
        public bool InitUser(string userAccount)
        {
            // use api to init user
            string result = m_StorageEngine.Call("inituser", new string[] { userAccount });

            // Any non-null reply, including an error text, is treated as success.
            if (result == null) return false;

            return true;
        }
        #endregion

        #region HELPER METHODS

        /// <summary>
        /// gets the token name for the storage soap manager
        /// </summary>
        /// <param name="listLevel"></param>
        /// <returns></returns>
        private string _GetLevelToken(string account, ListLevel listLevel)
        {
            // do not accept account if level is system
            if (listLevel == ListLevel.System && account != null) throw new ArgumentException("System level require null as account");

            // generate a list of commands
            string levelName = "";

            if (listLevel == ListLevel.System) levelName = "system";
            else levelName = account.ToLower();

            return levelName;
        }

        /// <summary>
        /// Reads all the lines from a given file and returns a list containing the lines individually
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private List<string> _GetLines(string filename)
        {
            List<string> lines = new List<string>();

            using (StreamReader sr = new StreamReader(filename))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    // Lines are trimmed of surrounding whitespace. Blank lines are kept as empty
                    // strings.
                    line = line.Trim();

                    lines.Add(line);
                }
            }

            return lines;
        }

        /// <summary>
        /// Parses a folder structure as generated by the soap server
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private List<ITorlaNorFolder> ParseFolderNames(object owner, string filename, FolderPermanencyType permanencyType)
        {
            // data container
            string line = null;
            FolderStructure parentStructure = null;
            FolderStructure rootStructure = new FolderStructure("MainRoot", FolderItemType.All, null);

            bool error = false;

            // Any read or parse failure listed below discards the whole result and returns an
            // empty list rather than a partial tree.
            try
            {
                // open the file for reading
                using (StreamReader sr = new StreamReader(filename))
                {
                    while (!sr.EndOfStream)
                    {
                        // rerieve the line
                        line = sr.ReadLine();

                        // split into its components
                        ParseLine(ref line, ref rootStructure, ref parentStructure, permanencyType);
                    }
                }
            }
            catch (ArgumentNullException) { error = true; }
            catch (DirectoryNotFoundException) { error = true; }
            catch (FileNotFoundException) { error = true; }
            catch (IOException) { error = true; }
            catch (ArgumentException) { error = true; }
            catch (NullReferenceException) { error = true; }

            if (error) return new List<ITorlaNorFolder>();

            // create folders
            List<ITorlaNorFolder> list = CreateFolders(owner, rootStructure);

            // avoid if null is given
            if (list == null) list = new List<ITorlaNorFolder>();

            return list;
        }

        /// <summary>
        /// Parses a line of Foldername,FolderType,FolderUID String
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private void ParseLine(ref string line, ref FolderStructure rootStructure, ref FolderStructure parentStructure, FolderPermanencyType permanencyType)
        {
            FolderStructure currStructure = null;

            // split into components
            string[] items = line.Split(new char[] { ',' });

            // any suspicious lines will not be added
            if (items.Length < 3) return;

            string foldername = null,
                   folderTag = null,
                   folderuid = null,
                   rawFolderName = null;

            // get folder uid and type from the tail
            folderuid = items[items.Length - 1];
            folderTag = items[items.Length - 2];

            // get the folder name
            if (items.Length == 3)
            {
                rawFolderName = items[0];
            }
            else
            {
                // remove tail of folder type and uid
                List<string> tmparray = new List<string>(items);
                tmparray.RemoveAt(tmparray.Count - 1);
                tmparray.RemoveAt(tmparray.Count - 1);

                // reconstruct string
                rawFolderName = string.Join(",", tmparray.ToArray());
            }

            // enforce fixed folder names if found
            foreach (string folder in TorlaNorFolderFactory.FixedFolderNames)
                if (rawFolderName.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
                {
                    foldername = System.Text.RegularExpressions.Regex.Replace(
                        rawFolderName,
                        string.Format("^{0}", folder),
                        folder,
                        System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase).Replace('\\', '/');
                    break;
                }

            // no fixed folder name found
            if (foldername == null)
                foldername = rawFolderName.Replace('\\', '/');

            // is root? create and assign root level
            if (!foldername.Contains("/"))
            {
                // A tag other than "contacts" or "mail" leaves currStructure null.
                if ("contacts".Equals(folderTag, StringComparison.OrdinalIgnoreCase))
                    currStructure = new FolderStructure(foldername, FolderItemType.Contact, folderuid);
                else if ("mail".Equals(folderTag, StringComparison.OrdinalIgnoreCase))
                    currStructure = new FolderStructure(foldername, FolderItemType.Mail, folderuid);

                // Dictionary.Add throws on a duplicate name. The exception is swallowed, so the
                // first entry with that name stays in the tree, but parentStructure still moves to
                // the new structure.
                try
                {
                    // add to root folder
                    parentStructure = currStructure;
                    rootStructure.Subfolders.Add(foldername, parentStructure);
                }
                catch (Exception) { }

                return;
            }

            // process mailboxes with subfolders
            string[] levels = foldername.Split(new char[] { '/' });

            // Subfolder lines hang under the most recent root line, so the file must list each
            // root before its subfolders. The first path segment is not checked against that
            // root's name.
            FolderStructure currParentStructure = parentStructure;
            int startIndex = 0;
            string folderpath = levels[startIndex];

            // This walks the segments after the first one. Missing levels are created along the
            // way, and each new node is named with the full path so far, such as "Inbox/Sub/Deep",
            // while being keyed by its last segment only.
            for (int i = startIndex + 1; i < levels.Length; ++i)
            {
                folderpath += "/" + levels[i];

                if (!currParentStructure.Subfolders.ContainsKey(levels[i]))
                {
                    currStructure = null;

                    if ("contacts".Equals(folderTag, StringComparison.OrdinalIgnoreCase))
                        currStructure = new FolderStructure(folderpath, FolderItemType.Contact, folderuid);
                    else if ("mail".Equals(folderTag, StringComparison.OrdinalIgnoreCase))
                        currStructure = new FolderStructure(folderpath, FolderItemType.Mail, folderuid);

                    try
                    {
                        // Free FolderStructure items (Subfolders)
                        currParentStructure.Subfolders.Add(levels[i], currStructure);
                    }
                    catch (Exception)
                    {
                        // If Add throws, the walk skips this level without descending, and the
                        // next segment is looked up in the same parent.
                        continue;
                    }
                }

                // The key exists at this point, either from an earlier line or from the Add above.
                currParentStructure = currParentStructure.Subfolders[levels[i]];
            }
        }

        /// <summary>
        /// Miracle of recursion... Magically creates a folder structure
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="folderStructure"></param>
        /// <returns></returns>
        private List<ITorlaNorFolder> CreateFolders(object owner, FolderStructure folderStructure)
        {
            return CreateFolders(owner, folderStructure, false);
        }

        /// <summary>
        /// Creates a folder structure recursively
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="folderStructure"></param>
        /// <param name="recursiveCall"></param>
        /// <returns></returns>
        private List<ITorlaNorFolder> CreateFolders(object owner, FolderStructure folderStructure, bool recursiveCall)
        {
            List<ITorlaNorFolder> folderList = null;

            ITorlaNorFolder mbox = null;
            FolderStructure structure = null;

            // this is for root
            if (!recursiveCall && folderStructure.Subfolders.Keys.Count == 0) return new List<ITorlaNorFolder>();

            foreach (string subfolderName in folderStructure.Subfolders.Keys)
            {
                structure = folderStructure.Subfolders[subfolderName];

                if (folderList == null)
                    folderList = new List<ITorlaNorFolder>();

                // A structure that is neither Mail nor Contact leaves mbox as it was, either null
                // or the previous folder.
                if (structure.FolderType == FolderItemType.Mail)
                    mbox = new TorlaNorFolderMailDir(structure.Name, TorlaNorFolderFactory.IsFolderPermanent(structure.Name), CreateFolders(owner, structure, true));
                else if (structure.FolderType == FolderItemType.Contact)
                    mbox = new TorlaNorFolderContactXML(structure.Name, TorlaNorFolderFactory.IsFolderPermanent(structure.Name), CreateFolders(owner, structure, true));

                // change UID
                mbox.UID = structure.UID;

                // change owner
                mbox.Owner = owner;

                // add to list
                folderList.Add(mbox);

            }

            // nothing found
            if (folderList == null)
                return null;

            // sort all folders
            folderList.Sort(new Comparison<ITorlaNorFolder>(CompareFolder));

            // give access to the list
            return folderList;
        }

        /// <summary>
        /// Comparison method based on name
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int CompareFolder(ITorlaNorFolder x, ITorlaNorFolder y)
        {
            // This is ordinal and case-insensitive, so names differing only in case compare equal
            // and their relative order is not fixed by List.Sort.
            return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Parses a folder type and returns it as string
        /// </summary>
        /// <param name="folderType"></param>
        /// <returns></returns>
        private string GetFolderTypeString(FolderItemType folderType)
        {
            switch (folderType)
            {
                case FolderItemType.All: return "all";
                case FolderItemType.Contact: return "contacts";
                case FolderItemType.Mail: return "mail";
            }

            // This is reached only for values outside the enum.
            return "";
        }

        /// <summary>
        /// Creates a temporary folder if it doesn't exist
        /// </summary>
        /// <returns></returns>
        private bool CreateTempFolder()
        {
            // This is the same directory as the default m_tempdir. Callers ignore the result and
            // go on even when it could not be created.
            if (System.IO.Directory.Exists(m_tempdir)) return true;

            try
            {
                System.IO.Directory.CreateDirectory(m_tempdir);
                return true;
            }
            catch (NotSupportedException) { }
            catch (System.IO.DirectoryNotFoundException) { }
            catch (UnauthorizedAccessException) { }

            return false;
        }

        #endregion
    }
}
