namespace Resources {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public partial class Translation {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Translation() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Translation", typeof(Translation).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string actions {
            get {
                return ResourceManager.GetString("actions", resourceCulture);
            }
        }
        
        public static string AddressBookPgLblSvrNewAddressBook {
            get {
                return ResourceManager.GetString("AddressBookPgLblSvrNewAddressBook", resourceCulture);
            }
        }
        
        public static string AddressBookPgLblSvrSetting {
            get {
                return ResourceManager.GetString("AddressBookPgLblSvrSetting", resourceCulture);
            }
        }
        
        public static string AddressBookPgPlsMoveToCustomAddress {
            get {
                return ResourceManager.GetString("AddressBookPgPlsMoveToCustomAddress", resourceCulture);
            }
        }
        
        public static string AliasPgLblSvrAliasName {
            get {
                return ResourceManager.GetString("AliasPgLblSvrAliasName", resourceCulture);
            }
        }
        
        public static string AliasPgLblSvrDialog {
            get {
                return ResourceManager.GetString("AliasPgLblSvrDialog", resourceCulture);
            }
        }
        
        public static string AliasPgLblSvrItems {
            get {
                return ResourceManager.GetString("AliasPgLblSvrItems", resourceCulture);
            }
        }
        
        public static string AliasPgLblSvrTitleAddAlias {
            get {
                return ResourceManager.GetString("AliasPgLblSvrTitleAddAlias", resourceCulture);
            }
        }
        
        public static string AliasPgLblSvrTitleAliasePage {
            get {
                return ResourceManager.GetString("AliasPgLblSvrTitleAliasePage", resourceCulture);
            }
        }
        
        public static string AliasPgLblSvrTitleEditAlias {
            get {
                return ResourceManager.GetString("AliasPgLblSvrTitleEditAlias", resourceCulture);
            }
        }
        
        public static string AliasPgTlpSvrAdd {
            get {
                return ResourceManager.GetString("AliasPgTlpSvrAdd", resourceCulture);
            }
        }
        
        public static string AliasPgTlpSvrDelete {
            get {
                return ResourceManager.GetString("AliasPgTlpSvrDelete", resourceCulture);
            }
        }
        
        public static string AliasPgTlpSvrEdit {
            get {
                return ResourceManager.GetString("AliasPgTlpSvrEdit", resourceCulture);
            }
        }
        
        public static string AliasPgTlpSvrRefresh {
            get {
                return ResourceManager.GetString("AliasPgTlpSvrRefresh", resourceCulture);
            }
        }
        
        public static string AntispamInComMailFromExternal {
            get {
                return ResourceManager.GetString("AntispamInComMailFromExternal", resourceCulture);
            }
        }
        
        public static string AntispamInComMailFromInternal {
            get {
                return ResourceManager.GetString("AntispamInComMailFromInternal", resourceCulture);
            }
        }
        
        public static string AntiSpamLblFormatTime {
            get {
                return ResourceManager.GetString("AntiSpamLblFormatTime", resourceCulture);
            }
        }
        
        public static string AntispamLblSvrDataVersion {
            get {
                return ResourceManager.GetString("AntispamLblSvrDataVersion", resourceCulture);
            }
        }
        
        public static string AntispamLblSvrEngineVersion {
            get {
                return ResourceManager.GetString("AntispamLblSvrEngineVersion", resourceCulture);
            }
        }
        
        public static string AntispamLblSvrLastVersion {
            get {
                return ResourceManager.GetString("AntispamLblSvrLastVersion", resourceCulture);
            }
        }
        
        public static string AntispamLblSvrPurgeSchedule {
            get {
                return ResourceManager.GetString("AntispamLblSvrPurgeSchedule", resourceCulture);
            }
        }
        
        public static string AntiSpamLblSvrSheduleAddDialog {
            get {
                return ResourceManager.GetString("AntiSpamLblSvrSheduleAddDialog", resourceCulture);
            }
        }
        
