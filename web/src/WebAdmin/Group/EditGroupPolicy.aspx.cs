/*
 * Code-behind for a Telerik RadGrid page that shows either the members of a group or the results
 * of a user search. Page_Load checks the caller's web admin role and shows or hides the edit
 * column. RadGrid1_NeedDataSource picks the data source from ViewState["List"] and the AccountName
 * filter. It falls back to the members of the group named in txtgpname. A combo box fills itself
 * from the same user lookup as the user types.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Interface.MyAdminApi;
using Resources;
using Telerik.Web.UI;

public partial class WebAdmin_Group_EditGroupPolicy : Page
{
    #region " Event Handlers "

    protected void Page_Load(object sender, EventArgs e)
    {
        #region " security "

        AccessHelper cAccess = new AccessHelper();
        int userRole = cAccess.WebAdminRole;
        // Response.Redirect with one argument ends the response, so the column setting below is
        // reached only for a nonzero role.
        if (userRole == 0)
        {
            Response.Redirect("NotAuthorized.htm");
        }
        // The edit column's visibility follows the modifiable flag of the same AccessHelper.
        new ui_helper().GetColumn(RadGrid1.Columns, "EditCommandColumn1").Visible = cAccess.modifiable;

        #endregion

    }
    #endregion

    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        GridFilteringItem filteringItem = e.Item as GridFilteringItem;
        if (filteringItem != null)
        {
            // A command from the filter row is canceled and returns before the RebindGrid check.
            e.Canceled = true;
            return; 
        }

        if (e.CommandName == "RebindGrid")
        {
            // The default sort is added before rebinding, and the command is then canceled.
            RadGrid1.MasterTableView.SortExpressions.AddSortExpression(m_strDefaultSortField);
            RadGrid1.MasterTableView.Rebind();
            e.Canceled = true;
        }
    }

    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        // only support adding accounts, not allows user to update records
        e.Canceled = true;
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        this.Get_All_Account_Toolbar();
        this.DefaultSortField = "AccountName";

        string filterfield = null;


        // Detail-table requests fall through with no data source set here.
        if (!e.IsFromDetailTable)
        {
            // Search mode needs both the "search_user" list marker and a non-empty AccountName
            // filter type; otherwise group members are shown.
            if ((string)ViewState["List"] == "search_user" && radGrid.FilterFieldType(RadGrid1, "AccountName") != "")
            {

                filterfield = this.FilterField(e);
                string fv = getSafeFilterValue(e, filterfield);
                // An empty filter value returns without assigning any DataSource.
                if (fv == "")
                {
                    return;
                }

                var service = new MyAdminService();
                var results = service.LookupUsers(fv, 0, 999999999);

                RadGrid1.DataSource = results;
            }
            else
            {

                var service = new MyAdminService();
                var results = service.GetGroupMembers(txtgpname.Text, 0, 999999999);
                RadGrid1.DataSource = results;
            }

        }


    }

    #region "dialog"

    protected void cbem_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {

        var combo = (RadComboBox)sender;
        combo.Items.Clear();

        var SearchText = e.Text;
        // Empty text leaves the combo cleared and sets no message.
        if (SearchText == "")
            return;


        var service = new MyAdminService();
        // The combo asks LookupUsers with 0 and 10, while the grid search passes 0 and 999999999.
        var results = service.LookupUsers(SearchText, 0, 10);

        if (results.Count > 0)
        {
            e.Message = GetStatusMessage(0, results.Count);
        }
        else
        {
            e.Message = "No items found";
        }
        // Each result is read as a string account name and becomes one combo item.
        foreach (string AccountName in results)
        {
            var item = new RadComboBoxItem();
            item.Text = AccountName;
            combo.Items.Add(item);
            item.DataBind();
        }

    }
    #endregion

    #region "grid popup...."
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        // Any change to the grid's grouping calls gotopage on RadGrid1.
        this.gotopage(this.RadGrid1);
    }
    #endregion


}
