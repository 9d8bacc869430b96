/*
 * Handles a sign-in request that arrives as the first (non-postback) load, with "username" and
 * "pwd" form fields. If either field is empty, the page simply renders. An already authenticated
 * user gets their name stored in session; otherwise AuthService.Login checks the credentials.
 * Either success path redirects to Redirect.ashx, appending the raw URL from "redirect=" onward
 * when a redirect query value exists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Telerik.Web.UI;

public partial class Auth : System.Web.UI.Page
{

    /// <summary>
    /// Pages the load.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            string strUserName = Request.Form["username"];
            string strPassword = Request.Form["pwd"];
            string redirect = Request.QueryString["redirect"];
            string strQueryString = Request.RawUrl;
            string tmp = null;
            if (string.IsNullOrEmpty(strUserName) || string.IsNullOrEmpty(strPassword))
            {
                return;
            }
            
            if (this.Page.User.Identity.IsAuthenticated)
            {
                Session["CurrentUser"] = this.Page.User.Identity.Name;
                tmp = GetRedirectString(strQueryString);
                if (string.IsNullOrEmpty(redirect))
                {
                    // Passing false keeps the request from being aborted, so the explicit return
                    // is what stops further handling.
                    Response.Redirect("Redirect.ashx", false);
                    return;
                }

                Response.Redirect("Redirect.ashx?" + tmp, false);
                return;
            }

            AuthService authService = new AuthService();
            bool authFlag = authService.Login(strUserName, strPassword, true);
                
            // A failed login falls through without redirecting, leaving the page to render.
            if (authFlag)
            {
                tmp = GetRedirectString(strQueryString);
                if (string.IsNullOrEmpty(redirect))
                {
                    Response.Redirect("Redirect.ashx", false);
                    return;
                }

                Response.Redirect("Redirect.ashx?" + tmp, false);
            }
        }
    }

    private string GetRedirectString(string s)
    {
        try
        {
            // Example: "/Auth.aspx?a=1&Redirect=x&b=2" yields "Redirect=x&b=2", since matching
            // ignores case and later parameters are kept.
            int i = s.IndexOf("redirect=", StringComparison.OrdinalIgnoreCase);
            if (i >= 0)
            {
                return s.Substring(i);
            }

            // With no "redirect=" present, the whole raw URL is returned.
            return s;
        }
        catch(Exception)
        {
            return s;
        }
    }
}
