/*
 * Shows one stored mail message. On the first request the page checks access, sets the page info,
 * works out the mailbox folder from the query string and session, and then calls ViewMessage. An
 * Ajax request fills the header labels, body, priority row and attachment list. If a pre-rendered
 * .htm file exists for the message, it is shown in place of the body; otherwise the message
 * attributes are read through corMailboxMgr and AttachmentInfo lists the entries of the message's
 * zip archive. Any failure on the Ajax path hides the toolbar and shows a generic error label.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Win32;
using System.Security.Cryptography;

using Telerik.Web.UI;

using StorageEngineApi;
using CommonFile;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

using SharpMimeTools;
using SMTP;

/// <summary>
/// Summary description for Open.
/// </summary>
public partial class WebMail_Open : System.Web.UI.Page
{
    // ------------------------- RadScriptBlock1
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    // ----------------------- RadToolBar1
    protected Telerik.Web.UI.RadToolBar RadToolBar1;
    // ------------------------- table5
    protected System.Web.UI.HtmlControls.HtmlGenericControl table5;
    // --------------------------- errflag
    protected System.Web.UI.HtmlControls.HtmlInputHidden errflag;
    // ------------------------ RadAjaxManager1
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    /// <summary>
    /// Builds its result into the page's controls rather than returning anything. A missing session
    /// key such as UserFolderRSS or AccountID throws on ToString and lands in the outer catch.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        try
        {
            // get parameters for RSS feed
            StringBuilder StrRSSLink = new StringBuilder();
            // Picks the folder for the pre-rendered view. For the RSS or WBXML inbox it is that
            // session folder plus InboxStyle; for any other mailbox it is MboxFile with
            // "_RSSFiles" appended. For example, UserFolderRSS "u/rss" with MboxFile "u/rss/Inbox"
            // gives "u/rss/" + InboxStyle + "/" + MsgUID + ".htm".
            if (this.MboxFile == this.Session["UserFolderRSS"].ToString() + "/Inbox")
                StrRSSLink.Append(this.Session["UserFolderRSS"].ToString() + "/" + this.InboxStyle);
            else if (this.MboxFile == this.Session["UserFolderWBXML"].ToString() + "/Inbox")
                StrRSSLink.Append(this.Session["UserFolderWBXML"].ToString() + "/" + this.InboxStyle);
            else
                StrRSSLink.Append(this.MboxFile + "_RSSFiles");
            StrRSSLink.Append("/" + this.MsgUID + ".htm");

            // MapPath turns the virtual path into a disk path for the existence test. When the
            // file exists, the method returns early and no message attributes are read.
            if (File.Exists(Server.MapPath(StrRSSLink.ToString())))
            {
                HtmlGenericControl imgattch = new HtmlGenericControl("img");
                imgattch.Attributes.Add("src", StrRSSLink.ToString() + "?Type=MsgView&MessageUID=" + this.MsgUID);

                this.table5.Controls.Add(imgattch);

                // Hides the normal body and attachment area so only the added element shows.
                this.lblBody.Visible = false;
                this.imgattch.Visible = false;
                return;
            }

            // Account Name
            corCommon            myCommon = new corCommon();
            corMailboxAdmin      myAdmin  = new corMailboxAdmin();

            Mailbox Account   = myAdmin.GetAccountByID(this.Session["AccountID"].ToString(), myApp);
            // The message type found from MessageFolder and MsgUID becomes the type string the
            // mailbox manager opens the message with.
            enumMessageItemType msgtype  = corMailboxSys.GetMessageType(this.MessageFolder, new StringBuilder(this.MsgUID));                // Open the messages
            corMailboxMgr       myMailBox = new corMailboxMgr(Account, enumMsgFolder.MBOXFILE,
                                                              msgtype.ToString(), this.MailboxPath);
            corMsgAttributes    myAttribute = myMailBox.OpenMessageAttrib(this.MsgUID);

            string UserDisplayName = myAttribute.GetDisplayName();

            // Display the email information
            if (myAttribute.bIsEnvelopEncrypt)
            {
                // When the envelope is flagged as encrypted, Subject, From, To and Cc are stored
                // encoded. IsEnvelopRevert chooses hex decoding over Base64. Each value is
                // HTML-encoded before highlighting, so markup in a header shows as text.
                if (this.uService.IsEnvelopRevert())
                {
                    this.lblSubject.Text  = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromHex(myAttribute.Subject)));
                    this.lblFrom.Text     = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromHex(myAttribute.From)));
                    this.lblTo.Text       = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromHex(myAttribute.To)));
                    this.lblCC.Text       = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromHex(myAttribute.Cc)));
                }
                else
                {
                    this.lblSubject.Text  = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromBase64(myAttribute.Subject)));
                    this.lblFrom.Text     = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromBase64(myAttribute.From)));
                    this.lblTo.Text       = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromBase64(myAttribute.To)));
                    this.lblCC.Text       = this.HighlightText(HttpUtility.HtmlEncode(EnvUtil.DecodeFromBase64(myAttribute.Cc)));
                }
            }
            else
            {
                this.lblSubject.Text  = this.HighlightText(HttpUtility.HtmlEncode(myAttribute.Subject));
                this.lblFrom.Text     = this.HighlightText(HttpUtility.HtmlEncode(myAttribute.From));
                this.lblTo.Text       = this.HighlightText(HttpUtility.HtmlEncode(myAttribute.To));
                this.lblCC.Text       = this.HighlightText(HttpUtility.HtmlEncode(myAttribute.Cc));
            }

            // Bcc takes the same encode-and-highlight path in both cases, without the envelope
            // decoding.
            this.lblBCC.Text      = this.HighlightText(HttpUtility.HtmlEncode(myAttribute.Bcc));
            // Each date part goes through corCommon.pack with '0' and width 2 (4 for the year).
            // The parts are joined as day/month/year hour:minute:second.
            this.lblDateSent.Text = String.Concat(corCommon.pack(myAttribute.MailDate, '0', 2), "/", corCommon.pack(myAttribute.MailMonth, '0', 2), "/", 
                                                  corCommon.pack(myAttribute.MailYear, '0', 4), " ", corCommon.pack(myAttribute.MailHour, '0', 2), ":",
                                                  corCommon.pack(myAttribute.MailMinute, '0', 2), ":", corCommon.pack(myAttribute.MailSecond, '0', 2));

            // Body and Number Attachments 
            if (myAttribute.bIsHTML)
            {
                // The HTML body is not HTML-encoded, unlike the headers. Both branches then call
                // AttachmentInfo with the attribute's HasAttach flag.
                this.lblBody.Text = myMailBox.GetHtmlBody(this.MsgUID, this.FontSize);
                this.lblBody.Text = this.HighlightText(this.lblBody.Text);
                this.AttachmentInfo(this.MsgUID, myAttribute.HasAttach);
            }
            else
            {
                this.lblBody.Text = myMailBox.GetTextBody(this.MsgUID, this.FontSize);
                this.lblBody.Text = this.HighlightText(this.lblBody.Text);
                this.AttachmentInfo(this.MsgUID, myAttribute.HasAttach);
            }

            // Priority
            if (myAttribute.iPriority == 3)
                this.rowPriority.Visible = false;
            else if (myAttribute.iPriority > 3)
            {
                this.rowPriority.Visible = true;
                this.lblPriority.Text    = "This message has been sent with low priority -";
            }
            else
            {
                this.rowPriority.Visible = true;
                this.lblPriority.Text    = "This message has been sent with high priority!";
            }

            try
            {
                // Failures while adding the sender to the address book are swallowed, so the
                // message that is already filled in still displays.
                this.InsertContactToAB(myAttribute);
            }
            catch {}
        }
        catch
        {
            // Reached by any exception above, including a missing session value or a mailbox read
            // error.
            this.RadToolBar1.Visible     = false;
            this.lblerror.Text           = "There was an error occured while reading... <br />";
            this.lblerror.CssClass       = "errorMsg";
            this.lblerror.Visible        = true;
        }
    }

    #region Begin - page setup
    /// <summary>
    /// Setup runs only on the first request; postbacks and Ajax requests skip it and keep the
    /// existing control state.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.InitialPage();
            
            // Create the toolbar and add to the tabstrip
            this.CreateToolBar();
        }
    }

    /// <summary>
    /// The order matters: the security check comes first, and ViewMessage runs last so it sees the
    /// POPMailBox value set by the switch below.
    /// </summary>
    private void InitialPage()
    {
        // Security check for unauthorised user
        this.SecurityCheck(this.GetType().BaseType.Name);

        // Page context and prompt message
        uMessageUtil uMsgUtil = new uMessageUtil();
        uMsgUtil.setPageInfo(this,
            System.Configuration.ConfigurationSettings.AppSettings["fldWebMail"] + ",Open",
            "fldWebMail,Open");

        this.ContactDialog.Title = this.GetLocalResourceObject("ContactDialog.Title").ToString();

        // Get the Default Account Name
        this.SetCurrentAccount();

        // Errors in folder selection, such as a null Session["MChooseEmail"], are swallowed, and
        // the contact height and ViewMessage steps still run.
        try
        {
            this.DisabledAutoSave();

            this.Session["ViewMID"] = "0";
            // A null MLang becomes empty and falls to the default branch.
            string menuMypage = this.Session["MLang"] == null ? String.Empty : this.Session["MLang"].ToString();

            // Example: UserFolder "u1" with MboxFolder "Sent" sets POPMailBox to "u1/Sent".
            switch(menuMypage)
            {
                // With MboxFolder given, this marks the My Page navigation and sets POPMailBox.
                // Otherwise a non-empty session MChooseEmail selects that account, passing the
                // empty MboxFolder value.
                case "MyPage":
                    if (!String.IsNullOrEmpty(Request.QueryString["MboxFolder"]))
                    {
                        this.Session["MNavigateMyPage"] = "Yes";
                        this.Session["POPMailBox"]      = this.Session["UserFolder"] + 
                                                          "/" + Request.QueryString["MboxFolder"];
                    }
                    else if (!String.IsNullOrEmpty(this.Session["MChooseEmail"].ToString()))
                        this.ChooseAccount(this.Session["MChooseEmail"].ToString(),
                                           Request.QueryString["MboxFolder"]);
                    break;

                // Same steps as the MyPage case.
                case "SearchMessage":
                    if (!String.IsNullOrEmpty(Request.QueryString["MboxFolder"]))
                    {
                        this.Session["MNavigateMyPage"] = "Yes";
                        this.Session["POPMailBox"]      = this.Session["UserFolder"] + 
                                                          "/" + Request.QueryString["MboxFolder"];
                    }
                    else if (!String.IsNullOrEmpty(this.Session["MChooseEmail"].ToString()))
                        this.ChooseAccount(this.Session["MChooseEmail"].ToString(),
                                           Request.QueryString["MboxFolder"]);
                    break;

                case "CalenderMgmtWM":
                    // Sets POPMailBox even when MboxFolder is absent, which gives "UserFolder/".
                    this.Session["POPMailBox"] = this.Session["UserFolder"] + 
                                                 "/" + Request.QueryString["MboxFolder"];
                    break;

                default:
                
                    // The query-string MboxFolder wins; otherwise MchooseEmail opens that
                    // account's Inbox. With neither, POPMailBox keeps its earlier session value.
                    if (!String.IsNullOrEmpty(Request.QueryString["MboxFolder"]))
                        this.Session["POPMailBox"] = this.Session["UserFolder"] + 
                                                    "/" + Request.QueryString["MboxFolder"];
                    else if (!String.IsNullOrEmpty(Request.QueryString["MchooseEmail"]))
                    {
                        // Open for a specific Account
                        this.ChooseAccount(Request.QueryString["MchooseEmail"], "Inbox");
                    }
                    break;
            }
        }
        catch {}

        this.SetContactControlHeight(260);

        // Open ViewFile for open function
        this.ViewMessage();
    }
    #endregion
    
    /// <summary>
    /// Fills imgattch with the attachment names, or hides it when the message has none.
    /// </summary>
    private void AttachmentInfo(string MessageUID, bool bHasAttach)
    {
        if (!bHasAttach)
        {
            this.imgattch.Visible = false;
            return;
        }
        
        this.imgattch.Visible = true;

        // The archive path is the mailbox's Folder node + "_Compress/" + MessageUID + ".zip".
        StringBuilder folder  = new StringBuilder(corCommon.GetNodeFrEmail(this.MboxFile, "Folder"));

		// Keys are the running count 0, 1, 2…, so the table works as an ordered list that the loop
		// below reads back in insertion order.
		Hashtable htAttachList = new Hashtable(10);
        Attachment att  = new Attachment();
        att.filename    = folder.ToString() + "_Compress/" + MessageUID + ".zip";
        string[] fields = new string[htAttachList.Count];

        // Names are appended after the lblAttach1 text.
        this.imgattch.InnerHtml = this.lblAttach1.Text;

		// For compression file
		ZipFile zipFile = att.EntryZipFile(att.filename);

        // Only file entries are listed, so directories are skipped. Names are HTML-encoded.
        foreach (ZipEntry entry in zipFile)
        {
            if (entry.IsFile)
                htAttachList.Add(htAttachList.Count, HttpUtility.HtmlEncode(entry.Name));
        }
        fields = new string[htAttachList.Count];
        for (int i = 0; i < fields.Length; i++)
            fields[i] = (string)htAttachList[i];

        // Up to five names are all written out. From six upward, only the first name is shown,
        // followed by the ToolTipCtl markup and a total; 8 entries show the first name, the arrow
        // and "... total 8 attachment(s)".
        if (fields.Length < 6)
        {
            for (int i = 0; i < fields.Length; i++)
                this.imgattch.InnerHtml += fields[i];
        }
        else
        {
            this.imgattch.InnerHtml   += fields[0];
            this.imgattch.InnerHtml   += this.ToolTipCtl(fields);
            this.imgattch.InnerHtml   += "<font class=\"gridheader-text\">... total " + fields.Length + " attachment(s)</font>";

        }
    }

    /// <summary>
    /// Returns an arrow image with id MsgAttachLnk plus an inline script that sets properties on
    /// it. The script comes after the image so the element exists when the script runs.
    /// </summary>
    private string ToolTipCtl(string[] fields)
    {
        string strToolTip = "<img src=\"../Images/arrowdown.gif\" border=\"0\" id=\"MsgAttachLnk\" onmouseover=\"this.style.color='red'\" onmouseout=\"this.style.color='blue'\">";
        
        strToolTip += "<script>" +
                      "MsgAttachLnk.Attachfiles = '";
        
        // Joins the names with "|"; ["a.txt","b.doc"] gives Attachfiles 'a.txt|b.doc' and
        // AttachCount '2'.
        for (int i = 0; i < fields.Length; i++)
        {
            if (i > 0)
                strToolTip += "|";

            strToolTip += fields[i];
        }

        strToolTip += "';" +
                      "MsgAttachLnk.AttachCount = '" + fields.Length + "';" +
                      "MsgAttachLnk.style.cursor = 'hand';" +
                      "MsgAttachLnk.innerText = '<';" +
                      "MsgAttachLnk.tbcontainer = 'imgattch';" +
                      "MsgAttachLnk.style.color = 'blue';" +
                      "</script>";

        return strToolTip;
    }

    #region Web Form Designer generated code
    /// <summary>
    /// base.OnInit runs before InitializeComponent, which is empty.
    /// </summary>
    override protected void OnInit(EventArgs e)
    {
        // CODEGEN: This call is required by the ASP.NET Web Form Designer.
        base.OnInit(e);
        InitializeComponent();
    }
    
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {    
    }
    #endregion
}
