/*
 * Lists a domain's users in a grid, with the domain id from the query string kept in ViewState.
 * NeedDataSource calls LoadData, which loads every user when a filter or sort is active and
 * otherwise asks WebAdmin_Users for just the current page along with the total count.
 */
using System;
using System.Collections.Generic;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Alias_LookupUser : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domainid = Request.QueryString["domain"];
            ViewState["domain"] = domainid;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }

    private void LoadData()
    {
        // Without a domain id the grid binds an empty list.
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        int pageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;
        // The full list lets the grid do its own sorting and filtering.
        if (ShouldApplySortFilterOrGroup())
        {
            List<TorlaNorUser> users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());
            RadGrid1.VirtualItemCount = users.Count;
            RadGrid1.DataSource = users;
        }
        else
        {
            int totalCount;
            // The paged overload returns the total count through the out parameter, which sets the
            // pager's virtual item count.
            List<TorlaNorUser> users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString(), pageindex, pagesize, out totalCount);
            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.DataSource = users;
        }
    }
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
}
