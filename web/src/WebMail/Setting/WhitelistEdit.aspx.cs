/*
 * Edits a single whitelist entry inside the working list that the whitelist page keeps in session.
 * The entry's original text arrives in the "str" query parameter and is held in ViewState across
 * postbacks. On save, the matching entry is found and replaced in the session list, and the client
 * script closes the dialog and rebinds the caller's grid. Nothing is persisted here; the change
 * stays in session until the list page saves it.
 */
#region

using System;
using System.Collections.Generic;
using System.Web.UI;
using Resources;
using Telerik.Web.UI;

#endregion

public partial class WebMail_Setting_EditWhitelist : WebMail_Page
{
    private const string UserWhitelist = "UserWhitelist";

    #region Page Event Handler

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
                string strRecipient = Request.QueryString["str"];												
                // ViewState keeps the original value for the save postback, when the query string
                // may no longer be relied on.
                ViewState["str"] = strRecipient;

            SetData();
        } // End if
    }

    #endregion

    private void SetData()
    {
        // The form is filled only when an original value was given and the session list exists,
        // for example when the list page has loaded it.
        if (null == ViewState["str"] || WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, GetImpersonateParam()) == null)
            return;

        try
        {
            txt.Text = ViewState["str"].ToString();							
        }
        catch (Exception)
        {
        }
    }

    #region Event handlers

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    #endregion

    #region Database routines

    private void SaveData()
    {
        string impersonateParam = GetImpersonateParam();
        if (null == ViewState["str"] || null == WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonateParam))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ErrMsgUpdatedFailed + "');");
            return;
        }
        try
        {
            List<string> tmpList = WebMail_Session.GetSessionRefType<List<string>>(UserWhitelist, impersonateParam);
            // Look for index
            string oldValue = ViewState["str"].ToString();										   

            int index =
            tmpList.FindIndex(
                delegate(string e) { return e != null && string.Equals(e.Trim(), oldValue.Trim(), StringComparison.OrdinalIgnoreCase); });																						
            if (index < 0)
            {
                throw new Exception(Translation.ExceptionWhiteListNotFound);
            } // End if
            // Check if new address is already present
            if (!string.Equals(oldValue.Trim(), txt.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                if (tmpList.Exists(delegate(string e) { return e != null && string.Equals(e.Trim(), txt.Text.Trim(), StringComparison.OrdinalIgnoreCase); }))
                {
                    throw new Exception(Translation.ExceptionWhiteListExistAlready);
                } // End if
            }
            // Stores the trimmed new text at the old entry's position, so the entry keeps its
            // place in the list.
            tmpList[index] = txt.Text.Trim();		
            WebMail_Session.SetSessionRefType<List<string>>(UserWhitelist, tmpList, impersonateParam);
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion
}  
