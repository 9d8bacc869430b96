/*
 * Backs the dialog for a message rule action that moves mail to a folder, with one text box for a
 * user and one for a folder. On first load it fills both boxes from session values, and on save it
 * writes the boxes back to session and queues a client script that closes the window. Both methods
 * build the same two session keys and pass the same impersonation parameter, so what one writes
 * the other reads. A failed save is reported to the browser through a ShowError script instead of
 * being thrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

public class WebAdmin_Setting_Message_Rule_MsgRuleActionMoveToFolder : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected TextBox txtuser;
    protected RequiredFieldValidator userRequired;
    protected TextBox txtfolder;
    protected RequiredFieldValidator folderRequired;
    protected ValidationSummary vs;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Fill only on the first request, because on postback the boxes hold the user's edits,
        // which re-reading session would overwrite.
        if (!Page.IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        // Keys start with the runtime type name, so each page class gets its own session entries.
        string prefix = this.GetType().ToString();
        string impersonateParam = GetImpersonateParam();

        string keyUser = prefix + "RuleActMoveToFolderUser";
        string keyDest = prefix + "RuleActMoveToFolderDest";

        string user = WebMail_Session.GetSessionRefType<string>(keyUser, impersonateParam);
        string dest = WebMail_Session.GetSessionRefType<string>(keyDest, impersonateParam);

        // A null or empty session value leaves the box's markup text unchanged.
        if (!string.IsNullOrEmpty(user))
            txtuser.Text = user;
        if (!string.IsNullOrEmpty(dest))
            txtfolder.Text = dest;
    }
    protected void cmdsave_Click(object sender, System.EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            string prefix = this.GetType().ToString();
            string impersonateParam = GetImpersonateParam();

            string keyUser = prefix + "RuleActMoveToFolderUser";
            string keyDest = prefix + "RuleActMoveToFolderDest";

            string user = txtuser.Text;
            string dest = txtfolder.Text;

            // Values are stored exactly as entered, empty strings included.
            WebMail_Session.SetSessionRefType<string>(keyUser, user, impersonateParam);
            WebMail_Session.SetSessionRefType<string>(keyDest, dest, impersonateParam);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(3);");
        }
        catch (Exception ex)
        {
            // The exception message passes through FormatMessage before it is put inside the
            // script's quoted string.
            RadAjaxManager1.ResponseScripts.Add(string.Format(@"ShowError(""{0}"");",
                WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
