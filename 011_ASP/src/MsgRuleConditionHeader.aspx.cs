using System;
using System.Collections.Generic;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionHeader : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetData();
        }
    }

    /// <summary>
    /// Fills the dialog from the session values shared with the rule editor; the keys are the page
    /// type name plus a suffix, so another page reading these values must build the same key.
    /// </summary>
    private void SetData()
    {
        Type pg_type = GetType();
        string impersonate = GetImpersonateParam();

        string headerlistname = pg_type + "HeaderList";
        List<WebMail_MessageRule_TextValuePair> headerlist =
            WebMail_Session.GetSessionValueType<List<WebMail_MessageRule_TextValuePair>>(
                    headerlistname,
                    impersonate);

        string sb = "";
        // Each header becomes one line; an empty list leaves the text box empty.
        foreach (WebMail_MessageRule_TextValuePair l in headerlist)
        {
            sb += l.Text + "\n";
        }

        string islistcasesensitive = pg_type + "IsHeaderListCaseSensitive";

        chk.Checked = WebMail_Session.GetSessionValueType<bool>(islistcasesensitive, impersonate);
        txt.Text = sb;
    }


    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            Type pg_type = GetType();
            string impersonate = GetImpersonateParam();

            string headerlistname = pg_type + "HeaderList";
            List<WebMail_MessageRule_TextValuePair> headerlist =
                WebMail_Session.GetSessionValueType<List<WebMail_MessageRule_TextValuePair>>(
                        headerlistname,
                        impersonate);

            // The session list is cleared and refilled in place rather than replaced, so the
            // change is seen by whoever holds the same list from the session.
            headerlist.Clear();

            // Splitting on '\n' alone leaves a trailing '\r' from browser CRLF line ends; it is
            // removed below, so "X-Spam: yes\r\n" stores "X-Spam: yes".
            foreach (string l in txt.Text.Split(new char[] { '\n' }))
            {
                // Blank or whitespace-only lines are skipped, but kept lines are not trimmed, so
                // leading spaces stay part of the header text.
                if (l.Trim() != string.Empty)
                {
                    headerlist.Add(
                        new WebMail_MessageRule_TextValuePair(
                        l.Replace("\r", "").Replace("\n", ""),
                        l.Replace("\r", "").Replace("\n", ""))
                        );
                }
            }

            string islistcasesensitive = pg_type + "IsHeaderListCaseSensitive";

            WebMail_Session.SetSessionValueType<bool>(
                islistcasesensitive,
                chk.Checked,
                impersonate);

            // The window closes only when everything above succeeded; any exception keeps it open
            // and shows the message instead.
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(10);");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(
                string.Format(
                    "ShowError(\"{0}\");", 
                    WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
