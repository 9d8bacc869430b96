namespace Resources {
    
    
    // The keys the pages use that the other chunks of this class do not declare.
    public partial class Translation {

        public static string AC_ManageLicensePgLblTopError {
            get {
                return ResourceManager.GetString("AC_ManageLicensePgLblTopError", resourceCulture);
            }
        }

        public static string AddDomainPgLblTopErrorPleaseCheck {
            get {
                return ResourceManager.GetString("AddDomainPgLblTopErrorPleaseCheck", resourceCulture);
            }
        }

        public static string BackupPgLblMsgWhenSchedule {
            get {
                return ResourceManager.GetString("BackupPgLblMsgWhenSchedule", resourceCulture);
            }
        }

        public static string ComposePgMsgSrvNoResultFound {
            get {
                return ResourceManager.GetString("ComposePgMsgSrvNoResultFound", resourceCulture);
            }
        }

        public static string DefaultPgLblErr {
            get {
                return ResourceManager.GetString("DefaultPgLblErr", resourceCulture);
            }
        }

        public static string ExceptionDistListNameExists {
            get {
                return ResourceManager.GetString("ExceptionDistListNameExists", resourceCulture);
            }
        }

        public static string ExceptionGroupPolicyUserBelongs {
            get {
                return ResourceManager.GetString("ExceptionGroupPolicyUserBelongs", resourceCulture);
            }
        }

        public static string ExceptionGroupUnableToSave {
            get {
                return ResourceManager.GetString("ExceptionGroupUnableToSave", resourceCulture);
            }
        }

        public static string ExceptionHostNameIpAddressAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionHostNameIpAddressAlreadyExist", resourceCulture);
            }
        }

        public static string ExceptionHostNameIpAddressNotFound {
            get {
                return ResourceManager.GetString("ExceptionHostNameIpAddressNotFound", resourceCulture);
            }
        }

        public static string ExceptionImpDist_EmptyDistName {
            get {
                return ResourceManager.GetString("ExceptionImpDist_EmptyDistName", resourceCulture);
            }
        }

        public static string ExceptionImpDist_EmptyMemberName {
            get {
                return ResourceManager.GetString("ExceptionImpDist_EmptyMemberName", resourceCulture);
            }
        }

        public static string ExceptionImpDist_FailedDistAdd {
            get {
                return ResourceManager.GetString("ExceptionImpDist_FailedDistAdd", resourceCulture);
            }
        }

        public static string ExceptionImpInvalidEmail {
            get {
                return ResourceManager.GetString("ExceptionImpInvalidEmail", resourceCulture);
            }
        }

        public static string ExceptionImpManyData {
            get {
                return ResourceManager.GetString("ExceptionImpManyData", resourceCulture);
            }
        }

        public static string ExceptionImpNotEnoughData {
            get {
                return ResourceManager.GetString("ExceptionImpNotEnoughData", resourceCulture);
            }
        }

        public static string ExceptionImpUser_EmptyAccount {
            get {
                return ResourceManager.GetString("ExceptionImpUser_EmptyAccount", resourceCulture);
            }
        }

        public static string ExceptionImpUser_EmptyFirstName {
            get {
                return ResourceManager.GetString("ExceptionImpUser_EmptyFirstName", resourceCulture);
            }
        }

        public static string ExceptionImpUser_ExistAccount {
            get {
                return ResourceManager.GetString("ExceptionImpUser_ExistAccount", resourceCulture);
            }
        }

        public static string ExceptionImpUser_ExistAlias {
            get {
                return ResourceManager.GetString("ExceptionImpUser_ExistAlias", resourceCulture);
            }
        }

        public static string ExceptionImpUser_FailedInforAdd {
            get {
                return ResourceManager.GetString("ExceptionImpUser_FailedInforAdd", resourceCulture);
            }
        }

        public static string ExceptionImpUser_FailedLevelAdd {
            get {
                return ResourceManager.GetString("ExceptionImpUser_FailedLevelAdd", resourceCulture);
            }
        }

        public static string ExceptionImpUser_FailedUserAdd {
            get {
                return ResourceManager.GetString("ExceptionImpUser_FailedUserAdd", resourceCulture);
            }
        }

        public static string ExceptionImpUserContact_EmptyName {
            get {
                return ResourceManager.GetString("ExceptionImpUserContact_EmptyName", resourceCulture);
            }
        }

        public static string ExceptionImpUserContact_FailedContactBaseAdd {
            get {
                return ResourceManager.GetString("ExceptionImpUserContact_FailedContactBaseAdd", resourceCulture);
            }
        }

        public static string ExceptionImpUserContact_FailedFolderAdd {
            get {
                return ResourceManager.GetString("ExceptionImpUserContact_FailedFolderAdd", resourceCulture);
            }
        }

        public static string ExceptionImpUserContact_FailedFolderGet {
            get {
                return ResourceManager.GetString("ExceptionImpUserContact_FailedFolderGet", resourceCulture);
            }
        }

        public static string ExceptionImpUserContact_InvalidFolderFormat {
            get {
                return ResourceManager.GetString("ExceptionImpUserContact_InvalidFolderFormat", resourceCulture);
            }
        }

        public static string ExceptionInvalidEmailAddressForMailBCC {
            get {
                return ResourceManager.GetString("ExceptionInvalidEmailAddressForMailBCC", resourceCulture);
            }
        }

        public static string ExceptionInvalidEmailAddressForMailCC {
            get {
                return ResourceManager.GetString("ExceptionInvalidEmailAddressForMailCC", resourceCulture);
            }
        }

        public static string ExceptionInvalidEmailAddressForMailTo {
            get {
                return ResourceManager.GetString("ExceptionInvalidEmailAddressForMailTo", resourceCulture);
            }
        }

        public static string ExceptionInvalidUserFormat {
            get {
                return ResourceManager.GetString("ExceptionInvalidUserFormat", resourceCulture);
            }
        }

        public static string ExceptionIPAddressAndPortAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionIPAddressAndPortAlreadyExist", resourceCulture);
            }
        }

        public static string ExceptionIpAddressRequired {
            get {
                return ResourceManager.GetString("ExceptionIpAddressRequired", resourceCulture);
            }
        }

        public static string ExceptionItemCount {
            get {
                return ResourceManager.GetString("ExceptionItemCount", resourceCulture);
            }
        }

        public static string ExceptionLdapCallGenerateFailed {
            get {
                return ResourceManager.GetString("ExceptionLdapCallGenerateFailed", resourceCulture);
            }
        }

        public static string ExceptionLdapCancelGenerateFailed {
            get {
                return ResourceManager.GetString("ExceptionLdapCancelGenerateFailed", resourceCulture);
            }
        }

        public static string ExceptionLdapCheckCompletionStatus {
            get {
                return ResourceManager.GetString("ExceptionLdapCheckCompletionStatus", resourceCulture);
            }
        }

        public static string ExceptionLdapDatabaseFailedGenerate {
            get {
                return ResourceManager.GetString("ExceptionLdapDatabaseFailedGenerate", resourceCulture);
            }
        }

        public static string ExceptionLdapGenerateError {
            get {
                return ResourceManager.GetString("ExceptionLdapGenerateError", resourceCulture);
            }
        }

        public static string ExceptionLdapGetGenerateStatusFailed {
            get {
                return ResourceManager.GetString("ExceptionLdapGetGenerateStatusFailed", resourceCulture);
            }
        }

        public static string ExceptionLdapManagerNull {
            get {
                return ResourceManager.GetString("ExceptionLdapManagerNull", resourceCulture);
            }
        }

        public static string ExceptionLdapRestartServer {
            get {
                return ResourceManager.GetString("ExceptionLdapRestartServer", resourceCulture);
            }
        }

        public static string ExceptionLdapServerPort {
            get {
                return ResourceManager.GetString("ExceptionLdapServerPort", resourceCulture);
            }
        }

        public static string ExceptionLicenseKey {
            get {
                return ResourceManager.GetString("ExceptionLicenseKey", resourceCulture);
            }
        }

        public static string ExceptionLockUnableSettings {
            get {
                return ResourceManager.GetString("ExceptionLockUnableSettings", resourceCulture);
            }
        }

        public static string ExceptionMailIsLoacated {
            get {
                return ResourceManager.GetString("ExceptionMailIsLoacated", resourceCulture);
            }
        }

        public static string ExceptionMailNotFound {
            get {
                return ResourceManager.GetString("ExceptionMailNotFound", resourceCulture);
            }
        }

        public static string ExceptionMailReachEndOfItems {
            get {
                return ResourceManager.GetString("ExceptionMailReachEndOfItems", resourceCulture);
            }
        }

        public static string ExceptionMailYouSelectNoLonger {
            get {
                return ResourceManager.GetString("ExceptionMailYouSelectNoLonger", resourceCulture);
            }
        }

        public static string ExceptionMaximumRequired {
            get {
                return ResourceManager.GetString("ExceptionMaximumRequired", resourceCulture);
            }
        }

        public static string ExceptionMemberAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionMemberAlreadyExist", resourceCulture);
            }
        }

        public static string ExceptionMemberNotFound {
            get {
                return ResourceManager.GetString("ExceptionMemberNotFound", resourceCulture);
            }
        }

        public static string ExceptionMessageNotFoundFolderAndUser {
            get {
                return ResourceManager.GetString("ExceptionMessageNotFoundFolderAndUser", resourceCulture);
            }
        }

        public static string ExceptionMessageRuleFailedToAdd {
            get {
                return ResourceManager.GetString("ExceptionMessageRuleFailedToAdd", resourceCulture);
            }
        }

        public static string ExceptionMessageRuleFailedToUpdate {
            get {
                return ResourceManager.GetString("ExceptionMessageRuleFailedToUpdate", resourceCulture);
            }
        }

        public static string ExceptionMessageRuleNotFound {
            get {
                return ResourceManager.GetString("ExceptionMessageRuleNotFound", resourceCulture);
            }
        }

        public static string ExceptionMinGreaterMaxValue {
            get {
                return ResourceManager.GetString("ExceptionMinGreaterMaxValue", resourceCulture);
            }
        }

        public static string ExceptionMinimumRequired {
            get {
                return ResourceManager.GetString("ExceptionMinimumRequired", resourceCulture);
            }
        }

        public static string ExceptionNameIsRequired {
            get {
                return ResourceManager.GetString("ExceptionNameIsRequired", resourceCulture);
            }
        }

        public static string ExceptionNameOrEmailEmpty {
            get {
                return ResourceManager.GetString("ExceptionNameOrEmailEmpty", resourceCulture);
            }
        }

        public static string ExceptionNotAuthorizeToImpersonate {
            get {
                return ResourceManager.GetString("ExceptionNotAuthorizeToImpersonate", resourceCulture);
            }
        }

        public static string ExceptionNoteNameRequired {
            get {
                return ResourceManager.GetString("ExceptionNoteNameRequired", resourceCulture);
            }
        }

        public static string ExceptionNumberAttachRequired {
            get {
                return ResourceManager.GetString("ExceptionNumberAttachRequired", resourceCulture);
            }
        }

        public static string ExceptionPasswordAndCofirmMustMatch {
            get {
                return ResourceManager.GetString("ExceptionPasswordAndCofirmMustMatch", resourceCulture);
            }
        }

        public static string ExceptionPasswordConfirmRequired {
            get {
                return ResourceManager.GetString("ExceptionPasswordConfirmRequired", resourceCulture);
            }
        }

        public static string ExceptionPasswordRequired {
            get {
                return ResourceManager.GetString("ExceptionPasswordRequired", resourceCulture);
            }
        }

        public static string ExceptionPasswordUnableToSet {
            get {
                return ResourceManager.GetString("ExceptionPasswordUnableToSet", resourceCulture);
            }
        }

        public static string ExceptionPop3UserNotFound {
            get {
                return ResourceManager.GetString("ExceptionPop3UserNotFound", resourceCulture);
            }
        }

        public static string ExceptionPortRequired {
            get {
                return ResourceManager.GetString("ExceptionPortRequired", resourceCulture);
            }
        }

        public static string ExceptionPrefixSubjectRequired {
            get {
                return ResourceManager.GetString("ExceptionPrefixSubjectRequired", resourceCulture);
            }
        }

        public static string ExceptionProceedCantUntilRecipient {
            get {
                return ResourceManager.GetString("ExceptionProceedCantUntilRecipient", resourceCulture);
            }
        }

        public static string ExceptionRuleNotFound {
            get {
                return ResourceManager.GetString("ExceptionRuleNotFound", resourceCulture);
            }
        }

        public static string ExceptionRuleOverlapExisting {
            get {
                return ResourceManager.GetString("ExceptionRuleOverlapExisting", resourceCulture);
            }
        }

        public static string ExceptionSaveUnable {
            get {
                return ResourceManager.GetString("ExceptionSaveUnable", resourceCulture);
            }
        }

        public static string ExceptionSendItemsFolderNotFound {
            get {
                return ResourceManager.GetString("ExceptionSendItemsFolderNotFound", resourceCulture);
            }
        }

        public static string ExceptionServerRequired {
            get {
                return ResourceManager.GetString("ExceptionServerRequired", resourceCulture);
            }
        }

        public static string ExceptionSmtpAliasRuleDonmainNotFound {
            get {
                return ResourceManager.GetString("ExceptionSmtpAliasRuleDonmainNotFound", resourceCulture);
            }
        }

        public static string ExceptionSmtpRelayDomainNotFound {
            get {
                return ResourceManager.GetString("ExceptionSmtpRelayDomainNotFound", resourceCulture);
            }
        }

        public static string ExceptionSSLCertificateGenerate {
            get {
                return ResourceManager.GetString("ExceptionSSLCertificateGenerate", resourceCulture);
            }
        }

        public static string ExceptionSSLCertificateImported {
            get {
                return ResourceManager.GetString("ExceptionSSLCertificateImported", resourceCulture);
            }
        }

        public static string ExceptionSSLConfigurationNotFound {
            get {
                return ResourceManager.GetString("ExceptionSSLConfigurationNotFound", resourceCulture);
            }
        }

        public static string ExceptionTimeInterval {
            get {
                return ResourceManager.GetString("ExceptionTimeInterval", resourceCulture);
            }
        }

        public static string ExceptionToRequired {
            get {
                return ResourceManager.GetString("ExceptionToRequired", resourceCulture);
            }
        }

        public static string ExceptionTrustedIPAlreadyExists {
            get {
                return ResourceManager.GetString("ExceptionTrustedIPAlreadyExists", resourceCulture);
            }
        }

        public static string ExceptionTrustedIpNotFound {
            get {
                return ResourceManager.GetString("ExceptionTrustedIpNotFound", resourceCulture);
            }
        }

        public static string ExceptionUnableToSaveChanges {
            get {
                return ResourceManager.GetString("ExceptionUnableToSaveChanges", resourceCulture);
            }
        }

        public static string ExceptionUser01FailedAdd {
            get {
                return ResourceManager.GetString("ExceptionUser01FailedAdd", resourceCulture);
            }
        }

        public static string ExceptionUser_AccountReserve {
            get {
                return ResourceManager.GetString("ExceptionUser_AccountReserve", resourceCulture);
            }
        }

        public static string ExceptionUserAccountNameRequire {
            get {
                return ResourceManager.GetString("ExceptionUserAccountNameRequire", resourceCulture);
            }
        }

        public static string ExceptionUserAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionUserAlreadyExist", resourceCulture);
            }
        }

        public static string ExceptionUserFirstNameRequire {
            get {
                return ResourceManager.GetString("ExceptionUserFirstNameRequire", resourceCulture);
            }
        }

        public static string ExceptionUserListAreRequired {
            get {
                return ResourceManager.GetString("ExceptionUserListAreRequired", resourceCulture);
            }
        }

        public static string ExceptionUserNameExistAlready {
            get {
                return ResourceManager.GetString("ExceptionUserNameExistAlready", resourceCulture);
            }
        }

        public static string ExceptionUserNameRequire {
            get {
                return ResourceManager.GetString("ExceptionUserNameRequire", resourceCulture);
            }
        }

        public static string ExceptionUserNotExistInSystem {
            get {
                return ResourceManager.GetString("ExceptionUserNotExistInSystem", resourceCulture);
            }
        }

        public static string ExceptionUserNotFound {
            get {
                return ResourceManager.GetString("ExceptionUserNotFound", resourceCulture);
            }
        }

        public static string ExceptionUserRequired {
            get {
                return ResourceManager.GetString("ExceptionUserRequired", resourceCulture);
            }
        }

        public static string ExceptionUserTotalAdd {
            get {
                return ResourceManager.GetString("ExceptionUserTotalAdd", resourceCulture);
            }
        }

        public static string ExceptionUserUnableToChangePermission {
            get {
                return ResourceManager.GetString("ExceptionUserUnableToChangePermission", resourceCulture);
            }
        }

        public static string ExceptionWebMailReadReceiptSettingFailed {
            get {
                return ResourceManager.GetString("ExceptionWebMailReadReceiptSettingFailed", resourceCulture);
            }
        }

        public static string ExceptionWhiteListExistAlready {
            get {
                return ResourceManager.GetString("ExceptionWhiteListExistAlready", resourceCulture);
            }
        }

        public static string ExceptionWhiteListNotFound {
            get {
                return ResourceManager.GetString("ExceptionWhiteListNotFound", resourceCulture);
            }
        }

        public static string FolderWindowPgMoveSelectedMail {
            get {
                return ResourceManager.GetString("FolderWindowPgMoveSelectedMail", resourceCulture);
            }
        }

        public static string GeneralBtnSvrNext {
            get {
                return ResourceManager.GetString("GeneralBtnSvrNext", resourceCulture);
            }
        }

        public static string GeneralBtnSvrPrevious {
            get {
                return ResourceManager.GetString("GeneralBtnSvrPrevious", resourceCulture);
            }
        }

        public static string GeneralForceCapture {
            get {
                return ResourceManager.GetString("GeneralForceCapture", resourceCulture);
            }
        }

        public static string GeneralLblAdmin {
            get {
                return ResourceManager.GetString("GeneralLblAdmin", resourceCulture);
            }
        }

        public static string GeneralLblAlertSetting {
            get {
                return ResourceManager.GetString("GeneralLblAlertSetting", resourceCulture);
            }
        }

        public static string GeneralLblAntispamPurge {
            get {
                return ResourceManager.GetString("GeneralLblAntispamPurge", resourceCulture);
            }
        }

        public static string GeneralLblAntispamUPdate {
            get {
                return ResourceManager.GetString("GeneralLblAntispamUPdate", resourceCulture);
            }
        }

        public static string GeneralLblAntivirusUpdate {
            get {
                return ResourceManager.GetString("GeneralLblAntivirusUpdate", resourceCulture);
            }
        }

        public static string GeneralLblAt {
            get {
                return ResourceManager.GetString("GeneralLblAt", resourceCulture);
            }
        }

        public static string GeneralLblDay {
            get {
                return ResourceManager.GetString("GeneralLblDay", resourceCulture);
            }
        }

        public static string GeneralLblDeleteFolder {
            get {
                return ResourceManager.GetString("GeneralLblDeleteFolder", resourceCulture);
            }
        }

        public static string GeneralLblDeletionFailed {
            get {
                return ResourceManager.GetString("GeneralLblDeletionFailed", resourceCulture);
            }
        }

        public static string GeneralLblGlobalAddressBook {
            get {
                return ResourceManager.GetString("GeneralLblGlobalAddressBook", resourceCulture);
            }
        }

        public static string GeneralLblHour {
            get {
                return ResourceManager.GetString("GeneralLblHour", resourceCulture);
            }
        }

        public static string GeneralLblHour_12 {
            get {
                return ResourceManager.GetString("GeneralLblHour_12", resourceCulture);
            }
        }

        public static string GeneralLblHour_2 {
            get {
                return ResourceManager.GetString("GeneralLblHour_2", resourceCulture);
            }
        }

        public static string GeneralLblHour_6 {
            get {
                return ResourceManager.GetString("GeneralLblHour_6", resourceCulture);
            }
        }

        public static string GeneralLblLanguage {
            get {
                return ResourceManager.GetString("GeneralLblLanguage", resourceCulture);
            }
        }

        public static string GeneralLblLicenseInfor {
            get {
                return ResourceManager.GetString("GeneralLblLicenseInfor", resourceCulture);
            }
        }

        public static string GeneralLblLogOut {
            get {
                return ResourceManager.GetString("GeneralLblLogOut", resourceCulture);
            }
        }

        public static string GeneralLblMail {
            get {
                return ResourceManager.GetString("GeneralLblMail", resourceCulture);
            }
        }

        public static string GeneralLblMinute_16 {
            get {
                return ResourceManager.GetString("GeneralLblMinute_16", resourceCulture);
            }
        }

        public static string GeneralLblMinute_24 {
            get {
                return ResourceManager.GetString("GeneralLblMinute_24", resourceCulture);
            }
        }

        public static string GeneralLblMinute_48 {
            get {
                return ResourceManager.GetString("GeneralLblMinute_48", resourceCulture);
            }
        }

        public static string GeneralLblMsgFriday {
            get {
                return ResourceManager.GetString("GeneralLblMsgFriday", resourceCulture);
            }
        }

        public static string GeneralLblMsgMonday {
            get {
                return ResourceManager.GetString("GeneralLblMsgMonday", resourceCulture);
            }
        }

        public static string GeneralLblMsgSaturday {
            get {
                return ResourceManager.GetString("GeneralLblMsgSaturday", resourceCulture);
            }
        }

        public static string GeneralLblMsgSunday {
            get {
                return ResourceManager.GetString("GeneralLblMsgSunday", resourceCulture);
            }
        }

        public static string GeneralLblMsgThursday {
            get {
                return ResourceManager.GetString("GeneralLblMsgThursday", resourceCulture);
            }
        }

        public static string GeneralLblMsgTuesday {
            get {
                return ResourceManager.GetString("GeneralLblMsgTuesday", resourceCulture);
            }
        }

        public static string GeneralLblMsgWednesday {
            get {
                return ResourceManager.GetString("GeneralLblMsgWednesday", resourceCulture);
            }
        }

        public static string GenerallblMyContact {
            get {
                return ResourceManager.GetString("GenerallblMyContact", resourceCulture);
            }
        }

        public static string GeneralLblScheduler {
            get {
                return ResourceManager.GetString("GeneralLblScheduler", resourceCulture);
            }
        }

        public static string GeneralLblSvContact {
            get {
                return ResourceManager.GetString("GeneralLblSvContact", resourceCulture);
            }
        }

        public static string GeneralLblSvDeleteMember {
            get {
                return ResourceManager.GetString("GeneralLblSvDeleteMember", resourceCulture);
            }
        }

        public static string GeneralLblSvDistributionList {
            get {
                return ResourceManager.GetString("GeneralLblSvDistributionList", resourceCulture);
            }
        }

        public static string GeneralLblSvEditMember {
            get {
                return ResourceManager.GetString("GeneralLblSvEditMember", resourceCulture);
            }
        }

        public static string GeneralLblSvEmail {
            get {
                return ResourceManager.GetString("GeneralLblSvEmail", resourceCulture);
            }
        }

        public static string GeneralLblSvEmailAddress {
            get {
                return ResourceManager.GetString("GeneralLblSvEmailAddress", resourceCulture);
            }
        }

        public static string GeneralLblSvExpired {
            get {
                return ResourceManager.GetString("GeneralLblSvExpired", resourceCulture);
            }
        }

        public static string GeneralLblSvExport {
            get {
                return ResourceManager.GetString("GeneralLblSvExport", resourceCulture);
            }
        }

        public static string GeneralLblSvLookup {
            get {
                return ResourceManager.GetString("GeneralLblSvLookup", resourceCulture);
            }
        }

        public static string GeneralLblSvLookupDialog {
            get {
                return ResourceManager.GetString("GeneralLblSvLookupDialog", resourceCulture);
            }
        }

        public static string GeneralLblSvMsgAddMember {
            get {
                return ResourceManager.GetString("GeneralLblSvMsgAddMember", resourceCulture);
            }
        }

        public static string GeneralLblSvMsgAddName {
            get {
                return ResourceManager.GetString("GeneralLblSvMsgAddName", resourceCulture);
            }
        }

        public static string GeneralLblSvMsgAnd {
            get {
                return ResourceManager.GetString("GeneralLblSvMsgAnd", resourceCulture);
            }
        }

        public static string GeneralLblSvNA {
            get {
                return ResourceManager.GetString("GeneralLblSvNA", resourceCulture);
            }
        }

        public static string GeneralLblSvNew {
            get {
                return ResourceManager.GetString("GeneralLblSvNew", resourceCulture);
            }
        }

        public static string GeneralLblSvr__DownLoad {
            get {
                return ResourceManager.GetString("GeneralLblSvr__DownLoad", resourceCulture);
            }
        }

        public static string GeneralLblSvr_AccessLevel {
            get {
                return ResourceManager.GetString("GeneralLblSvr_AccessLevel", resourceCulture);
            }
        }

        public static string GeneralLblSvr_Alias {
            get {
                return ResourceManager.GetString("GeneralLblSvr_Alias", resourceCulture);
            }
        }

        public static string GeneralLblSvr_Inherit {
            get {
                return ResourceManager.GetString("GeneralLblSvr_Inherit", resourceCulture);
            }
        }

        public static string GeneralLblSvr_Lock {
            get {
                return ResourceManager.GetString("GeneralLblSvr_Lock", resourceCulture);
            }
        }

        public static string GeneralLblSvr_LockBy {
            get {
                return ResourceManager.GetString("GeneralLblSvr_LockBy", resourceCulture);
            }
        }

        public static string GeneralLblSvr_OverridingOrInheriting {
            get {
                return ResourceManager.GetString("GeneralLblSvr_OverridingOrInheriting", resourceCulture);
            }
        }

        public static string GeneralLblSvr_Visible {
            get {
                return ResourceManager.GetString("GeneralLblSvr_Visible", resourceCulture);
            }
        }

        public static string GeneralLblSvrAdd {
            get {
                return ResourceManager.GetString("GeneralLblSvrAdd", resourceCulture);
            }
        }

        public static string GeneralLblSvrAddAll {
            get {
                return ResourceManager.GetString("GeneralLblSvrAddAll", resourceCulture);
            }
        }

        public static string GeneralLblSvrAddNew {
            get {
                return ResourceManager.GetString("GeneralLblSvrAddNew", resourceCulture);
            }
        }

        public static string GeneralLblSvrAddSelected {
            get {
                return ResourceManager.GetString("GeneralLblSvrAddSelected", resourceCulture);
            }
        }

        public static string GeneralLblSvrAdvance {
            get {
                return ResourceManager.GetString("GeneralLblSvrAdvance", resourceCulture);
            }
        }

        public static string GeneralLblSvrAlias {
            get {
                return ResourceManager.GetString("GeneralLblSvrAlias", resourceCulture);
            }
        }

        public static string GeneralLblSvrAmonthAgo {
            get {
                return ResourceManager.GetString("GeneralLblSvrAmonthAgo", resourceCulture);
            }
        }

        public static string GeneralLblSvrAntispam {
            get {
                return ResourceManager.GetString("GeneralLblSvrAntispam", resourceCulture);
            }
        }

        public static string GeneralLblSvrAntivirus {
            get {
                return ResourceManager.GetString("GeneralLblSvrAntivirus", resourceCulture);
            }
        }

        public static string GeneralLblSvrAnyBody {
            get {
                return ResourceManager.GetString("GeneralLblSvrAnyBody", resourceCulture);
            }
        }

        public static string GeneralLblSvrAttachment {
            get {
                return ResourceManager.GetString("GeneralLblSvrAttachment", resourceCulture);
            }
        }

        public static string GeneralLblSvrattachments {
            get {
                return ResourceManager.GetString("GeneralLblSvrattachments", resourceCulture);
            }
        }

        public static string GeneralLblSvrAutoReply {
            get {
                return ResourceManager.GetString("GeneralLblSvrAutoReply", resourceCulture);
            }
        }

        public static string GeneralLblSvrAweekAgo {
            get {
                return ResourceManager.GetString("GeneralLblSvrAweekAgo", resourceCulture);
            }
        }

        public static string GeneralLblSvrBackUp {
            get {
                return ResourceManager.GetString("GeneralLblSvrBackUp", resourceCulture);
            }
        }

        public static string GeneralLblSvrBBDirectSync {
            get {
                return ResourceManager.GetString("GeneralLblSvrBBDirectSync", resourceCulture);
            }
        }

        public static string GeneralLblSvrBccArrow {
            get {
                return ResourceManager.GetString("GeneralLblSvrBccArrow", resourceCulture);
            }
        }

        public static string GeneralLblSvrBetween {
            get {
                return ResourceManager.GetString("GeneralLblSvrBetween", resourceCulture);
            }
        }

        public static string GeneralLblSvrBlackList {
            get {
                return ResourceManager.GetString("GeneralLblSvrBlackList", resourceCulture);
            }
        }

        public static string GeneralLblSvrBoth {
            get {
                return ResourceManager.GetString("GeneralLblSvrBoth", resourceCulture);
            }
        }

        public static string GeneralLblSvrBottom {
            get {
                return ResourceManager.GetString("GeneralLblSvrBottom", resourceCulture);
            }
        }

        public static string GeneralLblSvrBusinessFax {
            get {
                return ResourceManager.GetString("GeneralLblSvrBusinessFax", resourceCulture);
            }
        }

        public static string GeneralLblSvrBusinessPhone {
            get {
                return ResourceManager.GetString("GeneralLblSvrBusinessPhone", resourceCulture);
            }
        }

        public static string GeneralLblSvrByCategory {
            get {
                return ResourceManager.GetString("GeneralLblSvrByCategory", resourceCulture);
            }
        }

        public static string GeneralLblSvrCurrentSpace {
            get {
                return ResourceManager.GetString("GeneralLblSvrCurrentSpace", resourceCulture);
            }
        }

        public static string GeneralLblSvrExportCSVDincrediFile {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportCSVDincrediFile", resourceCulture);
            }
        }

        public static string GeneralLbSvr_MoveItems {
            get {
                return ResourceManager.GetString("GeneralLbSvr_MoveItems", resourceCulture);
            }
        }

        public static string GeneralLbSvrStartTyping {
            get {
                return ResourceManager.GetString("GeneralLbSvrStartTyping", resourceCulture);
            }
        }

        public static string GeneralLog368 {
            get {
                return ResourceManager.GetString("GeneralLog368", resourceCulture);
            }
        }

        public static string GeneralLog372 {
            get {
                return ResourceManager.GetString("GeneralLog372", resourceCulture);
            }
        }

        public static string GeneralMsgErr {
            get {
                return ResourceManager.GetString("GeneralMsgErr", resourceCulture);
            }
        }

        public static string GeneralMsgResult01 {
            get {
                return ResourceManager.GetString("GeneralMsgResult01", resourceCulture);
            }
        }

        public static string GeneralMsgResult02 {
            get {
                return ResourceManager.GetString("GeneralMsgResult02", resourceCulture);
            }
        }

        public static string GeneralMsgResult03 {
            get {
                return ResourceManager.GetString("GeneralMsgResult03", resourceCulture);
            }
        }

        public static string GeneralMsgResult08 {
            get {
                return ResourceManager.GetString("GeneralMsgResult08", resourceCulture);
            }
        }

        public static string GeneralMsgResult19 {
            get {
                return ResourceManager.GetString("GeneralMsgResult19", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrAdminPassword {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrAdminPassword", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrConfirmAdminPassword {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrConfirmAdminPassword", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrDefaultDomainNameTxt {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrDefaultDomainNameTxt", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrLogPath {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrLogPath", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrRelayDNS {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrRelayDNS", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrSpoolPath {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrSpoolPath", resourceCulture);
            }
        }

        public static string InstallWizardPgLblSvrStoragePath {
            get {
                return ResourceManager.GetString("InstallWizardPgLblSvrStoragePath", resourceCulture);
            }
        }

        public static string InstallWizardPgTxtStep4WarningIPs {
            get {
                return ResourceManager.GetString("InstallWizardPgTxtStep4WarningIPs", resourceCulture);
            }
        }

        public static string JavaGeneralLogOut {
            get {
                return ResourceManager.GetString("JavaGeneralLogOut", resourceCulture);
            }
        }

        public static string LogUpdated368 {
            get {
                return ResourceManager.GetString("LogUpdated368", resourceCulture);
            }
        }

        public static string LogUpdated372 {
            get {
                return ResourceManager.GetString("LogUpdated372", resourceCulture);
            }
        }

        public static string MessageRuleMoveToInBox {
            get {
                return ResourceManager.GetString("MessageRuleMoveToInBox", resourceCulture);
            }
        }

        public static string ScheduleMsgSelectDayFrTime {
            get {
                return ResourceManager.GetString("ScheduleMsgSelectDayFrTime", resourceCulture);
            }
        }

        public static string SearchPgErrSearchFrom {
            get {
                return ResourceManager.GetString("SearchPgErrSearchFrom", resourceCulture);
            }
        }

        public static string SearchPgErrSearchOutOfRange {
            get {
                return ResourceManager.GetString("SearchPgErrSearchOutOfRange", resourceCulture);
            }
        }

        public static string SearchPgErrSearchSenderFrom {
            get {
                return ResourceManager.GetString("SearchPgErrSearchSenderFrom", resourceCulture);
            }
        }

        public static string SearchPgErrSearchSenderTo {
            get {
                return ResourceManager.GetString("SearchPgErrSearchSenderTo", resourceCulture);
            }
        }

        public static string SearchPgErrSearchTo {
            get {
                return ResourceManager.GetString("SearchPgErrSearchTo", resourceCulture);
            }
        }

        public static string ServerErrorTorlaNorConfigurePasswordNotMatch {
            get {
                return ResourceManager.GetString("ServerErrorTorlaNorConfigurePasswordNotMatch", resourceCulture);
            }
        }

        public static string SmtpPgLblAliasName {
            get {
                return ResourceManager.GetString("SmtpPgLblAliasName", resourceCulture);
            }
        }

        public static string ToolTipLblAliasDblNeedConfig {
            get {
                return ResourceManager.GetString("ToolTipLblAliasDblNeedConfig", resourceCulture);
            }
        }

        public static string ToolTipLblDomainDblNeedConfig {
            get {
                return ResourceManager.GetString("ToolTipLblDomainDblNeedConfig", resourceCulture);
            }
        }

        public static string ToolTipLblGroupPolicyDblNeedConfig {
            get {
                return ResourceManager.GetString("ToolTipLblGroupPolicyDblNeedConfig", resourceCulture);
            }
        }

        public static string ToolTipLblUsersDblNeedConfig {
            get {
                return ResourceManager.GetString("ToolTipLblUsersDblNeedConfig", resourceCulture);
            }
        }

        public static string TrustedIPIncorrectFormat {
            get {
                return ResourceManager.GetString("TrustedIPIncorrectFormat", resourceCulture);
            }
        }

        public static string UserMessageDeleteFileFailed {
            get {
                return ResourceManager.GetString("UserMessageDeleteFileFailed", resourceCulture);
            }
        }

        public static string UserMessageDeleteFileSucceed {
            get {
                return ResourceManager.GetString("UserMessageDeleteFileSucceed", resourceCulture);
            }
        }

        public static string UserMessageEmailCreateSucess {
            get {
                return ResourceManager.GetString("UserMessageEmailCreateSucess", resourceCulture);
            }
        }

        public static string UserMessageEmailSaveSucess {
            get {
                return ResourceManager.GetString("UserMessageEmailSaveSucess", resourceCulture);
            }
        }

        public static string UserMessageEmailSending {
            get {
                return ResourceManager.GetString("UserMessageEmailSending", resourceCulture);
            }
        }

        public static string UserMessageEmailUnsucccess {
            get {
                return ResourceManager.GetString("UserMessageEmailUnsucccess", resourceCulture);
            }
        }

        public static string UserMessageUnable {
            get {
                return ResourceManager.GetString("UserMessageUnable", resourceCulture);
            }
        }

        public static string UserMessageValidationEmail {
            get {
                return ResourceManager.GetString("UserMessageValidationEmail", resourceCulture);
            }
        }

        public static string UserMessageValidationEmailBCC {
            get {
                return ResourceManager.GetString("UserMessageValidationEmailBCC", resourceCulture);
            }
        }

        public static string WebMailInitialPageInbox {
            get {
                return ResourceManager.GetString("WebMailInitialPageInbox", resourceCulture);
            }
        }

        public static string WebMailInitialPageSummary {
            get {
                return ResourceManager.GetString("WebMailInitialPageSummary", resourceCulture);
            }
        }

        public static string WebMailInitialProp1 {
            get {
                return ResourceManager.GetString("WebMailInitialProp1", resourceCulture);
            }
        }

        public static string WebMailInitialProp2 {
            get {
                return ResourceManager.GetString("WebMailInitialProp2", resourceCulture);
            }
        }

        public static string WebMailInitialProp3 {
            get {
                return ResourceManager.GetString("WebMailInitialProp3", resourceCulture);
            }
        }
    }
}
