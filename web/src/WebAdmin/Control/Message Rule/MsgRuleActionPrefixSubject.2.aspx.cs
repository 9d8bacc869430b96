/*
 * Lets the user set a subject prefix for a message-rule action and keeps it in one session entry
 * between openings of the dialog. Page_Load fills txtprefixsubject from that entry on the first
 * request only. cmdsave_Click validates the "gu" group, stores the text under the same key and
 * asks the client to close the window, or shows the exception message through ShowError.
 */
using System;
using System.Web.Profile;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleActionPrefixSubject : WebAdmin_MsgRuleDialog
{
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
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string prefix = GetType();
        string impersonate_param = GetImpersonateParam();
        // SaveData builds this same key, so both must change together.
        string sessname = prefix + "RuleActPrefix";
        string prefixsubject = WebMail_Session.GetSessionRefType<string>(sessname, impersonate_param);

        if (!string.IsNullOrEmpty(prefixsubject))
        {
            txtprefixsubject.Text = prefixsubject;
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
            // Invalid input returns before the session write, which leaves the stored prefix
            // unchanged.
            if (!IsValid)
            {
                return;
            }
            string prefix = GetType();
            string impersonate_param = GetImpersonateParam();
            string sessname = prefix + "RuleActPrefix";
            WebMail_Session.SetSessionRefType<string>(sessname, txtprefixsubject.Text, impersonate_param);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(4);");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");",
                WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
}