        public static string AntiSpamLblSvrSheduleEditDialog {
            get {
                return ResourceManager.GetString("AntiSpamLblSvrSheduleEditDialog", resourceCulture);
            }
        }
        
        public static string AntispamLblSvrStatus {
            get {
                return ResourceManager.GetString("AntispamLblSvrStatus", resourceCulture);
            }
        }
        
        public static string AntispamLblSvrUpdateSchedule {
            get {
                return ResourceManager.GetString("AntispamLblSvrUpdateSchedule", resourceCulture);
            }
        }
        
        public static string AntispamPgBlockChineseJapanese {
            get {
                return ResourceManager.GetString("AntispamPgBlockChineseJapanese", resourceCulture);
            }
        }
        
        public static string AntispamPgBlockRussianMail {
            get {
                return ResourceManager.GetString("AntispamPgBlockRussianMail", resourceCulture);
            }
        }
        
        public static string AntispamPgInComeNonTrustedIp {
            get {
                return ResourceManager.GetString("AntispamPgInComeNonTrustedIp", resourceCulture);
            }
        }
        
        public static string AntispamPgInComeTrustedIp {
            get {
                return ResourceManager.GetString("AntispamPgInComeTrustedIp", resourceCulture);
            }
        }
        
        public static string AntispamPgLblEnablePurgeLogging {
            get {
                return ResourceManager.GetString("AntispamPgLblEnablePurgeLogging", resourceCulture);
            }
        }
        
        public static string AntispamPgLblEnablePurgeQuarantined {
            get {
                return ResourceManager.GetString("AntispamPgLblEnablePurgeQuarantined", resourceCulture);
            }
        }
        
        public static string AntispamPgLblEnableSpam {
            get {
                return ResourceManager.GetString("AntispamPgLblEnableSpam", resourceCulture);
            }
        }
        
        public static string AntispamPgLblLastcheckedOn {
            get {
                return ResourceManager.GetString("AntispamPgLblLastcheckedOn", resourceCulture);
            }
        }
        
        public static string AntispamPgLblPurgeOlderThan {
            get {
                return ResourceManager.GetString("AntispamPgLblPurgeOlderThan", resourceCulture);
            }
        }
        
        public static string AntispamPgLblSaveDomainAntispam {
            get {
                return ResourceManager.GetString("AntispamPgLblSaveDomainAntispam", resourceCulture);
            }
        }
        
        public static string AntispamPgLblSaveSystemAntispam {
            get {
                return ResourceManager.GetString("AntispamPgLblSaveSystemAntispam", resourceCulture);
            }
        }
        
        public static string AntispamPgLblSupscription {
            get {
                return ResourceManager.GetString("AntispamPgLblSupscription", resourceCulture);
            }
        }
        
        public static string AntispamPgLblSvrSaveSystemSchedule {
            get {
                return ResourceManager.GetString("AntispamPgLblSvrSaveSystemSchedule", resourceCulture);
            }
        }
        
        public static string AntispamPgLblUpdateSchedule {
            get {
                return ResourceManager.GetString("AntispamPgLblUpdateSchedule", resourceCulture);
            }
        }
        
        public static string AntispamPgMaximumScan {
            get {
                return ResourceManager.GetString("AntispamPgMaximumScan", resourceCulture);
            }
        }
        
        public static string AntispamPgNote1 {
            get {
                return ResourceManager.GetString("AntispamPgNote1", resourceCulture);
            }
        }
        
        public static string AntispamPgNotificationBounce {
            get {
                return ResourceManager.GetString("AntispamPgNotificationBounce", resourceCulture);
            }
        }
        
        public static string AntispamPgOutgoingMail {
            get {
                return ResourceManager.GetString("AntispamPgOutgoingMail", resourceCulture);
            }
        }
        
        public static string AntispamPgSaveSystemSchedule {
            get {
                return ResourceManager.GetString("AntispamPgSaveSystemSchedule", resourceCulture);
            }
        }
        
