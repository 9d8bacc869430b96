/*
 * Edits the sender condition of a rule, which holds two lists: sender addresses and members, each
 * edited in its own multi-line text box. SetData fills both boxes from session on first load and
 * SaveData stores both back under keys built from the GetType() prefix, then closes the dialog; an
 * exception in either write shows an error instead.
 */
using System;
using System.Collections.Generic;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionFrom : WebAdmin_MsgRuleDialog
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
        string nameQuestion = hashtron + RuleConFromAddr;
        // The second key's suffix comes from WebMail_Session rather than the dialog base, but it
        // shares the same prefix and impersonation scope.
        string nameSenderAD = hashtron + WebMail_Session.RuleConFromMember;

        List<string> listQuestion = WebMail_Session.GetSessionRefType<List<string>>(nameQuestion, impersonate);
        List<string> listFormSenderAD = WebMail_Session.GetSessionRefType<List<string>>(nameSenderAD, impersonate);

        if (listQuestion != null)
        {
            txt.Text = WebAdmin_Setting.GetStringsByNewLine(listQuestion);
        }

        txtFormSenderAD.Text = WebAdmin_Setting.GetStringsByNewLine(listFormSenderAD);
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
            string nameQuestion = hashtron + RuleConFromAddr;
            string nameSenderAD = hashtron + WebMail_Session.RuleConFromMember;

            List<string> listQuestion = WebAdmin_Setting.GetStringListByNewLine(txt.Text);
            List<string> listFormSenderAD = WebAdmin_Setting.GetStringListByNewLine(txtFormSenderAD.Text);

            // Both lists are written on every save, whether or not the user changed them.
            WebMail_Session.SetSessionRefType<List<string>>(nameQuestion, listQuestion, impersonate);
            WebMail_Session.SetSessionRefType<List<string>>(nameSenderAD, listFormSenderAD, impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(" + RadWindowsID.MsgRuleConditionFrom.ToString() + ");");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
