/*
 * Feeds a Telerik RadGrid one page of group records at a time. When the grid asks for data, the
 * handler reads the grid's filter and sort strings and passes them, with the page, to BindRadGrid.
 * BindRadGrid passes _oManager to grpManager.PopulateManager, then binds it along with the total
 * record count.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;
using Telerik.Web.UI;

using WebAdmin_BusinessLogic;
using WebAdmin_BusinessLogic.DAL;

public partial class WebAdmin_Group_Setting_LookupGroup : Page
{
    #region Data binding

    /// <summary>
    /// Bind records to radgrid
    /// </summary>
    /// <param name="pageIndex">page index</param>
    /// <param name="pageSize">page size</param>
    /// <param name="filterExpression">filter expression</param>
    /// <param name="orderExpression">sort order</param>
    private void BindRadGrid(int pageIndex, int pageSize,
        string filterExpression, string orderExpression)
    {
        // A value of -1 means no value was given, so it falls back to page 1 with 10 rows.
        pageIndex = (pageIndex == -1) ? 1 : pageIndex;
        pageSize = (pageSize == -1) ? 10 : pageSize;

        _dsource = null;

        int count = 0;
        // Row offset of the page, e.g. page 3 of size 10 gives start 20; end carries the page
        // size, a row count rather than a last index.
        int start = (pageIndex - 1) * pageSize;
        int end = pageSize;

        grpManager.PopulateManager(_sCaller, _oManager,
            filterExpression, orderExpression,
            start, end, out count);

        _dsource = _oManager;
        _noRecords = count;

        // The total count lets the grid's pager span every record while only this page is bound.
        RadGrid1.VirtualItemCount = _noRecords;
        RadGrid1.DataSource = _dsource;
    }

    #endregion

    #region Web events

    /// <summary>
    /// Grid user control event
    /// </summary>
    /// <param name="source">source</param>
    /// <param name="e">args</param>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string filterExpression = GridHelper.GetFilterString(RadGrid1.MasterTableView);
        string orderExpression = RadGridHelper.GetOrderString(RadGrid1.MasterTableView);
        // CurrentPageIndex is zero-based, so add 1 to match the one-based offset formula in
        // BindRadGrid.
        BindRadGrid(RadGrid1.CurrentPageIndex + 1, RadGrid1.PageSize, filterExpression,
            orderExpression);
    }

    #endregion
}
