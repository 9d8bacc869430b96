/*
 * Lists the aliases of one domain in a Telerik RadGrid and deletes selected ones through Ajax
 * requests. The domain comes from the query string on first load and is kept in ViewState, and the
 * user's access to it is checked again on every postback. Grid events call LoadData, which picks a
 * server-paged load or a full in-memory load from the grid's sort, filter and grouping state.
 * GroupsChanging sets the isGrouping flag, which LoadData reads in the same request. GetPic and
 * GetMembers produce cell content for each row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Data.Sql;
using System.Data.SqlClient;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;
using System.Text;

public partial class WebAdmin_AliasesPage : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Not persisted, so it is false at the start of each request unless GroupsChanging sets it
    /// before the grid asks for data.
    /// </summary>
    private bool isGrouping = false;

    protected void Page_Load(object sender, EventArgs e)
    {
        
        // On postback the domain is read from ViewState rather than the query string, so the
        // stored value is what gets rechecked; Redirect with true ends the response.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {   
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;
            //check whether has the right to access this domain's data
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            TransalationTool.Transalate_Grid(RadGrid1, base.GetCurrentCulture());
        }
    }

    private void LoadData()
    {
        // Without a stored domain the grid binds to an empty list.
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorAlias>();
            return;
        }
        List<TorlaNorAlias> aliases;
        int totalCount = 0;
        int currentPage = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        TorlaNorAlias.SortBy sorting = new TorlaNorAlias.SortBy();
        SortingDirection direction = new SortingDirection();

        // Sorting alone, filtering or grouping all enter this branch; the inner check separates
        // plain sorting, which can still be paged on the server.
        if (ShouldApplySortFilterOrGroup())
        {
            // A sort with no filter or grouping is pushed to the server load, so the grid still pages by VirtualItemCount;
            // only the first sort expression is used.
            if ((RadGrid1.MasterTableView.SortExpressions.Count > 0) &&
                (RadGrid1.MasterTableView.FilterExpression == "") &&
                (RadGrid1.MasterTableView.GroupByExpressions.Count == 0) && !isGrouping)
            {
                WebAdmin_Alias.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sorting, out direction);
                aliases = WebAdmin_Alias.LoadAliasesSortBy(ViewState["domain"].ToString(), currentPage, pageSize, out totalCount, sorting, direction);
                RadGrid1.VirtualItemCount = totalCount;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = aliases;
                return;
            }
            // Filtering or grouping needs every row, so the whole domain is loaded and the grid
            // pages it itself with custom paging off.
            aliases = WebAdmin_Alias.LoadAliases(ViewState["domain"].ToString());
            RadGrid1.VirtualItemCount = aliases.Count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = aliases;
            return;
        }

        // With no sort, filter or group, only the current page index and size go to the server,
        // and VirtualItemCount carries the total so the pager still shows every page.
        aliases = WebAdmin_Alias.LoadAliases(ViewState["domain"].ToString(), currentPage, pageSize, out totalCount);
        RadGrid1.VirtualItemCount = totalCount;
        RadGrid1.AllowCustomPaging = true;
        RadGrid1.DataSource = aliases;
    }


    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();        
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // Clears the selection when there are no rows and selects the first row when rows exist
        // but none is selected.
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

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        // Forces the full-load branch in the LoadData call that follows in this request.
        isGrouping = true;
        // Ungrouping from a page past the first keeps the paged load.
        if ((e.Action == GridGroupsChangingAction.Ungroup) && (RadGrid1.CurrentPageIndex > 0))
        {
            isGrouping = false;
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        return ((RadGrid1.MasterTableView.FilterExpression != "") ||
                 (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping ||
                 (RadGrid1.MasterTableView.SortExpressions.Count > 0));
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        switch(e.Argument)
        {
            case "Delete":
                DeleteData();
                break;

            case "RebindAndNavigate":
                // A full page is taken to mean the new row falls on the next page: with page size
                // 10 and 10 items shown, the index moves forward one before rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid1.Rebind();
                break;

            default:
                RadGrid1.Rebind();
                break;
        }
    }

    protected string GetPic(object dataItem)
    {
        try
        {
            // Text other than "true" or "false" (any case), or a null item, throws here and falls
            // to the blank image.
            bool isYes = Convert.ToBoolean(dataItem.ToString());
            if (isYes)
            {
                return "../App_Themes/" + this.Page.Theme + "/Images/WebAdmin/Yes.gif";
            }
            else
            {
                return "../App_Themes/" + this.Page.Theme + "/Images/WebAdmin/No.gif";
            }
        }
        catch (Exception)
        {
            return "Images/blank.gif";
        }
    }

    protected string GetMembers(object dataItem)
    {
        StringBuilder strRet = new StringBuilder();
        const int MAX_SIZE = 50;
        try
        {
            if (ViewState["domain"] == null)
            {
                return null;
            }
            // The bound value is used as the alias name, so each row costs one alias lookup.
            TorlaNorAlias alias = WebAdmin_Alias.GetAlias(ViewState["domain"].ToString(), dataItem.ToString());
            if (alias == null)
            {
                return null;
            }
            // At most the first three members are joined, each followed by ", ".
            if (alias.GetMembers().Count > 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    strRet.Append(alias.GetMembers()[i] + ", ");
                }
            }
            else
            {
                // With zero members the builder stays empty, the Remove below throws, and the
                // catch returns null.
                for (int i = 0; i < alias.GetMembers().Count; i++)
                {
                    strRet.Append(alias.GetMembers()[i] + ", ");
                }
            }
            //delete the last two chars
            strRet.Remove(strRet.Length - 2, 2);
            // Example: a 60-character list becomes its first 50 characters plus "...".
            if (strRet.Length > MAX_SIZE)
            {
                return strRet.ToString().Substring(0, MAX_SIZE) + "...";
            }
            return strRet.ToString();
        }
        catch (Exception)
        {
            return null;
        }
    }

    private void DeleteData()
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        int affectedRow = 0;

        List<string> deletedList = new List<string>();
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // Relies on "AliasName" being one of the grid's data key names; the key is found by
            // each selected item's index.
            deletedList.Add((item.OwnerTableView.DataKeyValues[item.ItemIndex]["AliasName"]).ToString());
        }

        WebAdmin_Alias.DeleteAlias(ViewState["domain"].ToString(), deletedList, out affectedRow);
        // If nothing was deleted the grid is not rebound.
        if (affectedRow > 0)
        {
            //Delete As LastPage
            if (affectedRow == RadGrid1.Items.Count)
            {
                // When the deleted rows were all the rows on this page, step back one page so the
                // rebind does not land on an empty page; page 0 stays at 0.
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

}
