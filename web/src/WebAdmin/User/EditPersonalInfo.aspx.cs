/*
 * Edits an account's personal details: IM address, mobile, other phone and notes. The first
 * request reads the domain and account from the query string into ViewState and fills the four
 * boxes from WebAdmin_PersonalInfo.GetInfo. A later AJAX request builds a new TorlaNorPersonalInfo
 * from the trimmed boxes and saves it via WebAdmin_PersonalInfo.EditInfo. Each outcome after the
 * argument check replies with a ShowError script call.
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

public partial class WebAdmin_User_EditPersonalInfo : CommonPage 
{
    #region Event Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is skipped on postbacks so that SetData does not overwrite edits before
        // RadAjaxManager1_AjaxRequest reads the boxes.
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string accName = Request.QueryString["accName"];
            ViewState["domain"] = domain;
            ViewState["accountName"] = accName;
            SetData();
        }
    }

    #endregion

    #region Common Functions/Methods

    private void SetData()
    {
        // If either key is missing, the boxes stay empty.
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
            return;

        TorlaNorPersonalInfo info = WebAdmin_PersonalInfo.GetInfo(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (info == null)
            return;

        txtimaddr.Text = info.IMAddress;
        txtmobile.Text = info.Mobile;
        // The txtphone box holds OtherPhone, both when loading here and when saving below.
        txtphone.Text = info.OtherPhone;
        txtnotes.Text = info.Notes;

    }

    #endregion


    #region Ajax Method
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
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

        // All four fields are sent, blank ones included, so clearing a box sends an empty value.
        TorlaNorPersonalInfo info = new TorlaNorPersonalInfo();
        info.IMAddress = txtimaddr.Text.Trim();
        info.Mobile = txtmobile.Text.Trim();
        info.OtherPhone = txtphone.Text.Trim();
        info.Notes = txtnotes.Text.Trim();

        string errMsg;
        bool isSuccess = WebAdmin_PersonalInfo.EditInfo(ViewState["domain"].ToString(), ViewState["accountName"].ToString(), info, out errMsg);

        // A failure with a message shows that message. A failure with an empty message falls to
        // the generic resource message below.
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
            // Success is also reported through ShowError, using the update message.
            RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + Resources.Translation.SucMsgUserPersonalInfoUpdated + @""");");
        }
    }
    #endregion
}
