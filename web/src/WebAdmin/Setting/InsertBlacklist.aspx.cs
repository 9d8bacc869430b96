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

/// <summary>
/// Adds an entry to the blacklist that the system Blacklist page, the domain's one (opened with
/// "domain" in the query string) or the user's one (with "accName" too), holds in the session.
/// </summary>
public partial class WebAdmin_Setting_InsertBlacklist : CommonPage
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
        string key = Request.QueryString["accName"] != null ? "UserBlacklist" : Request.QueryString["domain"] == null ? "SystemBlacklist" : "DomainBlacklist";
        try
        {
            if (this.Session[key] == null) throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
            List<string> ipdata = this.Session[key] as List<string>;
            List<string> cmp = ipdata.FindAll(new Predicate<string>((string e) =>
            { if (e == null) return false; return e.Trim().Equals(txt.Text.Trim(), StringComparison.OrdinalIgnoreCase); }));
            if (cmp != null && cmp.Count > 0)
                throw new Exception(Resources.Translation.ExceptionBlackListAlreadyExists);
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
