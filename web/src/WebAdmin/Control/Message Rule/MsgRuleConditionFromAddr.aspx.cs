/*
 * Lets a user edit a from-address rule condition as a list of strings kept in session state. On
 * the first request, SetData joins the stored list into the text box, one entry per line. On save,
 * SaveData splits the box text back into a list by new lines. It stores that list under the same
 * key and then sends CloseWindow(0), or ShowError on failure.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

using System.Collections.Generic;


public class WebAdmin_Setting_Message_Rule_MsgRuleConditionFromAddr : WebAdmin_MsgRuleDialog
{
    #region Controls

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadTextBox txt;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    #endregion

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading only on the first request keeps a postback from replacing the user's edits.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    #endregion

    #region Methods

    private void SetData()
    {
        string sType = this.GetType().ToString();
        string sImpersonateParam = GetImpersonateParam();
        // SaveData must use the same key.
        string sDataType = sType + "RuleConFromAddr";

        List<string> oEntity =
            WebMail_Session.GetSessionRefType<List<string>>(sDataType, sImpersonateParam);
        // A missing list leaves the text box unchanged.
        if (oEntity != null)
        {
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(oEntity);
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
            string sType = this.GetType().ToString();
            string sImpersonateParam = GetImpersonateParam();
            string sDataType = sType + "RuleConFromAddr"; 

            // Each save replaces the whole stored list.
            List<string> oList = WebAdmin_Setting.GetStringListByNewLine(txt.Text);
            WebMail_Session.SetSessionRefType<List<string>>(sDataType, oList, sImpersonateParam);
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(0);");
        }
        catch (Exception ex)
        {
            // Any exception from splitting or storing reaches the browser as a formatted error
            // message.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
}
