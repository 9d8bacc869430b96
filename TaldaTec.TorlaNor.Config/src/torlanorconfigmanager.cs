/*
 * Process-wide singleton that holds the system-level settings and the list of mail domains, each
 * domain kept in a subfolder of a "users" directory next to the executing assembly. The first read
 * of Instance builds the object, which creates that directory and starts the schedule manager,
 * then calls Load to read settings files and turn each subfolder into an XML domain. Domain add,
 * delete, rename and lookup compare names case-insensitively and keep folder paths inside the
 * users directory through IsInsideDirectory. Sign-in and user or alias lookup split an email
 * address at its host to pick the domain, except the "admin" name, which is checked against a hash
 * kept in settings. A null lifetime service keeps remoting proxies to it from expiring.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Mail;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Net.Sockets;
using System.Windows.Forms;


namespace TaldaTec.TorlaNor.Config
{
    public sealed class TorlaNorConfigManager : MarshalByRefObject
    {
        /// <summary>
        /// Volatile so the unlocked null check in Instance sees a fully assigned reference written
        /// by another thread.
        /// </summary>
        private static volatile TorlaNorConfigManager instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Login name for the administrator, also passed as the second argument of HashPassword for
        /// the admin hash.
        /// </summary>
        public static string ADMIN = "admin";

        /// <summary>
        /// Always ends with a directory separator; every domain folder is a direct child of this
        /// path.
        /// </summary>
        public string UsersDirectory;
        private TorlaNorSettingsSystemLevel m_settings;
        private List<TorlaNorDomainBase> m_domainList;
        /// <summary>
        /// Only written by Authenticate, which reloads it from settings on each admin sign-in.
        /// </summary>
        private string m_adminPassword;

        /// <summary>
        /// Field initializers run before the constructor body, so this manager exists when the
        /// constructor calls Start.
        /// </summary>
        private TorlaNorScheduleManager m_scheduleManager = TorlaNorScheduleManager.Instance;
        private TorlaNorStatsManager m_statsManager = TorlaNorStatsManager.Instance;



        private TorlaNorConfigManager()
        {
            String exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            UsersDirectory = Path.Combine(exeDir, "users") + Path.DirectorySeparatorChar;

            // The factory receives this manager and its result is cast to the system-level type;
            // domain settings are later parented to it in AddDomain.
            m_settings = (TorlaNorSettingsSystemLevel)TorlaNorSettingsFactory.MakeTorlaNorSettings(TorlaNorSettingsFactory.SettingsCollectionType.SystemLevel, this);
            m_domainList = new List<TorlaNorDomainBase>();

            if (!Directory.Exists(UsersDirectory))
            {
                Directory.CreateDirectory(UsersDirectory);
            }
            // Runs once, because the constructor is only reached inside the lock in Instance.
            this.m_scheduleManager.Start();
        }
        public static TorlaNorConfigManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TorlaNorConfigManager();
                            // Load runs against the users directory and its result is ignored, so
                            // a failed load leaves an instance with no domains.
                            instance.Load(instance.UsersDirectory);
                        }

                    }
                }
                return instance;
            }
        }



        public int NoOfDomains
        {
            get
            {
                return m_domainList.Count;
            }
        }
        /// <summary>
        /// Sums over a snapshot from GetDomain, e.g. domains with 3 and 5 users give 8; any
        /// exception yields 0.
        /// </summary>
        public int NoOfUsers
        {
            get
            {
                try
                {
                    int totalUsers = 0;
                    ReadOnlyCollection<TorlaNorDomainBase> domains = GetDomain();
                    for (int i = 0; i < domains.Count; ++i)
                    {
                        totalUsers += domains[i].NoOfUsers;
                    }
                    return totalUsers;
                }
                catch (Exception)
                { }
                return 0;
            }
        }
        public TorlaNorSettingsSystemLevel Settings
        {
            get
            {
                return m_settings;
            }
        }
        /// <summary>
        /// Public callers always go through the license limit check.
        /// </summary>
        public bool AddDomain(TorlaNorDomainBase domain)
        {
            return this.AddDomain(domain, true);
        }
        /// <summary>
        /// The limit check runs first, so at the limit this throws even for a null or duplicate
        /// domain. Otherwise it returns false for a null domain, a missing users directory, an
        /// empty or duplicate name, a folder outside the users directory, or any exception.
        /// </summary>
        internal bool AddDomain(TorlaNorDomainBase domain, bool checkLicense)
        {
            // check if reached limit
            if (checkLicense && this.ReachedDomainLimit())
            {
                throw new InvalidOperationException(TorlaNorDomainBase.DOMAIN_LIMIT_EXCEPTION);
            }

            String userDir = UsersDirectory;

            if (domain == null || !Directory.Exists(userDir))
                return false;

            if (String.IsNullOrEmpty(domain.DomainName))
                return false;

            // duplicate check: CASE-INSENSITIVE!!
            if (this.m_domainList.Exists(delegate(TorlaNorDomainBase e)
            {
                // "Example.com" and "example.com" count as the same domain.
                return e != null && !String.IsNullOrEmpty(e.DomainName) && e.DomainName.Equals(domain.DomainName, StringComparison.OrdinalIgnoreCase);
            }))
            {
                return false;
            }

            try
            {
                String dir = Path.Combine(userDir, domain.DomainName);
                // Rejects names such as ".." or "..\other" that resolve outside the users
                // directory; a rooted name makes Path.Combine return it unchanged and is rejected
                // too.
                if (!IsInsideDirectory(userDir, dir))
                {
                    return false;
                }
                domain.Settings.Parent = this.Settings;
                // The domain is listed before its folder is created, so if CreateDirectory throws
                // the method returns false with the domain still in the list.
                this.m_domainList.Add(domain);

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return true;
            }
            catch (Exception)
            { }
            return false;
        }
        /// <summary>
        /// Returns false for an empty name, a missing users directory, an unknown domain, a path
        /// outside the users directory, or any exception.
        /// </summary>
        public bool DeleteDomain(string domainName)
        {
            String userDir = UsersDirectory;

            if (String.IsNullOrEmpty(domainName) || !Directory.Exists(userDir))
                return false;
            try
            {
                // duplicate check: CASE-INSENSITIVE!!
                int idxDomain = this.m_domainList.FindIndex(delegate(TorlaNorDomainBase e)
                {
                    return e != null && !String.IsNullOrEmpty(e.DomainName) && e.DomainName.Equals(domainName, StringComparison.OrdinalIgnoreCase);
                });
                if (idxDomain < 0)
                {
                    return false;
                }

                // The folder path is built from the stored name, not the argument, so the casing
                // registered for the domain is used.
                String dir = Path.Combine(userDir, m_domainList[idxDomain].DomainName);
                if (!IsInsideDirectory(userDir, dir))
                {
                    return false;
                }
                if (Directory.Exists(dir))
                {
                    // The folder is removed recursively before the in-memory cleanup; if a later
                    // step throws, the method returns false with the folder gone and the domain
                    // still listed.
                    Directory.Delete(dir, true);
                }
                // Unlinks the domain's settings from the system-level settings set as parent in
                // AddDomain.
                this.m_domainList[idxDomain].Settings.Parent = null;
                // delete users and aliases from the file system and respective hashtables
                this.m_domainList[idxDomain].DeleteAllUsers();
                this.m_domainList[idxDomain].DeleteAllAliases();
                // delete group policies and group hierarchies related to the given domain
                List<TorlaNorGroupPolicy> gpList = this.m_domainList[idxDomain].GetGroupPolicy(TorlaNorDomainBase.GetGroupPolicyBy.GroupPolicyName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
                foreach (TorlaNorGroupPolicy gp in gpList)
                {
                    this.m_domainList[idxDomain].DeleteGroupPolicy(gp.GroupPolicyName, true);
                }

                // Removal comes last so idxDomain stays valid for every step above.
                this.m_domainList.RemoveAt(idxDomain);
                return true;
            }
            catch (Exception)
            { }
            return false;
        }
        public ReadOnlyCollection<TorlaNorDomainBase> GetDomain()
        {
            return GetDomain(TorlaNorDomainBase.SortBy.None, SortingDirection.Ascending);
        }
        public ReadOnlyCollection<TorlaNorDomainBase> GetDomain(TorlaNorDomainBase.SortBy sortBy, SortingDirection sortDir)
        {
            // Callers get a read-only copy, so sorting or later adds and deletes never touch what
            // they hold.
            List<TorlaNorDomainBase> cloneList = new List<TorlaNorDomainBase>(this.m_domainList);
            // sort: only the copy is sorted, the original list keeps its order
            switch (sortBy)
            {
                // Only DomainName sorting is handled; any other value keeps list order, which is
                // folder order from Load followed by later adds.
                case TorlaNorDomainBase.SortBy.DomainName:
                    Comparison<TorlaNorDomainBase> comp = TorlaNorDomainBase.GetCompareDelegate(sortBy, sortDir);
                    cloneList.Sort(comp);
                    break;
            }
            return cloneList.AsReadOnly();
        }
        /// <summary>
        /// Returns null for an empty name, no match or an exception; matching ignores case.
        /// </summary>
        public TorlaNorDomainBase GetDomain(string domainName)
        {
            if (String.IsNullOrEmpty(domainName))
                return null;
            try
            {
                TorlaNorDomainBase result = this.m_domainList.Find(delegate(TorlaNorDomainBase e)
                {
                    return e != null && !String.IsNullOrEmpty(e.DomainName) && e.DomainName.Equals(domainName, StringComparison.OrdinalIgnoreCase);
                });
                return result;
            }
            catch (Exception)
            { }
            return null;
        }


        /// <summary>
        /// Reads system settings from path and registers one domain per subfolder; returns false if
        /// path is missing or anything throws, which can leave the settings partly loaded.
        /// </summary>
        public bool Load(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    return false;
                }

                String settingFile = Path.Combine(path, "Setting.xml");

                String blacklistFile = Path.Combine(path, "Blacklist.xml");
                String blacklistSystemFile = Path.Combine(path, "blacklist.system");

                String whitelistFile = Path.Combine(path, "Whitelist.xml");
                String whitelistSystemFile = Path.Combine(path, "whitelist.system");

                String backupFile = Path.Combine(path, "Backup.xml");
                String backupIncludeFile = Path.Combine(path, "backup.includelist");
                String backupExcludeFile = Path.Combine(path, "backup.excludelist");

                // The SE folder sits next to the assembly, not under path, and supplies the
                // Blackberry LDAP files.
                String se_path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SE") + Path.DirectorySeparatorChar;

                String blackberryDirectSyncConfigFile = Path.Combine(path, "BlackberryDirectSyncConfig.xml");
                String blackberryLdapConfigFile = Path.Combine(se_path, "variable.ldapblackberry.config");
                String blackberryDirectSyncAuthListFile = Path.Combine(path, "BlackberryDirectSyncAuthList.xml");
                String blackberryLdapAuthListFile = Path.Combine(se_path, "variable.ldapblackberry.authentication.list"); ;

                String messageRuleFile = Path.Combine(path, "MessageRule.xml");
                String messageRuleSystemFile = Path.Combine(path, "MessageRule.system.xml");

                // Settings are saved right after a successful load, so the loaded values are
                // written back at once.
                if (File.Exists(settingFile) && this.Settings.LoadFromFile(settingFile))
                {
                    Settings.Save();
                }
                // When neither Blackberry file exists, defaults are saved first; the existence
                // checks below run after that call.
                if ((File.Exists(blackberryDirectSyncConfigFile) == false) && (File.Exists(blackberryDirectSyncAuthListFile) == false))
                {
                    Settings.SaveBlackberryDirectSync();
                }
                if (File.Exists(blackberryDirectSyncConfigFile))
                {
                    Settings.LoadBlackberryDirectSyncConfig(blackberryDirectSyncConfigFile, blackberryLdapConfigFile);
                }
                if (File.Exists(blackberryDirectSyncAuthListFile))
                {
                    Settings.LoadBlackberryDirectSyncAuthList(blackberryDirectSyncAuthListFile, blackberryLdapAuthListFile);
                }
                // Only the .xml file gates each load; the matching .system file is passed whether
                // or not it exists.
                if (File.Exists(blacklistFile))
                {
                    Settings.LoadBlacklist(blacklistFile, blacklistSystemFile);
                }
                if (File.Exists(whitelistFile))
                {
                    Settings.LoadWhitelist(whitelistFile, whitelistSystemFile);
                }
                // Only the exclude list gates the backup load, while all three backup files are
                // passed.
                if (File.Exists(backupExcludeFile))
                {
                    // a combination of the individual backupfiles is provided
                    Settings.LoadBackup(backupFile, backupIncludeFile, backupExcludeFile);
                }
                if (File.Exists(messageRuleFile))
                {
                    Settings.LoadMessageRule(messageRuleFile, messageRuleSystemFile);
                }

                // load domains
                string[] subDirs = Directory.GetDirectories(path);
                // Each subfolder is offered as a domain; LoadFromFile returning null skips it, and
                // passing false bypasses the license limit so existing domains always load.
                foreach (string subDir in subDirs)
                {
                    TorlaNorDomainXML domain = TorlaNorDomainXML.LoadFromFile(subDir);
                    if (domain != null)
                    {
                        this.AddDomain(domain, false);
                    }
                }
                // True even when some folders were skipped or rejected as duplicates.
                return true;
            }
            catch (Exception)
            { }

            return false;
        }
        public bool Authenticate(string emailAddress, string password)
        {
            // If User name or email matches admin account
            if (String.Compare(ADMIN, emailAddress) == 0)
            {
                // The compare above is case-sensitive: "Admin" is not the admin account, fails to
                // parse as an email address below and returns false.
                TorlaNorSettingField<String> settingsField = Settings.GetSettingField<String>("Misc Admin Password");
                this.m_adminPassword = settingsField.EffectiveValue;

                //If password is empty: Allow access
                if (String.IsNullOrEmpty(this.m_adminPassword) && String.IsNullOrEmpty(password))
                    return true;

                // The password is hashed the same way SetAdminPassword stores it, so the stored
                // hash is compared with the hash of the input.
                if (String.Compare(this.m_adminPassword, TorlaNorUser.HashPassword(password, ADMIN)) == 0)
                    return true;

                return false;
            }
            try
            {
                MailAddress mailAddress = new MailAddress(emailAddress);
                TorlaNorDomainBase domain = GetDomain(mailAddress.Host);
                if (domain != null)
                {
                    return domain.Authenticate(emailAddress, password);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            { }

            return false;
        }
        /// <summary>
        /// Stores only the hash and persists settings at once; always returns true.
        /// </summary>
        public bool SetAdminPassword(string password)
        {
            TorlaNorSettingField<String> settingsField = Settings.GetSettingField<String>("Misc Admin Password");
            settingsField.SettingValue = TorlaNorUser.HashPassword(password, ADMIN);
            Settings.Save();
            return true;
        }
        public TorlaNorUser GetUser(string emailAddress)
        {
            try
            {
                MailAddress mailAddress = new MailAddress(emailAddress);
                TorlaNorDomainBase domain = GetDomain(mailAddress.Host);
                if (domain != null)
                {
                    return domain.GetUser(mailAddress.User);
                }
                return null;
            }
            catch (Exception)
            { }
            return null;
        }
        public TorlaNorAlias GetAlias(string emailAddress)
        {
            try
            {
                MailAddress mailAddress = new MailAddress(emailAddress);
                TorlaNorDomainBase domain = GetDomain(mailAddress.Host);
                if (domain != null)
                {
                    return domain.GetAlias(mailAddress.User);
                }
                return null;
            }
            catch (Exception)
            { }

            return null;
        }
        /// <summary>
        /// Reports failures by throwing, not by returning false, except that non-XML domains yield
        /// false after the rename is undone.
        /// </summary>
        public bool EditDomain(string oldName, string newName)
        {
            String userDir = UsersDirectory;

            if (String.IsNullOrEmpty(newName))
                throw new Exception("Domain Name is required.");

            // duplicate checking of the folder is done here so that the new domain name will not
            // be the same with existing folder name
            try
            {
                if (!Directory.Exists(userDir))
                {
                    throw new Exception("Configuration not found.");
                }

                // oDir is the target folder for the new name; it must stay inside the users
                // directory and not exist yet.
                String oDir = Path.Combine(userDir, newName);
                if (!IsInsideDirectory(userDir, oDir))
                {
                    throw new Exception("Invalid domain name.");
                }
                if (Directory.Exists(oDir))
                {
                    throw new Exception("The domain name already exists.");
                }
                // The old folder must exist on disk and the domain must be registered, so a listed
                // domain without a folder cannot be renamed.
                String dir = Path.Combine(userDir, oldName);
                if (!IsInsideDirectory(userDir, dir) || !Directory.Exists(dir))
                {
                    throw new Exception("Domain not found.");
                }
                TorlaNorDomainBase domain = GetDomain(oldName);
                if (domain == null)
                {
                    throw new Exception("Domain not found.");
                }

                // The name is set and the folder moved before saving so both are undone together
                // if Save throws.
                domain.DomainName = newName;
                // rename folder so that it will be referenced by the message folder of the domain at load time
                Directory.Move(dir, oDir);
                if (domain is TorlaNorDomainXML)
                {
                    // not implemented for TorlaNorDomainDB
                    TorlaNorDomainXML domainXml = domain as TorlaNorDomainXML;
                    try
                    {
                        // Returns Save's result; on an exception the name and folder are restored
                        // and the exception is rethrown.
                        return domainXml.Save();
                    }
                    catch (Exception ex)
                    {
                        domain.DomainName = oldName;
                        Directory.Move(oDir, dir);
                        throw ex;
                    }
                }
                else
                {
                    // For non-XML domains the rename and folder move are reversed, so nothing
                    // changes and the method ends with false.
                    domain.DomainName = oldName;
                    Directory.Move(oDir, dir);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }
        /// <summary>
        /// Null gives remote proxies to this manager an unlimited lifetime.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string TorlaNorServiceDirectory
        {
            get
            {
                // Always the assembly folder with a trailing separator.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
            }
        }
        public string TorlaNorSMTPQueueDirectory
        {
            get
            {
                if (String.IsNullOrEmpty(TorlaNorServiceDirectory))
                {
                    return null;
                }
                // For example <assembly folder>/smtpqueue/new.
                return Path.Combine(TorlaNorServiceDirectory, "smtpqueue", "new");
            }
        }

        public void InitStorageEngine()
        {
            // Goes through Instance, which is this same object once the singleton exists.
            TorlaNorSettingField<String> pathSetting = Instance.Settings.GetSettingField<String>("Storage Engine Path");
            if (String.IsNullOrEmpty(pathSetting.EffectiveValue))
            {
                // default: application directory
                pathSetting.SettingValue = Path.GetFullPath("Mailbox");
                Instance.Settings.Save();
            }
            // EffectiveValue is read again so a newly written default reaches the folders manager.
            TorlaNorFoldersManager.Instance.InitStorageEngine(pathSetting.EffectiveValue);
        }

        public void StopStorageEngine()
        {
            TorlaNorFoldersManager.Instance.StopStorageEngine();
        }
        public TorlaNorScheduleManager ScheduleManager
        {
            get
            {
                return this.m_scheduleManager;
            }
        }

        public TorlaNorStatsManager StatsManager
        {
            get
            {
                return this.m_statsManager;
            }
        }

        /// <summary>
        /// True only for a path strictly below baseDir, compared ignoring case after both are made
        /// absolute.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path)
        {
            string fullBase = Path.GetFullPath(baseDir);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The trailing separator stops "users2" from counting as inside "users".
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            // The length test rejects baseDir itself, so only a child path passes.
            return fullPath.Length > fullBase.Length && fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks whether the added domain has reached the limit 
        /// supported by the license
        /// </summary>
        /// <returns>Reached limit or not</returns>
        private Boolean ReachedDomainLimit()
        {
            if (m_domainList == null)
                return false;

            // With a limit of 5 and 5 domains listed this returns true and AddDomain throws; a
            // limit of 0 blocks every checked add.
            TorlaNorSettingField<int> domainsLimit = Settings.GetSettingField<int>("License No Of Domains");
            int noOfDomains = this.m_domainList.Count;

            if (noOfDomains >= domainsLimit.EffectiveValue)
                return true;

            return false;
        }
    }

}
