/*
 * Edits the "subject or message body" condition of a message rule. It keeps a list of match
 * strings and a case-sensitivity flag in session under keys built from the runtime type name and a
 * fixed suffix, plus the GetImpersonateParam value. The first GET fills a multiline text box and a
 * checkbox from those keys, and the save click writes them back. It then sends a client script
 * that either closes the dialog or shows the error.
 */
#region using
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
#endregion


/// <summary>
/// Explanation：設定訊息規則_訊息主旨或訊息本文
/// </summary>
public class WebAdmin_Setting_Message_Rule_MsgRuleConditionSubjectOrMsg : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    #region Controls
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected CheckBox chk;
    protected RadTextBox txt;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;
    #endregion

    #region Property
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)((HttpContext)Context).Profile;
        }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)((HttpContext)Context).ApplicationInstance;
        }
    }
    #endregion

    #region Event handler
    /// <summary>
    /// 初始結果
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // SetData must not run on postbacks: Page_Load precedes the click handler, so reloading
        // here would replace edited text before SaveData reads it.
        if (!IsPostBack)
        {
            this.SetData();
        }
    }
    #endregion

    #region Method
    /// <summary>
    /// 設定資料
    /// </summary>
    private void SetData()
    {
        // SetData and SaveData build the same two keys independently, so their suffixes must stay
        // identical for a saved value to reappear on the next open.
        string className = GetType().ToString();
        string impersonateParam = GetImpersonateParam();

        string ssnConSubjectOrMsgBody = className + "RuleConSubjectOrMsgBody";      // 訊息主旨或訊息本文
        string ssnConSubjectOrMsgBodyCaseStive = className + "RuleConSubjectOrMsgBodyCaseStive";        // 訊息主旨或訊息本文,區分大小寫

        // 規則條件
        List<string> SubjectOrMsgBody = WebMail_Session.GetSessionRefType<List<string>>(ssnConSubjectOrMsgBody, impersonateParam);
        bool SubjectOrMsgBodyCaseStive = WebMail_Session.GetSessionValueType<bool>(ssnConSubjectOrMsgBodyCaseStive, impersonateParam);

        // A missing list leaves the text box at its markup value; the checkbox is always set from
        // the stored flag.
        if (SubjectOrMsgBody != null)
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(SubjectOrMsgBody);

        chk.Checked = SubjectOrMsgBodyCaseStive;
    }

    /// <summary>
    /// 儲存_click
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        this.SaveData();
    }

    /// <summary>
    /// 儲存資料
    /// </summary>
    private void SaveData()
    {
        try
        {
            string className = GetType().ToString();
            string impersonateParam = GetImpersonateParam();

            string ssnConSubjectOrMsgBody = className + "RuleConSubjectOrMsgBody";      // 訊息主旨或訊息本文
            string ssnConSubjectOrMsgBodyCaseStive = className + "RuleConSubjectOrMsgBodyCaseStive";        // 訊息主旨或訊息本文,區分大小寫

            // 規則條件
            List<string> SubjectOrMsgBody = WebAdmin_Setting.GetStringListByNewLine(txt.Text);
            bool SubjectOrMsgBodyCaseStive = chk.Checked;

            // Both writes use impersonateParam, which must be the same value SetData used for
            // these keys to be read back.
            WebMail_Session.SetSessionRefType<List<string>>(ssnConSubjectOrMsgBody, SubjectOrMsgBody, impersonateParam);
            WebMail_Session.SetSessionValueType<bool>(ssnConSubjectOrMsgBodyCaseStive, SubjectOrMsgBodyCaseStive, impersonateParam);

            // Reached only if both writes succeed; the argument 6 differs from the body-only
            // dialog's 5.
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(6);");
        }
        catch (Exception er)
        {
            // Any exception above lands here, including one after only the list was stored; the
            // dialog stays open with the formatted message in ShowError.
            string errorMsg = WebAdmin_Utility.FormatMessage(er.Message); ;
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", errorMsg));
        }
    }
    #endregion
}
