/*
 * Lists a domain's users in a grid and marks each row by whether it already belongs to a group
 * policy. The domain comes from the query string on the first request and is kept in ViewState.
 * Every grid data request goes through LoadData, which asks WebAdmin_Users for one page at a time
 * unless a filter forces a load of the whole domain. Per-row helpers look each user up again to
 * find its group policy and to choose an Add or Stop image.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using T = Resources.Translation;
using Config = TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_LookupUser1 : CommonPage
{
    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string domainname = Request.QueryString["domain"];
            ViewState["domain"] = domainname;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }
    #endregion

    #region helper methods
    private void LoadData()
    {
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<Config.TorlaNorUser>();
            return;
        }

        int aliasCount;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        List<Config.TorlaNorUser> users;
        // Only sort and filter expressions switch paths here; grouping is not checked.
        if (ShouldApplySortFilterOrGroup())
        {
            // With a sort and no filter, paging is still done by the loader for the requested page and order,
            // and the grid uses the total it returns.
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "")
            {
                Config.TorlaNorUser.SortBy sortBy = default(Config.TorlaNorUser.SortBy);
                Config.SortingDirection sortingdir = default(Config.SortingDirection);
                // Only the first sort expression is passed on to the loader.
                WebAdmin_Users.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortBy, out sortingdir);
                users = WebAdmin_Users.LoadUsersSortBy(ViewState["domain"].ToString(), pageIndex, pageSize, out aliasCount, sortBy, sortingdir);

                RadGrid1.VirtualItemCount = aliasCount;
                RadGrid1.AllowCustomPaging = true;

                RadGrid1.DataSource = users;
            }
            else
            {
                // A filter loads the whole domain so the grid can filter, sort and page it.
                users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());
                RadGrid1.VirtualItemCount = users.Count;
                RadGrid1.AllowCustomPaging = false;

                RadGrid1.DataSource = users;
            }
        }
        else
        {
            // With plain paging the loader returns one page, and aliasCount holds the total that
            // sizes the pager.
            users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString(), pageIndex, pageSize, out aliasCount);
            RadGrid1.VirtualItemCount = aliasCount;
            RadGrid1.AllowCustomPaging = true;

            RadGrid1.DataSource = users;
        }
    }
    #endregion

    #region RadGrid
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }
    public bool ShouldApplySortFilterOrGroup()
    {
        if (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the name of the row user's policy, or null when the domain or user is missing, the
    /// user has no policy, or the lookup throws. Each call loads the user again.
    /// </summary>
    protected string GetGroupPolicy(object dataItem)
    {
        try
        {
            if (ViewState["domain"] == null)
            {
                return null;
            }
            Config.TorlaNorUser u = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), dataItem.ToString());
            if (u == null)
            {
                return null;
            }
            if (u.GroupPolicy == null)
            {
                return null;
            }

            return u.GroupPolicy.GroupPolicyName;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Returns Add.gif only for a user found with no group policy; every other case, errors
    /// included, gets Stop.gif.
    /// </summary>
    protected string GetPic(object dataItem)
    {
        try
        {
            if (ViewState["domain"] == null)
            {
                return "~/App_Themes/" + Page.Theme + "/Images/Stop.gif";
            }
            Config.TorlaNorUser u = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), dataItem.ToString());
            if (u == null)
            {
                return "~/App_Themes/" + Page.Theme + "/Images/Stop.gif";
            }
            if (u.GroupPolicy == null)
            {
                return "~/App_Themes/" + Page.Theme + "/Images/Add.gif";
            }

            return "~/App_Themes/" + Page.Theme + "/Images/Stop.gif";
        }
        catch (Exception)
        {
            return "~/App_Themes/" + Page.Theme + "/Images/Stop.gif";
        }
    }

    /// <summary>
    /// True only when GetGroupPolicy returns a non-empty name, so a missing user or failed lookup
    /// counts as not belonging.
    /// </summary>
    protected bool IsBelongToGroup(object dataItem)
    {
        try
        {
            string s = GetGroupPolicy(dataItem);
            if (string.IsNullOrEmpty(s))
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
