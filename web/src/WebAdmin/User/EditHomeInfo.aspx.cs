/*
 * Edits an account's home contact details: phone, fax, website and a postal address. On the first
 * request the page reads the domain and account from the query string, keeps them in ViewState and
 * fills the text boxes from WebAdmin_HomeInfo.GetInfo. A later AJAX request builds a new
 * TorlaNorHomeInfo from the boxes and saves it through WebAdmin_HomeInfo.EditInfo. Every outcome
 * after the argument check is answered with a ShowError script call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_EditHomeInfo : CommonPage
{

    #region Event Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs only on the first request. On a postback, SetData would overwrite what the
        // user typed before the AJAX handler reads the boxes.
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string accName = Request.QueryString["accName"];
            // The keys are stored in ViewState so the AJAX handler can still find the account,
            // because it runs on a postback where this block is skipped.
            ViewState["domain"] = domain;
            ViewState["accountName"] = accName;
            SetData();
        }
    }

    #endregion

    #region Common Functions/Methods

    private void SetData()
    {
        // If either query value is missing, GetInfo is not called and the boxes stay empty.
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;

        TorlaNorHomeInfo info = WebAdmin_HomeInfo.GetInfo(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (info == null)
            return;

        txtphone.Text = info.Phone;
        txtfax.Text = info.Fax;
        txtwebsite.Text = info.Website;

        // Without an address, only phone, fax and website are filled and the five address boxes
        // stay blank.
        if (info.Address == null)
            return;

        txtstreet.Text = info.Address.Street;
        txtcity.Text = info.Address.City;
        txtstate.Text = info.Address.State;
        txtpcode.Text = info.Address.PostalCode;
        txtcountry.Text = info.Address.Country;
    }

    #endregion


    #region Ajax Method
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // A request with an empty argument is ignored, and any non-empty argument triggers a save.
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

        // The record is built fresh from the trimmed box values. Every field is sent, blank ones
        // included, and an address object is always attached.
        TorlaNorHomeInfo info = new TorlaNorHomeInfo();
        TorlaNorPhysicalAddress adr = new TorlaNorPhysicalAddress();
        adr.Street = txtstreet.Text.Trim();
        adr.City = txtcity.Text.Trim();
        adr.State = txtstate.Text.Trim();
        adr.PostalCode = txtpcode.Text.Trim();
        adr.Country = txtcountry.Text.Trim();

        info.Address = adr;
        info.Phone = txtphone.Text.Trim();
        info.Fax = txtfax.Text.Trim();
        info.Website = txtwebsite.Text.Trim();

        string errMsg;
        bool isSuccess = WebAdmin_HomeInfo.EditInfo(ViewState["domain"].ToString(), ViewState["accountName"].ToString(), info, out errMsg);

        // EditInfo reports failure through its return value and the detail through errMsg. For
        // example, false with a non-empty message takes this branch and shows the message after
        // FormatMessage, while false with an empty message falls to the next branch.
        if (!isSuccess && !string.IsNullOrEmpty(errMsg))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(errMsg)));
            return;
        }
        
        if (!isSuccess && string.IsNullOrEmpty(errMsg))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        if (isSuccess)
        {
            // Success is reported through the same ShowError client function, using the update
            // message.
            RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + Resources.Translation.SucMsgUserHomeInfoUpdated + @""");");
        }
    }
    #endregion
}
