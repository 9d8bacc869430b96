/*
 * Renames a domain from an admin page. On first load, Page_Load saves the domain named in the
 * query string to ViewState, and SetData shows that name in the text box. On an AJAX request, the
 * handler checks the permission and the validators, then calls EditDomain with the stored name and
 * the trimmed new name. It answers with client script. After a successful rename, ViewState holds
 * the new name, so it stays the key for later requests.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_EditDomain : CommonPage
{
    /// <summary>
    /// Non-administrators are redirected before any domain data is read; the check runs on the
    /// first GET and again on each AJAX request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // Passing true ends the response here, so neither SetData nor a postback runs for a
            // non-administrator.
            Response.Redirect("~/Logout.aspx", true);
            return;
        }
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;

            SetData();
        }
    }

    /// <summary>
    /// Leaves the text box empty if no domain was passed or the lookup returns null.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (d == null)
        {
            return;
        }

        txtdmname.Text = d.DomainName;
    }


    /// <summary>
    /// e.Argument only has to be non-empty; its value is never read.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            return;
        }

        // Only validators in group "gu" run. If one fails, the handler returns without adding any
        // script.
        Validate("gu");
        if (!IsValid)
        {
            return;
        }

        // check domain
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // Modify domain
        string errMsg;
        // The old name comes from ViewState and the new name is the trimmed text. errMsg is read
        // only when the call returns false.
        bool retResult = WebAdmin_DomainXML.EditDomain(ViewState["domain"].ToString(), txtdmname.Text.Trim(), out errMsg);

        // Error display
        if (!retResult && !string.IsNullOrEmpty(errMsg))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errMsg)));
            return;
        }
        else if (!retResult && string.IsNullOrEmpty(errMsg))
        {
            // A false result with an empty errMsg shows the ExceptionConfigureNotFound message
            // instead.
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        // Successful display
        if (retResult)
        {
            string domain = txtdmname.Text.Trim();
            // Both names are encoded, so quotes in a name cannot break the Renamed call.
            RadAjaxManager1.ResponseScripts.Add("Renamed('" + HttpUtility.JavaScriptStringEncode(ViewState["domain"].ToString()) + "', '" + HttpUtility.JavaScriptStringEncode(domain) + "');");
            ViewState["domain"] = domain; // a later Save on this page renames the renamed domain
            // The user is checked against the new name; if IsValidUser fails, the ReLogin message
            // is shown.
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.SucMsgSvrDomainUpdatedReLogin + "');");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.SucMsgSvrDomainUpdated + "');");
            }

        }


    }

}
