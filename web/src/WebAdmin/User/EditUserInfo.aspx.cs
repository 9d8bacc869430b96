/*
 * Loads one user's account details for editing and saves changes through an AJAX request. On the
 * first request, Page_Load copies the domain and accName query values into ViewState and calls
 * SetData, which fills the text boxes, masks both password fields and locks the form when
 * LoadAccessLevel returns false. RadAjaxManager1_AjaxRequest rereads those ViewState keys,
 * validates group "gu", passes the form values to WebAdmin_Users.EditUser and answers with a
 * ShowError script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Security.Principal;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_EditUserInfo : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    #region Protected Functions

    protected void Page_Load(object sender, EventArgs e)
    {
        // Query values are read only on the first request, so postbacks use the ViewState copies
        // and later query changes have no effect.
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string account_name = Request.QueryString["accName"];

            ViewState["domain"] = domain;
            ViewState["accountName"] = account_name;
            SetData();
        }
    }

    private void SetData()
    {
        // If either key is missing, the form stays empty instead of throwing.
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;

        TorlaNorUser userInfo = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());

        if (userInfo == null)
            return;

        txtaccname.Text = userInfo.AccountName;
        // Password-mode text boxes do not render Text, so the value attribute is what shows the
        // mask in the browser.
        txtpwd.Attributes["value"] = "**********";
        txtpwd.Text = "**********";
        txtcpwd.Attributes["value"] = "**********";
        txtcpwd.Text = "**********";
        txtfnm.Text = userInfo.FirstName;
        txtmnm.Text = userInfo.MiddleName;
        txtlnm.Text = userInfo.LastName;
        // The Boolean result decides whether the whole form can be edited, not just the
        // access-level box.
        cbpm.Enabled = WebAdmin_Utility.LoadAccessLevel(cbpm, this.Page.User.Identity.Name, userInfo);

        if (!cbpm.Enabled)
        {
            // The first toolbar item is disabled together with the fields.
            stoolmain.Items[0].Enabled = cbpm.Enabled;

            txtaccname.Enabled = cbpm.Enabled;
            txtpwd.Enabled = cbpm.Enabled;
            txtcpwd.Enabled = cbpm.Enabled;
            txtfnm.Enabled = cbpm.Enabled;
            txtmnm.Enabled = cbpm.Enabled;
            txtlnm.Enabled = cbpm.Enabled;
        }
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // An empty argument ends the request before validation or saving.
        if (string.IsNullOrEmpty(e.Argument))
            return;

        Validate("gu");

        if (!IsValid)
            return;

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        if (ViewState["accountName"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        string domain = ViewState["domain"].ToString();
        string account_name = ViewState["accountName"].ToString();
        // This reads the Enabled state that SetData set on the first load.
        bool canEditAccessLevel = cbpm.Enabled;
        IIdentity User = this.Page.User.Identity;
        string access_level = cbpm.SelectedValue;
        string errorMessage = null;

        bool result = WebAdmin_Users.EditUser(domain, account_name, canEditAccessLevel, User, access_level, out errorMessage,
            txtpwd.Text, txtfnm.Text.Trim(), txtmnm.Text.Trim(), txtlnm.Text.Trim());

        // There are three outcomes: a failure with a message shows the formatted message, a
        // failure without one shows the configuration-not-found text, and success shows the
        // success text, also through ShowError.
        if (!result && !string.IsNullOrEmpty(errorMessage))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errorMessage)));
            return;
        }
        else if (!result && string.IsNullOrEmpty(errorMessage))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }
        else if (result)
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.SucMsgUserInfoUpdated + "');");
    }

    #endregion
}
