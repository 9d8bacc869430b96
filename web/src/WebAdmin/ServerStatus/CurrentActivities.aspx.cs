/*
 * Restricts this server-status page to system administrators: on each load it looks up the user's
 * permission level and sends anyone else to the logout page. It also exposes typed views of the
 * request's profile and application instance.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

using Telerik.Web.UI;
using System.Resources;


using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;



public partial class WebAdmin_ServerStatus_CurrentActivities : CommonPage
{
    protected DefaultProfile Profile
    {
        // The direct cast throws if the configured profile is not a DefaultProfile.
        get { return (DefaultProfile)this.Context.Profile; }
    } // Profile

    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    } // ApplicationInstance

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The access check runs on every request, postbacks too.
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // Passing true ends the response here, so no later page processing runs for
            // non-admins.
            Response.Redirect("~/Logout.aspx", true);
        } // if
    } // Page_Load

} // WebAdmin_ServerStatus_CurrentActivities
