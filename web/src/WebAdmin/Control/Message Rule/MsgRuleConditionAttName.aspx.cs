/*
 * Edits the attachment-name condition of a message rule in a dialog whose values live in session
 * state rather than on the page. On first load SetData reads a name list and two flags from
 * session, keyed by the GetType() prefix plus a suffix and scoped by the impersonation parameter,
 * and shows them in the text box and check boxes. Clicking save runs SaveData, which writes the
 * edited values back under the same keys and tells the browser to close the window or show an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public class WebAdmin_Setting_Message_Rule_MsgRuleConditionAttName : WebAdmin_MsgRuleDialog
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    /// <summary>
    /// chk1 carries the case-sensitivity flag and chk2 the zip-file flag; SetData and SaveData must
    /// keep this pairing.
    /// </summary>
    protected CheckBox chk1;
    protected CheckBox chk2;
    protected RadTextBox txt;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading only on the first request keeps the save postback from overwriting the user's
        // edits before cmdsave_Click reads them.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string hashtron = this.GetType();
        string impersonate = this.GetImpersonateParam();
        string nameAttchName = hashtron + "RuleConAttchName";
        string nameCaseStive = hashtron + "RuleConAttchNameCaseStive";
        string nameCheckZipFile = hashtron + "RuleConAttchNameCheckZipFile";

        List<string> listAttchName = WebMail_Session.GetSessionRefType<List<string>>(nameAttchName, impersonate);
        bool caseStive = WebMail_Session.GetSessionValueType<bool>(nameCaseStive, impersonate);
        bool checkZipFile = WebMail_Session.GetSessionValueType<bool>(nameCheckZipFile, impersonate);

        if (listAttchName != null)
        {
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(listAttchName);
        }

        chk1.Checked = caseStive;
        chk2.Checked = checkZipFile;
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            string hashtron = this.GetType();
            string impersonate = this.GetImpersonateParam();
            string nameAttchName = hashtron + "RuleConAttchName";
            string nameCaseStive = hashtron + "RuleConAttchNameCaseStive";
            string nameCheckZipFile = hashtron + "RuleConAttchNameCheckZipFile";

            List<string> listAttchName = WebAdmin_Setting.GetStringListByNewLine(txt.Text);
            bool caseStive = chk1.Checked;
            bool checkZipFile = chk2.Checked;

            WebMail_Session.SetSessionRefType<List<string>>(nameAttchName, listAttchName, impersonate);
            WebMail_Session.SetSessionValueType<bool>(nameCaseStive, caseStive, impersonate);
            WebMail_Session.SetSessionValueType<bool>(nameCheckZipFile, checkZipFile, impersonate);

            // Queued only after all three session writes succeed; any exception skips it and the
            // catch below queues an error script instead.
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(13);");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
