/*
 * Lets an administrator view and edit one account's business details: job, company, phone numbers,
 * website and postal address. On the first request the domain and account name are read from the
 * query string, kept in ViewState and used to prefill the text boxes through
 * WebAdmin_BusinessInfo.GetInfo. A later Telerik AJAX request builds a new info object from the
 * trimmed boxes and passes it to WebAdmin_BusinessInfo.EditInfo. The outcome goes back to the
 * browser as a ShowError script call. ViewState is the only state shared between the two steps, so
 * saving relies on the first load having stored both keys.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_User_EditBusinessInfo : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills the boxes; refilling on postback would overwrite what the
        // user typed.
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string accName = Request.QueryString["accName"];
            // Stored even when missing, so a null here makes SetData and the AJAX handler stop
            // early.
            ViewState["domain"] = domain;
            ViewState["accountName"] = accName;
            SetData();
        }
    }

    /// <summary>
    /// Set the business info fields
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;

        TorlaNorBusinessInfo info = WebAdmin_BusinessInfo.GetInfo(ViewState["domain"].ToString(), ViewState["accountName"].ToString());

        if (info == null)
            return;

        txtjobtitle.Text = info.JobTitle;
        txtdept.Text = info.Department;
        txtoff.Text = info.Office;
        txtcompany.Text = info.Company;
        txtphone.Text = info.Phone;
        txtfax.Text = info.Fax;
        txtpager.Text = info.Pager;
        txtwebsite.Text = info.Website;

        // The address is a nested object; when it is null, the five address boxes keep their
        // markup defaults while the other fields are already filled.
        if (info.Address == null)
            return;

        txtstreet.Text = info.Address.Street;
        txtcity.Text = info.Address.City;
        txtstate.Text = info.Address.State;
        txtpcode.Text = info.Address.PostalCode;
        txtcountry.Text = info.Address.Country;
    }

    /// <summary>
    /// Set the business info
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument ends the request without sending any script.
        if (string.IsNullOrEmpty(e.Argument))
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

        // Every field is set from the boxes, so a cleared box is sent as an empty string.
        TorlaNorBusinessInfo info = new TorlaNorBusinessInfo();
        TorlaNorPhysicalAddress address = new TorlaNorPhysicalAddress();
        address.Street = txtstreet.Text.Trim();
        address.City = txtcity.Text.Trim();
        address.State = txtstate.Text.Trim();
        address.PostalCode = txtpcode.Text.Trim();
        address.Country = txtcountry.Text.Trim();
        info.Address = address;
        info.JobTitle = txtjobtitle.Text.Trim();
        info.Department = txtdept.Text.Trim();
        info.Office = txtoff.Text.Trim();
        info.Company = txtcompany.Text.Trim();
        info.Phone = txtphone.Text.Trim();
        info.Fax = txtfax.Text.Trim();
        info.Pager = txtpager.Text.Trim();
        info.Website = txtwebsite.Text.Trim();


        string result = null;
        bool flag = WebAdmin_BusinessInfo.EditInfo(ViewState["domain"].ToString(),
                                                   ViewState["accountName"].ToString(),
                                                   info,
                                                   out result);

        // A failure with a message shows that message after WebAdmin_Utility.FormatMessage; a
        // failure without one shows a generic text.
        if (!flag && !string.IsNullOrEmpty(result))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(result)));
            return;
        }

        if (!flag && string.IsNullOrEmpty(result))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        // Success also goes through ShowError, and each branch adds exactly one script.
        if (flag)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgUserBusInfoUpdated + "\");");
            return;
        }
    }
}
