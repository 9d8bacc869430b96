/*
 * Runs a scheduled backup in up to two passes through TorlaNorBackUpMgr. The first pass copies the
 * per-user settings tree under the service directory's users folder into the destination's Users
 * folder, and runs only when the "Backup Setting" field is on. The second copies the mailbox path
 * into the destination's Mails folder. Before each pass an exclusion list is built, written by
 * Api.CreateParameterFile into the temp folder and renamed to ExcludeFile.txt, so the second pass
 * replaces the first pass's list. Each pass blocks until its backup ends, and every outcome goes
 * to one log ticket that is closed in all cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

using StorageEngineApi;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;


namespace TaldaTec.TorlaNor.BackUp
{
    public class TorlaNorBackUpTask : TorlaNorScheduledTaskBase
    {
        public const String BACK_UP_SCHEDULED_TASK = "Back Up";

        private TorlaNorBackUpMgr m_backUpMgr;
        private TorlaNorConfigManager m_configMgr;

        private String m_torlaNorInstallationDir;
        private String m_mailBoxPath;
        private int m_sePort;

        public TorlaNorBackUpTask(String taskName, TorlaNorConfigManager configMgr): base(taskName)
        {
            m_configMgr = configMgr;
            m_torlaNorInstallationDir = configMgr.TorlaNorServiceDirectory;
            TorlaNorSettingField<String> mailBoxPathToken = configMgr.Settings.GetSettingField<String>("Storage Engine Path");
            TorlaNorSettingField<ushort> sePortToken;
            sePortToken = configMgr.Settings.GetSettingField<ushort>("Storage Engine Port");

            m_mailBoxPath = mailBoxPathToken.EffectiveValue;
            // Any exception while reading or converting the configured port leaves 12080 as the
            // port.
            try
            {
                m_sePort = Convert.ToInt32(sePortToken.EffectiveValue);
            }
            catch (Exception)
            {
                m_sePort = 12080;
            }

            // The manager is created once per task and reused by every run. The port and mailbox
            // path read above are handed to backupInit here.
            m_backUpMgr = new TorlaNorBackUpMgr();
            m_backUpMgr.backupInit(m_sePort, m_mailBoxPath);
        }

        protected override void RunTaskActual()
        {
           // The ticket collects every step of the run, and the finally block closes it even when
           // a step throws.
           TorlaNorLogTicket ticket = TorlaNorLogManager.Instance.CreateTicket(TorlaNorLogType.BackUp, "Combined", "Scheduled backup");
           try
           {
                // Unlike the port and mailbox path, the destination, interval and duration limit
                // are read again on every run.
                TorlaNorSettingField<String> backUpDestDir = m_configMgr.Settings.GetSettingField<String>("Backup Destination Dir");
                TorlaNorSettingField<Byte> backUpRollBackInterval = m_configMgr.Settings.GetSettingField<Byte>("Backup Rollback Interval");
                TorlaNorSettingField<float> backUpDurationLimit = m_configMgr.Settings.GetSettingField<float>("Backup Duration Limit");

                String backUpDestDirString = backUpDestDir.EffectiveValue;
                // The rollback interval is stored as a byte, so it reaches the backup as a value
                // from 0 to 255.
                int rollBackInterval = backUpRollBackInterval.EffectiveValue;
                float backUpDurationLimitInSec = backUpDurationLimit.EffectiveValue;

                String srcDir, destDir, srcListFile;
                string backUpResult;

                // backup the settings
                if (m_configMgr.Settings.GetSettingField<bool>("Backup Setting").EffectiveValue)
                {
                    ticket.Info("Backing up configuration settings");
                    // CreateParameterFile's return value is taken as a file name inside the temp folder,
                    // and the file is renamed to the fixed name ExcludeFile.txt. The previous copy
                    // is deleted first because File.Move throws when the target exists.
                    srcListFile = String.Format("{0}{1}", TorlaNorFoldersManager.m_tempdir, Api.CreateParameterFile(GetUserSettingExclusionList()));
                    if (File.Exists(TorlaNorFoldersManager.m_tempdir + "ExcludeFile.txt"))
                    {
                        File.Delete(TorlaNorFoldersManager.m_tempdir + "ExcludeFile.txt");
                    }
                    File.Move(srcListFile, TorlaNorFoldersManager.m_tempdir + "ExcludeFile.txt");
                    // The settings pass sends the service directory's users folder to the
                    // destination's Users folder, using the same interval and limit as the mail
                    // pass.
                    srcDir = Path.Combine(m_torlaNorInstallationDir, "users");
                    destDir = String.Format(@"{0}\Users", backUpDestDirString);
                    backUpResult = m_backUpMgr.doBackUpBlocking(srcDir, destDir, rollBackInterval, backUpDurationLimitInSec);

                    // A failed settings pass is only logged, and the mailbox pass still runs. The
                    // comparison ignores case, so the "Error" from the manager matches.
                    if (String.Compare(backUpResult, "error", true) == 0)
                    {
                        ticket.Error("Error while backing up configuration settings");
                    }
                    else
                    {
                        ticket.Info("Finished backing up configuration settings successfully");
                    }
                }
                else
                {
                    ticket.Info("Not backing up configuration settings. Not told to.");

                }


                // backup users data
                ticket.Info("Backing up users data");
                // The mailbox list, with include entries first, replaces the settings pass's
                // ExcludeFile.txt.
                srcListFile = String.Format("{0}{1}", TorlaNorFoldersManager.m_tempdir, Api.CreateParameterFile(GetMailboxExclusionList()));
                if (File.Exists(TorlaNorFoldersManager.m_tempdir + "ExcludeFile.txt"))
                {
                    File.Delete(TorlaNorFoldersManager.m_tempdir + "ExcludeFile.txt");
                }
                File.Move(srcListFile, TorlaNorFoldersManager.m_tempdir + "ExcludeFile.txt");

                srcDir = m_mailBoxPath;
                destDir = String.Format(@"{0}\Mails", backUpDestDirString);
                backUpResult = m_backUpMgr.doBackUpBlocking(srcDir, destDir, rollBackInterval, backUpDurationLimitInSec);
                if (String.Compare(backUpResult, "error", true) == 0)
                {
                    ticket.Error("Error while backing up users data");
                }
				else
				{
                    ticket.Info("Finished backing up users data successfully");
				}

                // Cleanup checks only the name that CreateParameterFile produced. ExcludeFile.txt
                // stays in the temp folder after the run.
                if (File.Exists(srcListFile))
                {
                    File.Delete(srcListFile);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed File.Move or an unreadable setting, skips the
                // remaining steps. It is logged in full, with its stack trace.
                ticket.Error(String.Format("Unexpected error occurred by running back up. Error:{0}", ex.ToString()));
			}
			
			finally
			{
          		  ticket.Close();
			}
        }

        /// <summary>
        /// Joins the configured include entries and the relative paths of folders matched by the
        /// exclude list, in that order, into the single list that is written to the parameter file.
        /// </summary>
        private List<String> GetMailboxExclusionList()//return a list of relative paths
        {
            TorlaNorSettingFieldStringList excludeFolderList = m_configMgr.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Exclude List");
            TorlaNorSettingFieldStringList includeFolderList = m_configMgr.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Include List");

            List<String> res = new List<string>();
            res.AddRange(includeFolderList.EffectiveValue);
            res.AddRange(GenerateExcludedFolderPathFromFolderNames(excludeFolderList.EffectiveValue));

            return (res);
        }

        /// <summary>
        /// Walks every domain from the configuration manager, then each user from GetUser and each
        /// reserved user. Each folder returned for the Permanent type is compared, ignoring case,
        /// with each entry of the "Backup Exclude List" setting read here. A match gives
        /// domain\account\folder, with the domain and folder name lowercased and the account name
        /// kept as is. For example, domain "Example.com", user "Bob" and mail folder "Junk" give
        /// "example.com\Bob\junk". A folder matched by two equal entries is added twice.
        /// </summary>
        private List<String> GenerateExcludedFolderPathFromFolderNames(List<String> list)
        {
            List<String> res = new List<string>();
		    TorlaNorSettingFieldStringList excludeFolderList = m_configMgr.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Exclude List");

            IList<TorlaNorDomainBase> domains = m_configMgr.GetDomain();
            IList<TorlaNorUser> users = null;
            IList<TorlaNorUser> reservedUsers = null;
            IList<ITorlaNorFolder> folders = null;
            for (int i = 0; i < domains.Count; i++)
            {
                users = domains[i].GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
                reservedUsers = domains[i].GetReservedUser();

                foreach (TorlaNorUser user in users)
                {
                    folders = user.GetFolderNames(TorlaNorFoldersManager.FolderItemType.All, TorlaNorFoldersManager.FolderPermanencyType.Permanent);
                    foreach (ITorlaNorFolder folder in folders)
                    {
                        for (int j = 0; j < excludeFolderList.EffectiveValue.Count; j++)
                        {
                            if (String.Compare(excludeFolderList.EffectiveValue[j], folder.Name, true) == 0)
                            {
                                String folderPath = String.Empty;

                                // A non-permanent folder gets a ".contacts" suffix here, or
                                // ".mail" in the mail branch below. A permanent folder gets no
                                // suffix.
                                if (folder is TorlaNorFolderContactBase)
                                {
                                    folderPath = String.Format(@"{0}\{1}\{2}{3}", domains[i].DomainName.ToLower(), user.AccountName, folder.Name.ToLower(), folder.IsPermanent ? "" : ".contacts");
                                }
                                else if (folder is TorlaNorFolderMailBase)
                                {
                                    folderPath = String.Format(@"{0}\{1}\{2}{3}", domains[i].DomainName.ToLower(), user.AccountName, folder.Name.ToLower(), folder.IsPermanent ? "" : ".mail");
                                }

                                res.Add(folderPath);
                            }
                        }
                    }
                }

                // A null reserved-user list is skipped. Matched folders of reserved users use the
                // same path format, under the same domain.
                if (reservedUsers != null)
                {
                    foreach (TorlaNorUser resUser in reservedUsers)
                    {
                        folders = resUser.GetFolderNames(TorlaNorFoldersManager.FolderItemType.All, TorlaNorFoldersManager.FolderPermanencyType.Permanent);
                        foreach (ITorlaNorFolder folder in folders)
                        {
                            for (int j = 0; j < excludeFolderList.EffectiveValue.Count; j++)
                            {
                                if (String.Compare(excludeFolderList.EffectiveValue[j], folder.Name, true) == 0)
                                {
                                    String folderPath = String.Empty;
                                    if (folder is TorlaNorFolderContactBase)
                                    {
                                        folderPath = String.Format(@"{0}\{1}\{2}{3}", domains[i].DomainName.ToLower(), resUser.AccountName, folder.Name.ToLower(), folder.IsPermanent ? "" : ".contacts");
                                    }
                                    else if (folder is TorlaNorFolderMailBase)
                                    {
                                        folderPath = String.Format(@"{0}\{1}\{2}{3}", domains[i].DomainName.ToLower(), resUser.AccountName, folder.Name.ToLower(), folder.IsPermanent ? "" : ".mail");
                                    }

                                    res.Add(folderPath);
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        private List<String> GetUserSettingExclusionList()//return a list of relative paths
        {
            List<String> res = new List<string>();
            String userSettingsDir = Path.Combine(m_torlaNorInstallationDir, "users");
            try
            {
                // Any exception while listing stops the walk and returns the entries gathered so
                // far. A missing users folder gives an empty list.
                String[] domainsDir = Directory.GetDirectories(userSettingsDir);
                string[] usersDir;
                string[] requiredDirs;
                int a;

                foreach (String domainDir in domainsDir)
                {
                    // The admin domain is added under its own name as found on disk, and its user
                    // subdirectories are still listed below it.
                    if ((Path.GetFileName(domainDir.ToLower())) == ("Admin".ToLower()))
                    {
                        res.Add(Path.GetFileName(domainDir));
                    }
                    usersDir = Directory.GetDirectories(domainDir);
                    foreach (string userDir in usersDir)
                    {
                        requiredDirs = Directory.GetDirectories(userDir);
                        if (requiredDirs.Length > 0)
                        {
                            for (a = 0; a < requiredDirs.Length; a++)
                            {
                                res.Add(requiredDirs[a].ToString().Remove(0, userSettingsDir.Length + 1));
                            }
                        }
                    }                    
                }
            }
            catch (Exception)
            {
            }

            return res;
        }
    }
}
