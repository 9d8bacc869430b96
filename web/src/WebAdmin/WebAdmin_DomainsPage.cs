/*
 * Shows the domain list to system administrators in a Telerik grid and lets them delete selected
 * domains. Page_Load turns away other users and translates the grid on first load. The grid's
 * NeedDataSource event calls LoadData, which loads either one server-sorted page, one plain server
 * page, or the full list, depending on the grid's sort, filter and group state. GroupsChanging
 * sets the isGrouping flag that LoadData and ShouldApplySortFilterOrGroup read later in the same
 * request. Client AJAX requests either delete the selected rows or rebind, adjusting the page
 * index first.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_DomainsPage : CommonPage, System.Web.SessionState.IRequiresSessionState
{
	protected void Page_Load(object sender, EventArgs e)
    {
		// Any user below SystemAdmin is sent to logout; passing true ends the response, so nothing
		// below runs for them.
		if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
		{
			Response.Redirect("~/Logout.aspx", true);
		}
		if (!IsPostBack)
		{
			// Translation runs only on the first load of the page.
			TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
		}
	}

    private void LoadData()
    {
        ReadOnlyCollection<TorlaNorDomainBase> domains;
        int count = 0;
        // Passed with blockSize to the loaders as the current page index and the page size.
        int start = RadGrid1.CurrentPageIndex;
        int blockSize = RadGrid1.PageSize;

        if (ShouldApplySortFilterOrGroup())
        {
            // process the sorting here when no filter or grouping needs the full list
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "" &&
                RadGrid1.MasterTableView.GroupByExpressions.Count == 0 && !this.isGrouping)
            {
                TorlaNorDomainBase.SortBy sortBy;
                SortingDirection dir;

                WebAdmin_DomainXML.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortBy, out dir);
                domains = WebAdmin_DomainXML.LoadDomainsSortBy(start, blockSize, out count, sortBy, dir);

                RadGrid1.VirtualItemCount = count;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = domains;
            }
            else
            {
                // Filtering or grouping needs every row, so custom paging is turned off and the
                // grid pages the full list itself.
                domains = WebAdmin_DomainXML.LoadDomains();
                RadGrid1.VirtualItemCount = domains.Count;
                RadGrid1.AllowCustomPaging = false;
                RadGrid1.DataSource = domains;
            }
        }
        else
        {
            // With no sort, filter or group, only the current page is loaded, and count gives the
            // total for the pager.
            domains = WebAdmin_DomainXML.LoadDomains(start, blockSize, out count);
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = domains;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }

	protected void RadGrid1_DataBound(object sender, EventArgs e)
	{
		// Make sure the first item stays selected.
		// Item is removed when item count on grid is 0

		if (RadGrid1.Items.Count < 1)
		{
			if (RadGrid1.SelectedIndexes.Count > 0)
			{
				RadGrid1.SelectedIndexes.Clear();
			}
		}
		else if (RadGrid1.SelectedIndexes.Count < 1)
		{
			RadGrid1.SelectedIndexes.Add(0);
		}
	}

    /// <summary>
    /// Set by GroupsChanging before the rebind; a new page object is created per request, so it
    /// starts false each time.
    /// </summary>
    private bool isGrouping;

    protected void RadGrid1_GroupsChanging(object source, Telerik.Web.UI.GridGroupsChangingEventArgs e)
    {
        this.isGrouping = true;

        // Ungrouping while past the first page clears the flag, so LoadData can use server paging
        // again when nothing else is active.
        if (e.Action == GridGroupsChangingAction.Ungroup)
        {
            if (RadGrid1.CurrentPageIndex > 0)
            {
                this.isGrouping = false;
            }
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        if ((RadGrid1.MasterTableView.FilterExpression != "") || (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || (this.isGrouping || (RadGrid1.MasterTableView.SortExpressions.Count > 0)))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

	protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
	{
		if (String.IsNullOrEmpty(e.Argument))
		{
			return;
		}

		switch (e.Argument)
		{
			case "Delete":
				DeleteData();
				break;
			case "RebindAndNavigate":
				// A full page, e.g. 10 rows with PageSize 10, moves to the next page before
				// rebinding.
				if (RadGrid1.Items.Count == RadGrid1.PageSize)
				{
					RadGrid1.MasterTableView.CurrentPageIndex += 1;
				}

				RadGrid1.Rebind();
				break;
			default:
				RadGrid1.Rebind();
				break;
		}
	}

    private void DeleteData()
    {
        int count = 0;

        // Loop through the selected rows and get the data
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            Telerik.Web.UI.GridItem item = RadGrid1.SelectedItems[i];
            // The domain name comes from the row's data key; a failed delete is simply not
            // counted.
            bool result = WebAdmin_DomainXML.DeleteDomain(item.OwnerTableView.DataKeyValues[item.ItemIndex]["DomainName"].ToString());
            if (result)
            {
                count++;
            }
        }

        if (count > 0)
        {
            // If every row on the page was deleted, e.g. all 4 rows on page index 2, the index
            // drops to 1; page 0 stays at 0.
            if (count == RadGrid1.Items.Count)
            {
                // Modify current page number if deletion deletes everything
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }

            RadGrid1.Rebind();
        }
    }
}
