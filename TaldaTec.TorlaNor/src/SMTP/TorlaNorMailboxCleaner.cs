/*
 * Deletes old mail from users' folders through one shared instance. SafeJunkMailsCleaner first
 * runs JunkMailsCleaner, which walks the users of each domain with purging enabled and deletes
 * Junk mails older than that domain's day count. It then reads an autoclean file listing accounts
 * and an age, and calls PurgeOldMails for each account, which walks all of that user's mail
 * folders and subfolders. Managers come from static fields set by InitiliaseMailboxCleaner, which
 * has to run first. StopMailboxCleaner sets a shared flag that the walks check after each mail.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.SMTP {
    public sealed class TorlaNorMailboxCleaner {
        /// <summary>
        /// Created lazily; volatile together with the lock in Instance gives double-checked
        /// creation, so concurrent first callers share one object.
        /// </summary>
        private static volatile TorlaNorMailboxCleaner m_instance = null;
        private static object m_instanceObjSync = new object();

        /// <summary>
        /// Stop request shared by both walks; read after each mail, and in the junk purge also
        /// after each user and each domain.
        /// </summary>
        private static volatile bool m_stopCleaning = false;
        /// <summary>
        /// Both purge paths call into these managers, so they must hold live objects before
        /// SafeJunkMailsCleaner runs.
        /// </summary>
        private static volatile TorlaNorConfigManager m_configManager = null;
        private static volatile TorlaNorLogManager m_logManager = null;
        /// <summary>
        /// Gates SafeJunkMailsCleaner; it becomes true only after InitiliaseMailboxCleaner has
        /// stored the managers.
        /// </summary>
        private static volatile bool m_mailboxCleanerInitialised = false;

        private TorlaNorMailboxCleaner() {
        }

        /// <summary>
        /// The first check skips the lock once the instance exists; the second check inside the
        /// lock stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static TorlaNorMailboxCleaner Instance {
            get {
                if (m_instance != null) return m_instance;

                lock (m_instanceObjSync) {
                    if (m_instance == null) {
                        m_instance = new TorlaNorMailboxCleaner();
                    }
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Stores the managers statically, so a second call replaces them for the single instance.
        /// It must come before the first SafeJunkMailsCleaner call, which otherwise returns without
        /// doing any work.
        /// </summary>
        public void InitiliaseMailboxCleaner(TorlaNorConfigManager configManager, TorlaNorLogManager logManager) {
            m_configManager = configManager;
            m_logManager = logManager;

            m_mailboxCleanerInitialised = true;
        }

        /// <summary>
        /// Called by the scheduled task. Each phase has its own try block, so a failure in the junk
        /// purge is logged and the autoclean phase still runs; errors in the second phase are
        /// swallowed.
        /// </summary>
        public void SafeJunkMailsCleaner() {
            if (!m_mailboxCleanerInitialised) return;

            try {
                JunkMailsCleaner();
            } catch (Exception ex) {
                m_logManager.Error(TorlaNorLogType.MailboxCleaner, "Combined", null, String.Format("Failed to purge junk mails. Error - {0}", ex));
            }

            try {
                List<string> accounts = new List<string>();
                int age = 14;

                // Relative path, resolved against the process's current directory; if the file is
                // missing, the constructor throws and the outer catch skips the whole phase.
                using (TextReader sr = new StreamReader("autoclean")) {
                    try {
                        string content = sr.ReadLine();
                        accounts.AddRange(content.Split(',', ' '));
                    } catch (Exception) { }

                    try {
                        // The second line is the age in days. A missing line passes null, which
                        // Convert.ToInt32 turns into 0, and 0 maps back to the 14-day default;
                        // text that does not parse throws and leaves 14 in place.
                        age = Convert.ToInt32(sr.ReadLine());
                        if (age == 0) age = 14;
                    } catch (Exception) { }
                }

                // Each account is purged across all of its folders, since the folder name is
                // empty; a failure on one account is swallowed so the others still run.
                foreach (string account in accounts) {
                    try {
                        PurgeOldMails(account, String.Empty, true, true, age);
                    } catch (Exception) { }
                }
            } catch (Exception) {
                // Ignore
            }
        }

        /// <summary>
        /// Runs under one log ticket that the finally block closes. Per-domain and per-user try
        /// blocks keep one bad domain or mailbox from stopping the rest, and a return on a stop
        /// request still passes through finally.
        /// </summary>
        private void JunkMailsCleaner() {
            ReadOnlyCollection<TorlaNorDomainBase> domains = m_configManager.GetDomain();

            // Taken once, so every mail's age in this run is measured against the same instant.
            DateTime now = DateTime.Now;
            ushort daysToKeepSpams = 0;
            TorlaNorLogTicketMailboxCleaner ticket = (TorlaNorLogTicketMailboxCleaner)m_logManager.CreateTicket(TorlaNorLogType.MailboxCleaner, 
                                                                                          "Combined",
                                                                                          "Spam purging");

            ticket.Info(String.Format("{0} domains detected", domains.Count));

            try {
                foreach (TorlaNorDomainBase domain in domains) {
                    try {
                        if (!domain.Settings.GetSettingField<bool>("Antispam Purge Enabled").EffectiveValue) {
                            ticket.Info(String.Format("Domain {0} configured to purge old spam", domain.DomainName));
                            continue;
                        }

                        // Read once per domain and used for all of that domain's users.
                        daysToKeepSpams = domain.Settings.GetSettingField<ushort>("Antispam Purge Days To Keep").EffectiveValue;
                        ticket.Info(String.Format("Domain {0} configured to purge spam older than {1} days", domain.DomainName, daysToKeepSpams));

                        List<TorlaNorUser> users = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName,
                                                                 TorlaNorDomainBase.MatchingCondition.Beginning,
                                                                 "");

                        ticket.Info(String.Format("Users:{0}", users.Count));

                        uint junkMailCount = 0;
                        foreach (TorlaNorUser user in users) {
                            // Reset for each user so the summary line counts only that user's
                            // deletions.
                            junkMailCount = 0;

                            ticket.NoOfUsersIterated++;

                            try {
                                ITorlaNorFolder junk = user.GetFolder<TorlaNorMailBase>("Junk");
                                if (junk != null) {
                                    ticket.NoOfUserCleaned++;
                                    // With a descending Received sort, the first item that
                                    // GetItemSummary returns is the most recently received mail,
                                    // and the walk goes on from it with GetNextItem.
                                    junk.SortBy = "Received";
                                    junk.SortDirection = SortingDirection.Descending;

                                    ticket.Debug(String.Format("User:{0}@{1} Junk mails:{2}", user.AccountName, user.Domain.DomainName, junk.ItemsCount));

                                    // An empty Junk folder skips straight to the next user, so no
                                    // per-user summary line is written for it.
                                    if (junk.ItemsCount == 0) continue;

                                    // (int)UInt32.MinValue is 0, so this asks for one item from
                                    // the start of the sorted folder.
                                    List<ITorlaNorFolderItem> mails = junk.GetItemSummary((int)UInt32.MinValue, 1);

                                    TorlaNorMailBase mail;
                                    if (mails.Count == 1) mail = (TorlaNorMailBase)mails[0];
                                    else {
                                        m_logManager.Error(TorlaNorLogType.MailboxCleaner, "Combined", null, String.Format("User:{0}@{1} GetItemSummary somehow returned 0", user.AccountName, user.Domain.DomainName, junk.ItemsCount));
                                        ticket.Error(String.Format("User:{0}@{1} GetItemSummary somehow returned 0", user.AccountName, user.Domain.DomainName, junk.ItemsCount));
                                        continue;
                                    }

                                    while (mail != null) {
                                        // The successor is fetched by the current mail's UID
                                        // before that mail may be deleted, so the walk never has
                                        // to look up an item it has already removed.
                                        TorlaNorMailBase nextMail = (TorlaNorMailBase)junk.GetNextItem(mail.UID);

                                        ticket.NoOfJunkMailsIterated++;

                                        TimeSpan age = now - mail.ReceiveDateTime;
                                        // Strictly greater: with 14 days to keep, a mail 14.5 days
                                        // old is deleted and one exactly 14 days old is kept; a
                                        // setting of 0 deletes every mail received before the run
                                        // started.
                                        if (age.TotalDays > daysToKeepSpams) {
                                            junk.DeleteItem(mail.UID);
                                            junkMailCount++;

                                            ticket.NoOfJunkMailsPurged++;
                                        }

                                        mail = nextMail;

                                        // Checking after each mail lets a stop request end the run
                                        // partway through a folder; the return skips this user's
                                        // summary line.
                                        if (m_stopCleaning) {
                                            m_stopCleaning = true;
                                            ticket.Info("Instructed to stop");
                                            return;
                                        }
                                    }
                                } else {
                                    ticket.Debug(String.Format("User:{0}@{1} No Junk folder found", user.AccountName, user.Domain.DomainName));
                                }

                                // The same check at the user boundary also covers users who have
                                // no Junk folder.
                                if (m_stopCleaning) {
                                    m_stopCleaning = true;
                                    ticket.Info("Instructed to stop");
                                    return;
                                }

                                ticket.Info(String.Format("User:{0}@{1} Junk mails purged:{2}", user.AccountName, user.Domain.DomainName, junkMailCount));
                            } catch (Exception ex) {
                                ticket.Error(String.Format("Error while purging junk mails for user:{0}@{1}. Error:{2}", user.AccountName, user.Domain.DomainName, ex.ToString()));
                            }
                        }

                        // Checked once more after all of a domain's users, before the next domain
                        // begins.
                        if (m_stopCleaning) {
                            m_stopCleaning = true;
                            ticket.Info("Instructed to stop");
                            return;
                        }
                    } catch (Exception ex) {
                        ticket.Error(String.Format("Error while purging junk mails for domain:{0}. Error:{1}", domain.DomainName, ex.ToString()));
                    }
                }
            }
            catch (Exception ex) {
                ticket.Error(String.Format("Error while trying to purge junk mails. Error{0}", ex.ToString()));
            } finally {
                ticket.Close();
            }
        }

        /// <summary>
        /// Only sets the flag; a running purge notices it after its current mail and returns, and
        /// this call does not wait for that.
        /// </summary>
        public void StopMailboxCleaner() {
            m_stopCleaning = true;
        }

        /// <summary>
        /// Starts the depth count at 0 for the folder or folders chosen by the caller.
        /// </summary>
        private void PurgeOldMails(String userEmailAddress, String folderName, bool recursive, bool deleteEmptyFolder, int age) {
            PurgeOldMails(userEmailAddress, folderName, recursive, deleteEmptyFolder, age, 0);
        }

        /// <summary>
        /// Opens a new log ticket for each call, including each recursive subfolder call. It
        /// deletes mails older than age days in the selected folders, recurses into each folder's
        /// subfolders by name, then removes a non-permanent folder that is left with no items and
        /// no subfolders.
        /// </summary>
        private void PurgeOldMails(String userEmailAddress, String folderName, bool recursive, bool deleteEmptyFolder, int age, int level) {
            TorlaNorLogTicketMailboxCleaner ticket = (TorlaNorLogTicketMailboxCleaner)m_logManager.CreateTicket(TorlaNorLogType.MailboxCleaner, 
                                                                                          "Combined",
                                                                                          String.Format("Purging old mails for {0}, folder:{1}, recursive:{2}, delete empty folder:{3}, keep for: {4} days",
                                                                                                        userEmailAddress,
                                                                                                        String.IsNullOrEmpty(folderName) ? "all" : folderName,
                                                                                                        recursive ? "yes" : "no",
                                                                                                        deleteEmptyFolder ? "yes" : "no",
                                                                                                        age
                                                                                          ));
            // Levels 0 to 19 are processed, 20 levels in all; a call at level 20 logs and returns.
            if (level > 19) {
                ticket.Info("Only 20 levels of subfolders supported. This is the 21st level.");
                return;
            }

            // Accounts come from the autoclean file exactly as split; an address with no matching
            // user ends this call after logging an error.
            TorlaNorUser user =  m_configManager.GetUser(userEmailAddress);
            if (user == null) {
                ticket.Error(String.Format("No such user: {0}", userEmailAddress));
                ticket.Close();
                return;
            }

            List<ITorlaNorFolder> folders = new List<ITorlaNorFolder>();

            // Null or empty selects every mail folder, of either permanency type.
            if (String.IsNullOrEmpty(folderName)) folders.AddRange(user.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both));
            else {
                ITorlaNorFolder folder = user.GetFolder<TorlaNorMailBase>(folderName);
                if (folder == null) ticket.Info(String.Format("Folder {0} not found", folderName));
                else folders.Add(folder);
            }

            foreach (ITorlaNorFolder f in folders) {
                f.SortBy = "Received";
                f.SortDirection = SortingDirection.Descending;

                ticket.Debug(String.Format("User:{0} Mails in {1}:{2}", userEmailAddress, f.Name, f.ItemsCount));

                if (f.ItemsCount > 0) {
                    List<ITorlaNorFolderItem> mails = f.GetItemSummary((int)UInt32.MinValue, 1);

                    TorlaNorMailBase mail;
                    if (mails.Count == 1) mail = (TorlaNorMailBase)mails[0];
                    else {
                        m_logManager.Error(TorlaNorLogType.MailboxCleaner, "Combined", null, String.Format("User:{0} GetItemSummary somehow returned 0", userEmailAddress));
                        ticket.Error(String.Format("User:{0} GetItemSummary somehow returned 0", userEmailAddress));
                        continue;
                    }

                    while(mail != null) {
                        TorlaNorMailBase nextMail = null;
                        try {
                            // The successor is fetched before the possible delete, as in the junk
                            // walk.
                            nextMail = (TorlaNorMailBase)f.GetNextItem(mail.UID);

                            // Unlike the junk purge, the age is measured from the current time for
                            // each mail, so in a long run the cutoff moves forward; with age 20,
                            // mails more than 20 days old are deleted.
                            TimeSpan span = DateTime.Now - mail.ReceiveDateTime;
                            if (span.TotalDays > age) {
                                f.DeleteItem(mail.UID);
                                // Counted in the same purged-mails counter that the junk purge
                                // uses.
                                ticket.NoOfJunkMailsPurged++;
                            }

                            mail = nextMail;

                            if (m_stopCleaning) {
                                m_stopCleaning = true;
                                ticket.Info("Instructed to stop");
                                ticket.Close();
                                return;
                            }
                        }
                        catch(Exception) {
                            ticket.Error(String.Format("Failed to purge a mail for user:{0}, folder:{1}", userEmailAddress, f.Name));
                            // A failed fetch of the successor leaves nextMail null and ends the
                            // walk; after any later failure the walk goes on with the successor.
                            mail = nextMail;
                        }
                    }
                }

                // Each subfolder is purged in its own call, looked up again by name from the user,
                // with level + 1 counting toward the depth cap; a failing subfolder is logged and
                // the rest continue.
                if (f.Subfolders.Count > 0) {
                    foreach (ITorlaNorFolder subfolder in f.Subfolders) {
                        try {
                            PurgeOldMails(userEmailAddress, subfolder.Name, recursive, deleteEmptyFolder, age, level + 1);
                        }
                        catch (Exception ex) {
                            ticket.Error(String.Format("Failed to purge subfolder:{0}. Error:{1}", subfolder.Name, ex.ToString()));
                        }
                    }
                }

                // Tested after the purge and the recursion, so a folder they emptied can be
                // removed; a permanent folder is never deleted here.
                if (f.ItemsCount == 0 && f.Subfolders.Count == 0 && !f.IsPermanent) {
                    // Delete the folder if empty
                    try {
                        user.DeleteFolder<TorlaNorMailBase>(f.Name);
                    }
                    catch (Exception ex) {
                        ticket.Error(String.Format("Failed to remove empty folder:{0}. Error:{1}", f.Name, ex.ToString()));
                    }
                }

            }

            ticket.Close();
        }
    }
}
