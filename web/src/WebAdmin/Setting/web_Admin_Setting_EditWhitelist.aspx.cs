/*
 * Edits one entry of a string whitelist kept in the session. The entry's current text comes from
 * the query string, is held in view state across postbacks and is shown in the text box on first
 * load. On save, the entry is found again and rejected if the new text matches another entry.
 * Otherwise it is replaced in place and the client is told to close and rebind. Any failure is
 * sent back as a ShowError script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_EditWhitelist : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string str = Request.QueryString["str"];
            // The original text stays in view state so the save can still find the entry after the
            // user has edited the text box.
            ViewState["str"] = str;
            SetData();
        }
    }

    private void SetData()
    {
        if (ViewState["str"] == null || Session["SystemWhitelist"] == null)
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
        if (ViewState["str"] == null || Session["SystemWhitelist"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ErrMsgUpdatedFailed + "');");
            return;
        }
        try
        {
            List<string> ls = Session["SystemWhitelist"] as List<string>;
            string str = ViewState["str"].ToString();
            // Matching trims both sides and ignores case, so " A.com " finds "a.com"; null entries
            // are skipped and the first match gives the index.
            int idx = ls.FindIndex(delegate(string e) { return e != null && e.Trim().Equals(str.Trim(), StringComparison.OrdinalIgnoreCase); });
            if (idx < 0)
            {
                throw new Exception(Resources.Translation.ExceptionWhiteListNotFound);
            }

            // The duplicate check runs only when the text changed, because an unchanged value
            // would match its own entry and be refused.
            if (!str.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                if (ls.Exists(delegate(string e) { return e != null && e.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase); }))
                {
                    throw new Exception(Resources.Translation.ExceptionWhiteListExistAlready);
                }
            }

            ls[idx] = txt.Text.Trim();

            // The list is the same object read from the session, so the replaced element is
            // already there; this assignment stores the same reference again.
            Session["SystemWhitelist"] = ls;


            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
        
        
        return;
    }
}
