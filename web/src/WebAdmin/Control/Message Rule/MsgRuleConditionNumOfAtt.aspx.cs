/*
 * Lets a dialog edit a number-of-attachments rule condition that is kept in session state. On
 * first load, the stored integer is read into the numeric text box. On save, the page validates,
 * writes the box's value back under the same key, and sends a script that closes the dialog, or
 * one that shows the error if anything throws. Both paths build the key the same way and pass the
 * impersonation parameter, so they read and write the same entry.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public class WebAdmin_Setting_Message_Rule_MsgRuleConditionNumOfAtt : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadNumericTextBox txtnumofatt;
    protected RequiredFieldValidator valueRequired;
    protected ValidationSummary vs;
    protected Button cmdsave;
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs only on first load, so a postback does not overwrite the user's input before
        // cmdsave_Click reads it.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string fComeFromPage = this.GetType();
        string fImpersonate = GetImpersonateParam();
        string fValueRuleConNoOfAttch = fComeFromPage + "RuleConNoOfAttch";
        int numofatt =  WebMail_Session.GetSessionValueType<int>(fValueRuleConNoOfAttch, fImpersonate);
        txtnumofatt.Text = string.Format("{0}", numofatt);
    }

    protected void cmdsave_Click (object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            // Only validators in the "gu" group run, and if any of them fails, nothing is saved.
            Validate("gu");
            if (!IsValid)
                return;

            string fComeFromPage = this.GetType();
            string fImpersonate = GetImpersonateParam();
            string fValueRuleConNoOfAttch = fComeFromPage + "RuleConNoOfAttch";
            // An empty box is stored as 0 rather than being passed to Convert.ToInt32.
            int numofatt = string.IsNullOrEmpty(txtnumofatt.Text) ? 0 : Convert.ToInt32(txtnumofatt.Text);
            WebMail_Session.SetSessionValueType<int>(fValueRuleConNoOfAttch, numofatt, fImpersonate);
            RadAjaxManager1.ResponseScripts.Add(string.Format("CloseWindow({0});", 9));
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(
                string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

}
