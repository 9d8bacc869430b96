/*
 * Shows the POP3 entries of CSettings in a Telerik grid and answers AJAX commands sent by the
 * page. NeedDataSource calls CSettings.GetSslConfig(1), then copies each entry of the shared
 * CSettings.POP3Config list into a DataTable and sorts it. AjaxRequest passes that same list to
 * CSettings.ApplySslConfig(1, ...), or rebinds, enables or disables the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

public partial class WebAdmin_Setting_POP3Server : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void RadGrid1_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        CSettings.GetSslConfig(1);
        var dt = new DataTable();
        // Index keeps each entry's position in POP3Config, and that value stays with its row after
        // the view is sorted.
        dt.Columns.Add("Index", typeof(Int32));
        dt.Columns.Add("IPAddress", typeof(string));
        dt.Columns.Add("Port", typeof(Int32));
        dt.Columns.Add("Certificate", typeof(string));

        for (var i = 0; i < CSettings.POP3Config.Count; i++)
        {
            var cert = CSettings.POP3Config[i].GetValue("Certificate").ToString();
            dt.Rows.Add(i, CSettings.POP3Config[i].GetValue("IPAddress"), Convert.ToInt32(CSettings.POP3Config[i].GetValue("Port")), cert);
        }

        // With no column sort chosen the sort string is null, so rows fall back to ascending port
        // order.
        dt.DefaultView.Sort = (RadGrid1.MasterTableView.SortExpressions.GetSortString() != null)
            ? RadGrid1.MasterTableView.SortExpressions.GetSortString()
            : "Port asc";

        // The count is the full number of entries, matching the rows in the table.
        RadGrid1.VirtualItemCount = CSettings.POP3Config.Count;
        RadGrid1.DataSource = dt;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        switch (e.Argument)
        {
            case "ApplySetting":
                CSettings.ApplySslConfig(1, CSettings.POP3Config);
                break;

            case "RebindGrid":
                RadGrid1.Rebind();
                break;

            case "Rebind":
                RadGrid1.Rebind();
                // Unlike RebindGrid, this also drops the current row selection.
                RadGrid1.SelectedIndexes.Clear();
                break;

            case "RebindAndNavigate":
                // Set before Rebind so the grid is bound on its last page.
                RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.PageCount - 1;
                RadGrid1.Rebind();
                break;

            case "DisableGrid":
                RadGrid1.Enabled = false;
                break;
            case "EnableGrid":
                RadGrid1.Enabled = true;
                break;
        }
    }
}
