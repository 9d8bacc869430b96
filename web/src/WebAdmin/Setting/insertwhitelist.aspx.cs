/*
 * Adds one entry to a whitelist kept in session, either the system list or a domain's list. The
 * session key is chosen from the query string. The text is rejected if any entry equals it,
 * ignoring case and surrounding spaces, and otherwise the trimmed text is appended.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using System.Resources;
using System.Xml.XPath;

public partial class WebAdmin_Setting_InsertWhitelist : CommonPage
{
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        // The domain Whitelist page opens this dialog with its domain: it adds to the domain's list.
        string key = Request.QueryString["domain"] == null ? "SystemWhitelist" : "DomainWhitelist";
        try
        {
            // Only the presence of the domain parameter picks the key, and its value is not used.
            // If no list is stored under that key, the save fails.
            if (this.Session[key] == null) throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            List<string> ipdata = this.Session[key] as List<string>;
            //插入预处理
            List<string> cmp = ipdata.FindAll(new Predicate<string>((string e) =>
            { if (e == null) return false; return e.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase); }));
            // Unlike trusted IPs, entries compare as whole strings with no range handling, so
            // "Example.com " duplicates "example.com".
            if (cmp != null && cmp.Count > 0)
                throw new Exception(Resources.Translation.ExceptionWhiteListExistAlready);
            ipdata.Add(txt.Text.Trim());
            Session[key] = ipdata;
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion
}
