/*
 * Lets a system administrator add a domain: the page load sends any other user to logout, and both
 * the save button and an AJAX "Save" request run one save routine that validates the "gu" group,
 * adds the trimmed name and answers with a client script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_InsertDomain : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
            Response.Redirect("~/Logout.aspx");
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument))
            return;

        // Any argument other than "Save" does nothing.
        if (e.Argument == "Save")
            SaveData();
    }

    void SaveData()
    {
        Validate("gu");
        if (!IsValid)
            return;

        string errorStr;
        bool result = WebAdmin_DomainXML.AddDomain(txtdmname.Text.Trim(), out errorStr);
        // A failure with error text shows that text after it is formatted.
        if (!result && !String.IsNullOrEmpty(errorStr))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errorStr)));
            return;
        }

        // A failure with no error text shows the translated default message.
        if (!result && String.IsNullOrEmpty(errorStr))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainAddFailed + "');");
            return;
        }

        if (result)
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
    }
}
