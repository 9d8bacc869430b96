/*
 * Feeds a Telerik RadGrid one page of users at a time, passing along the grid's sort and filter
 * and setting the virtual count used for paging.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebAdmin.UserRights_BLL;
using WebAdmin_BLL.Common;

public partial class WebAdmin_Group_LookupUser : AuthenticatedPage
{

    protected void RadGrid1_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        string sort = RadGrid1.MasterTableView.SortExpressions.GetSortString();
        string filter = RadGrid1.MasterTableView.FilterExpression;

        // CurrentPageIndex is zero-based, so the first page is requested as 1.
        DataTable dt = GetUsersDataTable(RadGrid1.CurrentPageIndex + 1, RadGrid1.PageSize, sort, filter);
        RadGrid1.DataSource = dt;

        // Without a chosen sort, rows are ordered by AccountName ascending.
        if (sort == "")
        {
            DataView view = dt.DefaultView;
            view.Sort = "AccountName ASC";
            RadGrid1.DataSource = view;
        }
        // An empty table gives a virtual count of 0.
        RadGrid1.VirtualItemCount = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["TotalPage"]) : 0;

    }
}
