/*
 * Ends the user's session. It cleans the user's folders under the configured directory, signs out
 * of forms authentication, abandons the session and sends the browser to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class Logout : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // attachment cleanup info
        string username = this.Page.User.Identity.Name;
        string home = WebAdmin_Config.TorlaNorServiceDirectory;

        // cleanup files
        WebMail_Utility.CleanUpFolders(username, home);

        // sign off
        FormsAuthentication.SignOut();
        Session.Abandon();
        Response.Cache.SetCacheability(HttpCacheability.Private);
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
        // Passing true ends the response here.
        Response.Redirect("~/Login.aspx", true);
    }
}
