/*
 * Lists the users of one domain in a Telerik grid and handles deletes and rebinds sent as AJAX
 * arguments. The domain is read from the query string on first load, kept in ViewState, and every
 * request checks the signed-in user against it, with a redirect to the logout page on failure.
 * Whenever the grid binds, NeedDataSource calls LoadData, which chooses between one server-side
 * page and the full user list according to the grid's sort, filter and grouping state and the
 * isGrouping flag. GetPic and GetAccessName turn an access-level value into an icon path and a
 * display name.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_UsersPage : CommonPage
{
    /// <summary>
    /// A new page instance is made per request, so this flag only lives for the postback in which
    /// GroupsChanging sets it.
    /// </summary>
    bool isGrouping = false;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks check against the domain saved in ViewState, and passing true ends the
        // response at once.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!this.IsPostBack)
        {
            String Domainname = Request.QueryString["domain"];
            // Later postbacks use this stored domain, not the query string.
            ViewState["domain"] = Domainname;

            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, Domainname))
            {
                Response.Redirect("~/Logout.aspx");
            }
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }

    }
    #region LoadData

    /// <summary>
    /// Plain paging fetches one page from the store with custom paging; a sort with no filter or
    /// grouping uses a server-side page as well, but only the first sort expression is used.
    /// Filtering or grouping loads every user and lets the grid page in memory, because those
    /// operations need the full set.
    /// </summary>
    void LoadData()
    {
        // With no domain the grid binds an empty list.
        if (ViewState["domain"] == null) { RadGrid1.DataSource = new List<TorlaNorUser>(); return; };
        List<TorlaNorUser> users;
        int TotalRecords = 0;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;

        if (ShouldApplySortFilterOrGroup())
        {
            // The server-sorted page is used only when sorting is the sole operation in force.
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "" &&
                RadGrid1.MasterTableView.GroupByExpressions.Count == 0 && !isGrouping)
            {
                TorlaNorUser.SortBy by;
                SortingDirection Direction;
                // Only the first sort expression is used, so further sorted columns have no effect
                // on the order.
                WebAdmin_Users.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out by, out  Direction);
                users = WebAdmin_Users.LoadUsersSortBy(ViewState["domain"].ToString(), pageIndex, pageSize, out TotalRecords, by, Direction);
                // VirtualItemCount gives the pager the full total even though only one page of
                // users was fetched.
                RadGrid1.VirtualItemCount = TotalRecords;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = users;
            }
            else
            {
                // The whole list is bound and the grid pages, filters and groups it in memory.
                users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());
                RadGrid1.VirtualItemCount = users.Count;
                RadGrid1.AllowCustomPaging = false;
                RadGrid1.DataSource = users;
            }
        }
        else
        {
            users = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString(), pageIndex, pageSize, out TotalRecords);
            RadGrid1.VirtualItemCount = TotalRecords;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = users;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }

    #region web ui
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // An empty grid drops any selection, and a grid with rows selects row 0 when nothing is
        // selected.
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
            {
                RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }
    #endregion
    #endregion
    #region RadGrid_GroupingLogic

    /// <summary>
    /// Grouping is flagged from any page, so the full set of users is loaded for grouping; an
    /// ungroup from a later page keeps the paged load.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, Telerik.Web.UI.GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        // Ungrouping from a page after the first clears the flag, so the paged or server-sorted
        // load is chosen again.
        if (e.Action == GridGroupsChangingAction.Ungroup)
        {
            if (RadGrid1.CurrentPageIndex > 0)
            {
                isGrouping = false;
            }
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // Any single condition is enough to leave the plain paged load.
        return (RadGrid1.MasterTableView.FilterExpression != "") ||
            (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) ||
            isGrouping ||
            (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    #endregion
    #region RadAjax

    private void DeleteData()
    {
        if (ViewState["domain"] == null) return;
        int affected;
        List<String> users = new List<string>();
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // Each account name comes from the grid's data keys by the row's item index.
            users.Add(item.OwnerTableView.DataKeyValues[item.ItemIndex]["AccountName"].ToString());
        }
        WebAdmin_Users.DeleteUser(ViewState["domain"].ToString(), users, out affected);
        if (affected > 0)
        {
            // When every row on the page was deleted the grid steps back one page, so page index 2
            // becomes 1; page 0 stays at 0.
            if (affected == RadGrid1.Items.Count)
            {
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

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":

                // A full page moves on before rebinding, so with PageSize 10 and 10 rows shown,
                // page index 0 becomes 1.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid1.Rebind();
                break;
            default:
                // Any other non-empty argument just reloads the grid.
                RadGrid1.Rebind();
                break;
        }
    }
    #endregion
    #region Helper

    protected string GetHeaderPic()
    {
        return "../App_Themes/" + this.Page.Theme + "/Images/normal-user.gif";
    }
    protected string GetPic(object dataItem)
    {
        TorlaNorUser.AccessLevel acctype;
        String ret;
        try
        {
            // A null item or a name that is not an AccessLevel throws, and the catch falls back to
            // the normal-user icon.
            acctype = (TorlaNorUser.AccessLevel)Enum.Parse(typeof(TorlaNorUser.AccessLevel), dataItem.ToString());
            switch (acctype)
            {
                case TorlaNorUser.AccessLevel.SystemAdmin:
                    ret = "../App_Themes/" + this.Page.Theme + "/Images/system-administrator.gif";
                    break;
                case TorlaNorUser.AccessLevel.DomainAdmin:
                    ret = "../App_Themes/" + this.Page.Theme + "/Images/domain-administrator.gif";
                    break;
                default:
                ret = "../App_Themes/" + this.Page.Theme + "/Images/normal-user.gif";
                    break;
            }
        }
        catch (Exception)
        {

            ret = "../App_Themes/" + this.Page.Theme + "/Images/normal-user.gif";
        }

        return ret;
    }

    protected string GetAccessName(object dataItem)
    {
        try
        {

            // A null item or a value of another type throws and falls back to the NormalUser name;
            // an undefined numeric value gives a null name, which is passed on.
            string acctype = Enum.GetName(typeof(TorlaNorUser.AccessLevel), dataItem);
            return WebAdmin_Utility.GetAccessName(acctype);

        }
        catch (Exception)
        {
            return WebAdmin_Utility.GetAccessName(TorlaNorUser.AccessLevel.NormalUser.ToString());
        }
    }


    #endregion
}
