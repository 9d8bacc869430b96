using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

/// <summary>
/// Adds one entry to the user's blocked-senders list. The list is held in session under
/// UserBlacklist.
/// </summary>
public class WebMail_Setting_InsertBlacklist : WebMail_Page, System.Web.SessionState.IRequiresSessionState
{
    private const string UserBlacklist = "UserBlacklist";

    protected TextBox txt;
    protected RadAjaxManager RadAjaxManager1;

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// Adds the trimmed entry once, refusing duplicates that differ only by surrounding spaces or
    /// case. Every failure is shown through ShowError.
    /// </summary>
    private void SaveData()
    {
        try
        {
            string impo = GetImpersonateParam();
            List<string> blacklist = WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, impo);
            if (blacklist == null)
            {
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            }
            if (blacklist.Exists(e => { return e != null && e.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase); }))
            {
                throw new Exception(Resources.Translation.ExceptionBlackListAlreadyExists);
            }
            blacklist.Add(txt.Text.Trim());
            WebMail_Session.SetSessionRefType<List<string>>(UserBlacklist, blacklist, impo);
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
