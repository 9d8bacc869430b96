#pragma warning disable 1591

namespace Resources {
    public partial class Translation {
        
        public static string WebMailAutomaticallyDisplayImageAttach {
            get {
                return ResourceManager.GetString("WebMailAutomaticallyDisplayImageAttach", resourceCulture);
            }
        }
        
        public static string WebMailAutomaticallyDisplayTextAttach {
            get {
                return ResourceManager.GetString("WebMailAutomaticallyDisplayTextAttach", resourceCulture);
            }
        }
        
        public static string WebMailAutomaticallySaveMessage {
            get {
                return ResourceManager.GetString("WebMailAutomaticallySaveMessage", resourceCulture);
            }
        }
        
        public static string WebMailComposeMailIn {
            get {
                return ResourceManager.GetString("WebMailComposeMailIn", resourceCulture);
            }
        }
        
        public static string WebMailDefaultTextEncoding {
            get {
                return ResourceManager.GetString("WebMailDefaultTextEncoding", resourceCulture);
            }
        }
        
        public static string WebMailDeleteItPermanently {
            get {
                return ResourceManager.GetString("WebMailDeleteItPermanently", resourceCulture);
            }
        }
        
        public static string WebMailGroupSave {
            get {
                return ResourceManager.GetString("WebMailGroupSave", resourceCulture);
            }
        }
        
        public static string WebMailIncludeOriginal {
            get {
                return ResourceManager.GetString("WebMailIncludeOriginal", resourceCulture);
            }
        }
        
        public static string WebMailInitialPageWhen {
            get {
                return ResourceManager.GetString("WebMailInitialPageWhen", resourceCulture);
            }
        }
        
        public static string WebMailInline {
            get {
                return ResourceManager.GetString("WebMailInline", resourceCulture);
            }
        }
        
        public static string WebMailNeverSendAReadReceipt {
            get {
                return ResourceManager.GetString("WebMailNeverSendAReadReceipt", resourceCulture);
            }
        }
        
        public static string WebMailNotifyArrivalOfNewMessage {
            get {
                return ResourceManager.GetString("WebMailNotifyArrivalOfNewMessage", resourceCulture);
            }
        }
        
        public static string WebMailPgAutomaticallyPreViewEmailsInPane {
            get {
                return ResourceManager.GetString("WebMailPgAutomaticallyPreViewEmailsInPane", resourceCulture);
            }
        }
        
        public static string WebMailPgLblAutomaticallySortFolderBy {
            get {
                return ResourceManager.GetString("WebMailPgLblAutomaticallySortFolderBy", resourceCulture);
            }
        }
        
        public static string WebMailPgLblCheckForNewMail {
            get {
                return ResourceManager.GetString("WebMailPgLblCheckForNewMail", resourceCulture);
            }
        }
        
        public static string WebMailPgLblNumberOfMessage {
            get {
                return ResourceManager.GetString("WebMailPgLblNumberOfMessage", resourceCulture);
            }
        }
        
        public static string WebMailPgLblPreviewPaneLocation {
            get {
                return ResourceManager.GetString("WebMailPgLblPreviewPaneLocation", resourceCulture);
            }
        }
        
        public static string WebMailPgLblSvrSetting {
            get {
                return ResourceManager.GetString("WebMailPgLblSvrSetting", resourceCulture);
            }
        }
        
        public static string WebMailPlainText {
            get {
                return ResourceManager.GetString("WebMailPlainText", resourceCulture);
            }
        }
        
        public static string WebMailPopUpAlert {
            get {
                return ResourceManager.GetString("WebMailPopUpAlert", resourceCulture);
            }
        }
        
        public static string WebMailPromptBeforeRelying {
            get {
                return ResourceManager.GetString("WebMailPromptBeforeRelying", resourceCulture);
            }
        }
        
        public static string WebMailReadAllMessagesInPlainText {
            get {
                return ResourceManager.GetString("WebMailReadAllMessagesInPlainText", resourceCulture);
            }
        }
        
