/*
 * Shows the group policies of one domain in a Telerik grid, with paging, sorting, grouping,
 * deletion and a short preview of each policy's users. The domain comes from the query string on
 * first load and is kept in ViewState. On every later postback the user is checked against that
 * stored domain. The grid asks for rows through NeedDataSource, which calls LoadData. LoadData
 * pages on the server unless a sort, filter or grouping is active. Client AJAX requests start
 * deletes or rebinds, and isGrouping, set in GroupsChanging, is read by LoadData in the same
 * request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Text;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_GroupPoliciesPage : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the domain is read from ViewState, not the query string, and the user is
        // checked against it before any grid event runs.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                // if not the right domain go back to logoff page
                Response.Redirect("~/Logout.aspx", true);
            }
            // Grid captions are translated for the current culture only on the first load.
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }

    private void LoadData()
    {
        // With no domain stored, the grid gets an empty list and shows no records.
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorGroupPolicy>();
            return;
        }

        List<TorlaNorGroupPolicy> list;

        //--- use custom paging
        int currentPageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        int totalCount;

        //--- fix x-grid sorting issue
        if (ShouldApplySortFilterOrGroup())
        {
            // Only the first sort expression is used; the service sorts and pages, so
            // VirtualItemCount takes the total and custom paging stays on.
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0)
            {
                TorlaNorGroupPolicy.SortBy sortby;
                SortingDirection sortdir;
                WebAdmin_Group.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortby, out sortdir);

                list = WebAdmin_Group.LoadGroupsSortBy((string)ViewState["domain"], currentPageIndex, pageSize, out totalCount,
                    sortby, sortdir);
                RadGrid1.VirtualItemCount = totalCount;
                RadGrid1.AllowCustomPaging = true;

                RadGrid1.DataSource = list;
            }
            else
            {
                // Filtering or grouping without a sort loads every policy, and the grid pages the
                // complete list itself, so custom paging is off.
                list = WebAdmin_Group.LoadGroups((string)ViewState["domain"]);
                RadGrid1.VirtualItemCount = list.Count;
                RadGrid1.AllowCustomPaging = false;

                RadGrid1.DataSource = list;
            }
        }
        else
        {
            // Fetches only the current slice, such as page index 2 of size 10, while
            // VirtualItemCount gets the full total so the pager lists every page.
            list = WebAdmin_Group.LoadGroups((string)ViewState["domain"], currentPageIndex, pageSize, out totalCount);
            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = true;

            RadGrid1.DataSource = list;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // An empty grid drops any selection; otherwise the first row is selected when nothing else
        // is.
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

    bool isGrouping = false;
    /// <summary>
    /// Marks a grouping change so LoadData loads the full list; ungrouping while past the first
    /// page clears the mark again.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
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
        // Any active filter, grouping, grouping change or sort moves LoadData off plain server
        // paging.
        return (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0
            || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        // The argument strings are sent by the page's client script.
        switch (e.Argument)
        {
            case "Delete":
                DeleteData(false);
                break;
            case "DeleteWithChild":
                DeleteData(true);
                break;
            case "RebindAndNavigate":
                // fix NoRecords pages issue
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex++;
                }
                RadGrid1.Rebind();
                break;
            default:
                RadGrid1.Rebind();
                break;
        }
    }

    // append users under the policy
    protected string GetUsers(object dataItem)
    {
        StringBuilder buffer = new StringBuilder();
        int max_length = 50;

        try
        {
            if (ViewState["domain"] == null)
            {
                return null;
            }
            // Each cell fetches the policy again by its name within the stored domain.
            TorlaNorGroupPolicy policy = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), dataItem.ToString());
            if (policy == null)
            {
                return null;
            }
            // At most the first three account names are joined, each followed by ", ".
            if (policy.GetUsers().Count > 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    buffer.Append(policy.GetUsers()[i].AccountName + ", ");
                }
            }
            else
            {
                for (int i = 0; i < policy.GetUsers().Count; i++)
                {
                    buffer.Append(policy.GetUsers()[i].AccountName + ", ");
                }
            }

            // Drops the final ", "; with no users the buffer is empty, Remove throws, and the
            // catch returns null.
            buffer.Remove(buffer.Length - 2, 2);
            
            // trim string
            if (buffer.Length > max_length)
            {
                // Text longer than 50 characters is cut to 50 characters and "..." is added.
                return buffer.ToString().Substring(0, max_length) + "...";
            }
            return buffer.ToString();
        }
        catch (Exception)
        {
            return null;
        }
    }

    private void DeleteData(bool deleteChild)
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        List<string> keylist = new List<string>();
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // Rows are identified by their GroupPolicyName data key, so the grid's data keys must
            // include that field.
            keylist.Add(item.OwnerTableView.DataKeyValues[item.ItemIndex]["GroupPolicyName"].ToString());  //--- use GroupPolicyName instead of ID
        }

        int count;
        WebAdmin_Group.DeleteGroupPolicy(ViewState["domain"].ToString(), keylist, deleteChild, out count);
        if (count > 0)
        {
            // fix NoRecords pages issue
            if (count == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex--;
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
