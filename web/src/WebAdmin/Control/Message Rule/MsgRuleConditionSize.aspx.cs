/*
 * Edits the size condition of a rule as one choice from the cbo1 list, loaded from and saved to
 * session as an integer under a prefixed, impersonation-scoped key.
 */
using System;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionSize : WebAdmin_MsgRuleDialog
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
        string nameQuestion = hashtron + WebMail_Session.RuleConSize;

        int question = WebMail_Session.GetSessionValueType<int>(nameQuestion, impersonate);
        // The stored value is the item index itself, so reordering or inserting items in cbo1
        // changes which choice an existing stored value selects.
        cbo1.SelectedIndex = question;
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
            string nameQuestion = hashtron + WebMail_Session.RuleConSize;

            int question = cbo1.SelectedIndex;

            WebMail_Session.SetSessionValueType<int>(nameQuestion, question, impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(" + RadWindowsID.MsgRuleConditionSize.ToString() + ");");
        }
        catch (Exception ex)
        {
            // Errors from reading SelectedIndex or from the session write are reported in the
            // dialog instead of closing it.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
