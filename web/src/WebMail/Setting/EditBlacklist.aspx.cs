/*
 * Edits one entry of the current user's blacklist, a List<string> held in session under
 * UserBlacklist and keyed by the impersonation parameter. The first load keeps the query-string
 * value "str" in view state and shows it in txt. Save finds that entry (trimmed,
 * case-insensitive), rejects a new value that is already present, replaces the entry and writes
 * the list back. The client then receives CloseAndRebind or ShowError.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Telerik.Web.UI;

public class WebMail_Setting_EditBlacklist : WebMail_Page, System.Web.SessionState.IRequiresSessionState
{
    private const string UserBlacklist = "UserBlacklist";

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected TextBox txt;
    protected RequiredFieldValidator blistRequired;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected ValidationSummary vs;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request reads the query string; postbacks keep the original value in view
        // state, so the entry can still be found after txt has been edited.
        if (IsPostBack == false)
        {
            string str    = Request.QueryString["str"];
            ViewState["str"] = str;
            SetData();
        }
    }

    private void SetData()
    {
        // With no stored value or no blacklist in session, txt is left empty.
        if (ViewState["str"] == null||WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, GetImpersonateParam()) == null)
        {
            return;
        }
        try
	    {        
            txt.Text = ViewState["str"].ToString();
	    }
	    catch (Exception)
	    {
    	}
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
	    SaveData();
    }

    private void SaveData()
    {
        string impo = GetImpersonateParam();
        // A missing original value or a missing list sends ShowError with the generic
        // update-failed text.
        if (ViewState["str"] == null || WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, impo) == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ErrMsgUpdatedFailed + "');");
            return;
	    }
	    try
	    {
            List<string> blacklist = WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, impo);
            string oldValue = ViewState["str"].ToString();
            int old_index = blacklist.FindIndex(e =>  { return e != null && e.Trim().Equals(oldValue.Trim(), StringComparison.OrdinalIgnoreCase); });
            if (old_index < 0)
            {
                throw new Exception(Resources.Translation.ExceptionBlackListNotFound);
            }
            // If the text is unchanged apart from case or spaces, the duplicate check is skipped,
            // because the entry being edited would otherwise match itself.
            if (oldValue.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase) == false)
            {
                if (blacklist.Exists(e => { return e != null && e.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase); }))
                {
                    throw new Exception(Resources.Translation.ExceptionBlackListAlreadyExists);
                }
            }
            // Replaces the entry in place with the trimmed text, then writes the list back to
            // session under the same impersonation parameter.
            blacklist[old_index] = txt.Text.Trim();
            WebMail_Session.SetSessionRefType<List<string>>(UserBlacklist, blacklist, impo);
        RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
	    }
	    catch (Exception ex) 
	    {
            // Any failure, including not-found and duplicate, reaches the client as ShowError with
            // the formatted exception message.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage( ex.Message)));
	    }
    }
}
