/*
 * Lists the users of the domain given in the query string in a paged grid. The domain is saved on
 * the first request, and each data request from the grid reloads users for it. With a filter or
 * sort active, every user is loaded and the grid works on the whole list. Otherwise only the
 * current page is fetched and the total match count drives the pager.
 */
using System;
using System.Collections.Generic; 
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
 
public partial class WebAdmin_Alias_LookupUser : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Track params.
            String domain = Request.QueryString["domain"];
            // Read only on the first request; postbacks take the domain from ViewState.
            ViewState["domain"] = domain;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }

    private void LoadData()
    {
        if (ViewState["domain"] == null)
        {
            // With no domain the grid binds an empty list rather than failing on ToString.
            RadGrid1.DataSource = new List<TaldaTec.TorlaNor.Config.TorlaNorUser>();
            return;
        }

        // Grid info (current and size).
        int currentIndex = (int)RadGrid1.CurrentPageIndex;
        int size = (int)RadGrid1.PageSize;

        int matches;

        // Should we display all?
        if (ShouldApplySortFilterOrGroup())
        {
            List<TaldaTec.TorlaNor.Config.TorlaNorUser> userList = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());

            RadGrid1.VirtualItemCount = userList.Count;
            RadGrid1.DataSource = userList;
        }
        else
        {
            // No, just get data for the current page.
            List<TaldaTec.TorlaNor.Config.TorlaNorUser> userList = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString(), currentIndex, size, out matches);

            // Set item count.
            RadGrid1.VirtualItemCount = matches;

            //Update data source.
            RadGrid1.DataSource = userList;
        }
    }

    #region Grid events.
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }
    #endregion

    #region Properties

    public bool ShouldApplySortFilterOrGroup()
    {
        // True when the filter text is non-empty or at least one sort expression exists.
        return RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    #endregion
}
