/*
 * Shows a domain's users in a paged, sortable and filterable grid. The domain is read from the
 * query string on first load and kept in ViewState. Each time the grid asks for data, LoadData
 * picks one of three ways to load users, depending on the grid's current sort and filter state.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using TaldaTec.TorlaNor.Config;

using Telerik.Web.UI;

using Resources;

public class WebAdmin_User_Setting_LookupUser : CommonPage
{
    #region Controls

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadGrid RadGrid1;
    protected HtmlInputButton cmdsave;
    protected HtmlInputButton cmdclose;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    #endregion

    #region Properties

    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }

    #endregion

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"]; 
            ViewState["domain"] = domain;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }

    /// <summary>
    /// Sets the grid's data source and paging mode. With no domain in ViewState it binds an empty
    /// list so the grid still renders.
    /// </summary>
    private void LoadData()
    {
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        List<TorlaNorUser> users;

        int total;

        // The grid's page index and page size are passed to the loader as they are.
        int offset = RadGrid1.CurrentPageIndex;
        int items = RadGrid1.PageSize;

        // Sorting alone asks the loader for one sorted page, but a filter falls back to loading
        // every user so the grid filters, sorts and pages in memory.
        if (ShouldApplySortFilterOrGroup())
        {
            // Only the first sort expression is turned into the loader's sort field and direction.
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "")
            {
                TorlaNorUser.SortBy sortby;
                SortingDirection sortingdir;
                WebAdmin_Users.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortby, out sortingdir);
                users = WebAdmin_Users.LoadUsersSortBy(ViewState["domain"].ToString(), offset, items, out total, sortby, sortingdir);
                // With custom paging the grid uses the loader's total for its page count and shows
                // the returned list as the current page.
                RadGrid1.VirtualItemCount = total;
                RadGrid1.AllowCustomPaging = true;

                RadGrid1.DataSource = users;
                
            }
            else
            {
                users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());
                // Custom paging is turned off here, so the grid pages the full list itself and the
                // VirtualItemCount value is not used for paging.
                RadGrid1.VirtualItemCount = users.Count;
                RadGrid1.AllowCustomPaging = false;

                RadGrid1.DataSource = users;
            }
        }
        else
        {
            users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString(), offset, items, out total);

            RadGrid1.VirtualItemCount = total;
            RadGrid1.AllowCustomPaging = true;

            RadGrid1.DataSource = users;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }

    #endregion

    #region Filtering

    /// <summary>
    /// True when the grid has a non-empty filter expression or at least one sort expression.
    /// Grouping is not checked.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    #endregion
}
