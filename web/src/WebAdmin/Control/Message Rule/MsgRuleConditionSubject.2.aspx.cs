/*
 * Edits the subject condition of a rule: a list of subject texts, one per line, plus a
 * case-sensitivity flag held in chk. Both are read from session on first load and written back on
 * save under keys formed from the GetType() prefix and suffixes from WebMail_Session, scoped by
 * the impersonation parameter, after which the dialog closes.
 */
using System;
using System.Collections.Generic;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionSubject : WebAdmin_MsgRuleDialog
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
        string nameQuestion = hashtron + WebMail_Session.RuleConSubject;
        string nameCaseStive = hashtron + WebMail_Session.RuleConSubjectCaseStive;

        List<string> listQuestion = WebMail_Session.GetSessionRefType<List<string>>(nameQuestion, impersonate);
        bool caseStive = WebMail_Session.GetSessionValueType<bool>(nameCaseStive, impersonate);

        if (listQuestion != null)
        {
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(listQuestion);
        }

        // The check box is set even when no list is stored, so the flag and the list are restored
        // independently.
        chk.Checked = caseStive;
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
            string nameQuestion = hashtron + WebMail_Session.RuleConSubject;
            string nameCaseStive = hashtron + WebMail_Session.RuleConSubjectCaseStive;

            List<string> listQuestion = WebAdmin_Setting.GetStringListByNewLine(txt.Text);
            bool caseStive = chk.Checked;

            // The list is written before the flag; if the flag write throws, the new list is
            // already stored while the flag keeps its old value.
            WebMail_Session.SetSessionRefType<List<string>>(nameQuestion, listQuestion, impersonate);
            WebMail_Session.SetSessionValueType<bool>(nameCaseStive, caseStive, impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(" + RadWindowsID.MsgRuleConditionSubject.ToString() + ");");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
