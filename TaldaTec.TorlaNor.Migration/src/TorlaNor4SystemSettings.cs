/*
 * Holds system-wide mail settings in one object that implements twelve ITorlaNor5 interfaces, so
 * the same instance can be passed wherever any of them is expected. Each property reads and writes
 * only its own private field, and nothing is validated, derived or kept in step. Properties can
 * therefore be set in any order, and unset ones keep their type defaults. Lists and nested
 * settings objects are held by reference, so a caller that changes a returned list changes this
 * object's state too. Relay rules and domain-aliasing rules sit in interface-typed lists that the
 * sibling settings classes implement.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public class TorlaNor4SystemSettings :
        ITorlaNor5SystemIMAPServerSettings,
        ITorlaNor5SystemPOP3DownloadScheduleSettings,
        ITorlaNor5SystemPOP3DownloadSettings,
        ITorlaNor5SystemPOP3ServerSettings,
        ITorlaNor5SystemSMTPDomainAliasingSettings,
        ITorlaNor5SystemSMTPGatewaySettings,
        ITorlaNor5SystemSMTPRelayListSettings,
        ITorlaNor5SystemSMTPSecuritySettings,
        ITorlaNor5SystemSMTPServerSettings,
        ITorlaNor5SystemMessageTrackingSettings,
        ITorlaNor5AntiSpamSettings,
        ITorlaNor5SystemMiscellaneousSettings
    {
        #region IMAPServer

        /// <summary>
        /// A list, so several listening ports can be held. It starts null and stays null until a
        /// list is assigned, so readers must handle null as well as empty.
        /// </summary>
        private List<ushort> m_IMAPServerPort;
        public List<ushort> IMAPServerPort
        {
            get { return this.m_IMAPServerPort; }
            set { this.m_IMAPServerPort = value; }
        }

        /// <summary>
        /// A plain int with no bound enforced here, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        private int m_IMAPServerMaxConnections;
        public int IMAPServerMaxConnections
        {
            get { return this.m_IMAPServerMaxConnections; }
            set { this.m_IMAPServerMaxConnections = value; }
        }

        /// <summary>
        /// Stored as given with no unit conversion; any reading of the number happens where it is
        /// used.
        /// </summary>
        private int m_IMAPServerTimeOut;
        public int IMAPServerTimeOut
        {
            get { return this.m_IMAPServerTimeOut; }
            set { this.m_IMAPServerTimeOut = value; }
        }

        #endregion

        #region IMessageTracking

        /// <summary>
        /// The enable flag and the four direction flags below are independent bools; turning
        /// tracking off here does not clear them.
        /// </summary>
        private bool m_Message_Tracking_Enabled;
        public bool Message_Tracking_Enabled
        {
            get { return this.m_Message_Tracking_Enabled; }
            set { this.m_Message_Tracking_Enabled = value; }
        }

        /// <summary>
        /// Null until assigned; the string is kept as given, with no address parsing.
        /// </summary>
        private string m_Message_Tracking_Track_To;
        public string Message_Tracking_Track_To
        {
            get { return this.m_Message_Tracking_Track_To; }
            set { this.m_Message_Tracking_Track_To = value; }
        }

        private bool m_Message_Tracking_Incoming_Internal;
        public bool Message_Tracking_Incoming_Internal
        {
            get { return this.m_Message_Tracking_Incoming_Internal; }
            set { this.m_Message_Tracking_Incoming_Internal = value; }
        }

        private bool m_Message_Tracking_Incoming_External;
        public bool Message_Tracking_Incoming_External
        {
            get { return this.m_Message_Tracking_Incoming_External; }
            set { this.m_Message_Tracking_Incoming_External = value; }
        }

        private bool m_Message_Tracking_Outgoing_Internal;
        public bool Message_Tracking_Outgoing_Internal
        {
            get { return this.m_Message_Tracking_Outgoing_Internal; }
            set { this.m_Message_Tracking_Outgoing_Internal = value; }
        }

        private bool m_Message_Tracking_Outgoing_External;
        public bool Message_Tracking_Outgoing_External
        {
            get { return this.m_Message_Tracking_Outgoing_External; }
            set { this.m_Message_Tracking_Outgoing_External = value; }
        }

        /// <summary>
        /// The byte is stored unchanged; any meaning of its values lives outside this class.
        /// </summary>
        private byte m_Message_Tracking_Style;
        public byte Message_Tracking_Style
        {
            get { return this.m_Message_Tracking_Style; }
            set { this.m_Message_Tracking_Style = value; }
        }

        /// <summary>
        /// Kept as assigned whatever the tracking style holds; the class does not link the two.
        /// </summary>
        private string m_Message_Tracking_Custom_Folder;
        public string Message_Tracking_Custom_Folder
        {
            get { return this.m_Message_Tracking_Custom_Folder; }
            set { this.m_Message_Tracking_Custom_Folder = value; }
        }
        #endregion

        #region POP3Download

        /// <summary>
        /// Nothing in this POP3 download section checks that counts or times are positive, so 0 and
        /// negative values are stored as given.
        /// </summary>
        private int m_POP3DownloadMaxConcurrentConnections;
        public int POP3DownloadMaxConcurrentConnections
        {
            get { return this.m_POP3DownloadMaxConcurrentConnections; }
            set { this.m_POP3DownloadMaxConcurrentConnections = value; }
        }

        private int m_POP3DownloadConnectionRetry;
        public int POP3DownloadConnectionRetry
        {
            get { return this.m_POP3DownloadConnectionRetry; }
            set { this.m_POP3DownloadConnectionRetry = value; }
        }

        private int m_POP3DownloadRetryTime;
        public int POP3DownloadRetryTime
        {
            get { return this.m_POP3DownloadRetryTime; }
            set { this.m_POP3DownloadRetryTime = value; }
        }

        private int m_POP3DownloadTimeOut;
        public int POP3DownloadTimeOut
        {
            get { return this.m_POP3DownloadTimeOut; }
            set { this.m_POP3DownloadTimeOut = value; }
        }

        /// <summary>
        /// One string, not a list; any splitting into separate field names happens outside this
        /// class.
        /// </summary>
        private string m_POP3DownloadFieldsToParse;
        public string POP3DownloadFieldsToParse
        {
            get { return this.m_POP3DownloadFieldsToParse; }
            set { this.m_POP3DownloadFieldsToParse = value; }
        }

        private int m_POP3DownloadNoOfMessages;
        public int POP3DownloadNoOfMessages
        {
            get { return this.m_POP3DownloadNoOfMessages; }
            set { this.m_POP3DownloadNoOfMessages = value; }
        }

        /// <summary>
        /// False by default, so an object that was never assigned here reports the check as off.
        /// </summary>
        private bool m_POP3DownloadMsgIDDuplicateCheck;
        public bool POP3DownloadMsgIDDuplicateCheck
        {
            get { return this.m_POP3DownloadMsgIDDuplicateCheck; }
            set { this.m_POP3DownloadMsgIDDuplicateCheck = value; }
        }

        #endregion

        #region POP3DownloadSchedule

        /// <summary>
        /// A list of schedule rules, whereas Update_Schedule and Purge_Schedule each hold a single
        /// rule of the same interface type. The list may be null or empty.
        /// </summary>
        private List<ITorlaNor5SystemScheduleRuleSettings> m_POP3DownloadSchedule;
        public List<ITorlaNor5SystemScheduleRuleSettings> POP3DownloadSchedule
        {
            get { return this.m_POP3DownloadSchedule; }
            set { this.m_POP3DownloadSchedule = value; }
        }

        #endregion

        #region POP3Server

        /// <summary>
        /// Same shape as IMAPServerPort: a nullable list of ushort ports held by reference.
        /// </summary>
        private List<ushort> m_POP3ServerPort;
        public List<ushort> POP3ServerPort
        {
            get { return this.m_POP3ServerPort; }
            set { this.m_POP3ServerPort = value; }
        }

        private int m_POP3ServerMaxConnections;
        public int POP3ServerMaxConnections
        {
            get { return this.m_POP3ServerMaxConnections; }
            set { this.m_POP3ServerMaxConnections = value; }
        }

        private int m_POP3ServerTimeOut;
        public int POP3ServerTimeOut
        {
            get { return this.m_POP3ServerTimeOut; }
            set { this.m_POP3ServerTimeOut = value; }
        }

        #endregion

        #region SMTPServer

        /// <summary>
        /// Stored as a raw byte; nothing in this class restricts it to particular values.
        /// </summary>
        private byte m_SMTPServerMode;
        public byte SMTPServerMode
        {
            get { return this.m_SMTPServerMode; }
            set { this.m_SMTPServerMode = value; }
        }

        private List<ushort> m_SMTPServerPort;
        public List<ushort> SMTPServerPort
        {
            get { return this.m_SMTPServerPort; }
            set { this.m_SMTPServerPort = value; }
        }

        private int m_SMTPServerMaxConnections;
        public int SMTPServerMaxConnections
        {
            get { return this.m_SMTPServerMaxConnections; }
            set { this.m_SMTPServerMaxConnections = value; }
        }

        /// <summary>
        /// These four relay members repeat the ones in TorlaNor4SystemSMTPRelaySettings; the two
        /// copies are separate fields and are never kept in step by this class.
        /// </summary>
        private string m_SMTPRelayDomain;
        public string SMTPRelayDomain
        {
            get { return this.m_SMTPRelayDomain; }
            set { this.m_SMTPRelayDomain = value; }
        }

        private byte m_SMTPRelayOption;
        public byte SMTPRelayOption
        {
            get { return this.m_SMTPRelayOption; }
            set { this.m_SMTPRelayOption = value; }
        }

        /// <summary>
        /// Independent of the same-named list on each TorlaNor4SystemSMTPRelaySettings element in
        /// SMTPRelayList. Assigning one list object to both would share it, since both setters keep
        /// the reference.
        /// </summary>
        private List<ITorlaNor5SystemSMTPRelayRouteToRemoteSettings> m_SMTPRelayRouteToRemoteList;
        public List<ITorlaNor5SystemSMTPRelayRouteToRemoteSettings> SMTPRelayRouteToRemoteList
        {
            get { return this.m_SMTPRelayRouteToRemoteList; }
            set { this.m_SMTPRelayRouteToRemoteList = value; }
        }

        private List<string> m_SMTPRelayDNSList;
        public List<string> SMTPRelayDNSList
        {
            get { return this.m_SMTPRelayDNSList; }
            set { this.m_SMTPRelayDNSList = value; }
        }

        #endregion

        #region SMTPRelayList

        /// <summary>
        /// Elements are typed by interface, so TorlaNor4SystemSMTPRelaySettings instances or any
        /// other implementation can be stored. Repeated domains are not prevented.
        /// </summary>
        private List<ITorlaNor5SystemSMTPRelaySettings> m_SMTPRelayList;
        public List<ITorlaNor5SystemSMTPRelaySettings> SMTPRelayList
        {
            get { return this.m_SMTPRelayList; }
            set { this.m_SMTPRelayList = value; }
        }

        #endregion

        #region SMTPSecurity

        /// <summary>
        /// Two ints rather than bools, so values other than 0 and 1 are accepted and passed on
        /// unchanged.
        /// </summary>
        private int m_SMTPSecurityRelayExternal;
        public int SMTPSecurityRelayExternal
        {
            get { return this.m_SMTPSecurityRelayExternal; }
            set { this.m_SMTPSecurityRelayExternal = value; }
        }

        private int m_SMTPSecurityRelayForeign;
        public int SMTPSecurityRelayForeign
        {
            get { return this.m_SMTPSecurityRelayForeign; }
            set { this.m_SMTPSecurityRelayForeign = value; }
        }

        /// <summary>
        /// False by default, so SMTP authentication reads as not disabled until this is set.
        /// </summary>
        private bool m_SMTPSecurityDisableSMTPAuth;
        public bool SMTPSecurityDisableSMTPAuth
        {
            get { return this.m_SMTPSecurityDisableSMTPAuth; }
            set { this.m_SMTPSecurityDisableSMTPAuth = value; }
        }

        #endregion

        #region SMTPDomainAliasing

        /// <summary>
        /// Elements such as TorlaNor4SystemSMTPDomainAliasingRuleSettings pair a domain with its
        /// aliases; the list is not checked for repeated domains.
        /// </summary>
        private List<ITorlaNor5SystemSMTPDomainAliasingRuleSettings> m_SMTPDomainAliasing;
        public List<ITorlaNor5SystemSMTPDomainAliasingRuleSettings> SMTPDomainAliasing
        {
            get { return this.m_SMTPDomainAliasing; }
            set { this.m_SMTPDomainAliasing = value; }
        }

        #endregion

        #region SMTPGateway

        /// <summary>
        /// A raw byte kept as given; the user list below is stored whatever this value is.
        /// </summary>
        private byte m_SMTPGatewayVerifyUsing;
        public byte SMTPGatewayVerifyUsing
        {
            get { return this.m_SMTPGatewayVerifyUsing; }
            set { this.m_SMTPGatewayVerifyUsing = value; }
        }

        private List<string> m_SMTPGatewayVerifyUserList;
        public List<string> SMTPGatewayVerifyUserList
        {
            get { return this.m_SMTPGatewayVerifyUserList; }
            set { this.m_SMTPGatewayVerifyUserList = value; }
        }

        #endregion

        #region ProductSubscription

        /// <summary>
        /// A bare Enabled flag, separate from Update_Enabled and Purge_Enabled; none of the three
        /// affects the others.
        /// </summary>
        private bool m_Enabled;
        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { this.m_Enabled = value; }
        }

        /// <summary>
        /// DateTime is a struct, so an unset value holds default(DateTime) rather than null. Code
        /// that must tell "never checked" apart has to compare against that default.
        /// </summary>
        private DateTime m_Update_Last_Checked_Datetime;
        public DateTime Update_Last_Checked_Datetime
        {
            get { return this.m_Update_Last_Checked_Datetime; }
            set { this.m_Update_Last_Checked_Datetime = value; }
        }

        private string m_Update_Last_Checked_Outcome;
        public string Update_Last_Checked_Outcome
        {
            get { return this.m_Update_Last_Checked_Outcome; }
            set { this.m_Update_Last_Checked_Outcome = value; }
        }

        /// <summary>
        /// These two timestamps and the one above are separate fields; the class neither compares
        /// them nor sets one from another.
        /// </summary>
        private DateTime m_Update_VR_Lastmodifieddatetime;
        public DateTime Update_VR_Lastmodifieddatetime
        {
            get { return this.m_Update_VR_Lastmodifieddatetime; }
            set { this.m_Update_VR_Lastmodifieddatetime = value; }
        }

        private DateTime m_Update_DB_Lastmodifieddatetime;
        public DateTime Update_DB_Lastmodifieddatetime
        {
            get { return this.m_Update_DB_Lastmodifieddatetime; }
            set { this.m_Update_DB_Lastmodifieddatetime = value; }
        }

        private bool m_Update_Enabled;
        public bool Update_Enabled
        {
            get { return this.m_Update_Enabled; }
            set { this.m_Update_Enabled = value; }
        }

        /// <summary>
        /// A single schedule rule held by reference, null until assigned. Update_Enabled is not
        /// tied to whether this is set.
        /// </summary>
        private ITorlaNor5SystemScheduleRuleSettings m_Update_Schedule;
        public ITorlaNor5SystemScheduleRuleSettings Update_Schedule
        {
            get { return this.m_Update_Schedule; }
            set { this.m_Update_Schedule = value; }
        }

        private DateTime m_Subscription_Last_Checked_Datetime;
        public DateTime Subscription_Last_Checked_Datetime
        {
            get { return this.m_Subscription_Last_Checked_Datetime; }
            set { this.m_Subscription_Last_Checked_Datetime = value; }
        }

        private string m_Subscription_Last_Checked_Outcome;
        public string Subscription_Last_Checked_Outcome
        {
            get { return this.m_Subscription_Last_Checked_Outcome; }
            set { this.m_Subscription_Last_Checked_Outcome = value; }
        }

        private bool m_Purge_Enabled;
        public bool Purge_Enabled
        {
            get { return this.m_Purge_Enabled; }
            set { this.m_Purge_Enabled = value; }
        }

        /// <summary>
        /// Same pattern as Update_Schedule: a nullable single rule, independent of Purge_Enabled.
        /// </summary>
        private ITorlaNor5SystemScheduleRuleSettings m_Purge_Schedule;
        public ITorlaNor5SystemScheduleRuleSettings Purge_Schedule
        {
            get { return this.m_Purge_Schedule; }
            set { this.m_Purge_Schedule = value; }
        }

        private bool m_Purge_Logging_Enabled;
        public bool Purge_Logging_Enabled
        {
            get { return this.m_Purge_Logging_Enabled; }
            set { this.m_Purge_Logging_Enabled = value; }
        }

        /// <summary>
        /// UInt16 limits this to 0 through 65535 days. An int must be cast on assignment, and an
        /// unchecked cast of 66000 becomes 464.
        /// </summary>
        private UInt16 m_Purge_Days_To_Keep;
        public UInt16 Purge_Days_To_Keep
        {
            get { return this.m_Purge_Days_To_Keep; }
            set { this.m_Purge_Days_To_Keep = value; }
        }
        #endregion

        #region AntiSpam

        /// <summary>
        /// This flag and the next are independent bools that default to false.
        /// </summary>
        private bool m_Scan_Block_Russian;
        public bool Scan_Block_Russian
        {
            get { return this.m_Scan_Block_Russian; }
            set { this.m_Scan_Block_Russian = value; }
        }

        private bool m_Scan_Block_Cjk;
        public bool Scan_Block_Cjk
        {
            get { return this.m_Scan_Block_Cjk; }
            set { this.m_Scan_Block_Cjk = value; }
        }

        private bool m_Scan_Allow_Non_Delivery;
        public bool Scan_Allow_Non_Delivery
        {
            get { return this.m_Scan_Allow_Non_Delivery; }
            set { this.m_Scan_Allow_Non_Delivery = value; }
        }

        /// <summary>
        /// A plain int; no unit or upper limit is applied here, and 0 is simply stored.
        /// </summary>
        private int m_Scan_Max_Size;
        public int Scan_Max_Size
        {
            get { return this.m_Scan_Max_Size; }
            set { this.m_Scan_Max_Size = value; }
        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// Null until assigned; no check ties it to any domain in the relay or aliasing lists.
        /// </summary>
        private string m_Default_Domain;
        public string Default_Domain
        {
            get { return this.m_Default_Domain; }
            set { this.m_Default_Domain = value; }
        }

        private string m_HTTP_Proxy_Host;
        public string HTTP_Proxy_Host
        {
            get { return this.m_HTTP_Proxy_Host; }
            set { this.m_HTTP_Proxy_Host = value; }
        }

        /// <summary>
        /// Held as a string, unlike the ushort ports elsewhere in this class, so a value such as
        /// "8080" is stored as text. Any parsing or range check happens outside.
        /// </summary>
        private string m_HTTP_Proxy_Port;
        public string HTTP_Proxy_Port
        {
            get { return this.m_HTTP_Proxy_Port; }
            set { this.m_HTTP_Proxy_Port = value; }
        }

        #endregion
    }
}
