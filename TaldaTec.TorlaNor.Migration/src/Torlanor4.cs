/*
 * Reads a legacy mail server installation from three kinds of source and converts each into
 * TorlaNor4 objects. The sources are the config.mdb Access database, the expmail.ini file, and
 * per-user files and databases under users\<domain>\<account> in the installation folder. Callers
 * reach the one object through Instance, whose first access resolves the installation folder and
 * INI path; both can be replaced through the path properties, and setNameOption must run before
 * GetUsers because name splitting reads those shared options. Domain, user, group and policy
 * queries go to config.mdb, while mail and folder reads choose between a per-user Mail.mdb, an
 * ODBC data source and plain directory scans, depending on expmail.ini. GetSystemSettings fills
 * one settings object section by section, each in its own try, so a failing section only leaves
 * its own values unset.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Data;
using System.Collections.Specialized;
using System.IO;
using System.Net.Mail;

namespace TaldaTec.TorlaNor.Migration {

    /// <summary>
    /// Singleton that reads an installed TorlaNor 4 (or 3.x) server from its registry entry,
    /// config.mdb, expmail.ini and per-user files, and turns what it finds into objects for the
    /// newer server. All path and name-option state is static, so every caller shares one view of
    /// the source installation.
    /// </summary>
    public sealed class TorlaNor4 {
        /// <summary>
        /// Parent folder of the InstalledPath registry value. It is null when the key is missing,
        /// and then config.mdb is looked for in the current folder.
        /// </summary>
        private static string m_torlanor4Path = null;
        /// <summary>
        /// Full path of config.mdb. It is rebuilt whenever the folder changes, in the constructor
        /// and in the TorlaNor4InstallationPath setter, and every config.mdb query in this class
        /// reads it.
        /// </summary>
        private static string m_configMdbPath = null;
        /// <summary>
        /// ODBC data source name used by GetDbReader when expmail.ini selects the SQL store. It is
        /// also the first part of the per-user connection string built there.
        /// </summary>
        private static string m_datasourceName = null;
        /// <summary>
        /// Path to expmail.ini, read on each call by GetVersion, GetDbReader, the group policy
        /// filter readers and every system settings section.
        /// </summary>
        private static string m_expmailini = null;
        /// <summary>
        /// When true, SetUserDetailsName no longer splits DescriptionName on spaces and instead
        /// puts the whole name into the one field picked by m_namePosition.
        /// </summary>
        private static bool m_isNameShift = false;
        /// <summary>
        /// Text tested by SetUserDetailsName while the shift option is on; it has no effect when
        /// m_isNameShift is false.
        /// </summary>
        private static string m_namePosition = null;
        /// <summary>
        /// Marked volatile so that the unlocked first check in Instance sees a fully built object
        /// published by another thread.
        /// </summary>
        private static volatile TorlaNor4 m_instance = null;
        /// <summary>
        /// Held only while the instance is being created; the static path and name fields are read
        /// and written later without taking it.
        /// </summary>
        private static object m_syncRoot = new object();

        /// <summary>
        /// Thread safe singleton object
        /// </summary>
        public static TorlaNor4 Instance {
            get {
                // Double-checked locking: the outer test skips the lock once the object exists,
                // and the inner test stops a thread that waited on the lock from building a second
                // object.
                if (m_instance == null) {
                    lock (m_syncRoot) {
                        if (m_instance == null) {
                            m_instance = new TorlaNor4();
                        }
                    }
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Private constructor
        /// </summary>
        private TorlaNor4() {
            // The registry lookup runs once, when the singleton is first built. Callers can
            // override the result afterwards through TorlaNor4InstallationPath.
            m_torlanor4Path = GetTorlaNor4InstallationFolder();
            // The ?? "" is needed because Path.Combine throws on a null argument, and a null
            // folder is the normal result when the registry key is absent.
            m_configMdbPath = Path.Combine(m_torlanor4Path ?? "", "config.mdb");
            // Fixed name; nothing in this class assigns a different data source.
            m_datasourceName = "MNDB";
            // The INI path is resolved independently of the registry folder, so it is set even
            // when no installation folder was found.
            m_expmailini = GetTorlaNor4INIPath();
        }

        /// <summary>
        /// whereTo is only checked for the substring "first". Any other value, including one with
        /// different casing, puts the full name into lastName. A null whereTo throws inside
        /// SetUserDetailsName when isShifted is true, and CreateTorlaNor4User swallows that, so
        /// every name part stays null.
        /// </summary>
        public void setNameOption(bool isShifted,string whereTo){
            // Stored in static fields shared by every caller, so the choice applies to all later
            // GetUsers calls until it is set again.
            m_isNameShift = isShifted;
            m_namePosition = whereTo;
        }

        /// <summary>
        /// Setting the folder also recomputes the config.mdb path, but leaves the INI path
        /// unchanged. Per-user paths read m_torlanor4Path when they are built, so a new value
        /// affects every later user, mail and contact read.
        /// </summary>
        public string TorlaNor4InstallationPath {
            get {
                return m_torlanor4Path;
            }
            set {
                m_torlanor4Path = value;
                m_configMdbPath = Path.Combine(m_torlanor4Path ?? "", "config.mdb");
            }
        }

        /// <summary>
        /// Replacing this path redirects GetVersion, GetDbReader, the group policy filters and all
        /// system settings readers to another INI file.
        /// </summary>
        public string TorlaNor4INIPath {
            get {
                return m_expmailini;
            }
            set {
                m_expmailini = value;
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a '...' SQL literal: O'Neil becomes
        /// O''Neil. Null passes through, and string.Format then renders it as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value) {
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Get TorlaNor 4 domains
        /// </summary>
        /// <returns></returns>
        public List<string> GetDomains() {
            // Returns an empty list when config.mdb does not exist. Domains come from the distinct
            // DomainName values of the User table, so a domain without any user rows is not
            // listed.
            List<string> domainList = new List<string>();

            if (!File.Exists(m_configMdbPath)) return domainList;

            // The query below is not wrapped in a try, unlike the one in GetUsers, so an exception
            // from the reader reaches the caller.
            DbReader config = new AccessReader(m_configMdbPath);

            // try to get domain list from the configuration database first
            string userTable = "User";
            string domainField = "DomainName";
            // With the fixed names this becomes SELECT DISTINCT DomainName FROM [User] ORDER BY
            // DomainName.
            DataTable domains = config.GetDataTable(string.Format(@"SELECT DISTINCT {0} FROM [{1}] ORDER BY {2}", domainField, userTable, domainField), userTable);

            if (domains == null) return domainList;

            foreach (DataRow dr in domains.Rows) {
                // ToString turns a DBNull domain into an empty string, so such a row still adds an
                // entry.
                domainList.Add(dr[domainField].ToString());
            }

            return domainList;
        }

        /// <summary>
        /// Since MN5 TorlaNorUser class do not have the same fields as TorlaNor4 class, this method should be used to convert it.
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public List<TorlaNor4User> GetUsers(string domain) {
            // Joins User and UserMail on ID, keeps the rows of one domain in AccountName order,
            // and builds one TorlaNor4User per row, which also reads that account's per-user
            // files.
            List<TorlaNor4User> userList = new List<TorlaNor4User>();

            string userConfigurationTable = "User";
            string userMailTable = "UserMail";
            string sql = @"SELECT * FROM [{0}] INNER JOIN [{2}] ON [{0}].ID = [{2}].ID  WHERE DomainName = '{1}' ORDER BY {3}";
            // Example: domain abc gives SELECT * FROM [User] INNER JOIN [UserMail] ON [User].ID =
            // [UserMail].ID WHERE DomainName = 'abc' ORDER BY AccountName.
            sql = string.Format(sql, userConfigurationTable, EscapeSqlValue(domain), userMailTable, "AccountName");

            DbReader reader = null;
            // always access to get the list of user first
            reader = new AccessReader(m_configMdbPath);
            DataTable dt = null;
            try {
                dt = reader.GetDataTable(sql, "UserConfiguration");
            }
            catch (Exception ex) {
                // A failed query is only traced and returns an empty list, so callers cannot tell
                // a read error from a domain without users.
                System.Diagnostics.Trace.WriteLine(ex.Message + "       #Ref 1");
                return userList;
            }

            if (dt == null) return userList;

            foreach (DataRow user in dt.Rows) {
                TorlaNor4User u = null;

                try {
                    // After a throw u stays null, and the Add below still runs, so the returned
                    // list keeps one entry per row, with null where a row failed.
                    u = CreateTorlaNor4User(user, domain);
                }
                catch (Exception ex) {
                    
                    System.Diagnostics.Trace.WriteLine(ex.Message + "       #Ref 2");
                }
                try {
                    userList.Add(u);
                }
                catch (Exception ex) {
                    System.Diagnostics.Trace.WriteLine(ex.Message + "       #Ref 3");
                }
            }
            return userList;
        }

        /// <summary>
        /// Get the account names of the users of a domain.
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public List<string> GetUsersList(string domain) {
            // Runs the same join and domain filter as GetUsers but selects only AccountName, so it
            // returns names without reading any per-user files.
            List<string> userList = new List<string>();

            string userConfigurationTable = "User";
            string userMailTable = "UserMail";
            // Placeholder {3} is used twice, as the selected column and as the sort key.
            string sql = @"SELECT {3} FROM [{0}] INNER JOIN [{2}] ON [{0}].ID = [{2}].ID  WHERE DomainName = '{1}' ORDER BY {3}";
            sql = string.Format(sql, userConfigurationTable, EscapeSqlValue(domain), userMailTable, "AccountName");

            DbReader reader = null;
            // always access to get the list of user first
            reader = new AccessReader(m_configMdbPath);
            DataTable dt = null;
            try {
                dt = reader.GetDataTable(sql, "UserConfiguration");
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex.Message + "       #Ref 1");
                return userList;
            }

            if (dt == null) return userList;

            foreach (DataRow user in dt.Rows) {
                userList.Add(user["AccountName"].ToString());
            }
            return userList;
        }

        /// <summary>
        /// Counts every row of the User table across all domains. A query or parse failure gives 0,
        /// the same result as an empty table.
        /// </summary>
        public int GetUsersCount() {
            string sql = @"SELECT count(*) FROM [User]";

            DbReader reader = null;
            // always access to get the list of user first
            reader = new AccessReader(m_configMdbPath);
            DataTable dt = null;
            try {
                dt = reader.GetDataTable(sql, "UserConfiguration");
            }
            catch {
                return 0;
            }

            if (dt == null) return 0;

            try {
                // COUNT(*) comes back as a single row with a single column, and its text form is
                // parsed back to an int.
                return int.Parse(dt.Rows[0].ItemArray[0].ToString());
            }
            catch {
                return 0;
            }
        }

        public int GetUsersCount(String domain) {
            // Builds the literal by concatenation instead of string.Format, with the same quote
            // doubling.
            string sql = @"SELECT count(*) FROM [User] WHERE DomainName = '" + EscapeSqlValue(domain) + "'";

            DbReader reader = null;
            // always access to get the list of user first
            reader = new AccessReader(m_configMdbPath);
            DataTable dt = null;
            try {
                dt = reader.GetDataTable(sql, "UserConfiguration");
            }
            catch {
                return 0;
            }

            if (dt == null) return 0;

            try {
                return int.Parse(dt.Rows[0].ItemArray[0].ToString());
            }
            catch {
                return 0;
            }
        }

        /// <summary>
        /// Reads each group of a domain together with its member list. Any exception, including one
        /// from a member query, leaves through the catch at the end, so the caller gets no partial
        /// list.
        /// </summary>
        public List<TorlaNor4Group> GetGroups(string domain) {
            List<TorlaNor4Group> groupList = new List<TorlaNor4Group>();

            try {
                string groupTable = "Group";
                // Groups are stored as name@domain in AccountName and matched with LIKE '%@domain',
                // so only names whose whole domain part equals this domain are returned.
                string sql = string.Format(@"SELECT * FROM [{0}] WHERE AccountName LIKE '%@{1}' ORDER BY {2}", groupTable, EscapeSqlValue(domain), "AccountName");
                // One reader serves both the group query and the member query run for every group.
                DbReader reader = new AccessReader(m_configMdbPath);
                DataTable groupTableData = reader.GetDataTable(sql, groupTable);
                if (groupTableData == null) return groupList;

                foreach (DataRow row in groupTableData.Rows) {
                    string groupListTable = "GroupList";
                    // Members are fetched by a separate GroupList query keyed by the group's full
                    // name@domain AccountName, so a domain with n groups costs n + 1 queries.
                    sql = string.Format(@"SELECT Member FROM [{0}] WHERE AccountName = '{1}' ORDER BY {2}", groupListTable, EscapeSqlValue(row["AccountName"].ToString()), "AccountName");
                    DataTable groupMemberList = reader.GetDataTable(sql, groupListTable);
                    List<string> groupMemberXMailList = new List<string>();
                    foreach (DataRow groupMember in groupMemberList.Rows) {
                        groupMemberXMailList.Add(groupMember["Member"].ToString());
                    }
                    TorlaNor4Group group;
                    // GetVersion reads expmail.ini once per group. Only a version starting with 4
                    // reads HideFromAddressBook; other versions always get false for it.
                    if (GetVersion().StartsWith("4")) {
                        group = new TorlaNor4Group(
                            row["AccountName"].ToString(),
                            row["DescriptionName"].ToString(),
                            validateFieldName(row,"Internal",false),
                            validateFieldName(row, "HideFromAddressBook", false),
                            groupMemberXMailList);
                    }
                    else {
                        group = new TorlaNor4Group(
                            row["AccountName"].ToString(),
                            row["DescriptionName"].ToString(),
                            validateFieldName(row, "Internal", false),
                            false,
                            groupMemberXMailList);
                    }
                    groupList.Add(group);
                }
            }
            catch (Exception ex) {
                throw ex;
            }
            return groupList;
        }

        /// <summary>
        /// Reads a column as bool and returns defaultValue when the column is missing, holds DBNull
        /// or is not a bool, because each of these makes the indexer or the cast throw.
        /// </summary>
        private bool validateFieldName(DataRow row, string fieldName, bool defaultValue){
            try {
                return (bool)row[fieldName];
            }
            catch (Exception) {
                return defaultValue;
            }
        }

        /// <summary>
        /// Builds one TorlaNor4GroupPolicy per GroupPolicy row of the domain, with its members and
        /// its attachment and domain filter lists.
        /// </summary>
        public List<TorlaNor4GroupPolicy> GetGroupPolicies(string domain) {
            List<TorlaNor4GroupPolicy> groupList = new List<TorlaNor4GroupPolicy>();

            string groupTable = "GroupPolicy";
            string fieldName = "AccountName";
            // Uses the same '%@domain' match as GetGroups, so only this domain's policies are
            // returned. Unlike GetGroups, exceptions here are not caught.
            string sql = string.Format(@"SELECT * FROM [{0}] WHERE {1} LIKE '%@{2}' ORDER BY {1}", groupTable, fieldName, EscapeSqlValue(domain));
            DbReader reader = new AccessReader(m_configMdbPath);
            DataTable groupTableData = reader.GetDataTable(sql, groupTable);
            if (groupTableData == null) return groupList;

            foreach (DataRow row in groupTableData.Rows) {
                string groupListTable = "GroupPolicyList";
                // Members come from GroupPolicyList, matched on the policy's full AccountName.
                sql = string.Format(@"SELECT Member FROM [{0}] WHERE {1} = '{2}' ORDER BY {1}", groupListTable, fieldName, EscapeSqlValue(row["AccountName"].ToString()));
                DataTable groupMemberList = reader.GetDataTable(sql, groupListTable);
                List<string> groupMemberXMailList = new List<string>();
                foreach (DataRow groupMember in groupMemberList.Rows) {
                    groupMemberXMailList.Add(groupMember["Member"].ToString());
                }
                // CreateTorlaNor4GroupPolicy casts columns directly, so one bad row aborts the
                // whole list.
                TorlaNor4GroupPolicy group = CreateTorlaNor4GroupPolicy(row, domain, groupMemberXMailList);

                groupList.Add(group);
            }

            return groupList;
        }

        /// <summary>
        /// Builds the user by calling one helper per setting group, each inside its own empty
        /// catch, so a failure leaves that group at the values assigned just before the call. The
        /// Forwarding casts and the access level parse are not guarded, and they can end the whole
        /// user.
        /// </summary>
        private TorlaNor4User CreateTorlaNor4User(DataRow row, string domain) {
            string name = row["AccountName"].ToString();
            string fullName = row["DescriptionName"].ToString();
            string firstName = null;
            string middleName = null;
            string lastName = null;

            try {
                // The split depends on the static options from setNameOption; on a throw the three
                // names stay null.
                SetUserDetailsName(fullName, domain, out firstName, out middleName, out lastName);
            }
            catch {
            } //Just leave it to be empty

            //PermissionLevel
            AccessLevel tempAccessLevel = SetAccessLevel(row["UserAccess"].ToString());
            // An empty UserAccess turns DBNull into "", and int.Parse inside SetAccessLevel then
            // throws out of this method. An account named Root in any casing is made a domain
            // administrator whatever UserAccess holds.
            if (string.Compare(name, "Root", true) == 0) tempAccessLevel = AccessLevel.DomainAdmin;


            //Auto Response 
            byte tempAutoReplyEnabled = 1;
            // SetAutoReplySettings assigns every out value in its first statements, and out
            // arguments write straight into these locals, so these starting values, enabled = 1
            // included, are replaced even when it throws later.
            DateTime tempAutoReplyFrom = new DateTime();
            DateTime tempAutoReplyTo = new DateTime();
            byte tempAutoReplyFrequency = 0;
            string tempAutoReplyMsg = null;
            string tempAutoReplySubject = null;
            bool tempAutoReplyReplyDirect = false;
            try {
                SetAutoReplySettings(row["AccountName"].ToString(), domain, out tempAutoReplyEnabled, out tempAutoReplyFrom, out tempAutoReplyTo, out tempAutoReplyFrequency, out tempAutoReplyMsg, out tempAutoReplySubject, out tempAutoReplyReplyDirect);

            }
            catch {
            } //Just leave it to be empty

            //Forwarding Settings
            bool tempForwardingEnabled = (bool)row["Forwarding"];
            // Direct casts: a DBNull or non-bool value in Forwarding or ForwardingCopy throws out
            // of CreateTorlaNor4User, and GetUsers then stores null for this row.
            bool tempForwardLeaveCopy = (bool)row["ForwardingCopy"];
            // An empty column comes back as DBNull, not null, so an empty forward address ends up
            // as an empty string.
            string tempForwardingAddress = (row["ForwardAddress"] == null) ? null : row["ForwardAddress"].ToString();

            //QuotaLimits
            int tempQuotaLimitMailbox = 0;
            int tempQuotaLimitWarningThreshold = 0;
            int tempQuotaLimitIncomingExternal = 0;
            int tempQuotaLimitOutgoingExternal = 0;
            try {
                // If a cast throws midway, the limits already read keep their values and the rest
                // stay 0, because the out arguments write directly into these locals.
                SetQuotaLimits(row, name, domain, out tempQuotaLimitMailbox, out tempQuotaLimitWarningThreshold, out tempQuotaLimitIncomingExternal, out tempQuotaLimitOutgoingExternal);

            }
            catch {
            } //Just leave it to be empty

            //WebMail Settings
            ushort tempWebmailReadMsgPerPage = 0;
            byte tempWebmailCompTextFormatted = 0;
            byte webmailCompCharset = 0;
            string tempWebmailSignatureText = null;
            try {
                // SetWebMailSettings sets 50 rows, format 2 and no signature before reading any
                // file, so a later throw still leaves those values here.
                SetWebMailSettings(row, name, domain, out tempWebmailReadMsgPerPage, out tempWebmailCompTextFormatted, out tempWebmailSignatureText);
            }
            catch {
            } //Just leave it to be empty

            //POP3 Download Setting
            bool tempPop3DownloadAccountEnabled = false;
            string tempPop3DownloadAccountUserName = null;
            string tempPop3DownloadAccountPassword = null;
            string tempPop3DownloadAccountServer = null;
            ushort tempPop3DownloadAccountPort = 110;
            byte tempPop3DownloadAccountLeaveMessage = 1;
            bool tempPop3DownloadAccountParseHeader = false;
            try {
                // SetPop3Download catches each read itself, so every out value is assigned and
                // these starting values are always replaced.
                SetPop3Download(row, name, domain, out tempPop3DownloadAccountEnabled, out tempPop3DownloadAccountUserName, out tempPop3DownloadAccountPassword, out tempPop3DownloadAccountServer, out tempPop3DownloadAccountPort, out tempPop3DownloadAccountLeaveMessage, out tempPop3DownloadAccountParseHeader);
            }
            catch {
            } //Just leave it to be empty

            byte tempInternalAccess2 = 0;
            try {
                // Convert.ToByte fails on DBNull or on a value above 255, and in either case the
                // value stays 0.
                tempInternalAccess2 = Convert.ToByte(row["InternalAccess2"]);
            }
            catch {
            }

            List<string> tempUserWhiteList = new List<string>();
            List<string> tempUserBlackList = new List<string>();
            try {
                // If Spam.mdb cannot be read, both lists stay empty.
                SetBlackListWhiteList(name, domain, out tempUserBlackList, out tempUserWhiteList);
            }
            catch {
            }

            // Fields are copied in three guarded blocks. A missing column stops the rest of its
            // block, so the fields after it keep their defaults; Company has a block of its own,
            // so its absence does not stop the other assignments.
            TorlaNor4UserAssign ma = new TorlaNor4UserAssign();

            try {
                ma.accountName = row["AccountName"].ToString();
                ma.domainName = domain;
                ma.password = row["Password"].ToString();
                ma.descriptionName = row["DescriptionName"].ToString();
                ma.firstName = firstName;
                ma.middleName = middleName;
                ma.lastName = lastName;
                ma.bizInfoAddressCountry = row["BusinessCountry"].ToString();
                ma.bizInfoAddressState = row["BusinessAddState"].ToString();
                ma.bizInfoAddressCity = row["BusinessAddCity"].ToString();
                ma.bizInfoAddressStreet = row["BusinessAddStreet"].ToString();
                ma.bizInfoAddressPostalCode = row["BusinessAddPostalCode"].ToString();

            }
            catch {
            }

            try {
                ma.bizInfoCompany = row["Company"].ToString();
            }
            catch {
            }

            try {
                ma.bizInfoDepartment = row["Department"].ToString();
                ma.bizInfoFax = row["BusinessFax"].ToString();
                ma.bizInfoJobTitle = row["JobTitle"].ToString();
                ma.bizInfoPhone = row["BusinessTelephone"].ToString();
                ma.bizInfoPager = row["Pager"].ToString();
                ma.homeInfoAddressCountry = row["HomeCountry"].ToString();
                ma.homeInfoAddressState = row["HomeAddState"].ToString();
                ma.homeInfoAddressCity = row["HomeAddCity"].ToString();
                ma.homeInfoAddressStreet = row["HomeAddStreet"].ToString();
                ma.homeInfoAddressPostalCode = row["HomeAddPostalCode"].ToString();
                ma.homeInfoFax = row["HomeFax"].ToString();
                ma.homeInfoPhone = row["HomePhone"].ToString();
                ma.permissionLevel = tempAccessLevel;
                ma.personalInfoMobile = row["MobileTelephone"].ToString();
                ma.personalInfoNotes = row["Notes"].ToString();
                ma.autoReplyEnabled = tempAutoReplyEnabled;
                ma.autoReplyTo = tempAutoReplyTo;
                ma.autoReplyFrom = tempAutoReplyFrom;
                ma.autoReplyMessage = tempAutoReplyMsg;
                ma.autoReplyFrequency = tempAutoReplyFrequency;
                ma.autoReplyReplyDirect = tempAutoReplyReplyDirect;
                ma.autoReplySubject = tempAutoReplySubject;
                ma.forwardingEnabled = tempForwardingEnabled;
                ma.forwardingAddress = tempForwardingAddress;
                ma.forwardingLeaveCopy = tempForwardLeaveCopy;
                ma.quotaLimitMailbox = tempQuotaLimitMailbox;
                ma.quotaLimitWarningThreshold = tempQuotaLimitWarningThreshold;
                ma.quotaLimitIncomingExternal = tempQuotaLimitIncomingExternal;
                ma.quotaLimitOutgoingExternal = tempQuotaLimitOutgoingExternal;
                ma.webMailReadMsgPerPage = tempWebmailReadMsgPerPage;
                ma.webmailCompCharset = webmailCompCharset;
                ma.webmailCompTextFormatted = tempWebmailCompTextFormatted;
                ma.webmailSignatureText = tempWebmailSignatureText;
                ma.pop3DownloadAccountEnabled = tempPop3DownloadAccountEnabled;
                ma.pop3DownloadAccountUserName = tempPop3DownloadAccountUserName;
                ma.pop3DownloadAccountPassword = tempPop3DownloadAccountPassword;
                ma.pop3DownloadAccountServer = tempPop3DownloadAccountServer;
                ma.pop3DownloadAccountPort = tempPop3DownloadAccountPort;
                ma.pop3DownloadAccountLeaveMessage = tempPop3DownloadAccountLeaveMessage;
                ma.pop3DownloadAccountParseHeader = tempPop3DownloadAccountParseHeader;
                ma.InternalAccess2 = tempInternalAccess2;
                ma.UserBlackList = tempUserBlackList;
                ma.UserWhiteList = tempUserWhiteList;
            }
            catch {
            }

            byte omitCCInOutgoing;
            try {
                // OmitCC is read as a byte: only 1 sets the option, any other number clears it,
                // and a failed conversion leaves the field at its default and traces the stack.
                omitCCInOutgoing = Convert.ToByte(row["OmitCC"]);
                if (omitCCInOutgoing == 1)
                    ma.message_Tracking_UserOmitCC = true;
                else
                    ma.message_Tracking_UserOmitCC = false;

            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine(ex.StackTrace);
            }

            TorlaNor4User user = new TorlaNor4User(ma);
            return user;

        }

        /// <summary>
        /// Each setting is read in its own try, so every out value gets a value even when a column
        /// is missing or holds the wrong type.
        /// </summary>
        private void SetPop3Download(DataRow row, string accountName, string domain, out bool pop3DownloadAccountEnabled, out string pop3DownloadAccountUserName, out string pop3DownloadAccountPassword, out string pop3DownloadAccountServer, out ushort pop3DownloadAccountPort, out byte pop3DownloadAccountLeaveMessage, out bool pop3DownloadAccountParseHeader) {
            //Pop3 download settings
            try {
                pop3DownloadAccountEnabled = (bool)row["POP3Proxy"];
            }
            catch {
                pop3DownloadAccountEnabled = false;
            }

            try {
                pop3DownloadAccountUserName = row["POP3ProxyAccount"].ToString();
                pop3DownloadAccountPassword = row["POP3ProxyPassword"].ToString();
            }
            catch {
                pop3DownloadAccountUserName = "";
                pop3DownloadAccountPassword = "";
            }

            try {

                string tempString = row["POP3ProxyServer"].ToString();
                // POP3ProxyServer holds either host or host:port. pop.abc:995 gives server pop.abc
                // and port 995; a bare host, or text with more than one colon, keeps the whole
                // text with port 110. A port that does not fit a ushort goes to the catch, which
                // also clears the server.
                string[] spilt_string = tempString.Split(':');
                if (spilt_string.Length == 2) {
                    pop3DownloadAccountServer = spilt_string[0];
                    pop3DownloadAccountPort = ushort.Parse(spilt_string[1]);
                }
                else {
                    pop3DownloadAccountServer = tempString;
                    pop3DownloadAccountPort = 110;
                }

            }
            catch {

                pop3DownloadAccountServer = "";
                pop3DownloadAccountPort = 110;
            }


            try {
                // A set leave-on-server flag maps to 3 and a clear one to 1, and 1 is also used
                // when the column cannot be read.
                pop3DownloadAccountLeaveMessage = ((bool)row["POP3ProxyLeaveMessageOnServer"]) ? (byte)3 : (byte)1;
            }
            catch {
                pop3DownloadAccountLeaveMessage = 1;
            }

            try {
                // Header parsing is taken from the UUCP column.
                pop3DownloadAccountParseHeader = ((bool)row["UUCP"]);
            }
            catch {
                pop3DownloadAccountParseHeader = false;
            }
        }

        /// <summary>
        /// Starts from 50 rows per page, format 2 and no signature, then lets each per-user file
        /// that exists override its own values; files that do not exist leave the defaults.
        /// </summary>
        private void SetWebMailSettings(DataRow row, string accountName, string domain, out ushort webmailReadMsgPerPage, out byte webmailCompFormat, out string webmailSignText) {
            //Webmail settings
            webmailReadMsgPerPage = 50;
            webmailCompFormat = 2; //Html
            webmailSignText = null;
            IniReader reader = null;
            string path = Path.Combine("{0}", "{1}", "{2}", "{3}", "{4}");
            path = string.Format(path, m_torlanor4Path, "users", domain, accountName, "STATE.INI");
            if (File.Exists(path)) {
                reader = new IniReader(path);
                // The ushort cast wraps, so a stored -1 becomes 65535 and passes the > 0 test,
                // while 0 keeps the default of 50.
                ushort value = (ushort)reader.ReadInteger("UID", "DisplayRows");
                if (value > 0) webmailReadMsgPerPage = value;
            }

            path = Path.Combine("{0}", "{1}", "{2}", "{3}", "{4}");
            path = string.Format(path, m_torlanor4Path, "users", domain, accountName, "IMAP.INI");
            if (File.Exists(path)) {
                reader = new IniReader(path);
                reader.ReadString("UID", "CharSet");
                int value = reader.ReadInteger("UID", "TextFormatted");
                // Only TextFormatted = 1 gives format 1; any other value gives 2.
                webmailCompFormat = (value == 1) ? (byte)1 : (byte)2;
            }

            path = Path.Combine("{0}", "{1}", "{2}", "{3}", "{4}");
            path = string.Format(path, m_torlanor4Path, "users", domain, accountName, "SIGNATURE");
            if (File.Exists(path)) {
                // Line feeds in the signature become <br /> tags, and an empty file leaves the
                // signature null.
                webmailSignText = NormalizeToHTML(File.ReadAllText(path));
            }
        }

        /// <summary>
        /// Direct int casts: DBNull or a column of another numeric type throws, and
        /// CreateTorlaNor4User keeps the limits assigned before the throw.
        /// </summary>
        private void SetQuotaLimits(DataRow row, string accountName, string domain, out int quotaLimitMailbox, out int quotaLimitThreshold, out int quotaLimitIncomingExternal, out int quotaLimitOutgoingExternal) {
            //Quota Limit (MB) settings
            quotaLimitMailbox = (int)row["MaxMBLimit"];
            quotaLimitThreshold = (int)row["ThresholdLimit"];
            quotaLimitIncomingExternal = (int)row["IncomingLimit"];
            quotaLimitOutgoingExternal = (int)row["OutgoingLimit"];
        }

        /// <summary>
        /// Same as SetQuotaLimits plus the IncomingLimitL and OutgoingLimitL columns.
        /// CreateTorlaNor4GroupPolicy does not catch its exceptions, so they end GetGroupPolicies.
        /// </summary>
        private void SetQuotaLimitsGroupPolicy(DataRow row, string accountName, string domain, out int quotaLimitMailbox, out int quotaLimitThreshold, out int quotaLimitIncomingExternal, out int quotaLimitIncomingInternal, out int quotaLimitOutgoingExternal, out int quotaLimitOutgoingInternal) {
            //Quota Limit (MB) settings
            quotaLimitMailbox = (int)row["MaxMBLimit"];
            quotaLimitThreshold = (int)row["ThresholdLimit"];
            quotaLimitIncomingExternal = (int)row["IncomingLimit"];
            quotaLimitIncomingInternal = (int)row["IncomingLimitL"];
            quotaLimitOutgoingExternal = (int)row["OutgoingLimit"];
            quotaLimitOutgoingInternal = (int)row["OutgoingLimitL"];
        }

        /// <summary>
        /// Each Document Filtering line is key=pattern,flag,owner. The text after the first '=' is
        /// split on commas, and the pattern, with every '*' removed, is kept when owner equals
        /// policy@domain ignoring case and flag is exactly 1. For example x=*.exe,1,sales@abc, with
        /// policy sales in abc, adds .exe.
        /// </summary>
        private List<string> GetAttachmentFilteringGroupPolicy(string groupPolicyName, string domain) {
            List<string> attachmentFilter = new List<string>();
            IniReader reader = new IniReader(m_expmailini);
            List<string> lstALLRule = new List<string>();
            reader.GetSectionData("Document Filtering", ref lstALLRule);
            string currRuleString;
            string[] currStackArray;
            foreach (string currString in lstALLRule) {
                currRuleString = string.Empty;
                // Lines of two characters or fewer are skipped. A longer line with fewer than
                // three comma fields throws on the index, and since nothing here catches it, the
                // whole GetGroupPolicies call ends.
                if (!string.IsNullOrEmpty(currString) && currString.Length > 2) {
                    // IndexOf returns -1 when there is no '=', so Substring(0) keeps the whole
                    // line.
                    currRuleString = currString.Substring(currString.IndexOf("=") + 1);
                    currStackArray = currRuleString.Split(new char[] { ',' });
                    if (string.Compare(currStackArray[2], string.Format("{0}@{1}", groupPolicyName, domain), true) == 0) {
                        if (string.Compare(currStackArray[1], "1", true) == 0) {
                            attachmentFilter.Add(currStackArray[0].Replace("*", ""));
                        }
                        else {
                            //skip this one
                        }
                    }
                }
                else {
                    //skip this one
                }
            }
            return attachmentFilter;
        }

        /// <summary>
        /// Same layout and matching as the attachment filter, applied to the Domain Filtering
        /// section; '*' is stripped from each kept domain pattern.
        /// </summary>
        private List<string> GetDomainFilteringGroupPolicy(string groupPolicyName, string domain) {
            List<string> domainFilter = new List<string>();
            IniReader reader = new IniReader(m_expmailini);
            List<string> lstALLRule = new List<string>();
            reader.GetSectionData("Domain Filtering", ref lstALLRule);
            string currRuleString;
            string[] currStackArray;
            foreach (string currString in lstALLRule) {
                currRuleString = string.Empty;
                if (!string.IsNullOrEmpty(currString) && currString.Length > 2) {
                    currRuleString = currString.Substring(currString.IndexOf("=") + 1);
                    currStackArray = currRuleString.Split(new char[] { ',' });
                    if (string.Compare(currStackArray[2], string.Format("{0}@{1}", groupPolicyName, domain), true) == 0) {
                        if (string.Compare(currStackArray[1], "1", true) == 0) {
                            domainFilter.Add(currStackArray[0].Replace("*", ""));
                        }
                        else {
                            //skip this one
                        }
                    }
                }
                else {
                    //skip this one
                }
            }
            return domainFilter;
        }

        /// <summary>
        /// Maps 0 to normal user, 1 to system administrator and 4 to domain administrator; any
        /// other number, such as 3, stays a normal user. Text that is not a number makes int.Parse
        /// throw.
        /// </summary>
        private AccessLevel SetAccessLevel(string strAccessLevel) {
            AccessLevel tempAccessLevel = AccessLevel.NormalUser;
            switch (int.Parse(strAccessLevel)) {
                case 0:
                    tempAccessLevel = AccessLevel.NormalUser;
                    break;
                case 1:
                    tempAccessLevel = AccessLevel.SystemAdmin;
                    break;
                //case: 2 in MN4 is "MasterAdmin" which do not have Admin Access.
                case 4:
                    tempAccessLevel = AccessLevel.DomainAdmin;
                    break;
            }
            return tempAccessLevel;
        }

        /// <summary>
        /// Unless the shift option is on, splits the display name on spaces. Examples: "A B" gives
        /// first A and last B; "A B C" adds middle B; "A B C D" gives middle "B C".
        /// </summary>
        private void SetUserDetailsName(string fullName, string domain, out string firstName, out string middleName, out string lastName) {
            // Splitting on single spaces keeps empty entries, so "A  B" with two spaces has three
            // parts and gives an empty middle name.
            string[] nameElem = fullName.Split(new char[] { ' ' });
            firstName = null;
            middleName = null;
            lastName = null;
            if (m_isNameShift) {
                if (m_namePosition.Contains("first")) {
                    firstName = fullName;
                    middleName = "";
                    lastName = "";
                } else {
                    firstName = "";
                    middleName = "";
                    lastName = fullName;
                }
            } else {
                // An empty name splits into one empty element, which gives an empty first name and
                // null middle and last names.
                switch (nameElem.Length) {
                    case 1:
                        firstName = nameElem[0];
                        break;
                    case 2:
                        firstName = nameElem[0];
                        lastName = nameElem[1];
                        break;
                    case 3:
                        firstName = nameElem[0];
                        middleName = nameElem[1];
                        lastName = nameElem[2];
                        break;
                    default:
                        // Split never returns zero elements, so this branch only sees four or more
                        // parts. The middle parts are joined with spaces and the trailing space is
                        // trimmed.
                        if (nameElem.Length > 3) {
                            firstName = nameElem[0];
                            for (int elem = 1; elem < nameElem.Length - 1; elem++) {
                                middleName = middleName + nameElem[elem] + " ";
                            }
                            middleName = middleName.Trim();
                            lastName = nameElem[nameElem.Length - 1];
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the Email table of the user's Spam.mdb. Action 0 puts the address on the black
        /// list, 1 on the white list, and other values are ignored. A failed row is traced and
        /// skipped, while a failure reading the database reaches the caller with both lists still
        /// empty.
        /// </summary>
        private void SetBlackListWhiteList(string accountName, string domain, out List<string> black, out List<string> white) {
            string path = Path.Combine("{0}", "{1}", "{2}", "{3}", "{4}");
            path = string.Format(path, m_torlanor4Path, "users", domain, accountName, "Spam.mdb");
            black = new List<string>();
            white = new List<string>();
            string spamTable = "Email";
            string sql = string.Format(@"SELECT * FROM [{0}] ", spamTable);
            DbReader reader = new AccessReader(path);
            DataTable dt = reader.GetDataTable(sql, spamTable);
            if (dt == null) return;
            if (dt.Rows.Count < 1) return;
            foreach (DataRow row in dt.Rows) {
                string email = string.Empty;
                string type = string.Empty;
                try {
                    type = row["Action"].ToString();
                    email = row["EMAIL"].ToString();
                    if (string.Compare("0", type, true) == 0) {
                        black.Add(email);
                    }
                    else if (string.Compare("1", type, true) == 0) {
                        white.Add(email);
                    }

                }
                catch (System.Exception ex) {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads Autoreply.ini and the AUTOREPLY message file from the user's folder. When the INI
        /// does not exist, everything stays off and empty, even if a message file is present.
        /// </summary>
        private void SetAutoReplySettings(string accountName, string domain, out byte autoReplyEnabled, out DateTime autoReplyFrom, out DateTime autoReplyTo, out byte autoReplyFrequency, out string autoReplyMsg, out string autoReplySubject, out bool autoReplyDirect) {
            autoReplyEnabled = 0;
            autoReplyFrom = new DateTime();
            autoReplyTo = new DateTime();
            autoReplyFrequency = 0;
            autoReplyMsg = null;
            autoReplySubject = null;
            autoReplyDirect = false;
            string path = Path.Combine("{0}", "{1}", "{2}", "{3}", "{4}");
            path = string.Format(path, m_torlanor4Path, "users", domain, accountName, "Autoreply.ini");
            string msg = Path.Combine("{0}", "{1}", "{2}", "{3}", "{4}");
            msg = string.Format(msg, m_torlanor4Path, "users", domain, accountName, "AUTOREPLY");
            if (File.Exists(path)) {
                IniReader reader = new IniReader(path);
                // The message file is only read once the INI is known to exist.
                if (File.Exists(msg)) autoReplyMsg = NormalizeToHTML(File.ReadAllText(msg));
                autoReplySubject = reader.ReadString("Detail", "Subject");
                autoReplyEnabled = (byte)reader.ReadInteger("Detail", "Enable", 0);
                // Enable 1 is a dated reply: From and To are MMDD strings placed in the current
                // year, and the state becomes 2 while today is not later than To, otherwise 0. For
                // example, To = 1231 keeps it at 2 until 31 December. A To that is not four
                // characters leaves DateTime.MinValue and gives 0. Other Enable values pass
                // through unchanged.
                switch (autoReplyEnabled) {
                    case 0:
                        break;
                    case 1:
                        string frm = reader.ReadString("Detail", "From");
                        string to = reader.ReadString("Detail", "To");
                        if (frm.Length == 4) {
                            int mm = int.Parse(frm.Substring(0, 2));
                            // Substring(2) takes the last two characters. An impossible date such
                            // as 1340 makes the DateTime constructor throw, and
                            // CreateTorlaNor4User swallows that with the outs already assigned.
                            int dd = int.Parse(frm.Substring(2));
                            autoReplyFrom = new DateTime(DateTime.Now.Year, mm, dd);
                        }
                        if (to.Length == 4) {
                            int mm = int.Parse(to.Substring(0, 2));
                            int dd = int.Parse(to.Substring(2));
                            autoReplyTo = new DateTime(DateTime.Now.Year, mm, dd);
                        }
                        // Only the end date decides the state; the From date is stored but not
                        // compared.
                        if (DateTime.Now <= autoReplyTo) autoReplyEnabled = 2;
                        else autoReplyEnabled = 0;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for null or empty text; otherwise each \n becomes &lt;br /&gt;, so a \r\n
        /// line end keeps its \r before the tag.
        /// </summary>
        private string NormalizeToHTML(string s) {
            if (string.IsNullOrEmpty(s)) return null;
            return s.Replace("\n", "<br />");
        }

        /// <summary>
        /// The policy name is the part of AccountName before the first '@': sales@abc gives sales.
        /// That short name and the caller's domain then select the policy's filter lines in
        /// expmail.ini.
        /// </summary>
        private TorlaNor4GroupPolicy CreateTorlaNor4GroupPolicy(DataRow row, string domain, List<string> memberList) {
            int quotaLimitMailbox = 0;
            int quotaLimitThreshold = 0;
            int quotaLimitIncomingExternal = 0;
            int quotaLimitIncomingInternal = 0;
            int quotaLimitOutgoingExternal = 0;
            int quotaLimitOutgoingInternal = 0;

            SetQuotaLimitsGroupPolicy(row, row["AccountName"].ToString(), domain, out quotaLimitMailbox, out quotaLimitThreshold, out quotaLimitIncomingExternal, out quotaLimitIncomingInternal, out quotaLimitOutgoingExternal, out quotaLimitOutgoingInternal);
            TorlaNor4GroupPolicy grp = new TorlaNor4GroupPolicy();
            // The domain argument is not taken from this split; only s[0] is used.
            string[] s = row["AccountName"].ToString().Split(new char[] { '@' });
            grp.GroupPolicyName = s[0];
            grp.Description = row["DescriptionName"].ToString();
            grp.QuotaLimitMailbox = quotaLimitMailbox;
            grp.QuotaLimitWarningThreshold = quotaLimitThreshold;
            grp.QuotaLimitIncomingExternal = quotaLimitIncomingExternal;
            grp.QuotaLimitIncomingInternal = quotaLimitIncomingInternal;
            grp.QuotaLimitOutgoingExternal = quotaLimitOutgoingExternal;
            grp.QuotaLimitOutgoingInternal = quotaLimitOutgoingInternal;
            grp.DomainName = domain;
            grp.Members = memberList;

            //Message Tracking
            string trackTo = "";
            byte omitCCInOutgoing = 0;
            // The (string) cast throws on DBNull, so an empty AutoCC column ends the policy read.
            // OmitCC is passed on as its byte value here, whereas the user object gets a bool.
            trackTo = (string)row["AutoCC"];
            omitCCInOutgoing = Convert.ToByte(row["OmitCC"]);
            grp.Message_Tracking_Track_To = trackTo;
            grp.Message_Tracking_GroupOmitCC = omitCCInOutgoing;

            //Filtering
            grp.Attachment_Filter_Words = GetAttachmentFilteringGroupPolicy(s[0], domain);
            grp.Domain_Filter_Words = GetDomainFilteringGroupPolicy(s[0], domain);

            return grp;
        }

        /// <summary>
        /// For 4.x, the folders are the table names of the user's mail database. For other versions
        /// they are Inbox plus the subdirectory names of the user's folder.
        /// </summary>
        public List<string> GetUserFolders(TorlaNor4User user) {
            List<string> folderList = new List<string>();
            if (GetVersion().StartsWith("4")) //4.x
            {
                DbReader db = null;
                try {
                    // Only FileNotFoundException is caught, and it gives an empty list; any other
                    // error while building the reader reaches the caller.
                    db = GetDbReader(user);
                }
                catch (FileNotFoundException fnfex) {
                    System.Diagnostics.Trace.WriteLine(fnfex.Message);
                    return folderList; //Missing MDB File
                }

                DataTable dtTable = db.GetTableList();
                // A null table list is turned into an exception instead of an empty result.
                if (dtTable == null) throw new Exception("Database is down");

                foreach (DataRow dr1 in dtTable.Rows) {
                    string table = null;
                    string table_type = null;
                    try {
                        table = dr1["TABLE_NAME"].ToString();
                        table_type = dr1["TABLE_TYPE"].ToString();
                    }
                    catch (Exception del) {
                        System.Diagnostics.Trace.WriteLine(del.Message);
                    }

                    try {
                        // Only entries whose TABLE_TYPE is TABLE, compared ignoring case, count as
                        // folders, so entries of other types such as VIEW or SYSTEM TABLE are left
                        // out.
                        if (string.Compare(table_type, "TABLE", true) == 0) {
                            // Names from the ODBC store are decoded: Sent_20_Items becomes Sent
                            // Items, matching the encoding GetMailFiles applies when it queries
                            // the folder.
                            if (db is OdbcReader) {
                                folderList.Add(this.ConvertSQLNamingToNormal(table));
                            }
                            else {
                                folderList.Add(table);
                            }
                        }
                    }
                    catch (Exception exc) {
                        System.Diagnostics.Trace.WriteLine(exc.Message);
                    }
                }

            }
            else {//3.x
                // Inbox is always listed first and stands for the user folder itself in
                // GetMailFiles. If the directory is missing, the error is ignored and only Inbox
                // is returned.
                folderList.Add("Inbox");
                try {
                    string path = string.Format(Path.Combine("{0}", "users", "{1}", "{2}"), TorlaNor4InstallationPath, user.DomainName, user.AccountName);
                    var userDir = new DirectoryInfo(path);
                    foreach (var dir in userDir.GetDirectories()) {
                        folderList.Add(dir.Name);
                    }
                }
                catch {
                }
            }

            return folderList;
        }

        /// <summary>
        /// Returns the messages of one folder with their flags. For 4.x the paths and flags come
        /// from the folder's table; for other versions they come from *.tmp files and their sibling
        /// INI files.
        /// </summary>
        public List<ITorlaNor5Mail> GetMailFiles(TorlaNor4User user, string folderName) {
            List<ITorlaNor5Mail> emailList = new List<ITorlaNor5Mail>();
            if (GetVersion().StartsWith("4")) //4.x
            {
                DbReader db = null;
                try {
                    db = GetDbReader(user);
                }
                catch (FileNotFoundException fnfex) {
                    System.Diagnostics.Trace.WriteLine(fnfex.Message);
                    return emailList; //Missing MDB File
                }

                string sql = null;
                DataTable dt = null;

                try {
                    // Access tables are queried by the plain folder name, while ODBC tables use
                    // the encoded name, so Sent Items is queried as [Sent_20_Items]. Rows come
                    // back in UID order.
                    sql = string.Format(@"SELECT * FROM [{0}] ORDER BY {1}", (db is AccessReader) ? folderName : this.ConvertNormalToSQLNaming(folderName), "UID");
                    dt = db.GetDataTable(sql, folderName);
                    if (dt == null) return emailList;

                    foreach (DataRow dr in dt.Rows) {
                        string file = null;
                        if (db is AccessReader) {
                            if (folderName == "Inbox") {
                                file = m_torlanor4Path + dr["File"].ToString().TrimStart(new char[] { '.' });
                            }
                            else file = dr["File"].ToString().TrimStart(new char[] { '.' });
                            if (!File.Exists(file)) {
                                int position = file.IndexOf(@"\users\" + user.DomainName + "\\" + user.AccountName);
                                if (position != -1) file = m_torlanor4Path + file.Substring(position);
                            }
                            // A non-int Flag throws into the catch below. That stops the folder
                            // and returns the mails read so far.
                            // The stored paths are Windows paths.
                            file = file.Replace('\\', Path.DirectorySeparatorChar);
                            TorlaNor4Mail m = new TorlaNor4Mail(file, (int)dr["Flag"]);
                            emailList.Add(m);
                        }
                        else {
                            // ODBC rows use the FileName column, and only paths starting with '.'
                            // are made absolute; the Inbox special case does not apply to them.
                            file = dr["FileName"].ToString();
                            if (dr["FileName"].ToString().StartsWith(".")) file = m_torlanor4Path + file.TrimStart(new char[] { '.' });
                            if (!File.Exists(file)) {
                                int position = file.IndexOf(@"\users\" + user.DomainName + "\\" + user.AccountName);
                                if (position != -1) file = m_torlanor4Path + file.Substring(position);
                            }
                            // The stored paths are Windows paths.
                            file = file.Replace('\\', Path.DirectorySeparatorChar);
                            TorlaNor4Mail m = new TorlaNor4Mail(file, (int)dr["Flag"]);
                            emailList.Add(m);
                        }
                    }
                }
                catch (Exception ex) {

                    // A failing row ends the loop but keeps the mails already added, since the
                    // catch only traces the message.
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
            else {//Version 3.x
                try {
                    // For versions other than 4.x, Inbox is the account folder itself and any
                    // other folder is a subdirectory of it.
                    string path =
                        (folderName != "Inbox") ?
                        string.Format(Path.Combine("{0}", "users", "{1}", "{2}", "{3}"), TorlaNor4InstallationPath, user.DomainName, user.AccountName, folderName) :
                        string.Format(Path.Combine("{0}", "users", "{1}", "{2}"), TorlaNor4InstallationPath, user.DomainName, user.AccountName);
                    var userDir = new DirectoryInfo(path);
                    // Each *.tmp file is one message, and its flags live in a sibling file that
                    // has the same name with an INI extension.
                    foreach (var file in userDir.GetFiles("*.tmp")) {
                        TorlaNor4Mail currEmail = new TorlaNor4Mail(file.FullName);

                        //load if exist so that we can read out the flags
                        var dic = new System.Collections.Generic.Dictionary<string, string>();
                        // Drops the last three characters and appends INI, so 00012.tmp gives
                        // 00012.INI.
                        string iniFileName = file.FullName.Substring(0, file.FullName.Length - 3) + "INI";
                        if (File.Exists(iniFileName)) {
                            using (StreamReader sr = new StreamReader(iniFileName)) {
                                String line;
                                while ((line = sr.ReadLine()) != null) {
                                    string[] currLine = line.Split(new char[] { '=' });
                                    if (currLine.Length == 2) {
                                        // Lines without exactly one '=' are skipped. A repeated
                                        // key makes Dictionary.Add throw, which ends the whole
                                        // folder through the outer catch.
                                        dic.Add(currLine[0].Trim(), currLine[1].Trim());
                                    }
                                }
                            }
                        }
                        // A flag counts as on only when its key is present and is not "0". A
                        // missing INI therefore leaves every flag off.
                        currEmail.Deleted = (dic.ContainsKey("Deleted") && dic["Deleted"] != "0") ? true : false;
                        currEmail.Draft = (dic.ContainsKey("Draft") && dic["Draft"] != "0") ? true : false;
                        currEmail.Flagged = (dic.ContainsKey("Flagged") && dic["Flagged"] != "0") ? true : false;
                        currEmail.Forwarded = (dic.ContainsKey("Forwarded") && dic["Forwarded"] != "0") ? true : false;
                        currEmail.HasAttachment = (dic.ContainsKey("Attachment") && dic["Attachment"] != "0") ? true : false;
                        currEmail.Recent = (dic.ContainsKey("Recent") && dic["Recent"] != "0") ? true : false;
                        currEmail.Replied = (dic.ContainsKey("Answered") && dic["Answered"] != "0") ? true : false;
                        // Unread is the inverse of Seened and is set only when that key is present
                        // with the value 0, so a missing Seened key counts as read.
                        currEmail.Unread = (dic.ContainsKey("Seened") && dic["Seened"] == "0") ? true : false;
                        if (dic.ContainsKey("Priority")) {
                            switch (dic["Priority"]) {
                                case "0":
                                    currEmail.Priority = MailPriority.Normal;
                                    break;
                                case "1":
                                    currEmail.Priority = MailPriority.High;
                                    break;
                                // Priorities other than 0 and 1 leave Priority at whatever the
                                // TorlaNor4Mail constructor set.
                                default:
                                    break;
                            }
                        }
                        else currEmail.Priority = MailPriority.Normal;
                        emailList.Add(currEmail);
                    }
                }
                catch (Exception ex) {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }

            }

            return emailList;
        }

        /// <summary>
        /// Reads the user's addrbook.ini. Each entry in the Users section names a further section
        /// that holds that contact's Field=Value lines, and each entry yields one contact.
        /// </summary>
        public List<ITorlaNor5Contact> GetContactFiles(TorlaNor4User user, string folderName) {
            List<ITorlaNor5Contact> contactList = new List<ITorlaNor5Contact>();
            string file = string.Format(Path.Combine("{0}", "users", "{1}", "{2}", "addrbook.ini"), m_torlanor4Path, user.DomainName, user.AccountName);
            IniReader reader = new IniReader(file);

            List<string> usersSectionData = new List<string>();
            reader.GetSectionData("Users", ref usersSectionData);
            foreach (string userRecord in usersSectionData) {
                if (!string.IsNullOrEmpty(userRecord)) {
                    try {
                        // Only the text before the first '=' is used, as the name of the contact's
                        // section.
                        string[] userRecordElements = userRecord.Split(new char[] { '=' });
                        TorlaNor4Contact newContact = new TorlaNor4Contact();
                        List<string> contactProperties = new List<string>();
                        reader.GetSectionData(userRecordElements[0], ref contactProperties);
                        foreach (string property in contactProperties) {
                            if (!string.IsNullOrEmpty(property)) {
                                try {
                                    // A value that contains '=' is cut at it, since only prop[1]
                                    // is used. A line without any '=' throws on prop[1] and is
                                    // traced as a field format error.
                                    string[] prop = property.Split(new char[] { '=' });
                                    switch (prop[0]) {
                                        case "EmailAddress"://
                                            newContact.Email = prop[1];
                                            break;
                                        case "FirstName"://
                                            newContact.FirstName = prop[1];
                                            // FullName is rebuilt on both name fields, so with
                                            // both present it ends as "First Last" in either
                                            // order. With only a first name it keeps a trailing
                                            // space, and with only a last name a leading one.
                                            newContact.FullName = newContact.FirstName + " " + newContact.LastName;
                                            break;
                                        case "LastName"://
                                            newContact.LastName = prop[1];
                                            newContact.FullName = newContact.FirstName + " " + newContact.LastName;
                                            break;
                                        case "HomeStreet":
                                            // Address objects are created on the first field that
                                            // needs one; HomeInfo and BusinessInfo themselves are
                                            // used without a null check.
                                            if (newContact.HomeInfo.Address == null) newContact.HomeInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.HomeInfo.Address.Street = prop[1];
                                            break;
                                        case "HomeCity":
                                            if (newContact.HomeInfo.Address == null) newContact.HomeInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.HomeInfo.Address.City = prop[1];
                                            break;
                                        case "HomeState":
                                            if (newContact.HomeInfo.Address == null) newContact.HomeInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.HomeInfo.Address.State = prop[1];
                                            break;
                                        case "HomeCode":
                                            if (newContact.HomeInfo.Address == null) newContact.HomeInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.HomeInfo.Address.PostalCode = prop[1];
                                            break;
                                        case "HomeCountry":
                                            if (newContact.HomeInfo.Address == null) newContact.HomeInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.HomeInfo.Address.Country = prop[1];
                                            break;
                                        case "HomePhone":
                                            if (newContact.HomeInfo.Address == null) newContact.HomeInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.HomeInfo.Phone = prop[1];
                                            break;
                                        // Some fields cross sections: HomePager fills the business
                                        // pager, and BusiCellular fills the personal mobile
                                        // number.
                                        case "HomePager":
                                            newContact.BusinessInfo.Pager = prop[1];
                                            break;
                                        case "HomeFax":
                                            newContact.HomeInfo.Fax = prop[1];
                                            break;
                                        case "BusiName":
                                            newContact.BusinessInfo.Company = prop[1];
                                            break;
                                        case "BusiStreet":
                                            if (newContact.BusinessInfo.Address == null) newContact.BusinessInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.BusinessInfo.Address.Street = prop[1];
                                            break;
                                        case "BusiCity":
                                            if (newContact.BusinessInfo.Address == null) newContact.BusinessInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.BusinessInfo.Address.City = prop[1];

                                            break;
                                        case "BusiState":
                                            if (newContact.BusinessInfo.Address == null) newContact.BusinessInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.BusinessInfo.Address.State = prop[1];
                                            break;
                                        case "BusiCode":
                                            if (newContact.BusinessInfo.Address == null) newContact.BusinessInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.BusinessInfo.Address.PostalCode = prop[1];
                                            break;
                                        case "BusiCountry":
                                            if (newContact.BusinessInfo.Address == null) newContact.BusinessInfo.Address = new TaldaTec.TorlaNor.Config.TorlaNorPhysicalAddress();
                                            newContact.BusinessInfo.Address.Country = prop[1];

                                            break;
                                        case "BusiPhone":
                                            newContact.BusinessInfo.Phone = prop[1];
                                            break;
                                        case "BusiCellular":
                                            newContact.PersonalInfo.Mobile = prop[1];
                                            break;
                                        case "BusiFax":
                                            newContact.BusinessInfo.Fax = prop[1];
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                catch (Exception ex) {
                                    System.Diagnostics.Trace.WriteLine(" -- Incorrect addressbook field format -- " + ex.Message);
                                }
                            }
                        }
                        // The contact is added even when none of its lines matched a known field.
                        contactList.Add(newContact);
                    }
                    catch (Exception ex) {
                        System.Diagnostics.Trace.WriteLine(" -- Incorrect email field format -- " + ex.Message);
                    }
                }
            }
            return contactList;
        }

        /// <summary>
        /// Each line of the Groups section is Name=member,member,... and yields one distribution
        /// list. Every member becomes a contact whose e-mail is the trimmed text and whose first
        /// and full names are the part before '@', so team=a@abc, b@abc gives list team with
        /// members a and b.
        /// </summary>
        public List<TorlaNor4DistributionList> GetContactGroups(TorlaNor4User user, string folderName) {
            List<TorlaNor4DistributionList> contactGroupList = new List<TorlaNor4DistributionList>();
            string file = string.Format(Path.Combine("{0}", "users", "{1}", "{2}", "addrbook.ini"), m_torlanor4Path, user.DomainName, user.AccountName);
            IniReader reader = new IniReader(file);
            List<string> groupsSectionData = new List<string>();
            reader.GetSectionData("Groups", ref groupsSectionData);
            foreach (string groupRecord in groupsSectionData) {
                if (!string.IsNullOrEmpty(groupRecord)) {
                    TorlaNor4DistributionList contactGroup = null;
                    try {
                        contactGroup = new TorlaNor4DistributionList();
                        // A line without '=' throws here, and the whole list is skipped with a
                        // trace. Only the text between the first and a possible second '=' is read
                        // as members.
                        string[] memberList = groupRecord.Split(new char[] { '=' })[1].Split(new char[] { ',' });
                        contactGroup.Name = groupRecord.Split(new char[] { '=' })[0];
                        foreach (string membersString in memberList) {
                            try {
                                TorlaNor4Contact currMember = new TorlaNor4Contact();
                                currMember.Email = membersString.Trim();
                                currMember.FirstName = membersString.Split(new char[] { '@' })[0].Trim();
                                currMember.FullName = currMember.FirstName;
                                contactGroup.AddMember(currMember);
                            }
                            catch {
                                System.Diagnostics.Trace.WriteLine(string.Format(" error with member {0} in the distribution list of {1}", membersString, user.AccountName));
                            }
                        }
                        contactGroupList.Add(contactGroup);
                    }
                    catch {
                        System.Diagnostics.Trace.WriteLine(
                        string.Format(" error in the distribution list of {0}", user.AccountName));
                    }


                }
            }
            return contactGroupList;
        }

        private DbReader GetDbReader(TorlaNor4User user) {
            string connString = null;
            DbReader db = null;

            IniReader reader = new IniReader(m_expmailini);

            // A SQLType of 1 under either key casing selects the ODBC store; any other value uses
            // the per-user Mail.mdb file.
            if (reader.ReadInteger("System", "SQLType") == 1 || reader.ReadInteger("System", "sqltype") == 1) {
                //SQL Server
                // Get the mdb file name
                connString = string.Format(@"{0}@{1}@{2}", m_datasourceName, this.ConvertNormalToSQLNaming(user.DomainName), this.ConvertNormalToSQLNaming(user.AccountName));
                db = new OdbcReader(m_datasourceName, connString);
            }
            else {
                //MSAccess
                // Get the mdb file name
                connString = string.Format(Path.Combine("{0}", "users", "{1}", "{2}", "Mail.mdb"), m_torlanor4Path, user.DomainName, user.AccountName);
                db = new AccessReader(connString);
            }

            return db;
        }

        /// <summary>
        /// Encodes space, '-' and '.' so that a name can be used as an SQL table or account name:
        /// "a-b.c d" becomes "a_2d_b_2e_c_20_d". No replacement produces another rule's character,
        /// so the order of the rules does not matter.
        /// </summary>
        private string ConvertNormalToSQLNaming(string value) {
            NameValueCollection ruleList = new NameValueCollection();
            ruleList.Add(" ", "_20_");
            ruleList.Add("-", "_2d_");
            ruleList.Add(".", "_2e_");
            foreach (string rule in ruleList.Keys) {
                value = value.Replace(rule, ruleList[rule]);
            }

            return value;
        }


        /// <summary>
        /// Reverses the encoding. A name that already contained a sequence such as _20_ before
        /// encoding is decoded as well, so "a_20_b" comes back as "a b".
        /// </summary>
        private string ConvertSQLNamingToNormal(string value) {
            NameValueCollection ruleList = new NameValueCollection();
            ruleList.Add("_20_", " ");
            ruleList.Add("_2d_", "-");
            ruleList.Add("_2e_", ".");
            foreach (string rule in ruleList.Keys) {
                value = value.Replace(rule, ruleList[rule]);
            }

            return value;
        }

        /// <summary>
        /// Get TorlaNor 4 installation folder
        /// </summary>
        /// <returns></returns>
        public string GetTorlaNor4InstallationFolder() {
            try {
                // OpenSubKey returns null for a missing key. A missing SOFTWARE or TaldaTec! key
                // throws a NullReferenceException, which is turned into null, the same result as a
                // missing TorlaNor key.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("TaldaTec!").OpenSubKey("TorlaNor");
                if (key == null) return null;
                // A missing InstalledPath value is cast to null, and GetDirectoryName(null)
                // returns null as well. Otherwise the last part of the path is dropped:
                // C:\Srv\bin\server.exe gives C:\Srv\bin.
                string torlanorPath = (string)key.GetValue("InstalledPath");
                //To get the parent folder
                return System.IO.Path.GetDirectoryName(torlanorPath);
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// Get Path to expmail.ini
        /// </summary>
        /// <returns></returns>
        public string GetTorlaNor4INIPath() {
            // expmail.ini is always taken from the Windows folder, named by the windir variable
            // (unset: the current folder).
            return Path.Combine(Environment.GetEnvironmentVariable("windir") ?? "", "expmail.ini");
        }

        /// <summary>
        /// The one settings object is passed to each private reader through a different interface.
        /// Each section is wrapped in its own try, so the sections that follow still run after a
        /// failure.
        /// </summary>
        public TorlaNor4SystemSettings GetSystemSettings() {
            TorlaNor4SystemSettings systemSettings = new TorlaNor4SystemSettings();
            try {
                GetIMAPServerSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting IMAPServerSettings " + ex.Message);
            }
            try {
                GetPOP3ServerSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting POP3ServerSettings " + ex.Message);
            }
            try {
                GetPOP3DownloadSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting POP3DownloadSettings " + ex.Message);
            }
            try {
                GetPOP3DownloadScheduleSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting POP3DownloadScheduleSettings " + ex.Message);
            }
            try {
                GetSMTPServerSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting SMTPServerSettings " + ex.Message);
            }
            try {
                GetSMTPRelaySettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting SMTPRelayListSettings " + ex.Message);
            }
            try {
                GetSMTPSecuritySettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting SMTPSecuritySettings " + ex.Message);
            }
            try {
                GetSMTPDomainAliasingSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting SMTPDomainAliasingSettings " + ex.Message);
            }
            try {
                GetSMTPGatewaySettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting SMTPGatewaySettings " + ex.Message);
            }
            try {
                GetMessageTrackingSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting MessageTrackingSettings " + ex.Message);
            }
            try {
                GetAntispamSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting AntiSpamSettings " + ex.Message);
            }
            try {
                GetMiscellaneousSettings(systemSettings);
            }
            catch (Exception ex) {
                System.Diagnostics.Trace.WriteLine("  Error while getting MiscellaneousSettings " + ex.Message);
            }
            return systemSettings;
        }

        /// <summary>
        /// Takes the DomainName of the first row that the unordered query returns, so the result
        /// depends on the database's row order. An empty table or a failed query gives an empty
        /// string.
        /// </summary>
        public string GetDefaultDomain() {
            string sql = @"SELECT DomainName FROM [User]";

            DbReader reader = null;
            // always access to get the list of user first
            reader = new AccessReader(m_configMdbPath);
            DataTable dt = null;
            try {
                dt = reader.GetDataTable(sql, "UserConfiguration");
            }
            catch {
                return "";
            }

            if (dt == null) return "";

            try {
                // Rows[0] throws on an empty table, and the catch turns that into "".
                return dt.Rows[0].ItemArray[0].ToString();
            }
            catch {
                return "";
            }
        }

        /// <summary>
        /// Reads Version from the [Version] section on each call, and only an exception gives
        /// "4.x". Callers test StartsWith("4"), so any other value sends them down the 3.x
        /// branches.
        /// </summary>
        public string GetVersion() {
            try {
                IniReader reader = new IniReader(m_expmailini);
                string version = reader.ReadString("Version", "Version");
                return version;
            }
            catch {
                return "4.x";
            }
        }

        /// <summary>
        /// Only the port comes from the INI; the limit of 50 connections and the timeout of 60 are
        /// fixed values.
        /// </summary>
        private void GetIMAPServerSettings(ITorlaNor5SystemIMAPServerSettings iTorlaNor5SystemIMAPServerSettings) {
            IniReader reader = new IniReader(m_expmailini);
            int imap4PORT = reader.ReadInteger("System", "IMAP4Port");
            iTorlaNor5SystemIMAPServerSettings.IMAPServerPort = new System.Collections.Generic.List<ushort>();
            // The unchecked ushort cast wraps values outside 0 to 65535, so 70000 becomes 4464.
            // The POP3 and SMTP ports are cast the same way.
            iTorlaNor5SystemIMAPServerSettings.IMAPServerPort.Add((ushort)imap4PORT);
            iTorlaNor5SystemIMAPServerSettings.IMAPServerMaxConnections = 50;
            iTorlaNor5SystemIMAPServerSettings.IMAPServerTimeOut = 60;
        }

        private void GetPOP3ServerSettings(ITorlaNor5SystemPOP3ServerSettings iTorlaNor5SystemPOP3ServerSettings) {
            IniReader reader = new IniReader(m_expmailini);
            int pop3PORT = reader.ReadInteger("System", "POP3Port");
            iTorlaNor5SystemPOP3ServerSettings.POP3ServerPort = new System.Collections.Generic.List<ushort>();
            iTorlaNor5SystemPOP3ServerSettings.POP3ServerPort.Add((ushort)pop3PORT);
            iTorlaNor5SystemPOP3ServerSettings.POP3ServerMaxConnections = 50;
            iTorlaNor5SystemPOP3ServerSettings.POP3ServerTimeOut = 60;
        }

        private void GetPOP3DownloadSettings(ITorlaNor5SystemPOP3DownloadSettings iTorlaNor5SystemPOP3DownloadSettings) {
            IniReader reader = new IniReader(m_expmailini);
            int tempPOP3DownloadMaxConcurrentConnections = reader.ReadInteger("System", "POP3ProxyMaxThreads");
            // Zero counts as unset: a POP3Retry of 0 gives 3 retries, and a POP3RetryTime of 0
            // gives 60.
            int tempPOP3DownloadConnectionRetry = (reader.ReadInteger("System", "POP3Retry") == 0) ? 3 : reader.ReadInteger("System", "POP3Retry");
            int tempPOP3DownloadRetryTime = (reader.ReadInteger("System", "POP3RetryTime") == 0) ? 60 : reader.ReadInteger("System", "POP3RetryTime");
            string tempPOP3DownloadFieldsToParse = (reader.ReadString("System", "POP3Scan") == "") ? "to,cc,received,x-rcpt-to,bcc" : reader.ReadString("System", "POP3Scan");
            int tempPOP3DownloadNoOfMessages = reader.ReadInteger("System", "NoOfMessagesToDownload");
            // Any nonzero value of POP3ProxyDuplicateCheck turns the message ID duplicate check
            // on.
            bool tempPOP3DownloadUsedMsgIDFor3Xcompatibility = (reader.ReadInteger("System", "POP3ProxyDuplicateCheck") == 0) ? false : true;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadTimeOut = 60;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadMaxConcurrentConnections = tempPOP3DownloadMaxConcurrentConnections;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadConnectionRetry = tempPOP3DownloadConnectionRetry;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadRetryTime = tempPOP3DownloadRetryTime;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadFieldsToParse = tempPOP3DownloadFieldsToParse;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadNoOfMessages = tempPOP3DownloadNoOfMessages;
            iTorlaNor5SystemPOP3DownloadSettings.POP3DownloadMsgIDDuplicateCheck = tempPOP3DownloadUsedMsgIDFor3Xcompatibility;
        }

        /// <summary>
        /// Turns each UUCPSchedule line, key=words separated by single spaces, into a schedule
        /// rule. The first word is the day, and a second word of EVERY makes an interval rule; any
        /// other second word makes a fixed-time rule.
        /// </summary>
        private void GetPOP3DownloadScheduleSettings(ITorlaNor5SystemPOP3DownloadScheduleSettings iTorlaNor5SystemPOP3DownloadScheduleSettings) {
            IniReader reader = new IniReader(m_expmailini);
            System.Collections.Generic.List<string> tempUUCPSchedule = new System.Collections.Generic.List<string>();
            reader.GetSectionData("UUCPSchedule", ref tempUUCPSchedule);
            System.Collections.Generic.List<ITorlaNor5SystemScheduleRuleSettings> tempPOP3DownloadSchedule = new System.Collections.Generic.List<ITorlaNor5SystemScheduleRuleSettings>();
            foreach (string currRuleString in tempUUCPSchedule) {
                try {
                    if (!string.IsNullOrEmpty(currRuleString) && !string.IsNullOrEmpty(currRuleString.Trim())) //IGNORE EMPTY SPACE
                    {
                        TorlaNor4SystemScheduleRuleSettings currSchedule = new TorlaNor4SystemScheduleRuleSettings();
                        string[] ruleList = currRuleString.Split(new char[] { '=' });
                        // Only the text between the first and second '=' is used, and it is split
                        // on single spaces, so doubled spaces shift the word positions.
                        string[] rule = ruleList[1].Split(new char[] { ' ' });

                        switch (rule[0]) {
                            case "SUNDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Sunday; break;
                            case "MONDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Monday; break;
                            case "TUESDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Tuesday; break;
                            case "WEDNESDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Wednesday; break;
                            case "THURSDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Thursday; break;
                            case "FRIDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Friday; break;
                            case "SATURDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Saturday; break;
                            // WEEKENDS is mapped to Sunday only. Unknown day names leave the day
                            // at the object's default.
                            case "WEEKENDS": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Sunday; break;
                            case "EVERYDAY": currSchedule.ScheduleRuleDay = ScheduleRuleDay.Everyday; break;
                            default: break;
                        }
                        switch (rule[1]) {
                            case "EVERY":
                                currSchedule.ScheduleRuleType = ScheduleRuleType.Interval;
                                currSchedule.ScheduleRuleIntervalFrom = DateTime.Parse(rule[3]);
                                DateTime ruleInterval = DateTime.Parse(rule[2]);
                                // Example: with rule[2] = 00:30, rule[3] = 08:00 and rule[5] =
                                // 18:00, the interval is 30 * 60 = 1800 seconds, from 08:00 to
                                // 18:00; rule[4] is not read. DateTime.Parse of a bare time puts
                                // it on today's date, so only the time of day carries meaning.
                                currSchedule.ScheduleRuleIntervalInSeconds = ruleInterval.Hour * 60 * 60 + ruleInterval.Minute * 60 + ruleInterval.Second;
                                currSchedule.ScheduleRuleIntervalTo = DateTime.Parse(rule[5]);
                                break;
                            default:
                                // For a line whose words are FRIDAY, X and 23:00, the rule fires
                                // at 23:00.
                                currSchedule.ScheduleRuleType = ScheduleRuleType.FixedTime;
                                currSchedule.ScheduleRuleFixedTime = DateTime.Parse(rule[2]);
                                break;
                        }

                        currSchedule.ScheduleRuleStartImmediately = true;

                        // Lines that fail to parse are dropped silently by the catch below, and
                        // the remaining rules still load.
                        tempPOP3DownloadSchedule.Add(currSchedule);
                    }
                }
                catch {
                }
            }
            iTorlaNor5SystemPOP3DownloadScheduleSettings.POP3DownloadSchedule = tempPOP3DownloadSchedule;
        }

        /// <summary>
        /// Mode is 0 when RouteMailTo is empty, 2 when it is set and HybridGateway is 1, and 1 when
        /// it is set with any other HybridGateway value.
        /// </summary>
        private void GetSMTPServerSettings(ITorlaNor5SystemSMTPServerSettings iTorlaNor5SystemSMTPServerSettings) {
            IniReader reader = new IniReader(m_expmailini);
            int smtpPORT = reader.ReadInteger("System", "SMTPPort");

            string tempRouteMailTo = reader.ReadString("System", "RouteMailTo");
            int tempHybridGateway = reader.ReadInteger("System", "HybridGateway");

            int tempSMTPServerMode;
            // Comparing with "" means only an empty string selects mode 0.
            if (tempRouteMailTo != "") {
                tempSMTPServerMode = (tempHybridGateway == 1) ? 2 : 1;
            }
            else {
                tempSMTPServerMode = 0;
            }

            iTorlaNor5SystemSMTPServerSettings.SMTPServerMaxConnections = 100;
            iTorlaNor5SystemSMTPServerSettings.SMTPServerMode = (byte)tempSMTPServerMode;
            iTorlaNor5SystemSMTPServerSettings.SMTPServerPort = new System.Collections.Generic.List<ushort>();
            iTorlaNor5SystemSMTPServerSettings.SMTPServerPort.Add((ushort)smtpPORT);
        }

        /// <summary>
        /// Builds the catch-all rule for domain *, either as a DNS lookup rule holding the DNSIP
        /// value or as one route-to-remote entry built from RelayServer. When DomainRouting is 1,
        /// it then appends one rule per domain routing line.
        /// </summary>
        private void GetSMTPRelaySettings(ITorlaNor5SystemSMTPRelayListSettings iTorlaNor5SystemSMTPRelaySettings) {
            IniReader reader = new IniReader(m_expmailini);
            TorlaNor4SystemSMTPRelaySettings tempTorlaNor4SMTPRelaySettingsXML = new TorlaNor4SystemSMTPRelaySettings();
            string tempMXEnable = reader.ReadString("System", "MXEnable");
            string tempRelayServer = reader.ReadString("System", "RelayServer");
            string[] tempRelayServerArray = new string[] { "" };
            if (!string.IsNullOrEmpty(tempRelayServer)) {
                // RelayServer is host or host:port. Without a port the port is 0, and a port that
                // does not parse makes ushort.Parse throw out of the method before any relay list
                // is assigned.
                tempRelayServerArray = tempRelayServer.Split(':');
            }

            string tempPOP3AuthNeeded = reader.ReadString("System", "POP3AuthNeeded");
            string tempAuthNeeded = reader.ReadString("System", "AuthNeeded");
            string tempAuthLogin = reader.ReadString("System", "AuthLogin");
            string tempAuthPassword = reader.ReadString("System", "AuthPassword");
            string tempPOP3Server = reader.ReadString("System", "POP3ServerAuth");
            string[] tempPOP3ServerArray = new string[] { "" };
            // Only null is tested here, so an empty POP3ServerAuth splits into one empty host and
            // gives the POP port 110.
            if (tempPOP3Server != null) {
                tempPOP3ServerArray = tempPOP3Server.Split(':');
            }

            string tempRelayDNS = reader.ReadString("System", "DNSIP");
            string tempDomainRouting = reader.ReadString("System", "DomainRouting");
            int tempSMTPRelayOption = (tempMXEnable == "1") ? 2 : 1; //2 Use DNS Lookup, 1 Route email to remote server
            string _SMTPRelayDNSList = (tempMXEnable == "1") ? tempRelayDNS : "";
            string tempSMTPRelayToRemoteHost = tempRelayServerArray[0];
            ushort tempSMTPRelayToRemotePort = (tempRelayServerArray.Length > 1) ? ushort.Parse(tempRelayServerArray[1]) : (ushort)0;
            byte tempSMTPRelayToRemoteAuthType = 0;
            // Auth type: both flags 0 gives 0, AuthNeeded 1 gives 1 whatever the POP flag holds,
            // and AuthNeeded 0 with POP3AuthNeeded 1 gives 2. Any other mix, such as a missing
            // AuthNeeded, keeps 0.
            if (tempAuthNeeded == "0" && tempPOP3AuthNeeded == "0") {
                tempSMTPRelayToRemoteAuthType = 0; //Identity
            }
            else if (tempAuthNeeded == "1") {
                tempSMTPRelayToRemoteAuthType = 1; //SMTPAuth
            }
            else if (tempAuthNeeded == "0" && tempPOP3AuthNeeded == "1") {
                tempSMTPRelayToRemoteAuthType = 2; //POPLook
            }
            // The same login and password fill both the SMTP and the POP authentication fields.
            string tempSMTPRelayToRemoteSMTPAuthAccount = tempAuthLogin;
            string tempSMTPRelayToRemoteSMTPAuthPassword = tempAuthPassword;
            string tempSMTPRelayToRemotePOPAuthAccount = tempAuthLogin;
            string tempSMTPRelayToRemotePOPAuthPassword = tempAuthPassword;
            string tempSMTPRelayToRemotePOPAuthServer = tempPOP3ServerArray[0];
            ushort tempSMTPRelayToRemotePOPAuthPort = (tempPOP3ServerArray.Length > 1) ? ushort.Parse(tempPOP3ServerArray[1]) : (ushort)110;

            //Add Default Filter("*")

            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDomain = "*";
            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayOption = (byte)tempSMTPRelayOption;
            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayRouteToRemoteList = new System.Collections.Generic.List<ITorlaNor5SystemSMTPRelayRouteToRemoteSettings>();
            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDNSList = new System.Collections.Generic.List<string>();
            if (tempMXEnable != "1") {
                TorlaNor4SystemSMTPRelayRouteToRemoteSettings routeToRemote = new TorlaNor4SystemSMTPRelayRouteToRemoteSettings();
                routeToRemote.SMTPRelayToRemoteHost = tempSMTPRelayToRemoteHost;
                routeToRemote.SMTPRelayToRemotePort = tempSMTPRelayToRemotePort;
                routeToRemote.SMTPRelayToRemoteAuthType = tempSMTPRelayToRemoteAuthType;
                routeToRemote.SMTPRelayToRemoteSMTPAuthAccount = tempSMTPRelayToRemoteSMTPAuthAccount;
                routeToRemote.SMTPRelayToRemoteSMTPAuthPassword = tempSMTPRelayToRemoteSMTPAuthPassword;
                routeToRemote.SMTPRelayToRemoteUseSSL = false;
                routeToRemote.SMTPRelayToRemotePOPAuthAccount = tempSMTPRelayToRemotePOPAuthAccount;
                routeToRemote.SMTPRelayToRemotePOPAuthPassword = tempSMTPRelayToRemotePOPAuthPassword;
                routeToRemote.SMTPRelayToRemotePOPAuthServer = tempSMTPRelayToRemotePOPAuthServer;
                routeToRemote.SMTPRelayToRemotePOPAuthPort = tempSMTPRelayToRemotePOPAuthPort;
                routeToRemote.SMTPRelayToRemotePOPAuthUseSSL = false;
                tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayRouteToRemoteList.Add(routeToRemote);
            }
            else {
                if (tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDNSList == null) tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDNSList = new System.Collections.Generic.List<string>();
                tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDNSList.Add(_SMTPRelayDNSList);
            }
            iTorlaNor5SystemSMTPRelaySettings.SMTPRelayList = new System.Collections.Generic.List<ITorlaNor5SystemSMTPRelaySettings>();
            iTorlaNor5SystemSMTPRelaySettings.SMTPRelayList.Add(tempTorlaNor4SMTPRelaySettingsXML);

            // Each Domain Routing Filtering line is key=domain,host[:port] and becomes a rule of
            // its own with option 1, auth type 1 and a single route. For example,
            // r1=abc,mx.abc:2525 routes abc to mx.abc on port 2525.
            if (tempDomainRouting == "1") {
                //Get All Domain Filters
                System.Collections.Generic.List<string> tempFilter = new System.Collections.Generic.List<string>();
                reader.GetSectionData("Domain Routing Filtering", ref tempFilter);
                foreach (string currFilter in tempFilter) {
                    if (!string.IsNullOrEmpty(currFilter)) {
                        try {
                            string[] parsedFilter = currFilter.Split(new char[] { '=' });
                            string[] currDomainRouting = parsedFilter[1].Split(new char[] { ',' });
                            tempTorlaNor4SMTPRelaySettingsXML = new TorlaNor4SystemSMTPRelaySettings();
                            TorlaNor4SystemSMTPRelayRouteToRemoteSettings tempRouteToRemote = new TorlaNor4SystemSMTPRelayRouteToRemoteSettings();
                            // A host without a port, or one whose port does not parse, uses 25. A
                            // line with fewer than two comma fields throws and is traced and
                            // skipped.
                            if (currDomainRouting[1].IndexOf(':') == -1) {
                                tempRouteToRemote.SMTPRelayToRemoteHost = currDomainRouting[1];
                                tempRouteToRemote.SMTPRelayToRemotePort = 25;
                            }
                            else {
                                string[] tempForwardSMTPArray = currDomainRouting[1].Split(':');
                                tempRouteToRemote.SMTPRelayToRemoteHost = tempForwardSMTPArray[0];
                                try {
                                    tempRouteToRemote.SMTPRelayToRemotePort = ushort.Parse(tempForwardSMTPArray[1]);
                                }
                                catch {
                                    tempRouteToRemote.SMTPRelayToRemotePort = 25;
                                }
                            }
                            tempRouteToRemote.SMTPRelayToRemoteAuthType = 1;
                            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDNSList = new System.Collections.Generic.List<string>();
                            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayDomain = currDomainRouting[0];
                            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayOption = 1;
                            tempTorlaNor4SMTPRelaySettingsXML.SMTPRelayRouteToRemoteList.Add(tempRouteToRemote);
                            iTorlaNor5SystemSMTPRelaySettings.SMTPRelayList.Add(tempTorlaNor4SMTPRelaySettingsXML);
                        }
                        catch (Exception ex) {
                            System.Diagnostics.Trace.WriteLine("Error in Domain Routing Filtering format " + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SMTP auth is marked disabled unless SMTPAuthLoginEnable is exactly 1. SMTPForeignRelay 1
        /// maps to 0 and any other value to 1, and external relay is fixed at 3.
        /// </summary>
        private void GetSMTPSecuritySettings(ITorlaNor5SystemSMTPSecuritySettings iTorlaNor5SystemSMTPSecuritySettings) {
            IniReader reader = new IniReader(m_expmailini);
            bool tempSMTPSecurityDisableSMTPAuth = (reader.ReadInteger("System", "SMTPAuthLoginEnable")== 1) ? false : true;
            int tempSMTPForeignRelay = (reader.ReadInteger("System", "SMTPForeignRelay")== 1) ? 0 : 1;
            iTorlaNor5SystemSMTPSecuritySettings.SMTPSecurityDisableSMTPAuth = tempSMTPSecurityDisableSMTPAuth;
            iTorlaNor5SystemSMTPSecuritySettings.SMTPSecurityRelayExternal = 3;
            iTorlaNor5SystemSMTPSecuritySettings.SMTPSecurityRelayForeign = tempSMTPForeignRelay;
        }

        /// <summary>
        /// Each Domain line is alias=domain, and the lines are grouped by the domain on the right:
        /// x1=abc and x2=abc give one rule for abc with aliases x1 and x2.
        /// </summary>
        private void GetSMTPDomainAliasingSettings(ITorlaNor5SystemSMTPDomainAliasingSettings iTorlaNor5SystemSMTPDomainAliasingSettings) {
            IniReader reader = new IniReader(m_expmailini);
            System.Collections.Generic.List<string> tempOriginalAlias = new System.Collections.Generic.List<string>();
            reader.GetSectionData("Domain", ref tempOriginalAlias);
            System.Collections.Generic.List<ITorlaNor5SystemSMTPDomainAliasingRuleSettings> tempSMTPDomainAliasing = new System.Collections.Generic.List<ITorlaNor5SystemSMTPDomainAliasingRuleSettings>();
            foreach (string currEntry in tempOriginalAlias) {
                if (!string.IsNullOrEmpty(currEntry)) {
                    try {
                        string[] aliasEntry = currEntry.Split(new char[] { '=' });
                        string currDomain = aliasEntry[1];
                        string currAlias = aliasEntry[0];
                        bool domainIsFound = false;
                        foreach (ITorlaNor5SystemSMTPDomainAliasingRuleSettings theSMTPDomainAliasingRule in tempSMTPDomainAliasing) {
                            // Domains are compared case-sensitively, so abc and ABC become
                            // separate rules. A repeated alias is added only once.
                            if (theSMTPDomainAliasingRule.SMTPDomainAliasingRuleDomain == currDomain) {
                                domainIsFound = true;
                                if (!theSMTPDomainAliasingRule.SMTPDomainAliasingRuleAliases.Contains(currAlias)) {
                                    theSMTPDomainAliasingRule.SMTPDomainAliasingRuleAliases.Add(currAlias);
                                }
                                break;
                            }
                        }
                        if (!domainIsFound) {
                            System.Collections.Generic.List<string> currSMTPDomainAliasingList = new System.Collections.Generic.List<string>();
                            currSMTPDomainAliasingList.Add(currAlias);
                            TorlaNor4SystemSMTPDomainAliasingRuleSettings currSMTPDomainAliasingRule = new TorlaNor4SystemSMTPDomainAliasingRuleSettings();
                            currSMTPDomainAliasingRule.SMTPDomainAliasingRuleDomain = currDomain;
                            currSMTPDomainAliasingRule.SMTPDomainAliasingRuleAliases = currSMTPDomainAliasingList;
                            tempSMTPDomainAliasing.Add(currSMTPDomainAliasingRule);
                        }
                    }
                    catch (Exception ex) {
                        System.Diagnostics.Trace.WriteLine("Error in SMTPDomainAliasing list format " + ex.Message);
                    }
                }
            }
            iTorlaNor5SystemSMTPDomainAliasingSettings.SMTPDomainAliasing = tempSMTPDomainAliasing;
        }

        /// <summary>
        /// The verify option is 1 only when ForceCheckRCPTIsInternal is 1. aliases.txt in the
        /// installation folder supplies the user list, one trimmed entry per non-blank line, and
        /// without the file the list is empty.
        /// </summary>
        private void GetSMTPGatewaySettings(ITorlaNor5SystemSMTPGatewaySettings iTorlaNor5SystemSMTPGatewaySettings) {
            IniReader reader = new IniReader(m_expmailini);
            int tempSMTPGateVerifyEnableOption = (reader.ReadInteger("System", "ForceCheckRCPTIsInternal")== 1) ? 1 : 0; //0 Use DNS Lookup,1 Verify against the below userlist only
            System.Collections.Generic.List<string> tempSMTPGateUserList = new System.Collections.Generic.List<string>();
            // A null installation folder makes Path.Combine throw, and GetSystemSettings then
            // traces the error and skips this section.
            if (System.IO.File.Exists(Path.Combine(m_torlanor4Path, "aliases.txt"))) {
                using (System.IO.StreamReader r = new System.IO.StreamReader(Path.Combine(m_torlanor4Path, "aliases.txt"))) {
                    string currMember;
                    while ((currMember = r.ReadLine()) != null) {
                        currMember = currMember.Trim();
                        if (currMember != "")
                            tempSMTPGateUserList.Add(currMember);
                    }
                }
            }
            iTorlaNor5SystemSMTPGatewaySettings.SMTPGatewayVerifyUserList = tempSMTPGateUserList;
            iTorlaNor5SystemSMTPGatewaySettings.SMTPGatewayVerifyUsing = (byte)tempSMTPGateVerifyEnableOption;
        }

        /// <summary>
        /// Builds the system message tracking settings from expmail.ini. The custom folder stays
        /// empty and the style stays 0.
        /// </summary>
        private void GetMessageTrackingSettings(ITorlaNor5SystemMessageTrackingSettings iTorlaNor5SystemMessageTrackingSettings) {

            IniReader reader = new IniReader(m_expmailini);
            string trackCustomFolder = "";
            bool trackEnabled = false;
            bool trackIncomingExternal = false;
            bool trackIncomingInternal = false;
            bool trackOutgoingExternal = false;
            bool trackOutgoingInternal = false;
            byte trackStyle = 0;
            string trackTo = "";


            //get value
            trackTo = reader.ReadString("System", "AUTOCCTo");
            // Tracking is enabled only when AUTOCCTo is non-empty and AUTOCCEnable is "1"; without
            // a target, the target is stored as "".
            if (!string.IsNullOrEmpty(trackTo)) {

                if (reader.ReadString("System", "AUTOCCEnable") == "1")
                    trackEnabled = true;
            }
            else {
                trackTo = "";
            }
            trackIncomingExternal = true;
            trackOutgoingExternal = true;

            // The external directions are always on, while the internal directions follow
            // InternalAUTOCCEnable.
            if (reader.ReadString("System", "InternalAUTOCCEnable") == "1") {
                trackIncomingInternal = true;
                trackOutgoingInternal = true;
            }

            //output to settings
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Custom_Folder = trackCustomFolder;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Enabled = trackEnabled;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Incoming_External = trackIncomingExternal;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Incoming_Internal = trackIncomingInternal;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Outgoing_External = trackOutgoingExternal;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Outgoing_Internal = trackOutgoingInternal;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Style = trackStyle;
            iTorlaNor5SystemMessageTrackingSettings.Message_Tracking_Track_To = trackTo;

        }

        /// <summary>
        /// Starts from fixed defaults and lets specific INI values change them. Only the exact
        /// string tested for each key flips its flag, so a missing key keeps the default, and the
        /// date and outcome fields are always MinValue or null.
        /// </summary>
        private void GetAntispamSettings(ITorlaNor5AntiSpamSettings iTorlaNor5AntiSpamSettings) {
            IniReader reader = new IniReader(m_expmailini);
            //Declare Settings
            bool Enabled = true;
            System.DateTime Update_Last_Checked_Datetime = System.DateTime.MinValue;
            string Update_Last_Checked_Outcome = null;
            System.DateTime Update_DB_Lastmodifieddatetime = System.DateTime.MinValue;
            System.DateTime Update_VR_Lastmodifieddatetime = System.DateTime.MinValue;
            bool Update_Enabled = true;
            TorlaNor4SystemScheduleRuleSettings Update_Schedule = new TorlaNor4SystemScheduleRuleSettings();
            System.DateTime Subscription_Last_Checked_Datetime = System.DateTime.MinValue;
            string Subscription_Last_Checked_Outcome = null;
            bool Purge_Enabled = true;
            TorlaNor4SystemScheduleRuleSettings Purge_Schedule = new TorlaNor4SystemScheduleRuleSettings();
            bool Purge_Logging_Enabled = false;
            ushort Purge_Days_To_Keep = 7;
            bool Scan_Block_Russian = true;
            bool Scan_Block_Cjk = false;
            bool Scan_Allow_Non_Delivery = false;
            int Scan_Max_Size = 0;

            //Get Settings
            //get Spamdetect
            if (reader.ReadString("System", "Spamdetect") == "0") Enabled = false;

            //get SpamDisableDatabaseUpdate
            if (reader.ReadString("System", ";SpamDisableDatabaseUpdate") == "1") Update_Enabled = false;

            //get SpamDisablePurge
            if (reader.ReadString("System", "SpamDisablePurge") == "1") Purge_Enabled = false;

            //get SpamPurgeLog
            if (reader.ReadString("System", "SpamPurgeLog") == "1") Purge_Logging_Enabled = true;

            //get SpamDayPurge
            Purge_Days_To_Keep = (ushort)reader.ReadInteger("System", "SpamDayPurge", 7);

            //get SpamBlockRussian
            if (reader.ReadString("System", "SpamBlockRussian") == "0") Scan_Block_Russian = false;

            //get SpamBlockCJK
            if (reader.ReadString("System", "SpamBlockCJK") == "1") Scan_Block_Cjk = true;

            //get SpamAllowNonDelivery
            if (reader.ReadString("System", "SpamAllowNonDelivery") == "1") Scan_Allow_Non_Delivery = true;

            //get SpamMaxScanSize
            Scan_Max_Size = reader.ReadInteger("System", "SpamMaxScanSize");


            //get SchedTask
            string tempSpamUpdateSchedule = reader.ReadString("System", ";spamupdateschedule");
            // With no fixed update time, updates run every SpamUpdatePeriod minutes across the
            // whole day; the default of 15 gives 900 seconds between 00:00 and 23:59.
            if (string.IsNullOrEmpty(tempSpamUpdateSchedule)) {
                // The 15 is passed as the value to use when the key is missing.
                int SpamUpdatePeriod = reader.ReadInteger("System", "SpamUpdatePeriod", 15);

                Update_Schedule.ScheduleRuleType = ScheduleRuleType.Interval;
                Update_Schedule.ScheduleRuleStartImmediately = true;
                Update_Schedule.ScheduleRuleDay = ScheduleRuleDay.Everyday;
                Update_Schedule.ScheduleRuleIntervalInSeconds = SpamUpdatePeriod * 60;
                Update_Schedule.ScheduleRuleIntervalFrom = DateTime.Parse("00:00");
                Update_Schedule.ScheduleRuleIntervalTo = DateTime.Parse("23:59");
            }
            else {
                Update_Schedule.ScheduleRuleType = ScheduleRuleType.FixedTime;
                Update_Schedule.ScheduleRuleFixedTime = DateTime.Parse(tempSpamUpdateSchedule);
                Update_Schedule.ScheduleRuleStartImmediately = true;
                Update_Schedule.ScheduleRuleDay = ScheduleRuleDay.Everyday;
            }

            //get SchedTask2
            string tempPurgeSchedule = reader.ReadString("System", ";spampurgeschedule");
            if (string.IsNullOrEmpty(tempPurgeSchedule)) {
                // A positive SpamPurgePeriod gives an interval in minutes over the whole day, so
                // 60 gives 3600 seconds.
                int SpamPurgePeriod = reader.ReadInteger("System", "SpamPurgePeriod");
                if (SpamPurgePeriod > 0) {
                    Purge_Schedule.ScheduleRuleType = ScheduleRuleType.Interval;
                    Purge_Schedule.ScheduleRuleStartImmediately = true;
                    Purge_Schedule.ScheduleRuleDay = ScheduleRuleDay.Everyday;
                    Purge_Schedule.ScheduleRuleIntervalInSeconds = SpamPurgePeriod * 60;
                    Purge_Schedule.ScheduleRuleIntervalFrom = DateTime.Parse("00:00");
                    Purge_Schedule.ScheduleRuleIntervalTo = DateTime.Parse("23:59");

                }
                else {
                    // A zero or negative period falls back to one daily purge at 00:00.
                    Purge_Schedule.ScheduleRuleType = ScheduleRuleType.FixedTime;
                    Purge_Schedule.ScheduleRuleDay = ScheduleRuleDay.Everyday;
                    Purge_Schedule.ScheduleRuleFixedTime = DateTime.Parse("00:00");
                    Purge_Schedule.ScheduleRuleStartImmediately = true;
                }

            }
            else {
                Purge_Schedule.ScheduleRuleType = ScheduleRuleType.FixedTime;
                Purge_Schedule.ScheduleRuleDay = ScheduleRuleDay.Everyday;
                Purge_Schedule.ScheduleRuleFixedTime = DateTime.Parse(tempPurgeSchedule);
                Purge_Schedule.ScheduleRuleStartImmediately = true;
            }

            // Output settings
            iTorlaNor5AntiSpamSettings.Enabled = Enabled;
            // Both schedule objects are always assigned, even when updates or purges are disabled.
            iTorlaNor5AntiSpamSettings.Purge_Days_To_Keep = Purge_Days_To_Keep;
            iTorlaNor5AntiSpamSettings.Purge_Enabled = Purge_Enabled;
            iTorlaNor5AntiSpamSettings.Purge_Logging_Enabled = Purge_Logging_Enabled;
            iTorlaNor5AntiSpamSettings.Purge_Schedule = Purge_Schedule;
            iTorlaNor5AntiSpamSettings.Scan_Allow_Non_Delivery = Scan_Allow_Non_Delivery;
            iTorlaNor5AntiSpamSettings.Scan_Block_Cjk = Scan_Block_Cjk;
            iTorlaNor5AntiSpamSettings.Scan_Block_Russian = Scan_Block_Russian;
            iTorlaNor5AntiSpamSettings.Scan_Max_Size = Scan_Max_Size;
            iTorlaNor5AntiSpamSettings.Subscription_Last_Checked_Datetime = Subscription_Last_Checked_Datetime;
            iTorlaNor5AntiSpamSettings.Subscription_Last_Checked_Outcome = Subscription_Last_Checked_Outcome;
            iTorlaNor5AntiSpamSettings.Update_DB_Lastmodifieddatetime = Update_DB_Lastmodifieddatetime;
            iTorlaNor5AntiSpamSettings.Update_Enabled = Update_Enabled;
            iTorlaNor5AntiSpamSettings.Update_Last_Checked_Datetime = Update_Last_Checked_Datetime;
            iTorlaNor5AntiSpamSettings.Update_Last_Checked_Outcome = Update_Last_Checked_Outcome;
            iTorlaNor5AntiSpamSettings.Update_Schedule = Update_Schedule;
            iTorlaNor5AntiSpamSettings.Update_VR_Lastmodifieddatetime = Update_VR_Lastmodifieddatetime;
        }

        /// <summary>
        /// The HTTP proxy host and port are copied as strings without parsing.
        /// </summary>
        private void GetMiscellaneousSettings(ITorlaNor5SystemMiscellaneousSettings iTorlaNor5SystemMiscellaneousSettings) {
            IniReader reader = new IniReader(m_expmailini);
            iTorlaNor5SystemMiscellaneousSettings.HTTP_Proxy_Host = reader.ReadString("System", "HTTPProxyHost");
            iTorlaNor5SystemMiscellaneousSettings.HTTP_Proxy_Port = reader.ReadString("System", "HTTPProxyPort");
            // The default domain comes from config.mdb rather than the INI, so this section also
            // depends on the installation folder.
            iTorlaNor5SystemMiscellaneousSettings.Default_Domain = GetDefaultDomain();
        }
    }
}