        public static string WebMailReplyAddress {
            get {
                return ResourceManager.GetString("WebMailReplyAddress", resourceCulture);
            }
        }
        
        public static string WebMailRequestForReadReceipt {
            get {
                return ResourceManager.GetString("WebMailRequestForReadReceipt", resourceCulture);
            }
        }
        
        public static string WebMailSaveCopyOfSentMessage {
            get {
                return ResourceManager.GetString("WebMailSaveCopyOfSentMessage", resourceCulture);
            }
        }
        
        public static string WebMailSentItToFolder {
            get {
                return ResourceManager.GetString("WebMailSentItToFolder", resourceCulture);
            }
        }
        
        public static string WebMailSoundAlert {
            get {
                return ResourceManager.GetString("WebMailSoundAlert", resourceCulture);
            }
        }
        
        public static string WebMailSystemSave {
            get {
                return ResourceManager.GetString("WebMailSystemSave", resourceCulture);
            }
        }
        
        public static string WebMailUponReceivingRequest {
            get {
                return ResourceManager.GetString("WebMailUponReceivingRequest", resourceCulture);
            }
        }
        
        public static string WebMailUserSave {
            get {
                return ResourceManager.GetString("WebMailUserSave", resourceCulture);
            }
        }
        
        public static string WebMailWhenDeleteingMail {
            get {
                return ResourceManager.GetString("WebMailWhenDeleteingMail", resourceCulture);
            }
        }
        
        public static string WebMailWhenForwardingInclude {
            get {
                return ResourceManager.GetString("WebMailWhenForwardingInclude", resourceCulture);
            }
        }
        
        public static string WhiteListPgAddNewWhiteList {
            get {
                return ResourceManager.GetString("WhiteListPgAddNewWhiteList", resourceCulture);
            }
        }
        
        public static string WhiteListPgAddWhiteList {
            get {
                return ResourceManager.GetString("WhiteListPgAddWhiteList", resourceCulture);
            }
        }
        
        public static string WhiteListPgDeleteList {
            get {
                return ResourceManager.GetString("WhiteListPgDeleteList", resourceCulture);
            }
        }
        
        public static string WhiteListPgDialog {
            get {
                return ResourceManager.GetString("WhiteListPgDialog", resourceCulture);
            }
        }
        
        public static string WhiteListPgEditWhiteList {
            get {
                return ResourceManager.GetString("WhiteListPgEditWhiteList", resourceCulture);
            }
        }
        
        public static string WhiteListPgLblSvrSetting {
            get {
                return ResourceManager.GetString("WhiteListPgLblSvrSetting", resourceCulture);
            }
        }
        
        public static string WhiteListPgNote {
            get {
                return ResourceManager.GetString("WhiteListPgNote", resourceCulture);
            }
        }
        
        public static string WhiteListPgRefreshList {
            get {
                return ResourceManager.GetString("WhiteListPgRefreshList", resourceCulture);
            }
        }
        
        public static string WhiteListPgSaveDomain {
            get {
                return ResourceManager.GetString("WhiteListPgSaveDomain", resourceCulture);
            }
        }
        
        public static string WhiteListPgSaveSystem {
            get {
                return ResourceManager.GetString("WhiteListPgSaveSystem", resourceCulture);
            }
        }
        
        public static string WhiteListPgSaveUser {
            get {
                return ResourceManager.GetString("WhiteListPgSaveUser", resourceCulture);
            }
        }
        
        public static string WhiteListPgUserWhiteList {
            get {
                return ResourceManager.GetString("WhiteListPgUserWhiteList", resourceCulture);
            }
        }
        
        public static string WinmailDatPgLblSvrTitleSetting {
            get {
                return ResourceManager.GetString("WinmailDatPgLblSvrTitleSetting", resourceCulture);
            }
        }
    }
}
