/*
 * Checks the license before the page is built, then on the first request sets up the domains grid
 * from the user profile in session and a per-page settings cookie. It also registers a client
 * script that hides the loading overlay. Any error during load is logged and not shown to the
 * user.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;

using MelteVia;
using Microsoft.Win32;

using LicenseManager;

using WebAdmin.DAL;
using WebAdmin.Custom;
using WebAdmin.Classes;
using WebAdmin.Resources;

using MelteViaEmail;

public partial class WebAdmin_DomainsPage : System.Web.UI.Page
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        clsLicense oLicense = new clsLicense();
        
        oLicense.LoadSysDrivesOnServer();

        if (!oLicense.IsLicensed(1))
        {
            // Response.Redirect ends the current request here, so an unlicensed request never
            // reaches Page_Load.
            Response.Redirect("./SsoLoginPage.aspx");
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        String tmpClientScript = "";
        try
        {
            if (!IsPostBack)
            {
                // If the session holds no UserProfile, the next line throws, the catch below logs
                // it, and the script block is not registered.
                UserProfile user = (UserProfile)Session["UserProfile"];
                if (user.GroupCategorization == "Advanced" && Request.Cookies["UserGridSettings_DomainsPage"] == null && Request.Cookies["UserGridSettings_DomainsPage"] == null)
                {
                    UserProfile.UpdateGrid(new UserGridSettings(RadGrid1, false, "DomainsPage"));
                }
                // Runs when no settings cookie exists, in which case null is passed, or when the
                // profile has ShowDomains off.
                if (Request.Cookies["UserGridSettings_DomainsPage"] == null || user.ShowDomains == false)
                    UserProfile.LoadGrid(Request.Cookies["UserGridSettings_DomainsPage"], RadGrid1, 2, Request.QueryString, "DomainsPage");
                tmpClientScript = "<script type=\"text/javascript\">";
                tmpClientScript += "function loadEvents() {";
                tmpClientScript += "if (document.getElementById('TransWin')) {";
                tmpClientScript += "hideGradient();";
                tmpClientScript += "document.getElementById('TransWin').style.display = 'none';";
                tmpClientScript += "}";
                tmpClientScript += "}";
                tmpClientScript += "</script>";
                // The "TransWin" key keeps this block from being registered twice on the page.
                if (!Page.ClientScript.IsClientScriptBlockRegistered(GetType(), "TransWin"))
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "TransWin", tmpClientScript, false);
            }
        }
        catch (Exception ex)
        {   
            // Errors are logged and swallowed, so the page still renders without the grid setup.
            ExceptionLog.Logger(ex.Source, ex.Message, ex.StackTrace);
        }
    }
}
