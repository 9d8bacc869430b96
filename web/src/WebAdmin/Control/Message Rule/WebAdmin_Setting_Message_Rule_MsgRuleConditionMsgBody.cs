/*
 * Edits the message-body condition of a message rule in a dialog. On first load it reads a list of
 * body strings and a case-sensitivity flag from session and shows them as newline-joined text and
 * a checkbox. On save it turns the text back into a list and writes both values under the same
 * keys. After a successful save a client script closes the dialog; on failure an error script is
 * sent instead.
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
/// Explanation：設定訊息規則_訊息本文
/// </summary>
public class WebAdmin_Setting_Message_Rule_MsgRuleConditionMsgBody : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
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
        // Page_Load runs before cmdsave_Click, so loading only on the first request keeps a
        // postback from overwriting the user's typed text with the stored values before SaveData
        // reads it.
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
        // The key prefix is the runtime type name and must match the one built in SaveData;
        // changing a suffix in only one place breaks the round trip.
        string className = GetType().ToString();
        string impersonateParam = GetImpersonateParam();

        string ssnConMsgBody = className + "RuleConMsgBody";      // 訊息本文
        string ssnConMsgBodyCaseStive = className + "RuleConMsgBodyCaseStive";        // 訊息本文區分大小寫

        // 規則條件
        List<string> MsgBody = WebMail_Session.GetSessionRefType<List<string>>(ssnConMsgBody, impersonateParam);
        bool MsgBodyCaseStive = WebMail_Session.GetSessionValueType<bool>(ssnConMsgBodyCaseStive, impersonateParam);

        // When no list is stored yet, the text box keeps its markup value instead of being
        // cleared.
        if (MsgBody != null)
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(MsgBody);

        chk.Checked = MsgBodyCaseStive;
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

            string ssnConMsgBody = className + "RuleConMsgBody";      // 訊息本文
            string ssnConMsgBodyCaseStive = className + "RuleConMsgBodyCaseStive";        // 訊息本文區分大小寫

            // 規則條件
            List<string> MsgBody = WebAdmin_Setting.GetStringListByNewLine(txt.Text);
            bool MsgBodyCaseStive = chk.Checked;

            WebMail_Session.SetSessionRefType<List<string>>(ssnConMsgBody, MsgBody, impersonateParam);
            WebMail_Session.SetSessionValueType<bool>(ssnConMsgBodyCaseStive, MsgBodyCaseStive, impersonateParam);

            // Runs only after both session writes succeed; this dialog passes 5 where the
            // subject-or-body dialog passes 6.
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(5);");
        }
        catch (Exception er)
        {
            // If the list was stored but the flag write threw, the session holds the new list with
            // the old flag, and the dialog stays open showing the formatted message.
            string errorMsg = WebAdmin_Utility.FormatMessage(er.Message); ;
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", errorMsg));
        }
    }
    #endregion
}
