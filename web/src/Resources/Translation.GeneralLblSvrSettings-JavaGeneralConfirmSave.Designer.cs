namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Translation {
        public static string GeneralLblSvrSettings {
            get {
                return ResourceManager.GetString("GeneralLblSvrSettings", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSignature {
            get {
                return ResourceManager.GetString("GeneralLblSvrSignature", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSize {
            get {
                return ResourceManager.GetString("GeneralLblSvrSize", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSmtpDomainAliasing {
            get {
                return ResourceManager.GetString("GeneralLblSvrSmtpDomainAliasing", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSmtpGateway {
            get {
                return ResourceManager.GetString("GeneralLblSvrSmtpGateway", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSmtpIn {
            get {
                return ResourceManager.GetString("GeneralLblSvrSmtpIn", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSmtpOut {
            get {
                return ResourceManager.GetString("GeneralLblSvrSmtpOut", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSmtpServer {
            get {
                return ResourceManager.GetString("GeneralLblSvrSmtpServer", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSortAscending {
            get {
                return ResourceManager.GetString("GeneralLblSvrSortAscending", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSortDescending {
            get {
                return ResourceManager.GetString("GeneralLblSvrSortDescending", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSortFolder {
            get {
                return ResourceManager.GetString("GeneralLblSvrSortFolder", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrStorageEngine {
            get {
                return ResourceManager.GetString("GeneralLblSvrStorageEngine", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSubcription {
            get {
                return ResourceManager.GetString("GeneralLblSvrSubcription", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSubject {
            get {
                return ResourceManager.GetString("GeneralLblSvrSubject", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSummary {
            get {
                return ResourceManager.GetString("GeneralLblSvrSummary", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSystem {
            get {
                return ResourceManager.GetString("GeneralLblSvrSystem", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSystemAdministrator {
            get {
                return ResourceManager.GetString("GeneralLblSvrSystemAdministrator", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSystemSetting {
            get {
                return ResourceManager.GetString("GeneralLblSvrSystemSetting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrTheme {
            get {
                return ResourceManager.GetString("GeneralLblSvrTheme", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrTimeZone {
            get {
                return ResourceManager.GetString("GeneralLblSvrTimeZone", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrTo {
            get {
                return ResourceManager.GetString("GeneralLblSvrTo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrToArrow {
            get {
                return ResourceManager.GetString("GeneralLblSvrToArrow", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrTotal {
            get {
                return ResourceManager.GetString("GeneralLblSvrTotal", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrTrustedIP {
            get {
                return ResourceManager.GetString("GeneralLblSvrTrustedIP", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrTypeHereToSearch {
            get {
                return ResourceManager.GetString("GeneralLblSvrTypeHereToSearch", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUnread {
            get {
                return ResourceManager.GetString("GeneralLblSvrUnread", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUpdate {
            get {
                return ResourceManager.GetString("GeneralLblSvrUpdate", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUsed {
            get {
                return ResourceManager.GetString("GeneralLblSvrUsed", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUser {
            get {
                return ResourceManager.GetString("GeneralLblSvrUser", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUserAlias {
            get {
                return ResourceManager.GetString("GeneralLblSvrUserAlias", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUserApply {
            get {
                return ResourceManager.GetString("GeneralLblSvrUserApply", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUsers {
            get {
                return ResourceManager.GetString("GeneralLblSvrUsers", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrUserSetting {
            get {
                return ResourceManager.GetString("GeneralLblSvrUserSetting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrVersion {
            get {
                return ResourceManager.GetString("GeneralLblSvrVersion", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrView {
            get {
                return ResourceManager.GetString("GeneralLblSvrView", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrViewHeader {
            get {
                return ResourceManager.GetString("GeneralLblSvrViewHeader", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrViewHtml {
            get {
                return ResourceManager.GetString("GeneralLblSvrViewHtml", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrViewPlainText {
            get {
                return ResourceManager.GetString("GeneralLblSvrViewPlainText", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrVisible {
            get {
                return ResourceManager.GetString("GeneralLblSvrVisible", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrVisibleInternal {
            get {
                return ResourceManager.GetString("GeneralLblSvrVisibleInternal", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrWebMail {
            get {
                return ResourceManager.GetString("GeneralLblSvrWebMail", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrWhen {
            get {
                return ResourceManager.GetString("GeneralLblSvrWhen", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrWhiteList {
            get {
                return ResourceManager.GetString("GeneralLblSvrWhiteList", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrWinmail {
            get {
                return ResourceManager.GetString("GeneralLblSvrWinmail", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrYes {
            get {
                return ResourceManager.GetString("GeneralLblSvrYes", resourceCulture);
            }
        }
        
        public static string GeneralLbRenameFolder {
            get {
                return ResourceManager.GetString("GeneralLbRenameFolder", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Attachment {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Attachment", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Bcc {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Bcc", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Cc {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Cc", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_First {
            get {
                return ResourceManager.GetString("GeneralLbSvr_First", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_From {
            get {
                return ResourceManager.GetString("GeneralLbSvr_From", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_FW {
            get {
                return ResourceManager.GetString("GeneralLbSvr_FW", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Last {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Last", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Middle {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Middle", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_MoveToFolder {
            get {
                return ResourceManager.GetString("GeneralLbSvr_MoveToFolder", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Re {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Re", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Received {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Received", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Sent {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Sent", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Subject {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Subject", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Suffix {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Suffix", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_Title {
            get {
                return ResourceManager.GetString("GeneralLbSvr_Title", resourceCulture);
            }
        }
        
        public static string GeneralLbSvr_To {
            get {
                return ResourceManager.GetString("GeneralLbSvr_To", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrActions {
            get {
                return ResourceManager.GetString("GeneralLbSvrActions", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrBody {
            get {
                return ResourceManager.GetString("GeneralLbSvrBody", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrDateFrom {
            get {
                return ResourceManager.GetString("GeneralLbSvrDateFrom", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrDateTo {
            get {
                return ResourceManager.GetString("GeneralLbSvrDateTo", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrDeleteAllMessageFolder {
            get {
                return ResourceManager.GetString("GeneralLbSvrDeleteAllMessageFolder", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrDeleteAllMessagePage {
            get {
                return ResourceManager.GetString("GeneralLbSvrDeleteAllMessagePage", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrDeleteFormat {
            get {
                return ResourceManager.GetString("GeneralLbSvrDeleteFormat", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrEditFunctionNotAllow10Rows {
            get {
                return ResourceManager.GetString("GeneralLbSvrEditFunctionNotAllow10Rows", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrFailedToSaveAttachment {
            get {
                return ResourceManager.GetString("GeneralLbSvrFailedToSaveAttachment", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrFile {
            get {
                return ResourceManager.GetString("GeneralLbSvrFile", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrFollwup {
            get {
                return ResourceManager.GetString("GeneralLbSvrFollwup", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrFollwupFormat {
            get {
                return ResourceManager.GetString("GeneralLbSvrFollwupFormat", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrForward {
            get {
                return ResourceManager.GetString("GeneralLbSvrForward", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrJunk {
            get {
                return ResourceManager.GetString("GeneralLbSvrJunk", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrJunkKey {
            get {
                return ResourceManager.GetString("GeneralLbSvrJunkKey", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrLoading {
            get {
                return ResourceManager.GetString("GeneralLbSvrLoading", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMarkAsRead {
            get {
                return ResourceManager.GetString("GeneralLbSvrMarkAsRead", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMarkAsReadKey {
            get {
                return ResourceManager.GetString("GeneralLbSvrMarkAsReadKey", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMarkAsUnread {
            get {
                return ResourceManager.GetString("GeneralLbSvrMarkAsUnread", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMarkAsUnreadKey {
            get {
                return ResourceManager.GetString("GeneralLbSvrMarkAsUnreadKey", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMoveKey {
            get {
                return ResourceManager.GetString("GeneralLbSvrMoveKey", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMoveTo {
            get {
                return ResourceManager.GetString("GeneralLbSvrMoveTo", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrMoveToFolder {
            get {
                return ResourceManager.GetString("GeneralLbSvrMoveToFolder", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrNewFormat {
            get {
                return ResourceManager.GetString("GeneralLbSvrNewFormat", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrNewWriteMessage {
            get {
                return ResourceManager.GetString("GeneralLbSvrNewWriteMessage", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrNoSubject {
            get {
                return ResourceManager.GetString("GeneralLbSvrNoSubject", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrNotJunk {
            get {
                return ResourceManager.GetString("GeneralLbSvrNotJunk", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrOpen {
            get {
                return ResourceManager.GetString("GeneralLbSvrOpen", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrOpenKey {
            get {
                return ResourceManager.GetString("GeneralLbSvrOpenKey", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrPleaseMoveContacttem {
            get {
                return ResourceManager.GetString("GeneralLbSvrPleaseMoveContacttem", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrPleaseMoveMailItem {
            get {
                return ResourceManager.GetString("GeneralLbSvrPleaseMoveMailItem", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrPleaseSelectAtLeast1Row {
            get {
                return ResourceManager.GetString("GeneralLbSvrPleaseSelectAtLeast1Row", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrRemove {
            get {
                return ResourceManager.GetString("GeneralLbSvrRemove", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrReplytoAll {
            get {
                return ResourceManager.GetString("GeneralLbSvrReplytoAll", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrSearchMail {
            get {
                return ResourceManager.GetString("GeneralLbSvrSearchMail", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrSearchYourMail {
            get {
                return ResourceManager.GetString("GeneralLbSvrSearchYourMail", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrSelectFolder {
            get {
                return ResourceManager.GetString("GeneralLbSvrSelectFolder", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrSend {
            get {
                return ResourceManager.GetString("GeneralLbSvrSend", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrSendTo {
            get {
                return ResourceManager.GetString("GeneralLbSvrSendTo", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrStartImmediately {
            get {
                return ResourceManager.GetString("GeneralLbSvrStartImmediately", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrThisFunctionNotAllow10Rows {
            get {
                return ResourceManager.GetString("GeneralLbSvrThisFunctionNotAllow10Rows", resourceCulture);
            }
        }
        
        public static string GeneralLbSvrTrack {
            get {
                return ResourceManager.GetString("GeneralLbSvrTrack", resourceCulture);
            }
        }
        
        public static string GeneralLbWhenMinute {
            get {
                return ResourceManager.GetString("GeneralLbWhenMinute", resourceCulture);
            }
        }
        
        public static string GeneralMonday {
            get {
                return ResourceManager.GetString("GeneralMonday", resourceCulture);
            }
        }
        
        public static string GeneralNewContactList {
            get {
                return ResourceManager.GetString("GeneralNewContactList", resourceCulture);
            }
        }
        
        public static string GeneralOneOff {
            get {
                return ResourceManager.GetString("GeneralOneOff", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrEnabledAll {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrEnabledAll", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrEnabledWebmail {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrEnabledWebmail", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrEnableTNEFAttOnly {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrEnableTNEFAttOnly", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrEnableTNEFWebmail {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrEnableTNEFWebmail", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrIncoming {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrIncoming", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrOutgoing {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrOutgoing", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrToLocalDomain {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrToLocalDomain", resourceCulture);
            }
        }
        
        public static string GeneralPgLblSvrToNonLocalDomains {
            get {
                return ResourceManager.GetString("GeneralPgLblSvrToNonLocalDomains", resourceCulture);
            }
        }
        
        public static string GeneralSaturday {
            get {
                return ResourceManager.GetString("GeneralSaturday", resourceCulture);
            }
        }
        
        public static string GeneralServerStatus {
            get {
                return ResourceManager.GetString("GeneralServerStatus", resourceCulture);
            }
        }
        
        public static string GeneralSunday {
            get {
                return ResourceManager.GetString("GeneralSunday", resourceCulture);
            }
        }
        
        public static string GeneralThursday {
            get {
                return ResourceManager.GetString("GeneralThursday", resourceCulture);
            }
        }
        
        public static string GeneralTuesday {
            get {
                return ResourceManager.GetString("GeneralTuesday", resourceCulture);
            }
        }
        
        public static string GeneralUnlimitedMailBoxSize {
            get {
                return ResourceManager.GetString("GeneralUnlimitedMailBoxSize", resourceCulture);
            }
        }
        
        public static string GeneralUserOutOfAvailable {
            get {
                return ResourceManager.GetString("GeneralUserOutOfAvailable", resourceCulture);
            }
        }
        
        public static string GeneralWednesday {
            get {
                return ResourceManager.GetString("GeneralWednesday", resourceCulture);
            }
        }
        
        public static string GeneralWeekdays {
            get {
                return ResourceManager.GetString("GeneralWeekdays", resourceCulture);
            }
        }
        
        public static string GeneralWeekends {
            get {
                return ResourceManager.GetString("GeneralWeekends", resourceCulture);
            }
        }
        
        public static string GroupPageLblSvrEditGroupPolicies {
            get {
                return ResourceManager.GetString("GroupPageLblSvrEditGroupPolicies", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrClickToSelect {
            get {
                return ResourceManager.GetString("GroupPgLblSvrClickToSelect", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrDeleteSubGroup {
            get {
                return ResourceManager.GetString("GroupPgLblSvrDeleteSubGroup", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrDoNotDeleteSubGroup {
            get {
                return ResourceManager.GetString("GroupPgLblSvrDoNotDeleteSubGroup", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrGroupPolicyName {
            get {
                return ResourceManager.GetString("GroupPgLblSvrGroupPolicyName", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrGroupShouldBeUnder {
            get {
                return ResourceManager.GetString("GroupPgLblSvrGroupShouldBeUnder", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrLookupGroupPolicy {
            get {
                return ResourceManager.GetString("GroupPgLblSvrLookupGroupPolicy", resourceCulture);
            }
        }
        
        public static string GroupPgLblSvrTitleGroupPolicy {
            get {
                return ResourceManager.GetString("GroupPgLblSvrTitleGroupPolicy", resourceCulture);
            }
        }
        
        public static string GroupPgTlpSvrAddGroupPolicy {
            get {
                return ResourceManager.GetString("GroupPgTlpSvrAddGroupPolicy", resourceCulture);
            }
        }
        
        public static string GroupPgTlpSvrAddNewGroup {
            get {
                return ResourceManager.GetString("GroupPgTlpSvrAddNewGroup", resourceCulture);
            }
        }
        
        public static string GroupPgTlpSvrDeleteGroupPolicy {
            get {
                return ResourceManager.GetString("GroupPgTlpSvrDeleteGroupPolicy", resourceCulture);
            }
        }
        
        public static string GroupPgTlpSvrEditGroupPolicy {
            get {
                return ResourceManager.GetString("GroupPgTlpSvrEditGroupPolicy", resourceCulture);
            }
        }
        
        public static string GroupPgTlpSvrGroupPolicyDialog {
            get {
                return ResourceManager.GetString("GroupPgTlpSvrGroupPolicyDialog", resourceCulture);
            }
        }
        
        public static string GroupPgTlpSvrRefreshGroupPolicies {
            get {
                return ResourceManager.GetString("GroupPgTlpSvrRefreshGroupPolicies", resourceCulture);
            }
        }
        
        public static string IMapAndPop3_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("IMapAndPop3_0_1_ServerSetting", resourceCulture);
            }
        }
        
        public static string IMapAndPop3AndSmtp_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("IMapAndPop3AndSmtp_0_1_ServerSetting", resourceCulture);
            }
        }
        
        public static string IMapAndSmtp_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("IMapAndSmtp_0_1_ServerSetting", resourceCulture);
            }
        }
        
        public static string IMapPgLblSvr_0_1_ServerSetting {
            get {
                return ResourceManager.GetString("IMapPgLblSvr_0_1_ServerSetting", resourceCulture);
            }
        }
        
        public static string IMapPgLblSvrSaveSystemIMapServer {
            get {
                return ResourceManager.GetString("IMapPgLblSvrSaveSystemIMapServer", resourceCulture);
            }
        }
        
        public static string IMapPgLblSvrTitleSetting {
            get {
                return ResourceManager.GetString("IMapPgLblSvrTitleSetting", resourceCulture);
            }
        }
        
        public static string ImportExportContactInformationCSV {
            get {
                return ResourceManager.GetString("ImportExportContactInformationCSV", resourceCulture);
            }
        }
        
        public static string ImportExportDistributionCSV {
            get {
                return ResourceManager.GetString("ImportExportDistributionCSV", resourceCulture);
            }
        }
        
        public static string ImportPgExportContactFromCSV {
            get {
                return ResourceManager.GetString("ImportPgExportContactFromCSV", resourceCulture);
            }
        }
        
        public static string ImportPgExportContactVCARDFile {
            get {
                return ResourceManager.GetString("ImportPgExportContactVCARDFile", resourceCulture);
            }
        }
        
        public static string ImportPgExportDistributionInformationCSV {
            get {
                return ResourceManager.GetString("ImportPgExportDistributionInformationCSV", resourceCulture);
            }
        }
        
        public static string ImportPgImportContactFolderInformationCSV {
            get {
                return ResourceManager.GetString("ImportPgImportContactFolderInformationCSV", resourceCulture);
            }
        }
        
        public static string ImportPgImportContactInformationCSV {
            get {
                return ResourceManager.GetString("ImportPgImportContactInformationCSV", resourceCulture);
            }
        }
        
        public static string ImportPgImportDialog {
            get {
                return ResourceManager.GetString("ImportPgImportDialog", resourceCulture);
            }
        }
        
        public static string ImportPgImportFromCSVFile {
            get {
                return ResourceManager.GetString("ImportPgImportFromCSVFile", resourceCulture);
            }
        }
        
        public static string ImportPgImportNote1 {
            get {
                return ResourceManager.GetString("ImportPgImportNote1", resourceCulture);
            }
        }
        
        public static string ImportPgImportVCARDFile {
            get {
                return ResourceManager.GetString("ImportPgImportVCARDFile", resourceCulture);
            }
        }
        
        public static string ImportPgLblImportedCompleted {
            get {
                return ResourceManager.GetString("ImportPgLblImportedCompleted", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportAllowDuplicate {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportAllowDuplicate", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportChoose {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportChoose", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportDist {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportDist", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportDoNotDuplicate {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportDoNotDuplicate", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportHalf {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportHalf", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportReplace {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportReplace", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrImportUsers {
            get {
                return ResourceManager.GetString("ImportPgLblSvrImportUsers", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrNotLarger4MB {
            get {
                return ResourceManager.GetString("ImportPgLblSvrNotLarger4MB", resourceCulture);
            }
        }
        
        public static string ImportPgLblSvrReportImport {
            get {
                return ResourceManager.GetString("ImportPgLblSvrReportImport", resourceCulture);
            }
        }
        
        public static string ImportPgTorlaNorField {
            get {
                return ResourceManager.GetString("ImportPgTorlaNorField", resourceCulture);
            }
        }
        
        public static string ImportPgSvrImportDistributions {
            get {
                return ResourceManager.GetString("ImportPgSvrImportDistributions", resourceCulture);
            }
        }
        
        public static string ImportPgSvrImportField {
            get {
                return ResourceManager.GetString("ImportPgSvrImportField", resourceCulture);
            }
        }
        
        public static string ImportPgSvrImportUsers {
            get {
                return ResourceManager.GetString("ImportPgSvrImportUsers", resourceCulture);
            }
        }
        
        public static string ImportPgSvrMapField {
            get {
                return ResourceManager.GetString("ImportPgSvrMapField", resourceCulture);
            }
        }
        
        public static string ImportPgTlpImportVCARDFile {
            get {
                return ResourceManager.GetString("ImportPgTlpImportVCARDFile", resourceCulture);
            }
        }
        
        public static string ImportUserPgSvrTitleImportUser {
            get {
                return ResourceManager.GetString("ImportUserPgSvrTitleImportUser", resourceCulture);
            }
        }
        
        public static string JavaAliasPleaseSelectAn {
            get {
                return ResourceManager.GetString("JavaAliasPleaseSelectAn", resourceCulture);
            }
        }
        
        public static string JavaAntispamPleaseSelectPurgeSchedule {
            get {
                return ResourceManager.GetString("JavaAntispamPleaseSelectPurgeSchedule", resourceCulture);
            }
        }
        
        public static string JavaAntispamPleaseSelectUpdateSchedule {
            get {
                return ResourceManager.GetString("JavaAntispamPleaseSelectUpdateSchedule", resourceCulture);
            }
        }
        
        public static string JavaAntivirusPleaseSelect {
            get {
                return ResourceManager.GetString("JavaAntivirusPleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaBackupSchedule {
            get {
                return ResourceManager.GetString("JavaBackupSchedule", resourceCulture);
            }
        }
        
        public static string JavaComposeDiscardIfYouClose {
            get {
                return ResourceManager.GetString("JavaComposeDiscardIfYouClose", resourceCulture);
            }
        }
        
        public static string JavaContactPleaseSelect {
            get {
                return ResourceManager.GetString("JavaContactPleaseSelect", resourceCulture);
            }
        }
        
        public static string JavaDomainAreYouSure {
            get {
                return ResourceManager.GetString("JavaDomainAreYouSure", resourceCulture);
            }
        }
        
        public static string JavaDomainPleaseSelectA {
            get {
                return ResourceManager.GetString("JavaDomainPleaseSelectA", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingAreYouSureApply {
            get {
                return ResourceManager.GetString("JavaDomainSettingAreYouSureApply", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingDoYouWantSaveDomain {
            get {
                return ResourceManager.GetString("JavaDomainSettingDoYouWantSaveDomain", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingLockGrUs {
            get {
                return ResourceManager.GetString("JavaDomainSettingLockGrUs", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingLockSetDo {
            get {
                return ResourceManager.GetString("JavaDomainSettingLockSetDo", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingLockSetDoGrUs {
            get {
                return ResourceManager.GetString("JavaDomainSettingLockSetDoGrUs", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingPleaseSelected {
            get {
                return ResourceManager.GetString("JavaDomainSettingPleaseSelected", resourceCulture);
            }
        }
        
        public static string JavaDomainSettingYouHaveSelected {
            get {
                return ResourceManager.GetString("JavaDomainSettingYouHaveSelected", resourceCulture);
            }
        }
        
        public static string JavaEmailYouHaveGot {
            get {
                return ResourceManager.GetString("JavaEmailYouHaveGot", resourceCulture);
            }
        }
        
        public static string JavaEmailYouReceiveFrom {
            get {
                return ResourceManager.GetString("JavaEmailYouReceiveFrom", resourceCulture);
            }
        }
        
        public static string JavaFolderNameAlreadyExists {
            get {
                return ResourceManager.GetString("JavaFolderNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string JavaGeneralConfirmSave {
            get {
                return ResourceManager.GetString("JavaGeneralConfirmSave", resourceCulture);
            }
        }
    }
}
