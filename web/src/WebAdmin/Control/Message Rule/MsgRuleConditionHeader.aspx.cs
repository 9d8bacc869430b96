/*
 * Edits a list of header lines and a case-sensitivity flag kept in the web session. The first load
 * fills the text box and check box from the session. Save writes both back, then closes the dialog
 * by script. Both paths build their keys from the page's GetType() result plus a fixed suffix and
 * pass the impersonation parameter, so they must stay in step.
 */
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
        // Filling only on the first request keeps postbacks from overwriting what the user typed.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string pg_type = GetType();
        string impersonate = GetImpersonateParam();

        string headerlistname = pg_type + RuleConHeader;
        // A missing list becomes an empty one, so the text box starts blank.
        List<string> headerlist =
            WebMail_Session.GetSessionRefType<List<string>>(
                    headerlistname,
                    impersonate) ?? new List<string>();

        string sb = "";
        foreach (string l in headerlist)
        {
            // Each entry gets its own trailing "\n", so ["A","B"] shows as "A\nB\n".
            sb += l + "\n";
        }

        string islistcasesensitive = pg_type + RuleConHeaderCaseStive;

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
            string pg_type = GetType();
            string impersonate = GetImpersonateParam();

            string headerlistname = pg_type + RuleConHeader;
            List<string> headerlist =
                WebMail_Session.GetSessionRefType<List<string>>(
                        headerlistname,
                        impersonate) ?? new List<string>();

            // The session list is cleared, refilled and stored back under the key the rule
            // editor reads.
            headerlist.Clear();

            // Splitting on '\n' alone leaves "\r" on Windows-style lines. Those are stripped
            // below, and blank or whitespace-only lines are dropped, so "A\r\n\r\nB" stores
            // ["A","B"].
            foreach (string l in txt.Text.Split(new char[] { '\n' }))
            {
                if (l.Trim() != string.Empty)
                {
                    headerlist.Add(l.Replace("\r", "").Replace("\n", ""));
                }
            }

            string islistcasesensitive = pg_type + RuleConHeaderCaseStive;

            WebMail_Session.SetSessionRefType<List<string>>(headerlistname, headerlist, impersonate);
            WebMail_Session.SetSessionValueType<bool>(
                islistcasesensitive,
                chk.Checked,
                impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(8);");
        }
        catch (Exception ex)
        {
            // On any exception the dialog stays open and shows the formatted message instead.
            RadAjaxManager1.ResponseScripts.Add(
                string.Format(
                    "ShowError(\"{0}\");", 
                    WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
