/*
 * Shows a domain's group policies in a grid for lookup. Page_Load stores the domain from the query
 * string on the first request. RadGrid1_NeedDataSource calls LoadData on every bind, and LoadData
 * chooses how to fetch the rows from the grid's sort and filter state. GetUsers builds a short
 * preview of each group's members for display in the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;
using System.Text;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_LookupGroup : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];

            // Later binds read the domain only from ViewState.
            ViewState["domain"] = domain;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }

    }
    
    private void LoadData()
    {
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorGroupPolicy>();
            return;
        }

        int totalrow;

        int pageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;
        TorlaNorGroupPolicy.SortBy SortName = new TorlaNorGroupPolicy.SortBy();
        SortingDirection Direction = new SortingDirection();
        List<TorlaNorGroupPolicy> groups;

        // Only a filter or a sort counts here; grouping is not checked.
        if (ShouldApplySortFilterOrGroup())
        {
            // With a sort and no filter, the sorted page is fetched by WebAdmin_Group using the
            // first sort expression only, and custom paging stays on.
            if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "")
            {
                WebAdmin_Group.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out SortName, out Direction);
                groups = WebAdmin_Group.LoadGroupsSortBy(ViewState["domain"].ToString(), pageindex, pagesize, out totalrow, SortName, Direction);
                RadGrid1.VirtualItemCount = totalrow;
                RadGrid1.AllowCustomPaging = true;
                RadGrid1.DataSource = groups;
            }
            else
            {
                // A filter, with or without a sort, loads every group so the grid can filter and
                // page across all rows itself.
                groups = WebAdmin_Group.LoadGroups(ViewState["domain"].ToString());
                RadGrid1.VirtualItemCount = groups.Count;
                RadGrid1.AllowCustomPaging = false;
                RadGrid1.DataSource = groups;
            }
        }
        else
        {
            // With neither sort nor filter, only the current page is fetched, and totalrow gives
            // the pager its count.
            groups = WebAdmin_Group.LoadGroups(ViewState["domain"].ToString(), pageindex, pagesize, out totalrow);
            RadGrid1.VirtualItemCount = totalrow;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = groups;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }


    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    /// <summary>
    /// Uses dataItem's string as the group name and joins up to the first three account names with
    /// ", ". It returns null when the domain is missing, the group is not found, or any exception
    /// occurs. A group with no users leaves the builder empty, so the Remove below throws and the
    /// catch returns null.
    /// </summary>
    protected string GetUsers(object dataItem)
    {        
        StringBuilder sb = new StringBuilder();
        int maxlen = 50;

        try
        {
            if (ViewState["domain"] == null)
            {
                return null;
            }

            TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), dataItem.ToString());

            if (gp == null)
            {
                return null;
            }

            if (gp.GetUsers().Count > 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    sb.Append(gp.GetUsers()[i].AccountName + ", ");
                }
            }
            else
            {
                for (int i = 0; i < gp.GetUsers().Count; i++)
                {
                    sb.Append(gp.GetUsers()[i].AccountName + ", ");
                }
            }

            // Strips the final ", " separator.
            sb.Remove(sb.Length - 2, 2);


            // Previews longer than 50 characters are cut to 50 and end in "...". For example,
            // members a1, b2, c3 and d4 give "a1, b2, c3", which is well under the limit.
            if (sb.Length > maxlen)
            {
                return sb.ToString().Substring(0, maxlen) + "...";
            }

            return sb.ToString();
        }
        catch (Exception)
        { 
            return null;
        }
    }
}
