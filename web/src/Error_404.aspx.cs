/*
 * Serves the 404 error page as a CommonPage whose load handler does nothing; it only exposes the
 * request's profile and application instance as typed properties.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TaldaTec.TorlaNor.Config;

public partial class Error_404 : CommonPage
{
    #region Properties

    /// <summary>
    /// Hides the inherited member and casts Context.Profile, so a profile of another type throws
    /// InvalidCastException.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)(Context.Profile); }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)(Context.ApplicationInstance); }
    }

    #endregion


    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    #endregion
}
