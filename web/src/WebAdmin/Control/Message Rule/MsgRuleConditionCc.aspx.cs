/*
 * Edits the Cc-address condition of a rule: the first, non-postback load fills the text box from a
 * session list, one address per line, and the save click splits the text back into a list, stores
 * it under the same prefixed key for the impersonation parameter, and closes the dialog.
 */
using System;
using System.Collections.Generic;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionCc : WebAdmin_MsgRuleDialog
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string hashtron = this.GetType();
        string impersonate = this.GetImpersonateParam();
        string nameQuestion = hashtron + RuleConCCAddr;

        List<string> listQuestion = WebMail_Session.GetSessionRefType<List<string>>(nameQuestion, impersonate);

        if (listQuestion != null)
        {
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(listQuestion);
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
            // The key must be built exactly as in SetData, or the next opening of the dialog will
            // not find what was saved.
            string hashtron = this.GetType();
            string impersonate = this.GetImpersonateParam();
            string nameQuestion = hashtron + RuleConCCAddr;

            List<string> listQuestion = WebAdmin_Setting.GetStringListByNewLine(txt.Text);

            WebMail_Session.SetSessionRefType<List<string>>(nameQuestion, listQuestion, impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(" + RadWindowsID.MsgRuleConditionCc.ToString() + ");");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
