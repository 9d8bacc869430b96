/*
 * Adds one entry to the user's whitelist, which is kept in session under UserWhitelist for the
 * current impersonation context. The typed text is trimmed, checked against the existing entries
 * while ignoring case, appended, and stored back in session. Success closes the dialog with
 * 'navigateToInserted', and any failure is shown through ShowError.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;

public partial class WebMail_Setting_InsertWhitelist : WebMail_Page
{
    private const string UserWhitelist = "UserWhitelist";

    #region Event handler

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #endregion

    #region Control event handler

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    #endregion

    #region Method

    private void SaveData()
    {
        string impersonateUser;
        List<string> wlist;

        try
        {
            impersonateUser = GetImpersonateParam();
            // With no whitelist in session, the add fails with the generic "added failed" message.
            if (WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonateUser) == null)
            {
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            }

            #region Get from configuration

            wlist = WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonateUser);

            // Existing entries are trimmed before comparing and null entries are skipped. For
            // example, input " Example.com " is rejected when "example.com" is already listed.
            if (wlist.Exists(delegate(string e)
                {
                    return e != null && e.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase);
                }
            ))
            {
                throw new Exception(Resources.Translation.ExceptionWhiteListExistAlready);
            }

            wlist.Add(txt.Text.Trim());

            #endregion

            #region Set back to session

            WebMail_Session.SetSessionRefType(UserWhitelist, wlist, impersonateUser);

            #endregion

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
}
