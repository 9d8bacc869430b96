/*
 * Handles the code-behind for a page that inserts a user. On first load it keeps the "domain"
 * query value in ViewState and enables the module combo according to the current user's access
 * level. Saving can start from the button or from an AJAX request whose argument is "Save". It
 * validates group "gu", passes the form values to WebAdmin_Users.AddUser, and answers with client
 * scripts that either show an error or close and rebind.
 */
using System;
using System.Security.Principal;
using Telerik.Web.UI;

public partial class WebAdmin_User_InsertUser : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            // SaveData reads the domain from here and stops with a domain-not-found error when it
            // is null.
            ViewState["domain"] = domain;
            cbpm.Enabled = WebAdmin_Utility.LoadAccessLevel(cbpm, Page.User.Identity.Name);
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        if (e.Argument == "Save")
        {
            SaveData();
        }
    }

    /// <summary>
    /// 保存用户数据
    /// </summary>
    private void SaveData()
    {
        Validate("gu");

        if (!IsValid)
        {
            return;
        }

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        string domain = ViewState["domain"].ToString();
        string accountName = txtaccname.Text.Trim();
        // The value comes from the combo's Enabled state, which Page_Load sets from the
        // access-level check.
        bool isChangeable = cbpm.Enabled;
        IIdentity user = Page.User.Identity;
        string moduleId = cbpm.SelectedValue;
        string message = null;

        // The array order is password, first, middle and last name, and only the password is left
        // untrimmed.
        bool isSuccess = WebAdmin_Users.AddUser(domain, accountName, isChangeable, user, moduleId, out message,
                                           new string[] { txtpwd.Text, txtfnm.Text.Trim(), txtmnm.Text.Trim(), txtlnm.Text.Trim() });

        // A failure that carries a message shows that message after formatting, while a failure
        // with no message falls back to the generic resource text.
        if (!isSuccess && !string.IsNullOrEmpty(message))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(message)));
            return;
        }

        if (!isSuccess && string.IsNullOrEmpty(message))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ErrMsgUserFailAdded + "');");
            return;
        }

        if (isSuccess)
        {
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
    }
}
