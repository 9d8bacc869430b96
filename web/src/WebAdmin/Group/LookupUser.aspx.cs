/*
 * Lists the users of the domain given in the query string in a RadGrid, with each user's group
 * policy name and an icon. Page_Load keeps the domain in ViewState, and NeedDataSource calls
 * LoadData, which picks server paging or a full load from the grid's sort and filter state.
 * GetGroupPolicy, GetPic and IsBelongToGroup each fetch the user named by the data item's string
 * form. They turn a missing domain, an unknown user or any exception into null, the Stop icon or
 * false.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public class WebAdmin_Group_LookupUser : CommonPage, IRequiresSessionState
{
    /// <summary>
    /// ASP.NET assigns these protected fields from the page's controls with matching IDs.
    /// </summary>
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadGrid RadGrid1;
    protected HtmlInputButton cmdclose;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    #region Private Method
    /// <summary>
    /// Method to load the grid data.
    /// </summary>
    private void LoadData()
    {
        #region Get Data Source
        if (this.ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }
        List<TorlaNorUser> users;
        int count;
        int currentIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        if (ShouldApplySortFilterOrGroup())
        {
            // Sorted server paging is used only when a sort is active and no filter is set. A sort
            // combined with a filter falls through to the full load below.
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "")
            {
                TorlaNorUser.SortBy sortBy = default(TorlaNorUser.SortBy);
                SortingDirection sortingDirection = default(SortingDirection);
                WebAdmin_Users.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortBy, out sortingDirection);

                users = WebAdmin_Users.LoadUsersSortBy(this.ViewState["domain"].ToString(),
                             currentIndex, pageSize, out count, sortBy, sortingDirection);

                RadGrid1.VirtualItemCount = count;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = users;
            }
            else
            {
                //do not apply paging since client webadmin doesn't support it
                users = WebAdmin_Users.LoadUsers(this.ViewState["domain"].ToString());
                // The count of the full list is used because the grid pages this list itself.
                RadGrid1.VirtualItemCount = users.Count;
                RadGrid1.AllowCustomPaging = false;
                RadGrid1.DataSource = users;
            }
        }
        else
        {
            // With no sort or filter, only the current page is requested, and the server's total
            // count drives the pager.
            users = WebAdmin_Users.LoadUsers(this.ViewState["domain"].ToString(),
                        currentIndex, pageSize, out count);
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = users;
        }
        #endregion
    }
    #endregion

    #region Overridden Method
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            this.ViewState["domain"] = domain;
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }
    #endregion

    #region Control Event Handler
    /// <summary>
    /// Event handler for the need to retrieve data, we set the virtual item count 
    /// to allow custom paging
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }
    #endregion

    #region Helper Method
    /// <summary>
    /// Method to determine whether grid should apply sorting or filtering
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    /// <summary>
    /// Method to get the group policy name of a user
    /// </summary>
    protected string GetGroupPolicy(object dataItem)
    {
        try
        {
            if (this.ViewState["domain"] == null)
            {
                return null;
            }
            // The data item's string form is used as the username for the lookup.
            TorlaNorUser user = WebAdmin_Users.GetUser(this.ViewState["domain"].ToString(), dataItem.ToString());
            if (user == null)
            {
                return null;
            }
            if (user.GroupPolicy == null)
            {
                return null;
            }
            else
            {
                return user.GroupPolicy.GroupPolicyName;
            }
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Picks the row icon from the current page theme.
    /// </summary>
    protected string GetPic(object dataItem)
    {
        try
        {
            if (this.ViewState["domain"] == null)
            {
                // Add.gif is returned only when the user is found and has no group policy. A
                // missing domain, an unknown user, an existing group or an exception all give
                // Stop.gif.
                return "~/App_Themes/" + this.Page.Theme +
                        "/Images/Stop.gif";
            }
            TorlaNorUser user = WebAdmin_Users.GetUser(this.ViewState["domain"].ToString(), dataItem.ToString());
            if (user == null)
            {
                return "~/App_Themes/" + this.Page.Theme +
                        "/Images/Stop.gif";
            }
            if (user.GroupPolicy == null)
            {
                return "~/App_Themes/" + this.Page.Theme +
                        "/Images/Add.gif";
            }
            else
            {
                return "~/App_Themes/" + this.Page.Theme +
                        "/Images/Stop.gif";
            }
        }
        catch (Exception)
        {
            return "~/App_Themes/" + this.Page.Theme +
                        "/Images/Stop.gif";
        }
    }

    protected bool IsBelongToGroup(object dataItem)
    {
        try
        {
            // True only when GetGroupPolicy returns a non-empty name, so a user with no group, an
            // unknown user or a failed lookup all count as not belonging.
            if (String.IsNullOrEmpty(GetGroupPolicy(dataItem)))
            {
                return false;
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
    #endregion

}
