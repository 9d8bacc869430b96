/*
 * Holds the values of one older-version account in plain get/set properties, so they reach the
 * TorlaNor4User constructor as a single argument. Each public property reads and writes exactly
 * one private field. The lower-camel property names, plus InternalAccess2, UserBlackList and
 * UserWhiteList, are what that constructor reads by name. Once the constructor has run, later
 * changes here reach the built object only through the two shared lists.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// Mutable fill record for one older-version account, filled property by property and then
    /// passed to the TorlaNor4User constructor. Nothing is validated or defaulted here. Any property
    /// left unset stays at its type default (null, 0, false or DateTime.MinValue), and the
    /// constructor copies that default as it is.
    /// </summary>
    public class TorlaNor4UserAssign
    {
        private string m_accountName;
        private string m_domainName;
        private string m_password;
        /// <summary>
        /// Becomes both FullName and WebMailSendDispName in TorlaNor4User. No separate display-name
        /// value exists here.
        /// </summary>
        private string m_descriptionName;

        private string m_firstName;
        private string m_middleName;
        private string m_lastName;

        /// <summary>
        /// Each business and home contact value maps one-to-one to a BizInfo or HomeInfo property
        /// of TorlaNor4User. There are no office, website, IM or other-phone fields, so those come
        /// out as null there.
        /// </summary>
        private string m_bizInfoAddressCountry;
        private string m_bizInfoAddressState;
        private string m_bizInfoAddressCity;
        private string m_bizInfoAddressStreet;
        private string m_bizInfoAddressPostalCode;
        private string m_bizInfoCompany;
        private string m_bizInfoDepartment;
        private string m_bizInfoFax;
        private string m_bizInfoJobTitle;
        private string m_bizInfoPhone;
        private string m_bizInfoPager;

        private string m_homeInfoAddressCountry;
        private string m_homeInfoAddressState;
        private string m_homeInfoAddressCity;
        private string m_homeInfoAddressStreet;
        private string m_homeInfoAddressPostalCode;
        private string m_homeInfoFax;
        private string m_homeInfoPhone;

        /// <summary>
        /// If left unset, this holds the zero value of AccessLevel, which TorlaNor4User then
        /// reports as PermissionLevel.
        /// </summary>
        private AccessLevel m_permissionLevel;

        private string m_personalInfoMobile;
        private string m_personalInfoNotes;

        /// <summary>
        /// This stays a byte rather than a bool, matching the byte exposed by
        /// TorlaNor4User.AutoReplyEnabled.
        /// </summary>
        private byte m_autoReplyEnabled;
        /// <summary>
        /// No rule ties m_autoReplyFrom to m_autoReplyTo. Any pair is stored as given, including a
        /// from date later than the to date.
        /// </summary>
        private DateTime m_autoReplyTo;
        private DateTime m_autoReplyFrom;
        private string m_autoReplyMessage;
        private byte m_autoReplyFrequency;
        private bool m_autoReplyReplyDirect;
        private string m_autoReplySubject;

        private bool m_forwardingEnabled;
        private string m_forwardingAddress;
        private bool m_forwardingLeaveCopy;

        /// <summary>
        /// Only four quota limits exist here. TorlaNor4User answers the two internal limits with 0.
        /// </summary>
        private int m_quotaLimitMailbox;
        private int m_quotaLimitWarningThreshold;
        private int m_quotaLimitIncomingExternal;
        private int m_quotaLimitOutgoingExternal;

        /// <summary>
        /// The ushort type keeps messages per page within 0 to 65535. A caller that casts a larger
        /// int in an unchecked context gets a wrapped value: 70000 becomes 70000 - 65536 = 4464.
        /// </summary>
        private ushort m_webMailReadMsgPerPage;
        private byte m_webmailCompCharset;
        private byte m_webmailCompTextFormatted;
        private string m_webmailSignatureText;

        private bool m_pop3DownloadAccountEnabled;
        private string m_pop3DownloadAccountUserName;
        private string m_pop3DownloadAccountPassword;
        private string m_pop3DownloadAccountServer;
        /// <summary>
        /// The ushort type covers the full 0 to 65535 port range. An unset port stays 0 and is
        /// passed on as 0.
        /// </summary>
        private ushort m_pop3DownloadAccountPort;
        /// <summary>
        /// Read by TorlaNor4User as Pop3DownloadAccountDeleteOption, with the byte unchanged.
        /// </summary>
        private byte m_pop3DownloadAccountLeaveMessage;
        private bool m_pop3DownloadAccountParseHeader;

        /// <summary>
        /// The field name casing differs from TorlaNor4User's m_internalAccess2. The value is passed
        /// through unchanged either way.
        /// </summary>
        private byte m_InternalAccess2;

        /// <summary>
        /// These two lists start as null and are never created here. Whatever instance is assigned
        /// is the one TorlaNor4User later shares.
        /// </summary>
        private List<string> m_userBlackList;
        private List<string> m_userWhiteList;

        private bool m_Message_Tracking_Enabled;
        private string m_Message_Tracking_Track_To;
        private bool m_Message_Tracking_Incoming_Internal;
        private bool m_Message_Tracking_Incoming_External;
        private bool m_Message_Tracking_Outgoing_Internal;
        private bool m_Message_Tracking_Outgoing_External;
        private byte m_Message_Tracking_Style;
        private string m_Message_Tracking_Custom_Folder;
        private bool m_Message_Tracking_UserOmitCC;

        /// <summary>
        /// The TorlaNor4User constructor reads this first. A record with every property unset still
        /// builds without error, giving an account whose AccountName is null.
        /// </summary>
        public string accountName
        {
            get { return m_accountName; }
            set { m_accountName = value; }
        }

        public string domainName
        {
            get { return m_domainName; }
            set { m_domainName = value; }
        }

        /// <summary>
        /// Kept exactly as given and copied to TorlaNor4User.Password. Nothing here transforms it.
        /// </summary>
        public string password
        {
            get { return m_password; }
            set { m_password = value; }
        }

        public string descriptionName
        {
            get { return m_descriptionName; }
            set { m_descriptionName = value; }
        }

        public string firstName
        {
            get { return m_firstName; }
            set { m_firstName = value; }
        }

        public string middleName
        {
            get { return m_middleName; }
            set { m_middleName = value; }
        }

        public string lastName
        {
            get { return m_lastName; }
            set { m_lastName = value; }
        }

        public string bizInfoAddressCountry
        {
            get { return m_bizInfoAddressCountry; }
            set { m_bizInfoAddressCountry = value; }
        }

        public string bizInfoAddressState
        {
            get { return m_bizInfoAddressState; }
            set { m_bizInfoAddressState = value; }
        }

        public string bizInfoAddressCity
        {
            get { return m_bizInfoAddressCity; }
            set { m_bizInfoAddressCity = value; }
        }

        public string bizInfoAddressStreet
        {
            get { return m_bizInfoAddressStreet; }
            set { m_bizInfoAddressStreet = value; }
        }

        public string bizInfoAddressPostalCode
        {
            get { return m_bizInfoAddressPostalCode; }
            set { m_bizInfoAddressPostalCode = value; }
        }

        public string bizInfoCompany
        {
            get { return m_bizInfoCompany; }
            set { m_bizInfoCompany = value; }
        }

        public string bizInfoDepartment
        {
            get { return m_bizInfoDepartment; }
            set { m_bizInfoDepartment = value; }
        }

        public string bizInfoFax
        {
            get { return m_bizInfoFax; }
            set { m_bizInfoFax = value; }
        }

        public string bizInfoJobTitle
        {
            get { return m_bizInfoJobTitle; }
            set { m_bizInfoJobTitle = value; }
        }

        public string bizInfoPhone
        {
            get { return m_bizInfoPhone; }
            set { m_bizInfoPhone = value; }
        }

        public string bizInfoPager
        {
            get { return m_bizInfoPager; }
            set { m_bizInfoPager = value; }
        }

        public string homeInfoAddressCountry
        {
            get { return m_homeInfoAddressCountry; }
            set { m_homeInfoAddressCountry = value; }
        }

        public string homeInfoAddressState
        {
            get { return m_homeInfoAddressState; }
            set { m_homeInfoAddressState = value; }
        }

        public string homeInfoAddressCity
        {
            get { return m_homeInfoAddressCity; }
            set { m_homeInfoAddressCity = value; }
        }

        public string homeInfoAddressStreet
        {
            get { return m_homeInfoAddressStreet; }
            set { m_homeInfoAddressStreet = value; }
        }

        public string homeInfoAddressPostalCode
        {
            get { return m_homeInfoAddressPostalCode; }
            set { m_homeInfoAddressPostalCode = value; }
        }

        public string homeInfoFax
        {
            get { return m_homeInfoFax; }
            set { m_homeInfoFax = value; }
        }

        public string homeInfoPhone
        {
            get { return m_homeInfoPhone; }
            set { m_homeInfoPhone = value; }
        }

        /// <summary>
        /// Copied into TorlaNor4User.PermissionLevel without any check that the value is a defined
        /// enum member.
        /// </summary>
        public AccessLevel permissionLevel
        {
            get { return m_permissionLevel; }
            set { m_permissionLevel = value; }
        }

        public string personalInfoMobile
        {
            get { return m_personalInfoMobile; }
            set { m_personalInfoMobile = value; }
        }

        public string personalInfoNotes
        {
            get { return m_personalInfoNotes; }
            set { m_personalInfoNotes = value; }
        }

        /// <summary>
        /// Any byte value is accepted. TorlaNor4User exposes it as AutoReplyEnabled without turning
        /// it into a bool.
        /// </summary>
        public byte autoReplyEnabled
        {
            get { return m_autoReplyEnabled; }
            set { m_autoReplyEnabled = value; }
        }

        public DateTime autoReplyTo
        {
            get { return m_autoReplyTo; }
            set { m_autoReplyTo = value; }
        }

        public DateTime autoReplyFrom
        {
            get { return m_autoReplyFrom; }
            set { m_autoReplyFrom = value; }
        }

        public string autoReplyMessage
        {
            get { return m_autoReplyMessage; }
            set { m_autoReplyMessage = value; }
        }

        public byte autoReplyFrequency
        {
            get { return m_autoReplyFrequency; }
            set { m_autoReplyFrequency = value; }
        }

        public bool autoReplyReplyDirect
        {
            get { return m_autoReplyReplyDirect; }
            set { m_autoReplyReplyDirect = value; }
        }

        public string autoReplySubject
        {
            get { return m_autoReplySubject; }
            set { m_autoReplySubject = value; }
        }

        public bool forwardingEnabled
        {
            get { return m_forwardingEnabled; }
            set { m_forwardingEnabled = value; }
        }

        public string forwardingAddress
        {
            get { return m_forwardingAddress; }
            set { m_forwardingAddress = value; }
        }

        public bool forwardingLeaveCopy
        {
            get { return m_forwardingLeaveCopy; }
            set { m_forwardingLeaveCopy = value; }
        }

        public int quotaLimitMailbox
        {
            get { return m_quotaLimitMailbox; }
            set { m_quotaLimitMailbox = value; }
        }

        public int quotaLimitWarningThreshold
        {
            get { return m_quotaLimitWarningThreshold; }
            set { m_quotaLimitWarningThreshold = value; }
        }

        public int quotaLimitIncomingExternal
        {
            get { return m_quotaLimitIncomingExternal; }
            set { m_quotaLimitIncomingExternal = value; }
        }

        public int quotaLimitOutgoingExternal
        {
            get { return m_quotaLimitOutgoingExternal; }
            set { m_quotaLimitOutgoingExternal = value; }
        }

        /// <summary>
        /// Becomes TorlaNor4User.WebMailReadMsgPerPage. An unset value of 0 is passed on as 0.
        /// </summary>
        public ushort webMailReadMsgPerPage
        {
            get { return m_webMailReadMsgPerPage; }
            set { m_webMailReadMsgPerPage = value; }
        }

        /// <summary>
        /// Becomes TorlaNor4User.WebMailCompDefEncoding, with the byte unchanged.
        /// </summary>
        public byte webmailCompCharset
        {
            get { return m_webmailCompCharset; }
            set { m_webmailCompCharset = value; }
        }

        /// <summary>
        /// Becomes TorlaNor4User.WebMailCompFormat, with the byte unchanged.
        /// </summary>
        public byte webmailCompTextFormatted
        {
            get { return m_webmailCompTextFormatted; }
            set { m_webmailCompTextFormatted = value; }
        }

        public string webmailSignatureText
        {
            get { return m_webmailSignatureText; }
            set { m_webmailSignatureText = value; }
        }

        public bool pop3DownloadAccountEnabled
        {
            get { return m_pop3DownloadAccountEnabled; }
            set { m_pop3DownloadAccountEnabled = value; }
        }

        public string pop3DownloadAccountUserName
        {
            get { return m_pop3DownloadAccountUserName; }
            set { m_pop3DownloadAccountUserName = value; }
        }

        public string pop3DownloadAccountPassword
        {
            get { return m_pop3DownloadAccountPassword; }
            set { m_pop3DownloadAccountPassword = value; }
        }

        public string pop3DownloadAccountServer
        {
            get { return m_pop3DownloadAccountServer; }
            set { m_pop3DownloadAccountServer = value; }
        }

        public ushort pop3DownloadAccountPort
        {
            get { return m_pop3DownloadAccountPort; }
            set { m_pop3DownloadAccountPort = value; }
        }

        public byte pop3DownloadAccountLeaveMessage
        {
            get { return m_pop3DownloadAccountLeaveMessage; }
            set { m_pop3DownloadAccountLeaveMessage = value; }
        }

        /// <summary>
        /// Singular here, but TorlaNor4User exposes the same bool as
        /// Pop3DownloadAccountParseHeaders.
        /// </summary>
        public bool pop3DownloadAccountParseHeader
        {
            get { return m_pop3DownloadAccountParseHeader; }
            set { m_pop3DownloadAccountParseHeader = value; }
        }

        /// <summary>
        /// This upper-case name is the one the TorlaNor4User constructor reads, so renaming it
        /// means changing that constructor as well.
        /// </summary>
        public byte InternalAccess2
        {
            get { return m_InternalAccess2; }
            set { m_InternalAccess2 = value; }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy. The same holds for UserWhiteList below, so
        /// changing either list after the constructor call changes it in the built TorlaNor4User
        /// too.
        /// </summary>
        public List<string> UserBlackList
        {
            get
            {
                return m_userBlackList;
            }
            set
            {
                m_userBlackList = value;
            }
        }

        public List<string> UserWhiteList
        {
            get
            {
                return m_userWhiteList;
            }
            // Assigning a new list after the TorlaNor4User has been built does not reach that
            // object, which keeps the reference it copied. Only edits to the shared list itself
            // are seen there.
            set
            {
                m_userWhiteList = value;
            }
        }

        #region ITorlaNor5UserMessageTrackingSettings Members

        /// <summary>
        /// The region name matches the interface, but this class does not implement
        /// ITorlaNor5UserMessageTrackingSettings. These lower-case properties only feed the
        /// TorlaNor4User constructor.
        /// </summary>
        public bool message_Tracking_Enabled
        {
            get
            {
                return m_Message_Tracking_Enabled;
            }
            set
            {
                m_Message_Tracking_Enabled = value;
            }
        }

        /// <summary>
        /// Stored as given and copied to TorlaNor4User.Message_Tracking_Track_To. No address format
        /// is checked.
        /// </summary>
        public string message_Tracking_Track_To
        {
            get
            {
                return m_Message_Tracking_Track_To;
            }
            set
            {
                m_Message_Tracking_Track_To = value;
            }
        }

        public bool message_Tracking_Incoming_Internal
        {
            get
            {
                return m_Message_Tracking_Incoming_Internal;
            }
            set
            {
                m_Message_Tracking_Incoming_Internal = value;
            }
        }

        public bool message_Tracking_Incoming_External
        {
            get
            {
                return m_Message_Tracking_Incoming_External;
            }
            set
            {
                m_Message_Tracking_Incoming_External = value;
            }
        }

        public bool message_Tracking_Outgoing_Internal
        {
            get
            {
                return m_Message_Tracking_Outgoing_Internal;
            }
            set
            {
                m_Message_Tracking_Outgoing_Internal = value;
            }
        }

        public bool message_Tracking_Outgoing_External
        {
            get
            {
                return m_Message_Tracking_Outgoing_External;
            }
            set
            {
                m_Message_Tracking_Outgoing_External = value;
            }
        }

        /// <summary>
        /// Any byte from 0 to 255 is accepted and passed through as
        /// TorlaNor4User.Message_Tracking_Style.
        /// </summary>
        public byte message_Tracking_Style
        {
            get
            {
                return m_Message_Tracking_Style;
            }
            set
            {
                m_Message_Tracking_Style = value;
            }
        }

        /// <summary>
        /// Left null when unset. TorlaNor4User copies that null as it is.
        /// </summary>
        public string message_Tracking_Custom_Folder
        {
            get
            {
                return m_Message_Tracking_Custom_Folder;
            }
            set
            {
                m_Message_Tracking_Custom_Folder = value;
            }
        }

        /// <summary>
        /// Like the other tracking flags, this bool is copied by value, so setting it here after
        /// construction does not change the built TorlaNor4User.
        /// </summary>
        public bool message_Tracking_UserOmitCC
        {
            get
            {
                return m_Message_Tracking_UserOmitCC;
            }
            set
            {
                m_Message_Tracking_UserOmitCC = value;
            }
        }

	#endregion

	}
}
