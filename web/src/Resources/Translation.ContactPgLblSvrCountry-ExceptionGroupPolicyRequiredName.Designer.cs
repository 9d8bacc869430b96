#pragma warning disable 1591

namespace Resources {
    
    
    public partial class Translation {
        
        public static string ContactPgLblSvrCountry {
            get {
                return ResourceManager.GetString("ContactPgLblSvrCountry", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrDept {
            get {
                return ResourceManager.GetString("ContactPgLblSvrDept", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrDisplayAs {
            get {
                return ResourceManager.GetString("ContactPgLblSvrDisplayAs", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrEditContact {
            get {
                return ResourceManager.GetString("ContactPgLblSvrEditContact", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrEmailAddress {
            get {
                return ResourceManager.GetString("ContactPgLblSvrEmailAddress", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrFax {
            get {
                return ResourceManager.GetString("ContactPgLblSvrFax", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrFullName {
            get {
                return ResourceManager.GetString("ContactPgLblSvrFullName", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrIMAddress {
            get {
                return ResourceManager.GetString("ContactPgLblSvrIMAddress", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrImportContactTitle {
            get {
                return ResourceManager.GetString("ContactPgLblSvrImportContactTitle", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrJobTitle {
            get {
                return ResourceManager.GetString("ContactPgLblSvrJobTitle", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrMobileNumber {
            get {
                return ResourceManager.GetString("ContactPgLblSvrMobileNumber", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrNotes {
            get {
                return ResourceManager.GetString("ContactPgLblSvrNotes", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrNotInContactList {
            get {
                return ResourceManager.GetString("ContactPgLblSvrNotInContactList", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrOffice {
            get {
                return ResourceManager.GetString("ContactPgLblSvrOffice", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrOtherPhoneNumber {
            get {
                return ResourceManager.GetString("ContactPgLblSvrOtherPhoneNumber", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrPager {
            get {
                return ResourceManager.GetString("ContactPgLblSvrPager", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrPhone {
            get {
                return ResourceManager.GetString("ContactPgLblSvrPhone", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrPostalCode {
            get {
                return ResourceManager.GetString("ContactPgLblSvrPostalCode", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrState {
            get {
                return ResourceManager.GetString("ContactPgLblSvrState", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrStreet {
            get {
                return ResourceManager.GetString("ContactPgLblSvrStreet", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrWebSite {
            get {
                return ResourceManager.GetString("ContactPgLblSvrWebSite", resourceCulture);
            }
        }
        
        public static string ContactPgListDialog {
            get {
                return ResourceManager.GetString("ContactPgListDialog", resourceCulture);
            }
        }
        
        public static string ContactPgLookup {
            get {
                return ResourceManager.GetString("ContactPgLookup", resourceCulture);
            }
        }
        
        public static string ContactPgMessageSent {
            get {
                return ResourceManager.GetString("ContactPgMessageSent", resourceCulture);
            }
        }
        
        public static string ContactPgSelectAddressBook {
            get {
                return ResourceManager.GetString("ContactPgSelectAddressBook", resourceCulture);
            }
        }
        
        public static string ContactPgThisMessageHighImportance {
            get {
                return ResourceManager.GetString("ContactPgThisMessageHighImportance", resourceCulture);
            }
        }
        
        public static string ContactPgThisMessageLowImportance {
            get {
                return ResourceManager.GetString("ContactPgThisMessageLowImportance", resourceCulture);
            }
        }
        
        public static string country {
            get {
                return ResourceManager.GetString("country", resourceCulture);
            }
        }
        
        public static string CurrentPgLblSvrCurrentActivities {
            get {
                return ResourceManager.GetString("CurrentPgLblSvrCurrentActivities", resourceCulture);
            }
        }
        
        public static string DefaulthPgLblSvrMigInstruct {
            get {
                return ResourceManager.GetString("DefaulthPgLblSvrMigInstruct", resourceCulture);
            }
        }
        
        public static string DefaulthPgLblSvrMigNeedClick {
            get {
                return ResourceManager.GetString("DefaulthPgLblSvrMigNeedClick", resourceCulture);
            }
        }
        
        public static string DefaulthPgLblSvrNotice {
            get {
                return ResourceManager.GetString("DefaulthPgLblSvrNotice", resourceCulture);
            }
        }
        
        public static string DefaultPgBtnActiveLaterStep6 {
            get {
                return ResourceManager.GetString("DefaultPgBtnActiveLaterStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgBtnActiveStep6 {
            get {
                return ResourceManager.GetString("DefaultPgBtnActiveStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblMigrateStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblMigrateStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrActiveKeyStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrActiveKeyStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrAdminPassStep1 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrAdminPassStep1", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrComStep4 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrComStep4", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrDNSStep3 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrDNSStep3", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrDoMainStep2 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrDoMainStep2", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrGetActiveStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrGetActiveStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrLogStep5 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrLogStep5", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrMailStep5 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrMailStep5", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrMigPass {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrMigPass", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrMigPleaseLog {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrMigPleaseLog", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrMigReStartService {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrMigReStartService", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrMigSuccessTorlaNor {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrMigSuccessTorlaNor", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrMigUserName {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrMigUserName", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrNoteStep4 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrNoteStep4", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrRestartStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrRestartStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrSMTPStep5 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrSMTPStep5", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrStep1 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrStep1", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrStep2 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrStep2", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrStep3 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrStep3", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrStep4 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrStep4", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrStep5 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrStep5", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblSvrTitle {
            get {
                return ResourceManager.GetString("DefaultPgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string DefaultPgLblToLogStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblToLogStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgLblWaitActiveStep6 {
            get {
                return ResourceManager.GetString("DefaultPgLblWaitActiveStep6", resourceCulture);
            }
        }
        
        public static string DefaultPgSearchAllFolders {
            get {
                return ResourceManager.GetString("DefaultPgSearchAllFolders", resourceCulture);
            }
        }
        
        public static string DefaultPgSearchOnlyThisFolder {
            get {
                return ResourceManager.GetString("DefaultPgSearchOnlyThisFolder", resourceCulture);
            }
        }
        
        public static string DefaultPgSearchThisFolderAndSubfolder {
            get {
                return ResourceManager.GetString("DefaultPgSearchThisFolderAndSubfolder", resourceCulture);
            }
        }
        
        public static string DefaultPgTlpSvrActiveKeyStep6 {
            get {
                return ResourceManager.GetString("DefaultPgTlpSvrActiveKeyStep6", resourceCulture);
            }
        }
        
        public static string DistributionPgEditList {
            get {
                return ResourceManager.GetString("DistributionPgEditList", resourceCulture);
            }
        }
        
        public static string DistributionPgListDialog {
            get {
                return ResourceManager.GetString("DistributionPgListDialog", resourceCulture);
            }
        }
        
        public static string DistributionPgTitleAddDistributionList {
            get {
                return ResourceManager.GetString("DistributionPgTitleAddDistributionList", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrAdministratorConfirm {
            get {
                return ResourceManager.GetString("DomainPgLblSvrAdministratorConfirm", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrDefaultDomain {
            get {
                return ResourceManager.GetString("DomainPgLblSvrDefaultDomain", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrDomaiName {
            get {
                return ResourceManager.GetString("DomainPgLblSvrDomaiName", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrDomainPage {
            get {
                return ResourceManager.GetString("DomainPgLblSvrDomainPage", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrEnableTNEF {
            get {
                return ResourceManager.GetString("DomainPgLblSvrEnableTNEF", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrHostName {
            get {
                return ResourceManager.GetString("DomainPgLblSvrHostName", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrHttpPort {
            get {
                return ResourceManager.GetString("DomainPgLblSvrHttpPort", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrHttpProxy {
            get {
                return ResourceManager.GetString("DomainPgLblSvrHttpProxy", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrLookupDomain {
            get {
                return ResourceManager.GetString("DomainPgLblSvrLookupDomain", resourceCulture);
            }
        }
        
        public static string DomainPgLblSvrWebmailUrl {
            get {
                return ResourceManager.GetString("DomainPgLblSvrWebmailUrl", resourceCulture);
            }
        }
        
        public static string DomainPgSvrTitleAddDomain {
            get {
                return ResourceManager.GetString("DomainPgSvrTitleAddDomain", resourceCulture);
            }
        }
        
        public static string DomainPgTlpSvrAddNewDomain {
            get {
                return ResourceManager.GetString("DomainPgTlpSvrAddNewDomain", resourceCulture);
            }
        }
        
        public static string DomainPgTlpSvrDeleteDomain {
            get {
                return ResourceManager.GetString("DomainPgTlpSvrDeleteDomain", resourceCulture);
            }
        }
        
        public static string DomainPgTlpSvrDomainDialog {
            get {
                return ResourceManager.GetString("DomainPgTlpSvrDomainDialog", resourceCulture);
            }
        }
        
        public static string DomainPgTlpSvrEditDomain {
            get {
                return ResourceManager.GetString("DomainPgTlpSvrEditDomain", resourceCulture);
            }
        }
        
        public static string DomainPgTlpSvrRefreshDomain {
            get {
                return ResourceManager.GetString("DomainPgTlpSvrRefreshDomain", resourceCulture);
            }
        }
        
        public static string encoding {
            get {
                return ResourceManager.GetString("encoding", resourceCulture);
            }
        }
        
        public static string ErrMsgCrtDomainUpdatedFailed {
            get {
                return ResourceManager.GetString("ErrMsgCrtDomainUpdatedFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgCrtGroupUpdateFailed {
            get {
                return ResourceManager.GetString("ErrMsgCrtGroupUpdateFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgCrtUserUpdateFailed {
            get {
                return ResourceManager.GetString("ErrMsgCrtUserUpdateFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgEmailAddressNoMatches {
            get {
                return ResourceManager.GetString("ErrMsgEmailAddressNoMatches", resourceCulture);
            }
        }
        
        public static string ErrMsgError {
            get {
                return ResourceManager.GetString("ErrMsgError", resourceCulture);
            }
        }
        
        public static string ErrMsgInvalidFiles {
            get {
                return ResourceManager.GetString("ErrMsgInvalidFiles", resourceCulture);
            }
        }
        
        public static string ErrMsgNoInvalidFiles {
            get {
                return ResourceManager.GetString("ErrMsgNoInvalidFiles", resourceCulture);
            }
        }
        
        public static string ErrMsgSelectedDomainUpdatedFailed {
            get {
                return ResourceManager.GetString("ErrMsgSelectedDomainUpdatedFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgSelectedGroupUpdateFailed {
            get {
                return ResourceManager.GetString("ErrMsgSelectedGroupUpdateFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgSelectedUserUpdateFailed {
            get {
                return ResourceManager.GetString("ErrMsgSelectedUserUpdateFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgSvrAddedFailed {
            get {
                return ResourceManager.GetString("ErrMsgSvrAddedFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgUpdatedFailed {
            get {
                return ResourceManager.GetString("ErrMsgUpdatedFailed", resourceCulture);
            }
        }
        
        public static string ErrMsgUserFailAdded {
            get {
                return ResourceManager.GetString("ErrMsgUserFailAdded", resourceCulture);
            }
        }
        
        public static string ErrMsgUsersFailAdded {
            get {
                return ResourceManager.GetString("ErrMsgUsersFailAdded", resourceCulture);
            }
        }
        
        public static string Error404PgLblSvrApologize {
            get {
                return ResourceManager.GetString("Error404PgLblSvrApologize", resourceCulture);
            }
        }
        
        public static string Error404PgLblSvrNotFound {
            get {
                return ResourceManager.GetString("Error404PgLblSvrNotFound", resourceCulture);
            }
        }
        
        public static string Error404PgLblSvrReturn {
            get {
                return ResourceManager.GetString("Error404PgLblSvrReturn", resourceCulture);
            }
        }
        
        public static string Error404PgLblSvrTitle {
            get {
                return ResourceManager.GetString("Error404PgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrApologize {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrApologize", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrCloseWindow {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrCloseWindow", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrContactAdmin {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrContactAdmin", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrCopyRight {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrCopyRight", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrHere {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrHere", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrInternalError {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrInternalError", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrMoreInfo {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrMoreInfo", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrServiceError {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrServiceError", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrTitle {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string ErrorPgLblSvrTryRefresh {
            get {
                return ResourceManager.GetString("ErrorPgLblSvrTryRefresh", resourceCulture);
            }
        }
        
        public static string ErrorPgOccurredWhile {
            get {
                return ResourceManager.GetString("ErrorPgOccurredWhile", resourceCulture);
            }
        }
        
        public static string ExceptionAcessLevelInsufficient {
            get {
                return ResourceManager.GetString("ExceptionAcessLevelInsufficient", resourceCulture);
            }
        }
        
        public static string ExceptionActivationKeyRequire {
            get {
                return ResourceManager.GetString("ExceptionActivationKeyRequire", resourceCulture);
            }
        }
        
        public static string ExceptionAddMailToSentItemsFolder {
            get {
                return ResourceManager.GetString("ExceptionAddMailToSentItemsFolder", resourceCulture);
            }
        }
        
        public static string ExceptionAlias_AliasReserve {
            get {
                return ResourceManager.GetString("ExceptionAlias_AliasReserve", resourceCulture);
            }
        }
        
        public static string ExceptionAliasAddFailed {
            get {
                return ResourceManager.GetString("ExceptionAliasAddFailed", resourceCulture);
            }
        }
        
        public static string ExceptionAliasAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionAliasAlreadyExist", resourceCulture);
            }
        }
        
        public static string ExceptionAliasExistSameUser {
            get {
                return ResourceManager.GetString("ExceptionAliasExistSameUser", resourceCulture);
            }
        }
        
        public static string ExceptionAliasNotFound {
            get {
                return ResourceManager.GetString("ExceptionAliasNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionAliasRequired {
            get {
                return ResourceManager.GetString("ExceptionAliasRequired", resourceCulture);
            }
        }
        
        public static string ExceptionAliasRequiredName {
            get {
                return ResourceManager.GetString("ExceptionAliasRequiredName", resourceCulture);
            }
        }
        
        public static string ExceptionAliasTotaAdd {
            get {
                return ResourceManager.GetString("ExceptionAliasTotaAdd", resourceCulture);
            }
        }
        
        public static string ExceptionAliasWithTheSameNameAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionAliasWithTheSameNameAlreadyExist", resourceCulture);
            }
        }
        
        public static string ExceptionAnError {
            get {
                return ResourceManager.GetString("ExceptionAnError", resourceCulture);
            }
        }
        
        public static string ExceptionAntispamLastCheckFailed {
            get {
                return ResourceManager.GetString("ExceptionAntispamLastCheckFailed", resourceCulture);
            }
        }
        
        public static string ExceptionAntispamPurgeSheduleFailedAdd {
            get {
                return ResourceManager.GetString("ExceptionAntispamPurgeSheduleFailedAdd", resourceCulture);
            }
        }
        
        public static string ExceptionAntispamUpdataSheduleFailedAdd {
            get {
                return ResourceManager.GetString("ExceptionAntispamUpdataSheduleFailedAdd", resourceCulture);
            }
        }
        
        public static string ExceptionAntivirusUpdateSheduleFailed {
            get {
                return ResourceManager.GetString("ExceptionAntivirusUpdateSheduleFailed", resourceCulture);
            }
        }
        
        public static string ExceptionAttachedSaveFailed {
            get {
                return ResourceManager.GetString("ExceptionAttachedSaveFailed", resourceCulture);
            }
        }
        
        public static string ExceptionAuthorizeToImpersonateDomain {
            get {
                return ResourceManager.GetString("ExceptionAuthorizeToImpersonateDomain", resourceCulture);
            }
        }
        
        public static string ExceptionBackupSheduleFailed {
            get {
                return ResourceManager.GetString("ExceptionBackupSheduleFailed", resourceCulture);
            }
        }
        
        public static string ExceptionBlackListAddSetFailed {
            get {
                return ResourceManager.GetString("ExceptionBlackListAddSetFailed", resourceCulture);
            }
        }
        
        public static string ExceptionBlackListAlreadyExists {
            get {
                return ResourceManager.GetString("ExceptionBlackListAlreadyExists", resourceCulture);
            }
        }
        
        public static string ExceptionBlackListNotFound {
            get {
                return ResourceManager.GetString("ExceptionBlackListNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionBlacklistRequiredName {
            get {
                return ResourceManager.GetString("ExceptionBlacklistRequiredName", resourceCulture);
            }
        }
        
        public static string ExceptionBlacklistSetUpdateFailed {
            get {
                return ResourceManager.GetString("ExceptionBlacklistSetUpdateFailed", resourceCulture);
            }
        }
        
        public static string ExceptionBlackListSystemSetUpdated {
            get {
                return ResourceManager.GetString("ExceptionBlackListSystemSetUpdated", resourceCulture);
            }
        }
        
        public static string ExceptionBrowserNotSupport {
            get {
                return ResourceManager.GetString("ExceptionBrowserNotSupport", resourceCulture);
            }
        }
        
        public static string ExceptionCertificateRequired {
            get {
                return ResourceManager.GetString("ExceptionCertificateRequired", resourceCulture);
            }
        }
        
        public static string ExceptionCertificateRequiredIssuedTo {
            get {
                return ResourceManager.GetString("ExceptionCertificateRequiredIssuedTo", resourceCulture);
            }
        }
        
        public static string ExceptionCertificateRequiredName {
            get {
                return ResourceManager.GetString("ExceptionCertificateRequiredName", resourceCulture);
            }
        }
        
        public static string ExceptionCommonNameRequired {
            get {
                return ResourceManager.GetString("ExceptionCommonNameRequired", resourceCulture);
            }
        }
        
        public static string ExceptionConfigureNotFound {
            get {
                return ResourceManager.GetString("ExceptionConfigureNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionContactAddFailed {
            get {
                return ResourceManager.GetString("ExceptionContactAddFailed", resourceCulture);
            }
        }
        
        public static string ExceptionContactFailedToAdd {
            get {
                return ResourceManager.GetString("ExceptionContactFailedToAdd", resourceCulture);
            }
        }
        
        public static string ExceptionContactIdNotFound {
            get {
                return ResourceManager.GetString("ExceptionContactIdNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionContactNotFound {
            get {
                return ResourceManager.GetString("ExceptionContactNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionContactUpdateFailed {
            get {
                return ResourceManager.GetString("ExceptionContactUpdateFailed", resourceCulture);
            }
        }
        
        public static string ExceptionDateRequired {
            get {
                return ResourceManager.GetString("ExceptionDateRequired", resourceCulture);
            }
        }
        
        public static string ExceptionDateSelectPlease {
            get {
                return ResourceManager.GetString("ExceptionDateSelectPlease", resourceCulture);
            }
        }
        
        public static string ExceptionDaysRequired {
            get {
                return ResourceManager.GetString("ExceptionDaysRequired", resourceCulture);
            }
        }
        
        public static string ExceptionDefaultDomainFail {
            get {
                return ResourceManager.GetString("ExceptionDefaultDomainFail", resourceCulture);
            }
        }
        
        public static string ExceptionDescriptionRequired {
            get {
                return ResourceManager.GetString("ExceptionDescriptionRequired", resourceCulture);
            }
        }
        
        public static string ExceptionDestinationRequired {
            get {
                return ResourceManager.GetString("ExceptionDestinationRequired", resourceCulture);
            }
        }
        
        public static string ExceptionDistAddFailed {
            get {
                return ResourceManager.GetString("ExceptionDistAddFailed", resourceCulture);
            }
        }
        
        public static string ExceptionDistDeleteFailed {
            get {
                return ResourceManager.GetString("ExceptionDistDeleteFailed", resourceCulture);
            }
        }
        
        public static string ExceptionDistUpdateFailed {
            get {
                return ResourceManager.GetString("ExceptionDistUpdateFailed", resourceCulture);
            }
        }
        
        public static string ExceptionDnsAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionDnsAlreadyExist", resourceCulture);
            }
        }
        
        public static string ExceptionDnsNotFound {
            get {
                return ResourceManager.GetString("ExceptionDnsNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionDnsServerRequired {
            get {
                return ResourceManager.GetString("ExceptionDnsServerRequired", resourceCulture);
            }
        }
        
        public static string ExceptionDomainAddFailed {
            get {
                return ResourceManager.GetString("ExceptionDomainAddFailed", resourceCulture);
            }
        }
        
        public static string ExceptionDomainAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionDomainAlreadyExist", resourceCulture);
            }
        }
        
        public static string ExceptionDomainInvalid {
            get {
                return ResourceManager.GetString("ExceptionDomainInvalid", resourceCulture);
            }
        }
        
        public static string ExceptionDomainNoSelected {
            get {
                return ResourceManager.GetString("ExceptionDomainNoSelected", resourceCulture);
            }
        }
        
        public static string ExceptionDomainNotFound {
            get {
                return ResourceManager.GetString("ExceptionDomainNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionDomainRequiredName {
            get {
                return ResourceManager.GetString("ExceptionDomainRequiredName", resourceCulture);
            }
        }
        
        public static string ExceptionDraftFolderNotFound {
            get {
                return ResourceManager.GetString("ExceptionDraftFolderNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionDraftUnableAddTheMailToTheDrafts {
            get {
                return ResourceManager.GetString("ExceptionDraftUnableAddTheMailToTheDrafts", resourceCulture);
            }
        }
        
        public static string ExceptionEmailAddress {
            get {
                return ResourceManager.GetString("ExceptionEmailAddress", resourceCulture);
            }
        }
        
        public static string ExceptionEmailAddressAlredayExist {
            get {
                return ResourceManager.GetString("ExceptionEmailAddressAlredayExist", resourceCulture);
            }
        }
        
        public static string ExceptionEmailAddressInvalid {
            get {
                return ResourceManager.GetString("ExceptionEmailAddressInvalid", resourceCulture);
            }
        }
        
        public static string ExceptionEmailAddressNotFound {
            get {
                return ResourceManager.GetString("ExceptionEmailAddressNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionEmailAddressRequired {
            get {
                return ResourceManager.GetString("ExceptionEmailAddressRequired", resourceCulture);
            }
        }
        
        public static string ExceptionFieldNameRequired {
            get {
                return ResourceManager.GetString("ExceptionFieldNameRequired", resourceCulture);
            }
        }
        
        public static string ExceptionFieldValueRequired {
            get {
                return ResourceManager.GetString("ExceptionFieldValueRequired", resourceCulture);
            }
        }
        
        public static string ExceptionFileOperation {
            get {
                return ResourceManager.GetString("ExceptionFileOperation", resourceCulture);
            }
        }
        
        public static string ExceptionFileUnableToParase {
            get {
                return ResourceManager.GetString("ExceptionFileUnableToParase", resourceCulture);
            }
        }
        
        public static string ExceptionFolderNotFound {
            get {
                return ResourceManager.GetString("ExceptionFolderNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionFolderSpecifiedAlreadyExist {
            get {
                return ResourceManager.GetString("ExceptionFolderSpecifiedAlreadyExist", resourceCulture);
            }
        }
        
        public static string ExceptionFolderUnableGetUser {
            get {
                return ResourceManager.GetString("ExceptionFolderUnableGetUser", resourceCulture);
            }
        }
        
        public static string ExceptionFolderUnableToGet {
            get {
                return ResourceManager.GetString("ExceptionFolderUnableToGet", resourceCulture);
            }
        }
        
        public static string ExceptionFollowing1 {
            get {
                return ResourceManager.GetString("ExceptionFollowing1", resourceCulture);
            }
        }
        
        public static string ExceptionFollowing2 {
            get {
                return ResourceManager.GetString("ExceptionFollowing2", resourceCulture);
            }
        }
        
        public static string ExceptionFollowing3 {
            get {
                return ResourceManager.GetString("ExceptionFollowing3", resourceCulture);
            }
        }
        
        public static string ExceptionFromGreaterToDate {
            get {
                return ResourceManager.GetString("ExceptionFromGreaterToDate", resourceCulture);
            }
        }
        
        public static string ExceptionFromRequired {
            get {
                return ResourceManager.GetString("ExceptionFromRequired", resourceCulture);
            }
        }
        
        public static string ExceptionGroupNoSelected {
            get {
                return ResourceManager.GetString("ExceptionGroupNoSelected", resourceCulture);
            }
        }
        
        public static string ExceptionGroupNotFound {
            get {
                return ResourceManager.GetString("ExceptionGroupNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionGroupPolicyFailedToAdd {
            get {
                return ResourceManager.GetString("ExceptionGroupPolicyFailedToAdd", resourceCulture);
            }
        }
        
        public static string ExceptionGroupPolicyNotFound {
            get {
                return ResourceManager.GetString("ExceptionGroupPolicyNotFound", resourceCulture);
            }
        }
        
        public static string ExceptionGroupPolicyRequiredName {
            get {
                return ResourceManager.GetString("ExceptionGroupPolicyRequiredName", resourceCulture);
            }
        }
    }
}
