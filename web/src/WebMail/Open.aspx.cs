/*
 * Renders one mail message for reading. The message is either a stored item, found by the id query
 * value in the folder named by fpath, or a standalone .eml file named by the eml query value.
 * Page_Load handles the request's special cases, then InitializeComponent loads the account and
 * folder fields that GetMail and the Ajax handler depend on, and DisplayMailContents fills the
 * header labels, the body and the attachment area. Attachments go through DisplayInlineFile, which
 * sends an attached .eml to DisplayEmlContent, which calls DisplayInlineFile again for its own
 * attachments, so nested messages render recursively into lblBody. ViewState carries the mail id,
 * eml name and preview flag to later Ajax requests, which re-read the message to re-render, delete
 * or navigate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using TaldaTec.TorlaNor.Config;
using static WebAdmin_Config;
using StorageEngineApi;
using Telerik.Web.UI;

public partial class WebMail_Open : WebMail_Page
{
    #region Members

    /// <summary>
    /// Account of the current user name, set by InitializeComponent. The settings reads in
    /// Page_Load and in the Ajax handler come after that call, because this field is not kept
    /// between requests.
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Folder looked up from the raw fpath value. GetMail reads stored items from it, and the
    /// delete and previous/next cases act on it directly.
    /// </summary>
    private ITorlaNorFolder objFolder;
        
    #endregion

    #region Page Load

    /// <summary>
    /// Does all its work on the first request only. Later interaction arrives through
    /// RadAjaxManager1_AjaxRequest, which rebuilds state from ViewState.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A postback skips everything here, so the labels keep whatever the Ajax handler or the
        // earlier render left in them.
        if (!IsPostBack)
        {

            // pv marks preview mode, and the value "0" has its own meaning below. id and eml
            // select a stored item or an eml file.
            string strID = Request.QueryString["id"];
            string strPreview = Request.QueryString["pv"];
            string strEml = Request.QueryString["eml"];
            // The impersonation value is a ready-made query pair, so it is appended to URLs after
            // an '&' rather than as a named parameter.
            string strImpersonate = GetImpersonateParam();
            // The false form is used in URLs and script arguments. The true form is compared with
            // folder names such as Drafts and is used to look up the folder.
            string mailFolder = GetMailFolder(false);
            string mailFolderRaw = GetMailFolder(true);

            // A draft opened outside preview goes straight to the compose page. Redirect with true
            // ends the response, so none of the later steps run. A draft request with no id falls
            // through to the normal checks.
            if ("Drafts".Equals(mailFolderRaw, StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(strPreview))
            {
                // open in draft box intially, we will jump to compose.
                if (string.IsNullOrEmpty(strID) == false)
                {
                    // open the draft message
                    if (String.IsNullOrEmpty(strImpersonate))
                    {
                        // type=draftopen together with openCompose=1 has Compose load the stored
                        // draft for editing from the same folder.
                        Response.Redirect("Compose.aspx?type=draftopen&id=" + strID + "&fpath=" + mailFolder + "&openCompose=1", true);
                    }
                    else
                    {
                        // Same redirect with the impersonation pair appended as its own query
                        // parameters.
                        Response.Redirect("Compose.aspx?type=draftopen&id=" + strID + "&fpath=" + mailFolder + "&openCompose=1&" + strImpersonate, true);
                    }
                }
            }

            // There is nothing to show without either source, so the message area is hidden and no
            // account lookup happens.
            if (String.IsNullOrEmpty(strID) && String.IsNullOrEmpty(strEml))
            {
                container.Visible = false;
                return;
            }

            //When open this page with the parameter of 0 ,set click to display open message
            if (strPreview == "0")
            {
                // pv=0 only renders a link that asks the parent window to open the message. This
                // branch returns before InitializeComponent, so it touches no storage at all.
                DisplayOpenMail(strID, mailFolder);
                return;
            }

            // InitializeComponent either returns true or throws, so this guard passes whenever the
            // account and folder were found.
            if (!InitializeComponent())
                return;

            if (String.IsNullOrEmpty(strPreview))
            {
                // The toolbar is built only for the full-page view. Preview mode shows the message
                // without Reply, Delete or navigation buttons.
                DisplayToolBar(strID, strEml);
            }
            else
            {
                // Storing the preview value changes how GetMail reports a storage error on this
                // and later requests: it hides the toolbar and sets errflag instead of showing the
                // deleted-mail message.
                this.ViewState["preview"] = strPreview;

                // A draft shown in preview gets a "Continue composing" link instead of being
                // redirected. OpenDraft receives the id, folder and impersonation values encoded
                // for a JavaScript string inside an HTML attribute.
                if ("Drafts".Equals(mailFolderRaw, StringComparison.OrdinalIgnoreCase))
                {
                    lblHighlight.Text = "&nbsp;<img src='../App_Themes/" + this.Theme + "/Images/WebMail/send.gif'>&nbsp;" +
                    "<a href=\"javascript:;\" onclick=\"OpenDraft('" + EncodeJsArg(strID) + "', '" + EncodeJsArg(mailFolder) + "', '" + EncodeJsArg(strImpersonate) + "');\" class=\"hyperlink-open\">" +
                    "Continue composing this message</a>";
                    // Makes visible the row that holds the draft link.
                    rowHighlight.Visible = true;
                }
            }

            // Each setting is read through EffectiveValue. Image attachments, plain-text mode, the
            // time zone index and text attachments all come from the account settings.
            TorlaNorSettingField<bool> objDispImgAtt = objAccount.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
            TorlaNorSettingField<bool> objPlainText = objAccount.Settings.GetSettingField<bool>("Webmail Read Plain Text");
            TorlaNorSettingField<byte> objTimezoneIndex = objAccount.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
            TorlaNorSettingField<bool> objDispTextAtt = objAccount.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

            // The two byte settings are compared with 1 and 0 below to form the winmail.dat flags.
            TorlaNorSettingField<byte> objConvertTneFile = objAccount.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
            TorlaNorSettingField<byte> objExtractAttsOnly = objAccount.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
            
            // viewHTML is false, and viewPlain comes from the plain-text setting.
            // displayWinmailAtt is true when TNEF parsing equals 1. displayWinmailRTF also needs
            // extract-only to equal 0: for parsing 1 and extract-only 1 the attachments flag is
            // true and the RTF flag is false.
            DisplayMailContents(strID, strEml, false, objPlainText.EffectiveValue, objDispImgAtt.EffectiveValue, objTimezoneIndex.EffectiveValue, objDispTextAtt.EffectiveValue
                , objConvertTneFile.EffectiveValue == 1 ? true : false
                , objConvertTneFile.EffectiveValue == 1 & objExtractAttsOnly.EffectiveValue == 0 ? true : false);
        }
    }

    #endregion

    #region TaldaTec Controls

    /// <summary>
    /// Must run before GetMail when a mail id is set, because GetMail reads items from objFolder. A
    /// missing account or folder raises an Exception with a translated message, and this method
    /// never returns false.
    /// </summary>
    private bool InitializeComponent()
    {
        //get the account
        objAccount = ConfigManager.GetUser(GetUserName());
        string strImpersonate = GetImpersonateParam();

        if (objAccount == null)
            throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));

        string strFolder = GetMailFolder(true);

        //get the main folders
        objFolder = objAccount.GetFolder<TorlaNorMailBase>(strFolder);
        if (objFolder == null)
            throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, strFolder, GetUserName()));

        return true;
    }

    #endregion

    #region Functions

    /// <summary>
    /// Both forced flags false means automatic mode: the HTML body if one exists, otherwise the
    /// plain body. viewHTML forces the HTML body and viewPlain forces the plain body. Header fields
    /// go to their own labels, attachment links go to lblAttach, and winmail.dat placeholders go to
    /// lblAttach1.
    /// </summary>
    private void DisplayMailContents(
        string mailID, 
        string emlFile, 
        bool viewHTML,
        bool viewPlain, 
        bool displayImage, 
        byte timezoneIndex, 
        bool displayText, 
        bool displayWinmailAtt,
        bool displayWinmailRTF
        )
    {
        // Same empty-input rule as Page_Load. Without an id or eml name the message area is
        // hidden.
        if (string.IsNullOrEmpty(mailID) && string.IsNullOrEmpty(emlFile))
        {
            container.Visible = false;
            return;
        }

        // Saved so that Ajax requests, which arrive as postbacks without the query values, can
        // fetch the same message again.
        this.ViewState["mailID"] = mailID;
        this.ViewState["emlFile"] = emlFile;
        
        // GetMail has already adjusted the page for a storage error, so a null result simply ends
        // the render.
        TorlaNorMailBase objMail = GetMail(mailID, emlFile);
        if (objMail == null)
            return;

        string strImpersonate = GetImpersonateParam();
        string strFolder = GetMailFolder(false);
        // Empty, or the impersonation pair with a leading '&', ready to append to handler URLs
        // that already carry parameters.
        string strImpersonateParam = string.IsNullOrEmpty(strImpersonate) ? "" : "&" + strImpersonate;

        #region Construct the message text
        
        // One id per render. It names the body container div built by GetBodyContainer, and every
        // winmail.dat placeholder stores it in its inp2 input, which ties the converted content to
        // that div.
        string uid    = TorlaNorUtils.GenerateUniqueID();    // ID association to rtf control.
        
        //set session first , these sessions will be reset in another pages.
        WebMail_Session.SetSessionRefType<WebMail_ContactObjectList>("MailFrom", new WebMail_ContactObjectList(objMail.From.DisplayName, objMail.From.Address), strImpersonate);
        // Session keys for the sender and each recipient list are scoped by the impersonation
        // value. GetAddressList turns a null list into a stored null.
        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>("MailTo", GetAddressList (objMail.To), strImpersonate);
        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>("MailCC", GetAddressList(objMail.CC), strImpersonate);
        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>("MailBCC", GetAddressList(objMail.BCC), strImpersonate);

        // These return markup ready for a label. CC and BCC are worked out the same way, but only
        // CC reaches the main header.
        string strFrom = WebMail_Common_Mail.getEmailAddressFrom(objMail.From, true, strImpersonate);
        string strTo   = WebMail_Common_Mail.getEmailAddressTo(objMail.To, true, true, strImpersonate);
        string strCC   = WebMail_Common_Mail.getEmailAddressTo(objMail.CC, true, true, strImpersonate);
        string strBCC  = WebMail_Common_Mail.getEmailAddressTo(objMail.BCC, true, true, strImpersonate);

        lblFrom.Text = strFrom;
        lblTo.Text   = strTo;
        
        // Both times are converted with the user's time zone setting index and shown as the long
        // date plus the short time of the current culture.
        DateTime dtSend = WebAdmin_Setting.GetDateTimeIn(objMail.SendDateTime, timezoneIndex);
        lblDateSent.Text = dtSend.ToLongDateString() + " " + dtSend.ToShortTimeString();
        DateTime dtRecv = WebAdmin_Setting.GetDateTimeIn(objMail.ReceiveDateTime, timezoneIndex);
        lblDateReceive.Text = dtRecv.ToLongDateString() + " " + dtRecv.ToShortTimeString();

        // The subject is HTML-encoded before display. An empty or null subject shows the
        // translated no-subject text.
        lblSubject.Text = string.IsNullOrEmpty(objMail.Subject) ? Resources.Translation.GeneralLbSvrNoSubject : HttpUtility.HtmlEncode(objMail.Subject);
        
        // Automatic mode prefers HTML whenever BodyHTML is not empty.
        if(!viewHTML && !viewPlain)
        {
            // The plain body is normalized to HTML. With the RTF flag on, it is wrapped in the
            // container div so that a later rich-text conversion has a target.
            if (String.IsNullOrEmpty(objMail.BodyHTML))
            {
                //Plain text
                lblBody.Text = displayWinmailRTF ? GetBodyContainer(uid, WebMail_Utility.NormalizeToHTML(objMail.BodyPlain)) : WebMail_Utility.NormalizeToHTML(objMail.BodyPlain);
            }
            else
            {
                //Html text
                lblBody.Text = displayWinmailRTF ? GetBodyContainer(uid, WebMail_Utility.ResolveLinks(objMail.BodyHTML)) : WebMail_Utility.ResolveLinks(objMail.BodyHTML);
            }
        }
        else if (viewHTML)
        {
            // Both attachment labels are appended to with += further down. On an Ajax re-render
            // they can still hold the earlier list, so they are cleared first.
            lblAttach.Text = null;
            lblAttach1.Text = null;

            // The HTML body goes through link resolution and is wrapped by the same RTF rule as in
            // automatic mode.
            lblBody.Text = displayWinmailRTF ? GetBodyContainer(uid, WebMail_Utility.ResolveLinks(objMail.BodyHTML)) : WebMail_Utility.ResolveLinks(objMail.BodyHTML);
        }
        else if (viewPlain)
        {
            lblAttach.Text = null;
            lblAttach1.Text = null;

            // Forced plain text never uses the RTF container, which matches the Ajax handler
            // passing false for that flag.
            lblBody.Text = WebMail_Utility.NormalizeToHTML(objMail.BodyPlain);
        }

        // The CC row appears only when the formatted CC text is not empty.
        if (!string.IsNullOrEmpty(strCC))
        {
            lblCC.Text = strCC;
            rowCC.Visible = true;
        }
        else
        {
            rowCC.Visible = false;
        }

        #endregion

        #region Priority setting
        
        // MailPriority.Normal is 0, so normal priority hides the row. Any other value that is not
        // High is shown as low importance.
        if (objMail.Priority == 0)
            rowPriority.Visible = false;
        else if (objMail.Priority == System.Net.Mail.MailPriority.High)
        {
            rowPriority.Visible = true;
            // High importance is shown in red.
            lblPriority.Text = "<font color='red'>" + Resources.Translation.ContactPgThisMessageHighImportance + "</font>";
        }
        else
        {
            rowPriority.Visible = true;
            lblPriority.Text = Resources.Translation.ContactPgThisMessageLowImportance;
        }

        #endregion

        #region Attachment setting

        //Get the Attachment
        if (objMail.HasAttachments || objMail.Attachments.Count > 0)
        {
            // The row is shown when either HasAttachments is set or the list has entries. With the
            // flag set and an empty list, the row appears with no links.
            rowAttach.Visible = true;
            // nAttachment starts at the full count and drops by one for each winmail.dat turned
            // into a placeholder, while nCount keeps the full count. For 3 attachments including
            // one winmail.dat, nAttachment ends at 2, so the zip link still appears and its text
            // says 3.
            int nAttachment = objMail.Attachments.Count;
            #region Variables

            string strScript = null;
            string strScript2 = null;
            string strScript3 = null;
            
            // The total size includes winmail.dat entries and is shown on the download-all link.
            ulong ulSize = 0;
            
            string strWinmailHandlerPath = null;
            string statusBarHTML = null;
            string statusBarDivHTML = null;
            string statusBarInputText = null;
            string uidInput = null;
            string uidAttach = null;
            string uidGenerated = null;
            int nCount = nAttachment;

            #endregion

            // builder collects the visible attachment links for lblAttach. builder2 collects the
            // hidden winmail.dat placeholders for lblAttach1.
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();
            for (int i = 0; i < objMail.Attachments.Count; i++)
            {
                TorlaNorAttachment objAttachment = objMail.Attachments[i];
                bool isWinmailDat = false;
                bool isEmlExtracted = false;
                // The sanitized name is used only to read the extension. Links display the
                // original name, HTML-encoded.
                string fileName = TorlaNorUtils.ReplaceInvalidFileNameChar(objAttachment.Name, '_');

                ulSize += objAttachment.Size;

                #region Win-mail.dat process

                string strEmlFile = null;

                // An attached .eml is always saved to the download folder, so it can be opened as
                // a message and also rendered inline by DisplayInlineFile.
                if (IsEmlFile(Path.GetExtension(fileName)))
                {
                    strEmlFile = DownloadAttachment(objAttachment, objMail, true);
                }
                else if (IsTextFile(Path.GetExtension(fileName)))
                {
                    // A .txt attachment is saved only when text attachments are to be displayed.
                    // isEmlExtracted then marks a saved file that should still get an ordinary
                    // attachment link rather than the eml pair.
                    if (displayText)
                    {
                        isEmlExtracted = true;
                        strEmlFile = DownloadAttachment(objAttachment, objMail, false);
                    }
                }

                // Stored items and eml files build their links with different script functions:
                // OpenAttachment with a folder, or OpenEmlAttachment with the eml name.
                if (!string.IsNullOrEmpty(mailID))
                {
                    #region Open mail attachment, except for Win-mail.dat

                    // Three cases: nothing was saved, so this is an ordinary attachment; a saved
                    // text file, which gets a link carrying its saved name; otherwise a saved
                    // .eml, handled in the else branch.
                    if(string.IsNullOrEmpty(strEmlFile) || isEmlExtracted)
                    {
                        // 1. if strEmlFile is empty, processing basic attachments.
                        // 2. if isEmlExtracted is true, strEmlFile is not empty, strEmlFile is also a extracted eml file, but need to update the link.
                        if (string.IsNullOrEmpty(strEmlFile))
                        {
                            // winmail.dat, matched by its whole name, becomes a placeholder only
                            // when TNEF parsing is on. With parsing off it gets an ordinary
                            // download link.
                            if (IsWinmailDat(objAttachment.Name) && displayWinmailAtt != false)
                            {
                                nAttachment--;
                                isWinmailDat = true;
                                // Handler URL for converting this attachment, addressed by mail
                                // id, attachment index and folder. It is stored
                                // HTML-attribute-encoded in a hidden input named "watt".
                                strWinmailHandlerPath = string.Format("WinmailHandler.ashx?id={0}&idx={1}&fpath={2}{3}", mailID, i, strFolder, strImpersonateParam);
                                // A fresh id for each placeholder keeps its prg, div, inp, inp1
                                // and inp2 elements distinct from those of other attachments and
                                // from the body container.
                                uidGenerated    = TorlaNorUtils.GenerateUniqueID();
                                statusBarHTML = string.Format(GetStatusBarHTML(), uidGenerated);
                                statusBarDivHTML = string.Format("<div id=\"div{0}\" style=\"display: inline;\"></div>", uidGenerated);
                                statusBarInputText = string.Format("<input id=\"inp{0}\" name=\"watt\" value=\"{1}\" type=\"hidden\" />", uidGenerated, HttpUtility.HtmlAttributeEncode(strWinmailHandlerPath));
                                
                                #region body
                                
                                // The body key comes from Message-ID, then Thread-Index, then the
                                // mail id. It is sanitized, cut to 100 characters, URL-encoded and
                                // suffixed with _wdat_ and the index. For example, with neither
                                // header and mail id m1 at index 0, the key is m1_wdat_0.
                                string strUID = objMail.Headers["Message-ID"];
                                string strThreadIndex = objMail.Headers["Thread-Index"];
                                if (string.IsNullOrEmpty(strUID))
                                    strUID = strThreadIndex;
                                if (string.IsNullOrEmpty(strUID))
                                    strUID = mailID;
                                strUID = TorlaNorUtils.ReplaceInvalidFileNameChar(strUID, '_');
                                // The cut happens before URL encoding, so the encoded key can be
                                // longer than 100 characters.
                                if (strUID.Length > 100)
                                    strUID = strUID.Substring(0, 100);

                                strUID = string.Format("{0}_wdat_{1}", Server.UrlEncode(strUID), i);

                                // inp1 carries the body key under the name "wbody". inp2 carries
                                // the render's uid, which names the body container div.
                                uidInput          = string.Format("<input id=\"inp1{0}\" name=\"wbody\" value=\"{1}\" type=\"hidden\" />", uidGenerated, strUID);
                                uidAttach         = string.Format("<input id=\"inp2{0}\" value=\"{1}\" type=\"hidden\" />", uidGenerated, uid);

                                #endregion

                                builder2.Append(statusBarHTML);
                                builder2.Append(statusBarDivHTML);
                                builder2.Append(statusBarInputText);
                                builder2.Append(uidInput);
                                builder2.Append(uidAttach);
                                
                                // Each placeholder set ends with a line break so that status bars
                                // for several winmail.dat files stack vertically.
                                builder2.Append("<br />");
                            }
                            else
                            {
                                // The null third argument tells OpenAttachment that no saved file
                                // exists and the attachment is addressed by index alone.
                                strScript = "OpenAttachment('" + EncodeJsArg(mailID) + "', " + i + ", null, '" + EncodeJsArg(strFolder) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                                // The icon is chosen by extension, and the size is formatted by
                                // the common helper.
                                builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL(Path.GetExtension(fileName)) + "\"> " +
                                    HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");
                            }
                        }
                        else if (isEmlExtracted)
                        {
                            // For a saved text file the third argument is the URL-encoded file
                            // name only, never the server path.
                            strScript = "OpenAttachment('" + EncodeJsArg(mailID) + "', " + i + ", '" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strFolder) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                            builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL(Path.GetExtension(fileName)) + "\"> " +
                                    HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");
                        }
                    }
                    else
                    {
                        #region Open Single eml file

                        // A saved .eml gets two links. The save icon calls OpenAttachment with the
                        // saved name, and the attachment name calls OpenEmlFile to open the saved
                        // copy as a message of its own.
                        strScript = "OpenEmlFile('" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                        
                        strScript2 = "OpenAttachment('" + EncodeJsArg(mailID) + "', " + i + ", '" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strFolder) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                        builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript2 + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL("Save As") + "\" title=\"Save this eml file\"></a> " +
                            "<a href=\"javascript:;\" onclick=\"" + strScript + "\">" +
                            HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");

                        #endregion
                    }

                    #endregion
                }
                else if (!String.IsNullOrEmpty(emlFile))
                {
                    #region Open mail attachment, except for Win-mail.dat

                    // Mirror of the stored-item branch for a message opened from an eml file.
                    // Scripts and handler URLs carry the eml name instead of the mail id and
                    // folder.
                    if(string.IsNullOrEmpty(strEmlFile) || isEmlExtracted)
                    {
                        if (string.IsNullOrEmpty(strEmlFile))
                        {
                            if (IsWinmailDat(objAttachment.Name) && displayWinmailAtt != false)
                            {
                                nAttachment--;
                                isWinmailDat = true;
                                // Without a folder, the handler URL addresses the attachment by
                                // eml name and index only.
                                strWinmailHandlerPath = string.Format("WinmailHandler.ashx?eml={0}&idx={1}{2}", emlFile, i, strImpersonateParam);
                                uidGenerated = TorlaNorUtils.GenerateUniqueID();
                                statusBarHTML = string.Format(GetStatusBarHTML(), uidGenerated);
                                statusBarDivHTML = string.Format("<div id=\"div{0}\" style=\"display: inline;\"></div>", uidGenerated);
                                statusBarInputText = string.Format("<input id=\"inp{0}\" name=\"watt\" value=\"{1}\" type=\"hidden\" />", uidGenerated, HttpUtility.HtmlAttributeEncode(strWinmailHandlerPath));

                                #region body

                                string strUID = objMail.Headers["Message-ID"];
                                string strThreadIndex = objMail.Headers["Thread-Index"];
                                if (string.IsNullOrEmpty(strUID))
                                    strUID = strThreadIndex;
                                // Here the last fallback for the body key is the eml name rather
                                // than a mail id.
                                if (string.IsNullOrEmpty(strUID))
                                    strUID = emlFile;
                                strUID = TorlaNorUtils.ReplaceInvalidFileNameChar(strUID, '_');
                                if(strUID.Length > 100)
                                    strUID = strUID.Substring(0, 100);

                                strUID = string.Format("{0}_wdat_{1}", Server.UrlEncode(strUID), i);

                                uidInput          = string.Format("<input id=\"inp1{0}\" name=\"wbody\" value=\"{1}\" type=\"hidden\" />", uidGenerated, strUID);
                                uidAttach         = string.Format("<input id=\"inp2{0}\" value=\"{1}\" type=\"hidden\" />", uidGenerated, uid);
                                
                                #endregion

                                builder2.Append(statusBarHTML);
                                builder2.Append(statusBarDivHTML);
                                builder2.Append(statusBarInputText);
                                builder2.Append(uidInput);
                                builder2.Append(uidAttach);
                                builder2.Append("<br />");
                            }
                            else
                            {
                                // OpenEmlAttachment takes the eml name, the index and null when
                                // nothing was saved.
                                strScript = "OpenEmlAttachment('" + EncodeJsArg(emlFile) + "', " + i + ", null, '" + EncodeJsArg(strImpersonate) + "');return false;";
                                builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL(Path.GetExtension(fileName)) + "\"> " +
                                    HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");
                            }
                        }
                        else if (isEmlExtracted)
                        {
                            strScript = "OpenEmlAttachment('" + EncodeJsArg(emlFile) + "', " + i + ", '" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                            builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL(Path.GetExtension(fileName)) + "\"> " +
                                    HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");
                        }
                    }
                    else
                    {
                        #region Open Single eml file

                        // Same two-link pair as for stored items, built on the eml name.
                        strScript = "OpenEmlFile('" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                        strScript2 = "OpenEmlAttachment('" + EncodeJsArg(emlFile) + "', " + i + ", '" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                        builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript2 + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL("Save As") + "\" title=\"Save this eml file\"></a> " +
                            "<a href=\"javascript:;\" onclick=\"" + strScript + "\">" +
                            HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");

                        #endregion
                    }

                    #endregion
                }

                // The " :: " separator follows every non-placeholder entry except the one at the
                // last index. With 3 ordinary attachments, indexes 0 and 1 get it. After this,
                // each attachment also goes through DisplayInlineFile with its saved path, if it
                // has one.
                if (i < nCount - 1 && !isWinmailDat)
                    builder.Append("&nbsp;::&nbsp;");

                #endregion

                // Need to process the emrbedded files(eg: image or attachment of eml)
                DisplayInlineFile(objAttachment, objMail, i, strEmlFile, mailID, emlFile 
                    , viewHTML, viewPlain, displayImage, timezoneIndex, displayText, displayWinmailAtt, displayWinmailRTF);
            }

            #region Attachment Downlaod Zip

            //Attachment Downlaod Zip
            if (nAttachment > 1)
            {
                // OpenZip addresses a stored item through its folder, and OpenEmlZip addresses an
                // eml file. The zip link appears only when more than one attachment is left after
                // removing placeholders.
                if (!string.IsNullOrEmpty(mailID))
                    strScript = "OpenZip('" + EncodeJsArg(mailID) + "', '" + EncodeJsArg(strFolder) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                else if (!string.IsNullOrEmpty(emlFile))
                    strScript = "OpenEmlZip('" + EncodeJsArg(emlFile) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                // The text shows the full attachment count and the summed size of every
                // attachment.
                strScript3 = "<img src=\"" + WebMail_CommonFunctions.GetImageURL(".zip") + "\"> " + nCount + " " + Resources.Translation.GeneralLblSvrattachments + " | " +
                    "<a href=\"javascript:;\" onclick=\"" + strScript + "\">" + Resources.Translation.ContactPgLblDownLoadAllAttachments + " (" + WebMail_CommonFunctions.GetFileSize(ulSize) + ")</a><br />";
                
                // Appended before the individual links, so the download-all line sits above them.
                lblAttach.Text += strScript3;
            }

            #endregion

            #region Append the tag <object> to the page

            // When every attachment became a placeholder, the link area is hidden. Placeholders
            // still reach lblAttach1 just below.
            if (nAttachment > 0)
                lblAttach.Text += builder.ToString();
            else
                attchdiv.Visible = false;
            if(builder2.Length > 0)
                lblAttach1.Text += builder2.ToString();

            #endregion
        }
        else
        {
            // No attachments means no attachment row.
            rowAttach.Visible = false;
        }

        #endregion
    }

    /// <summary>
    /// Appends one attachment's inline rendering to lblBody. A .eml becomes a nested message, an
    /// image gets an optional preview and has cid references in the body rewritten, and text is
    /// shown as content. Stored items pass a mailID. Nested eml content passes null for mailID and
    /// an eml name, which selects the eml branches. file is the saved path, or null when nothing
    /// was saved.
    /// </summary>
    private void DisplayInlineFile(
        TorlaNorAttachment attachment, 
        TorlaNorMailBase objMail,
        int idx,
        string file,
        string mailID,
        string emlFile,
        bool viewHTML,
        bool viewPlain, 
        bool displayImage, 
        byte timezoneIndex, 
        bool displayText,
        bool displayWinmailAtt,
        bool displayWinmailRTF
        )
    {
        // Both objects are needed to build names and URLs, so a null for either appends nothing.
        if (attachment == null || objMail == null)
            return;

        string fileName = TorlaNorUtils.ReplaceInvalidFileNameChar(attachment.Name, '_');
        string ext = Path.GetExtension(fileName);
        string strImpersonate = GetImpersonateParam();
        string strFolder = GetMailFolder(false);
        // winmail.dat passes this gate but matches none of the branches below, so it adds nothing
        // to the body.
        if (!IsDisplayInlineFile(ext) && !IsWinmailDat(attachment.Name))
            return;

        #region display eml attachment
        
        if (IsEmlFile(ext))
        {
            // A separator and an indented table cell hold the nested message under its attachment
            // name.
            lblBody.Text += "<br /><hr>";
            lblBody.Text += "<table width=\"100%\"><tr><td width=\"3%\">&nbsp;</td><td>" + HttpUtility.HtmlEncode(attachment.Name) + "<br />";

            
            // The nested message is parsed from the saved path in file. DisplayEmlContent appends
            // its own table into this cell.
            DisplayEmlContent(file, emlFile, viewHTML, viewPlain, displayImage, timezoneIndex, displayText, displayWinmailAtt, displayWinmailRTF);
            
            // Closes the cell, row and table opened above, whether or not the nested message could
            // be parsed.
            lblBody.Text += "</td></tr></table>";

            return;
        }
        
        #endregion

        string strScript;
        string strScript1;

        #region display image attachment

        // Image handling appends a visible preview only when displayImage is set. It always
        // rewrites cid references, so inline images in an HTML body resolve even when previews are
        // off.
        if (IsImageFile(ext))
        {
            strScript = null;
            strScript1 = null;

            if (!string.IsNullOrEmpty(mailID))
            {
                // The preview is a link to the attachment plus an img tag served by
                // ImageHandler.ashx, addressed by the message UID, folder and index.
                if (displayImage)
                {
                    strScript = "OpenAttachment('" + EncodeJsArg(mailID) + "', " + idx + ", null, '" + EncodeJsArg(strFolder) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                    lblBody.Text += "<br /><hr>";
                    #region
                    if (String.IsNullOrEmpty(strImpersonate))
                        lblBody.Text += "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + HttpUtility.HtmlEncode(attachment.Name) + "</a><br />" +
                            "<img src=\"ImageHandler.ashx?id=" + HttpUtility.HtmlAttributeEncode(objMail.UID) + "&fpath=" + HttpUtility.HtmlAttributeEncode(strFolder) + "&idx=" + idx + "\" /><br />";
                    else
                        lblBody.Text += "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + HttpUtility.HtmlEncode(attachment.Name) + "</a><br />" +
                            "<img src=\"ImageHandler.ashx?" + HttpUtility.HtmlAttributeEncode(strImpersonate) + "&id=" + HttpUtility.HtmlAttributeEncode(objMail.UID) + "&fpath=" + HttpUtility.HtmlAttributeEncode(strFolder) + "&idx=" + idx + "\" /><br />";
                    #endregion
                }

                // The replacement starts with =" so that it replaces the whole attribute value,
                // cid included. dr=1 is added only to these rewritten references.
                strScript1 = "=\"ImageHandler.ashx?id=" + HttpUtility.HtmlAttributeEncode(mailID) + "&fpath=" + HttpUtility.HtmlAttributeEncode(strFolder) + "&idx=" + idx + "&dr=1" + (string.IsNullOrEmpty(strImpersonate) ? "" : "&" + HttpUtility.HtmlAttributeEncode(strImpersonate)) + "\"";
                // For example, body markup src="cid:img1" for an attachment whose ContentId is
                // img1 becomes src="ImageHandler.ashx?id=...&idx=N&dr=1".
                lblBody.Text = ReplaceContentID(attachment, lblBody.Text, strScript1);
                return;
            }
            else if (!string.IsNullOrEmpty(emlFile))
            {
                if (displayImage)
                {
                    strScript = "OpenEmlAttachment('" + EncodeJsArg(emlFile) + "', " + idx + ", null, '" + EncodeJsArg(strImpersonate) + "');return false;";
                    lblBody.Text += "<br /><hr>";
                    #region
                    if (String.IsNullOrEmpty(strImpersonate))
                        lblBody.Text += "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + HttpUtility.HtmlEncode(attachment.Name) + "</a><br />" +
                            "<img src=\"ImageHandler.ashx?eml=" + HttpUtility.HtmlAttributeEncode(emlFile) + "&idx=" + idx + "\" /><br />";
                    else
                        lblBody.Text += "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + HttpUtility.HtmlEncode(attachment.Name) + "</a><br />" +
                            "<img src=\"ImageHandler.ashx?" + HttpUtility.HtmlAttributeEncode(strImpersonate) + "&eml=" + HttpUtility.HtmlAttributeEncode(emlFile) + "&idx=" + idx + "\" /><br />";
                    #endregion
                }

                // The eml variant addresses the image by eml name and index, with no folder.
                strScript1 = "=\"ImageHandler.ashx?eml=" + HttpUtility.HtmlAttributeEncode(emlFile) + "&idx=" + idx + "&dr=1\"";
                lblBody.Text = ReplaceContentID(attachment, lblBody.Text, strScript1);
                return;
            }
        }

        #endregion

        #region display text attachment

        else if (IsTextFile(ext))
        {
            // file is set only when the caller saved the text file, and both steps depend on the
            // same displayText flag, so the read below has a path whenever saving succeeded.
            if (!string.IsNullOrEmpty(mailID))
            {
                if (displayText)
                {
                    strScript = "OpenAttachment('" + EncodeJsArg(mailID) + "', " + idx + ", '" + Server.UrlEncode(Path.GetFileName(file))
                        + "', '" + EncodeJsArg(strFolder) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                    lblBody.Text += "<br /><hr>";
                    // The file content is read whole and normalized to HTML under a link to the
                    // attachment.
                    lblBody.Text += "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + HttpUtility.HtmlEncode(attachment.Name) + "</a><br />" +
                        "<div>" + WebMail_Utility.NormalizeToHTML(File.ReadAllText(file)) + "</div><br />";
                    return;
                }
            }
            else if (!string.IsNullOrEmpty(emlFile))
            {
                if (displayText)
                {
                    strScript = "OpenEmlAttachment('" + EncodeJsArg(emlFile) + "', " + idx + ", '" + Server.UrlEncode(Path.GetFileName(file)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                    lblBody.Text += "<br /><hr>";
                    lblBody.Text += "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + HttpUtility.HtmlEncode(attachment.Name) + "</a><br />" +
                        "<div>" + WebMail_Utility.NormalizeToHTML(File.ReadAllText(file)) + "</div><br />";
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Parses the saved .eml at emlfile and appends it to lblBody as a table. The table holds
    /// header rows, an attachment row, the subject, the body, then a row where each of its
    /// attachments goes back through DisplayInlineFile, so an eml inside an eml nests further.
    /// Links address attachments by the saved file's name through the eml-based scripts.
    /// </summary>
    private void DisplayEmlContent(
        string emlfile,
        string emlFile,
        bool viewHTML, 
        bool viewPlain,
        bool displayImage, 
        byte timezoneIndex, 
        bool displayText,
        bool displayWinmailAtt,
        bool displayWinmailRTF
        )
    {
        // A parse failure returns early. The caller's surrounding cell is still closed by
        // DisplayInlineFile.
        TorlaNorMailBase objMail = new TaldaTec.TorlaNor.Config.TorlaNorMailMessage();
        bool isParsed = objMail.ParseMIMEFile(emlfile);
        if (objMail == null || !isParsed)
            return;

        string strImpersonate = GetImpersonateParam();
        string strImpersonateParam = string.IsNullOrEmpty(strImpersonate) ? "" : "&" + strImpersonate;

        // A separate container id for this nested body, so it never clashes with the outer
        // message's div.
        string uid = TorlaNorUtils.GenerateUniqueID();    // ID association to rtf control.
        string strFrom = WebMail_Common_Mail.getEmailAddressFrom(objMail.From, true, strImpersonate);
        string strTo   = WebMail_Common_Mail.getEmailAddressTo(objMail.To, true, true, strImpersonate);
        string strCC   = WebMail_Common_Mail.getEmailAddressTo(objMail.CC, true, true, strImpersonate);
        string strBCC  = WebMail_Common_Mail.getEmailAddressTo(objMail.BCC, true, true, strImpersonate);

        DateTime dtSend = WebAdmin_Setting.GetDateTimeIn(objMail.SendDateTime, timezoneIndex);
        DateTime dtRecv = WebAdmin_Setting.GetDateTimeIn(objMail.ReceiveDateTime, timezoneIndex);
        
        #region Base info

        lblBody.Text += "<table bgcolor='aliceblue'>";
        lblBody.Text += "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_From + "</td><td valign='top'>" + strFrom + "</td></tr>";
        lblBody.Text += "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_To + "</td><td valign='top'>" + strTo + "</td></tr>";
        lblBody.Text += "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_Sent + "</td><td valign='top'>" + dtSend.ToLongDateString() + " " + dtSend.ToShortTimeString() + "</td></tr>";
        lblBody.Text += "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_Received + "</td><td valign='top'>" + dtRecv.ToLongDateString() + " " + dtRecv.ToShortTimeString() + "</td></tr>";
        // CC and BCC rows appear only when not empty. Unlike the main header, BCC is shown here.
        lblBody.Text += (string.IsNullOrEmpty(strCC) ? "" : "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_Cc + "</td><td valign='top'>" + strCC + "</td></tr>");
        lblBody.Text += (string.IsNullOrEmpty(strBCC) ? "" : "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_Bcc + "</td><td valign='top'>" + strBCC + "</td></tr>");

        #endregion

        #region Attachment

        //Get the Attachment
        if (objMail.HasAttachments || objMail.Attachments.Count > 0)
        {
            // Same counting scheme as the main view: placeholders lower nAttachment, and nCount
            // keeps the total.
            int nAttachment = objMail.Attachments.Count;

            #region Variables

            string strScript = null;
            string strScript1 = null;
            string strScript2 = null;

            ulong ulSize = 0;
            
            string strWinmailHandlerPath = null;
            string statusBarHTML = null;
            string statusBarDivHTML = null;
            string statusBarInputText = null;
            string uidInput = null;
            string uidAttach = null;
            string uidGenerated = null;
            int nCount = nAttachment;

            #endregion

            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();

            // Opens the attachment row. It is closed by the "</div></td></tr>" appended after the
            // loop.
            lblBody.Text += "<tr><td nowrap='nowrap' valign='top' class='spantext'>" + Resources.Translation.GeneralLbSvr_Attachment + "</td><td valign='top'>";

            #region build strings

            builder.Append("<div class=\"attachField\" style=\"height: 100%;\">");

            for (int i = 0; i < nCount; i++)
            {
                bool isWinmailDat = false;
                TorlaNorAttachment objAttachment = objMail.Attachments[i];

                #region Win-mail.dat process

                string strEmlFile       = null;
                string fileName         = TorlaNorUtils.ReplaceInvalidFileNameChar(objAttachment.Name, '_');
                ulSize += objAttachment.Size;

                // Only .eml files are saved in this loop. Text files are saved in the inline loop
                // further down.
                if (IsEmlFile(Path.GetExtension(fileName)))
                {
                    strEmlFile = DownloadAttachment(objAttachment, objMail, true);
                }

                if(string.IsNullOrEmpty(strEmlFile))
                {
                    // Same placeholder rule as the main view, gated on TNEF parsing being on.
                    if (IsWinmailDat(objAttachment.Name) && displayWinmailAtt != false)
                    {
                        nAttachment--;
                        isWinmailDat = true;
                        // The handler gets the URL-encoded name of the saved eml, not its full
                        // server path.
                        strWinmailHandlerPath = string.Format("WinmailHandler.ashx?eml={0}&idx={1}{2}",
        Server.UrlEncode(Path.GetFileName(emlfile)), i, strImpersonateParam);
                        uidGenerated = TorlaNorUtils.GenerateUniqueID();
                        statusBarHTML = string.Format(GetStatusBarHTML(), uidGenerated);
                        statusBarDivHTML = string.Format("<div id=\"div{0}\" style=\"display: inline;\"></div>", uidGenerated);
                        statusBarInputText = string.Format("<input id=\"inp{0}\" name=\"watt\" value=\"{1}\" type=\"hidden\" />", uidGenerated, HttpUtility.HtmlAttributeEncode(strWinmailHandlerPath));

                        #region body

                        string strUID = objMail.Headers["Message-ID"];
                        string strThreadIndex = objMail.Headers["Thread-Index"];
                        if (string.IsNullOrEmpty(strUID))
                            strUID = strThreadIndex;
                        // Final fallback for the body key is the saved file's name.
                        if (string.IsNullOrEmpty(strUID))
                            strUID = Path.GetFileName(emlfile);
                        strUID = TorlaNorUtils.ReplaceInvalidFileNameChar(strUID, '_');
                        if (strUID.Length > 100)
                            strUID = strUID.Substring(0, 100);

                        strUID = string.Format("{0}_wdat_{1}", Server.UrlEncode(strUID), i);

                        uidInput = string.Format("<input id=\"inp1{0}\" name=\"wbody\" value=\"{1}\" type=\"hidden\" />", uidGenerated, strUID);
                        uidAttach = string.Format("<input id=\"inp2{0}\" value=\"{1}\" type=\"hidden\" />", uidGenerated, uid);

                        #endregion

                        builder2.Append(statusBarHTML);
                        builder2.Append(statusBarDivHTML);
                        builder2.Append(statusBarInputText);
                        builder2.Append(uidInput);
                        // Unlike the main view, no line break follows each placeholder set.
                        builder2.Append(uidAttach);
                    }
                    else
                    {
                        // Ordinary attachments of the nested message are addressed by saved file
                        // name and index.
                        strScript = "OpenEmlAttachment('" + Server.UrlEncode(Path.GetFileName(emlfile)) + "', " + i + ", null, '" + EncodeJsArg(strImpersonate) + "');return false;";
                        builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL(Path.GetExtension(fileName)) + "\"> " +
                            HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");
                    }
                }
                else
                {
                    // Saved nested .eml: OpenEmlFile opens it as a message, and OpenEmlAttachment
                    // saves it.
                    strScript = "OpenEmlFile('" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";
                    strScript1 = "OpenEmlAttachment('" + Server.UrlEncode(Path.GetFileName(emlfile)) + "', " + i + ", '" + Server.UrlEncode(Path.GetFileName(strEmlFile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                    builder.Append("<a href=\"javascript:;\" onclick=\"" + strScript1 + "\"><img src=\"" + WebMail_CommonFunctions.GetImageURL("Save As") + "\" title=\"" + 
                        Resources.Translation.ComposePgSvrSaveThisEmlFile + "\"></a> " +
                        "<a href=\"javascript:;\" onclick=\"" + strScript + "\">" +
                            HttpUtility.HtmlEncode(objAttachment.Name) + " (" + WebMail_CommonFunctions.GetFileSize(objAttachment.Size) + ")</a>");
                }

                // Same separator rule as the main view, based on the full count.
                if (i < nCount - 1 && !isWinmailDat)
                    builder.Append("&nbsp;::&nbsp;");

                #endregion
            }

            #endregion

            // Placeholders are placed inside the same attachField div, after the links.
            if (builder2.Length > 0)
                builder.Append(builder2.ToString());

            builder.Append("</div></td></tr>");

            #region Attachment Downlaod Zip

            // The zip line is appended to lblBody before the builder content, so it sits inside
            // the attachment cell above the links.
            if (nAttachment > 1)
            {
                strScript = "OpenEmlZip('" + Server.UrlEncode(Path.GetFileName(emlfile)) + "', '" + EncodeJsArg(strImpersonate) + "');return false;";

                strScript2 = "<img src=\"" + WebMail_CommonFunctions.GetImageURL(".zip") + "\"> " + nCount + " " + Resources.Translation.GeneralLblSvrattachments + " | " +
                    "<a href=\"javascript:;\" class=\"hyperlink-open\" onclick=\"" + strScript + "\">" + 
                    Resources.Translation.ContactPgLblDownLoadAllAttachments + " (" + WebMail_CommonFunctions.GetFileSize(ulSize) + ")</a><br />";
                
                lblBody.Text += strScript2;
            }

            #endregion

            #region Append the tag <object> to the page
            
            lblBody.Text += builder.ToString();
            #endregion
        }

        #endregion

        // The subject row comes after the attachments and is HTML-encoded, with the translated
        // text used when it is empty.
        lblBody.Text += "<tr><td class='spantext'>" + Resources.Translation.GeneralLbSvr_Subject + "</td><td>" + (string.IsNullOrEmpty(objMail.Subject) ? Resources.Translation.GeneralLbSvrNoSubject : HttpUtility.HtmlEncode(objMail.Subject)) + "</td></tr>";
        
        lblBody.Text += "<tr><td colspan=\"2\">";
        //Show body
        if (!viewHTML && !viewPlain)
        {
            if (String.IsNullOrEmpty(objMail.BodyHTML))
            {
                //Only Plain text
                lblBody.Text += displayWinmailRTF ? GetBodyContainer(uid, WebMail_Utility.NormalizeToHTML(objMail.BodyPlain)) : WebMail_Utility.NormalizeToHTML(objMail.BodyPlain);
            }
            else
            {
                //Html text
                lblBody.Text += displayWinmailRTF ? GetBodyContainer(uid, WebMail_Utility.ResolveLinks(objMail.BodyHTML)) : WebMail_Utility.ResolveLinks(objMail.BodyHTML);
            }
        }
        else if (viewHTML)
        {
            lblBody.Text += displayWinmailRTF ? GetBodyContainer(uid, WebMail_Utility.ResolveLinks(objMail.BodyHTML)) : WebMail_Utility.ResolveLinks(objMail.BodyHTML);
        }
        else if (viewPlain)
        {
            lblBody.Text += WebMail_Utility.NormalizeToHTML(objMail.BodyPlain);
        }
        lblBody.Text += "</td></tr>";

        // Need to process the emrbedded files(eg: image or attachment of eml)
        if( objMail.HasAttachments || objMail.Attachments.Count > 0)
        {
            // Inline renderings of the nested attachments share one full-width row.
            lblBody.Text += "<tr><td colspan=\"2\">";
            for (int i = 0; i < objMail.Attachments.Count; i++)
            {
                TorlaNorAttachment objAttachment = objMail.Attachments[i];
                string attachmentFile       = null;
                string fileName             = TorlaNorUtils.ReplaceInvalidFileNameChar(objAttachment.Name, '_');

                // Each DownloadAttachment call writes a new uniquely named file, so an attached
                // .eml is saved once for the link above and again here for inline display.
                if (IsEmlFile(Path.GetExtension(fileName)))
                {
                    attachmentFile = DownloadAttachment(objAttachment, objMail, true);
                }
                else if (IsTextFile(Path.GetExtension(fileName)))
                {
                    if (displayText)
                    {
                        attachmentFile = DownloadAttachment(objAttachment, objMail, false);
                    }
                }

                // A null mailID forces the eml branches. The URL-encoded name of the enclosing
                // saved file becomes the eml name in image and text links.
                DisplayInlineFile(objAttachment, objMail, i, attachmentFile, null, Server.UrlEncode(Path.GetFileName(emlfile)),
                    viewHTML, viewPlain, displayImage, timezoneIndex, displayText, displayWinmailAtt, displayWinmailRTF);
            }
            lblBody.Text += "</td></tr>";
        }

        // Closes the table opened with the header rows.
        lblBody.Text += "</table>";

    }

    /// <summary>
    /// Saves one attachment into the download folder under a fresh unique name and returns the full
    /// path, or null on failure. isEml adds a .eml extension so the saved file can be opened as a
    /// message.
    /// </summary>
    private string DownloadAttachment(TorlaNorAttachment attachment, TorlaNorMailBase objMail, bool isEml)
    {
        if (attachment == null || objMail == null)
            return null;

        string file = null;
        string fileName = TorlaNorUtils.ReplaceInvalidFileNameChar(attachment.Name, '_');
        // Non-eml files, here .txt attachments, are saved with no extension.
        string tmpName = isEml ? TorlaNorUtils.GenerateUniqueID() + ".eml" : TorlaNorUtils.GenerateUniqueID();

        // The name is appended directly, so the download path is expected to end with a directory
        // separator.
        string downloadPath = WebMail_Utility.GetDownloadPath(true);
        file = downloadPath + tmpName;
        
        bool blnSave = objMail.SaveAttachment(attachment, file);

        if (!blnSave)
        {
            // The failure is reported on the page but rendering continues. Callers treat null as
            // not saved and fall back to an ordinary link.
            WebMail_Utility.ShowError(this, string.Format(Resources.Translation.ExceptionAttachedSaveFailed, file));
            return null;
        }

        return file;
    }

    /// <summary>
    /// Image, eml and text extensions are the only ones rendered inline.
    /// </summary>
    private bool IsDisplayInlineFile(string ext)
    {
        if (IsImageFile(ext) || IsEmlFile(ext) || IsTextFile(ext))
            return true;
        return false;
    }

    /// <summary>
    /// Expects the extension with its dot, as Path.GetExtension returns it, compared without regard
    /// to case.
    /// </summary>
    private bool IsEmlFile(string ext)
    {
        if (String.IsNullOrEmpty(ext))
            return false;

        if (ext.Equals(".eml", StringComparison.OrdinalIgnoreCase))
            return true;
        return false;
    }

    private bool IsImageFile(string ext)
    {
        if (String.IsNullOrEmpty(ext))
            return false;

        #region Constant Files Format

        // Extensions that DisplayInlineFile treats as images. The comparison below ignores case,
        // so .JPG matches.
        string[] allowedFormats = new string[]{
		    ".bmp",
		    ".gif",
		    ".jpg",
		    ".jpeg",
		    ".png",
		    ".tiff"
	    };

        #endregion

        foreach (string format in allowedFormats)
        {
            if (ext.Equals(format, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }

    private bool IsTextFile(string ext)
    {
        if (String.IsNullOrEmpty(ext))
            return false;

        #region Constant Files Format

        // Only .txt counts as a text attachment.
        string[] textFormats = new string[]{
		    ".txt"
	    };

        #endregion

        foreach (string format in textFormats)
        {
            if (ext.Equals(format, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Compares the whole attachment name without regard to case: Winmail.DAT matches, but a
    /// renamed copy such as winmail1.dat does not.
    /// </summary>
    private bool IsWinmailDat(string file)
    {
        if ("winmail.dat".Equals(file, StringComparison.OrdinalIgnoreCase))
            return true;
        return false;
    }

    #endregion

    #region Load data

    /// <summary>
    /// Loads either a stored item from objFolder or a parsed eml file, the stored id taking
    /// priority. A missing stored item is handled here by adjusting the page and returning null. A
    /// parse failure throws a plain Exception, which this catch does not handle, so it reaches the
    /// caller.
    /// </summary>
    private TorlaNorMailBase GetMail(string mailID, string emlFile)
    {
        if (string.IsNullOrEmpty(mailID) && string.IsNullOrEmpty(emlFile))
            return null;

        TorlaNorMailBase objMail = null;

        try
        {
            #region Get outlook mails
            
            if (!string.IsNullOrEmpty(mailID))
            {
                // The cast yields null for an item that is not a mail, which is then treated like
                // a missing item.
                objMail = objFolder.GetItem(mailID) as TorlaNorMailBase;

                if (objMail == null)
                    throw new StorageEngineException(Resources.Translation.ExceptionMailNotFound, new Exception());
            }

            #endregion

            #region Get eml file
            
            else if (!string.IsNullOrEmpty(emlFile))
            {
                // The eml name is turned into a server path by the utility before parsing.
                string file = WebMail_Utility.GetEmlFilePath(emlFile);
                objMail = new TaldaTec.TorlaNor.Config.TorlaNorMailMessage();
                bool isParsed = objMail.ParseMIMEFile(file);
                if(!isParsed)
                    throw new Exception(string.Format(Resources.Translation.ExceptionFileUnableToParase, emlFile, GetUserName()));
            }

            #endregion
        }
        catch (StorageEngineException)
        {
            // On a storage error the message area is hidden in every case.
            container.Visible = false;
            
            // Preview mode is recognized by the ViewState value stored in Page_Load.
            if (this.ViewState["preview"] != null)
            {
                rowtb.Visible = false;
                RadToolBar1.Items.Clear();
                // The hidden errflag value lets the preview pane's script see that the load
                // failed.
                errflag.Value = "error"; // display error when mail run into error in preview status.
            }
            else
                DisplayErrorMessage(); //Prompt for Deleted Mails
        }
        
        // Null after a handled error, otherwise the loaded message.
        return objMail;
    }

    #endregion

    #region AjaxRequest

    /// <summary>
    /// Handles the arguments ViewHTML, ViewPlainText, ViewHeader, DeleteMail, Previous and Next.
    /// Any other non-empty argument still reloads the account and message but changes nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        // The account and folder fields are rebuilt here because they do not survive between
        // requests.
        if (!InitializeComponent())
            return;

        // Written by DisplayMailContents on the first render. Without them, GetMail returns null
        // and the request does nothing.
        string mailID   = this.ViewState["mailID"] == null ? null : this.ViewState["mailID"].ToString();
        string mailFile = this.ViewState["emlFile"] == null ? null : this.ViewState["emlFile"].ToString(); 

        string strImpersonate       = GetImpersonateParam();
        string strFolder            = GetMailFolder(false);
        string strFolderRaw         = GetMailFolder(true);

        TorlaNorMailBase objMail = GetMail(mailID, mailFile);
        if (objMail == null)
            return;

        TorlaNorSettingField<bool> objDispImgAtt = objAccount.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
        TorlaNorSettingField<byte> objTimezoneIndex = objAccount.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<bool> objDelPerm = objAccount.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");
        TorlaNorSettingField<bool> objPerviewDispTxt = objAccount.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

        TorlaNorSettingField<byte> objConvertTneFile = objAccount.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Enabled");
        TorlaNorSettingField<byte> objExtractAttsOnly = objAccount.Settings.GetSettingField<byte>("Msg Processing TNEF Parsing Incoming Extract Atts Only");
        
        switch (e.Argument)
        {
            case "ViewHTML":
                // Forced HTML view, with the same TNEF flag rules as Page_Load.
                DisplayMailContents(mailID, mailFile, true, false, objDispImgAtt.EffectiveValue, objTimezoneIndex.EffectiveValue, objPerviewDispTxt.EffectiveValue
                        , objConvertTneFile.EffectiveValue == 1 ? true : false
                        , objConvertTneFile.EffectiveValue == 1 & objExtractAttsOnly.EffectiveValue == 0 ? true : false);
                return;
            case "ViewPlainText":
                // Forced plain text never uses the RTF container, so false is passed for that
                // flag.
                DisplayMailContents(mailID, mailFile, false, true, objDispImgAtt.EffectiveValue, objTimezoneIndex.EffectiveValue, objPerviewDispTxt.EffectiveValue
                        , objConvertTneFile.EffectiveValue == 1 ? true : false
                        , false);
                return;
            case "ViewHeader":
                // Replaces the body with the raw header text normalized to HTML. The attachment
                // labels are left untouched.
                lblBody.Text = WebMail_Utility.NormalizeToHTML(objMail.HeadersText);
                return;
            case "DeleteMail":
                
                // The neighbour is found while the current item is still in the folder. The
                // NextOrPrevious mode falls back to the previous item when there is no next one.
                string strNextID = GetIDNextPrevious(
                    objFolder,
                    this.ViewState["mailID"].ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortBy", strImpersonate),
                    WebMail_Session.GetSessionRefType<string>("SortDirection", strImpersonate),
                    "NextOrPrevious"
                    );

                // Items already in Deleted Items are removed permanently, as they are when the
                // permanent-delete setting is on. Otherwise the item is moved to Deleted Items.
                // Storage errors are logged and the request goes on to navigation.
                if ("Deleted Items".Equals(strFolderRaw, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        objFolder.DeleteItem(this.ViewState["mailID"].ToString());
                    }
                    catch (StorageEngineException ex)
                    {
                        Global.LogError(ex);
                    }
                }
                else if (objDelPerm.EffectiveValue == true)
                {
                    try
                    {
                        objFolder.DeleteItem(this.ViewState["mailID"].ToString());
                    }
                    catch (StorageEngineException ex)
                    {
                        Global.LogError(ex);
                    }
                }
                else
                {
                    ITorlaNorFolder objTrashFolder = objAccount.GetFolder<TorlaNorMailBase>("Deleted Items");
                    try
                    {
                        // MoveItem takes the target folder object looked up just above.
                        objFolder.MoveItem(this.ViewState["mailID"].ToString(), objTrashFolder);
                        objTrashFolder = null;
                    }
                    catch (StorageEngineException ex)
                    {
                        Global.LogError(ex);
                    }
                }

                if (!string.IsNullOrEmpty(strNextID))
                {
                    // The client script receives the next id, folder and impersonation values,
                    // JavaScript-encoded because they sit inside double-quoted literals.
                    RadAjaxManager1.ResponseScripts.Add(string.Format("OnClientSubmit(true, \"{0}\", \"{1}\", \"{2}\");", HttpUtility.JavaScriptStringEncode(strNextID), HttpUtility.JavaScriptStringEncode(strFolder), HttpUtility.JavaScriptStringEncode(strImpersonate)));
                }
                else
                {
                    // With no neighbour left, only an end-of-items message is shown.
                    lblerror.Text = Resources.Translation.ExceptionMailReachEndOfItems;
                    lblerror.Visible = true;
                }
                return;
            case "Previous":
                
                // Previous and Next use the session sort order so that their order matches the
                // message list.
                string strPreviousID = GetIDNextPrevious(
                    objFolder,
                    this.ViewState["mailID"].ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortBy", strImpersonate).ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortDirection", strImpersonate).ToString(),
                    "Previous"
                    );

                // Navigation needs both a neighbour id and a folder. RadAjaxManager1.Redirect
                // performs the redirect on the client side of the Ajax request.
                if (!string.IsNullOrEmpty(strPreviousID) && !string.IsNullOrEmpty(strFolder))
                {
                    if (string.IsNullOrEmpty(strImpersonate))
                        RadAjaxManager1.Redirect("Open.aspx?id=" + strPreviousID + "&fpath=" + strFolder);
                    else
                        RadAjaxManager1.Redirect("Open.aspx?id=" + strPreviousID + "&fpath=" + strFolder + "&" + strImpersonate);
                }
                else
                {
                    lblerror.Text = Resources.Translation.ExceptionMailReachEndOfItems;
                    lblerror.Visible = true;
                }

                return;
            case "Next":

                // Mirror of Previous, going forward in the same sort order.
                string strNextNextID = GetIDNextPrevious(
                    objFolder,
                    this.ViewState["mailID"].ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortBy", strImpersonate).ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortDirection", strImpersonate).ToString(),
                    "Next"
                    );

                if (!string.IsNullOrEmpty(strNextNextID) && !string.IsNullOrEmpty(strFolder))
                {
                    if (string.IsNullOrEmpty(strImpersonate))
                        RadAjaxManager1.Redirect("Open.aspx?id=" + strNextNextID + "&fpath=" + strFolder);
                    else
                        RadAjaxManager1.Redirect("Open.aspx?id=" + strNextNextID + "&fpath=" + strFolder + "&" + strImpersonate);
                }
                else
                {
                    lblerror.Text = Resources.Translation.ExceptionMailReachEndOfItems;
                    lblerror.Visible = true;
                }
                return;
        }
    }

    #endregion

    #region DisplayToolBar

    /// <summary>
    /// Rebuilds the toolbar from scratch. For an eml file, Compose links carry the URL-encoded eml
    /// name. For a stored item they carry the id and fpath, and Delete, Previous and Next are added
    /// as well. The eml check runs first, so it wins when both values are present.
    /// </summary>
    private void DisplayToolBar(string mailID, string emlFile)
    {
        RadToolBar1.Items.Clear();

        string enableSearch = Request.QueryString["search"];
        string mailFolder  = GetMailFolder(false);

        if (!string.IsNullOrEmpty(emlFile))
        {
            #region button 1
            
            RadToolBarButton button1 = new RadToolBarButton("Reply");
            button1.AccessKey = "R";
            button1.SkinID = "Reply";
            button1.Text = Resources.Translation.GeneralLblSvrReplyFormat;
            button1.ToolTip = Resources.Translation.GeneralLblSvrReplyKey;
            // Buttons with a NavigateUrl go straight to Compose. The others carry only a Value for
            // the page script to act on.
            button1.NavigateUrl = "Compose.aspx?type=Reply&eml=" + Server.UrlEncode(emlFile);
            RadToolBar1.Items.Add(button1);
            
            #endregion

            #region button2
            
            RadToolBarButton button2 = new RadToolBarButton("Reply to All");
            button2.SkinID = "ReplyToAll";
            button2.Text = Resources.Translation.GeneralLblSvrReplyToAllFormat;
            button2.ToolTip = Resources.Translation.GeneralLblSvrReplyToAllKey;
            button2.NavigateUrl = "Compose.aspx?type=Reply to All&eml=" + Server.UrlEncode(emlFile);
            RadToolBar1.Items.Add(button2);
            
            #endregion

            #region button3
            
            RadToolBarDropDown button3 = new RadToolBarDropDown("Forward");
            button3.SkinID = "Forward";
            RadToolBar1.Items.Add(button3);
            
            RadToolBarButton button3_1 = new RadToolBarButton("Forward");
            button3_1.AccessKey = "F";
            button3_1.Text = Resources.Translation.GeneralLblSvrForwardFormat;
            button3_1.ToolTip = Resources.Translation.GeneralLblSvrForwardKey;
            button3_1.NavigateUrl = "Compose.aspx?type=Forward&eml=" + Server.UrlEncode(emlFile);
            button3.Buttons.Add(button3_1);
            
            RadToolBarButton button3_2 = new RadToolBarButton("ForwardAttach");
            button3_2.Text = Resources.Translation.GeneralLblSvrForwardAsAttachment;
            button3_2.ToolTip = Resources.Translation.GeneralLblSvrForwardAsAttachment;
            button3_2.NavigateUrl = "Compose.aspx?type=Forward As Attachment&eml=" + Server.UrlEncode(emlFile);
            button3.Buttons.Add(button3_2);
            
            #endregion

            #region button4
            
            RadToolBarDropDown button4 = new RadToolBarDropDown("View");
            button4.SkinID = "View";
            button4.Text = Resources.Translation.GeneralLblSvrView;
            RadToolBar1.Items.Add(button4);
            
            RadToolBarButton button4_1 = new RadToolBarButton("HTML");
            button4_1.Text = Resources.Translation.GeneralLblSvrViewHtml;
            // These Value strings identify the view choice to the client-side toolbar handling.
            button4_1.Value = "View HTML";
            button4.Buttons.Add(button4_1);
            
            RadToolBarButton button4_2 = new RadToolBarButton("Plain Text");
            button4_2.Text = Resources.Translation.GeneralLblSvrViewPlainText;
            button4_2.Value = "View Plain Text";
            button4.Buttons.Add(button4_2);
            
            RadToolBarButton button4_3 = new RadToolBarButton("Header");
            button4_3.Text = Resources.Translation.GeneralLblSvrViewHeader;
            button4_3.Value = "View Header";
            button4.Buttons.Add(button4_3);
            
            #endregion

            #region button5
            
            RadToolBarButton button5 = new RadToolBarButton("Print");
            button5.AccessKey = "P";
            button5.SkinID = "Print";
            button5.Text = Resources.Translation.GeneralLblSvrPrint;
            button5.Value = "Print";
            button5.ToolTip = Resources.Translation.GeneralLblSvrPrintKey;
            RadToolBar1.Items.Add(button5);
            
            #endregion

            #region button6
            
            RadToolBarButton button6 = new RadToolBarButton("Help");
            button6.Text = Resources.Translation.GeneralLblSvrHelp;
            button6.Value = "Help";
            button6.ImageUrl = "~/App_Themes/Common/help.gif";
            RadToolBar1.Items.Add(button6);
            
            #endregion

            #region button7
            
            RadToolBarButton button7 = new RadToolBarButton("Close");
            button7.AccessKey = "C";
            button7.SkinID = "Close";
            button7.Text = Resources.Translation.GeneralLblSvrCloseFormat;
            button7.Value = "Close";
            button7.ToolTip = Resources.Translation.GeneralLblSvrCloseThisMessageKey;
            RadToolBar1.Items.Add(button7);
            
            #endregion
        }
        else if (!string.IsNullOrEmpty(mailID))
        {
            #region button1
            
            RadToolBarButton button1 = new RadToolBarButton("Reply");
            button1.AccessKey = "R";
            button1.SkinID = "Reply";
            button1.Text = Resources.Translation.GeneralLblSvrReplyFormat;
            button1.ToolTip = Resources.Translation.GeneralLblSvrReplyKey;
            button1.Value = "<u>R</u>eply";
            // The Value holds markup that underlines the access key letter.
            button1.NavigateUrl = "Compose.aspx?type=Reply&id=" + mailID + "&fpath=" + mailFolder;
            RadToolBar1.Items.Add(button1);
            
            #endregion

            #region button2
            
            RadToolBarButton button2 = new RadToolBarButton("Reply to All");
            button2.SkinID = "ReplyToAll";
            button2.Text = Resources.Translation.GeneralLblSvrReplyToAllFormat;
            button2.Value = "Reply to Al<u>l</u>";
            button2.ToolTip = Resources.Translation.GeneralLblSvrReplyToAllKey;
            button2.NavigateUrl = "Compose.aspx?type=Reply to All&id=" + mailID + "&fpath=" + mailFolder;
            RadToolBar1.Items.Add(button2);
            
            #endregion

            #region button3
            
            RadToolBarDropDown button3 = new RadToolBarDropDown("Forward");
            button3.SkinID = "Forward";
            button3.Text = Resources.Translation.GeneralLbSvrForward;
            RadToolBar1.Items.Add(button3);
            
            RadToolBarButton button3_1 = new RadToolBarButton("Forward");
            button3_1.AccessKey = "F";
            button3_1.Text = Resources.Translation.GeneralLblSvrForwardFormat;
            button3_1.ToolTip = Resources.Translation.GeneralLblSvrForwardKey;
            button3_1.Value = "<u>F</u>orward";
            button3_1.NavigateUrl = "Compose.aspx?type=Forward&id=" + mailID + "&fpath=" + mailFolder;
            button3.Buttons.Add(button3_1);
            
            RadToolBarButton button3_2 = new RadToolBarButton("ForwardAttach");
            button3_2.Text = Resources.Translation.GeneralLblSvrForwardAsAttachment;
            button3_2.ToolTip = Resources.Translation.GeneralLblSvrForwardAsAttachment;
            button3_2.Value = "Forward As Attachment";
            button3_2.NavigateUrl = "Compose.aspx?type=Forward As Attachment&id=" + mailID + "&fpath=" + mailFolder;
            button3.Buttons.Add(button3_2);
            
            #endregion

            #region button4
            
            RadToolBarDropDown button4 = new RadToolBarDropDown("View");
            button4.SkinID = "View";
            button4.Text = Resources.Translation.GeneralLblSvrView;
            RadToolBar1.Items.Add(button4);
            
            #region if delete button
            
            // search=1 hides Delete, Previous and Next. They are added to the top level right
            // after the View dropdown, so the order is Reply, Reply to All, Forward, View, Delete,
            // Previous, Next, Print, Help, Close.
            if (enableSearch != "1")
            {
                RadToolBarButton button5a = new RadToolBarButton("Delete");
                button5a.SkinID = "Delete";
                button5a.Text = Resources.Translation.GeneralLblSvrDelete;
                button5a.ToolTip = Resources.Translation.GeneralLblSvrDel;
                button5a.Value = "Delete";
                button5a.CommandName = "Delete";
                RadToolBar1.Items.Add(button5a);

                RadToolBarButton button6a = new RadToolBarButton("Previous");
                button6a.SkinID = "Previous";
                button6a.Value = "Previous";
                button6a.Text = Resources.Translation.GeneralLblSvrPrevious;
                button6a.ToolTip = Resources.Translation.GeneralLblSvrPreviousMessageKey;
                button6a.CommandName = "Previous";
                RadToolBar1.Items.Add(button6a);

                RadToolBarButton button7a = new RadToolBarButton("Next");
                button7a.SkinID = "Next";
                button7a.Text = Resources.Translation.GeneralLblSvrNext;
                button7a.ToolTip = Resources.Translation.GeneralLblSvrDelKey;
                button7a.Value = "Next";
                button7a.CommandName = "Next";
                RadToolBar1.Items.Add(button7a);
            }
            
            #endregion

            // Children of the View dropdown are added after the delete group. That order only
            // affects the dropdown's own list, not the top-level order.
            RadToolBarButton button4_1 = new RadToolBarButton("HTML");
            button4_1.Text = Resources.Translation.GeneralLblSvrViewHtml;
            button4_1.Value = "View HTML";
            button4.Buttons.Add(button4_1);

            RadToolBarButton button4_2 = new RadToolBarButton("Plain Text");
            button4_2.Text = Resources.Translation.GeneralLblSvrViewPlainText;
            button4_2.Value = "View Plain Text";
            button4.Buttons.Add(button4_2);

            RadToolBarButton button4_3 = new RadToolBarButton("Header");
            button4_3.Text = Resources.Translation.GeneralLblSvrViewHeader;
            button4_3.Value = "View Header";
            button4.Buttons.Add(button4_3);
            
            #endregion

            #region button5
            
            RadToolBarButton button5 = new RadToolBarButton("Print");
            button5.AccessKey = "P";
            button5.SkinID = "Print";
            button5.Text = Resources.Translation.GeneralLblSvrPrint;
            button5.Value = "Print";
            button5.ToolTip = Resources.Translation.GeneralLblSvrPrintKey;
            RadToolBar1.Items.Add(button5);
            
            #endregion

            #region button6
            
            RadToolBarButton button6 = new RadToolBarButton("Help");
            button6.Text = Resources.Translation.GeneralLblSvrHelp;
            button6.Value = "Help";
            button6.ImageUrl = "~/App_Themes/Common/help.gif";
            RadToolBar1.Items.Add(button6);
            
            #endregion

            #region button7
            
            RadToolBarButton button7 = new RadToolBarButton("Close");
            button7.AccessKey = "C";
            button7.SkinID = "Close";
            button7.Text = Resources.Translation.GeneralLblSvrCloseFormat;
            button7.Value = "Close";
            button7.ToolTip = Resources.Translation.GeneralLblSvrCloseThisMessageKey;
            RadToolBar1.Items.Add(button7);
            #endregion
        }

        // The toolbar row is shown only when this method runs, which is in non-preview mode.
        rowtb.Visible = true;
    }

    #endregion

    #region GetPrevious

    /// <summary>
    /// Applies the sort to the shared folder object, so later reads on objFolder in the same
    /// request use this order. Any direction other than "ascending" means descending. "Previous"
    /// reads the previous item, and every other mode reads the next one.
    /// </summary>
    private string GetIDNextPrevious(ITorlaNorFolder objFolder, string mailID,
        string strSortBy, string iSortDirection, string NextOrPrevious)
    {
        objFolder.SortBy = strSortBy;

        if (iSortDirection.Equals("ascending", StringComparison.OrdinalIgnoreCase))
        {
            objFolder.SortDirection = SortingDirection.Ascending;
        }
        else
        {
            objFolder.SortDirection = SortingDirection.Descending;
        }

        ITorlaNorFolderItem objItem;
        if (NextOrPrevious.Equals("previous", StringComparison.OrdinalIgnoreCase))
        {
            objItem = objFolder.GetPreviousItem(mailID);
        }
        else
        {
            objItem = objFolder.GetNextItem(mailID);
        }

        // No neighbour in the requested direction.
        if (objItem == null)
        {
            // In the delete flow, reaching the end of the list falls back to the previous item,
            // re-read from ViewState and session. Deleting the last item of three returns the
            // second item's id. A single remaining item yields an empty string.
            if (NextOrPrevious.Equals("NextOrPrevious", StringComparison.OrdinalIgnoreCase))
            {
                string strImpersonate = GetImpersonateParam();

                string pStrPrevious = GetIDNextPrevious(
                    objFolder,
                    this.ViewState["mailID"].ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortBy", strImpersonate).ToString(),
                    WebMail_Session.GetSessionRefType<string>("SortDirection", strImpersonate).ToString(),
                    "Previous"
                    );

                return pStrPrevious;
            }
            return "";
        }
        else
        {
            // The neighbour's UID is what the redirect and client script use as the next id.
            return objItem.UID;
        }
    }
    
    #endregion

    #region Others

    /// <summary>
    /// Copies each display name and address into the session's contact type. A null list gives null
    /// and an empty list gives an empty list.
    /// </summary>
    private List<WebMail_ContactObjectList> GetAddressList(List<TorlaNorMailAddress> list)
    {
        if (list == null)
            return null;
        
        List<WebMail_ContactObjectList> items = new List<WebMail_ContactObjectList>();
        
        for (int i = 0; i < list.Count; i++)
            items.Add(new WebMail_ContactObjectList(list[i].DisplayName, list[i].Address));
        
        return items;
    }

    //error message
    private void DisplayErrorMessage()
    {
        // Shown when a stored item can no longer be loaded outside preview mode.
        string errMessage = Resources.Translation.ExceptionMailYouSelectNoLonger;
        lblerror.Text = "<table class='MessagePanel'><tr><td>&nbsp;" + errMessage + "</td><tr></table>";
        lblerror.Visible = true;
    }

    /// <summary>
    /// Used for pv=0: the message area is hidden and lblerror, restyled as a form label, holds a
    /// link whose CallParentOpenMail call passes the id and folder to the parent window.
    /// </summary>
    private void DisplayOpenMail(string mailID, string folder)
    {
        container.Visible = false;
        string errMessage = Resources.Translation.ComposeMailLblSvrClickhereToDisplay;
        lblerror.Text = "<a href=\"javascript:;\" class=\"hyperlink\" onclick=\"CallParentOpenMail('" +
            EncodeJsArg(mailID) + "', '" + EncodeJsArg(folder) + "');return false;\">" + errMessage + "</a>";
        lblerror.CssClass = "formlabel";
        lblerror.Visible = true;
    }

    /// <summary>
    /// Rewrites cid references to this attachment's ContentId in both quoted (="cid:x") and
    /// unquoted (=cid:x) form. The input is returned unchanged when it is empty, the attachment is
    /// null or it has no ContentId. An unquoted reference ends up with the quoted replacement.
    /// </summary>
    private string ReplaceContentID(TorlaNorAttachment attachment, string input, string replacement)
    {
        if(string.IsNullOrEmpty(input) || attachment == null)
            return input;

        string contentID = attachment.ContentId;
        if (string.IsNullOrEmpty(contentID))
            return input;

        string output   = input;
        string pattern1 = string.Format("=\"cid:{0}\"", contentID);
        string pattern2 = string.Format("=cid:{0}", contentID);

        if (input.IndexOf(pattern1, StringComparison.OrdinalIgnoreCase) >= 0)
            output = input.Replace(pattern1, replacement);
        
        if (output.IndexOf(pattern2, StringComparison.OrdinalIgnoreCase) >= 0)
            output = output.Replace(pattern2, replacement);

        return output;
    }

    /// <summary>
    /// Format string whose {0} is a placeholder id. It yields a hidden prg div with a loading image
    /// and a winmail.dat conversion message.
    /// </summary>
    private string GetStatusBarHTML()
    {
        string statusBarHTML = "<div id=\"prg{0}\" style=\"display:none;\"><img src=\"../App_Themes/Common/Loading.gif\" alt=\"loading\" />&nbsp;" +
                    "<span style=\"font: 11px Verdana;\">Winmail.dat conversion in progress....</span></div>";
        return statusBarHTML;
    }

    /// <summary>
    /// Same layout as GetStatusBarHTML, with a rich-text conversion message. GetBodyContainer uses
    /// it.
    /// </summary>
    private string GetRichTextStatusBarHTML()
    {
        string statusBarHTML = "<div id=\"prg{0}\" style=\"display:none;\"><img src=\"../App_Themes/Common/Loading.gif\" alt=\"loading\" />&nbsp;" +
                    "<span style=\"font: 11px Verdana;\">Rich Text conversion in progress....</span></div>";
        return statusBarHTML;
    }

    /// <summary>
    /// Places a hidden status bar and the content in a div whose id is "div" plus uid. That id is
    /// what the winmail.dat placeholders' inp2 inputs point to.
    /// </summary>
    private string GetBodyContainer(string uid, string contents)
    {
        string statusBarHTML = string.Format(GetRichTextStatusBarHTML(), uid);
        return string.Format("{0}<div id=\"div{1}\" style=\"height: 100%; padding: 0; margin: 0;\">{2}</div>", statusBarHTML, uid, contents);
    }

    /// <summary>
    /// Makes a value safe inside a single-quoted JavaScript literal that itself sits in a
    /// double-quoted HTML attribute. For O'Neil, JavaScriptStringEncode gives O\'Neil and attribute
    /// encoding gives O\&amp;#39;Neil, which the browser decodes back to O\'Neil before the script
    /// runs.
    /// </summary>
    private static string EncodeJsArg(string value)
    {
        return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
    }

    #endregion
    
}
