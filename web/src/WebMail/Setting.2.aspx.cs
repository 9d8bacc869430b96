/*
 * Server-side handlers for the settings page's AJAX requests and tree node edits.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web.UI.HtmlControls;

public partial class WebMail_Setting : System.Web.UI.Page
{
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Only these four arguments reload the tree; any other argument is ignored.
        if (e.Argument == "copy" || e.Argument == "move" || e.Argument == "btnUpdate" || e.Argument == "refreshTreeView")
        {
            if (e.Argument == "refreshTreeView")
            {
                HttpContext.Current.Session["msg"] = "0";
            }
            // Assumes the tree has a root node; its children are cleared, then refilled by
            // FillTreeView.
            RadTreeViewSideNav.Nodes[0].Nodes.Clear();
            FillTreeView(RadTreeViewSideNav.Nodes[0]);
        }
    }
    protected void RadTreeViewSideNav_NodeEdit(object sender, RadTreeViewEditEventArgs e)
    {
        // For a node valued "1", the session "translation" text is prefixed: "X" and "Inbox" give
        // "X/Inbox".
        if(e.Node.Value != "1")
            e.Node.Text = e.Text;
        else
            e.Node.Text = HttpContext.Current.Session["translation"].ToString() + "/" + e.Text;
    }
}
