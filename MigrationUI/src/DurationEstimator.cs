/*
 * Runs a timed trial copy of mail files from the TorlaNor4 source into temporary folders under the
 * TorlaNor5 storage engine path, so that the duration of a full migration can be extrapolated.
 * Start walks domains, users and folders and skips excluded ones, while CopyMails adds each file's
 * size to m_size_done until the byte limit is passed. An external Python script is then run over
 * the storage path, the temporary "_testing_" folders are deleted, and estimated_time_mins scales
 * the elapsed seconds by the ratio of total size to copied size. The exclusion lists, size_limit
 * and SetParent must be set before Start, because Start dereferences them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Mail;
using TaldaTec.TorlaNor.Migration;
using System.IO;

namespace MigrationUI
{
    class DurationEstimator
    {
        #region Singelton Implementation

        private static volatile DurationEstimator m_instance;
        private static object m_syncRoot = new Object();

        public static DurationEstimator Instance
        {
            get
            {
                // Double-checked creation: the outer null test skips the lock once the instance
                // exists, and the inner test stops two threads that both passed the outer one from
                // each creating an instance; volatile keeps the published reference visible to
                // other threads.
                if (m_instance == null)
                {
                    lock (m_syncRoot)
                    {
                        if (m_instance == null)
                            m_instance = new DurationEstimator();
                    }
                }

                return m_instance;
            }
        }

        #endregion

        #region Member variables

        List<string> m_domain_exclusion_list;
        Dictionary<string, object> m_user_exclusion_list;
        Dictionary<string, object> m_folder_exclusion_list;
        bool m_is_Trash_Excluded;

        long m_size_done;
        long m_size_limit;
        /// <summary>
        /// 0 while running, 1 after Stop, 2 once the byte limit is passed or Start has finished;
        /// every copy loop returns as soon as it is above 0.
        /// </summary>
        int m_status_flag;
        Stopwatch stopwatch;
        string storage_engine_path;
        Process mailIndexer;
        Step5 step5;

        #endregion

        #region Public methods

        public void SetParent(Step5 step)
        {
            step5 = step;
        }

        public long size_limit
        {
            // Takes megabytes and stores bytes, so 10 becomes 10485760.
            set { m_size_limit = value * 1024 * 1024; }
        }

        public long time_taken_secs
        {
            // Reads the stopwatch created in Start, so it is only usable once Start has run.
            get { return (long)stopwatch.Elapsed.TotalSeconds; }
        }

        public long estimated_time_mins(long totalsize)
        {
            // Integer arithmetic: 1000 MB total over 100 MB copied gives 10, times 120 elapsed
            // seconds gives 1200, and dividing by 60 gives 20 minutes. The ratio truncates, so 150
            // MB over 100 MB counts as 1. When nothing has been copied yet, the method returns 0
            // rather than dividing by zero.
            if (m_size_done != 0)
                return ((totalsize / m_size_done) * time_taken_secs) / 60;

            return 0;
        }

        public string estimated_time_text(long estimated_mins)
        {
            // Whole minutes are split into days, hours and minutes; 1500 gives 1 day, 1 hour and 0
            // minutes, so the text is "1 day 1 hour " with a trailing space. Zero parts are left
            // out, and a count of one uses the singular word.
            TimeSpan ts = new TimeSpan(0, (int)estimated_mins, 0);

            // Values below 5, including zero and negatives, get this fixed text instead.
            if (estimated_mins < 5)
                return "less than 5 minutes";

            string val = "";
            if (ts.Days == 1)
                val += ts.Days.ToString() + " day ";
            else if (ts.Days != 0)
                val += ts.Days.ToString() + " days ";

            if (ts.Hours == 1)
                val += ts.Hours.ToString() + " hour ";
            else if(ts.Hours != 0)
                val += ts.Hours.ToString() + " hours ";

            if (ts.Minutes == 1)
                val += ts.Minutes.ToString() + " minute ";
            else if (ts.Minutes != 0)
                val += ts.Minutes.ToString() + " minutes ";

            return val;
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

        public int status_flag
        {
            get { return m_status_flag; }
        }

        #endregion

        #region Runnable tasks

        public void Start()
        {
            List<string> domain_list = TorlaNor4.Instance.GetDomains();

            storage_engine_path = TorlaNor5.Instance.StorageEnginePath;
            // Reset because a finished run leaves the flag at 2, which would otherwise end the
            // loops at once.
            m_status_flag = 0;
            stopwatch = new Stopwatch();
            stopwatch.Start();
            // The process is only configured here; it is started after the copy phase.
            InitialiseMailIndexer();
            foreach (string domain_name in domain_list)
            {
                if (status_flag > 0) break;

                if (!m_domain_exclusion_list.Contains(domain_name))
                    MigrateUsersData(domain_name);
            }

            // The indexer is skipped only after Stop. When the size limit ended copying (flag 2),
            // it still runs, so its time is included in the stopwatch.
            if (m_status_flag != 1)
            {
                step5.SetProgressbar(90);

                mailIndexer.Start();
                // The asynchronous reads must begin after Start so that the redirected output and
                // error lines reach OutputHandler while WaitForExit blocks.
                mailIndexer.BeginOutputReadLine();
                mailIndexer.BeginErrorReadLine();
                mailIndexer.WaitForExit();
                mailIndexer.Close();
                step5.SetProgressbar(100);
            }

            // Deletes the trial folders whether or not the run was stopped.
            cleanupmails();

            stopwatch.Stop();

            step5.SetProgressbar(100);
            m_status_flag = 2;
        }

        public void Stop()
        {
            // Setting the flag first makes the copy loops return at their next check; Kill then
            // ends the indexer if it is running.
            m_status_flag = 1;

            // Kill throws when the process was never started or has already exited, and
            // mailIndexer is null if Start never ran; both cases are ignored.
            try
            {
                mailIndexer.Kill();
            }
            catch { }
        }

        #endregion

        #region Utility functions

        public void InitialiseMailIndexer()
        {
            string pythonPath = Path.Combine(TaldaTec.TorlaNor.Migration.TorlaNor5.Instance.InstallationPath, "SE", "mn5rebuildall.py");
            // Falls back to the compiled .pyc beside the script when the .py file is missing; the
            // fallback path is not checked.
            if (!File.Exists(pythonPath))
                pythonPath += "c";
            mailIndexer = new Process();
            // Both paths are quoted so that spaces in them survive as single arguments to the
            // interpreter named in FileName.
            mailIndexer.StartInfo.Arguments = "\"" + pythonPath + "\" \"" + TaldaTec.TorlaNor.Migration.TorlaNor5.Instance.StorageEnginePath + "\"";
            mailIndexer.StartInfo.FileName = TaldaTec.TorlaNor.Migration.TorlaNor5.Instance.PythonPath;
            // Stream redirection requires UseShellExecute to be false.
            mailIndexer.StartInfo.UseShellExecute = false;
            mailIndexer.StartInfo.RedirectStandardOutput = true;
            mailIndexer.StartInfo.RedirectStandardError = true;
            mailIndexer.StartInfo.RedirectStandardInput = true;
            mailIndexer.StartInfo.CreateNoWindow = true;

            // Output and error lines share one handler, which writes each trimmed line to the
            // trace listeners.
            mailIndexer.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);
            mailIndexer.ErrorDataReceived += new DataReceivedEventHandler(OutputHandler);
        }


        private void OutputHandler(object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Data is null when a stream closes, so that final event writes nothing.
            if (outLine.Data != null)
            {
                string data = outLine.Data.ToString().Trim();
                System.Diagnostics.Trace.WriteLine(data);
            }
        }

        private void MigrateUsersData(string domain)
        {
            List<TorlaNor4User> users = TorlaNor4.Instance.GetUsers(domain);
            List<string> user_list = new List<string>();
            // User exclusions are keyed by domain name, and each value must be a List<string> of
            // account names or the cast throws.
            if (m_user_exclusion_list.ContainsKey(domain))
                user_list = (List<string>)m_user_exclusion_list[domain];

            foreach (TorlaNor4User user in users)
            {
                if (m_status_flag > 0) return;

                if (!user_list.Contains(user.AccountName))
                {
                    MigrateUserMails(user);
                }
            }
        }

        private void MigrateUserMails(TorlaNor4User user)
        {
            List<string> folders;
            try
            {
                folders = TorlaNor4.Instance.GetUserFolders(user);
            }
            catch
            {
                // A user whose folders cannot be read is skipped with no trace.
                return;
            }

            // A prefixed copy of every folder is created up front, including excluded folders and
            // Trash.
            List<string> folder_list = new List<string>();
            foreach (string str in folders)
            {
                folder_list.Add("_testing_" + str);
            }

            TorlaNor5.Instance.CreateFoldersManually(user.AccountName, user.DomainName, folder_list);

            List<ITorlaNor5Mail> mails;

            List<string> temp_folders = new List<string>();
            // Folder exclusions are keyed by "account@domain".
            if (m_folder_exclusion_list.ContainsKey(user.AccountName + "@" + user.DomainName))
                temp_folders = (List<string>)m_folder_exclusion_list[user.AccountName + "@" + user.DomainName];
            foreach (string folder in folders)
            {
                if (m_status_flag > 0) return;

                if (!temp_folders.Contains(folder))
                {
                    // Trash is matched by its exact name only.
                    if (folder == "Trash" && m_is_Trash_Excluded)
                        continue;
                    System.Diagnostics.Trace.WriteLine(string.Format("email folder {0} of {1}", folder, user.AccountName));
                    mails = TorlaNor4.Instance.GetMailFiles(user, folder);
                    CopyMails(user.AccountName, user.DomainName, folder, mails);
                    try
                    {
                        // Maps copied bytes onto 50 to 90 percent of the bar: half the limit gives
                        // 50 + 20 = 70. The value can pass 90 because the limit check follows the
                        // add, and it is capped at 100. A zero limit throws DivideByZeroException,
                        // which is caught below, so the bar stays as it is.
                        int done = (int)(50 + (m_size_done * 40) / m_size_limit);
                        if (done > 100) done = 100;
                        step5.SetProgressbar(done);
                    }
                    catch { }
                }
            }
        }

        public void CopyMails(string accountName, string domainName, string folderName, List<ITorlaNor5Mail> emailList)
        {
            foreach (ITorlaNor5Mail email in emailList)
            {
                if (status_flag > 0) return;

                // A missing source file is skipped and its size is not counted.
                if (File.Exists(email.FileName))
                {
                    try
                    {
                        // Builds a suffix for the copied file name: an underscore, a priority
                        // marker, then one character for each status that is set.
                        string xflags = "_";
                        switch (email.Priority)
                        {
                            case MailPriority.Low:
                                xflags += "{5}";
                                break;
                            case MailPriority.Normal:
                                xflags += "{3}";
                                break;
                            case MailPriority.High:
                                xflags += "{1}";
                                break;
                        }
                        if (email.Flagged) xflags += "g";
                        if (email.Forwarded) xflags += "f";
                        if (email.HasAttachment) xflags += "a";
                        if (email.Replied) xflags += "f";
                        if (email.Unread) xflags += "u";
                        if (email.Draft) xflags += "@";
                        if (email.Recent) xflags += "#";
                        if (email.Deleted) xflags += "!";

                        string foldername = "_testing_" + folderName + ".mail";
                        string filename = Path.GetFileName(email.FileName);
                        foldername = foldername.ToLower();
                        string mail_path = Path.Combine(storage_engine_path, domainName, accountName, foldername, "new", filename + xflags);

                        // Creates the whole directory chain if needed. An existing target is not
                        // overwritten, but its source size is still counted below.
                        System.IO.Directory.CreateDirectory(Path.GetDirectoryName(mail_path));
                        if (!System.IO.File.Exists(mail_path))
                            System.IO.File.Copy(email.FileName, mail_path);

                        FileInfo info = new FileInfo(email.FileName);
                        m_size_done += info.Length;
                        // Passing the limit sets flag 2 and returns; the folder, user and domain
                        // loops then stop at their own checks.
                        if (m_size_done > m_size_limit)
                        {
                            m_status_flag = 2;
                            return;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // An error in one mail is traced and that mail is skipped; the loop goes
                        // on with the next one.
                        System.Diagnostics.Trace.WriteLine("               -" + ex.Message);
                    }
                }
            }
        }

        private void MigrateUserAddressBook(TorlaNor4User user)
        {
            List<string> folders = new List<string>();
            if (m_folder_exclusion_list.ContainsKey(user.AccountName + "@" + user.DomainName))
            {
                folders = (List<string>)m_folder_exclusion_list[user.AccountName + "@" + user.DomainName];
                if (folders.Contains("Personal Address Book"))
                    return;
            }

            try
            {
                List<ITorlaNor5Contact> contacts = TorlaNor4.Instance.GetContactFiles(user, user.AccountName);

                TorlaNor5.Instance.CreateContacts(user.AccountName, user.DomainName, contacts);
            }
            catch { }
        }

        private void cleanupmails()
        {
            // Walks exactly three levels (domain, user, folder) and recursively deletes each
            // folder whose full path contains the prefix.
            string[] domains = Directory.GetDirectories(storage_engine_path);
            foreach (string str in domains)
            {
                string[] users = Directory.GetDirectories(str);
                foreach (string user in users)
                {
                    string[] folders = Directory.GetDirectories(user);
                    foreach (string folder in folders)
                    {
                        if (folder.Contains("_testing_"))
                            Directory.Delete(folder, true);
                    }
                }
            }
        }
        #endregion
    }
}
