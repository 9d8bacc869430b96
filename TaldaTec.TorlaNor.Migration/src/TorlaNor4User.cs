/*
 * Turns one older-version account record into an object that code written against the ITorlaNor5
 * settings interfaces can read. The constructor takes a filled TorlaNor4UserAssign and copies its
 * values into matching private fields in a single pass. From then on most properties are plain
 * getters over those copies. Settings the old record has no field for are answered with fixed
 * results: null for several contact fields and for attachments, 0 for two quota limits, and set
 * numbers or flags for most webmail and some POP3 options. Only the blacklist, the whitelist and
 * the message tracking members have setters, so they are the only values that can change after
 * construction.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// One instance stands for one account. It keeps no reference to the TorlaNor4UserAssign it was
    /// built from, only copies of its values. The exception is the two lists, whose references are
    /// shared with that record.
    /// </summary>
    public class TorlaNor4User : ITorlaNor5UserDetails, ITorlaNor5UserAutoreplySettings, ITorlaNor5UserForwardingSettings, ITorlaNor5UserPOP3DownloadAccountSettings, ITorlaNor5UserQuotaAndLimitsSettings, ITorlaNor5UserWebmailSettings, ITorlaNor5UserPermissionSettings, ITorlaNor5UserBlackListWhiteList, ITorlaNor5UserMessageTrackingSettings, ITorlaNor5SystemMessageTrackingSettings
    {
        private string m_accountName;
        private string m_domainName;
        private string m_password;
        /// <summary>
        /// Backs both FullName and WebMailSendDispName, so those two properties always return the
        /// same string.
        /// </summary>
        private string m_descriptionName;

        private string m_firstName;
        private string m_middleName;
        private string m_lastName;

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
        /// Copied from the fill record as is. If the record never set it, it holds the enum's zero
        /// value.
        /// </summary>
        private AccessLevel m_permissionLevel;

        private string m_personalInfoMobile;
        private string m_personalInfoNotes;

        private byte m_autoReplyEnabled;
        /// <summary>
        /// No rule ties m_autoReplyFrom to m_autoReplyTo here. The two dates are stored as given,
        /// even when the from date falls after the to date.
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
        /// Only these four limits come from the old record. QuotaLimitIncomingInternal and
        /// QuotaLimitOutgoingInternal have no field and read as 0.
        /// </summary>
        private int m_quotaLimitMailbox;
        private int m_quotaLimitWarningThreshold;
        private int m_quotaLimitIncomingExternal;
        private int m_quotaLimitOutgoingExternal;

        /// <summary>
        /// Only these four webmail values come from the old record. Every other webmail property
        /// below returns a constant that is the same for each account.
        /// </summary>
        private ushort m_webMailReadMsgPerPage;
        private byte m_webmailCompCharset;
        private byte m_webmailCompTextFormatted;
        private string m_webmailSignatureText;

        /// <summary>
        /// The SSL, delete-after-days and description settings have no field here. They are
        /// answered with false, 0 and an empty string.
        /// </summary>
        private bool m_pop3DownloadAccountEnabled;
        private string m_pop3DownloadAccountUserName;
        private string m_pop3DownloadAccountPassword;
        private string m_pop3DownloadAccountServer;
        private ushort m_pop3DownloadAccountPort;
        /// <summary>
        /// Exposed as Pop3DownloadAccountDeleteOption. The byte passes through from the old record
        /// without any mapping between the two names.
        /// </summary>
        private byte m_pop3DownloadAccountLeaveMessage;
        private bool m_pop3DownloadAccountParseHeader;

        private byte m_internalAccess2;

        /// <summary>
        /// These hold the very List&lt;string&gt; objects the fill record held, not copies. An Add
        /// or Remove made through either object shows up in both.
        /// </summary>
        private List<string> m_userBlackList;
        private List<string> m_userWhiteList;

        /// <summary>
        /// Unlike the fields above, these nine back public setters, so they can be changed after
        /// construction.
        /// </summary>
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
        /// Copies each value from user into the matching field. Nothing is checked, converted or
        /// defaulted, so an unset string arrives as null and an unset number as 0. user must not be
        /// null: the first read, user.accountName, would throw NullReferenceException before any
        /// field is set.
        /// </summary>
        public TorlaNor4User(TorlaNor4UserAssign user)
        {
            m_accountName = user.accountName;
            m_domainName = user.domainName;
            m_password = user.password;
            m_descriptionName = user.descriptionName;

            m_firstName = user.firstName;
            m_middleName = user.middleName;
            m_lastName = user.lastName;

            m_bizInfoAddressCountry = user.bizInfoAddressCountry;
            m_bizInfoAddressState = user.bizInfoAddressState;
            m_bizInfoAddressCity = user.bizInfoAddressCity;
            m_bizInfoAddressStreet = user.bizInfoAddressStreet;
            m_bizInfoAddressPostalCode = user.bizInfoAddressPostalCode;
            m_bizInfoCompany = user.bizInfoCompany;
            m_bizInfoDepartment = user.bizInfoDepartment;
            m_bizInfoFax = user.bizInfoFax;
            m_bizInfoJobTitle = user.bizInfoJobTitle;
            m_bizInfoPhone = user.bizInfoPhone;
            m_bizInfoPager = user.bizInfoPager;

            m_homeInfoAddressCountry = user.homeInfoAddressCountry;
            m_homeInfoAddressState = user.homeInfoAddressState;
            m_homeInfoAddressCity = user.homeInfoAddressCity;
            m_homeInfoAddressStreet = user.homeInfoAddressStreet;
            m_homeInfoAddressPostalCode = user.homeInfoAddressPostalCode;
            m_homeInfoFax = user.homeInfoFax;
            m_homeInfoPhone = user.homeInfoPhone;

            m_permissionLevel = user.permissionLevel;

            m_personalInfoMobile = user.personalInfoMobile;
            m_personalInfoNotes = user.personalInfoNotes;

            m_autoReplyEnabled = user.autoReplyEnabled;
            m_autoReplyTo = user.autoReplyTo;
            m_autoReplyFrom = user.autoReplyFrom;
            m_autoReplyMessage = user.autoReplyMessage;
            m_autoReplyFrequency = user.autoReplyFrequency;
            m_autoReplyReplyDirect = user.autoReplyReplyDirect;
            m_autoReplySubject = user.autoReplySubject;

            m_forwardingEnabled = user.forwardingEnabled;
            m_forwardingAddress = user.forwardingAddress;
            m_forwardingLeaveCopy = user.forwardingLeaveCopy;

            m_quotaLimitMailbox = user.quotaLimitMailbox;
            m_quotaLimitWarningThreshold = user.quotaLimitWarningThreshold;
            m_quotaLimitIncomingExternal = user.quotaLimitIncomingExternal;
            m_quotaLimitOutgoingExternal = user.quotaLimitOutgoingExternal;

            m_webMailReadMsgPerPage = user.webMailReadMsgPerPage;
            m_webmailCompCharset = user.webmailCompCharset;
            m_webmailCompTextFormatted = user.webmailCompTextFormatted;
            m_webmailSignatureText = user.webmailSignatureText;

            m_pop3DownloadAccountEnabled = user.pop3DownloadAccountEnabled;
            m_pop3DownloadAccountUserName = user.pop3DownloadAccountUserName;
            m_pop3DownloadAccountPassword = user.pop3DownloadAccountPassword;
            m_pop3DownloadAccountServer = user.pop3DownloadAccountServer;
            m_pop3DownloadAccountPort = user.pop3DownloadAccountPort;
            m_pop3DownloadAccountLeaveMessage = user.pop3DownloadAccountLeaveMessage;
            m_pop3DownloadAccountParseHeader = user.pop3DownloadAccountParseHeader;

            // The fill record names this property InternalAccess2 with an upper-case I, unlike the
            // lower-camel names around it.
            m_internalAccess2 = user.InternalAccess2;

            // Reference assignment, not a copy. A list the caller edits later is edited here too,
            // and a null list stays null, so readers of UserBlackList and UserWhiteList must allow
            // for null.
            m_userBlackList = user.UserBlackList;
            m_userWhiteList = user.UserWhiteList;

            // These assignments run in a different order from the field declarations. Each one is
            // independent, so the order has no effect on the result.
            m_Message_Tracking_Enabled = user.message_Tracking_Enabled;
            m_Message_Tracking_Track_To = user.message_Tracking_Track_To;
            m_Message_Tracking_UserOmitCC = user.message_Tracking_UserOmitCC;
            m_Message_Tracking_Custom_Folder = user.message_Tracking_Custom_Folder;
            m_Message_Tracking_Incoming_External = user.message_Tracking_Incoming_External;
            m_Message_Tracking_Incoming_Internal = user.message_Tracking_Incoming_Internal;
            m_Message_Tracking_Outgoing_External = user.message_Tracking_Outgoing_External;
            m_Message_Tracking_Outgoing_Internal = user.message_Tracking_Outgoing_Internal;
            m_Message_Tracking_Style = user.message_Tracking_Style;
        }

        #region ITorlaNor5UserDetails Members

        public string AccountName
        {
            get { return m_accountName; }
        }

        public string DomainName
        {
            get { return m_domainName; }
        }

        public string FirstName
        {
            get { return m_firstName; }
        }

        /// <summary>
        /// Taken from the record's descriptionName. The first, middle and last names are not
        /// combined to build it, so it can differ from them or be null while they are set.
        /// </summary>
        public string FullName
        {
            get { return m_descriptionName; }
        }

        public string LastName
        {
            get { return m_lastName; }
        }

        public string MiddleName
        {
            get { return m_middleName; }
        }

        public string Password
        {
            get { return m_password; }
        }

        public AccessLevel PermissionLevel
        {
            get { return m_permissionLevel; }
        }
        #endregion

        #region ITorlaNor5UserContactInfoSettings Members

        public string BizInfoAddressStreet
        {
            get { return m_bizInfoAddressStreet; }
        }

        public string BizInfoAddressCity
        {
            get { return m_bizInfoAddressCity; }
        }

        public string BizInfoAddressState
        {
            get { return m_bizInfoAddressState; }
        }

        public string BizInfoAddressPostalCode
        {
            get { return m_bizInfoAddressPostalCode; }
        }

        public string BizInfoAddressCountry
        {
            get { return m_bizInfoAddressCountry; }
        }

        public string BizInfoCompany
        {
            get { return m_bizInfoCompany; }
        }

        public string BizInfoDepartment
        {
            get { return m_bizInfoDepartment; }
        }

        public string BizInfoFax
        {
            get { return m_bizInfoFax; }
        }

        public string BizInfoJobTitle
        {
            get { return m_bizInfoJobTitle; }
        }

        /// <summary>
        /// The old record carries no office field, so this is always null. The same holds for
        /// BizInfoWebsite, HomeInfoWebsite, PersonalInfoIMAddress and PersonalInfoOtherPhone below.
        /// </summary>
        public string BizInfoOffice
        {
            get { return null; }
        }

        public string BizInfoPager
        {
            get { return m_bizInfoPager; }
        }

        public string BizInfoPhone
        {
            get { return m_bizInfoPhone; }
        }

        public string BizInfoWebsite
        {
            get { return null; }
        }

        public string HomeInfoAddressStreet
        {
            get { return m_homeInfoAddressStreet; }
        }

        public string HomeInfoAddressCity
        {
            get { return m_homeInfoAddressCity; }
        }

        public string HomeInfoAddressState
        {
            get { return m_homeInfoAddressState; }
        }

        public string HomeInfoAddressPostalCode
        {
            get { return m_homeInfoAddressPostalCode; }
        }

        public string HomeInfoAddressCountry
        {
            get { return m_homeInfoAddressCountry; }
        }

        public string HomeInfoFax
        {
            get { return m_homeInfoFax; }
        }

        public string HomeInfoPhone
        {
            get { return m_homeInfoPhone; }
        }

        public string HomeInfoWebsite
        {
            get { return null; }
        }

        public string PersonalInfoIMAddress
        {
            get { return null; }
        }

        public string PersonalInfoMobile
        {
            get { return m_personalInfoMobile; }
        }

        public string PersonalInfoNotes
        {
            get { return m_personalInfoNotes; }
        }

        public string PersonalInfoOtherPhone
        {
            get { return null; }
        }
        #endregion

        #region ITorlaNor5UserPermissionSettings Members

        /// <summary>
        /// A byte copied straight from the fill record. No conversion to or from AccessLevel takes
        /// place here.
        /// </summary>
        public byte InternalAccess2
        {
            get { return m_internalAccess2; }
        }
        #endregion

        #region ITorlaNor5UserBlackListWhiteList Members

        /// <summary>
        /// The setter swaps only this object's reference. The fill record keeps pointing at the
        /// list it held, so after a set the two no longer share a list.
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
            set
            {
                m_userWhiteList = value;
            }
        }
        #endregion

        #region ITorlaNor5UserAutoreplySettings Members

        /// <summary>
        /// Stays a byte rather than a bool. Any value from 0 to 255 that the fill record held comes
        /// through unchanged.
        /// </summary>
        public byte AutoReplyEnabled
        {
            get { return m_autoReplyEnabled; }
        }

        public bool AutoReplyReplyDirect
        {
            get { return m_autoReplyReplyDirect; }
        }

        public byte AutoReplyFrequency
        {
            get { return m_autoReplyFrequency; }
        }

        public string AutoReplySubject
        {
            get { return m_autoReplySubject; }
        }

        public DateTime AutoReplyFrom
        {
            get { return m_autoReplyFrom; }
        }

        public DateTime AutoReplyTo
        {
            get { return m_autoReplyTo; }
        }

        public string AutoReplyMessage
        {
            get { return m_autoReplyMessage; }
        }

        /// <summary>
        /// Always null rather than an empty list, so a caller that enumerates it must check for
        /// null first.
        /// </summary>
        public List<string> AutoReplyAttachments
        {
            get { return null; }
        }
        #endregion

        #region ITorlaNor5UserForwardingSettings Members

        public bool ForwardingEnabled
        {
            get { return m_forwardingEnabled; }
        }

        public string ForwardingAddress
        {
            get { return m_forwardingAddress; }
        }

        public bool ForwardingLeaveCopy
        {
            get { return m_forwardingLeaveCopy; }
        }
        #endregion

        #region ITorlaNor5UserQuotaAndLimitsSettings Members

        public int QuotaLimitMailbox
        {
            get { return m_quotaLimitMailbox; }
        }

        public int QuotaLimitWarningThreshold
        {
            get { return m_quotaLimitWarningThreshold; }
        }

        /// <summary>
        /// Always 0 because the old record has no internal incoming limit.
        /// QuotaLimitOutgoingInternal below behaves the same way.
        /// </summary>
        public int QuotaLimitIncomingInternal
        {
            get { return 0; }
        }

        public int QuotaLimitIncomingExternal
        {
            get { return m_quotaLimitIncomingExternal; }
        }

        public int QuotaLimitOutgoingExternal
        {
            get { return m_quotaLimitOutgoingExternal; }
        }

        public int QuotaLimitOutgoingInternal
        {
            get { return 0; }
        }
        #endregion

        #region ITorlaNor5UserWebmailSettings Members

        /// <summary>
        /// From here on, each webmail property that does not read a field returns a fixed value.
        /// The numbers are passed on as they are and are not mapped or checked here.
        /// </summary>
        public byte WebMailInitialPage
        {
            get { return 2; }
        }

        public byte WebMailTimeZone
        {
            get { return 0; }
        }

        public ushort WebMailReadMsgPerPage
        {
            get { return m_webMailReadMsgPerPage; }
        }

        public byte WebMailReadSortField
        {
            get { return 6; }
        }

        public bool WebMailReadSortDir
        {
            get { return false; }
        }

        public byte WebMailReadCheckFre
        {
            get { return 5; }
        }

        public byte WebMailReadAlert
        {
            get { return 3; }
        }

        public byte WebMailReadHidePrePane
        {
            get { return 1; }
        }

        public bool WebMailReadAutoPre
        {
            get { return true; }
        }

        public bool WebMailReadPlainText
        {
            get { return false; }
        }

        public bool WebMailReadDisplayImgAtt
        {
            get { return true; }
        }

        public bool WebMailReadDisplayTxtAtt
        {
            get { return false; }
        }

        /// <summary>
        /// Reads the same field as FullName. For example, a descriptionName of "Sales Desk" makes
        /// both properties return "Sales Desk".
        /// </summary>
        public string WebMailSendDispName
        {
            get { return m_descriptionName; }
        }

        /// <summary>
        /// No reply-to address exists in the old record, so this is always null.
        /// </summary>
        public string WebMailSendReplyTo
        {
            get { return null; }
        }

        public bool WebMailSendSaveToSentItems
        {
            get { return true; }
        }

        public bool WebMailSendAutoAddToAddrBook
        {
            get { return false; }
        }

        /// <summary>
        /// Fed from the old record's charset byte, which passes through unmapped.
        /// </summary>
        public byte WebMailCompDefEncoding
        {
            get { return m_webmailCompCharset; }
        }

        /// <summary>
        /// Fed from the old record's text-formatted byte, again without mapping.
        /// </summary>
        public byte WebMailCompFormat
        {
            get { return m_webmailCompTextFormatted; }
        }

        public byte WebMailCompFwdOrgMail
        {
            get { return 2; }
        }

        public bool WebMailCompFwdIncMail
        {
            get { return true; }
        }

        public byte WebMailCompSaveDraftFre
        {
            get { return 2; }
        }

        public string WebMailSignText
        {
            get { return m_webmailSignatureText; }
        }

        public byte WebMailRRCPTAction
        {
            get { return 2; }
        }

        public bool WebMailRRCPTReqForRR
        {
            get { return false; }
        }

        #endregion

        #region ITorlaNor5UserPOP3DownloadAccountSettings Members

        public bool Pop3DownloadAccountEnabled
        {
            get { return m_pop3DownloadAccountEnabled; }
        }

        public string Pop3DownloadAccountUserName
        {
            get { return m_pop3DownloadAccountUserName; }
        }

        public string Pop3DownloadAccountPassword
        {
            get { return m_pop3DownloadAccountPassword; }
        }

        public string Pop3DownloadAccountServer
        {
            get { return m_pop3DownloadAccountServer; }
        }

        public ushort Pop3DownloadAccountPort
        {
            get { return m_pop3DownloadAccountPort; }
        }

        /// <summary>
        /// Always false, because the old record holds no SSL setting for the download account.
        /// </summary>
        public bool Pop3DownloadAccountSSL
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the value stored from pop3DownloadAccountLeaveMessage, so the old leave-message
        /// byte becomes the new delete option unchanged.
        /// </summary>
        public byte Pop3DownloadAccountDeleteOption
        {
            get { return m_pop3DownloadAccountLeaveMessage; }
        }

        /// <summary>
        /// Always 0, because the old record has no day count for deleting downloaded messages.
        /// </summary>
        public ushort Pop3DownloadAccountDeleteAfterNDays
        {
            get { return 0; }
        }

        public bool Pop3DownloadAccountParseHeaders
        {
            get { return m_pop3DownloadAccountParseHeader; }
        }

        /// <summary>
        /// Returns an empty string, not null, unlike the null contact fields above.
        /// </summary>
        public string Pop3DownloadAccountDescription
        {
            get { return ""; }
        }
        #endregion

        #region ITorlaNor5UserMessageTrackingSettings Members

        /// <summary>
        /// The setter changes only this object. The fill record keeps its own copy, since bool
        /// values are copied by the constructor.
        /// </summary>
        public bool Message_Tracking_Enabled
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

        public string Message_Tracking_Track_To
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

        public bool Message_Tracking_Incoming_Internal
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

        public bool Message_Tracking_Incoming_External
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

        public bool Message_Tracking_Outgoing_Internal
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

        public bool Message_Tracking_Outgoing_External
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
        /// A byte passed through from the fill record. Any value from 0 to 255 is stored without a
        /// range check.
        /// </summary>
        public byte Message_Tracking_Style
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
        /// Stored as given. The constructor does not check that a folder is set when a style is
        /// set.
        /// </summary>
        public string Message_Tracking_Custom_Folder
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

        public bool Message_Tracking_UserOmitCC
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
