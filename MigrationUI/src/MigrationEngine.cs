/*
 * Copies a TorlaNor!4 mail server onto TorlaNor!5 and reports every status, counter and progress
 * change to the Step7 object. A caller sets the credentials, the domain, user and folder exclusion
 * lists, the trash flag and the parent, then calls Start. Start counts the users to move, then
 * walks each non-excluded domain: it creates the domain, its users and their settings, groups and
 * group policies, then each user's mail and address book. After the domains it migrates
 * server-wide settings and runs an external Python indexer over the storage path. The progress bar
 * spends its first half on user data and its second half on indexing. Stop sets a flag that the
 * migration loops check before each item, and it kills the indexer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Mail;
using System.Diagnostics;
using TaldaTec.TorlaNor.Migration;
using System.Runtime.Remoting;

namespace MigrationUI
{
    internal class MigrationEngine
    {
        /// <summary>
        /// Domains to skip entirely; besides the per-domain check, its Count is subtracted from the
        /// domain total in Start.
        /// </summary>
        private List<string> m_domain_exclusion_list;
        /// <summary>
        /// Keyed by domain name; each value must be a List&lt;string&gt; of account names to skip,
        /// since Start, MigrateUsers and MigrateUsersData cast it to that type.
        /// </summary>
        private Dictionary<string, object> m_user_exclusion_list;
        /// <summary>
        /// Keyed by "account@domain"; each value is cast to a List&lt;string&gt; of folder names,
        /// and "Personal Address Book" in it also skips that user's contacts and distribution
        /// lists.
        /// </summary>
        private Dictionary<string, object> m_folder_exclusion_list;
        /// <summary>
        /// When set, a folder named exactly "Trash" is not copied, even if it is absent from the
        /// folder exclusion list.
        /// </summary>
        private bool m_is_Trash_Excluded;
        private String m_username;
        private String m_password;
        /// <summary>
        /// Set in the constructor, not in Start, and used as the starting point of the elapsed time
        /// behind the mails-per-minute figure.
        /// </summary>
        private DateTime m_started_time;
        /// <summary>
        /// Passed with namePosition to setNameOption at the top of Start, so both must be set
        /// before Start is called.
        /// </summary>
        public bool isNameShift = false;
        public String namePosition = String.Empty;
        /// <summary>
        /// Filled in Start and used by CopyMails to build destination paths, so CopyMails relies on
        /// Start having run.
        /// </summary>
        private string storage_engine_path;
        /// <summary>
        /// users_done and users_total drive the first half of the progress bar; users_total also
        /// scales the indexing half in OutputHandler.
        /// </summary>
        private int users_done;
        private int users_total;
        private int domains_total;
        private int domains_done;
        private int errors;
        /// <summary>
        /// Static, so the migrated mail count is shared by every instance and is not reset by the
        /// constructor.
        /// </summary>
        private static long mails;
        /// <summary>
        /// Built by InitialiseMailIndexer, started near the end of Start and killed by Stop.
        /// </summary>
        Process mailIndexer;
        /// <summary>
        /// Set by Stop and read by the migration loops, which return before their next item once it
        /// is true.
        /// </summary>
        private bool is_ended;
        /// <summary>
        /// index_done counts distinct users seen in indexer output and index_previous_user holds
        /// the last one; together they move the second half of the progress bar.
        /// </summary>
        private int index_done = 0;
        private string index_previous_user = "";
        /// <summary>
        /// Receives every status, label and progress update; SetParent must be called before Start,
        /// because nearly every method writes to it.
        /// </summary>
        Step7 step7;
        Step4A step4A;
        private static object m_syncRoot = new Object();
        /// <summary>
        /// Volatile, so the double-checked lock in Instance cannot hand out a partly built object.
        /// </summary>
        private static volatile MigrationEngine m_instance = null;
        /// <summary>
        /// Lazily creates one shared engine: the outer null check avoids locking once it exists,
        /// and the inner check under the lock stops two threads from both constructing it.
        /// </summary>
        public static MigrationEngine Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_syncRoot)
                    {
                        if (m_instance == null)
                        {
                            m_instance = new MigrationEngine();

                        }
                    }

                }
                return m_instance;
            }

        }

        /// <summary>
        /// Resets the user counters and the stop flag and records the time used for the speed
        /// figure; the static mail count is left as it is.
        /// </summary>
        public MigrationEngine()
        {
            users_done = 0;
            users_total = 0;
            is_ended = false;
            m_started_time = DateTime.Now;
        }


        public void SetParent(Step7 step)
        {
            step7 = step;
        }
        public string username
        {
            set { m_username = value; }
        }
        public String password
        {
            set { m_password = value; }
        }

        public List<string> domain_exclusion_list
        {
            set { m_domain_exclusion_list = value; }
        }

        public Dictionary<string, object> user_exclusion_list
        {
            set { m_user_exclusion_list = value; }
        }

        public Dictionary<string, object> folder_exclusion_list
        {
            set { m_folder_exclusion_list = value; }
        }

        public bool is_Trash_Excluded
        {
            set { m_is_Trash_Excluded = value; }
        }

        /// <summary>
        /// Needs SetParent and all three exclusion lists set first, since it reads them without
        /// null checks. The first loop counts users across non-excluded domains minus excluded
        /// accounts; for example, 120 users with 20 excluded adds 100. The second loop migrates
        /// each domain in order.
        /// </summary>
        public void Start()
        {
            //set nameoption
            TorlaNor4.Instance.setNameOption(isNameShift, namePosition);

            List<String> domains = TorlaNor4.Instance.GetDomains();
            domains_total = domains.Count - m_domain_exclusion_list.Count;
            storage_engine_path = TorlaNor5.Instance.StorageEnginePath;
            is_ended = false;
            List<string> user_exclusion;
            foreach (string domain in domains)
            {
                if (!m_domain_exclusion_list.Contains(domain))
                {
                    if (m_user_exclusion_list.ContainsKey(domain))
                    {
                        user_exclusion = (List<string>)m_user_exclusion_list[domain];
                        users_total += TorlaNor4.Instance.GetUsersCount(domain) - user_exclusion.Count;
                    }
                    else
                        users_total += TorlaNor4.Instance.GetUsersCount(domain);
                }

            }

            step7.delegate_lblDomains = String.Format("Domains: {0}/{1}", domains_done, domains_total);
            step7.delegate_lblUsers = String.Format("Users: {0}/{1}", users_done, users_total);
            InitialiseMailIndexer();

            output("Migration from TorlaNor!4 to TorlaNor!5 started");
            foreach (string domain in domains)
            {
                // A stop between domains returns here, skipping system settings and re-indexing.
                if (is_ended)
                    return;
                if (!m_domain_exclusion_list.Contains(domain))
                {
                    output("Migrating domain " + domain);
                    CreateDomain(domain);
                    output("     Migrating users (settings first) under " + domain);
                    MigrateUsers(m_username, m_password, domain);
                    output("     Migrating groups under " + domain);
                    MigrateGroups(domain);
                    output("     Migrating group policies under " + domain);
                    MigrateGroupPolicies(domain);
                    MigrateUsersData(domain);
                    domains_done++;
                    step7.delegate_lblDomains = String.Format("Domains: {0}/{1}", domains_done, domains_total);
                }
            }
            output("Migrating system level settings ");
            MigrateSystemLevelSettings();
            output("Start re-indexing");
            //set progress at 50%, as indexing is started
            step7.SetProgressbar(50);
            // BeginOutputReadLine and BeginErrorReadLine are only valid after Start, and
            // WaitForExit blocks this thread until the indexer ends; any exception here is logged
            // once as an indexer error and the method still reports completion.
            try
            {
                mailIndexer.Start();
                mailIndexer.BeginOutputReadLine();
                mailIndexer.BeginErrorReadLine();

                mailIndexer.WaitForExit();
                mailIndexer.Close();
               
            }
            catch
            {
                error("Mailindexer error");
            }
            
            // Forced to 100 whether or not the indexer printed a line for every user.
            step7.SetProgressbar(100);

            output("Re-indexing done");
            output("Migration completed!");

        }
        /// <summary>
        /// Only sets the flag; running loops notice it before their next domain, user, folder or
        /// mail. Kill throws when no indexer process has been started, and the empty catch ignores
        /// that.
        /// </summary>
        public void Stop()
        {
            is_ended = true;
            try
            {
                mailIndexer.Kill();
            }
            catch
            {
            }
            
        }
        //Initialises the mailindexer
        public void InitialiseMailIndexer()
        {
            // The indexer's source beside the service is taken before the compiled script.
            string indexerPath = Path.Combine(TorlaNor5.Instance.InstallationPath, "SE", "mn5rebuildall.py");
            if (!File.Exists(indexerPath))
                indexerPath += "c";
            mailIndexer = new Process();
            // The script path and the storage engine path are each wrapped in quotes, so paths
            // containing spaces reach the interpreter as single arguments.
            mailIndexer.StartInfo.Arguments = "\"" + indexerPath + "\" \"" + TorlaNor5.Instance.StorageEnginePath + "\"";
            mailIndexer.StartInfo.FileName = TorlaNor5.Instance.PythonPath;
            mailIndexer.StartInfo.UseShellExecute = false;
            mailIndexer.StartInfo.RedirectStandardOutput = true;
            mailIndexer.StartInfo.RedirectStandardError = true;
            // Input is redirected but never written; standard error is read and dropped so a full
            // error pipe cannot block the indexer, and only standard output has a handler.
            mailIndexer.StartInfo.RedirectStandardInput = true;
            mailIndexer.StartInfo.CreateNoWindow = true;
            // Once BeginOutputReadLine is called, the handler runs on a thread-pool thread, not on
            // the thread running Start.
            mailIndexer.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);

        }

        /// <summary>
        /// A line containing '@' is taken to name a user, and the text before the first '@' is that
        /// user. Progress advances only when this differs from the previous user, so consecutive
        /// lines for one user count once. Every non-null line is also logged through output.
        /// </summary>
        private void OutputHandler(Object sendingProcess, DataReceivedEventArgs outLine)
        {


            if (outLine.Data != null)
            {
                string line = outLine.Data.ToString().Trim();
                if (line.Contains("@"))
                {
                    string user = line.Substring(0, line.IndexOf("@"));
                    if (user != index_previous_user)
                    {
                        try
                        {
                            index_done++;
                            // Maps indexed users onto 50–100. For example, with users_total 200
                            // the 40th user gives 50 + 2000/200 = 60. Integer division rounds
                            // down, and the clamps keep the value within the bar's range when more
                            // users are indexed than were counted.
                            int pc = 50 + ((index_done * 50) / users_total);
                            if (pc > 100)
                                pc = 100;
                            if (pc < 0)
                                pc = 0;
                            step7.SetProgressbar(pc);
                            index_previous_user = user;
                        }
                        catch { }
                    }
                }
                output(line);
            }
        }

        #region Methods
        /// <summary>
        /// Creates the domain on the target server if it does not exist there yet.
        /// </summary>
        private void CreateDomain(string domain)
        {
            if (!TorlaNor5.Instance.DomainExists(domain))
            {
                TorlaNor5.Instance.CreateDomain(domain);
            }


        }

        /// <summary>
        /// Creates each non-excluded user that does not yet exist, then applies the eight settings
        /// groups to every such user, new or existing, so a rerun refreshes settings. A failure for
        /// one user is logged and the loop moves on. A RemotingException thrown outside the
        /// per-user try ends the loop silently for the rest of the domain.
        /// </summary>
        private void MigrateUsers(string adminUserName, string adminPassword, string domain)
        {
            List<TorlaNor4User> users = TorlaNor4.Instance.GetUsers(domain);
            // Defaults to an empty list, so a domain without an entry excludes nobody.
            List<string> user_exclusion = new List<string>();
            if (m_user_exclusion_list.ContainsKey(domain))
            {
                user_exclusion = (List<string>)m_user_exclusion_list[domain];
            }

            try
            {
                foreach (TorlaNor4User user in users)
                {
                    if (is_ended)
                        return;
                    if (!user_exclusion.Contains(user.AccountName))
                    {
                        try
                        {
                            if (!TorlaNor5.Instance.UserExists(user.AccountName, user.DomainName))
                            {
                                output(String.Format("          Creating user {0}@{1}", user.AccountName, user.DomainName));
                                TorlaNor5.Instance.CreateUser(user, domain, adminUserName, adminPassword);
                            }
                            else
                            {
                                output(String.Format("          User {0}@{1} already exists, not recreating", user.AccountName, user.DomainName));
                            }

                            TorlaNor5.Instance.SetUserForwardingSettings(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserAutoreplySettings(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserWebmailSettings(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserPOP3DownloadSettings(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserQuotaAndLimitSettings(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserPermissionSettings(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserBlackListWhiteList(user.AccountName, user.DomainName, user);
                            TorlaNor5.Instance.SetUserMessageTrackingSettings(user.AccountName, user.DomainName, user);
                        }
                        catch (Exception e)
                        {
                            error("Error while creating user or setting user settings --> " + e.Message);
                        }
                    }
                }
            }
            catch (RemotingException)
            {
            }

        }

        /// <summary>
        /// Creates an alias for each group not already on the target. Groups are not filtered by
        /// any exclusion list, and exceptions are not caught here, so one propagates out through
        /// Start.
        /// </summary>
        void MigrateGroups(string domain)
        {
            List<TorlaNor4Group> groups = TorlaNor4.Instance.GetGroups(domain);
            Trace.WriteLine(groups.Count.ToString());
            foreach (TorlaNor4Group group in groups)
            {
                if (is_ended)
                    return;
                
                if (!TorlaNor5.Instance.AliasExists(group.AliasName, group.DomainName))
                    TorlaNor5.Instance.CreateAlias(group, domain);
                else
                    Trace.WriteLine("Group already exist");

            }
        }

        /// <summary>
        /// If fetching the policies fails, the error is logged and the empty list means nothing is
        /// migrated. A policy named "everyone", in any letter case, also has its quota, tracking
        /// and filtering settings copied to the domain itself, and is then migrated like any other
        /// policy.
        /// </summary>
        void MigrateGroupPolicies(string domain)
        {
            List<TorlaNor4GroupPolicy> groupPolicies = new List<TorlaNor4GroupPolicy>();
            try
            {
            groupPolicies = TorlaNor4.Instance.GetGroupPolicies(domain);
            }
            catch (Exception e)
            {
                error("Error while getting group policies --> " + e.Message);
            }
            foreach (TorlaNor4GroupPolicy groupPolicy in groupPolicies)
            {
                if (is_ended)
                    return;
                if (String.Compare(groupPolicy.GroupPolicyName, "everyone", true) == 0)
                {
                    TorlaNor4EveryoneGroupPolicy tmp = new TorlaNor4EveryoneGroupPolicy(groupPolicy);
                    try
                    {
                        TorlaNor5.Instance.SetDomainQuotaAndLimitSettings(tmp.DomainName, tmp);
                        TorlaNor5.Instance.SetDomainMessageTrackingSettings(tmp.DomainName, tmp);
                        TorlaNor5.Instance.SetDomainFilteringSettings(tmp.DomainName, tmp);
                    }
                    catch (Exception e)
                    {
                        error("Error while setting everyone group policy settings --> " + e.Message);
                    }
                }
                // The existence check and the creation are outside the try, so their exceptions
                // leave this method; only the settings calls below are logged and skipped.
                if (!TorlaNor5.Instance.GroupPolicyExists(groupPolicy.GroupPolicyName, groupPolicy.DomainName))
                    TorlaNor5.Instance.CreateGroupPolicy(groupPolicy, groupPolicy.DomainName);
                try
                {
                    TorlaNor5.Instance.SetGroupPolicyQuotaAndLimitSettings(groupPolicy.GroupPolicyName, groupPolicy.DomainName, groupPolicy);
                    TorlaNor5.Instance.SetGroupPolicyMessageTrackingSettings(groupPolicy.GroupPolicyName, groupPolicy.DomainName, groupPolicy);
                    TorlaNor5.Instance.SetGroupPolicyFilteringSettings(groupPolicy.GroupPolicyName, groupPolicy.DomainName, groupPolicy);
                }
                catch (Exception e)
                {
                    error("Error while setting group policies settings --> " + e.Message);
                }
            }
        }
        
        /// <summary>
        /// Grabs the list of users and copies mail, contacts and distribution lists from 
        /// TorlaNor!4.
        /// </summary>
        private void MigrateUsersData(string domain)
        {
            // Fetches the user list again here instead of reusing the one read in MigrateUsers.
            List<TorlaNor4User> users = TorlaNor4.Instance.GetUsers(domain);
            output("     Migrating user data for " + domain);
            List<string> user_exclusion = new List<string>();
            if (m_user_exclusion_list.ContainsKey(domain))
            {
                user_exclusion = (List<string>)m_user_exclusion_list[domain];
            }


            foreach (TorlaNor4User user in users)
            {
                if (is_ended)
                    return;

                if (!user_exclusion.Contains(user.AccountName))
                {
                    output("               Migrating email messages for " + user.AccountName);
                    MigrateUserMails(user);
                    output("               Migrating addressbook entries for " + user.AccountName);
                    MigrateUserAddressBook(user);
                    users_done++;

                    // Keeps the first half of the bar in range; for example, users_total 200 and
                    // users_done 50 gives 25. Once more users are done than were counted, only the
                    // label keeps updating.
                    if (users_done <= users_total)
                    {
                        step7.SetProgressbar((users_done * 50) / users_total);
                    }
                    step7.delegate_lblUsers = String.Format("Users: {0}/{1}", users_done, users_total);
                }
            }
        }

        /// <summary>
        /// If the folder list cannot be read, the error is logged and an empty list is passed on,
        /// so no folders are created and no mail is copied. Folders are created for every listed
        /// name, excluded ones and Trash included; only the copy skips them.
        /// </summary>
        private void MigrateUserMails(TorlaNor4User user)
        {
            List<string> folderNames = new List<string>();
            try
            {
                folderNames = TorlaNor4.Instance.GetUserFolders(user);
            }
            catch (Exception e)
            {
                error($"Failed to get the folder list for {user.AccountName}@{user.DomainName}. Error: {e.ToString()}");
            }

            TorlaNor5.Instance.CreateFolders(user.AccountName, user.DomainName, folderNames);

            List<String> folder_exclusion = new List<string>();
            if (m_folder_exclusion_list.ContainsKey(user.AccountName + "@" + user.DomainName))
            {
                folder_exclusion = (List<string>)m_folder_exclusion_list[user.AccountName + "@" + user.DomainName];
            }



            foreach (string folderName in folderNames)
            {
                if (is_ended)
                    return;

                if (!folder_exclusion.Contains(folderName))
                {
                    if (folderName == "Trash" && m_is_Trash_Excluded)
                        continue;

                    output(String.Format("                     Migrating email folder {0} of {1}", folderName, user.AccountName));
                    List<ITorlaNor5Mail> emailList = TorlaNor4.Instance.GetMailFiles(user, folderName);
                    Trace.WriteLine(String.Format("                           + Folder count = {0}", emailList.Count));
                    CopyMails(user.AccountName, user.DomainName, folderName, emailList);
                    // Running total across all users; the label's custom format 0,0 shows 1234567
                    // as 1,234,567 with the culture's group separator, and values below 10 get a
                    // leading zero.
                    mails += emailList.Count;
                    if (mails > 0)
                        step7.delegate_lblMails = string.Format("Mails migrated: {0:0,0}", mails);

                    // Speed is mails divided by elapsed seconds, times 60: 3000 mails after 600
                    // seconds gives 300 mails/min, with elapsed time counted from construction.
                    TimeSpan tmp = DateTime.Now - m_started_time;
                    if (mails != 0)
                        step7.delegate_lblSpeed = string.Format("Speed: {0} mails/min", Math.Round(mails / tmp.TotalSeconds * 60));

                }
            }
        }

        /// <summary>
        /// Copies each mail file into
        /// &lt;storage&gt;/&lt;domain&gt;/&lt;account&gt;/&lt;folder&gt;/new and encodes the mail's
        /// state in the new file name. A missing source file is counted as an error; any other
        /// failure is only traced, not counted, and the next mail is tried.
        /// </summary>
        public void CopyMails(string accountName, string domainName, string folderName, List<ITorlaNor5Mail> emailList)
        {
            foreach (ITorlaNor5Mail email in emailList)
            {
                if (is_ended)
                    return;
                if (!File.Exists(email.FileName))
                {
                    error(email.FileName + " file not found. Unable to add");
                    continue;
                }

                try
                {
                    // The suffix starts with '_', then a priority marker, then one character for
                    // each set flag in a fixed order; for example, a High-priority flagged unread
                    // mail gets "_{1}gu".
                    string flag = "_";
                    switch (email.Priority)
                    {
                        case MailPriority.Low:
                            flag += "{5}";
                            break;
                        case MailPriority.Normal:
                            flag += "{3}";
                            break;
                        case MailPriority.High:
                            flag += "{1}";
                            break;
                    }

                    if (email.Flagged)
                        flag += "g";

                    if (email.Forwarded)
                        flag += "f";

                    if (email.HasAttachment)
                        flag += "a";

                    if (email.Replied)
                        flag += "f";

                    if (email.Unread)
                        flag += "u";

                    if (email.Draft)
                        flag += "@";

                    if (email.Recent)
                        flag += "#";

                    if (email.Deleted)
                        flag += "!";

                    string fileName = Path.GetFileName(email.FileName);
                    // Lowercased; inbox, drafts, deleted items and sent items keep their names and
                    // all others get ".mail", so "Archive" becomes "archive.mail".
                    string newFolderName = folderName.ToLower();

                    if (newFolderName != "inbox" && newFolderName != "drafts"
                        && newFolderName != "deleted items" && newFolderName != "sent items")
                    {
                        newFolderName += ".mail";
                    }

                    string newPath = Path.Combine(storage_engine_path, domainName, accountName, newFolderName, "new", fileName + flag);

                    // Creates every missing directory in the chain and does nothing if they
                    // already exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(newPath));

                    // An existing destination file is left untouched, so a rerun skips mails
                    // already copied with the same flags.
                    if (!File.Exists(newPath))
                        File.Copy(email.FileName, newPath);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("               -" + e.Message);
                }
            }
        }

        /// <summary>
        /// Excluding "Personal Address Book" for a user skips both contacts and distribution lists.
        /// Any failure, including one while writing contacts, is logged once and skips the rest of
        /// this user's address book.
        /// </summary>
        private void MigrateUserAddressBook(TorlaNor4User user)
        {
            try
            {
                List<string> folder_exclusion = new List<string>();
                if (m_folder_exclusion_list.ContainsKey(user.AccountName + "@" + user.DomainName))
                {
                    folder_exclusion = (List<string>)m_folder_exclusion_list[user.AccountName + "@" + user.DomainName];
                    if (folder_exclusion.Contains("Personal Address Book"))
                        return;
                }

                List<ITorlaNor5Contact> contacts = TorlaNor4.Instance.GetContactFiles(user, user.AccountName);
                TorlaNor5.Instance.CreateContacts(user.AccountName, user.DomainName, contacts);
 
                List<TorlaNor4DistributionList> contactGroups =
                    TorlaNor4.Instance.GetContactGroups(user, user.AccountName);

                TorlaNor5.Instance.CreateDistributionLists(user.AccountName, user.DomainName, contactGroups);
            }
            catch (Exception e)
            {
                error("Exception: " + e + " Stack: " + e.StackTrace);
            }
        }

        /// <summary>
        /// A failed read of the source settings stops here with one error. Otherwise each of the
        /// twelve target setters runs in its own try, so one failure is logged and the rest still
        /// run in this order.
        /// </summary>
        private void MigrateSystemLevelSettings()
        {
            TorlaNor4SystemSettings settings;
            try
            {
                settings = TorlaNor4.Instance.GetSystemSettings();
            }
            catch (Exception e)
            {
                error("Error while getting system level settings --> " + e.Message);
                return;
            }
            try
            {
                TorlaNor5.Instance.SetIMAPServerSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while seting IMAP server settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetPOP3ServerSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting POP3 server settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetPOP3DownloadSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting POP3 download settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetPOP3DownloadScheduleSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting POP3 download schedule settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetSMTPServerSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting SMTP server settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetSMTPRelaySettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting SMTP relay settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetSMTPSecuritySettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting SMTP security settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetSMTPDomainAliasingSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting SMTP domain aliasing settings --> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetSMTPGatewaySettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting SMTP gateway settings--> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetMessageTrackingSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting  Message Tracking settings--> " + e.Message);
            }
            try
            {
                TorlaNor5.Instance.SetAntispamSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting  Antispam settings--> " + e.Message);
            }

            try
            {
                TorlaNor5.Instance.SetMiscellaneousSettings(settings);
            }
            catch (Exception e)
            {
                error("Error while setting  Miscellaneous settings--> " + e.Message);
            }
        }


        /// <summary>
        /// Writes to the trace, shows the trimmed text as the current status, and appends a
        /// timestamped, untrimmed line to the details text so indentation stays visible there. The
        /// details text is rebuilt by reading back the page's current value and appending to it.
        /// </summary>
        private void output(string text)
        {
            Trace.WriteLine(text);
            step7.delegate_lblStatus = text.Trim();
            step7.delegate_txtDetails = String.Format("{0}{1}   {2}{3}", step7.delegate_txtDetails, DateTime.Now, text, Environment.NewLine);

        }
        /// <summary>
        /// Counts the error, updates the error label, and appends the text on a new line after the
        /// existing error text; unlike output, it adds no timestamp.
        /// </summary>
        private void error(string text)
        {
            Trace.WriteLine(text);
            errors++;
            step7.delegate_lblErrors = "Errors: " + errors.ToString();
            step7.delegate_txtErrors = String.Format("{0}{1}{2}", step7.delegate_txtErrors, Environment.NewLine, text.ToString());

        }

        #endregion
    }

}
