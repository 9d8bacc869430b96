/*
 * Builds the system-level settings object by registering a fixed catalogue of typed setting
 * fields, each produced by a TorlaNorSettingsFactory method that is handed this instance, covering
 * quotas, user defaults, server listeners, SSL, security, antispam, licensing, backup, TNEF
 * parsing and message rules. All registration happens once, inside the constructor, after the
 * TorlaNorSettings base constructor has run with the owner. The public getters register nothing
 * and store nothing: each call goes back to the factory for a composite field shaped like one
 * dictionary-valued element of a list-valued setting. Some of those list-valued settings are the
 * relay, domain aliasing, per-protocol SSL config and SSL certificate lists.
 */
namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// SerializableAttribute lets serializers that honour it persist instances; a serializer that
    /// rebuilds objects without running constructors would skip the registrations below and restore
    /// only the state it saved.
    /// </summary>
    [System.Serializable]
    public class TorlaNorSettingsSystemLevel : TorlaNorSettings
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a system-level settings object. The
        /// base(owner) call runs before this body, so base state exists before any factory receives
        /// this. The type argument of each AddSettingField call names the value type of the field
        /// being added; when a factory method's value type changes, the matching argument here must
        /// change with it.
        /// </summary>
        internal TorlaNorSettingsSystemLevel(object owner) : base(owner)
        {
            // Initilise each of the predefined settings.

            // Quota Defaults
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuota(this));
            // The quota-limit action is stored as a byte, while the quota, threshold and traffic
            // limits around it are ints, so a byte value fits 0 to 255 and an int value fits up to
            // 2147483647.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMailboxQuotaLimitsAction(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldWarningThreshold(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldIncomingInternalLimit(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldIncomingExternalLimit(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingInternalLimit(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldOutgoingExternalLimit(this));
            // The domain-wide limits sit in the same quota group as the per-mailbox ones but are
            // separate fields, each with its own factory method.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldDomainMailboxLimit(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldDomainSMTPQueueSizeLimit(this));
            // The SMTP queue has two independent int limits here, one for size and one for count;
            // setting one does not set the other.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldDomainSMTPQueueCountLimit(this));
            // User Defaults - General
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyEnabled(this));
            // Autoreply enablement is a byte while reply-direct is a bool, so the enabled field
            // can hold more than two values and is not interchangeable with a bool toggle.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyReplyDirect(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrequency(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplySubject(this));
            // The autoreply window is kept as two separate DateTime fields, From and To; nothing
            // here ties them together or checks their order.
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyFrom(this));
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyTo(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyMsg(this));
            // The attachments value is a List<string>, a reference type, so the stored value is a
            // list object rather than a copy of its items.
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldAutoreplyAttachments(this));
            // User Defaults - User Options
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenInitialPage(this));
            // Time zone is a byte field, like the initial page, while skin and language are
            // strings.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenTimeZone(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenSkin(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldWebmailGenLanguage(this));
            // Messages per page is a ushort, so it ranges from 0 to 65535 and cannot hold a
            // negative count.
            this.AddSettingField<ushort>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadMsgPerPage(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortField(this));
            // Sort direction is a bool, so it allows exactly two states, while the sort field
            // beside it is a byte.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadSortDir(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadCheckFre(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAlert(this));
            // The preview pane location is a byte, distinct from the bool that follows it for
            // automatic preview.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPrePaneLocation(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadAutoPre(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadPlainText(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispImgAtt(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailReadDispTxtAtt(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendSaveToSentItems(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailSendAutoAddToAddrBook(this));
            // The composing defaults mix byte fields for encoding, format, forwarding and
            // draft-save frequency with a bool for the forward-inclusion flag.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompDefEncoding(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFormat(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdOrgMl(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompFwdInc(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailCompSaveDraftFre(this));
            // The read-receipt action is a byte, while the request flag after it is a bool.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptAction(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailRRcptReqForRR(this));
            // Permanent-delete maintenance is a single bool field.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldWebmailMaintenanceDelPerm(this));
            // User Defaults - Signature
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldSignEnabled(this));
            // Signature text and its plain form are separate string fields, both next to the bool
            // that enables the signature.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldSignText(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldSignPlain(this));
            // Relay Settings
            this.AddSettingField<System.Collections.Generic.List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldSMTPRelay(this));
            // POP3 Download Schedule
            this.AddSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettingsFactory.MakeSettingFieldSchedulePOP3Download(this));
            // Trusted IP Range
            this.AddSettingField<TorlaNorIPRange>(TorlaNorSettingsFactory.MakeSettingFieldSecurityTrustedIP(this));
            // Inbound Mail Relay Server Settings - Smart Host Client
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerMode(this));
            // The SMTP server port value is a List<ushort>, so several ports can be held, and each
            // ushort matches the 0 to 65535 range of a TCP port.
            this.AddSettingField<System.Collections.Generic.List<ushort>>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerPort(this));
            // Time-out and maximum connection count for the SMTP server are ints.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerTimeOut(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerMaxConnections(this));
            // The SSL config factory method is called with SSL_PROTOCOL.SMTP here, and again with
            // POP3 and IMAP further down, so three SSL config fields are registered that differ
            // only by the protocol argument; GetSSLConfig takes the same enum.
            this.AddSettingField<System.Collections.Generic.List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldSSLConfig(this, TorlaNorSettings.SSL_PROTOCOL.SMTP));
            // Inbound Mail Relay Server Settings - SMTP Server
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerSpoolPath(this));
            // VRFY support is a byte rather than a bool, so it holds more than two states.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerSupportVRFY(this));
            // Maximum mail size is an int, like the other numeric SMTP server limits.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPServerMaxMailSize(this));
            //SMTD Delivery Settings 
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPDelMaxLocalDelThreads(this));
            // Local and external delivery thread limits are two separate int fields.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPDelMaxExtDelThreads(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPDelRetryCount(this));
            // Retry count and retry interval are separate ints.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPDelRetryInterval(this));
            // Scheduled delivery is a bool field.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldSMTPDelScheduled(this));
            // SMTP Domain aliasing
            this.AddSettingField<System.Collections.Generic.List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldSMTPDomainAliasing(this));
            // Security Settings 
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPSecurityRelayExtMailsFor(this));
            // Both relay security settings are ints rather than bools, so each can hold more than
            // an on/off value.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldSMTPSecurityRelayForeignSenderAddress(this));
            // Disabling SMTP authentication is a plain bool.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldSMTPSecurityDisableSMTPAuth(this));
            // SMTP Gateway-Only Settings 
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldSMTPGatewayVerifyUsing(this));
            // The gateway verification user list is a List<string>, next to the byte that selects
            // the verification method.
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldSMTPGatewayVerifyUserList(this));
            // POP3 Download Settings
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadMaxConcurrentDownload(this));
            // The POP3 download retry, time-out and concurrency values are each separate int
            // fields.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadConnectionRetry(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadRetryTime(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadTimeOut(this));
            // The fields-to-parse value is one string, not a list.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadFieldsToParse(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadFieldNoOfMessages(this));
            // The message ID duplicate check is a bool toggle.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldPOP3DownloadMsgIDDuplicateCheck(this));
            // POP3 Server Settings 
            this.AddSettingField<System.Collections.Generic.List<ushort>>(TorlaNorSettingsFactory.MakeSettingFieldPOP3ServerPort(this));
            // The POP3 server limits mirror the SMTP ones: a List<ushort> of ports, then int
            // connection and time-out values.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3ServerMaxConnections(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldPOP3ServerTimeOut(this));
            // Second SSL config registration, keyed by SSL_PROTOCOL.POP3.
            this.AddSettingField<System.Collections.Generic.List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldSSLConfig(this, TorlaNorSettings.SSL_PROTOCOL.POP3));
            // IMAP Server Settings 
            this.AddSettingField<System.Collections.Generic.List<ushort>>(TorlaNorSettingsFactory.MakeSettingFieldIMAPServerPort(this));
            // The IMAP server settings follow the same port-list, connections and time-out pattern
            // as POP3.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldIMAPServerMaxConnections(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldIMAPServerTimeOut(this));
            // Third SSL config registration, keyed by SSL_PROTOCOL.IMAP.
            this.AddSettingField<System.Collections.Generic.List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldSSLConfig(this, TorlaNorSettings.SSL_PROTOCOL.IMAP));
            // LDAP Server Settings
            this.AddSettingField<System.Collections.Generic.List<ushort>>(TorlaNorSettingsFactory.MakeSettingFieldLDAPServerPort(this));
            // Publishing the personal address book over LDAP is a bool, registered after the LDAP
            // port list.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldLDAPPublishPersonalAddressBook(this));
            // Storage Engine Server Settings
            this.AddSettingField<ushort>(TorlaNorSettingsFactory.MakeSettingFieldStorageEnginePort(this));
            // Unlike the other listeners, the storage engine port just before this is a single
            // ushort, not a List<ushort>, so only one port can be held; its path is a string.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldStorageEnginePath(this));
            // SSL Config Settings
            this.AddSettingField<System.Collections.Generic.List<TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>>>>(TorlaNorSettingsFactory.MakeSettingFieldSSLCertList(this));
            // Black List Settings
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldBlacklistSystem(this));
            // While List Settings
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldWhitelistSystem(this));
            // Miscellaneous Settings
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMiscDefaultDomain(this));
            // The admin password is registered as a string field in the same way as the other
            // miscellaneous values.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMiscAdminPassword(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMiscHttpProxyHost(this));
            // The HTTP proxy port is a string field, unlike the ushort ports used elsewhere, so
            // any numeric use of it means parsing the string.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMiscHttpProxyPort(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMiscHostName(this));
            // Host name and webmail address are both plain string fields.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMiscWebmailAddress(this));
            // Message Tracking Settings
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkEnabled(this));
            // The tracking destination is a string, next to the bool that enables tracking.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackTo(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingInternal(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackIncomingExternal(this));
            // Each of the four traffic directions has its own bool tracking flag, named as the
            // factory methods name them.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingInternal(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkTrackOutcomingExternal(this));
            // Tracking style is a byte, and the custom folder that follows is a string.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkStyle(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldMsgTrkCustomFolder(this));
            // LOGGING SETTINGS
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldLoggingLogsPath(this));
            // Antispam Settings
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamEnabled(this));
            // The last update check time is a DateTime field and its outcome is a string field.
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAntispamUpdateLastChkDatetime(this));
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAntispamUpdateLastChkOutcome(this));
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAntispamUpdateVRLastModDatetime(this));
            // The last-modified times for the two update parts are separate DateTime fields.
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAntispamUpdateDBLastModDatetime(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamUpdateEnabled(this));
            // The antispam update schedule is a TorlaNorScheduleRuleCollection, the same value
            // type used for the POP3 download, purge, antivirus and backup schedules.
            this.AddSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettingsFactory.MakeSettingFieldAntispamUpdateSchedule(this));
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAntispamSubsLastChkDatetime(this));
            // The subscription check mirrors the update check: a DateTime and a string outcome.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldAntispamSubsLastChkOutcome(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeEnabled(this));
            // The purge schedule is registered alongside its own enable and logging bools.
            this.AddSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeSchedule(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeLoggingEnabled(this));
            // Days to keep is a ushort, so it ranges from 0 to 65535.
            this.AddSettingField<ushort>(TorlaNorSettingsFactory.MakeSettingFieldAntispamPurgeDaysToKeep(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanBlockRussian(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanBlockCjk(this));
            // Allowing non-delivery messages is a bool scan option.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanAllowNonDelivery(this));
            // Maximum scan size is an int, while the scan direction is a byte.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanMaxSize(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldAntispamScanDirection(this));
            // New Permission-Based Sent and Received System
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSending(this));
            // Sending and receiving permissions are separate byte fields.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceiving(this));
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionSendingCustomAddr(this));
            // Each permission direction has its own List<string> of custom addresses.
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldPermissionReceivingCustomAddr(this));
            // LICENSE SETTINGS
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldLicenseKey(this));
            // The license key and ID token are both strings.
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldLicenseIDToken(this));
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldLicenseNoOfDomains(this));
            // Domain and user counts are separate int fields.
            this.AddSettingField<int>(TorlaNorSettingsFactory.MakeSettingFieldLicenseNoOfUsers(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldLicenseAntispamPurchased(this));
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldLicenseAntispamExpiryDate(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldLicenseAntivirusPurchased(this));
            // Each licensed add-on pairs a bool purchase flag with a DateTime expiry date.
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldLicenseAntivirusExpiryDate(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldLicenseHideWebmailAlert(this));
            // The overall license expiry is a separate DateTime from the add-on expiries.
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldLicenseExpiryDate(this));
            // Antivirus Settings
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldAVEnabled(this));
            // The last antivirus update check is a DateTime, next to the bool that enables
            // antivirus.
            this.AddSettingField<System.DateTime>(TorlaNorSettingsFactory.MakeSettingFieldAVUpdateLastChkDatetime(this));
            // The antivirus update task uses a TorlaNorScheduleRuleCollection value.
            this.AddSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettingsFactory.MakeSettingFieldAVUpdateScheduledTask(this));
            //BACKUP SETTING
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldBackupSetting(this));
            // BACKUP SET INCLUDE/EXCLUDE LIST
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldBackupIncludeList(this));
            // The include and exclude lists are separate List<string> fields; nothing here checks
            // them against each other.
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldBackupExcludeList(this));
            // The backup schedule is a TorlaNorScheduleRuleCollection, registered after both
            // lists.
            this.AddSettingField<TorlaNorScheduleRuleCollection>(TorlaNorSettingsFactory.MakeSettingFieldBackupSchedule(this));
            // BACKUP SET DESTINATION
            this.AddSettingField<string>(TorlaNorSettingsFactory.MakeSettingFieldBackupDestinationDir(this));
            // BACKUP SET BACKUP ROLLBACK
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldBackupRollbackInterval(this));
            // BACKUP SET BACKUP PERIOD ROLLBACK
            this.AddSettingField<float>(TorlaNorSettingsFactory.MakeSettingFieldBackupDurationLimit(this));
            // Message Processing - TNEF Parsing Settings
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsing(this));
            // The first three TNEF fields are bools, while the per-direction fields that follow
            // are bytes.
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingWebmailOnly(this));
            this.AddSettingField<bool>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingExtractAttsOnly(this));
            // Incoming, outgoing-local and outgoing-non-local traffic each get a byte pair: one
            // for enablement and one for extracting attachments only.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingEnabled(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingIncomingExtractAttsOnly(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsEnabled(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsExtractAttsOnly(this));
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsEnabled(this));
            // Last field of the TNEF group; it is a byte like the other per-direction fields.
            this.AddSettingField<byte>(TorlaNorSettingsFactory.MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsExtractAttsOnly(this));
            // BACKSCATTER BLOCKING SETTINGS
            this.AddSettingField<System.Collections.Generic.Dictionary<string, object>>(TorlaNorSettingsFactory.MakeSettingFieldBBConfig(this));
            // The backscatter config is one Dictionary<string, object> field, and the list of
            // strings here is a separate field.
            this.AddSettingField<System.Collections.Generic.List<string>>(TorlaNorSettingsFactory.MakeSettingFieldBBAuthList(this));
            // MESSAGE RULE SETTINGS
            this.AddSettingField<System.Collections.Generic.List<TaldaTec.TorlaNor.MessageRules.TorlaNorMessageRule>>(TorlaNorSettingsFactory.MakeSettingFieldMessageRule(this));
        }

        /* Composite */
        // Relay Settings
        public TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>> GetSMTPRelay()
        {
            // Builds nothing itself and caches nothing; each call passes this instance to the
            // factory. The result is a single dictionary-valued field, the element type of the
            // list-valued SMTPRelay setting registered in the constructor.
            return TorlaNorSettingsFactory.MakeSettingFieldSMTPRelayComposite(this);
        }

        // Relay Settings - Route to Remote 
        public TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>> GetSMTPRelayRouteToRemote()
        {
            // Like GetSMTPRelay, but hands off to the route-to-remote composite factory method; it
            // also returns one dictionary-valued field.
            return TorlaNorSettingsFactory.MakeSettingFieldSMTPRelayRTRComposite(this);
        }

        // SMTP Domain aliasing
        public TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>> GetSMTPDomainAliasing()
        {
            // Returns a dictionary-valued field, the element type of the domain aliasing list
            // registered in the constructor; each call goes back to the factory.
            return TorlaNorSettingsFactory.MakeSettingFieldSMTPDomainAliasingComposite(this);
        }

        // SSL Config Settings
        public TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>> GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL t)
        {
            // The protocol argument is passed to the factory unchanged. SMTP, POP3 and IMAP are
            // the values the constructor registers SSL config fields for, so other values get no
            // matching registration here.
            return TorlaNorSettingsFactory.MakeSettingFieldSSLConfigComposite(this, t);
        }
        public TorlaNorSettingField<System.Collections.Generic.Dictionary<string, object>> GetSSLCert()
        {
            // Returns a dictionary-valued field matching the element type of the SSL certificate
            // list; it takes no protocol argument, unlike GetSSLConfig.
            return TorlaNorSettingsFactory.MakeSettingFieldSSLCertListComposite(this);
        }
    }
}
