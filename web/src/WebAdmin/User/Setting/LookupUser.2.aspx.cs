/*
 * Lists user accounts whose account name equals the "name" query-string value in a Telerik grid.
 * The grid's NeedDataSource handler builds a JSON filter from that name, passes it to
 * RetrieveData, and binds the returned data set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Collections;

public partial class WebAdmin_User_Setting_LookupUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound explicitly only on the first request.
        if (!IsPostBack) {
            RadGrid1.DataBind();
        }
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Encoding escapes quotes and backslashes so the name cannot break out of the JSON string
        // it is spliced into.
        var name = HttpUtility.JavaScriptStringEncode(Convert.ToString(Request.QueryString["name"]));
        var devmessage = "{\"ObjectType\":\"ObjectFilter\",\"MeltenoAuth\":\"\",\"Filters\":[{\"ObjectType\":\"Filter\",\"OperType\":\"Filter\",\"ObjectName\":\"FilterItem\",\"Properties\":[],\"LogicOp\":\"And\",\"CompOp\":\"Equal\",\"Property\":\"AccountName\",\"Value\":\"" + name + "\",\"Metadata\":[]}]}";
        Hashtable parameters = new Hashtable();
        parameters.Add("message", devmessage);
        DataSet ds = RetrieveData("User", parameters);
        RadGrid1.DataSource = ds;
        // The total comes from the "User" table's row count.
        RadGrid1.VirtualItemCount = ds.Tables["User"].Rows.Count;
    }
}
