/*
 * Code-behind for a webmail settings page. A radio list saves its selected search scope in session
 * state. The account grid marks the default account as each row binds. The detach handler detaches
 * the POP account given by AccountId, then rebinds the grid and points both folder controls at
 * that same account. The detach call runs before the try block, so a failure there is not caught
 * by it.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class WebAdmin_User_Setting_Webmail : System.Web.UI.Page
{
    #region DelegateHandlersAndEvents

    protected void chkAutoPreview_CheckedChanged(object sender, EventArgs e)
    {
    }
    protected void chkPlain_CheckedChanged(object src, EventArgs e)
    {
    }
    protected void chkDispImg_CheckedChanged(object src, EventArgs e)
    {
    }
    protected void chkDispTxt_CheckedChanged(object src, EventArgs e)
    {
    }
    
    protected void RadioSearchIn_SelectedIndexChanged(object src, EventArgs e)
    {
        // Stored in Session under "RoundFilterSearch", so the choice survives later requests in
        // the same session.
        Session["RoundFilterSearch"] = RadioSearchIn.SelectedValue;
    }

    /// <summary>
    /// For each data row, ticks and locks the checkbox of the default account so it cannot be
    /// changed here, and lets the account name link post back normally when clicked.
    /// </summary>
    protected void grdviewMailAccount_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            string account_id = ((Label)e.Item.FindControl("lblAccountid")).Text;
            clsWebMailSettings userSetting = new clsWebMailSettings();

            // The ids are compared as strings, so a label reading "7" matches only when
            // GetDefaultAccount().ToString() is also "7". A new settings object is created for
            // every row.
            if (account_id == userSetting.GetDefaultAccount().ToString())
            {
                ((CheckBox)e.Item.FindControl("CheckBox1")).Checked = true;
                ((CheckBox)e.Item.FindControl("CheckBox1")).Enabled = false;
                
            }

            DataRowView dr = (DataRowView)e.Item.DataItem;
            ((LinkButton)e.Item.FindControl("LinkAccountname")).Attributes.Add("onclick", "return true;");
        }
    }
    #endregion DelegateHandlersAndEvents
    void detachclicked(Object sender, EventArgs e)
    {
        string id = AccountId.ToString();

        clsWebMailUpdatePOP objUpdatepop = new clsWebMailUpdatePOP();
        objUpdatepop.DetachPOPAccount(id);

        try
        {
            // On a first request this fills the dropdown and loads the saved settings. On a
            // postback it shows the success message instead.
            if (!Page.IsPostBack)
            {
                LoadDropDown();
                ReadWebMailSettings();
            }
            if (Page.IsPostBack)
            {
                GlobalFunctions.ShowMessage("Account(s) detached successfully", messageBoxInformation);
                GlobalFunctions.ShowSaved(lblsuccess);
            }

        }
        catch 
        {
            // Any exception from the loading or message steps above is shown in the error message
            // box instead of being thrown on.
            GlobalFunctions.ShowMessage("SFRLanguage dll still not integrate", messageBoxError);
        }

        // These refresh steps run whether or not the try block failed.
        grdviewMailAccount.DataBind();
        txtFolders.AccountId = Convert.ToInt32(AccountId);
        SubFolders.AccountId = Convert.ToInt32(AccountId);

    }
}
