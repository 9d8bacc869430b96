/*
 * Runs the webmail compose page. On first load it gives each compose session a unique attachment
 * folder ID through a redirect, then fills the form for a new mail, reply, reply-to-all, forward,
 * forward as attachment, opened draft or contact. Attachments live on disk under the attachment
 * path, then the folder ID, then one unique subfolder per file; the list view reads that tree and
 * GetMailMessage turns it into message attachments. Sending splits recipients into local and
 * non-local domains and writes a MIME file plus a job file into the SMTP queue directory for each
 * group. Drafts, explicit or timer-driven, go to the Drafts folder, and the latest auto-saved
 * draft UID is kept in a ".draft" file beside the attachment folder so the next save or send
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Net.Mime;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.SMTP;
using System.Threading;
using Telerik.Web.UI;

public partial class WebMail_Compose : WebMail_Page, System.Web.SessionState.IRequiresSessionState
{
    #region Constants
    private const string q_type = "type"; // draftopen/reply/reply to all/forward/forward as attachment/emailcontact/fwdcontact
    /// <summary>
    /// Query key for the UID of the source item. For the contact types it holds a contact UID
    /// rather than a message UID.
    /// </summary>
    private const string q_mailID = "id";
    /// <summary>
    /// Query key naming an .eml file that WebMail_Utility.GetEmlFilePath resolves to a path;
    /// GetMail and AttachMail use it only when no message ID is given.
    /// </summary>
    private const string q_emlFile = "eml";
    /// <summary>
    /// Query key carried through the redirects; ProcessDraft checks for the value "1" to choose
    /// which client script ends the compose.
    /// </summary>
    private const string q_openCompose = "openCompose";
    /// <summary>
    /// Query key for the per-compose attachment folder ID. InitializeComponent adds a fresh one
    /// when it is missing, and every attachment method appends it to the attachment path.
    /// </summary>
    private const string q_folderID = "folderID";
    #endregion

    /// <summary>The site's folder (its application path), as the page's script reads it (Config.FolderWebsite).</summary>
    protected static class Config
    {
        /// <summary>
        /// Reads the application's virtual root from the runtime, so the value follows wherever the
        /// site is mounted.
        /// </summary>
        public static string FolderWebsite { get { return HttpRuntime.AppDomainAppVirtualPath; } }
    }

    #region Fields
    /// <summary>
    /// Set by InitUser at the start of every entry point before anything reads it; GetSetting and
    /// the compose-option helpers return their defaults while it is null.
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Shared by GetMail, SendSaveEmail and SetMailAs, each of which overwrites it; AttachContact,
    /// GetPersonalContactEmail, ProcessDraft and other methods use local variables of the same name
    /// instead.
    /// </summary>
    private ITorlaNorFolder objFolder;
    #endregion

    #region Page_Load
    /// <summary>
    /// Page_Load Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        string strType;
        string strMailID;
        string strEMLFile;
        byte composeFormat;
        
        // All form filling happens only on the first GET; postbacks and AJAX calls keep the
        // control state and go straight to their own handlers.
        if (!IsPostBack)
        {
            strType = Request.QueryString[q_type];
            strMailID = Request.QueryString[q_mailID];
            strEMLFile = Request.QueryString[q_emlFile];

            // Localizes the editor's interface for the current culture before any content is
            // placed in it.
            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());

            // May end the request with a redirect that adds a new folderID; Response.Redirect ends
            // the response, so nothing below runs on that request and the form is filled on the
            // redirected one.
            InitializeComponent();

            // Builds the toolbar in a fixed order; GetMailMessage later reads the priority toggles
            // by index 3 and 4, so adding or moving buttons ahead of them changes that lookup.
            DisplayToolBar();

            // InitUser either returns true or throws, so an unknown user surfaces here as an
            // exception rather than as this early return.
            if (!InitUser())
            {
                return;
            }


            // Read once and passed to every Set* helper below; the value 1 selects plain text,
            // where HTML bodies are reduced to text, and any other value keeps HTML.
            composeFormat = this.GetComposeFormat();

            // Sets the auto-save timer interval from the user's setting before the page is
            // rendered.
            this.SetSaveDraftFre();

            // The signature is written into the editor before any reply or forward body because
            // SetMessageBody appends to the current content, which places the quote below the
            // signature; SetDraftOpen replaces the content instead.
            this.SetSignature(composeFormat);

            // A plain new mail: no source message and no eml file, or no type. Only the sender box
            // is filled here; a To value from the query was already copied in InitializeComponent.
            if ((string.IsNullOrEmpty(strMailID) && string.IsNullOrEmpty(strEMLFile)) || string.IsNullOrEmpty(strType))
            {
                txtFrom.Text = GetUserName();
                return;
            }

            TorlaNorMailBase objMail = null;
            
            txtFrom.Text = this.GetUserName();
            if (!string.IsNullOrEmpty(strType))
            {
                // These five types all need the source message. GetMail throws when a given UID or
                // eml file cannot be loaded, so the null check below covers only the case where
                // neither id nor eml is set.
                if (strType.Equals("reply", StringComparison.OrdinalIgnoreCase) || strType.Equals("reply to all", StringComparison.OrdinalIgnoreCase) ||
                    strType.Equals("forward", StringComparison.OrdinalIgnoreCase) || strType.Equals("forward as attachment", StringComparison.OrdinalIgnoreCase) || strType.Equals("draftopen", StringComparison.OrdinalIgnoreCase))
                {
                    objMail = this.GetMail();
                    if (objMail == null)
                    {
                        return;
                    }
                    // The type string matches exactly one of these branches; each fills subject,
                    // recipients, body and attachments in its own way.
                    if (strType.Equals("reply", StringComparison.OrdinalIgnoreCase))
                        SetReply(objMail, composeFormat);
                    if (strType.Equals("reply to all", StringComparison.OrdinalIgnoreCase))
                        SetReplyToAll(objMail, composeFormat);
                    if (strType.Equals("forward", StringComparison.OrdinalIgnoreCase))
                        SetForward(objMail, composeFormat);
                    if (strType.Equals("forward as attachment", StringComparison.OrdinalIgnoreCase))
                        SetForwardAsAttachment(objMail);                       
                    if (strType.Equals("draftopen", StringComparison.OrdinalIgnoreCase))
                        SetDraftOpen(objMail, composeFormat);

                    return;
                }
                else if (strType.Equals("emailcontact", StringComparison.OrdinalIgnoreCase))
                {
                    // For emailcontact the id parameter is passed on as a contact UID and turned
                    // into To addresses.
                    this.GetPersonalContactEmail(strMailID);
                    return;
                }
                else if (strType.Equals("fwdcontact", StringComparison.OrdinalIgnoreCase))
                {
                    // AttachContact reads the contact UID from the same id parameter and writes a
                    // vCard into this compose's attachment folder.
                    this.AttachContact();
                    return;
                }
            }
        }
    }
    #endregion

    #region Compose
    /// <summary>
    /// Makes sure the URL carries a folderID. On a visit without one it redirects to the same page
    /// with a new unique folderID, keeping impersonation parameters, openCompose and, depending on
    /// the case, to, or type with id and fpath, or type with eml. fpath is the contact folder when
    /// the type contains "contact", otherwise the mail folder. When a type is set but neither id
    /// nor eml is, no redirect happens. Once folderID is present, the only work is copying the to
    /// parameter into the To box.
    /// </summary>
    private void InitializeComponent()
    {
        string strFolderID = Request.QueryString[q_folderID]; // Folder ID is for holds the attachments.
        string strParentType = Request.QueryString[q_type];
        string strParentMailID = Request.QueryString[q_mailID];
        string strEMLFile = Request.QueryString[q_emlFile];
        string strOpenCompose = Request.QueryString[q_openCompose];
        string strUsernameDomainPwd = this.GetImpersonateParam();
        string strFolderDec = (strParentType != null && strParentType.IndexOf("contact", StringComparison.OrdinalIgnoreCase) < 0) ?
            this.GetMailFolder(false) : this.GetContactFolder(false);
        string strTo = Request.QueryString["to"];
        string strAppend_to = string.IsNullOrEmpty(strTo) ? null : ("&to=" + Server.UrlEncode(strTo));

        if (string.IsNullOrEmpty(strFolderID))
        {
            if (string.IsNullOrEmpty(strParentType))
            {
                if (string.IsNullOrEmpty(strOpenCompose))
                {
                    if (string.IsNullOrEmpty(strUsernameDomainPwd))
                    {
                        Response.Redirect("Compose.aspx?" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + strAppend_to);
                    }
                    else
                    {
                        Response.Redirect("Compose.aspx?" + strUsernameDomainPwd + strAppend_to + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID());
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(strUsernameDomainPwd))
                    {
                        Response.Redirect("Compose.aspx?" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + "&" + q_openCompose + "=" + strOpenCompose);
                    }
                    else
                    {
                        Response.Redirect("Compose.aspx?" + strUsernameDomainPwd + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + "&" + q_openCompose + "=" + strOpenCompose);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strParentMailID))
                {
                    if (string.IsNullOrEmpty(strOpenCompose))
                    {
                        if (string.IsNullOrEmpty(strUsernameDomainPwd))
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_mailID + "=" + strParentMailID + "&fpath=" + strFolderDec + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID());
                        }
                        else
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_mailID + "=" + strParentMailID + "&fpath=" + strFolderDec + "&" + strUsernameDomainPwd + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID());
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(strUsernameDomainPwd))
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_mailID + "=" + strParentMailID + "&fpath=" + strFolderDec + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + "&" + q_openCompose + "=" + strOpenCompose);
                        }
                        else
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_mailID + "=" + strParentMailID + "&fpath=" + strFolderDec + "&" + strUsernameDomainPwd + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + "&" + q_openCompose + "=" + strOpenCompose);
                        }
                    }
                    return;
                }
                else if (!string.IsNullOrEmpty(strEMLFile))
                {
                    if (string.IsNullOrEmpty(strOpenCompose))
                    {
                        if (string.IsNullOrEmpty(strUsernameDomainPwd))
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_emlFile + "=" + Server.UrlEncode(strEMLFile) + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID());
                        }
                        else
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_emlFile + "=" + Server.UrlEncode(strEMLFile) + "&" + strUsernameDomainPwd + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID());
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(strUsernameDomainPwd))
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_emlFile + "=" + Server.UrlEncode(strEMLFile) + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + "&" + q_openCompose + "=" + strOpenCompose);
                        }
                        else
                        {
                            Response.Redirect("Compose.aspx?" + q_type + "=" + strParentType + "&" + q_emlFile + "=" + Server.UrlEncode(strEMLFile) + "&" + strUsernameDomainPwd + "&" + q_folderID + "=" + TorlaNorUtils.GenerateUniqueID() + "&" + q_openCompose + "=" + strOpenCompose);
                        }
                    }
                    return;
                }
            }
        }
        else
        {
            if(!string.IsNullOrEmpty(strTo))
                RadComboBox_To.Text = strTo;
        }
    }

    /// <summary>
    /// Loads the account for the signed-in user into objAccount. It returns true or throws with a
    /// localized message naming the user.
    /// </summary>
    private bool InitUser()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(base.GetUserName());
        if (objAccount == null)
        {
            throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
        }
        return true;
    }

    /// <summary>
    /// Auto-save handler for the timer whose interval SetSaveDraftFre sets; it rebuilds the message
    /// from the current form and stores it as a draft.
    /// </summary>
    protected void Timer1_Tick(object sender, EventArgs e)
    {
        
        if (!InitUser())
            return;

        try
        {
            // Request-bound values such as identity, query string and settings are read here on
            // the request thread and captured by the delegate, so SaveDraft receives them as
            // arguments.
            string strCurrentUser = User.Identity.Name;
            string strDir = WebAdmin_Config.TorlaNorServiceDirectory;
            string strFolderID = Request.QueryString[q_folderID];
            string strUsername = base.GetUserName();
            string strFolderDec = base.GetMailFolder(true);
            string strMailID = Request.QueryString[q_mailID];
            byte composeFormat = this.GetSetting<byte>("Webmail Comp Format", 2);
            // Charset index passed to WebAdmin_Setting.GetEncoding to get the body encoding name;
            // SendSaveEmail uses the same index, so both paths encode bodies alike.
            byte nSourceCharset = 6;
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(WebAdmin_Setting.GetEncoding(nSourceCharset));
            bool reqReadReceipt = this.GetSetting<bool>("Webmail RRcpt Req For RR", false);
            string strReplyTo = this.GetSetting<string>("Webmail Send Reply To", null);
            string strDisplayName = this.GetSetting<string>("Webmail Send Disp Name", null);
            ThreadStart starter = delegate
            {
                // The process name "AutoSave" makes GetMailAddressList fail silently on bad
                // addresses and makes ProcessDraft record the new draft UID instead of closing the
                // page.
                this.SaveDraft(composeFormat, encoding, reqReadReceipt, strReplyTo, strDisplayName, strCurrentUser, 
                strDir, strFolderID, strUsername, strFolderDec, strMailID, "AutoSave");
            };

            // The delegate runs on a thread-pool thread, but WaitOne blocks this request until it
            // finishes, so the save is complete before the AJAX response is built.
            IAsyncResult result = starter.BeginInvoke(null, null);
            WaitHandle handle = result.AsyncWaitHandle;
            bool flag = handle.WaitOne();
            if (flag)
            {
                // EndInvoke rethrows any exception from SaveDraft; the empty catch below discards
                // it, and in that case UpdateTime is not sent to the client.
                starter.EndInvoke(result);
                RadAjaxManager1.ResponseScripts.Add("UpdateTime();");
            }
        }
        catch
        {
        	
        }
    }
    #endregion

    #region Display ToolBar
    /// <summary>
    /// Display ToolBar
    /// </summary>
    private void DisplayToolBar()
    {
        // Rebuilds the toolbar from scratch. The resulting item order is Send, Save as Draft,
        // separator, high priority, low priority, separator, Attach file, Help, Close.
        RadToolBar1.Items.Clear();

        // Create buttons with postback
        RadToolBarButton btnSend = new RadToolBarButton("Send");
        btnSend.SkinID = "Send";
        btnSend.Text = Resources.Translation.GeneralLbSvrSend;
        btnSend.ToolTip = Resources.Translation.ComposeMailPgSendCtrlEnter;
        // Value is what RadToolBar1_ButtonClick passes to SendSaveEmail as the process name, so it
        // must match the strings tested there.
        btnSend.Value = "Send";
        btnSend.CommandName = "Send";
        RadToolBar1.Items.Add(btnSend);

        RadToolBarButton btnSaveAsDraft = new RadToolBarButton("Save as Draft");
        btnSaveAsDraft.SkinID = "SaveAsDraft";
        btnSaveAsDraft.Text = Resources.Translation.ComposeMailPgSaveAsDraft;
        btnSaveAsDraft.ToolTip = Resources.Translation.ComposeMailPgSaveAsDraftCtrlS;
        btnSaveAsDraft.Value = "Save as Draft";
        // "Save as Draft" is one of the values SendSaveEmail routes to ProcessDraft, which then
        // cleans up and closes the compose.
        btnSaveAsDraft.CommandName = "Save as Draft";
        RadToolBar1.Items.Add(btnSaveAsDraft);

        // Create separator Item
        RadToolBarButton btnSeparator = new RadToolBarButton("Seperator");
        btnSeparator.IsSeparator = true;
        btnSeparator.Height = Unit.Pixel(18);
        RadToolBar1.Items.Add(btnSeparator);

        // Create Toggle Buttons
        RadToolBarButton btnHigh = new RadToolBarButton("");
        // Priority toggles stay on the client (no postback); their checked state is read only when
        // the message is built, and high wins if both are checked.
        btnHigh.CheckOnClick = true;
        btnHigh.AllowSelfUnCheck = true;
        btnHigh.PostBack = false;
        btnHigh.ToolTip = Resources.Translation.ComposeMailPgImportantHigh;
        btnHigh.SkinID = "PriorityHigh";
        RadToolBar1.Items.Add(btnHigh);

        RadToolBarButton btnLow = new RadToolBarButton("");
        btnLow.CheckOnClick = true;
        btnLow.AllowSelfUnCheck = true;
        btnLow.PostBack = false;
        btnLow.ToolTip = Resources.Translation.ComposeMailPgImportantLow;
        btnLow.SkinID = "PriorityLow";
        RadToolBar1.Items.Add(btnLow);

        // Create separator Item
        RadToolBarButton btnSeparator2 = new RadToolBarButton("Seperator");
        btnSeparator2.IsSeparator = true;
        btnSeparator2.Height = Unit.Pixel(18);
        RadToolBar1.Items.Add(btnSeparator2);

        RadToolBarButton btnAttachFile = new RadToolBarButton("Attach file");
        btnAttachFile.SkinID = "AttachFile";
        btnAttachFile.Text = Resources.Translation.ComposeMailPgAttachFile;
        btnAttachFile.ToolTip = Resources.Translation.ComposeMailPgAttachFile;
        btnAttachFile.Value = "Attach file";
        btnAttachFile.CommandName = "Attach file";
        // Attach file, Help and Close have postback turned off, so they are handled in client
        // script and never reach RadToolBar1_ButtonClick.
        btnAttachFile.PostBack = false;
        RadToolBar1.Items.Add(btnAttachFile);

        RadToolBarButton btnHelp = new RadToolBarButton("Help");
        btnHelp.Text = Resources.Translation.GeneralLblSvrHelp;
        btnHelp.Value = "Help";
        btnHelp.CommandName = "Help";
        btnHelp.PostBack = false;
        btnHelp.ImageUrl = "~/App_Themes/Common/help.gif";
        RadToolBar1.Items.Add(btnHelp);

        RadToolBarButton btnClose = new RadToolBarButton("Close");
        btnClose.SkinID = "Close";
        btnClose.Text = Resources.Translation.GeneralLblSvrClose;
        btnClose.ToolTip = Resources.Translation.GeneralLblSvrClose;
        btnClose.Value = "Close";
        btnClose.CommandName = "Close Window";
        btnClose.PostBack = false;
        RadToolBar1.Items.Add(btnClose);

        rowtb.Visible = true;
    }
    #endregion

    #region Retreive Mail Message

    /// <summary>
    /// Retrieve Mail Message
    /// </summary>
    private TorlaNorMailBase GetMail()
    {
        // Returns null only when neither id nor eml is in the query. A message UID takes
        // precedence over an eml file name. A missing folder or message, or an eml file that fails
        // to parse, throws with a localized message instead of returning null.
        string strMailUID = Request.QueryString[q_mailID];
        string strEmlfile = Request.QueryString[q_emlFile];

        if (string.IsNullOrEmpty(strMailUID) && string.IsNullOrEmpty(strEmlfile))
        {
            return null;
        }
        TorlaNorMailBase objMail = null;
        if (!string.IsNullOrEmpty(strMailUID))
        {
            string strUsernameDomainPwd = this.GetImpersonateParam();

            string strFolderDec = this.GetMailFolder(true);

            // Stores the looked-up folder in the shared objFolder field, replacing whatever it
            // held before.
            objFolder = objAccount.GetFolder<TorlaNorMailBase>(strFolderDec);
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, strFolderDec, GetUserName()));
            }

            objMail = objFolder.GetItem(strMailUID) as TorlaNorMailBase;
            if (objMail == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionMessageNotFoundFolderAndUser, strMailUID, strFolderDec, GetUserName()));
            }
        }
        else if (!string.IsNullOrEmpty(strEmlfile))
        {
            // The eml value is a name resolved to a path by the utility; the message is parsed
            // directly from that file into a new TorlaNorMailMessage.
            string strEmlFilePath = WebMail_Utility.GetEmlFilePath(strEmlfile);
            objMail = new TorlaNorMailMessage();
            bool flag = objMail.ParseMIMEFile(strEmlFilePath);

            if (!flag)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFileUnableToParase,
                    strEmlfile,
                    GetUserName()));
            }
        }

        return objMail;
    }
    #endregion

    #region Attachment

    /// <summary>
    /// Adds the source message itself as an attachment. A stored message (non-empty UID) is written
    /// out as ATT&lt;UID&gt;.eml; a message read from an eml file is copied under that file's own
    /// name. When neither applies, the new subfolder stays empty, and lstview1_NeedDataSource lists
    /// no item for it.
    /// </summary>
    private void AttachMail(TorlaNorMailBase objMail)
    {
        string strFolderID = Request.QueryString[q_folderID];
        string strAttachmentPath = WebMail_Utility.GetAttachmentPath(true);

        string dir = strAttachmentPath + strFolderID + Path.DirectorySeparatorChar;
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        // One unique subfolder per attachment, so two attachments with the same file name never
        // overwrite each other; the list view reports the subfolder name as the item's group.
        string attFolder = dir + TorlaNorUtils.GenerateUniqueID();
        Directory.CreateDirectory(attFolder);

        if (!string.IsNullOrEmpty(objMail.UID))
        {
            string strFileName = string.Format("ATT{0}.eml", objMail.UID);
            string strSaveFile = Path.Combine(attFolder, strFileName);

            // The list view is rebound only when writing the file succeeded.
            if (objMail.SaveToMIMEFile(strSaveFile))
            {
                lstview1.Rebind();
            }
        }
        else
        {
            string strEMLFile = Request.QueryString[q_emlFile];

            if (!string.IsNullOrEmpty(strEMLFile))
            {
                string dest = Path.Combine(attFolder, strEMLFile);
                string src = WebMail_Utility.GetEmlFilePath(strEMLFile);
                // File.Copy does not overwrite, but the destination folder was just created, so
                // the target name is free.
                File.Copy(src, dest);
                lstview1.Rebind();
            }
        }
    }

    /// <summary>
    /// Loads the contact named by the id query parameter from the contact folder and passes it to
    /// the overload below; an empty id or a UID that is not found does nothing.
    /// </summary>
    private void AttachContact()
    {
        string strMailUID = Request.QueryString[q_mailID];

        if (string.IsNullOrEmpty(strMailUID))
        {
            return;
        }

        string strFolderDec = this.GetContactFolder(true);
        ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorContactBase>(strFolderDec);

        // Personal contact
        string strInternalId = strMailUID;
        TorlaNorContactBase objWAContactBase = objFolder.GetItem(strInternalId) as TorlaNorContactBase;

        if (objWAContactBase != null)
        {
            AttachContact(objWAContactBase);
        }
    }

    /// <summary>
    /// Writes one contact as ATT&lt;UID&gt;.vcf into a fresh unique subfolder of this compose's
    /// attachment folder. Distribution lists return before any folder is created. The list view
    /// refreshes only when a vCard was built and written successfully.
    /// </summary>
    private void AttachContact(TorlaNorContactBase objContact)
    {
        string strFolderID = Request.QueryString[q_folderID];

        // Distribution list vCard
        TorlaNorDistList objWADistList = objContact as TorlaNorDistList;
        if (objWADistList != null)
        {
            // vCard for Distribution List not supported
            return;
        }

        string strAttachmentPath = WebMail_Utility.GetAttachmentPath(true);

        string dir = strAttachmentPath + strFolderID + Path.DirectorySeparatorChar;
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
        string attFolder = dir + TorlaNorUtils.GenerateUniqueID();
        Directory.CreateDirectory(attFolder);

        Thought.vCards.vCard vcard = WebMail_Contact_Export.GetVCard(objContact);
        if (vcard != null)
        {
            string strFileName = string.Format("ATT{0}.vcf", objContact.UID);
            string strSaveFile = Path.Combine(attFolder, strFileName);

            bool flag = WebMail_Class_vCard.WriteVCardContent(vcard, strSaveFile);

            if (flag)
            {
                lstview1.Rebind();
            }
        }
    }

    #endregion

    #region Draft Open
    /// <summary>
    /// Draft Open
    /// </summary>
    /// <param name="objMail"></param>
    /// <param name="composeFormat"></param>
    private void SetDraftOpen(TorlaNorMailBase objMail, byte composeFormat)
    {
        // Copies subject and the To, CC and BCC lists from the draft (passing null for both
        // exclusion arguments), sets the editor body and copies the draft's own attachments into
        // this compose's folder.
        if (objMail == null)
        {
            return;
        }

        txtSubject.Text = objMail.Subject;

        string strTo = WebMail_Common_Mail.getEmailAddressTo(objMail.To, null, null);
        string strCC = WebMail_Common_Mail.getEmailAddressTo(objMail.CC, null, null);
        string strBCC = WebMail_Common_Mail.getEmailAddressTo(objMail.BCC, null, null);
        RadComboBox_To.Text = strTo;
        RadComboBox_CC.Text = strCC;
        RadComboBox_BCC.Text = strBCC;
        // Body choice: with no HTML part the plain text is converted to HTML; with HTML and
        // plain-text mode (1) it is reduced to text; otherwise the HTML is used as is. Assigning
        // Content here replaces any signature written earlier.
        if (string.IsNullOrEmpty(objMail.BodyHTML))
        {
            RadEditor1.Content = WebMail_Utility.NormalizeToHTML(objMail.BodyPlain);
        }
        else if (composeFormat == 1)
        {
            RadEditor1.Content = GetTextFromHTML(objMail.BodyHTML);
        }
        else
        {
            RadEditor1.Content = objMail.BodyHTML;
        }
        this.CreateAttachment(objMail);
    }
    #endregion

    #region Reply/Reply To All/Forward/FWD Attachment
    /// <summary>
    /// Reply
    /// </summary>
    /// <param name="objMail"></param>
    /// <param name="composeFormat"></param>
    private void SetReply(TorlaNorMailBase objMail, byte composeFormat)
    {
        if (objMail == null)
        {
            return;
        }

        // The prefix test is case-insensitive and only at position 0. With a prefix of "RE: ", the
        // subject "re: Hello" stays unchanged while "Fwd: Hello" becomes "RE: Fwd: Hello"; an
        // empty subject becomes the prefix alone.
        string strReText = Resources.Translation.GeneralLbSvr_Re;
        string strOriginalSubject = objMail.Subject;

        if (!string.IsNullOrEmpty(strOriginalSubject))
        {
            if (strOriginalSubject.IndexOf(strReText, StringComparison.OrdinalIgnoreCase) == 0)
            {
                txtSubject.Text = strOriginalSubject;
            }
            else
            {
                txtSubject.Text = strReText + strOriginalSubject;
            }
        }
        else
        {
            txtSubject.Text = strReText;
        }

        // The reply goes to the sender unless the message has a Reply-To header, in which case its
        // first value replaces the sender. Either way the To text ends with ";".
        RadComboBox_To.Text = objMail.From.Address;
        string[] strReplyToArr = objMail.Headers.GetValues("Reply-To");
        if (strReplyToArr != null && strReplyToArr.Length > 0)
        {
            RadComboBox_To.Text = strReplyToArr[0];
        }
        if (!RadComboBox_To.Text.EndsWith(";"))
        {
            RadComboBox_To.Text += ";";
        }

        // The original message is quoted below the signature only when "Webmail Comp Fwd Inc" is
        // on (default true); reply-to-all checks the same setting.
        if (this.GetSetting<bool>("Webmail Comp Fwd Inc", true))
        {
            SetMessageBody(objMail, composeFormat);
        }
    }

    /// <summary>
    /// Reply To All
    /// </summary>
    /// <param name="objMail"></param>
    /// <param name="composeFormat"></param>
    private void SetReplyToAll(TorlaNorMailBase objMail, byte composeFormat)
    {
        if (objMail == null)
        {
            return;
        }

        // The user's own address and the sender's address are passed with each of the To, CC and
        // BCC lists to getEmailAddressTo. The sender is then placed at the front of To unless the
        // sender is the user.
        string strMyEmail = GetUserName();

        string strFromEmails = objMail.From.Address;
        string strToEmails = WebMail_Common_Mail.getEmailAddressTo(objMail.To, strMyEmail, strFromEmails);
        string strCCEmails = WebMail_Common_Mail.getEmailAddressTo(objMail.CC, strMyEmail, strFromEmails);
        string strBCCEmails = WebMail_Common_Mail.getEmailAddressTo(objMail.BCC, strMyEmail, strFromEmails);


        string strReText = Resources.Translation.GeneralLbSvr_Re;
        string strOriginalSubject = objMail.Subject;


        if (!string.IsNullOrEmpty(strOriginalSubject))
        {
            if (strOriginalSubject.IndexOf(strReText, StringComparison.OrdinalIgnoreCase) == 0)
            {
                txtSubject.Text = strOriginalSubject;
            }
            else
            {
                txtSubject.Text = strReText + strOriginalSubject;
            }
        }
        else
        {
            txtSubject.Text = strReText;
        }

        // Set To
        if (!strFromEmails.EndsWith(";"))
        {
            if (!GetUserName().Equals(strFromEmails.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                RadComboBox_To.Text = strFromEmails + ";" + strToEmails;
                if (!RadComboBox_To.Text.EndsWith(";"))
                {
                    RadComboBox_To.Text += ";";
                }
            }
            else
            {
                RadComboBox_To.Text = strToEmails;
                if (!RadComboBox_To.Text.EndsWith(";"))
                {
                    RadComboBox_To.Text += ";";
                }
            }

        }
        else
        {
            if (!GetUserName().Equals(objMail.From.Address.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                RadComboBox_To.Text = strFromEmails + strToEmails;
                if (!RadComboBox_To.Text.EndsWith(";"))
                {
                    RadComboBox_To.Text += ";";
                }
            }
            else
            {
                RadComboBox_To.Text = strToEmails;
                if (!RadComboBox_To.Text.EndsWith(";"))
                {
                    RadComboBox_To.Text += ";";
                }
            }
        }

        // When every list was empty, the appended ";" is all that remains, so the box is cleared
        // instead of showing a lone separator.
        if (RadComboBox_To.Text == ";")
        {
            RadComboBox_To.Text = null;
        }

        // Set CC
        if (!string.IsNullOrEmpty(strCCEmails))
        {
            RadComboBox_CC.Text = strCCEmails;
            if (!RadComboBox_CC.Text.EndsWith(";"))
            {
                RadComboBox_CC.Text += ";";
            }
        }
        // Same clean-up as for To, applied to CC and then to BCC.
        if (RadComboBox_CC.Text == ";")
        {
            RadComboBox_CC.Text = null;
        }

        // Set BCC
        if (!string.IsNullOrEmpty(strBCCEmails))
        {
            RadComboBox_BCC.Text = strBCCEmails;
            if (!RadComboBox_BCC.Text.EndsWith(";"))
            {
                RadComboBox_BCC.Text += ";";
            }
        }
        if (RadComboBox_BCC.Text == ";")
        {
            RadComboBox_BCC.Text = null;
        }

        // Quoting the original follows the same setting and default as in SetReply.
        if (this.GetSetting<bool>("Webmail Comp Fwd Inc", true))
        {
            SetMessageBody(objMail, composeFormat);
        }
    }

    /// <summary>
    /// Forward
    /// </summary>
    /// <param name="objMail"></param>
    /// <param name="composeFormat"></param>
    private void SetForward(TorlaNorMailBase objMail, byte composeFormat)
    {
        if (objMail == null)
        {
            return;
        }

        // "Webmail Comp Fwd Org Ml" set to 1 turns a plain forward into forward-as-attachment; the
        // default 2, like any other value, forwards inline.
        byte nFwdOriginalMsg = this.GetSetting<byte>("Webmail Comp Fwd Org Ml", 2);
        if (nFwdOriginalMsg == 1)
        {
            SetForwardAsAttachment(objMail);
            return;
        }

        // Same prefix rule as for replies, with the forward prefix resource instead of the reply
        // one.
        string strFwText = Resources.Translation.GeneralLbSvr_FW;
        string strOriginalSubject = objMail.Subject;
        if (!string.IsNullOrEmpty(strOriginalSubject))
        {
            if (strOriginalSubject.IndexOf(strFwText, StringComparison.OrdinalIgnoreCase) == 0)
            {
                txtSubject.Text = strOriginalSubject;
            }
            else
            {
                txtSubject.Text = strFwText + strOriginalSubject;
            }
        }
        else
        {
            txtSubject.Text = strFwText;
        }

        // An inline forward always quotes the body, with no setting check as in replies, and
        // copies the original attachments into this compose's folder.
        SetMessageBody(objMail, composeFormat);

        this.CreateAttachment(objMail);
    }

    /// <summary>
    /// Forward As Attachment
    /// </summary>
    /// <param name="objMail"></param>
    private void SetForwardAsAttachment(TorlaNorMailBase objMail)
    {
        if (objMail == null)
        {
            return;
        }

        // Same forward prefix rule; the editor keeps whatever was set earlier (the signature, if
        // any), and the whole message becomes one attachment through AttachMail.
        string strFwText = Resources.Translation.GeneralLbSvr_FW;
        string strOriginalSubject = objMail.Subject;

        if (!string.IsNullOrEmpty(strOriginalSubject))
        {
            if (strOriginalSubject.IndexOf(strFwText, StringComparison.OrdinalIgnoreCase) == 0)
            {
                txtSubject.Text = strOriginalSubject;
            }
            else
            {
                txtSubject.Text = strFwText + strOriginalSubject;
            }
        }
        else
        {
            txtSubject.Text = strFwText;
        }

        this.AttachMail(objMail);
    }

    /// <summary>
    /// Create Attachment
    /// </summary>
    /// <param name="objMail"></param>
    private void CreateAttachment(TorlaNorMailBase objMail)
    {
        // Does nothing for a null message or one without attachments, so the folderID directory is
        // not created in that case.
        if (objMail == null || !objMail.HasAttachments)
        {
            return;
        }

        string strFolderID = Request.QueryString[q_folderID];
        string strAttachmentPath = WebMail_Utility.GetAttachmentPath(true);

        string tmpPath = strAttachmentPath + strFolderID + Path.DirectorySeparatorChar;
        if (!Directory.Exists(tmpPath))
        {
            Directory.CreateDirectory(tmpPath);
        }

        for (int i = 0; i < objMail.Attachments.Count; i++)
        {
            string saveFile = null;
            string attFolder = null;
            TorlaNorAttachment att = objMail.Attachments[i];
            // Each attachment gets its own unique subfolder, as in AttachMail, so equal attachment
            // names do not collide.
            attFolder = tmpPath + TorlaNorUtils.GenerateUniqueID(); // create a unique folder of it self
            Directory.CreateDirectory(attFolder);
            // Path.GetFileName drops any directory part of the attachment name, so the file is
            // always written directly inside attFolder.
            saveFile = Path.Combine(attFolder, Path.GetFileName(att.Name));
            // A failed save is logged with the target path and the loop continues with the next
            // attachment; the list view is rebound once after the loop.
            if (!objMail.SaveAttachment(att, saveFile))
            {
                Global.LogError(string.Format(Resources.Translation.ExceptionAttachedSaveFailed,
                    saveFile));
            }
        }

        lstview1.Rebind();
    }
    #endregion

    #region GetPersonalContactEmail
    protected void GetPersonalContactEmail(string contactID)
    {
        txtFrom.Text = base.GetUserName();
        string strFolderDec = base.GetContactFolder(true);
        ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorContactBase>(strFolderDec);

        // Personal contact
        string strInternalId = contactID;
        TorlaNorContactBase objWAContactBase =
            objFolder.GetItem(strInternalId) as TorlaNorContactBase;
        // Distribution list
        TorlaNorDistList objWADistList = objWAContactBase as TorlaNorDistList;

        StringBuilder strAddrSB = new StringBuilder();
        string name = "";
        if (objWADistList == null)
        {
            // Personal contact
            if (objWAContactBase.PersonalInfo != null)
            {
                if(objWAContactBase.PersonalInfo.Name!=null)
                    name = objWAContactBase.PersonalInfo.Name.NameFull;

                if (objWAContactBase.PersonalInfo.Emails != null && objWAContactBase.PersonalInfo.Emails.Count > 0)
                {
                    List<string> emailList = objWAContactBase.PersonalInfo.Emails;
                    for (int i = 0; i < emailList.Count; i++)
                    {
                        // Every address except the last is followed by "; ", so the result never
                        // ends with a separator.
                        if (i < emailList.Count - 1)
                        {
                            if (string.IsNullOrEmpty(name))
                            {
                                strAddrSB.Append(emailList[i] + "; ");
                            }
                            else
                            {
                                strAddrSB.Append(string.Format("{0} <{1}>; ", name, emailList[i]));
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(name))
                            {
                                strAddrSB.Append(emailList[i]);
                            }
                            else
                            {
                                strAddrSB.Append(string.Format("{0} <{1}>", name, emailList[i]));
                            }
                        }
                    }
                    RadComboBox_To.Text = strAddrSB.ToString();
                }
            }
        }
        else
        {
            // Distribution list
            name = objWADistList.Name;
            // The marker address carries the list's name in the display part; GetMailAddressList
            // matches the marker and looks up the list by that name.
            string strDistList = string.Format("{0} <{1}>", name, "mail@distribution.list");
            RadComboBox_To.Text = strDistList;
        }
    }
    #endregion

    #region RadAjaxManager1_AjaxRequest
    /// <summary>
    /// Handles client-raised AJAX requests: "ReloadGrid" rebinds the attachment list and "Send"
    /// sends the message; any other argument is ignored.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (!InitUser())
        {
            return;
        }
        if (e.Argument == "ReloadGrid")
        {
            lstview1.Rebind();
        }
        else if (e.Argument == "Send")
        {
            this.SendSaveEmail(e.Argument);
        }
    }
    #endregion

    #region lstview1_NeedDataSource
    /// <summary>
    /// Builds the attachment list from disk. Each file found exactly one level below the folderID
    /// directory becomes an item with its name, its subfolder as group, and its size; files at
    /// other levels are not listed. The list view is hidden when the directory is missing or holds
    /// no such files.
    /// </summary>
    protected void lstview1_NeedDataSource(object source, RadListViewNeedDataSourceEventArgs e)
    {
        List<WebMail_Struc_attachment> lsAttach = new List<WebMail_Struc_attachment>();

        string attachPath = WebMail_Utility.GetAttachmentPath(false);
        string folderDir = attachPath + Request.QueryString[q_folderID] + Path.DirectorySeparatorChar;

        if (!Directory.Exists(folderDir))
        {
            lstview1.DataSource = lsAttach;
            lstview1.Visible = false;
            return;
        }
        else
        {
            DirectoryInfo source1 = new DirectoryInfo(folderDir);

            foreach (DirectoryInfo fld in source1.GetDirectories())
            {
                foreach (FileInfo file in fld.GetFiles())
                {
                    lsAttach.Add(new WebMail_Struc_attachment(file.Name,fld.Name, file.Length));
                }
            }
            if (lsAttach.Count > 0)
            {
                lstview1.Visible = true;
            }
            else
            {
                lstview1.Visible = false;
            }
            lstview1.DataSource = lsAttach;
        }
    }
    #endregion

    #region lstview1_ItemCommand
    /// <summary>
    /// Deletes one attachment file on the "Delete" command. Name and group come from the hidden
    /// fields hd1 and hd2; the file is removed only if the folderID directory resolves inside the
    /// attachment path and the file resolves inside that directory, so a group such as "..\\other"
    /// fails the check and nothing is deleted. Any exception is swallowed.
    /// </summary>
    protected void lstview1_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName == "Delete")
        {
            try
            {
                string attachPath = WebMail_Utility.GetAttachmentPath(false);
                string folderName = Request.QueryString[q_folderID];
                string folderDir = attachPath + folderName + Path.DirectorySeparatorChar;
                
                RadListViewItem info = e.ListViewItem;
                HiddenField hf1 = info.FindControl("hd1") as HiddenField;
                HiddenField hf2 = info.FindControl("hd2") as HiddenField;

                string fName = hf1.Value;
                string group = hf2.Value;

               
                string filepath =  folderDir + group + Path.DirectorySeparatorChar + fName;
                if (IsInsideFolder(folderDir, attachPath) && IsInsideFolder(filepath, folderDir) && File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            catch
            {

            }
        }
    }
    #endregion

    #region RadToolBar1_ButtonClick
    /// <summary>
    /// Routes postback toolbar buttons by their Value into SendSaveEmail. Any exception is turned
    /// into a ShowError client script with the message formatted by WebAdmin_Utility.FormatMessage.
    /// </summary>
    protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
    {
        if (!InitUser())
        {
            return;
        }

        try
        {
            this.SendSaveEmail(e.Item.Value);
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion 

    #region GetMailAddressList
    /// <summary>
    /// Parses one recipient field into ls, and into cls when it is not null. Empty entries are
    /// skipped. getEmailArray splits each entry into address and display name; the two
    /// distribution-list marker addresses are expanded into their members by list name. Processing
    /// stops at the first invalid address or exception and returns false: silently for AutoSave,
    /// otherwise lblerror shows exceptionmsg followed by the address and ")".
    /// </summary>
    private bool GetMailAddressList(string[] arr, List<TorlaNorMailAddress> ls, List<WebMail_ContactObjectList> cls, string strProcess, string exceptionmsg)
    {
        for (int i = 0; i < arr.Length; i++)
        {

            if (!string.IsNullOrEmpty(arr[i]))
            {
                string[] str = WebMail_Common_Contact.getEmailArray(arr[i].Trim());
                // Only the address part of the entry is validated here; members returned for an
                // expanded list are added without this check.
                if (WebMail_CommonFunctions.IsValidEmail(str[0]))
                {
                    try
                    {
                        if ("mail@distribution.list".Equals(str[0], StringComparison.OrdinalIgnoreCase))
                        {
                            List<string> emailsFromGroup = WebMail_Common_Contact.GetEmailsFromDistributionList(str[1], objAccount);
                            for (int j = 0; j < emailsFromGroup.Count; j++)
                            {
                                string[] strArr = WebMail_Common_Contact.getEmailArray(emailsFromGroup[j].Trim());

                                // cls gets the same pair as ls but with the arguments in the
                                // opposite order, matching the WebMail_ContactObjectList
                                // constructor.
                                ls.Add(new TorlaNorMailAddress(strArr[0], strArr[1]));
                                if (cls != null)
                                    cls.Add(new WebMail_ContactObjectList(strArr[1], strArr[0]));
                            }
                        }
                        else if ("mail@domain.distribution.list".Equals(str[0], StringComparison.OrdinalIgnoreCase))
                        {
                            List<string> emailsFromDomainGroup = WebMail_Common_Contact.GetEmailsFromDomainDistributionList(str[1], objAccount);
                            for (int k = 0; k < emailsFromDomainGroup.Count; k++)
                            {
                                string[] strArr = WebMail_Common_Contact.getEmailArray(emailsFromDomainGroup[k].Trim());
                                ls.Add(new TorlaNorMailAddress(strArr[0], strArr[1]));
                                if (cls != null)
                                    cls.Add(new WebMail_ContactObjectList(strArr[1], strArr[0]));
                            }
                        }
                        else
                        {
                            ls.Add(new TorlaNorMailAddress(str[0], str[1]));
                            if (cls != null)
                                cls.Add(new WebMail_ContactObjectList(str[1], str[0]));
                        }
                    }
                    catch
                    {
                        //Could not Add Email to Eml File
                        if (strProcess == "AutoSave")
                            return false;
                        else
                        {
                            this.lblerror.Text = exceptionmsg + str[0] + ")";
                            this.lblerror.Visible = true;
                            return false;
                        }
                    }
                }
                else
                {
                    if (strProcess == "AutoSave")
                        return false;
                    else
                    {
                        this.lblerror.Text = exceptionmsg + str[0] + ")";
                        this.lblerror.Visible = true;
                        return false;
                    }
                }
            }
        }
        return true;
    }
    #endregion 

    #region GetMailMessage
    /// <summary>
    /// Builds the outgoing message from the form. Recipients are parsed first, and any failure
    /// returns null before anything else is read. When useSession is true, the parsed recipients
    /// and the trimmed subject are stored in the session under param for AddToContact. It then
    /// reads editor text, priority and the listed attachments, applies the compose format, and adds
    /// X-Mailer, optional read-receipt and Reply-To headers.
    /// </summary>
    private TorlaNorMailMessage GetMailMessage(byte composeFormat, System.Text.Encoding encoding, bool reqReadReceipt, 
        string replyTo, string displayName, string currentUser, 
        string dir, string folderID, bool useSession, string strProcess, string param)
    {
        string strHTML;
        string strPlain;

        string[] strTo = RadComboBox_To.Text.Replace(',', ';').Split(';');
        string[] strCC = RadComboBox_CC.Text.Replace(',', ';').Split(';');
        string[] strBCC = RadComboBox_BCC.Text.Replace(',', ';').Split(';');

        // The sender is the From box text, with the "Webmail Send Disp Name" setting as its
        // display name.
        TorlaNorMailAddress fromAddress = new TorlaNorMailAddress(txtFrom.Text, displayName);
        List<TorlaNorMailAddress> toAddressList = new List<TorlaNorMailAddress>();
        List<TorlaNorMailAddress> ccAddressList = new List<TorlaNorMailAddress>();
        List<TorlaNorMailAddress> bccAddressList = new List<TorlaNorMailAddress>();
        // Null when the session is not used (the SaveDraft path), so GetMailAddressList collects
        // no contact entries.
        List<WebMail_ContactObjectList> mailRecipient = useSession ? new List<WebMail_ContactObjectList>() : null;

        bool flag = GetMailAddressList(strTo, toAddressList, mailRecipient, strProcess, Resources.Translation.ExceptionInvalidEmailAddressForMailTo);
        if (!flag)
        {
            return null;
        }

        flag = GetMailAddressList(strCC, ccAddressList, mailRecipient, strProcess, Resources.Translation.ExceptionInvalidEmailAddressForMailCC);
        if (!flag)
        {
            return null;
        }

        flag = GetMailAddressList(strBCC, bccAddressList, mailRecipient, strProcess, Resources.Translation.ExceptionInvalidEmailAddressForMailBCC);
        if (!flag)
        {
            return null;
        }

        if (useSession)
        {
            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>("MailRecp", mailRecipient, param);
            WebMail_Session.SetSessionRefType<string>("Subject", txtSubject.Text.Trim(), param);
        }

        strPlain = RadEditor1.Text;
        strHTML = RadEditor1.Content;

        // Indexes 3 and 4 are the high and low toggles in the order DisplayToolBar creates them;
        // high wins when both are checked.
        RadToolBarButton btnHigh = RadToolBar1.Items[3] as RadToolBarButton;
        RadToolBarButton btnLow = RadToolBar1.Items[4] as RadToolBarButton;

        MailPriority nMailPriority = MailPriority.Normal;
        if (btnHigh.Checked)
            nMailPriority = MailPriority.High;
        else if (btnLow.Checked)
            nMailPriority = MailPriority.Low;
        else
            nMailPriority = MailPriority.Normal;

        #region ATTACHMENT
        List<TorlaNorAttachment> attachList = new List<TorlaNorAttachment>();
        List<string> filenameList = new List<string>();
        // Built from the user and service directory passed in, which Timer1_Tick captured on the
        // request thread before starting the auto-save delegate.
        string strAttachmentPath = WebMail_Utility.GetAttachmentPath(currentUser, dir);
        string strFolderPath = strAttachmentPath + folderID + Path.DirectorySeparatorChar;
        string strFileName ="";
        if (lstview1.Items.Count > 0)
        {
            for (int i = 0; i < lstview1.Items.Count; i++)
            {
                TorlaNorAttachment attach = null;

                RadListViewDataItem info = lstview1.Items[i];
                // Each list item's data keys give the file name and the subfolder it sits in.
                string onlyFilename = info.GetDataKeyValue("fileName").ToString();
                string folderName = info.GetDataKeyValue("folderName").ToString();
                // Round-trips the name through ASCII: any non-ASCII character comes back as "?",
                // so the two strings differ exactly when the name has non-ASCII characters.
                // Example: "résumé.pdf" becomes "r?sum?.pdf".
                strFileName = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(onlyFilename));

                string fileFullPath = strFolderPath + folderName + Path.DirectorySeparatorChar + onlyFilename;

                // A missing subfolder is recreated; the item is still skipped by the existence
                // check below, since the file cannot be in a new empty folder.
                if (!Directory.Exists(strFolderPath + folderName))
                {
                    if (!Directory.Exists(strFolderPath))
                        Directory.CreateDirectory(strFolderPath);
                    Directory.CreateDirectory(strFolderPath + folderName);
                }
                if (File.Exists(fileFullPath))
                {
                    // Non-ASCII names are written as RFC 2047 encoded-words ("=?utf-8?B?...?=")
                    // holding the base64 of the UTF-8 name, in Name, the Content-Type name and the
                    // Content-Disposition filename, with content type text/plain. ASCII names are
                    // used as is and get a type from their extension.
                    if (onlyFilename != strFileName)
                    {
                        attach = new TorlaNorAttachment(onlyFilename, "text/plain");

                        UTF8Encoding utf8enc = new UTF8Encoding();

                        string atachment = Convert.ToBase64String(utf8enc.GetBytes(onlyFilename), Base64FormattingOptions.InsertLineBreaks);
                        attach.Name = string.Format("=?utf-8?B?{0}?=", atachment);
                        attach.ContentType_Name = string.Format("=?utf-8?B?{0}?=", atachment);
                        attach.ContentDisposition_FileName = string.Format("=?utf-8?B?{0}?=", atachment);
                    }
                    else
                    {
                        attach = new TorlaNorAttachment(onlyFilename, this.GetContentType(System.IO.Path.GetExtension(onlyFilename)));

                        attach.ContentType_Name = onlyFilename;
                        attach.ContentDisposition_FileName = onlyFilename;
                    }

                    if (attach != null)
                    {
                        // Every file is marked with disposition "attachment"; the full path goes
                        // to filenameList in the same position as the attachment in attachList.
                        attach.ContentDisposition_DispositionType = "attachment";
                        attach.TransferEncoding = this.GetTransferEncoding(System.IO.Path.GetExtension(onlyFilename));
                        attachList.Add(attach);
                        filenameList.Add(fileFullPath);
                    }
                }
            }
        }
        #endregion

        // Plain-text mode: the HTML part is dropped and one space right after each newline is
        // removed, e.g. "line1\n line2" becomes "line1\nline2".
        if (composeFormat == 1)
        {
            strHTML = null;
            if (!string.IsNullOrEmpty(strPlain))
            {
                StringBuilder sb = new StringBuilder(strPlain);
                sb = sb.Replace("\n ", "\n");
                strPlain = sb.ToString();
            }
        }
        TorlaNorMailMessage newMail = new TorlaNorMailMessage(fromAddress, toAddressList, ccAddressList, bccAddressList,
            txtSubject.Text, nMailPriority,
            strPlain, strHTML, attachList, filenameList);

        // Added to every message built here, drafts included.
        newMail.AddHeaderFieldAtBottom("X-Mailer", "TorlaNor! 5 Webmail");
        newMail.BodyEncoding = encoding;

        // Add Read Receipt
        if (reqReadReceipt)
        {
            // Disposition-Notification-To: "displayName" <emailAddress>
            string strHeaderValue = fromAddress.DisplayName;
            string strEmail = fromAddress.Address;
            string receiptHeaderValue = string.Format("\"{0}\" <{1}>", strHeaderValue, strEmail);
            if (string.IsNullOrEmpty(strHeaderValue))
            {
                receiptHeaderValue = string.Format("\"{0}\" <{1}>", strEmail, strEmail);
            }
            newMail.AddHeaderFieldAtBottom("Disposition-Notification-To", receiptHeaderValue);
        }

        // Add the Reply-To header if defined.
        if (!string.IsNullOrEmpty(replyTo))
        {
            // Reply-To comes from the "Webmail Send Reply To" setting, not from the form.
            newMail.AddHeaderFieldAtBottom("Reply-To", replyTo);
        }

        return newMail;
    }
    #endregion 

    #region SendSaveEmail
    /// <summary>
    /// Send Or SaveEmail
    /// </summary>
    public void SendSaveEmail(string strProcess)
    {
        // Entry point for "Send", "Save as Draft", "AutoSave" and "SaveNClose"; any other value
        // builds the message and then does nothing with it. The impersonation parameter doubles as
        // the session key under which recipients and subject are stored.
        string strUsernameDomainPwd = this.GetImpersonateParam();
        string strFolderID = Request.QueryString[q_folderID];
        string strMailID = Request.QueryString[q_mailID];
        string strType = Request.QueryString[q_type];
        string strUsername = base.GetUserName();
        string strFolderDec = base.GetMailFolder(true);


        string strCurrentUser = User.Identity.Name;
        string strDir = WebAdmin_Config.TorlaNorServiceDirectory;
        byte composeFormat = this.GetSetting<byte>("Webmail Comp Format", 2);
        byte nSourceCharset = 6;
        System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(WebAdmin_Setting.GetEncoding(nSourceCharset));
        bool reqReadReceipt = this.GetSetting<bool>("Webmail RRcpt Req For RR", false);
        string strReplyTo = this.GetSetting<string>("Webmail Send Reply To", null);
        string strDisplayName = this.GetSetting<string>("Webmail Send Disp Name", null);
        // A null message means an address failed to parse; for every process except AutoSave the
        // error label was already set.
        TorlaNorMailMessage newMail = GetMailMessage(composeFormat, encoding, reqReadReceipt,
                strReplyTo, strDisplayName, strCurrentUser, strDir, strFolderID, true, strProcess, strUsernameDomainPwd);
        if (newMail == null)
            return;

        if (strProcess == "Send")
        {
            // Sending needs at least one recipient in To, CC or BCC; drafts may be saved with
            // none.
            if ((newMail.To.Count == 0) && (newMail.CC.Count == 0) && (newMail.BCC.Count == 0))
            {
                lblerror.Text = Resources.Translation.ExceptionProceedCantUntilRecipient;
                lblerror.Visible = true;
                return;
            }

            // If requested then store the message in the Sent Items folder.
            SaveToSentItems(newMail);

            // SaveToSentItems marks its copy as read before storing it; the flag is set back to
            // unread here so the queued copies carry an unread message. Errors while saving are
            // logged inside that method and do not stop the send.
            newMail.Unread = true;
            bool flagUnread = newMail.Unread;

            // Writes the queue files; attachments were added by file path, so this runs before the
            // attachment folder is removed below.
            DeliverToRecipients(newMail);

            // Removes this compose's whole attachment folder once the message has been queued.
            this.CleanUpAttachments(strCurrentUser ,strDir, strFolderID);

            if (!string.IsNullOrEmpty(strType))
            {
                // Sending an opened draft deletes that draft from the folder GetMailFolder names;
                // any failure is ignored.
                if (strType.Equals("draftopen", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(strMailID))
                {
                    try
                    {
                        objFolder = objAccount.GetFolder<TorlaNorMailBase>(strFolderDec);
                        objFolder.DeleteItem(strMailID);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (strType.Equals("reply", StringComparison.OrdinalIgnoreCase) || strType.Equals("reply to all", StringComparison.OrdinalIgnoreCase))
                {
                    // Flags the source message as replied or forwarded. Only replies may add
                    // recipients to the address book, using the list stored in the session by
                    // GetMailMessage above.
                    SetMailAs("REPLIED");
                    if (this.GetSetting<bool>("Webmail Send Auto Add To Addr Book", false))
                    {
                        AddToContact();
                    }
                }
                if (strType.Equals("forward", StringComparison.OrdinalIgnoreCase) || strType.Equals("forward as attachment", StringComparison.OrdinalIgnoreCase))
                {
                    SetMailAs("FORWARDED");
                }

            }

            // Any auto-saved copy of this compose, found through the .draft file, is deleted after
            // sending.
            List<string> uidls = GetAutoSaveDraftID(strCurrentUser, strDir, strFolderID);
            if (uidls.Count > 0)
            {
                DeleteAutoSaveDraft(uidls);
            }

            // Navigates away through an AJAX redirect, keeping the impersonation parameters when
            // present.
            if (string.IsNullOrEmpty(strUsernameDomainPwd))
                RadAjaxManager1.Redirect("ContactList1.aspx");
            else
                RadAjaxManager1.Redirect("ContactList1.aspx?" + strUsernameDomainPwd);
        }
        else if (strProcess == "Save as Draft" || strProcess == "AutoSave" || strProcess == "SaveNClose")
        {
            // All draft modes go through ProcessDraft, which differs only in what happens after
            // the draft is stored.
            ProcessDraft(newMail, strProcess, strCurrentUser, strDir, strFolderID, strUsername, strFolderDec, strMailID);
        }
    }
    #endregion 

    #region SaveDraft
    /// <summary>
    /// Auto-save path run from the timer delegate: builds the message without session storage and,
    /// if every address parsed, hands it to ProcessDraft. An unparseable address skips the save
    /// silently.
    /// </summary>
    private void SaveDraft(byte composeFormat, System.Text.Encoding encoding, bool reqReadReceipt,
        string replyTo, string displayName,
        string currentUser, string dir, string folderID,
        string username, string folderdec, string mailID, string strProcess)
    {
        TorlaNorMailMessage newMail = GetMailMessage(composeFormat, encoding, reqReadReceipt,
                replyTo, displayName,
                currentUser, dir, folderID, false, strProcess, null);
        if (newMail != null)
        {
            ProcessDraft(newMail, strProcess, currentUser, dir, folderID, username, folderdec, mailID);
        }
    }
    #endregion

    #region Clean Up Attachment
    /// <summary>
    /// Deletes the folderID directory and everything in it, but only when that directory resolves
    /// inside the attachment path; any error is swallowed.
    /// </summary>
    private void CleanUpAttachments(string currentUser, string dir, string folderID)
    {
        try
        {
            string strAttachmentPath = WebMail_Utility.GetAttachmentPath(currentUser, dir);

            string strFolderDir = strAttachmentPath + folderID + Path.DirectorySeparatorChar;
            if (IsInsideFolder(strFolderDir, strAttachmentPath) && Directory.Exists(strFolderDir))
            {
                Directory.Delete(strFolderDir, true);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// Makes both paths absolute, resolving "..", and gives the base a trailing separator so a
    /// sibling with a longer name is not counted inside. Example: base "C:\att\ab" with path
    /// "C:\att\abc\f" gives false, while "C:\att\ab\x\..\f" gives true. The comparison ignores
    /// case; an empty base means the current directory.
    /// </summary>
    private static bool IsInsideFolder(string path, string baseFolder)
    {
        string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
        if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            fullBase += Path.DirectorySeparatorChar;
        }
        string fullPath = Path.GetFullPath(path);
        return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
    }
    #endregion 

    #region Deliver to Recipients
    /// <summary>
    /// Splits all recipients by domain and queues one job for the local group and one for the
    /// others; each group is skipped when it is empty.
    /// </summary>
    private void DeliverToRecipients(TorlaNorMailMessage newMail)
    {
        List<string> lsLocalUsers = new List<string>();
        List<string> lsNonLocalUsers = new List<string>();

        List<string> failLocalList = new List<string>(); // List of failed users (local)
        List<string> failNonLocalList = new List<string>(); // List of failed users (non-local)

        GetRecipients(newMail.To, newMail.CC, newMail.BCC, lsLocalUsers, lsNonLocalUsers);

        DeliverToLocalRecipients(lsLocalUsers, newMail, failLocalList);
        DeliverToNonLocalRecipients(lsNonLocalUsers, newMail, failNonLocalList);
    }

    /// <summary>
    /// Deliver To Local Recipients
    /// </summary>
    private void DeliverToLocalRecipients(List<string> localUsers, TorlaNorMailMessage newMail, List<string> failLocalList)
    {
        if (localUsers == null)
        {
            return;
        }
        if (localUsers.Count < 1)
        {
            return;
        }

        byte nPriority = (byte)2;
        string strFileName = TorlaNorUtils.GenerateUniqueID();
        string strMailsPath = WebAdmin_Config.TorlaNorSMTPQueueDirectory;
        // Writes the whole message as the queue's data file, named with a prefix, the unique ID
        // and ".DAT"; the job file saved below uses the same ID.
        newMail.SaveToMIMEFile(Path.Combine(strMailsPath, String.Format("{0}{1}.{2}", "LIN", strFileName, "DAT")));

        // Maps mail priority to job priority: high gives 3, low gives 1, and normal keeps 2.
        switch (newMail.Priority)
        {
            case MailPriority.High:
                nPriority = 3;
                break;
            case MailPriority.Low:
                nPriority = 1;
                break;
        }

        string strSender = newMail.From.Address;
        // The job lists only the local recipients, has the flag true, originates from the loopback
        // address, and gets the sender's full address as its last argument.
        TorlaNorSMTPJob objJob = new TorlaNorSMTPJob(strSender, localUsers, nPriority, string.Empty, DateTime.MinValue, true, System.Net.IPAddress.Loopback, newMail.From.Address);
        objJob.SaveJobFile(strFileName, strMailsPath);
    }

    /// <summary>
    /// Deliver To Non-local Recipients
    /// </summary>
    private void DeliverToNonLocalRecipients(List<string> nonlocalUsers, TorlaNorMailMessage newMail, List<string> failNonLocalList)
    {
        if (nonlocalUsers == null)
        {
            return;
        }

        if (nonlocalUsers.Count < 1)
        {
            return;
        }

        byte nPriority = (byte)2;
        string strFileName = TorlaNorUtils.GenerateUniqueID();
        string strMailsPath = WebAdmin_Config.TorlaNorSMTPQueueDirectory;
        // Same steps as the local case but with a different file prefix, the flag false, and the
        // sender's host instead of the full address as the last argument.
        newMail.SaveToMIMEFile(Path.Combine(strMailsPath, String.Format("{0}{1}.{2}", "EOU", strFileName, "DAT")));

        switch (newMail.Priority)
        {
            case MailPriority.High:
                nPriority = 3;
                break;
            case MailPriority.Low:
                nPriority = 1;
                break;
        }

        string strSender = newMail.From.Address;
        TorlaNorSMTPJob objJob = new TorlaNorSMTPJob(strSender, nonlocalUsers, nPriority, string.Empty, DateTime.MinValue, false, System.Net.IPAddress.Loopback, newMail.From.Host);
        objJob.SaveJobFile(strFileName, strMailsPath);
    }

    /// <summary>
    /// Classifies every To, CC and BCC address with IsRecipientLocal, in that order and without
    /// removing duplicates; BCC addresses are queued like any other.
    /// </summary>
    private void GetRecipients(List<TorlaNorMailAddress> toList, List<TorlaNorMailAddress> ccList, List<TorlaNorMailAddress> bccList,
        List<string> localUsers, List<string> nonlocalUsers)
    {
        string strUsernameDomainPwd = this.GetImpersonateParam();

        for (int i = 0; i < toList.Count; i++)
        {
            if (IsRecipientLocal(toList[i].Address))
                localUsers.Add(toList[i].Address);
            else
                nonlocalUsers.Add(toList[i].Address);
        }

        for (int i = 0; i < ccList.Count; i++)
        {
            if (IsRecipientLocal(ccList[i].Address))
                localUsers.Add(ccList[i].Address);
            else
                nonlocalUsers.Add(ccList[i].Address);
        }

        for (int i = 0; i < bccList.Count; i++)
        {
            if (IsRecipientLocal(bccList[i].Address))
                localUsers.Add(bccList[i].Address);
            else
                nonlocalUsers.Add(bccList[i].Address);
        }
    }

    /// <summary>
    /// An address that fails to parse counts as non-local; otherwise it is local when its host is a
    /// domain known to the server configuration.
    /// </summary>
    private bool IsRecipientLocal(string recipient)
    {
        MailAddress ma = null;

        if (!TorlaNorUtils.IsValidEmailAddress(recipient, ref ma))
        {
            return false;
        }

        TorlaNorDomainBase objDomain = WebAdmin_Config.ConfigManager.GetDomain(ma.Host);
        if (objDomain != null) // Domain found in our system. If the domain is preauth, the result can be another user.
        {
            return true;
        }

        return false;
    }
    #endregion 

    #region GetMailHeader
    /// <summary>
    /// Builds the HTML block placed above a quoted message: From, Sent, To, then Cc and Bcc only
    /// when not empty, then the subject or a no-subject label, followed by two line breaks.
    /// </summary>
    private string GetMailHeader(TorlaNorMailBase objMail)
    {
        string strUsernameDomainPwd = this.GetImpersonateParam();

        StringBuilder strMsg = new StringBuilder();
        string strTO = WebMail_Common_Mail.getEmailAddressTo(objMail.To, true, false, strUsernameDomainPwd);
        string strCC = WebMail_Common_Mail.getEmailAddressTo(objMail.CC, true, false, strUsernameDomainPwd);
        string strBCC = WebMail_Common_Mail.getEmailAddressTo(objMail.BCC, true, false, strUsernameDomainPwd);

        strMsg.Append(Resources.Translation.GeneralLbSvr_From + WebMail_Common_Mail.getEmailAddressFrom(objMail.From, false, strUsernameDomainPwd));
        strMsg.Append("<br />" + Resources.Translation.GeneralLbSvr_Sent + " " + objMail.SendDateTime);
        strMsg.Append("<br />" + Resources.Translation.GeneralLbSvr_To + " " + strTO);
        if (!string.IsNullOrEmpty(strCC))
            strMsg.Append("<br />" + Resources.Translation.GeneralLbSvr_Cc + " " + strCC);
        if (!string.IsNullOrEmpty(strBCC))
            strMsg.Append("<br />" + Resources.Translation.GeneralLbSvr_Bcc + " " + strBCC);
        if (string.IsNullOrEmpty(objMail.Subject))
            strMsg.Append("<br />" + Resources.Translation.ComposePgSubjectNoSubject + " <br /><br />");
        else
            strMsg.Append("<br />" + Resources.Translation.GeneralLbSvr_Subject + " " + objMail.Subject + "<br /><br />");

        return strMsg.ToString();
    }
    #endregion 

    #region GetResultMatch
    private List<string> GetResultMatch(List<string> lst, string prefixText)
    {
        List<string> retlist = new List<string>();

        for (int i = 0; i < lst.Count; i++)
        {
            int n = lst[i].IndexOf(prefixText);
            if (n >= 0)
            {
                retlist.Add(lst[i]);
            }
        }

        return retlist;
    }
    #endregion

    #region ContentType & Base64
    /// <summary>
    /// Maps a file extension, compared in lower case, to a MIME type. An empty or unknown extension
    /// gives application/octet-stream; e.g. ".PDF" gives application/pdf and ".docx" gives
    /// octet-stream.
    /// </summary>
    private string GetContentType(string strExt)
    {
        if (string.IsNullOrEmpty(strExt))
        {
            return "application/octet-stream";
        }

        string strEXT = strExt.ToLower();
        switch (strEXT)
        {
            case ".pdf":
                return "application/pdf";
            case ".rtf":
                return "application/rtf";
            case ".zip":
                return "application/zip";
            case ".gif":
                return "image/gif";
            case ".bmp":
            case ".jpg":
            case ".jpeg":
                return "image/jpeg";
            case ".tiff":
                return "image/tiff";
            case ".htm":
            case ".html":
                return "text/html";
            case ".txt":
                return "text/plain";
            case ".xml":
                return "text/xml";
            case ".eml":
                return "message/rfc822";
            case ".vcf":
                return "text/x-vcard";
            default:
                break;
        }

        return "application/octet-stream";
    }

    /// <summary>
    /// GetTransferEncoding
    /// </summary>
    /// <param name="strExt"></param>
    /// <returns></returns>
    private TransferEncoding GetTransferEncoding(string strExt)
    {
        // Only ".txt" and ".vcf", as passed, are sent as 7-bit; every other extension, including
        // none, is sent as base64.
        if (strExt == ".txt" || strExt == ".vcf")
        {
            return TransferEncoding.SevenBit;
        }
        return TransferEncoding.Base64;
    }
    #endregion

    #region Delete AutoSave Draft
    /// <summary>
    /// Delete AutoSave Draft
    /// </summary>
    private void DeleteAutoSaveDraft(List<string> uidls)
    {
        // Deletes the listed UIDs from Drafts in one call; a null or empty list does nothing and
        // any error is ignored.
        try
        {
            ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorMailBase>("Drafts");
            if (uidls != null && uidls.Count > 0)
            {
                objFolder.DeleteItem(uidls);
            }

        }
        catch (Exception)
        {

        }
    }
    #endregion

    #region Advanced Options
    /// <summary>
    /// Get Dropdown list result of the compose format option (HTML/Plain Text)
    /// </summary>
    /// <returns></returns>
    private byte GetComposeFormat()
    {
        // Falls back to 2 without an account, the same default the setting lookup uses.
        if (objAccount == null)
        {
            return 2;
        }
        byte result = this.GetSetting<byte>("Webmail Comp Format", 2);
        return result;
    }

    /// <summary>
    /// Get Compose Save Draft Frequency
    /// </summary>
    private void SetSaveDraftFre()
    {
        if (objAccount == null)
        {
            return;
        }
        // The setting is in minutes: e.g. 2 gives 120000 ms, and the byte maximum 255 gives
        // 15300000 ms. A value of 0 leaves the timer's interval as it was.
        byte result = this.GetSetting<byte>("Webmail Comp Save Draft Fre", 2);
        if (result > 0)
        {
            Timer1.Interval = result * 60 * 1000;
        }
    }

    private void SetSignature(byte composeFormat)
    {
        if (objAccount == null)
        {
            return;
        }
        // The signature follows two line breaks; in plain-text mode it is first reduced to text
        // through the editor. It becomes the editor's starting content, which replies and forwards
        // then append to.
        string signature = this.GetSetting<string>("Webmail Sign Text", null);
        if (!string.IsNullOrEmpty(signature))
        {
            if (composeFormat == 1)
            {
                RadEditor1.Content = "<br /><br />" + GetTextFromHTML(signature);
            }
            else
            {
                RadEditor1.Content = "<br /><br />" + signature;
            }
        }
    }

    /// <summary>
    /// Append the original message below the current editor content
    /// </summary>
    private void SetMessageBody(TorlaNorMailBase objMail, byte composeFormat)
    {
        // The current content is read first because GetTextFromHTML overwrites the editor; the
        // final assignment restores it with the quote appended: existing content, two breaks, a
        // rule, the header from GetMailHeader, then the body chosen by the same rule as in
        // SetDraftOpen.
        string strContent = RadEditor1.Content;
        string strBody;

        if (string.IsNullOrEmpty(objMail.BodyHTML))
        {
            strBody = WebMail_Utility.NormalizeToHTML(objMail.BodyPlain);
        }
        else if (composeFormat == 1)
        {
            strBody = GetTextFromHTML(objMail.BodyHTML);
        }
        else
        {
            strBody = objMail.BodyHTML;
        }

        RadEditor1.Content = strContent + "<br /><br /><hr />" + GetMailHeader(objMail) + strBody;
    }

    /// <summary>
    /// Set mail as "REPLIED"/"FORWARDED"
    /// </summary>
    private void SetMailAs(string attributeName)
    {
        // Sets the named attribute to "SET" on the source message given by id in the current mail
        // folder; nothing happens without an account, attribute name or id. Storage-engine
        // exceptions are ignored, so the send still completes.
        if (objAccount == null || string.IsNullOrEmpty(attributeName))
        {
            return;
        }

        string strMailID = Request.QueryString[q_mailID];
        if (!string.IsNullOrEmpty(strMailID))
        {
            objFolder = objAccount.GetFolder<TorlaNorMailBase>(base.GetMailFolder(true));
            if (objFolder != null)
            {
                System.Collections.Specialized.NameValueCollection attributes = new System.Collections.Specialized.NameValueCollection();
                attributes.Add(attributeName, "SET");

                List<string> uidls=new List<string>();
                uidls.Add(strMailID);
                try
                {
                    objFolder.ChangeAttribute(uidls, attributes);
                }
                catch (StorageEngineApi.StorageEngineException)
                {
                }
            }
        }
    }

    private void AddToContact()
    {
        // Adds each recipient of the sent mail to "Personal Address Book" unless IsInContactList
        // already finds it. The list comes from the session key MailRecp, stored by GetMailMessage
        // under the same impersonation parameter; without it nothing happens. A recipient without
        // a name is stored with the address as its name. Any error is logged and ends the loop.
        string strUsernameDomainPwd = this.GetImpersonateParam();

        List<WebMail_ContactObjectList> toAdd = new List<WebMail_ContactObjectList>();
        List<WebMail_ContactObjectList> mailRecp = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>("MailRecp", strUsernameDomainPwd);
        if (mailRecp == null)
        {
            return;
        }

        try
        {
            ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorContactBase>("Personal Address Book");
            bool flagPublish = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, objFolder, GetUserName()));
            }
            for (int i = 0; i < mailRecp.Count; i++)
            {
                if (!WebMail_Common_Contact.IsInContactList(objAccount, mailRecp[i].Name, mailRecp[i].Email))
                {
                    string strFullName;
                    string strFirst = null;
                    string strMiddle = null;
                    string strLast = null;
                    if (string.IsNullOrEmpty(mailRecp[i].Name))
                    {
                        toAdd.Add(new WebMail_ContactObjectList(mailRecp[i].Email, mailRecp[i].Email));
                        strFullName = mailRecp[i].Email;
                    }
                    else
                    {
                        toAdd.Add(mailRecp[i]);
                        strFullName = mailRecp[i].Name;
                    }

                    // Splits the full name into first, middle and last parts; each is trimmed, or
                    // left null when empty.
                    WebMail_Common_Contact.GetNamesData(strFullName, out strFirst, out strMiddle, out strLast);

                    TorlaNorPersonName objPersonName = new TorlaNorPersonName();
                    objPersonName.NameFull = strFullName;
                    objPersonName.NameFirst = string.IsNullOrEmpty(strFirst) ? null : strFirst.Trim();
                    objPersonName.NameMiddle = string.IsNullOrEmpty(strMiddle) ? null : strMiddle.Trim();
                    objPersonName.NameLast = string.IsNullOrEmpty(strLast) ? null : strLast.Trim();

                    TorlaNorPersonalInfoContact objPersonalInfo = new TorlaNorPersonalInfoContact();
                    List<string> emailList = new List<string>();
                    if (!string.IsNullOrEmpty(mailRecp[i].Email))
                    {
                        emailList.Add(mailRecp[i].Email);
                    }
                    objPersonalInfo.Name = objPersonName;
                    objPersonalInfo.Emails = emailList;

                    // Home and business sections each get an empty address object.
                    TorlaNorHomeInfo objHomeInfo = new TorlaNorHomeInfo();
                    TorlaNorPhysicalAddress objHomeAddress = new TorlaNorPhysicalAddress();
                    objHomeInfo.Address = objHomeAddress;

                    TorlaNorBusinessInfo objBusinessInfo = new TorlaNorBusinessInfo();
                    TorlaNorPhysicalAddress objBusinessAddress = new TorlaNorPhysicalAddress();
                    objBusinessInfo.Address = objBusinessAddress;

                    TorlaNorContactBase newContact = WebMail_Common_Contact.AddContact(
                        objPersonalInfo,
                        objHomeInfo,
                        objBusinessInfo,
                        new List<string>()
                        );

                    if (newContact != null)
                    {
                        // The contact is published to LDAP only after the folder returned a UID,
                        // with the domain's publish setting passed as a flag.
                        string strUID = objFolder.AddItem(newContact);
                        if (!string.IsNullOrEmpty(strUID))
                        {
                            WebMail_Common_Contact.AddContactToLDAP(objAccount, newContact as TorlaNorContact, flagPublish);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Global.LogError(ex);
        }
    }
    #endregion

    #region SaveToSentItems
    private void SaveToSentItems(TorlaNorMailMessage newMail)
    {
        // If the option is set to not save the message in Sent items then return.
        try
        {
            // Does nothing unless "Webmail Send Save To Sent Items" is on. The message is marked
            // as read before being stored. A missing folder or empty UID is raised as an
            // exception, then logged with the user name and kept in Session["LastError"]; the
            // caller carries on with delivery.
            if (!this.GetSetting<bool>("Webmail Send Save To Sent Items", false))
            {
                return;
            }

            ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorMailBase>("Sent Items");
            if (objFolder == null)
            {
                throw new Exception(Resources.Translation.ExceptionSendItemsFolderNotFound);
            }
            newMail.Unread = false;
            bool flagMsgUnread = newMail.Unread;

            // Deliver to the Sent Items Folder
            if (String.IsNullOrEmpty(objFolder.AddItem(newMail)))
            {
                throw new Exception(Resources.Translation.ExceptionAddMailToSentItemsFolder);
            }
        }
        catch (Exception ex)
        {
            // Add the Log
            Global.LogError(ex.Message, base.GetUserName());
            Session["LastError"] = ex;
        }
    }
    #endregion

    #region GetTextFromHTML
    private string GetTextFromHTML(string html)
    {
        // Uses the editor as an HTML-to-text converter: setting Content and then reading Text
        // gives the text, which NormalizeToHTML turns back into HTML. The editor is left holding
        // the input HTML, so every caller sets Content again afterwards.
        RadEditor1.Content = html;

        string strMessage = WebMail_Utility.NormalizeToHTML(RadEditor1.Text);

        return strMessage;
    }
    #endregion 

    #region Process Draft
    /// <summary>
    /// Stores newMail as a new draft, then removes older copies: the draft the compose was opened
    /// from, when folderdec is Drafts and mailID is set, and any auto-saved draft named in the
    /// .draft file. Explicit saves then delete the attachment folder and tell the client to close,
    /// using OnClientSubmitPreview when openCompose is "1". Auto-saves record the new UID instead,
    /// so the next save or send removes it. Errors are logged with the user name.
    /// </summary>
    private void ProcessDraft(TorlaNorMailMessage newMail, string strProcess, string currentUser, string dir, string folderID,
        string username, string folderdec, string mailID)
    {
        try
        {
            ITorlaNorFolder objFolder = objAccount.GetFolder<TorlaNorMailBase>("Drafts");
            if (objFolder == null)
            {
                throw new Exception(Resources.Translation.ExceptionDraftFolderNotFound);
            }
            string uid = objFolder.AddItem(newMail);
            if (string.IsNullOrEmpty(uid))
            {
                throw new Exception(Resources.Translation.ExceptionDraftUnableAddTheMailToTheDrafts);
            }

            else
            {
                // Repeated saves of the same compose repeat this delete of the opened draft; its
                // errors are ignored.
                if ("Drafts".Equals(folderdec, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(mailID))
                {
                    try
                    {
                        objFolder.DeleteItem(mailID);
                    }
                    catch (Exception)
                    { }
                }

            }

            List<string> uidls = GetAutoSaveDraftID(currentUser, dir, folderID);
            if (uidls.Count > 0)
            {
                DeleteAutoSaveDraft(uidls);
            }

            if (strProcess == "Save as Draft" || strProcess == "SaveNClose")
            {
                this.CleanUpAttachments(currentUser, dir, folderID);
                if (Request.QueryString[q_openCompose] != "1")
                    RadAjaxManager1.ResponseScripts.Add("OnClientSubmit(true);");
                else
                    RadAjaxManager1.ResponseScripts.Add("OnClientSubmitPreview(true);");
            }
            else
            {
                // Example: an auto-save stores draft U1 and records it; the next auto-save stores
                // U2, deletes U1 through the file, and records U2.
                SetAutoSaveDraftID(newMail.UID, currentUser, dir, folderID);
            }
        }
        catch (Exception ex)
        {
            // Add the Log
            Global.LogError(ex.ToString(), username);
        }
    }
    #endregion 

    #region GetSetting
    /// <summary>
    /// Returns retval only when there is no account or the field name is empty; otherwise the
    /// setting field's EffectiveValue is returned and retval is not used.
    /// </summary>
    private T GetSetting<T>(string fieldname, T retval)
    {
        if ((objAccount == null) || string.IsNullOrEmpty(fieldname))
        {
            return retval;
        }

        TorlaNorSettingField<T> result = objAccount.Settings.GetSettingField<T>(fieldname);
        return result.EffectiveValue;
    }
    #endregion

    #region AutoSave UUID
    /// <summary>
    /// SetAutoSaveDraftID
    /// </summary>
    /// <param name="draftID"></param>
    /// <param name="currentUser"></param>
    /// <param name="dir"></param>
    /// <param name="folderID"></param>
    private void SetAutoSaveDraftID(string draftID, string currentUser, string dir, string folderID)
    {
        // Creates the attachment path if needed and writes draftID plus a newline to the file
        // named by the attachment path, folderID and ".draft". FileMode.Create truncates, so the
        // file holds only the latest ID. Write errors are swallowed.
        string sessionID = currentUser + folderID;
        lock (sessionID)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            string attachmentPath = WebMail_Utility.GetAttachmentPath(currentUser, dir);

            if (!Directory.Exists(attachmentPath))
            {
                Directory.CreateDirectory(attachmentPath);
            }

            string draftPath = attachmentPath + folderID + ".draft";

            try
            {
                fs = new FileStream(draftPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                sw = new StreamWriter(fs);

                sw.Write(draftID + sw.NewLine);
            }
            catch { }
            finally
            {
                if (sw != null) sw.Close();
                if (fs != null) fs.Close();
            }
        }
    }

    /// <summary>
    /// GetAutoSaveDraftID
    /// </summary>
    /// <param name="currentUser"></param>
    /// <param name="dir"></param>
    /// <param name="folderID"></param>
    /// <returns></returns>
    private List<string> GetAutoSaveDraftID(string currentUser, string dir, string folderID)
    {
        // Reads every line of the same .draft file into the list. A missing file throws on open,
        // which is caught and gives an empty list; callers check Count before deleting anything.
        string sessionID = currentUser + folderID;
        List<string> uidls = new List<string>();
        lock (sessionID)
        {
            FileStream fs = null;
            StreamReader sr = null;

            string attachmentPath = WebMail_Utility.GetAttachmentPath(currentUser, dir);
            string draftPath = attachmentPath + folderID + ".draft";
            try
            {
                fs = new FileStream(draftPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sr = new StreamReader(fs);

                while (!sr.EndOfStream)
                {
                    string read = sr.ReadLine();
                    uidls.Add(read);
                }
            }
            catch { }
            finally
            {
                if (sr != null) sr.Close();
                if (fs != null) fs.Close();
            }
        }
        return uidls;
    }
    #endregion
}
