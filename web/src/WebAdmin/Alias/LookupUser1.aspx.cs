/*
 * Lists the users of the domain named by the query string in a grid, and binds each expanded
 * user's detail table to that user's aliases.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_Alias_LookupUser1 : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;
        }
    }

    protected void RadGrid1_DetailsTableDataBind(object source, Telerik.Web.UI.GridDetailTableDataBindEventArgs e)
    {
        if (ViewState["domain"] == null)
        {
            e.DetailTableView.DataSource = null;
            return;
        }

        GridDataItem parentItem = e.DetailTableView.ParentItem;
        // The parent row's AccountName data key identifies the user. If the user is not found, the
        // detail table gets no data source.
        string accountName = parentItem.OwnerTableView.DataKeyValues[parentItem.ItemIndex]["AccountName"].ToString();
        TorlaNorUser vUser = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), accountName);
        if(vUser == null)
        {
            e.DetailTableView.DataSource = null;
        }
        else
        {
            e.DetailTableView.DataSource = vUser.Aliases;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        // Without a domain the grid binds an empty list instead of loading users.
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
        }
        else
        {
            RadGrid1.DataSource = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());
        }
    }
}
