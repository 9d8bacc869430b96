namespace Resources {
    public partial class Translation {

        public static string Pop3PgMessageIdDuplicate {
            get {
                return ResourceManager.GetString("Pop3PgMessageIdDuplicate", resourceCulture);
            }
        }

        public static string Pop3PgNewDownLoadAccount {
            get {
                return ResourceManager.GetString("Pop3PgNewDownLoadAccount", resourceCulture);
            }
        }

        public static string Pop3PgNoOfMessage {
            get {
                return ResourceManager.GetString("Pop3PgNoOfMessage", resourceCulture);
            }
        }

        public static string Pop3PgNoOfMessagePerDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgNoOfMessagePerDownLoad", resourceCulture);
            }
        }

        public static string Pop3PgPasswordAccount {
            get {
                return ResourceManager.GetString("Pop3PgPasswordAccount", resourceCulture);
            }
        }

        public static string Pop3PgRefreshDownLoadAccount {
            get {
                return ResourceManager.GetString("Pop3PgRefreshDownLoadAccount", resourceCulture);
            }
        }

        public static string Pop3PgRetryTime {
            get {
                return ResourceManager.GetString("Pop3PgRetryTime", resourceCulture);
            }
        }

        public static string Pop3PgSaveSystemDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgSaveSystemDownLoad", resourceCulture);
            }
        }

        public static string Pop3PgSaveSystemPop3 {
            get {
                return ResourceManager.GetString("Pop3PgSaveSystemPop3", resourceCulture);
            }
        }

        public static string Pop3PgSaveUserDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgSaveUserDownLoad", resourceCulture);
            }
        }

        public static string Pop3PgServerSetting {
            get {
                return ResourceManager.GetString("Pop3PgServerSetting", resourceCulture);
            }
        }

        public static string Pop3PgSvrLblDialog {
            get {
                return ResourceManager.GetString("Pop3PgSvrLblDialog", resourceCulture);
            }
        }

        public static string Pop3PgUserName {
            get {
                return ResourceManager.GetString("Pop3PgUserName", resourceCulture);
            }
        }

        public static string Pop3PgUserNameAccount {
            get {
                return ResourceManager.GetString("Pop3PgUserNameAccount", resourceCulture);
            }
        }

        public static string QuataPgLblSvrIncomingExternalEmailSize {
            get {
                return ResourceManager.GetString("QuataPgLblSvrIncomingExternalEmailSize", resourceCulture);
            }
        }

        public static string QuataPgLblSvrOutgoingExternalEmailSize {
            get {
                return ResourceManager.GetString("QuataPgLblSvrOutgoingExternalEmailSize", resourceCulture);
            }
        }

        public static string QuataPgLblSvrOutgoingInternalEmailSize {
            get {
                return ResourceManager.GetString("QuataPgLblSvrOutgoingInternalEmailSize", resourceCulture);
            }
        }

        public static string quotalimitsaction {
            get {
                return ResourceManager.GetString("quotalimitsaction", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrDomainMailboxSize {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrDomainMailboxSize", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrIncomingInternalEmailSize {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrIncomingInternalEmailSize", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrLimitSetting {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrLimitSetting", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrMailbox {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrMailbox", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrMailboxquotalimit {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrMailboxquotalimit", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrQueueDomainSMTPCount {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrQueueDomainSMTPCount", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrQueueDomainSMTPSize {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrQueueDomainSMTPSize", resourceCulture);
            }
        }

        public static string QuotaPgLblSvrWarningthreshold {
            get {
                return ResourceManager.GetString("QuotaPgLblSvrWarningthreshold", resourceCulture);
            }
        }

        public static string QuotaPgTlpSaveDomainPermission {
            get {
                return ResourceManager.GetString("QuotaPgTlpSaveDomainPermission", resourceCulture);
            }
        }

        public static string QuotaPgTlpSaveGroupPermission {
            get {
                return ResourceManager.GetString("QuotaPgTlpSaveGroupPermission", resourceCulture);
            }
        }

        public static string QuotaPgTlpSaveSystemPermission {
            get {
                return ResourceManager.GetString("QuotaPgTlpSaveSystemPermission", resourceCulture);
            }
        }

        public static string QuotaPgTlpSaveUserPermission {
            get {
                return ResourceManager.GetString("QuotaPgTlpSaveUserPermission", resourceCulture);
            }
        }

        public static string scheduleinterval {
            get {
                return ResourceManager.GetString("scheduleinterval", resourceCulture);
            }
        }

        public static string SearchPgSearchExpression {
            get {
                return ResourceManager.GetString("SearchPgSearchExpression", resourceCulture);
            }
        }

        public static string SearchPgSearchForAMailSentOut {
            get {
                return ResourceManager.GetString("SearchPgSearchForAMailSentOut", resourceCulture);
            }
        }

        public static string SearchPgSearchOption {
            get {
                return ResourceManager.GetString("SearchPgSearchOption", resourceCulture);
            }
        }

        public static string SearchPgTitleSearchLogs {
            get {
                return ResourceManager.GetString("SearchPgTitleSearchLogs", resourceCulture);
            }
        }

        public static string servermode {
            get {
                return ResourceManager.GetString("servermode", resourceCulture);
            }
        }

        public static string SignaturePgLblSvrLimitSetting {
            get {
                return ResourceManager.GetString("SignaturePgLblSvrLimitSetting", resourceCulture);
            }
        }

        public static string SignaturePgTlpSaveDomain {
            get {
                return ResourceManager.GetString("SignaturePgTlpSaveDomain", resourceCulture);
            }
        }

        public static string SignaturePgTlpSaveGroupPolicy {
            get {
                return ResourceManager.GetString("SignaturePgTlpSaveGroupPolicy", resourceCulture);
            }
        }

        public static string SignaturePgTlpSaveSystemPolicy {
            get {
                return ResourceManager.GetString("SignaturePgTlpSaveSystemPolicy", resourceCulture);
            }
        }

        public static string SignaturePlainTextVersion {
            get {
                return ResourceManager.GetString("SignaturePlainTextVersion", resourceCulture);
            }
        }

        public static string SignatureRichTextVersion {
            get {
                return ResourceManager.GetString("SignatureRichTextVersion", resourceCulture);
            }
        }

        public static string SmtpPg_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("SmtpPg_0_1_ServerSetting", resourceCulture);
            }
        }

        public static string SmtpPgAddDomainAliasing {
            get {
                return ResourceManager.GetString("SmtpPgAddDomainAliasing", resourceCulture);
            }
        }

        public static string SmtpPgAddNewDomainAliasing {
            get {
                return ResourceManager.GetString("SmtpPgAddNewDomainAliasing", resourceCulture);
            }
        }

        public static string SmtpPgAddNewSmtpRelay {
            get {
                return ResourceManager.GetString("SmtpPgAddNewSmtpRelay", resourceCulture);
            }
        }

        public static string SmtpPgAddSmtpRelay {
            get {
                return ResourceManager.GetString("SmtpPgAddSmtpRelay", resourceCulture);
            }
        }

        public static string SmtpPgAuthenticatedUsers {
            get {
                return ResourceManager.GetString("SmtpPgAuthenticatedUsers", resourceCulture);
            }
        }

        public static string SmtpPgAuthenticateType {
            get {
                return ResourceManager.GetString("SmtpPgAuthenticateType", resourceCulture);
            }
        }

        public static string SmtpPgDeleteDomainAliasing {
            get {
                return ResourceManager.GetString("SmtpPgDeleteDomainAliasing", resourceCulture);
            }
        }

        public static string SmtpPgDeleteSmtpRelay {
            get {
                return ResourceManager.GetString("SmtpPgDeleteSmtpRelay", resourceCulture);
            }
        }

        public static string SmtpPgDeliveryRetryCount {
            get {
                return ResourceManager.GetString("SmtpPgDeliveryRetryCount", resourceCulture);
            }
        }

        public static string SmtpPgDeliveryRetryInterval {
            get {
                return ResourceManager.GetString("SmtpPgDeliveryRetryInterval", resourceCulture);
            }
        }

        public static string SmtpPgDisableAuthentication {
            get {
                return ResourceManager.GetString("SmtpPgDisableAuthentication", resourceCulture);
            }
        }

        public static string SmtpPgDomainAliasingDialog {
            get {
                return ResourceManager.GetString("SmtpPgDomainAliasingDialog", resourceCulture);
            }
        }

        public static string SmtpPgDomainAliasingSetting {
            get {
                return ResourceManager.GetString("SmtpPgDomainAliasingSetting", resourceCulture);
            }
        }

        public static string SmtpPgEditDomainAliasing {
            get {
                return ResourceManager.GetString("SmtpPgEditDomainAliasing", resourceCulture);
            }
        }

        public static string SmtpPgEditSmtpRelay {
            get {
                return ResourceManager.GetString("SmtpPgEditSmtpRelay", resourceCulture);
            }
        }

        public static string SmtpPgGatewaySetting {
            get {
                return ResourceManager.GetString("SmtpPgGatewaySetting", resourceCulture);
            }
        }

        public static string SmtpPgIgnoreCertError {
            get {
                return ResourceManager.GetString("SmtpPgIgnoreCertError", resourceCulture);
            }
        }

        public static string SmtpPgLblSaveSystemSMTP {
            get {
                return ResourceManager.GetString("SmtpPgLblSaveSystemSMTP", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrDateCertificateValidUntil {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrDateCertificateValidUntil", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrDeliverySetting {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrDeliverySetting", resourceCulture);
            }
        }

        public static string SMTPPgLblSvrMaximumMailSize {
            get {
                return ResourceManager.GetString("SMTPPgLblSvrMaximumMailSize", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrOrganisationThatCertificateIsIssued {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrOrganisationThatCertificateIsIssued", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrPasswordToProtectFile {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrPasswordToProtectFile", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrServerSetting {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrServerSetting", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrSupport {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrSupport", resourceCulture);
            }
        }

        public static string SmtpPgLblSvrTlpCommonName {
            get {
                return ResourceManager.GetString("SmtpPgLblSvrTlpCommonName", resourceCulture);
            }
        }

        public static string SmtpPgMaximumExternalDeliveryThreads {
            get {
                return ResourceManager.GetString("SmtpPgMaximumExternalDeliveryThreads", resourceCulture);
            }
        }

        public static string SmtpPgMaximumLocaldeliveryThreads {
            get {
                return ResourceManager.GetString("SmtpPgMaximumLocaldeliveryThreads", resourceCulture);
            }
        }

        public static string SmtpPgNote1 {
            get {
                return ResourceManager.GetString("SmtpPgNote1", resourceCulture);
            }
        }

        public static string SmtpPgNote2 {
            get {
                return ResourceManager.GetString("SmtpPgNote2", resourceCulture);
            }
        }

        public static string SmtpPgPasswordAccount {
            get {
                return ResourceManager.GetString("SmtpPgPasswordAccount", resourceCulture);
            }
        }

        public static string SmtpPgPort1ToRoute {
            get {
                return ResourceManager.GetString("SmtpPgPort1ToRoute", resourceCulture);
            }
        }

        public static string SmtpPgPortConnectPopServer3 {
            get {
                return ResourceManager.GetString("SmtpPgPortConnectPopServer3", resourceCulture);
            }
        }

        public static string SmtpPgRefreshDomainAliasing {
            get {
                return ResourceManager.GetString("SmtpPgRefreshDomainAliasing", resourceCulture);
            }
        }

        public static string SmtpPgRefreshSmtpRelay {
            get {
                return ResourceManager.GetString("SmtpPgRefreshSmtpRelay", resourceCulture);
            }
        }

        public static string SmtpPgRelayDialog {
            get {
                return ResourceManager.GetString("SmtpPgRelayDialog", resourceCulture);
            }
        }

        public static string SmtpPgRelayExternalMails {
            get {
                return ResourceManager.GetString("SmtpPgRelayExternalMails", resourceCulture);
            }
        }

        public static string SmtpPgRelayingSetting {
            get {
                return ResourceManager.GetString("SmtpPgRelayingSetting", resourceCulture);
            }
        }

        public static string SmtpPgRelayMailsSenderAddress {
            get {
                return ResourceManager.GetString("SmtpPgRelayMailsSenderAddress", resourceCulture);
            }
        }

        public static string SmtpPgRelaySetting {
            get {
                return ResourceManager.GetString("SmtpPgRelaySetting", resourceCulture);
            }
        }

        public static string SmtpPgResolve {
            get {
                return ResourceManager.GetString("SmtpPgResolve", resourceCulture);
            }
        }

        public static string SmtpPgReSolveMxRecordDNS {
            get {
                return ResourceManager.GetString("SmtpPgReSolveMxRecordDNS", resourceCulture);
            }
        }

        public static string SmtpPgRoute {
            get {
                return ResourceManager.GetString("SmtpPgRoute", resourceCulture);
            }
        }

        public static string SmtpPgRouteToTheFollowingIP {
            get {
                return ResourceManager.GetString("SmtpPgRouteToTheFollowingIP", resourceCulture);
            }
        }

        public static string SmtpPgSaveSystemGateWay {
            get {
                return ResourceManager.GetString("SmtpPgSaveSystemGateWay", resourceCulture);
            }
        }

        public static string SmtpPgSaveSystemRelay {
            get {
                return ResourceManager.GetString("SmtpPgSaveSystemRelay", resourceCulture);
            }
        }

        public static string SmtpPgSaveSystemSecurity {
            get {
                return ResourceManager.GetString("SmtpPgSaveSystemSecurity", resourceCulture);
            }
        }

        public static string SmtpPgSaveSystemSmtpDelivery {
            get {
                return ResourceManager.GetString("SmtpPgSaveSystemSmtpDelivery", resourceCulture);
            }
        }

        public static string SmtpPgSaveSystemSmtpDomain {
            get {
                return ResourceManager.GetString("SmtpPgSaveSystemSmtpDomain", resourceCulture);
            }
        }

        public static string SmtpPgScheduleDeliveryExternalMail {
            get {
                return ResourceManager.GetString("SmtpPgScheduleDeliveryExternalMail", resourceCulture);
            }
        }

        public static string SmtpPgSecuritySetting {
            get {
                return ResourceManager.GetString("SmtpPgSecuritySetting", resourceCulture);
            }
        }

        public static string SmtpPgTrustedIPAddress {
            get {
                return ResourceManager.GetString("SmtpPgTrustedIPAddress", resourceCulture);
            }
        }

        public static string SmtpPgUserNameAccount {
            get {
                return ResourceManager.GetString("SmtpPgUserNameAccount", resourceCulture);
            }
        }

        public static string SmtpPgUseSSlWhenConnectHost {
            get {
                return ResourceManager.GetString("SmtpPgUseSSlWhenConnectHost", resourceCulture);
            }
        }

        public static string SmtpPgUseSSlWhenConnectServer {
            get {
                return ResourceManager.GetString("SmtpPgUseSSlWhenConnectServer", resourceCulture);
            }
        }

        public static string SmtpPgVerifyUsing {
            get {
                return ResourceManager.GetString("SmtpPgVerifyUsing", resourceCulture);
            }
        }

        public static string SmtpPgVeriryUserList {
            get {
                return ResourceManager.GetString("SmtpPgVeriryUserList", resourceCulture);
            }
        }

        public static string StoragePgLblEngineSetting {
            get {
                return ResourceManager.GetString("StoragePgLblEngineSetting", resourceCulture);
            }
        }

        public static string StoragePgSaveSystemStorageEngine {
            get {
                return ResourceManager.GetString("StoragePgSaveSystemStorageEngine", resourceCulture);
            }
        }

        public static string SucMsgAllDomain {
            get {
                return ResourceManager.GetString("SucMsgAllDomain", resourceCulture);
            }
        }

        public static string SucMsgAllGroupUpdate {
            get {
                return ResourceManager.GetString("SucMsgAllGroupUpdate", resourceCulture);
            }
        }

        public static string SucMsgAllUserUpdate {
            get {
                return ResourceManager.GetString("SucMsgAllUserUpdate", resourceCulture);
            }
        }

        public static string SucMsgCrtDomainUpdated {
            get {
                return ResourceManager.GetString("SucMsgCrtDomainUpdated", resourceCulture);
            }
        }

        public static string SucMsgCrtGroupUpdate {
            get {
                return ResourceManager.GetString("SucMsgCrtGroupUpdate", resourceCulture);
            }
        }

        public static string SucMsgCrtUserUpdate {
            get {
                return ResourceManager.GetString("SucMsgCrtUserUpdate", resourceCulture);
            }
        }

        public static string SucMsgSelectedDomainsUpdated {
            get {
                return ResourceManager.GetString("SucMsgSelectedDomainsUpdated", resourceCulture);
            }
        }

        public static string SucMsgSelectedDomainUpdated {
            get {
                return ResourceManager.GetString("SucMsgSelectedDomainUpdated", resourceCulture);
            }
        }

        public static string SucMsgSelectedGroupUpdate {
            get {
                return ResourceManager.GetString("SucMsgSelectedGroupUpdate", resourceCulture);
            }
        }

        public static string SucMsgSelectedUserUpdate {
            get {
                return ResourceManager.GetString("SucMsgSelectedUserUpdate", resourceCulture);
            }
        }

        public static string SucMsgSvrAdded {
            get {
                return ResourceManager.GetString("SucMsgSvrAdded", resourceCulture);
            }
        }

        public static string SucMsgSvrDomainUpdated {
            get {
                return ResourceManager.GetString("SucMsgSvrDomainUpdated", resourceCulture);
            }
        }

        public static string SucMsgSvrDomainUpdatedReLogin {
            get {
                return ResourceManager.GetString("SucMsgSvrDomainUpdatedReLogin", resourceCulture);
            }
        }

        public static string SucMsgSvrUpdated {
            get {
                return ResourceManager.GetString("SucMsgSvrUpdated", resourceCulture);
            }
        }

        public static string SucMsgUserBusInfoUpdated {
            get {
                return ResourceManager.GetString("SucMsgUserBusInfoUpdated", resourceCulture);
            }
        }

        public static string SucMsgUserHomeInfoUpdated {
            get {
                return ResourceManager.GetString("SucMsgUserHomeInfoUpdated", resourceCulture);
            }
        }

        public static string SucMsgUserInfoUpdated {
            get {
                return ResourceManager.GetString("SucMsgUserInfoUpdated", resourceCulture);
            }
        }

        public static string SucMsgUserPersonalInfoUpdated {
            get {
                return ResourceManager.GetString("SucMsgUserPersonalInfoUpdated", resourceCulture);
            }
        }

        public static string SucMsgUserUpdateAllUser {
            get {
                return ResourceManager.GetString("SucMsgUserUpdateAllUser", resourceCulture);
            }
        }

        public static string SumaryPgTotalOfMail {
            get {
                return ResourceManager.GetString("SumaryPgTotalOfMail", resourceCulture);
            }
        }

        public static string SumaryPgTotalSpaceUse {
            get {
                return ResourceManager.GetString("SumaryPgTotalSpaceUse", resourceCulture);
            }
        }

        public static string TextDirection {
            get {
                return ResourceManager.GetString("TextDirection", resourceCulture);
            }
        }

        public static string TnefPgLblSvrSaveDomain {
            get {
                return ResourceManager.GetString("TnefPgLblSvrSaveDomain", resourceCulture);
            }
        }

        public static string TnefPgLblSvrSaveGroup {
            get {
                return ResourceManager.GetString("TnefPgLblSvrSaveGroup", resourceCulture);
            }
        }

        public static string TnefPgLblSvrSaveSystem {
            get {
                return ResourceManager.GetString("TnefPgLblSvrSaveSystem", resourceCulture);
            }
        }

        public static string TnefPgLblSvrSaveUser {
            get {
                return ResourceManager.GetString("TnefPgLblSvrSaveUser", resourceCulture);
            }
        }

        public static string TrustedIPAddTrustedIp {
            get {
                return ResourceManager.GetString("TrustedIPAddTrustedIp", resourceCulture);
            }
        }

        public static string TrustedIPEditTrustedIp {
            get {
                return ResourceManager.GetString("TrustedIPEditTrustedIp", resourceCulture);
            }
        }

        public static string TrustedIPPgAddNewSecurityTrustedIp {
            get {
                return ResourceManager.GetString("TrustedIPPgAddNewSecurityTrustedIp", resourceCulture);
            }
        }

        public static string TrustedIpPgDeleteSecurityTrustedIp {
            get {
                return ResourceManager.GetString("TrustedIpPgDeleteSecurityTrustedIp", resourceCulture);
            }
        }

        public static string TrustedIpPgEditSecurityTrustedIp {
            get {
                return ResourceManager.GetString("TrustedIpPgEditSecurityTrustedIp", resourceCulture);
            }
        }

        public static string TrustedIPPgEnterFormat {
            get {
                return ResourceManager.GetString("TrustedIPPgEnterFormat", resourceCulture);
            }
        }

        public static string TrustedIpPgRefreshSecurityTrustedIp {
            get {
                return ResourceManager.GetString("TrustedIpPgRefreshSecurityTrustedIp", resourceCulture);
            }
        }

        public static string TrustedIPPgSaveSystemSecurity {
            get {
                return ResourceManager.GetString("TrustedIPPgSaveSystemSecurity", resourceCulture);
            }
        }

        public static string TrustedIpPgSecurityTrustedIpSetting {
            get {
                return ResourceManager.GetString("TrustedIpPgSecurityTrustedIpSetting", resourceCulture);
            }
        }

        public static string TrustedIpPgTrustedDialog {
            get {
                return ResourceManager.GetString("TrustedIpPgTrustedDialog", resourceCulture);
            }
        }

        public static string UserMapping {
            get {
                return ResourceManager.GetString("UserMapping", resourceCulture);
            }
        }

        public static string UserPageImportUserDialog {
            get {
                return ResourceManager.GetString("UserPageImportUserDialog", resourceCulture);
            }
        }

        public static string UserPageLblSvrAccountName {
            get {
                return ResourceManager.GetString("UserPageLblSvrAccountName", resourceCulture);
            }
        }

        public static string UserPageLblSvrAdditionalNote {
            get {
                return ResourceManager.GetString("UserPageLblSvrAdditionalNote", resourceCulture);
            }
        }

        public static string UserPageLblSvrAddNewUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrAddNewUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrAddUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrAddUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrBusinessInfo {
            get {
                return ResourceManager.GetString("UserPageLblSvrBusinessInfo", resourceCulture);
            }
        }

        public static string UserPageLblSvrCompany {
            get {
                return ResourceManager.GetString("UserPageLblSvrCompany", resourceCulture);
            }
        }

        public static string UserPageLblSvrCountry {
            get {
                return ResourceManager.GetString("UserPageLblSvrCountry", resourceCulture);
            }
        }

        public static string UserPageLblSvrDeleteUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrDeleteUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrDepart {
            get {
                return ResourceManager.GetString("UserPageLblSvrDepart", resourceCulture);
            }
        }

        public static string UserPageLblSvrEditUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrEditUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrEditUsers {
            get {
                return ResourceManager.GetString("UserPageLblSvrEditUsers", resourceCulture);
            }
        }

        public static string UserPageLblSvrFirstName {
            get {
                return ResourceManager.GetString("UserPageLblSvrFirstName", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeAddress {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeAddress", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeCity {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeCity", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeFax {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeFax", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeInfo {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeInfo", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomePhone {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomePhone", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomePostalCode {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomePostalCode", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeState {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeState", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeStreet {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeStreet", resourceCulture);
            }
        }

        public static string UserPageLblSvrHomeWeb {
            get {
                return ResourceManager.GetString("UserPageLblSvrHomeWeb", resourceCulture);
            }
        }

        public static string UserPageLblSvrImpersonateUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrImpersonateUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrInstantAddress {
            get {
                return ResourceManager.GetString("UserPageLblSvrInstantAddress", resourceCulture);
            }
        }

        public static string UserPageLblSvrJobTitle {
            get {
                return ResourceManager.GetString("UserPageLblSvrJobTitle", resourceCulture);
            }
        }

        public static string UserPageLblSvrLastName {
            get {
                return ResourceManager.GetString("UserPageLblSvrLastName", resourceCulture);
            }
        }

        public static string UserPageLblSvrMiddleName {
            get {
                return ResourceManager.GetString("UserPageLblSvrMiddleName", resourceCulture);
            }
        }

        public static string UserPageLblSvrMobileNo {
            get {
                return ResourceManager.GetString("UserPageLblSvrMobileNo", resourceCulture);
            }
        }

        public static string UserPageLblSvrOffice {
            get {
                return ResourceManager.GetString("UserPageLblSvrOffice", resourceCulture);
            }
        }

        public static string UserPageLblSvrOfficeAddress {
            get {
                return ResourceManager.GetString("UserPageLblSvrOfficeAddress", resourceCulture);
            }
        }

        public static string UserPageLblSvrOfficeFax {
            get {
                return ResourceManager.GetString("UserPageLblSvrOfficeFax", resourceCulture);
            }
        }

        public static string UserPageLblSvrOfficePhone {
            get {
                return ResourceManager.GetString("UserPageLblSvrOfficePhone", resourceCulture);
            }
        }

        public static string UserPageLblSvrPageNo {
            get {
                return ResourceManager.GetString("UserPageLblSvrPageNo", resourceCulture);
            }
        }

        public static string UserPageLblSvrPermissionLevel {
            get {
                return ResourceManager.GetString("UserPageLblSvrPermissionLevel", resourceCulture);
            }
        }

        public static string UserPageLblSvrPersonalInfo {
            get {
                return ResourceManager.GetString("UserPageLblSvrPersonalInfo", resourceCulture);
            }
        }

        public static string UserPageLblSvrRefreshUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrRefreshUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrTitleUserPage {
            get {
                return ResourceManager.GetString("UserPageLblSvrTitleUserPage", resourceCulture);
            }
        }

        public static string UserPageLblSvrTotalUser {
            get {
                return ResourceManager.GetString("UserPageLblSvrTotalUser", resourceCulture);
            }
        }

        public static string UserPageLblSvrUserInfo {
            get {
                return ResourceManager.GetString("UserPageLblSvrUserInfo", resourceCulture);
            }
        }

        public static string UserPageLblTitleAddUser {
            get {
                return ResourceManager.GetString("UserPageLblTitleAddUser", resourceCulture);
            }
        }

        public static string UserPageLblTitleEditBusInfo {
            get {
                return ResourceManager.GetString("UserPageLblTitleEditBusInfo", resourceCulture);
            }
        }

        public static string UserPageLblTitleEditHomeInfo {
            get {
                return ResourceManager.GetString("UserPageLblTitleEditHomeInfo", resourceCulture);
            }
        }

        public static string UserPageLblTitleEditPersonalInfo {
            get {
                return ResourceManager.GetString("UserPageLblTitleEditPersonalInfo", resourceCulture);
            }
        }

        public static string UserPageLblTitleEditUserInfo {
            get {
                return ResourceManager.GetString("UserPageLblTitleEditUserInfo", resourceCulture);
            }
        }

        public static string UserPageTlpSvrExportUser {
            get {
                return ResourceManager.GetString("UserPageTlpSvrExportUser", resourceCulture);
            }
        }

        public static string UserPageTlpSvrImportUser {
            get {
                return ResourceManager.GetString("UserPageTlpSvrImportUser", resourceCulture);
            }
        }

        public static string UserPageUserDialog {
            get {
                return ResourceManager.GetString("UserPageUserDialog", resourceCulture);
            }
        }

        public static string UserPgLblSvrDialogList {
            get {
                return ResourceManager.GetString("UserPgLblSvrDialogList", resourceCulture);
            }
        }

        public static string UserPgSvrLblUserName {
            get {
                return ResourceManager.GetString("UserPgSvrLblUserName", resourceCulture);
            }
        }

        public static string verifyusing {
            get {
                return ResourceManager.GetString("verifyusing", resourceCulture);
            }
        }

        public static string WebMailAlwaysSendARead {
            get {
                return ResourceManager.GetString("WebMailAlwaysSendARead", resourceCulture);
            }
        }

        public static string WebMailAnAttachment {
            get {
                return ResourceManager.GetString("WebMailAnAttachment", resourceCulture);
            }
        }

        public static string WebMailAutomaticallyAddPeopleIReply {
            get {
                return ResourceManager.GetString("WebMailAutomaticallyAddPeopleIReply", resourceCulture);
            }
        }
    }
}
