/*
 * Shows the result of a user import: on first load the four query-string values "it", "iter",
 * "ithaf" and "ital" are HTML-encoded into four labels, and a grid lists the DetailError entries
 * kept in session under "UserImport_Report". The grid gets its rows through NeedDataSource, which
 * can run again on later binds, so the session list is re-read each time and the grid is hidden
 * when that list is missing or empty. The finish button only queues a client-side script call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Collections.Generic;
using TaldaTec.TorlaNor.LDAP;

public partial class WebAdmin_ImportUserReport : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The labels are filled only on the first request, so a postback such as the finish click
        // does not read the query string again.
        if (!this.Page.IsPostBack)
        {
            string in_Imp_Total_User = "";
            string in_Imp_Total_Error = "";
            string in_ImportHalf = "";
            string in_Imported_Total = "";
            // Request's indexer looks the key up across the request collections, and a missing key
            // yields null.
            in_Imp_Total_User = this.Page.Request["it"];
            in_Imp_Total_Error = this.Page.Request["iter"];
            in_ImportHalf = this.Page.Request["ithaf"];
            in_Imported_Total = this.Page.Request["ital"];

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            ShowData(in_Imp_Total_User, in_Imp_Total_Error,in_ImportHalf,in_Imported_Total);

        }

    }

    private void ShowData(string In_Imp_Total_User, string In_Imp_Total_Error,string In_ImportHalf,string In_Imported_Total)
    {
        // Encoding stops query-string text from being rendered as markup in the label.
        lbl_Imp_Total_User.Text = HttpUtility.HtmlEncode(In_Imp_Total_User);
        lbl_Imp_Total_Error.Text = HttpUtility.HtmlEncode(In_Imp_Total_Error);
        lbl_ImportHalf.Text = HttpUtility.HtmlEncode(In_ImportHalf);
        lbl_Imported_Total.Text = HttpUtility.HtmlEncode(In_Imported_Total);
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        Show_Data_Grid();
    }

    private void Show_Data_Grid()
    {
        System.Collections.Generic.List<DetailError> value = new System.Collections.Generic.List<DetailError>();
        // "as" gives null when the session entry is absent or of another type, and the new list
        // made on the line above is discarded either way.
        value = Session["UserImport_Report"] as System.Collections.Generic.List<DetailError>;

        if (value == null)
        {
            RadGrid1.Visible = false;
        }
        else if (value.Count == 0)
        {
            RadGrid1.Visible = false;
        }
        else
        {
            RadGrid1.Visible = true;
        }

        // The source is assigned even when it is null or empty, but the grid is hidden in those
        // cases.
        this.RadGrid1.DataSource = value;
    }

    protected void cmdfinish_Click(object sender, EventArgs e)
    {
        // The script call runs in the browser once the AJAX response arrives.
        RadAjaxManager1.ResponseScripts.Add("CloseAndReloadParent();");
    }
}
