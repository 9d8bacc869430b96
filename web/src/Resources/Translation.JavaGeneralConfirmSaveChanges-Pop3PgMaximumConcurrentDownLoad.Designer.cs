namespace Resources {
    public partial class Translation {
        
        public static string JavaGeneralConfirmSaveChanges {
            get {
                return ResourceManager.GetString("JavaGeneralConfirmSaveChanges", resourceCulture);
            }
        }
        
        public static string JavaGeneralConfirmtoApply {
            get {
                return ResourceManager.GetString("JavaGeneralConfirmtoApply", resourceCulture);
            }
        }
        
        public static string JavaGeneralDoYouWantProceed {
            get {
                return ResourceManager.GetString("JavaGeneralDoYouWantProceed", resourceCulture);
            }
        }
        
        public static string JavaGeneralDoYouWantSaveChange {
            get {
                return ResourceManager.GetString("JavaGeneralDoYouWantSaveChange", resourceCulture);
            }
        }
        
        public static string JavaGeneralSettingIfYouContinue {
            get {
                return ResourceManager.GetString("JavaGeneralSettingIfYouContinue", resourceCulture);
            }
        }
        
        public static string JavaGlobalAddressBookFolderPleaseMove {
            get {
                return ResourceManager.GetString("JavaGlobalAddressBookFolderPleaseMove", resourceCulture);
            }
        }
        
        public static string JavaGroupAreYouSureApply {
            get {
                return ResourceManager.GetString("JavaGroupAreYouSureApply", resourceCulture);
            }
        }
        
        public static string JavaGroupDoYouWantSaveGroup {
            get {
                return ResourceManager.GetString("JavaGroupDoYouWantSaveGroup", resourceCulture);
            }
        }
        
        public static string JavaGroupLockSubGr {
            get {
                return ResourceManager.GetString("JavaGroupLockSubGr", resourceCulture);
            }
        }
        
        public static string JavaGroupPleaseSelect {
            get {
                return ResourceManager.GetString("JavaGroupPleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaGroupPolicyPleaseSelect {
            get {
                return ResourceManager.GetString("JavaGroupPolicyPleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaGroupYouHaveSelected {
            get {
                return ResourceManager.GetString("JavaGroupYouHaveSelected", resourceCulture);
            }
        }
        
        public static string JavaLdapDoYouWish {
            get {
                return ResourceManager.GetString("JavaLdapDoYouWish", resourceCulture);
            }
        }
        
        public static string JavaLdapGenerationInProgress {
            get {
                return ResourceManager.GetString("JavaLdapGenerationInProgress", resourceCulture);
            }
        }
        
        public static string JavaLdapThereIsAGenerate {
            get {
                return ResourceManager.GetString("JavaLdapThereIsAGenerate", resourceCulture);
            }
        }
        
        public static string JavaMailConfirmDeleteAllMail {
            get {
                return ResourceManager.GetString("JavaMailConfirmDeleteAllMail", resourceCulture);
            }
        }
        
        public static string JavaMailConfirmDeleteInThisPage {
            get {
                return ResourceManager.GetString("JavaMailConfirmDeleteInThisPage", resourceCulture);
            }
        }
        
        public static string JavaMailConfirmDeletion {
            get {
                return ResourceManager.GetString("JavaMailConfirmDeletion", resourceCulture);
            }
        }
        
        public static string JavaMailLeavingPage {
            get {
                return ResourceManager.GetString("JavaMailLeavingPage", resourceCulture);
            }
        }
        
        public static string JavaMailPleaseSelect {
            get {
                return ResourceManager.GetString("JavaMailPleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaPop3PleaseSelect {
            get {
                return ResourceManager.GetString("JavaPop3PleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaPop3PleaseSelectSchedule {
            get {
                return ResourceManager.GetString("JavaPop3PleaseSelectSchedule", resourceCulture);
            }
        }
        
        public static string JavaRecordAreYouSure {
            get {
                return ResourceManager.GetString("JavaRecordAreYouSure", resourceCulture);
            }
        }
        
        public static string JavaRecordConfirm {
            get {
                return ResourceManager.GetString("JavaRecordConfirm", resourceCulture);
            }
        }
        
        public static string JavaRecordPleaseSelectRecord {
            get {
                return ResourceManager.GetString("JavaRecordPleaseSelectRecord", resourceCulture);
            }
        }
        
        public static string JavaSmtpPleaseSelectDomainAliasing {
            get {
                return ResourceManager.GetString("JavaSmtpPleaseSelectDomainAliasing", resourceCulture);
            }
        }
        
        public static string JavaSmtpPleaseSelectRelay {
            get {
                return ResourceManager.GetString("JavaSmtpPleaseSelectRelay", resourceCulture);
            }
        }
        
        public static string JavaSSLPleaseSelectConfiguration {
            get {
                return ResourceManager.GetString("JavaSSLPleaseSelectConfiguration", resourceCulture);
            }
        }
        
        public static string JavaTrustedIPSelect {
            get {
                return ResourceManager.GetString("JavaTrustedIPSelect", resourceCulture);
            }
        }
        
        public static string JavaUserAreYouSureApply {
            get {
                return ResourceManager.GetString("JavaUserAreYouSureApply", resourceCulture);
            }
        }
        
        public static string JavaUserDoYouReally {
            get {
                return ResourceManager.GetString("JavaUserDoYouReally", resourceCulture);
            }
        }
        
        public static string JavaUserDoYouWantSaveContact {
            get {
                return ResourceManager.GetString("JavaUserDoYouWantSaveContact", resourceCulture);
            }
        }
        
        public static string JavaUserDoYouWantSaveUser {
            get {
                return ResourceManager.GetString("JavaUserDoYouWantSaveUser", resourceCulture);
            }
        }
        
        public static string JavaUserNoSelected {
            get {
                return ResourceManager.GetString("JavaUserNoSelected", resourceCulture);
            }
        }
        
        public static string JavaUserPleaseSelect {
            get {
                return ResourceManager.GetString("JavaUserPleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaUserPleaseSelected {
            get {
                return ResourceManager.GetString("JavaUserPleaseSelected", resourceCulture);
            }
        }
        
        public static string JavaUserYouHaveSelected {
            get {
                return ResourceManager.GetString("JavaUserYouHaveSelected", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrGenerateDomainLevelBook {
            get {
                return ResourceManager.GetString("LdapPgLblSvrGenerateDomainLevelBook", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrGenerateGlobalAddressBook {
            get {
                return ResourceManager.GetString("LdapPgLblSvrGenerateGlobalAddressBook", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrGeneratePersonalAddressBook {
            get {
                return ResourceManager.GetString("LdapPgLblSvrGeneratePersonalAddressBook", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrLdapServerSetting {
            get {
                return ResourceManager.GetString("LdapPgLblSvrLdapServerSetting", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrProceedGeneration {
            get {
                return ResourceManager.GetString("LdapPgLblSvrProceedGeneration", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrPublishPersonal {
            get {
                return ResourceManager.GetString("LdapPgLblSvrPublishPersonal", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrRegenerate {
            get {
                return ResourceManager.GetString("LdapPgLblSvrRegenerate", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrRegenerateLdapDatabase {
            get {
                return ResourceManager.GetString("LdapPgLblSvrRegenerateLdapDatabase", resourceCulture);
            }
        }
        
        public static string LdapPgLblSvrSaveSystemLdapServer {
            get {
                return ResourceManager.GetString("LdapPgLblSvrSaveSystemLdapServer", resourceCulture);
            }
        }
        
        public static string LdapPgNoteRegenerate {
            get {
                return ResourceManager.GetString("LdapPgNoteRegenerate", resourceCulture);
            }
        }
        
        public static string LdapPgTitleSvrRegenerateLdapDatabase {
            get {
                return ResourceManager.GetString("LdapPgTitleSvrRegenerateLdapDatabase", resourceCulture);
            }
        }
        
        public static string LicensePgActiveFailed {
            get {
                return ResourceManager.GetString("LicensePgActiveFailed", resourceCulture);
            }
        }
        
        public static string LicensePgActiveSuscess {
            get {
                return ResourceManager.GetString("LicensePgActiveSuscess", resourceCulture);
            }
        }
        
        public static string LicensePgCreated {
            get {
                return ResourceManager.GetString("LicensePgCreated", resourceCulture);
            }
        }
        
        public static string LicensePgDeactiveFailed {
            get {
                return ResourceManager.GetString("LicensePgDeactiveFailed", resourceCulture);
            }
        }
        
        public static string LicensePgDeactiveSuccess {
            get {
                return ResourceManager.GetString("LicensePgDeactiveSuccess", resourceCulture);
            }
        }
        
        public static string LicensePgInsufficientNumberOfDomains {
            get {
                return ResourceManager.GetString("LicensePgInsufficientNumberOfDomains", resourceCulture);
            }
        }
        
        public static string LicensePgInsufficientNumberOfUsers {
            get {
                return ResourceManager.GetString("LicensePgInsufficientNumberOfUsers", resourceCulture);
            }
        }
        
        public static string LicensePgKeyandTokenFailed {
            get {
                return ResourceManager.GetString("LicensePgKeyandTokenFailed", resourceCulture);
            }
        }
        
        public static string LicensePgNotPurchase {
            get {
                return ResourceManager.GetString("LicensePgNotPurchase", resourceCulture);
            }
        }
        
        public static string LicensePgPleaseEnsureServiceRunning {
            get {
                return ResourceManager.GetString("LicensePgPleaseEnsureServiceRunning", resourceCulture);
            }
        }
        
        public static string LicensePgPleaseEnterOtherKeyOrDeleteDomains {
            get {
                return ResourceManager.GetString("LicensePgPleaseEnterOtherKeyOrDeleteDomains", resourceCulture);
            }
        }
        
        public static string LicensePgPleaseEnterOtherKeyOrDeleteUsers {
            get {
                return ResourceManager.GetString("LicensePgPleaseEnterOtherKeyOrDeleteUsers", resourceCulture);
            }
        }
        
        public static string LicensePgTheKeyHasBessUsedBefore {
            get {
                return ResourceManager.GetString("LicensePgTheKeyHasBessUsedBefore", resourceCulture);
            }
        }
        
        public static string LicensePgTheKeyNotRecognisedByLicensingServer {
            get {
                return ResourceManager.GetString("LicensePgTheKeyNotRecognisedByLicensingServer", resourceCulture);
            }
        }
        
        public static string LicensePgTheKeySuccessfullyActived {
            get {
                return ResourceManager.GetString("LicensePgTheKeySuccessfullyActived", resourceCulture);
            }
        }
        
        public static string LicensePgTheKeySuccessfullyDeactived {
            get {
                return ResourceManager.GetString("LicensePgTheKeySuccessfullyDeactived", resourceCulture);
            }
        }
        
        public static string LicensePgUnableToSave {
            get {
                return ResourceManager.GetString("LicensePgUnableToSave", resourceCulture);
            }
        }
        
        public static string LicensePgUnexpectedErrConfigManager {
            get {
                return ResourceManager.GetString("LicensePgUnexpectedErrConfigManager", resourceCulture);
            }
        }
        
        public static string LicensePgUnexpectedErrLicenseManager {
            get {
                return ResourceManager.GetString("LicensePgUnexpectedErrLicenseManager", resourceCulture);
            }
        }
        
        public static string LicensePgUsingDefaultLicense {
            get {
                return ResourceManager.GetString("LicensePgUsingDefaultLicense", resourceCulture);
            }
        }
        
        public static string LicensePgYouAreTryDeactiveKey {
            get {
                return ResourceManager.GetString("LicensePgYouAreTryDeactiveKey", resourceCulture);
            }
        }
        
        public static string LicensePgYouHaveCreatedDomains {
            get {
                return ResourceManager.GetString("LicensePgYouHaveCreatedDomains", resourceCulture);
            }
        }
        
        public static string LicensePgYouHaveCreatedUsers {
            get {
                return ResourceManager.GetString("LicensePgYouHaveCreatedUsers", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrAntispamExpired {
            get {
                return ResourceManager.GetString("LoginPgLblSvrAntispamExpired", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrAntispamExpiring {
            get {
                return ResourceManager.GetString("LoginPgLblSvrAntispamExpiring", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrAntivirusExpired {
            get {
                return ResourceManager.GetString("LoginPgLblSvrAntivirusExpired", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrAntivirusExpiring {
            get {
                return ResourceManager.GetString("LoginPgLblSvrAntivirusExpiring", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrDays {
            get {
                return ResourceManager.GetString("LoginPgLblSvrDays", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrExpireAntispamDay {
            get {
                return ResourceManager.GetString("LoginPgLblSvrExpireAntispamDay", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrExpireAntivirusDay {
            get {
                return ResourceManager.GetString("LoginPgLblSvrExpireAntivirusDay", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrExpireDay {
            get {
                return ResourceManager.GetString("LoginPgLblSvrExpireDay", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrLogIn {
            get {
                return ResourceManager.GetString("LoginPgLblSvrLogIn", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrTorlaNorExpired {
            get {
                return ResourceManager.GetString("LoginPgLblSvrTorlaNorExpired", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrTorlaNorExpiring {
            get {
                return ResourceManager.GetString("LoginPgLblSvrTorlaNorExpiring", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrPleaseLog {
            get {
                return ResourceManager.GetString("LoginPgLblSvrPleaseLog", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrPleaseWait {
            get {
                return ResourceManager.GetString("LoginPgLblSvrPleaseWait", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrRedirect {
            get {
                return ResourceManager.GetString("LoginPgLblSvrRedirect", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrTitle {
            get {
                return ResourceManager.GetString("LoginPgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrUserName {
            get {
                return ResourceManager.GetString("LoginPgLblSvrUserName", resourceCulture);
            }
        }
        
        public static string LoginPgLblSvrWarning {
            get {
                return ResourceManager.GetString("LoginPgLblSvrWarning", resourceCulture);
            }
        }
        
        public static string LogoutPgLblSvrTitle {
            get {
                return ResourceManager.GetString("LogoutPgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string LookUpUserPgLblSvrClickInsert {
            get {
                return ResourceManager.GetString("LookUpUserPgLblSvrClickInsert", resourceCulture);
            }
        }
        
        public static string LookUpUserPgLblSvrTitle {
            get {
                return ResourceManager.GetString("LookUpUserPgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblAttachName {
            get {
                return ResourceManager.GetString("MessageRulePgLblAttachName", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblAttachOneWordLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblAttachOneWordLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblCaseSensitive {
            get {
                return ResourceManager.GetString("MessageRulePgLblCaseSensitive", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblCcOneMailLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblCcOneMailLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblCheckZipFile {
            get {
                return ResourceManager.GetString("MessageRulePgLblCheckZipFile", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblDestinationFolder {
            get {
                return ResourceManager.GetString("MessageRulePgLblDestinationFolder", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblFieldname {
            get {
                return ResourceManager.GetString("MessageRulePgLblFieldname", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblFieldvalue {
            get {
                return ResourceManager.GetString("MessageRulePgLblFieldvalue", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblFromAdsOneMailLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblFromAdsOneMailLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblHeaderOneHeaderLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblHeaderOneHeaderLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblMessageOneWordLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblMessageOneWordLine", resourceCulture);
            }
        }
        
        public static string MessageRulePglblNumberOfAttach {
            get {
                return ResourceManager.GetString("MessageRulePglblNumberOfAttach", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblPrefixSubject {
            get {
                return ResourceManager.GetString("MessageRulePgLblPrefixSubject", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblRuleName {
            get {
                return ResourceManager.GetString("MessageRulePgLblRuleName", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblSelectActions {
            get {
                return ResourceManager.GetString("MessageRulePgLblSelectActions", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblSelectConditions {
            get {
                return ResourceManager.GetString("MessageRulePgLblSelectConditions", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblSubjectMessOneWordLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblSubjectMessOneWordLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblSubjectOneWordLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblSubjectOneWordLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgLblToAdsOneMailLine {
            get {
                return ResourceManager.GetString("MessageRulePgLblToAdsOneMailLine", resourceCulture);
            }
        }
        
        public static string MessageRulePgMessageBody {
            get {
                return ResourceManager.GetString("MessageRulePgMessageBody", resourceCulture);
            }
        }
        
        public static string MessageRulePgMessagePriority {
            get {
                return ResourceManager.GetString("MessageRulePgMessagePriority", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleAddLineHeader {
            get {
                return ResourceManager.GetString("MessageRulePgTitleAddLineHeader", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleAddMessageRule {
            get {
                return ResourceManager.GetString("MessageRulePgTitleAddMessageRule", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleCcAddress {
            get {
                return ResourceManager.GetString("MessageRulePgTitleCcAddress", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleFromAddress {
            get {
                return ResourceManager.GetString("MessageRulePgTitleFromAddress", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleMessageRule {
            get {
                return ResourceManager.GetString("MessageRulePgTitleMessageRule", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleReceiveDate {
            get {
                return ResourceManager.GetString("MessageRulePgTitleReceiveDate", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleSentDate {
            get {
                return ResourceManager.GetString("MessageRulePgTitleSentDate", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleSizeOfMail {
            get {
                return ResourceManager.GetString("MessageRulePgTitleSizeOfMail", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleSubjectOrMessage {
            get {
                return ResourceManager.GetString("MessageRulePgTitleSubjectOrMessage", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleToAddress {
            get {
                return ResourceManager.GetString("MessageRulePgTitleToAddress", resourceCulture);
            }
        }
        
        public static string MessageRulePgTitleToOrCcAddress {
            get {
                return ResourceManager.GetString("MessageRulePgTitleToOrCcAddress", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpAddNew {
            get {
                return ResourceManager.GetString("MessageRulePgTlpAddNew", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpDelete {
            get {
                return ResourceManager.GetString("MessageRulePgTlpDelete", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpEdit {
            get {
                return ResourceManager.GetString("MessageRulePgTlpEdit", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpRefresh {
            get {
                return ResourceManager.GetString("MessageRulePgTlpRefresh", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpSaveDomain {
            get {
                return ResourceManager.GetString("MessageRulePgTlpSaveDomain", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpSaveGroup {
            get {
                return ResourceManager.GetString("MessageRulePgTlpSaveGroup", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpSaveSystem {
            get {
                return ResourceManager.GetString("MessageRulePgTlpSaveSystem", resourceCulture);
            }
        }
        
        public static string MessageRulePgTlpSaveUser {
            get {
                return ResourceManager.GetString("MessageRulePgTlpSaveUser", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailReceivedExternal {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailReceivedExternal", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailReceivedInternal {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailReceivedInternal", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailSendExternal {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailSendExternal", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailSendMessageTracking {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailSendMessageTracking", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailSendToInbox {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailSendToInbox", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailSentInternal {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailSentInternal", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrMailToFolder {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrMailToFolder", resourceCulture);
            }
        }
        
        public static string MessageTrackingLblSvrStyle {
            get {
                return ResourceManager.GetString("MessageTrackingLblSvrStyle", resourceCulture);
            }
        }
        
        public static string MessageTrackingTplSaveDomain {
            get {
                return ResourceManager.GetString("MessageTrackingTplSaveDomain", resourceCulture);
            }
        }
        
        public static string MessageTrackingTplSaveGroup {
            get {
                return ResourceManager.GetString("MessageTrackingTplSaveGroup", resourceCulture);
            }
        }
        
        public static string MessageTrackingTplSaveSystem {
            get {
                return ResourceManager.GetString("MessageTrackingTplSaveSystem", resourceCulture);
            }
        }
        
        public static string MessageTrackingTplSaveUser {
            get {
                return ResourceManager.GetString("MessageTrackingTplSaveUser", resourceCulture);
            }
        }
        
        public static string PermissionPgLblAdvanced {
            get {
                return ResourceManager.GetString("PermissionPgLblAdvanced", resourceCulture);
            }
        }
        
        public static string PermissionPgLblAllowUserReceive {
            get {
                return ResourceManager.GetString("PermissionPgLblAllowUserReceive", resourceCulture);
            }
        }
        
        public static string PermissionPgLblAllowUserSend {
            get {
                return ResourceManager.GetString("PermissionPgLblAllowUserSend", resourceCulture);
            }
        }
        
        public static string PermissionPgLblFollowingAddress {
            get {
                return ResourceManager.GetString("PermissionPgLblFollowingAddress", resourceCulture);
            }
        }
        
        public static string PermissionPgLblLocalDomain {
            get {
                return ResourceManager.GetString("PermissionPgLblLocalDomain", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrExternalRecipient {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrExternalRecipient", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrExternalSender {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrExternalSender", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrInternalRecipient {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrInternalRecipient", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrInternalSender {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrInternalSender", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrReceiving {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrReceiving", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrSending {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrSending", resourceCulture);
            }
        }
        
        public static string PermissionPgLblSvrTitleSetting {
            get {
                return ResourceManager.GetString("PermissionPgLblSvrTitleSetting", resourceCulture);
            }
        }
        
        public static string PermissionPgNote1 {
            get {
                return ResourceManager.GetString("PermissionPgNote1", resourceCulture);
            }
        }
        
        public static string PermissionPgTlpSaveDomainPermission {
            get {
                return ResourceManager.GetString("PermissionPgTlpSaveDomainPermission", resourceCulture);
            }
        }
        
        public static string PermissionPgTlpSaveGroupPermission {
            get {
                return ResourceManager.GetString("PermissionPgTlpSaveGroupPermission", resourceCulture);
            }
        }
        
        public static string PermissionPgTlpSaveSystemPermission {
            get {
                return ResourceManager.GetString("PermissionPgTlpSaveSystemPermission", resourceCulture);
            }
        }
        
        public static string PermissionPgTlpSaveUserPermission {
            get {
                return ResourceManager.GetString("PermissionPgTlpSaveUserPermission", resourceCulture);
            }
        }
        
        public static string Pop3AndSmtp_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("Pop3AndSmtp_0_1_ServerSetting", resourceCulture);
            }
        }
        
        public static string Pop3PgConnectionRetry {
            get {
                return ResourceManager.GetString("Pop3PgConnectionRetry", resourceCulture);
            }
        }
        
        public static string Pop3PgDeleteDownLoadAccount {
            get {
                return ResourceManager.GetString("Pop3PgDeleteDownLoadAccount", resourceCulture);
            }
        }
        
        public static string Pop3PgDownLoadSetting {
            get {
                return ResourceManager.GetString("Pop3PgDownLoadSetting", resourceCulture);
            }
        }
        
        public static string Pop3PgEditDownLoadAccount {
            get {
                return ResourceManager.GetString("Pop3PgEditDownLoadAccount", resourceCulture);
            }
        }
        
        public static string Pop3PgFieldParse {
            get {
                return ResourceManager.GetString("Pop3PgFieldParse", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvr_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("Pop3PgLblSvr_0_1_ServerSetting", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrAddNewPop3DownLoad {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrAddNewPop3DownLoad", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrAddPop3Account {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrAddPop3Account", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrAddPop3DownLoad {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrAddPop3DownLoad", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrConnectUsingSecured {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrConnectUsingSecured", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrDeleteDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrDeleteDownLoad", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrDeleteIt {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrDeleteIt", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrDeleteItOnlyAfter {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrDeleteItOnlyAfter", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrDownLoadSchedule {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrDownLoadSchedule", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrEditPop3Account {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrEditPop3Account", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrEditPop3DownLoad {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrEditPop3DownLoad", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrEnableDownLoadAccount {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrEnableDownLoadAccount", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrLeaveItOnServer {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrLeaveItOnServer", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrOnceAMessageDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrOnceAMessageDownLoad", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrParseDropRecipients {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrParseDropRecipients", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrParseHeader {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrParseHeader", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrRefreshDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrRefreshDownLoad", resourceCulture);
            }
        }
        
        public static string Pop3PgLblSvrSaveSystemDownLoadSchedule {
            get {
                return ResourceManager.GetString("Pop3PgLblSvrSaveSystemDownLoadSchedule", resourceCulture);
            }
        }
        
        public static string Pop3PgMaximumConcurrentDownLoad {
            get {
                return ResourceManager.GetString("Pop3PgMaximumConcurrentDownLoad", resourceCulture);
            }
        }
    }
}
