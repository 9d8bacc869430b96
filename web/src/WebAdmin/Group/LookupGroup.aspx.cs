/*
 * Shows the group policies of the domain given in the query string in a RadGrid, and builds for
 * each group an HTML list of the users assigned to it. Page_Load stores the domain in ViewState on
 * the first request only. Each NeedDataSource event calls LoadData, which reads that ViewState
 * value and chooses between loading one page from the server and loading the whole list, depending
 * on whether a sort or filter is active. GetUsers takes a group name and scans every user of the
 * same domain to build the cell text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_LookupGroup : CommonPage, IRequiresSessionState
{

    #region Private Method
    /// <summary>
    /// Method to load the grid data.
    /// </summary>
    private void LoadData()
    {
        #region Get Data Source
        // When the page was opened without a domain in the query string, the stored value is null,
        // and the grid is bound to an empty list instead of being queried.
        if (this.ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorGroupPolicy>();
            return;
        }
        List<TorlaNorGroupPolicy> policies;
        int count;
        int currentIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // There are three cases. With no sort or filter, one page is loaded with custom paging.
        // With a sort, one sorted page is loaded. With a filter but no sort, the whole list is
        // loaded and custom paging is turned off, so the grid filters and pages it in memory.
        if (ShouldApplySortFilterOrGroup())
        {
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0)
            {
                TorlaNorGroupPolicy.SortBy sortBy;
                SortingDirection sortingDirection;
                // Only the first sort expression is passed on, so further sort columns have no
                // effect on the server query.
                WebAdmin_Group.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortBy, out sortingDirection);

                policies = WebAdmin_Group.LoadGroups(this.ViewState["domain"].ToString(),
                            currentIndex, pageSize, out count, sortBy, sortingDirection);

                // The server's total count is used so that the pager shows every page, even though
                // only the current page's items are bound.
                RadGrid1.VirtualItemCount = count;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = policies;
            }
            else
            {
                //do not apply paging since client webadmin doesn't support it
                policies = WebAdmin_Group.LoadGroups(this.ViewState["domain"].ToString());
                RadGrid1.VirtualItemCount = policies.Count;
                RadGrid1.AllowCustomPaging = false;
                RadGrid1.DataSource = policies;
            }
        }
        else
        {
            policies = WebAdmin_Group.LoadGroups(this.ViewState["domain"].ToString(),
                        currentIndex, pageSize, out count);
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = policies;
        }       
        #endregion
    }

    /// <summary>
    /// For retrieving the users with such group.
    /// </summary>
    protected string GetUsers(object dataItem)
    {
        try
        {
            if (this.ViewState["domain"] == null)
            {
                return null;
            }
            List<TorlaNorUser> users;
            int count = 0;
            // Loads the domain's users with index 0 and size -1, and then checks each user against
            // the requested group.
            users = WebAdmin_Users.LoadUsers(this.ViewState["domain"].ToString(), 0, -1, out count);
            StringBuilder result = new StringBuilder();
            foreach (TorlaNorUser user in users)
            {
                // Collects this user's alias forward addresses, HTML-encoded and joined by <br>.
                // It is built for every user, before the group check.
                StringBuilder sb = new StringBuilder();
                foreach (TorlaNorUser userInListUser in WebAdmin_Users.LoadUserAliases(
                    this.ViewState["domain"].ToString(), user.Username))
                {
                    if (sb.Length == 0)
                    {
                        sb.Append(HttpUtility.HtmlEncode(userInListUser.ForwardAddress));
                    }
                    else
                    {
                        sb.Append("<br>");
                        sb.Append(HttpUtility.HtmlEncode(userInListUser.ForwardAddress));
                    }
                }

                // Matching is exact string equality between the user's group policy name and the
                // data item's string form.
                if (user.GroupPolicy != null && user.GroupPolicy.GroupPolicyName == dataItem.ToString())
                {
                    if (String.IsNullOrEmpty(user.Description))
                    {
                        try
                        {
                            // A user without a description is fetched again in full to get one. If
                            // that fetch fails, the description stays empty.
                            user.Description = WebAdmin_Users.GetUser(
                                this.ViewState["domain"].ToString(), user.Username).Description;
                        }
                        catch (Exception) { }
                    }
                    string entry;
                    // The entry has four shapes. For example, "bob" with no description and no
                    // aliases gives "bob". "bob" with description "Sales" and aliases a@x and b@x
                    // gives "bob, Sales<br>a@x<br>b@x".
                    if ((String.IsNullOrEmpty(user.Description)) && (sb.Length == 0))
                    {
                        entry = HttpUtility.HtmlEncode(user.DomainAccount);
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(user.Description))
                            entry = HttpUtility.HtmlEncode(user.DomainAccount) + "<br>" + sb.ToString();
                        else
                        {
                            if (sb.Length == 0)
                                entry = HttpUtility.HtmlEncode(user.DomainAccount) + ", " +
                                    HttpUtility.HtmlEncode(user.Description);
                            else
                                entry = HttpUtility.HtmlEncode(user.DomainAccount) + ", " +
                                    HttpUtility.HtmlEncode(user.Description) +
                                    "<br>" + sb.ToString();
                        }
                    }
                    if (result.Length > 0)
                        result.Append("<br>");
                    result.Append(entry);
                }
            }
            // Returns null when no user matches. Any exception also gives null, so the cell is
            // left empty.
            return result.Length == 0 ? null : result.ToString();
        }
        catch (Exception)
        {
            return null;
        }
    }
    #endregion

    #region Overridden Method
    protected void Page_Load(object sender, EventArgs e)
    {
        // The domain is read from the query string only on the first request. Postbacks rely on
        // the copy kept in ViewState.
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
        // Returns true when the filter expression is not empty or at least one sort expression
        // exists.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    #endregion
}
