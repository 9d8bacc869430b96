/*
 * Lets the user edit the message-body condition of a rule as one entry per line, loading the list
 * from session on first view and writing it back under the same prefixed, impersonation-scoped key
 * on save, then closing the dialog through a client script.
 */
using System;
using System.Collections.Generic;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionBody : WebAdmin_MsgRuleDialog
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
        string nameBodyPart = hashtron + RuleConMsgBody;

        List<string> listBodyPartName = WebMail_Session.GetSessionRefType<List<string>>(nameBodyPart, impersonate);

        // With no stored list the text box keeps its markup default instead of being cleared.
        if (listBodyPartName != null)
        {
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(listBodyPartName);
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
            string hashtron = this.GetType();
            string impersonate = this.GetImpersonateParam();
            string nameBodyPart = hashtron + RuleConMsgBody;

            List<string> listBodyPartName = WebAdmin_Setting.GetStringListByNewLine(txt.Text);

            WebMail_Session.SetSessionRefType<List<string>>(nameBodyPart, listBodyPartName, impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(" + RadWindowsID.MsgRuleConditionBody.ToString() + ");");
        }
        catch (Exception ex)
        {
            // The exception text is passed through FormatMessage before being placed inside the
            // double-quoted script argument.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
