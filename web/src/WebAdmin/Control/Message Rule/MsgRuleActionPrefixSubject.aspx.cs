/*
 * Runs the dialog for the "prefix subject" message rule action. On the first load it fills
 * txtprefixsubject from a session value. On save it validates, writes the text back to the session
 * and tells the client to close the window. SetData and SaveData must build the same session key.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Web.SessionState;

public class WebAdmin_Setting_Message_Rule_MsgRuleActionPrefixSubject : WebAdmin_MsgRuleDialog, IRequiresSessionState
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected TextBox txtprefixsubject;
    protected RequiredFieldValidator prefixsubjectRequired;
    protected ValidationSummary vs;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        // GetType() returns the runtime page class, so the key is unique to each page class. For
        // example, a class named X gives "XRuleActPrefixSubject".
        string type = this.GetType().ToString();
        string impersonateParam = this.GetImpersonateParam();
        var key = type + "RuleActPrefixSubject";

        string prefixSubject = WebMail_Session.GetSessionRefType<string>(key, impersonateParam);

        // A null or empty session value leaves the text box at its markup default.
        if (!string.IsNullOrEmpty(prefixSubject))
        {
            txtprefixsubject.Text = prefixSubject;
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {

        try
        {
            this.Validate("gu");

            // If the "gu" group fails, the method returns without saving or closing, so the
            // validation summary stays visible.
            if (!this.IsValid) //check "Required This Field" Validations
                return;

            string type = this.GetType().ToString();
            string impersonateParam = this.GetImpersonateParam();
            var key = type + "RuleActPrefixSubject";


            WebMail_Session.SetSessionRefType<string>(key, txtprefixsubject.Text, impersonateParam);

            this.RadAjaxManager1.ResponseScripts.Add(@"CloseWindow(9);");
        }
        catch (Exception ex)
        {
            // An exception from any step is shown in the client through ShowError, and the window
            // stays open.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }
}
