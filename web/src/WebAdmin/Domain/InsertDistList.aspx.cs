/*
 * Builds a distribution list from a grid of name and email rows and saves it through a stored
 * procedure. The rows live in a DataTable cached in ViewState under "DistListSource".
 * GetListSource first loads that table from a group query keyed by the session GROUPID, and later
 * adds, grid binds, edits and the save all reuse the cached table. AddData appends members, the
 * grid's update command edits them in place, and cmdsave_Click turns each row into a serialized
 * RelSection and joins them into one text parameter. AppState decides which controls DisplayPage
 * shows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;

using com.ComWelranex.UTILITIES;

using SmartConnect.auto_Site.CLASSES;

public partial class WebAdmin_Domain_InsertDistList : System.Web.UI.Page
{
    private void SetPageDefaults()
    {
        RsTimerInterval = Configuration.GetInstance(true).GetInt(Configuration.WA_EMAIL_GRID_TIMER_INTERVAL);
    }

    private void SetStateVariables()
    {
        // Convert.ToString returns an empty string for a missing session entry, so Trim does not
        // throw when the key is absent.
        AppUID = Convert.ToString(Session["UID"]).Trim();
        AdminUID = Convert.ToString(Session["AdminUID"]).Trim();

        GlUID = Convert.ToString(Session["GROUPID"]).ToLower().Trim();

        RsCurrentMembers = "";

        // The page always starts in insert mode.
        AppState = eAppState.RsListToInsert;
    }

    private void DisplayPage()
    {

        switch (AppState)
        {
            case eAppState.RsListToInsert:

                Roll.Visible = true;

                // In insert mode Save stays hidden; AddData shows it only after a postback that
                // passes the "gu" validation group.
                cmdsave.Visible = false;
                cmdcancel.Visible = false;
                cmdclr.Visible = true;

                Singleton.VisibleOnPageLoad = false;

                break;

            case eAppState.RsEdit:

                Roll.Visible = false;

                break;
        }
    }

    public void cmdsaveadd_Click(object Sender, EventArgs e) { AddData(); }
    /// <summary>
    /// Appends one member row from txtname1 and txtemail1 to the cached table, rebinds the grid,
    /// and clears the inputs for the next entry.
    /// </summary>
    private void AddData()
    {
        DataTable RsSource;
        DataRow Row;

        string RsName = txtname.Text.Trim().ToLower();

        //Trys to get the grid data source
        if (RadGrid1.DataSource == null)
        {
            RsSource = GetListSource();
            Row = ((DataTable)RsSource).NewRow();
        }
        else
        {
            RsSource = GetListSource();
            Row = ((DataTable)RsSource).NewRow();
        }

        string RsNameM = txtname1.Text.Trim().ToLower();
        string RsEmail = txtemail1.Text.Trim().ToLower();
        // The UID comes from the row count before the add, so a table holding 3 rows gives the new
        // row "DL3".
        string RsUIDM = "DL" + RsSource.Rows.Count;

        Row["name"] = RsNameM;
        Row["email"] = RsEmail;
        Row["uid"] = RsUIDM;

        RsSource.Rows.Add(Row);
        RadGrid1.DataSource = RsSource;
        RadGrid1.DataBind();

        // Restore grid to page 1 after successful add
        RadGrid1.CurrentPageIndex = 0;
        // Rebind raises NeedDataSource, so BindGridData reattaches the same table with any active
        // sort applied.
        RadGrid1.Rebind();

        // On postback, perform validation and only enable save button if validation passed
        if (Page.IsPostBack)
        {
            Page.Validate("gu");
            cmdsave.Visible = Page.IsValid;
        }

        txtemail1.Text = "";
        txtname1.Text = "";

        // Update UI elements
        RadAjaxManager1.ResponseScripts.Add("RadContextMenu1.findItemByValue('Edit').set_enabled('true');RadContextMenu1.findItemByValue('Delete').set_enabled('true');");
    }

    protected void RadGrid1_NeedDataSource(object sender, GridNeedDataSourceEventArgs e) { BindGridData(); }
    protected void BindGridData()
    {
        DataTable RsSource;

        // The table is fetched again only when the grid has no data source in this request;
        // otherwise the bound object is cast back to a DataTable.
        if (RadGrid1.DataSource == null)
        {
            //New Data Source.
            string RsName = txtname.Text.Trim().ToLower();

            RsSource = GetListSource();
        }
        else
        {
            //Use the old data source
            RsSource = (DataTable)RadGrid1.DataSource;
        }

        //IMPORTANT: Set the grid's VirtualItemCount (the total number of rows in the data source).
        RadGrid1.VirtualItemCount = RsSource.Rows.Count;

        //Set the datasource           
        DataView view = RsSource.DefaultView;
        // Binding the DefaultView rather than the table lets the sort set below change the display
        // order without reordering the stored rows.
        RadGrid1.DataSource = view;

        //Evaluate if a custom sorting is applied on the view.
        if (!string.IsNullOrEmpty(RadGrid1.MasterTableView.SortExpressions.GetSortString()))
        {
            view.Sort = RadGrid1.MasterTableView.SortExpressions.GetSortString();
        }
    }

    protected void RadGrid1_UpdateCommand(object sender, GridCommandEventArgs e)
    {
        DataTable RsSource;
        DataRow Row;
        object[] keyValues = new object[3];

        // All three keys are read, but only UID is used to find the row.
        keyValues[0] = ((GridDataItem)e.Item).GetDataKeyValue("Name");
        keyValues[1] = ((GridDataItem)e.Item).GetDataKeyValue("Email");
        keyValues[2] = ((GridDataItem)e.Item).GetDataKeyValue("UID");

        //Trys to get the grid data source
        if (GetListSource() == null)
        {
            return;
        }
        else
        {
            RsSource = GetListSource();

            // For UID "DL3" this builds the filter "UID = 'DL3'".
            string nameFilter = String.Format("{0} = '{1}'", "UID", keyValues[2].ToString());
            DataRow[] drFound = RsSource.Select(nameFilter);

            TextBox txtnameNew = (TextBox)e.Item.FindControl("txtname2");
            TextBox txtemailNew = (TextBox)e.Item.FindControl("txtemail2");

            string RsNameNew = txtnameNew.Text.Trim().ToLower();
            string RsEmailNew = txtemailNew.Text.Trim().ToLower();

            // When no row matches, the edited values are dropped and the grid is simply rebound.
            if (drFound.Length > 0)
            {
                // This changes the DataTable object held in ViewState itself, so the edit is kept
                // with the page state.
                drFound[0]["name"] = RsNameNew;
                drFound[0]["email"] = RsEmailNew;
            }
        }

        RadGrid1.Rebind();
        RadGrid1.CurrentPageIndex = 0;
    }

    /// <summary>
    /// Runs the group query for the session GROUPID and returns its rows as a table with the Name,
    /// Email and UID columns.
    /// </summary>
    DataTable CreateDataSource(string RsName)
    {
        string rsGlUID = Convert.ToString(Session["GROUPID"]);

        int lvl = 0;

        Columns col = new Columns();
        col.AppendColumn("Name");
        col.AppendColumn("Email");
        col.AppendColumn("UID");

        data.CustomQuery CQ = new data.CustomQuery(Configuration.DbConnectString);
        CQ.PrepareDataTable(data.CustomQuery.mrSprocs.obtain_groups_service_api_and_distgroups_sections_for_subgroup_by_subgroup_id_and_columns);
        CQ.AddNVarcharParam(1, rsGlUID, 768);
        CQ.AddColumnParam(2, col.get_column_string());
        // The level and the fourth parameter are both passed as 0.
        CQ.AddIntParam(3, lvl);
        CQ.AddIntParam(4, 0);

        DataTable RsSource = (DataTable)CQ.ExecuteDataTable();

        return RsSource;
    }

    /// <summary>
    /// Returns the cached member table and loads it from the database only when ViewState holds
    /// none.
    /// </summary>
    private DataTable GetListSource()
    {
        DataTable RsSource = ViewState["DistListSource"] as DataTable;
        if (RsSource == null)
        {
            RsSource = CreateDataSource(txtname.Text.Trim().ToLower());
        }
        // The table is written back to ViewState so that later calls and postbacks reuse it
        // instead of querying again.
        ViewState["DistListSource"] = RsSource;
        return RsSource;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An AJAX request from the client puts the page back in insert mode and refreshes which
        // controls are visible.
        AppState = eAppState.RsListToInsert;

        DisplayPage();
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        string rsName = txtname.Text.Trim().ToLower();
        string rsMemberList = "";
        string action = "new";

        if (GetListSource() != null)
        {
            DataTable ds = GetListSource();

            if (ds.Rows.Count > 0)
            {
                rsMemberList = get_list_string(ds);
            }
            else
            {
                // An empty member table ends the save without calling the database.
                return;
            }
        }
        else
        {
            return;
        }

        // This will add the new group
        data.CustomQuery CQ = new data.CustomQuery(Configuration.DbConnectString);
        // The list name and the joined members are the first two parameters, then three empty
        // strings, and the action "new" goes last.
        CQ.PrepareDataTable(data.CustomQuery.mrSprocs.add_distribution_list);
        CQ.AddVarcharParam(1, rsName);
        CQ.AddTextParam(2, rsMemberList);
        CQ.AddVarcharParam(3, "");
        CQ.AddVarcharParam(4, "");
        CQ.AddVarcharParam(5, "");
        CQ.AddVarcharParam(6, action);
        object rtn = CQ.ExecuteScalar();

        // After saving, the Singleton window is not reopened on the next load, and the page goes
        // back to insert mode.
        Singleton.VisibleOnPageLoad = false;

        AppState = eAppState.RsListToInsert;

        return;
    }

    /// <summary>
    /// Walks the rows in table order and builds one RelSection per member, with the name in UID1,
    /// the email in UID2 and the relationship "distributionlist".
    /// </summary>
    protected string get_list_string(DataTable ds)
    {
        //build a string with all the member uid's seperated by '|'s
        string ls = "";
        int i = 0;
        int t = ds.Rows.Count;

        while (i < t)
        {
            string RsName = ds.Rows[i]["name"].ToString();
            string RsEmail = ds.Rows[i]["email"].ToString();

            RelSection rs = new RelSection();

            rs.UID1 = RsName;
            rs.UID2 = RsEmail;
            rs.cRelationship = "distributionlist";

            // The delimiter comes before every entry, including the first, so two rows give
            // delimiter, xml1, delimiter, xml2.
            ls = ls + get_desktop_members_delim_string() + rs.XmlSerialize();

            i++;
        }

        return ls;
    }
}
