/*
 * Holds one level of a settings tree as a table of typed setting fields keyed by name, along with
 * the string constants that name each setting. Instances link into a parent/child hierarchy
 * through Parent, which keeps each parent's Children list in step. Subclasses register fields with
 * AddSettingField, and callers fetch them with GetSettingField, which returns null rather than
 * throwing on an unknown name or a mismatched value type. SetDefault checks the runtime level type
 * (system, domain, group policy or user) and runs the matching set of reset routines, each of
 * which fetches its fields by constant name and writes defaults through the field's own
 * SetDefault. As a MarshalByRefObject, an instance reached from another application domain is used
 * through a proxy rather than copied.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;

using TaldaTec;

namespace TaldaTec.TorlaNor.Config
{
    [Serializable]
    public partial class TorlaNorSettings : MarshalByRefObject
    {
        /// <summary>
        /// Every constant below is a setting name that is matched exactly and case-sensitively
        /// against the FieldName keys in m_SettingField, so a lookup succeeds only when a field was
        /// registered under the identical string.
        /// </summary>
        public const string MAILBOX_QUOTA = "MailBox Quota";
        public const string QUOTA_LIMITS_ACTION_MAILBOX = "MailBox Quota Limits Action";
        public const string MAILBOX_QUOTA_WARNING_THRESHOLD = "MailBox Quota Warning Threshold";
        public const string INCOMING_INTERNAL_LIMIT = "Incoming Internal Limit";
        public const string INCOMING_EXTERNAL_LIMIT = "Incoming External Limit";
        public const string OUTGOING_INTERNAL_LIMIT = "Outgoing Internal Limit";
        public const string OUTGOING_EXTERNAL_LIMIT = "Outgoing External Limit";
        public const string DOMAIN_MAILBOX_LIMIT = "Domain MailBox Quota Limit";
        public const string DOMAIN_SMTP_QUEUE_SIZE_LIMIT = "Domain SMTP Queue Size Limit";
        public const string DOMAIN_SMTP_QUEUE_COUNT_LIMIT = "Domain SMTP Queue Count Limit";

        /// <summary>
        /// Names one field whose value is a list of dictionary-valued fields, one per download
        /// account; SetDefaultPOP3DownloadAccount empties that list and its entries.
        /// </summary>
        public const string POP3_DOWNLOAD_ACCOUNT = "POP3 Download Account";
        #region POP3 Download Account
        public const string POP3_DOWNLOAD_ACCOUNT_ENABLED = "POP3 Download Account Enabled";
        public const string POP3_DOWNLOAD_ACCOUNT_USERNAME = "POP3 Download Account Username";
        public const string POP3_DOWNLOAD_ACCOUNT_PASSWORD = "POP3 Download Account Password";
        public const string POP3_DOWNLOAD_ACCOUNT_SERVER = "POP3 Download Account Server";
        public const string POP3_DOWNLOAD_ACCOUNT_PORT = "POP3 Download Account Port";
        public const string POP3_DOWNLOAD_ACCOUNT_SSL = "POP3 Download Account SSL";
        public const string POP3_DOWNLOAD_ACCOUNT_IGNORE_CERT_ERROR = "POP3 Download Account Ignore Cert Error";
        public const string POP3_DOWNLOAD_ACCOUNT_DELETE_OPTION = "POP3 Download Account Delete Option";
        public const string POP3_DOWNLOAD_ACCOUNT_PARSE_HEADERS = "POP3 Download Account Parse Headers";
        public const string POP3_DOWNLOAD_ACCOUNT_DESCRIPTION = "POP3 Download Account Description";
        public const string POP3_DOWNLOAD_ACCOUNT_DELETE_AFTER_NO_OF_DAYS = "POP3 Download Account Delete After No. Of Days";
        /// <summary>
        /// This name is a full sentence rather than a short label; lookups compare it verbatim, so
        /// it must be used unchanged wherever the field is registered or read.
        /// </summary>
        public const string POP3_DOWNLOAD_ACCOUNT_LAST_DOWNLOADED_MSG_UID = "The UID of the last message downloaded from this POP3 account";
        public const string POP3_DOWNLOAD_ACCOUNT_PARSE_DROP_NON_LOCAL_RECIPIENTS = "POP3 Download Account Parse Drop Non Local Recipients";
        #endregion

        /// <summary>
        /// FORWARDING names a container field; the three names after it are keys inside that
        /// field's dictionary value, which is how SetDefaultForwarding reads them.
        /// </summary>
        public const string FORWARDING = "Forwarding";
        public const string FORWARDING_ENABLED = "Forwarding Enabled";
        public const string FORWARDING_ADDRESS = "Forwarding Address";
        public const string FORWARDING_LEAVE_COPY = "Forwarding Leave Copy";

        /// <summary>
        /// Each auto-reply setting is its own top-level field, unlike forwarding, and
        /// SetDefaultAutoReply resets all eight together.
        /// </summary>
        public const string AUTOREPLY_ENABLED = "Autoreply Enabled";
        public const string AUTOREPLY_REPLY_DIRECT = "Autoreply Reply Direct";
        public const string AUTOREPLY_FREQUENCY = "Autoreply Frequency";
        public const string AUTOREPLY_SUBJECT = "Autoreply Subject";
        public const string AUTOREPLY_FROM = "Autoreply From";
        public const string AUTOREPLY_TO = "Autoreply To";
        public const string AUTOREPLY_MSG = "Autoreply Msg";
        public const string AUTOREPLY_ATTACHMENTS = "Autoreply Attachments";

        /// <summary>
        /// Reset by SetDefaultWebGeneral, which SetDefault runs on every level it handles, users
        /// included.
        /// </summary>
        public const string WEBMAIL_GEN_INITIAL_PAGE = "Webmail Gen Initial Page";
        public const string WEBMAIL_GEN_TIMEZONE = "Webmail Gen TimeZone";
        public const string WEBMAIL_GEN_SKIN = "Webmail Gen Skin";
        public const string WEBMAIL_GEN_LANGUAGE = "Webmail Gen Language";

        /// <summary>
        /// Reset by SetDefaultWebReading; WEBMAIL_READ_MSG_PER_PAGE is the only ushort field in
        /// this group, and the rest are byte or bool.
        /// </summary>
        public const string WEBMAIL_READ_MSG_PER_PAGE = "Webmail Read Msg Per Page";
        public const string WEBMAIL_READ_SORT_FIELD = "Webmail Read Sort Field";
        public const string WEBMAIL_READ_SORT_DIR = "Webmail Read Sort Dir";
        public const string WEBMAIL_READ_CHECK_FRE = "Webmail Read Check Fre";
        public const string WEBMAIL_READ_ALERT = "Webmail Read Alert";
        public const string WEBMAIL_READ_PRE_PANE_LOCATION = "Webmail Read Pre Pane Location";
        public const string WEBMAIL_READ_AUTO_PRE = "Webmail Read Auto Pre";
        public const string WEBMAIL_READ_PLAIN_TEXT = "Webmail Read Plain Text";
        public const string WEBMAIL_READ_DISP_IMG_ATT = "Webmail Read Disp Img Att";
        public const string WEBMAIL_READ_DISP_TXT_ATT = "Webmail Read Disp Txt Att";

        public const string WEBMAIL_SEND_DISP_NAME = "Webmail Send Disp Name";
        public const string WEBMAIL_SEND_REPLY_TO = "Webmail Send Reply To";
        public const string WEBMAIL_SEND_SAVE_TO_SENT_ITEMS = "Webmail Send Save To Sent Items";
        public const string WEBMAIL_SEND_AUTO_ADD_TO_ADDR_BOOK = "Webmail Send Auto Add To Addr Book";

        public const string WEBMAIL_COMP_DEF_ENCODING = "Webmail Comp Def Encoding";
        public const string WEBMAIL_COMP_FORMAT = "Webmail Comp Format";
        public const string WEBMAIL_COMP_FWD_ORG_ML = "Webmail Comp Fwd Org Ml";
        public const string WEBMAIL_COMP_FWD_INC = "Webmail Comp Fwd Inc";
        public const string WEBMAIL_COMP_SAVE_DRAFT_FRE = "Webmail Comp Save Draft Fre";

        public const string WEBMAIL_SIGN_TEXT = "Webmail Sign Text";

        public const string WEBMAIL_RRCPT_ACTION = "Webmail RRcpt Action";
        public const string WEBMAIL_RRCPT_REQ_FOR_RR = "Webmail RRcpt Req For RR";

        public const string WEBMAIL_MAINTENANCE_DEL_PERM = "Webmail Maintenance Del Perm";

        public const string SIGN_ENABLED = "Sign Enabled";
        public const string SIGN_TEXT = "Sign Text";
        public const string SIGN_PLAIN = "Sign Plain";

        public const string SMTP_RELAY = "SMTP Relay";
        public const string SMTP_RELAY_DOMAIN = "SMTP Relay Domain";
        public const string SMTP_RELAY_OPTION = "SMTP Relay Option";

        public const string SMTP_RELAY_ROUTE_TO_REMOTE_LIST = "SMTP Relay Route To List";

        public const string SMTP_RELAY_DNS_LIST = "SMTP Relay DNS List";

        public const string SMTP_RELAY_ROUTE_TO_REMOTE_HOST = "SMTP Relay Route To Remote Host";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_PORT = "SMTP Relay Route To Remote Port";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_AUTH_TYPE = "SMTP Relay Route To Remote Auth Type";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_ACCOUNT = "SMTP Relay Route To Remote SMTP Auth Account";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_AUTH_PASSWORD = "SMTP Relay Route To Remote SMTP Auth PAssword";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_USE_SSL = "SMTP Relay Route To Remote Use SSL";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_SMTP_IGNORE_CERT_ERROR = "SMTP Relay Route To Remote SMTP Ignore Cert Error";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_ACCOUNT = "SMTP Relay Route To Remote POP Auth Account";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PASSWORD = "SMTP Relay Route To Remote POP Auth Password";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_SERVER = "SMTP Relay Route To Remote POP Auth Server";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_PORT = "SMTP Relay Route To Remote POP Auth Port";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_USE_SSL = "SMTP Relay Route To Remote POP Auth Use SSL";
        public const string SMTP_RELAY_ROUTE_TO_REMOTE_POP_AUTH_IGNORE_CERT_ERROR = "SMTP Relay Route To Remote POP Auth Ignore Cert Error";

        public const string SCHEDULE_POP3DOWNLOAD = "Schedule POP3 Download";

        public const string SECURITY_TRUSTED_IP = "Security Trusted IP";

        public const string SMTP_SERVER_MODE = "SMTP Server Mode";
        public const string SMTP_SERVER_PORT = "SMTP Server Port";
        public const string SMTP_SERVER_TIME_OUT = "SMTP Server Time Out";
        public const string SMTP_SERVER_MAX_CONNECTIONS = "SMTP Server Max Connections";
        public const string SMTP_SERVER_SSL = "SMTP Server SSL";
        public const string SMTP_SERVER_SPOOL_PATH = "SMTP Server Spool Path";
        public const string SMTP_SERVER_SUPPORT_VRFY = "SMTP Server Support VRFY";
        public const string SMTP_SERVER_MAX_MAIL_SIZE = "SMTP Server Max Mail Size";

        public const string SMTP_DELIVERY_MAX_LOCAL_DELIVERY_THREADS = "SMTP Delivery Max Local Delivery Threads";
        public const string SMTP_DELIVERY_MAX_EXTERNAL_DELIVERY_THREADS = "SMTP Delivery Max External Delivery Threads";
        public const string SMTP_DELIVERY_RETRY_COUNT = "SMTP Delivery Retry Count";
        public const string SMTP_DELIVERY_RETRY_INTERVAL = "SMTP Delivery Retry Interval";
        public const string SMTP_DELIVERY_SCHEDULED = "SMTP Delivery Scheduled";

        public const string SMTP_DOMAIN_ALIASING = "SMTP Domain Aliasing";
        public const string SMTP_DOMAIN_ALIASING_RULE_DOMAIN = "SMTP Domain Aliasing Rule Domain";
        public const string SMTP_DOMAIN_ALIASING_RULE_ALIASES = "SMTP Domain Aliasing Rule Aliases";

        public const string SMTP_SECURITY_RELAY_EXTERNAL_MAILS_FOR = "SMTP Security Relay External Mails For";
        public const string SMTP_SECURITY_RELAY_FOREIGN_SENDER_ADDRESS = "SMTP Security Relay Foreign Address";
        public const string SMTP_SECURITY_DISABLE_SMTP_AUTH = "SMTP Security Disable SMTP Auth";

        public const string SMTP_GATEWAY_VERIFY_USING = "SMTP Gateway Verify Using";
        public const string SMTP_GATEWAY_VERIFY_USER_LIST = "SMTP Gateway Verify User List";

        public const string POP3_DOWNLOAD_MAX_CONCURRENT_DOWNLOAD = "POP3 Download Max Concurrent Download";
        public const string POP3_DOWNLOAD_CONNECTION_RETRY = "POP3 Download Connection Retry";
        public const string POP3_DOWNLOAD_RETRY_TIME = "POP3 Download Retry Time";
        public const string POP3_DOWNLOAD_TIME_OUT = "POP3 Download Time Out";
        public const string POP3_DOWNLOAD_FIELDS_TO_PARSE = "POP3 Download Fields To Parse";
        public const string POP3_DOWNLOAD_NO_OF_MESSAGES = "POP3 Download No Of Messages";
        public const string POP3_DOWNLOAD_MSG_ID_DUPLICATE_CHECK = "POP3 Download Msg ID Duplicate Check";

        public const string POP3_SERVER_PORT = "POP3 Server Port";
        public const string POP3_SERVER_MAX_CONNECTIONS = "POP3 Server Max Connections";
        public const string POP3_SERVER_TIME_OUT = "POP3 Server Time Out";
        public const string POP3_SERVER_SSL = "POP3 Server SSL";

        public const string IMAP_SERVER_PORT = "IMAP Server Port";
        public const string IMAP_SERVER_MAX_CONNECTIONS = "IMAP Server Max Connections";
        public const string IMAP_SERVER_TIME_OUT = "IMAP Server Time Out";
        public const string IMAP_SERVER_SSL = "IMAP Server SSL";

        public const string LDAP_SERVER_PORT = "LDAP Server Port";
        public const string LDAP_SERVER_PUBLISH_PERSONAL_ADDRESS_BOOK = "LDAP Server Publish Personal Address Book";

        public const string STORAGE_ENGINE_PORT = "Storage Engine Port";
        public const string STORAGE_ENGINE_PATH = "Storage Engine Path";

        public const string SSL_CONFIG_RULE_IP = "SSL Config Rule IP";
        public const string SSL_CONFIG_RULE_PORT = "SSL Config Rule Port";
        public const string SSL_CONFIG_RULE_CERTIFICATE = "SSL Config Rule Certificate";

        public const string SSL_CERT_LIST = "SSL Cert List";
        public const string SSL_CERT_PATH = "SSL Cert Path";
        public const string SSL_CERT_PASSWORD = "SSL Cert Password";

        /// <summary>
        /// One name per list level, matching the System, Domain and User values of
        /// TorlaNorFoldersManager.ListLevel that SetDefault passes when it resets black and white
        /// lists.
        /// </summary>
        public const string BLACKLIST_SYSTEM = "Blacklist System";
        public const string BLACKLIST_DOMAIN = "Blacklist Domain";
        public const string BLACKLIST_USER = "Blacklist User";
        public const string WHITELIST_SYSTEM = "Whitelist System";
        public const string WHITELIST_DOMAIN = "Whitelist Domain";
        public const string WHITELIST_USER = "Whitelist User";

        public const string MISC_DEFAULT_DOMAIN = "Misc Default Domain";
        public const string MISC_ADMIN_PASSWORD = "Misc Admin Password";
        public const string MISC_HTTP_PROXY_HOST = "Misc Http Proxy Host";
        public const string MISC_HTTP_PROXY_PORT = "Misc Http Proxy Port";
        public const string MISC_HOST_NAME = "Misc Host Name";
        public const string MISC_WEBMAIL_ADDRESS = "Misc Webmail Address";

        public const string MSG_TRACKING_ENABLED = "Msg Tracking Enabled";
        public const string MSG_TRACKING_TRACK_TO = "Msg Tracking Track To";
        public const string MSG_TRACKING_TRACK_INCOMING_INTERNAL = "Msg Tracking Track Incoming Internal";
        public const string MSG_TRACKING_TRACK_INCOMING_EXTERNAL = "Msg Tracking Track Incoming External";
        public const string MSG_TRACKING_TRACK_OUTGOING_INTERNAL = "Msg Tracking Track Outcoming Internal";
        public const string MSG_TRACKING_TRACK_OUTGOING_EXTERNAL = "Msg Tracking Track Outcoming External";
        public const string MSG_TRACKING_STYLE = "Msg Tracking Style";
        public const string MSG_TRACKING_CUSTOM_FOLDER = "Msg Tracking Custom Folder";

        public const string LOGGING_LOGS_PATH = "Logging Logs Path";

        public const string ANTISPAM_ENABLED = "Antispam Enabled";
        public const string ANTISPAM_UPDATE_LAST_CHECKED_DATETIME = "Antispam Update Last Checked Datetime";
        public const string ANTISPAM_UPDATE_LAST_CHECKED_OUTCOME = "Antispam Update Last Checked Outcome";
        public const string ANTISPAM_UPDATE_VR_LASTMODIFIEDDATETIME = "Antispam Update Vr Lastmodifieddatetime";
        public const string ANTISPAM_UPDATE_DB_LASTMODIFIEDDATETIME = "Antispam Update Db Lastmodifieddatetime";
        public const string ANTISPAM_UPDATE_ENABLED = "Antispam Update Enabled";
        public const string ANTISPAM_UPDATE_SCHEDULE = "Antispam Update Schedule";
        public const string ANTISPAM_SUBSCRIPTION_LAST_CHECKED_DATETIME = "Antispam Subscription Last Checked Datetime";
        public const string ANTISPAM_SUBSCRIPTION_LAST_CHECKED_OUTCOME = "Antispam Subscription Last Checked Outcome";
        public const string ANTISPAM_PURGE_ENABLED = "Antispam Purge Enabled";
        public const string ANTISPAM_PURGE_SCHEDULE = "Antispam Purge Schedule";
        public const string ANTISPAM_PURGE_LOGGING_ENABLED = "Antispam Purge Logging Enabled";
        public const string ANTISPAM_PURGE_DAYS_TO_KEEP = "Antispam Purge Days To Keep";
        public const string ANTISPAM_SCAN_BLOCK_RUSSIAN = "Antispam Scan Block Russian";
        public const string ANTISPAM_SCAN_BLOCK_CJK = "Antispam Scan Block Cjk";
        public const string ANTISPAM_SCAN_ALLOW_NON_DELIVERY = "Antispam Scan Allow Non Delivery";
        public const string ANTISPAM_SCAN_MAX_SIZE = "Antispam Scan Max Size";
        public const string ANTISPAM_SCAN_DIRECTION = "Antispam Scan Direction";

        public const string PERMISSION_SENDING = "Permission Sending";
        public const string PERMISSION_RECEIVING = "Permission Receiving";
        public const string PERMISSION_SENDING_CUSTOM_ADDRESSES = "Permission Sending Custom Addresses";
        public const string PERMISSION_RECEIVING_CUSTOM_ADDRESSES = "Permission Receiving Custom Addresses";

        public const string LICENSE_KEY = "License Key";
        public const string LICENSE_ID_TOKEN = "License ID Token";
        public const string LICENSE_NO_OF_DOMAINS = "License No Of Domains";
        public const string LICENSE_NO_OF_USERS = "License No Of Users";
        public const string LICENSE_ANTISPAM_PURCHASED = "License Antispam Purchased";
        public const string LICENSE_ANTISPAM_EXPIRY_DATE = "License Antispam Expiry Date";
        public const string LICENSE_ANTIVIRUS_PURCHASED = "License Antivirus Purchased";
        public const string LICENSE_ANTIVIRUS_EXPIRY_DATE = "License Antivirus Expiry Date";
        public const string LICENSE_HIDE_WEBMAIL_ALERT = "License Hide Webmail Alert";
        public const string LICENSE_EXPIRY_DATE = "License Expiry Date";

        public const string AV_ENABLED = "AV Enabled";
        public const string AV_UPDATE_LAST_CHECKED_DATETIME = "AV Update Last Checked Datetime";
        public const string AV_UPDATE_SCHEDULED_TASK = "AV Update Scheduled Task";

        public const string BACKUP_SETTING = "Backup Setting";
        public const string BACKUP_INCLUDE_LIST = "Backup Include List";
        public const string BACKUP_EXCLUDE_LIST = "Backup Exclude List";
        public const string BACKUP_SCHEDULE = "Backup Schedule";
        public const string BACKUP_DESTINATION_DIR = "Backup Destination Dir";
        public const string BACKUP_ROLLBACK_INTERVAL = "Backup Rollback Interval";
        public const string BACKUP_DURATION_LIMIT = "Backup Duration Limit";

        public const string MSG_PROCESSING_TNEF_PARSING = "Msg Processing TNEF Parsing";
        public const string MSG_PROCESSING_TNEF_PARSING_WEBMAIL_ONLY = "Msg Processing TNEF Parsing Webmail Only";
        public const string MSG_PROCESSING_TNEF_PARSING_EXTRACT_ATTS_ONLY = "Msg Processing TNEF Parsing Extract Atts Only";
        public const string MSG_PROCESSING_TNEF_PARSING_INCOMING_ENABLED = "Msg Processing TNEF Parsing Incoming Enabled";
        public const string MSG_PROCESSING_TNEF_PARSING_INCOMING_EXTRACT_ATTS_ONLY = "Msg Processing TNEF Parsing Incoming Extract Atts Only";
        public const string MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_ENABLED = "Msg Processing TNEF Parsing Outgoing Local Domains Enabled";
        public const string MSG_PROCESSING_TNEF_PARSING_OUTGOING_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY = "Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only";
        public const string MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_ENABLED = "Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled";
        public const string MSG_PROCESSING_TNEF_PARSING_OUTGOING_NON_LOCAL_DOMAINS_EXTRACT_ATTS_ONLY = "Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only";

        public const string BLACKBERRY_CONFIG = "Blackberry Config";
        public const string BLACKBERRY_PORT = "Blackberry Port";
        public const string BLACKBERRY_LDAP_SERVER_PORT = "Blackberry LDAP Server Port";
        public const string BLACKBERRY_HOST = "Blackberry Host";
        public const string BLACKBERRY_AUTH_LIST = "Blackberry Auth List";

        public const string MESSAGE_RULE_SYSTEM = "Message Rule System";
        public const string MESSAGE_RULE_DOMAIN = "Message Rule Domain";
        public const string MESSAGE_RULE_GROUP = "Message Rule Group";
        public const string MESSAGE_RULE_USER = "Message Rule User";

        /// <summary>
        /// Parent in the settings hierarchy, or null for a root; change it only through the Parent
        /// setter so the parent's m_children stays in step.
        /// </summary>
        private TorlaNorSettings m_parent;
        /// <summary>
        /// Children that have named this instance as their Parent; created empty in the constructor
        /// and kept up to date by the Parent setter.
        /// </summary>
        private List<TorlaNorSettings> m_children;

        /// <summary>
        /// All registered fields keyed by FieldName. Values are TorlaNorSettingField&lt;T&gt; of
        /// mixed T stored as object, so every read goes through the type checks in GetSettingField.
        /// </summary>
        private Dictionary<string, object> m_SettingField;

        /// <summary>
        /// The object passed to the constructor; it is never reassigned and is exposed read-only
        /// through Owner.
        /// </summary>
        private object m_owner;

        private object m_xmlFileSyncObj = new object();

        /// <summary>
        /// Starts with an empty field table, no parent and an empty child list. Fields exist only
        /// once AddSettingField has registered them, so the SetDefault routines below can run only
        /// after that.
        /// </summary>
        internal TorlaNorSettings(object owner)
        {
            m_SettingField = new Dictionary<string, object>();
            m_owner = owner;
            m_children = new List<TorlaNorSettings>();

            // UsersDirectory sits beside the assembly that holds this class. For an assembly at
            // /opt/app/Config.dll it becomes /opt/app/users/, with a trailing separator, so a file
            // name can be appended by plain concatenation.
            string configDll = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            UsersDirectory = Path.Combine(configDll, "users") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The setter is internal, so only this assembly can rearrange the tree, and doing so
        /// always updates both sides of the link.
        /// </summary>
        public TorlaNorSettings Parent
        {
            get { return m_parent; }
            internal set
            {
                // Skipping the same-parent case keeps a repeated assignment from adding this
                // instance to the parent's list a second time.
                if (m_parent != value)
                {
                    // The instance leaves the old parent's list before it joins the new one;
                    // assigning null makes it a root that no parent list holds.
                    if (m_parent != null) { m_parent.m_children.Remove(this); }
                    m_parent = value;
                    if (m_parent != null) { m_parent.m_children.Add(this); }
                }
            }
        }

        /// <summary>
        /// Read-only; the value is fixed at construction.
        /// </summary>
        public object Owner
        {
            get { return m_owner; }
        }

        /// <summary>
        /// Returns the live list itself, so items added or removed here directly do not get their
        /// Parent changed.
        /// </summary>
        public List<TorlaNorSettings> Children
        {
            get { return m_children; }
        }

        /// <summary>
        /// Assigned only in the constructor and always ends with a directory separator.
        /// </summary>
        private string UsersDirectory;

        /// <summary>
        /// Looks up a field by name and returns it only if it was registered with exactly the value
        /// type T. A null or empty name, an unknown name or a different T all give null rather than
        /// an exception. For example, asking for a byte field as TorlaNorSettingField&lt;int&gt;
        /// gives null.
        /// </summary>
        public TorlaNorSettingField<T> GetSettingField<T>(string settingFieldName)
        {
            if (string.IsNullOrEmpty(settingFieldName))
                return null;

            // Any exception raised inside the lookup is swallowed and ends in the null returned at
            // the bottom.
            try
            {
                Object o;
                if (m_SettingField.TryGetValue(settingFieldName, out o))
                {
                    // The 'is' test passes for TorlaNorSettingField<T> with this exact T, or a
                    // subclass of it; a field of another T is a different closed generic type and
                    // fails.
                    if (o is TorlaNorSettingField<T>)
                        return o as TorlaNorSettingField<T>;
                    else
                        return null;
                }
                else
                    return null;

            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Same lookup as above, but the field is returned cast to U. The object must still be a
        /// TorlaNorSettingField&lt;T&gt;. If it is not a U, the "as" cast gives null, which is
        /// default(U) because U is a class. The unused second parameter gives this overload a
        /// signature of its own: Mono's remoting finds the called method by name and parameter
        /// types, and could not tell it from GetSettingField&lt;T&gt;(string).
        /// </summary>
        public U GetSettingField<T, U>(string settingFieldName, bool asFieldType = true) where U : class
        {
            if (string.IsNullOrEmpty(settingFieldName))
                return default(U);

            try
            {
                Object o;
                if (m_SettingField.TryGetValue(settingFieldName, out o))
                {
                    // A stored field of another T skips this branch and reaches the default(U)
                    // after the catch. For example, with a field stored as
                    // TorlaNorSettingField<bool>, GetSettingField<bool,
                    // TorlaNorSettingField<bool>> returns it, while GetSettingField<int,
                    // TorlaNorSettingField<bool>> returns null.
                    if (o is TorlaNorSettingField<T>)
                        return o as U;
                }
                else
                    return default(U);
                   
            }
            catch (Exception)
            {
            }

            return default(U);
        }

        /// <summary>
        /// Registers a field under its FieldName and can be called only from this class and its
        /// subclasses. The first registration of a name wins: a later field with the same name is
        /// dropped without notice, so every lookup keeps returning the earlier object.
        /// </summary>
        protected void AddSettingField<T>(TorlaNorSettingField<T> settingField)
        {
            if (settingField == null)
                return;

            try
            {
                // A null FieldName makes ContainsKey throw ArgumentNullException; the catch
                // swallows it, so such a field is never registered.
                if (m_SettingField.ContainsKey(settingField.FieldName))
                    return;

                m_SettingField.Add(settingField.FieldName, settingField);
            }
            catch (Exception)
            {
            }
        }

        #region Method to set default

        /// <summary>
        /// Chooses the reset routines from this instance's runtime type. System, domain and
        /// group-policy levels share a common set; system adds the server-wide groups, domain adds
        /// antispam and antivirus, and group policy gets only the common set. The user level runs
        /// its own set. An instance of none of these four types is left untouched.
        /// </summary>
        public void SetDefault()
        {
            if ((this is TorlaNorSettingsSystemLevel) || (this is TorlaNorSettingsDomainLevel)
                || (this is TorlaNorSettingsGroupPolicyLevel))
            {
                // Each routine fetches its fields by name and dereferences them at once, so every
                // field it touches must already be registered on this level, or a
                // NullReferenceException follows.
                SetDefaultQuotaLimits();
                SetDefaultAutoReply();
                SetDefaultWebGeneral();
                SetDefaultWebReading();
                SetDefaultWebSending();
                SetDefaultwebComposing();
                SetDefaultWebReadReceipt();
                SetDefaultWebMaintenanceDelPerm();
                SetDefaultSignature();
                SetDefaultMessageTracking();
                SetDefaultPermission();

                // The type is tested again inside the shared branch so that the level-specific
                // groups run after the common ones.
                if (this is TorlaNorSettingsSystemLevel)
                {
                    SetDefaultSMTPServer();
                    SetDefaultSMTPDelivery();
                    SetDefaultSMTPSecurity();
                    SetDefaultSMTPGateway();
                    SetDefaultPOP3Server();
                    SetDefaultIMAPServer();
                    SetDefaultLDAPServer();
                    SetDefaultStorageEngine();
                    SetDefaultMiscellaneous();
                    SetDefaultPOP3Download();
                    SetDefaultBackup();
                    SetDefaultLogging();
                    SetDefaultLicense();
                    SetDefaultMsgProcessingTNEFParsing();
                    SetDefaultAntispam();
                    SetDefaultAntivirus();
                    SetDefaultSecurityTrustedIP();
                    SetDefaultSMTPRelay();
                    SetDefaultSchedulePOP3Download();
                    SetDefaultSMTPDomainAliasing();
                    SetDefaultSSLCertList();
                }
                else if (this is TorlaNorSettingsDomainLevel)
                {
                    // A domain level resets antispam and antivirus but none of the other
                    // server-wide groups listed above.
                    SetDefaultAntispam();
                    SetDefaultAntivirus();
                }
            }
            else if (this is TorlaNorSettingsUserLevel)
            {
                // Only users get SetDefaultForwarding and SetDefaultPOP3DownloadAccount, and users
                // run SetDefaultWebSignature where the other levels run SetDefaultSignature.
                SetDefaultQuotaLimits();
                SetDefaultForwarding();
                SetDefaultAutoReply();
                SetDefaultWebGeneral();
                SetDefaultWebReading();
                SetDefaultWebSending();
                SetDefaultwebComposing();
                SetDefaultWebSignature();
                SetDefaultWebReadReceipt();
                SetDefaultWebMaintenanceDelPerm();
                SetDefaultMessageTracking();
                SetDefaultPermission();
                SetDefaultPOP3DownloadAccount();
            }
          
            // Black and white lists are reset in a separate step with the ListLevel that matches
            // the instance's type; a group-policy level passes none of the three tests and keeps
            // its lists.
            if (this is TorlaNorSettingsSystemLevel)
            {
                SetDefaultBlacklist(TorlaNorFoldersManager.ListLevel.System);
                SetDefaultWhitelist(TorlaNorFoldersManager.ListLevel.System);
            }

            if (this is TorlaNorSettingsDomainLevel)
            {
                SetDefaultBlacklist(TorlaNorFoldersManager.ListLevel.Domain);
                SetDefaultWhitelist(TorlaNorFoldersManager.ListLevel.Domain);
            }

            if (this is TorlaNorSettingsUserLevel)
            {
                SetDefaultBlacklist(TorlaNorFoldersManager.ListLevel.User);
                SetDefaultWhitelist(TorlaNorFoldersManager.ListLevel.User);
            }
        }

        /// <summary>
        /// Empties every account entry, then the list, then installs a new empty list as the
        /// default. Clearing in place means any code still holding the old list or an old account
        /// dictionary also sees it empty. POP3_DOWNLOAD_ACCOUNT must be registered with exactly
        /// this list type, or the lookup gives null and v.EffectiveValue throws.
        /// </summary>
        public virtual void SetDefaultPOP3DownloadAccount()
        {
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> v = 
                GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3_DOWNLOAD_ACCOUNT);

            // The accounts are cleared before the list because once v.EffectiveValue.Clear() runs
            // they can no longer be reached through it.
            foreach (TorlaNorSettingField<Dictionary<string, object>> p in v.EffectiveValue)
            {
                p.EffectiveValue.Clear();
            }
            v.EffectiveValue.Clear();
            // The new list object replaces the cleared one, so later additions do not touch the
            // instance earlier holders kept.
            v.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
        }

        /// <summary>
        /// Forwarding is stored as one field whose value is a dictionary of sub-fields keyed by
        /// FORWARDING_ENABLED, FORWARDING_ADDRESS and FORWARDING_LEAVE_COPY.
        /// </summary>
        public virtual void SetDefaultForwarding()
        {
            TorlaNorSettingField<Dictionary<string, object>> v = GetSettingField<Dictionary<string, object>>(FORWARDING);
            // The dictionary indexer throws KeyNotFoundException if a key is absent, and 'as'
            // gives null if a sub-field has another value type, after which that sub-field's
            // SetDefault call below throws.
            TorlaNorSettingField<bool> enabled = v.EffectiveValue[FORWARDING_ENABLED] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<string> address = v.EffectiveValue[FORWARDING_ADDRESS] as TorlaNorSettingField<string>;
            TorlaNorSettingField<bool> leaveCopy = v.EffectiveValue[FORWARDING_LEAVE_COPY] as TorlaNorSettingField<bool>;

            // The sub-field references were taken before this call, so the three resets below act
            // on those same objects whatever this call does to v.
            v.SetDefaultProperties();
            enabled.SetDefault(false);
            // The address default is null, not an empty string.
            address.SetDefault(null);
            leaveCopy.SetDefault(false); 
        }

        public virtual void SetDefaultAutoReply()
        {
            // AUTOREPLY_ENABLED and AUTOREPLY_FREQUENCY are byte fields, not bool, so their
            // defaults 0 and 1 are numeric values; asking for them as TorlaNorSettingField<bool>
            // would return null and the reset would throw.
            TorlaNorSettingField<byte> enabled = GetSettingField<byte>(AUTOREPLY_ENABLED);
            TorlaNorSettingField<bool> replyDirect = GetSettingField<bool>(AUTOREPLY_REPLY_DIRECT);
            TorlaNorSettingField<byte> frequency = GetSettingField<byte>(AUTOREPLY_FREQUENCY);
            TorlaNorSettingField<string> subject = GetSettingField<string>(AUTOREPLY_SUBJECT);
            TorlaNorSettingField<DateTime> from = GetSettingField<DateTime>(AUTOREPLY_FROM);
            TorlaNorSettingField<DateTime> to = GetSettingField<DateTime>(AUTOREPLY_TO);
            TorlaNorSettingField<string> msg = GetSettingField<string>(AUTOREPLY_MSG);
            TorlaNorSettingField<List<string>> attachments = GetSettingField<List<string>>(AUTOREPLY_ATTACHMENTS);

            enabled.SetDefault(0);
            replyDirect.SetDefault(true);
            frequency.SetDefault(1);
            subject.SetDefault("");
            // Both ends of the date window default to the same value, DateTime.MinValue.
            from.SetDefault(DateTime.MinValue);
            to.SetDefault(DateTime.MinValue);
            msg.SetDefault("");
            // The current attachment list is emptied in place through SettingValue before a new
            // empty list becomes the default, so holders of the old list see it empty too.
            attachments.SettingValue.Clear();
            attachments.SetDefault(new List<string>());
        }

        
        /// <summary>
        /// Resets the four general webmail fields: two byte codes, a skin name and a language
        /// string.
        /// </summary>
        public virtual void SetDefaultWebGeneral()
        {
            TorlaNorSettingField<byte> initialPage = GetSettingField<byte>(WEBMAIL_GEN_INITIAL_PAGE);
            TorlaNorSettingField<byte> timeZone = GetSettingField<byte>(WEBMAIL_GEN_TIMEZONE);
            TorlaNorSettingField<string> skin = GetSettingField<string>(WEBMAIL_GEN_SKIN);
            TorlaNorSettingField<string> lang = GetSettingField<string>(WEBMAIL_GEN_LANGUAGE);

            // The initial page and time zone are raw byte codes; 2 and 0 are stored exactly as
            // given.
            initialPage.SetDefault(2);
            timeZone.SetDefault(0);
            skin.SetDefault("Default");
            // The language default is the empty string, set explicitly rather than left null.
            lang.SetDefault("");
        }

        /// <summary>
        /// The per-page count is a ushort field and so takes 0 to 65535; the other numeric options
        /// here are byte fields limited to 0 to 255.
        /// </summary>
        public virtual void SetDefaultWebReading()
        {
            TorlaNorSettingField<ushort> pagingNumber = GetSettingField<ushort>(WEBMAIL_READ_MSG_PER_PAGE);
            TorlaNorSettingField<byte> sortField = GetSettingField<byte>(WEBMAIL_READ_SORT_FIELD);
            TorlaNorSettingField<bool> sortOrder = GetSettingField<bool>(WEBMAIL_READ_SORT_DIR);
            TorlaNorSettingField<byte> autoUpdate = GetSettingField<byte>(WEBMAIL_READ_CHECK_FRE);
            TorlaNorSettingField<byte> alert = GetSettingField<byte>(WEBMAIL_READ_ALERT);
            TorlaNorSettingField<byte> prePanePos = GetSettingField<byte>(WEBMAIL_READ_PRE_PANE_LOCATION);
            TorlaNorSettingField<bool> isPreShown = GetSettingField<bool>(WEBMAIL_READ_AUTO_PRE);
            TorlaNorSettingField<bool> textOnly = GetSettingField<bool>(WEBMAIL_READ_PLAIN_TEXT);
            TorlaNorSettingField<bool> dispImage = GetSettingField<bool>(WEBMAIL_READ_DISP_IMG_ATT);
            TorlaNorSettingField<bool> dispText = GetSettingField<bool>(WEBMAIL_READ_DISP_TXT_ATT);

            // The defaults are stored as given: 50 messages per page, sort field 6, sort direction
            // false, check frequency 5, alert 3 and preview pane position 1.
            pagingNumber.SetDefault(50);
            sortField.SetDefault(6);
            sortOrder.SetDefault(false);
            autoUpdate.SetDefault(5);
            alert.SetDefault(3);
            prePanePos.SetDefault(1);
            // The four bool defaults are set explicitly: preview shown true, plain text false,
            // image attachments displayed true and text attachments displayed false.
            isPreShown.SetDefault(true);
            textOnly.SetDefault(false);
            dispImage.SetDefault(true);
            dispText.SetDefault(false);
        }

        #endregion
    }
}