        public static string AntispamPgScanFollowingMail {
            get {
                return ResourceManager.GetString("AntispamPgScanFollowingMail", resourceCulture);
            }
        }
        
        public static string AntispamPgStatus {
            get {
                return ResourceManager.GetString("AntispamPgStatus", resourceCulture);
            }
        }
        
        public static string AntispamPgTitleSvrSetting {
            get {
                return ResourceManager.GetString("AntispamPgTitleSvrSetting", resourceCulture);
            }
        }
        
        public static string AntispamTlpAddNewSchedulePurge {
            get {
                return ResourceManager.GetString("AntispamTlpAddNewSchedulePurge", resourceCulture);
            }
        }
        
        public static string AntispamTlpAddNewScheduleUpdate {
            get {
                return ResourceManager.GetString("AntispamTlpAddNewScheduleUpdate", resourceCulture);
            }
        }
        
        public static string AntispamTlpDeleteSchedulePurge {
            get {
                return ResourceManager.GetString("AntispamTlpDeleteSchedulePurge", resourceCulture);
            }
        }
        
        public static string AntispamTlpDeleteScheduleUpdate {
            get {
                return ResourceManager.GetString("AntispamTlpDeleteScheduleUpdate", resourceCulture);
            }
        }
        
        public static string AntispamTlpEditSchedulePurge {
            get {
                return ResourceManager.GetString("AntispamTlpEditSchedulePurge", resourceCulture);
            }
        }
        
        public static string AntispamTlpEditScheduleUpdate {
            get {
                return ResourceManager.GetString("AntispamTlpEditScheduleUpdate", resourceCulture);
            }
        }
        
        public static string AntispamTlpRefreshSchedulePurge {
            get {
                return ResourceManager.GetString("AntispamTlpRefreshSchedulePurge", resourceCulture);
            }
        }
        
        public static string AntispamTlpRefreshScheduleUpdate {
            get {
                return ResourceManager.GetString("AntispamTlpRefreshScheduleUpdate", resourceCulture);
            }
        }
        
        public static string AntispamUpdateSchedule {
            get {
                return ResourceManager.GetString("AntispamUpdateSchedule", resourceCulture);
            }
        }
        
        public static string AntispanPurgeSchedule {
            get {
                return ResourceManager.GetString("AntispanPurgeSchedule", resourceCulture);
            }
        }
        
        public static string AntiVirusAddNewScheduleTask {
            get {
                return ResourceManager.GetString("AntiVirusAddNewScheduleTask", resourceCulture);
            }
        }
        
        public static string AntiVirusEditSheduleTask {
            get {
                return ResourceManager.GetString("AntiVirusEditSheduleTask", resourceCulture);
            }
        }
        
        public static string AntiVirusEnableAntiVirus {
            get {
                return ResourceManager.GetString("AntiVirusEnableAntiVirus", resourceCulture);
            }
        }
        
        public static string AntivirusPgDeleteSystem {
            get {
                return ResourceManager.GetString("AntivirusPgDeleteSystem", resourceCulture);
            }
        }
        
        public static string AntivirusPgLblSvrUpdateSchedule {
            get {
                return ResourceManager.GetString("AntivirusPgLblSvrUpdateSchedule", resourceCulture);
            }
        }
        
        public static string AntivirusPgSaveSystem {
            get {
                return ResourceManager.GetString("AntivirusPgSaveSystem", resourceCulture);
            }
        }
        
        public static string AntiVirusRefreshSheduleTask {
            get {
                return ResourceManager.GetString("AntiVirusRefreshSheduleTask", resourceCulture);
            }
        }
        
        public static string AntiVirusSaveDomain {
            get {
                return ResourceManager.GetString("AntiVirusSaveDomain", resourceCulture);
            }
        }
        
