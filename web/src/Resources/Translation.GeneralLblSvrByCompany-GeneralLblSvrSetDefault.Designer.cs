namespace Resources {
    public partial class Translation {

        public static string GeneralLblSvrByCompany {
            get {
                return ResourceManager.GetString("GeneralLblSvrByCompany", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrByFollow {
            get {
                return ResourceManager.GetString("GeneralLblSvrByFollow", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrByLocation {
            get {
                return ResourceManager.GetString("GeneralLblSvrByLocation", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCancel {
            get {
                return ResourceManager.GetString("GeneralLblSvrCancel", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCategories {
            get {
                return ResourceManager.GetString("GeneralLblSvrCategories", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCcArrow {
            get {
                return ResourceManager.GetString("GeneralLblSvrCcArrow", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCertificate {
            get {
                return ResourceManager.GetString("GeneralLblSvrCertificate", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCertificates {
            get {
                return ResourceManager.GetString("GeneralLblSvrCertificates", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrchecked {
            get {
                return ResourceManager.GetString("GeneralLblSvrchecked", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrClear {
            get {
                return ResourceManager.GetString("GeneralLblSvrClear", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrClick {
            get {
                return ResourceManager.GetString("GeneralLblSvrClick", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrClose {
            get {
                return ResourceManager.GetString("GeneralLblSvrClose", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCloseFormat {
            get {
                return ResourceManager.GetString("GeneralLblSvrCloseFormat", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCloseThisMessageKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrCloseThisMessageKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCommonName {
            get {
                return ResourceManager.GetString("GeneralLblSvrCommonName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCompleted {
            get {
                return ResourceManager.GetString("GeneralLblSvrCompleted", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrComposing {
            get {
                return ResourceManager.GetString("GeneralLblSvrComposing", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrConfiguration {
            get {
                return ResourceManager.GetString("GeneralLblSvrConfiguration", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrConfirmPass {
            get {
                return ResourceManager.GetString("GeneralLblSvrConfirmPass", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrContact {
            get {
                return ResourceManager.GetString("GeneralLblSvrContact", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCoporateSignature {
            get {
                return ResourceManager.GetString("GeneralLblSvrCoporateSignature", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCopyContactTo {
            get {
                return ResourceManager.GetString("GeneralLblSvrCopyContactTo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrCurrentSetting {
            get {
                return ResourceManager.GetString("GeneralLblSvrCurrentSetting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDecative {
            get {
                return ResourceManager.GetString("GeneralLblSvrDecative", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDel {
            get {
                return ResourceManager.GetString("GeneralLblSvrDel", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDelete {
            get {
                return ResourceManager.GetString("GeneralLblSvrDelete", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDeleteContact {
            get {
                return ResourceManager.GetString("GeneralLblSvrDeleteContact", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDeletedItems {
            get {
                return ResourceManager.GetString("GeneralLblSvrDeletedItems", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDelivery {
            get {
                return ResourceManager.GetString("GeneralLblSvrDelivery", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDelKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrDelKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDescription {
            get {
                return ResourceManager.GetString("GeneralLblSvrDescription", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDeSelectAll {
            get {
                return ResourceManager.GetString("GeneralLblSvrDeSelectAll", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDisable {
            get {
                return ResourceManager.GetString("GeneralLblSvrDisable", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDisplayName {
            get {
                return ResourceManager.GetString("GeneralLblSvrDisplayName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomain {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomain", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomain0 {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomain0", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomainAdministrator {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomainAdministrator", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomainApply {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomainApply", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomainInfo {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomainInfo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomainName {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomainName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomains {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomains", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomains0 {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomains0", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDomainSetting {
            get {
                return ResourceManager.GetString("GeneralLblSvrDomainSetting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDone {
            get {
                return ResourceManager.GetString("GeneralLblSvrDone", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrDrafts {
            get {
                return ResourceManager.GetString("GeneralLblSvrDrafts", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrEdit {
            get {
                return ResourceManager.GetString("GeneralLblSvrEdit", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrEditFormat {
            get {
                return ResourceManager.GetString("GeneralLblSvrEditFormat", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrEmailContact {
            get {
                return ResourceManager.GetString("GeneralLblSvrEmailContact", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrEmails {
            get {
                return ResourceManager.GetString("GeneralLblSvrEmails", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrEmptyFolder {
            get {
                return ResourceManager.GetString("GeneralLblSvrEmptyFolder", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrEnabled {
            get {
                return ResourceManager.GetString("GeneralLblSvrEnabled", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrErrNbr {
            get {
                return ResourceManager.GetString("GeneralLblSvrErrNbr", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrError {
            get {
                return ResourceManager.GetString("GeneralLblSvrError", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExclude {
            get {
                return ResourceManager.GetString("GeneralLblSvrExclude", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExpiryDate {
            get {
                return ResourceManager.GetString("GeneralLblSvrExpiryDate", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportCSV {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportCSV", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportCSVVelsatorFile {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportCSVVelsatorFile", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportCSVThunderbird {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportCSVThunderbird", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportTorlaNor {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportTorlaNor", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportOutLook {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportOutLook", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportOutLookExpress {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportOutLookExpress", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportToVcard {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportToVcard", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrExportVCARDFile {
            get {
                return ResourceManager.GetString("GeneralLblSvrExportVCARDFile", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrFilter {
            get {
                return ResourceManager.GetString("GeneralLblSvrFilter", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrFinish {
            get {
                return ResourceManager.GetString("GeneralLblSvrFinish", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrFlag {
            get {
                return ResourceManager.GetString("GeneralLblSvrFlag", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrForwardAsAttachment {
            get {
                return ResourceManager.GetString("GeneralLblSvrForwardAsAttachment", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrForwardContact {
            get {
                return ResourceManager.GetString("GeneralLblSvrForwardContact", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrForwardFormat {
            get {
                return ResourceManager.GetString("GeneralLblSvrForwardFormat", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrForwarding {
            get {
                return ResourceManager.GetString("GeneralLblSvrForwarding", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrForwardKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrForwardKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrFrom {
            get {
                return ResourceManager.GetString("GeneralLblSvrFrom", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrFullName {
            get {
                return ResourceManager.GetString("GeneralLblSvrFullName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGB {
            get {
                return ResourceManager.GetString("GeneralLblSvrGB", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGeneral {
            get {
                return ResourceManager.GetString("GeneralLblSvrGeneral", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGeneralBytes {
            get {
                return ResourceManager.GetString("GeneralLblSvrGeneralBytes", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGenerate {
            get {
                return ResourceManager.GetString("GeneralLblSvrGenerate", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGetMap {
            get {
                return ResourceManager.GetString("GeneralLblSvrGetMap", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGo {
            get {
                return ResourceManager.GetString("GeneralLblSvrGo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroup {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroup", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroup_Policy {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroup_Policy", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroupApply {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroupApply", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroupInfo {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroupInfo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroupPolicies {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroupPolicies", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroupPolicy0 {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroupPolicy0", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrGroupSetting {
            get {
                return ResourceManager.GetString("GeneralLblSvrGroupSetting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHeader {
            get {
                return ResourceManager.GetString("GeneralLblSvrHeader", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHelp {
            get {
                return ResourceManager.GetString("GeneralLblSvrHelp", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHide {
            get {
                return ResourceManager.GetString("GeneralLblSvrHide", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHideAlert {
            get {
                return ResourceManager.GetString("GeneralLblSvrHideAlert", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHigh {
            get {
                return ResourceManager.GetString("GeneralLblSvrHigh", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHighlight {
            get {
                return ResourceManager.GetString("GeneralLblSvrHighlight", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHomePhone {
            get {
                return ResourceManager.GetString("GeneralLblSvrHomePhone", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrHtml {
            get {
                return ResourceManager.GetString("GeneralLblSvrHtml", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIMapServer {
            get {
                return ResourceManager.GetString("GeneralLblSvrIMapServer", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrImport {
            get {
                return ResourceManager.GetString("GeneralLblSvrImport", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrImportCSV {
            get {
                return ResourceManager.GetString("GeneralLblSvrImportCSV", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrImported {
            get {
                return ResourceManager.GetString("GeneralLblSvrImported", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrImportOutLook {
            get {
                return ResourceManager.GetString("GeneralLblSvrImportOutLook", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrInbox {
            get {
                return ResourceManager.GetString("GeneralLblSvrInbox", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrInclude {
            get {
                return ResourceManager.GetString("GeneralLblSvrInclude", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIndex {
            get {
                return ResourceManager.GetString("GeneralLblSvrIndex", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrInfo {
            get {
                return ResourceManager.GetString("GeneralLblSvrInfo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrInheriting {
            get {
                return ResourceManager.GetString("GeneralLblSvrInheriting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIp {
            get {
                return ResourceManager.GetString("GeneralLblSvrIp", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIPAddress {
            get {
                return ResourceManager.GetString("GeneralLblSvrIPAddress", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIssuedBy {
            get {
                return ResourceManager.GetString("GeneralLblSvrIssuedBy", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIssuedTo {
            get {
                return ResourceManager.GetString("GeneralLblSvrIssuedTo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIssuedValidFrom {
            get {
                return ResourceManager.GetString("GeneralLblSvrIssuedValidFrom", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrIssuedValidTo {
            get {
                return ResourceManager.GetString("GeneralLblSvrIssuedValidTo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrItem {
            get {
                return ResourceManager.GetString("GeneralLblSvrItem", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrKB {
            get {
                return ResourceManager.GetString("GeneralLblSvrKB", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLdapServer {
            get {
                return ResourceManager.GetString("GeneralLblSvrLdapServer", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLicense {
            get {
                return ResourceManager.GetString("GeneralLblSvrLicense", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLine {
            get {
                return ResourceManager.GetString("GeneralLblSvrLine", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLocation {
            get {
                return ResourceManager.GetString("GeneralLblSvrLocation", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLockSetting {
            get {
                return ResourceManager.GetString("GeneralLblSvrLockSetting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLog_In {
            get {
                return ResourceManager.GetString("GeneralLblSvrLog_In", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLogin {
            get {
                return ResourceManager.GetString("GeneralLblSvrLogin", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLoginFailed {
            get {
                return ResourceManager.GetString("GeneralLblSvrLoginFailed", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrLow {
            get {
                return ResourceManager.GetString("GeneralLblSvrLow", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMaximize {
            get {
                return ResourceManager.GetString("GeneralLblSvrMaximize", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMaximum {
            get {
                return ResourceManager.GetString("GeneralLblSvrMaximum", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMB {
            get {
                return ResourceManager.GetString("GeneralLblSvrMB", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMembers {
            get {
                return ResourceManager.GetString("GeneralLblSvrMembers", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMessage {
            get {
                return ResourceManager.GetString("GeneralLblSvrMessage", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMessageRules {
            get {
                return ResourceManager.GetString("GeneralLblSvrMessageRules", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMessageTracking {
            get {
                return ResourceManager.GetString("GeneralLblSvrMessageTracking", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMinimize {
            get {
                return ResourceManager.GetString("GeneralLblSvrMinimize", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMinimum {
            get {
                return ResourceManager.GetString("GeneralLblSvrMinimum", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMins {
            get {
                return ResourceManager.GetString("GeneralLblSvrMins", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMinutes {
            get {
                return ResourceManager.GetString("GeneralLblSvrMinutes", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMiscellaneous {
            get {
                return ResourceManager.GetString("GeneralLblSvrMiscellaneous", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMobilePhone {
            get {
                return ResourceManager.GetString("GeneralLblSvrMobilePhone", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrMoveContactTo {
            get {
                return ResourceManager.GetString("GeneralLblSvrMoveContactTo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrName {
            get {
                return ResourceManager.GetString("GeneralLblSvrName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNewFolder {
            get {
                return ResourceManager.GetString("GeneralLblSvrNewFolder", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNewWindow {
            get {
                return ResourceManager.GetString("GeneralLblSvrNewWindow", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNext {
            get {
                return ResourceManager.GetString("GeneralLblSvrNext", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNo {
            get {
                return ResourceManager.GetString("GeneralLblSvrNo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNone {
            get {
                return ResourceManager.GetString("GeneralLblSvrNone", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNoOfMails {
            get {
                return ResourceManager.GetString("GeneralLblSvrNoOfMails", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNormal {
            get {
                return ResourceManager.GetString("GeneralLblSvrNormal", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrNormalUser {
            get {
                return ResourceManager.GetString("GeneralLblSvrNormalUser", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrOf {
            get {
                return ResourceManager.GetString("GeneralLblSvrOf", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrOk {
            get {
                return ResourceManager.GetString("GeneralLblSvrOk", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrOpenContact {
            get {
                return ResourceManager.GetString("GeneralLblSvrOpenContact", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrOptions {
            get {
                return ResourceManager.GetString("GeneralLblSvrOptions", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrOverriding {
            get {
                return ResourceManager.GetString("GeneralLblSvrOverriding", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrOverridingOrInheriting {
            get {
                return ResourceManager.GetString("GeneralLblSvrOverridingOrInheriting", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPassword {
            get {
                return ResourceManager.GetString("GeneralLblSvrPassword", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPath {
            get {
                return ResourceManager.GetString("GeneralLblSvrPath", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPause {
            get {
                return ResourceManager.GetString("GeneralLblSvrPause", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPermission {
            get {
                return ResourceManager.GetString("GeneralLblSvrPermission", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPersonalAddressBook {
            get {
                return ResourceManager.GetString("GeneralLblSvrPersonalAddressBook", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPinOff {
            get {
                return ResourceManager.GetString("GeneralLblSvrPinOff", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPinOn {
            get {
                return ResourceManager.GetString("GeneralLblSvrPinOn", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPM {
            get {
                return ResourceManager.GetString("GeneralLblSvrPM", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPolicyName {
            get {
                return ResourceManager.GetString("GeneralLblSvrPolicyName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPop3DownLoad {
            get {
                return ResourceManager.GetString("GeneralLblSvrPop3DownLoad", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPop3Server {
            get {
                return ResourceManager.GetString("GeneralLblSvrPop3Server", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPort {
            get {
                return ResourceManager.GetString("GeneralLblSvrPort", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPortNo {
            get {
                return ResourceManager.GetString("GeneralLblSvrPortNo", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPrevious {
            get {
                return ResourceManager.GetString("GeneralLblSvrPrevious", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPreviousMessageKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrPreviousMessageKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPrint {
            get {
                return ResourceManager.GetString("GeneralLblSvrPrint", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPrintKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrPrintKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPriority {
            get {
                return ResourceManager.GetString("GeneralLblSvrPriority", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrPurge {
            get {
                return ResourceManager.GetString("GeneralLblSvrPurge", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrQuotaLimits {
            get {
                return ResourceManager.GetString("GeneralLblSvrQuotaLimits", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReading {
            get {
                return ResourceManager.GetString("GeneralLblSvrReading", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReason {
            get {
                return ResourceManager.GetString("GeneralLblSvrReason", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReceived {
            get {
                return ResourceManager.GetString("GeneralLblSvrReceived", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRecipient {
            get {
                return ResourceManager.GetString("GeneralLblSvrRecipient", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRecipientAddress {
            get {
                return ResourceManager.GetString("GeneralLblSvrRecipientAddress", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRefresh {
            get {
                return ResourceManager.GetString("GeneralLblSvrRefresh", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRelaying {
            get {
                return ResourceManager.GetString("GeneralLblSvrRelaying", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRelayingRoutes {
            get {
                return ResourceManager.GetString("GeneralLblSvrRelayingRoutes", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReLoad {
            get {
                return ResourceManager.GetString("GeneralLblSvrReLoad", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReName {
            get {
                return ResourceManager.GetString("GeneralLblSvrReName", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReply {
            get {
                return ResourceManager.GetString("GeneralLblSvrReply", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReplyFormat {
            get {
                return ResourceManager.GetString("GeneralLblSvrReplyFormat", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReplyKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrReplyKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReplyToAllFormat {
            get {
                return ResourceManager.GetString("GeneralLblSvrReplyToAllFormat", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrReplyToAllKey {
            get {
                return ResourceManager.GetString("GeneralLblSvrReplyToAllKey", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRestore {
            get {
                return ResourceManager.GetString("GeneralLblSvrRestore", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRight {
            get {
                return ResourceManager.GetString("GeneralLblSvrRight", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrRules {
            get {
                return ResourceManager.GetString("GeneralLblSvrRules", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSave {
            get {
                return ResourceManager.GetString("GeneralLblSvrSave", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrScan {
            get {
                return ResourceManager.GetString("GeneralLblSvrScan", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSchedule {
            get {
                return ResourceManager.GetString("GeneralLblSvrSchedule", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSearch {
            get {
                return ResourceManager.GetString("GeneralLblSvrSearch", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSearchOptions {
            get {
                return ResourceManager.GetString("GeneralLblSvrSearchOptions", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSecurity {
            get {
                return ResourceManager.GetString("GeneralLblSvrSecurity", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSelectAll {
            get {
                return ResourceManager.GetString("GeneralLblSvrSelectAll", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSenderAddress {
            get {
                return ResourceManager.GetString("GeneralLblSvrSenderAddress", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSending {
            get {
                return ResourceManager.GetString("GeneralLblSvrSending", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSendTime {
            get {
                return ResourceManager.GetString("GeneralLblSvrSendTime", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSent {
            get {
                return ResourceManager.GetString("GeneralLblSvrSent", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSentItems {
            get {
                return ResourceManager.GetString("GeneralLblSvrSentItems", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrServer {
            get {
                return ResourceManager.GetString("GeneralLblSvrServer", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrServerMode {
            get {
                return ResourceManager.GetString("GeneralLblSvrServerMode", resourceCulture);
            }
        }
        
        public static string GeneralLblSvrSetDefault {
            get {
                return ResourceManager.GetString("GeneralLblSvrSetDefault", resourceCulture);
            }
        }
    }
}
