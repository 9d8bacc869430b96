/*
 * Edits the header field name and value for a message-rule action. On first load, SetData fills
 * txt1 and txt2 from two session entries. Each entry is keyed by the string from GetType() plus a
 * fixed suffix and scoped by GetImpersonateParam(). On save, SaveData validates the "gu" group,
 * writes both boxes back under the same keys, and asks the client to close the window; an
 * exception becomes a ShowError call instead.
 */
using System;
using System.Web.Profile;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public class WebAdmin_Setting_Message_Rule_MsgRuleActionAddLineToHeader : WebAdmin_MsgRuleDialog
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected TextBox txt1;
    protected RequiredFieldValidator fieldnameRequired;
    protected TextBox txt2;
    protected RequiredFieldValidator fieldvalueRequired;
    protected ValidationSummary vs;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    #region Properties Implementation
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    #endregion
    #region Event handler
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills the boxes, because refilling on postback would overwrite
        // what the user typed before cmdsave_Click runs.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string prefix = GetType();
        string impersonate_param = GetImpersonateParam();
        // These key names must match the ones SaveData builds, or the saved values won't be found
        // when the dialog reopens.
        string sessname_oper = prefix + "RuleActFldName";
        string sessname_ruletxt = prefix + "RuleActFldValue";
        string fieldname = WebMail_Session.GetSessionRefType<string>(sessname_oper, impersonate_param);
        string fieldvalue = WebMail_Session.GetSessionRefType<string>(sessname_ruletxt, impersonate_param);
        // An empty or missing session value leaves the box as the markup defines it.
        if (!string.IsNullOrEmpty(fieldname))
        {
            txt1.Text = fieldname;
        }
        if (!string.IsNullOrEmpty(fieldvalue))
        {
            txt2.Text = fieldvalue;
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
            Validate("gu");
            // On failed validation the method returns without touching the session, so the window
            // stays open for correction.
            if (!IsValid)
            {
                return;
            }
            string prefix = GetType();
            string impersonate_param = GetImpersonateParam();
            string sessname_oper = prefix + "RuleActFldName";
            string sessname_ruletxt = prefix + "RuleActFldValue";
            WebMail_Session.SetSessionRefType<string>(sessname_oper, txt1.Text, impersonate_param);
            WebMail_Session.SetSessionRefType<string>(sessname_ruletxt, txt2.Text, impersonate_param);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(10);");
        }
        catch (Exception ex)
        {
            // The exception message goes through WebAdmin_Utility.FormatMessage before it is
            // embedded in the double-quoted script string.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");",
                WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
}