        public static string AntiVirusSaveSystemAntiVirus {
            get {
                return ResourceManager.GetString("AntiVirusSaveSystemAntiVirus", resourceCulture);
            }
        }
        
        public static string AntiVirusScheduleDialog {
            get {
                return ResourceManager.GetString("AntiVirusScheduleDialog", resourceCulture);
            }
        }
        
        public static string AntiVirusTitleSvrSetting {
            get {
                return ResourceManager.GetString("AntiVirusTitleSvrSetting", resourceCulture);
            }
        }
        
        public static string AntiVirusUpdateScheduleTask {
            get {
                return ResourceManager.GetString("AntiVirusUpdateScheduleTask", resourceCulture);
            }
        }
        
        public static string AttachFilePgLblSvrTitle {
            get {
                return ResourceManager.GetString("AttachFilePgLblSvrTitle", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrCurrentSetTo {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrCurrentSetTo", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrEnabledIndef {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrEnabledIndef", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrEveryTime {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrEveryTime", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrOnceADay {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrOnceADay", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrOnlyReplyDirect {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrOnlyReplyDirect", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrReplyFrequency {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrReplyFrequency", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrSaveDomain {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrSaveDomain", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrSaveGroup {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrSaveGroup", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrSaveSystem {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrSaveSystem", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrSaveUser {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrSaveUser", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrTitleAutoSetting {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrTitleAutoSetting", resourceCulture);
            }
        }
        
        public static string AutoReplyPgLblSvrWholeVacation {
            get {
                return ResourceManager.GetString("AutoReplyPgLblSvrWholeVacation", resourceCulture);
            }
        }
        
        public static string Backup100Times {
            get {
                return ResourceManager.GetString("Backup100Times", resourceCulture);
            }
        }
        
        public static string Backup10Hours {
            get {
                return ResourceManager.GetString("Backup10Hours", resourceCulture);
            }
        }
        
        public static string Backup10Times {
            get {
                return ResourceManager.GetString("Backup10Times", resourceCulture);
            }
        }
        
        public static string Backup12Hours {
            get {
                return ResourceManager.GetString("Backup12Hours", resourceCulture);
            }
        }
        
        public static string Backup14Hours {
            get {
                return ResourceManager.GetString("Backup14Hours", resourceCulture);
            }
        }
        
        public static string Backup14Times {
            get {
                return ResourceManager.GetString("Backup14Times", resourceCulture);
            }
        }
        
        public static string Backup16Hours {
            get {
                return ResourceManager.GetString("Backup16Hours", resourceCulture);
            }
        }
        
        public static string Backup18Hours {
            get {
                return ResourceManager.GetString("Backup18Hours", resourceCulture);
            }
        }
        
        public static string Backup1Hour {
            get {
                return ResourceManager.GetString("Backup1Hour", resourceCulture);
            }
        }
        
        public static string Backup1Time {
            get {
                return ResourceManager.GetString("Backup1Time", resourceCulture);
            }
        }
        
        public static string Backup20Hours {
            get {
                return ResourceManager.GetString("Backup20Hours", resourceCulture);
            }
        }
        
        public static string Backup20Times {
            get {
                return ResourceManager.GetString("Backup20Times", resourceCulture);
            }
        }
        
        public static string Backup22Hours {
            get {
                return ResourceManager.GetString("Backup22Hours", resourceCulture);
            }
        }
        
        public static string Backup24Hours {
            get {
                return ResourceManager.GetString("Backup24Hours", resourceCulture);
            }
        }
        
        public static string Backup2Hours {
            get {
                return ResourceManager.GetString("Backup2Hours", resourceCulture);
            }
        }
        
        public static string Backup2Times {
            get {
                return ResourceManager.GetString("Backup2Times", resourceCulture);
            }
        }
        
        public static string Backup30Min {
            get {
                return ResourceManager.GetString("Backup30Min", resourceCulture);
            }
        }
        
        public static string Backup30Times {
            get {
                return ResourceManager.GetString("Backup30Times", resourceCulture);
            }
        }
        
        public static string Backup40Times {
            get {
                return ResourceManager.GetString("Backup40Times", resourceCulture);
            }
        }
        
        public static string Backup4Hours {
            get {
                return ResourceManager.GetString("Backup4Hours", resourceCulture);
            }
        }
        
        public static string Backup50Times {
            get {
                return ResourceManager.GetString("Backup50Times", resourceCulture);
            }
        }
        
        public static string Backup5Times {
            get {
                return ResourceManager.GetString("Backup5Times", resourceCulture);
            }
        }
        
        public static string Backup60Times {
            get {
                return ResourceManager.GetString("Backup60Times", resourceCulture);
            }
        }
        
        public static string Backup6Hours {
            get {
                return ResourceManager.GetString("Backup6Hours", resourceCulture);
            }
        }
        
        public static string Backup70Times {
            get {
                return ResourceManager.GetString("Backup70Times", resourceCulture);
            }
        }
        
        public static string Backup80Times {
            get {
                return ResourceManager.GetString("Backup80Times", resourceCulture);
            }
        }
        
        public static string Backup8Hours {
            get {
                return ResourceManager.GetString("Backup8Hours", resourceCulture);
            }
        }
        
        public static string Backup90Times {
            get {
                return ResourceManager.GetString("Backup90Times", resourceCulture);
            }
        }
        
        public static string BackupAddBackupSchedule {
            get {
                return ResourceManager.GetString("BackupAddBackupSchedule", resourceCulture);
            }
        }
        
        public static string BackupLimitBackupTo {
            get {
                return ResourceManager.GetString("BackupLimitBackupTo", resourceCulture);
            }
        }
        
        public static string BackupPgBackupPath {
            get {
                return ResourceManager.GetString("BackupPgBackupPath", resourceCulture);
            }
        }
        
        public static string BackupPgLblSvr {
            get {
                return ResourceManager.GetString("BackupPgLblSvr", resourceCulture);
            }
        }
        
        public static string BackupPgLblSvrAddNewSchedule {
            get {
                return ResourceManager.GetString("BackupPgLblSvrAddNewSchedule", resourceCulture);
            }
        }
        
        public static string BackupPgLblSvrDeleteSchedule {
            get {
                return ResourceManager.GetString("BackupPgLblSvrDeleteSchedule", resourceCulture);
            }
        }
        
        public static string BackupPgLblSvrEditSchedule {
            get {
                return ResourceManager.GetString("BackupPgLblSvrEditSchedule", resourceCulture);
            }
        }
        
        public static string BackupPgLblSvrSaveSystemSchedule {
            get {
                return ResourceManager.GetString("BackupPgLblSvrSaveSystemSchedule", resourceCulture);
            }
        }
        
        public static string BackupPgRefreshSchedule {
            get {
                return ResourceManager.GetString("BackupPgRefreshSchedule", resourceCulture);
            }
        }
        
        public static string BackupPgSaveTo {
            get {
                return ResourceManager.GetString("BackupPgSaveTo", resourceCulture);
            }
        }
        
        public static string BackupPgSelectExcludeList {
            get {
                return ResourceManager.GetString("BackupPgSelectExcludeList", resourceCulture);
            }
        }
        
        public static string BackupPgSelectIncludeList {
            get {
                return ResourceManager.GetString("BackupPgSelectIncludeList", resourceCulture);
            }
        }
        
        public static string BackupPgSvrLblRefreshBackupSchedule {
            get {
                return ResourceManager.GetString("BackupPgSvrLblRefreshBackupSchedule", resourceCulture);
            }
        }
        
        public static string BackupPgSvrLblSaveSystemBackup {
            get {
                return ResourceManager.GetString("BackupPgSvrLblSaveSystemBackup", resourceCulture);
            }
        }
        
        public static string BackupPgSvrLblSetting {
            get {
                return ResourceManager.GetString("BackupPgSvrLblSetting", resourceCulture);
            }
        }
        
        public static string BackupPgSvrLblSettings {
            get {
                return ResourceManager.GetString("BackupPgSvrLblSettings", resourceCulture);
            }
        }
        
        public static string BackupSchedule {
            get {
                return ResourceManager.GetString("BackupSchedule", resourceCulture);
            }
        }
        
        public static string BackupSelectBackupInterval {
            get {
                return ResourceManager.GetString("BackupSelectBackupInterval", resourceCulture);
            }
        }
        
        public static string BackupSelectBackupMax {
            get {
                return ResourceManager.GetString("BackupSelectBackupMax", resourceCulture);
            }
        }
        
        public static string BackupSelectRollingBackup {
            get {
                return ResourceManager.GetString("BackupSelectRollingBackup", resourceCulture);
            }
        }
        
        public static string BackupUnlimited {
            get {
                return ResourceManager.GetString("BackupUnlimited", resourceCulture);
            }
        }
        
        public static string BBDirectSyncPgLblSvrAuthList {
            get {
                return ResourceManager.GetString("BBDirectSyncPgLblSvrAuthList", resourceCulture);
            }
        }
        
        public static string BBDirectSyncPgLblSvrConfig {
            get {
                return ResourceManager.GetString("BBDirectSyncPgLblSvrConfig", resourceCulture);
            }
        }
        
        public static string BBDirectSyncPgLblSvrListeningPort {
            get {
                return ResourceManager.GetString("BBDirectSyncPgLblSvrListeningPort", resourceCulture);
            }
        }
        
        public static string BBDirectSyncPgTlpSaveSystem {
            get {
                return ResourceManager.GetString("BBDirectSyncPgTlpSaveSystem", resourceCulture);
            }
        }
        
        public static string BlackListPgDialog {
            get {
                return ResourceManager.GetString("BlackListPgDialog", resourceCulture);
            }
        }
        
        public static string BlackListPgLblSvrNote {
            get {
                return ResourceManager.GetString("BlackListPgLblSvrNote", resourceCulture);
            }
        }
        
        public static string BlackListPgLblSvrTitleBlacklistAdd {
            get {
                return ResourceManager.GetString("BlackListPgLblSvrTitleBlacklistAdd", resourceCulture);
            }
        }
        
        public static string BlackListPgLblSvrTitleBlacklistEdit {
            get {
                return ResourceManager.GetString("BlackListPgLblSvrTitleBlacklistEdit", resourceCulture);
            }
        }
        
        public static string BlackListPgLblSvrTitleBlacklistSetting {
            get {
                return ResourceManager.GetString("BlackListPgLblSvrTitleBlacklistSetting", resourceCulture);
            }
        }
        
        public static string BlackListPgTlpSvrAdd {
            get {
                return ResourceManager.GetString("BlackListPgTlpSvrAdd", resourceCulture);
            }
        }
        
        public static string BlackListPgTlpSvrDelete {
            get {
                return ResourceManager.GetString("BlackListPgTlpSvrDelete", resourceCulture);
            }
        }
        
        public static string BlackListPgTlpSvrRefresh {
            get {
                return ResourceManager.GetString("BlackListPgTlpSvrRefresh", resourceCulture);
            }
        }
        
        public static string BlackListPgTlpSvrSaveDomain {
            get {
                return ResourceManager.GetString("BlackListPgTlpSvrSaveDomain", resourceCulture);
            }
        }
        
        public static string BlackListPgTlpSvrSaveSystem {
            get {
                return ResourceManager.GetString("BlackListPgTlpSvrSaveSystem", resourceCulture);
            }
        }
        
        public static string BlackListPgTlpSvrSaveUser {
            get {
                return ResourceManager.GetString("BlackListPgTlpSvrSaveUser", resourceCulture);
            }
        }
        
        public static string CertificatePgAddNewSSLConfiguration {
            get {
                return ResourceManager.GetString("CertificatePgAddNewSSLConfiguration", resourceCulture);
            }
        }
        
        public static string CertificatePgDeleteSSLConfiguration {
            get {
                return ResourceManager.GetString("CertificatePgDeleteSSLConfiguration", resourceCulture);
            }
        }
        
        public static string CertificatePgDialog {
            get {
                return ResourceManager.GetString("CertificatePgDialog", resourceCulture);
            }
        }
        
        public static string CertificatePgEditSSLConfiguration {
            get {
                return ResourceManager.GetString("CertificatePgEditSSLConfiguration", resourceCulture);
            }
        }
        
        public static string CertificatePgFileName {
            get {
                return ResourceManager.GetString("CertificatePgFileName", resourceCulture);
            }
        }
        
        public static string CertificatePgFollowingcertificateWereFailed {
            get {
                return ResourceManager.GetString("CertificatePgFollowingcertificateWereFailed", resourceCulture);
            }
        }
        
        public static string CertificatePgGenerate {
            get {
                return ResourceManager.GetString("CertificatePgGenerate", resourceCulture);
            }
        }
        
        public static string CertificatePgGenerateSSL {
            get {
                return ResourceManager.GetString("CertificatePgGenerateSSL", resourceCulture);
            }
        }
        
        public static string CertificatePgImport {
            get {
                return ResourceManager.GetString("CertificatePgImport", resourceCulture);
            }
        }
        
        public static string CertificatePgLblSvrThisIsUsedIn {
            get {
                return ResourceManager.GetString("CertificatePgLblSvrThisIsUsedIn", resourceCulture);
            }
        }
        
        public static string CertificatePgListSetting {
            get {
                return ResourceManager.GetString("CertificatePgListSetting", resourceCulture);
            }
        }
        
        public static string CertificatePgMaximumConnet {
            get {
                return ResourceManager.GetString("CertificatePgMaximumConnet", resourceCulture);
            }
        }
        
        public static string CertificatePgRefresh {
            get {
                return ResourceManager.GetString("CertificatePgRefresh", resourceCulture);
            }
        }
        
        public static string CertificatePgRefreshSSLConfiguration {
            get {
                return ResourceManager.GetString("CertificatePgRefreshSSLConfiguration", resourceCulture);
            }
        }
        
        public static string CertificatePgRemove {
            get {
                return ResourceManager.GetString("CertificatePgRemove", resourceCulture);
            }
        }
        
        public static string CertificatePgSaveSystemSSL {
            get {
                return ResourceManager.GetString("CertificatePgSaveSystemSSL", resourceCulture);
            }
        }
        
        public static string CertificatePgSSLConfiguration {
            get {
                return ResourceManager.GetString("CertificatePgSSLConfiguration", resourceCulture);
            }
        }
        
        public static string CertificatePgTimeOut {
            get {
                return ResourceManager.GetString("CertificatePgTimeOut", resourceCulture);
            }
        }
        
        public static string CertificateSSLConfigurationDialog {
            get {
                return ResourceManager.GetString("CertificateSSLConfigurationDialog", resourceCulture);
            }
        }
        
        public static string ComposeMailLblSvrClickhereToDisplay {
            get {
                return ResourceManager.GetString("ComposeMailLblSvrClickhereToDisplay", resourceCulture);
            }
        }
        
        public static string ComposeMailPgAttachFile {
            get {
                return ResourceManager.GetString("ComposeMailPgAttachFile", resourceCulture);
            }
        }
        
        public static string ComposeMailPgComposeMail {
            get {
                return ResourceManager.GetString("ComposeMailPgComposeMail", resourceCulture);
            }
        }
        
        public static string ComposeMailPgImportantHigh {
            get {
                return ResourceManager.GetString("ComposeMailPgImportantHigh", resourceCulture);
            }
        }
        
        public static string ComposeMailPgImportantLow {
            get {
                return ResourceManager.GetString("ComposeMailPgImportantLow", resourceCulture);
            }
        }
        
        public static string ComposeMailPgSaveAsDraft {
            get {
                return ResourceManager.GetString("ComposeMailPgSaveAsDraft", resourceCulture);
            }
        }
        
        public static string ComposeMailPgSaveAsDraftCtrlS {
            get {
                return ResourceManager.GetString("ComposeMailPgSaveAsDraftCtrlS", resourceCulture);
            }
        }
        
        public static string ComposeMailPgSendCtrlEnter {
            get {
                return ResourceManager.GetString("ComposeMailPgSendCtrlEnter", resourceCulture);
            }
        }
        
        public static string ComposePgLblSvrClickHereToCloseComposePage {
            get {
                return ResourceManager.GetString("ComposePgLblSvrClickHereToCloseComposePage", resourceCulture);
            }
        }
        
        public static string ComposePgLblSvrYouCanDragTheSelectedContact {
            get {
                return ResourceManager.GetString("ComposePgLblSvrYouCanDragTheSelectedContact", resourceCulture);
            }
        }
        
        public static string ComposePgSubjectNoSubject {
            get {
                return ResourceManager.GetString("ComposePgSubjectNoSubject", resourceCulture);
            }
        }
        
        public static string ComposePgSvrSaveThisEmlFile {
            get {
                return ResourceManager.GetString("ComposePgSvrSaveThisEmlFile", resourceCulture);
            }
        }
        
        public static string conditions {
            get {
                return ResourceManager.GetString("conditions", resourceCulture);
            }
        }
        
        public static string contactMapping {
            get {
                return ResourceManager.GetString("contactMapping", resourceCulture);
            }
        }
        
        public static string ContactPgAddAllintoContact {
            get {
                return ResourceManager.GetString("ContactPgAddAllintoContact", resourceCulture);
            }
        }
        
        public static string ContactPgAddSelectedEmailIntoContact {
            get {
                return ResourceManager.GetString("ContactPgAddSelectedEmailIntoContact", resourceCulture);
            }
        }
        
        public static string ContactPgAddToContact {
            get {
                return ResourceManager.GetString("ContactPgAddToContact", resourceCulture);
            }
        }
        
        public static string ContactPgContactFolder {
            get {
                return ResourceManager.GetString("ContactPgContactFolder", resourceCulture);
            }
        }
        
        public static string ContactPgContactList {
            get {
                return ResourceManager.GetString("ContactPgContactList", resourceCulture);
            }
        }
        
        public static string ContactPgDateSent {
            get {
                return ResourceManager.GetString("ContactPgDateSent", resourceCulture);
            }
        }
        
        public static string ContactPgLblDeleteContact {
            get {
                return ResourceManager.GetString("ContactPgLblDeleteContact", resourceCulture);
            }
        }
        
        public static string ContactPgLblDownLoadAllAttachments {
            get {
                return ResourceManager.GetString("ContactPgLblDownLoadAllAttachments", resourceCulture);
            }
        }
        
        public static string ContactPgLblRefreshContact {
            get {
                return ResourceManager.GetString("ContactPgLblRefreshContact", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrAddContact {
            get {
                return ResourceManager.GetString("ContactPgLblSvrAddContact", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrBusinessAddress {
            get {
                return ResourceManager.GetString("ContactPgLblSvrBusinessAddress", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrCity {
            get {
                return ResourceManager.GetString("ContactPgLblSvrCity", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrClickInsert {
            get {
                return ResourceManager.GetString("ContactPgLblSvrClickInsert", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrCompany {
            get {
                return ResourceManager.GetString("ContactPgLblSvrCompany", resourceCulture);
            }
        }
        
        public static string ContactPgLblSvrContactDialog {
            get {
                return ResourceManager.GetString("ContactPgLblSvrContactDialog", resourceCulture);
            }
        }
    }
}
