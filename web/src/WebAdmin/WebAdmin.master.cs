/*
 * Master page that declares the shared script manager, stylesheet manager, form and the header and
 * content placeholders. It exposes the request's profile and application instance as typed
 * properties.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using System.Resources;

public class WebAdmin_MasterPage : System.Web.UI.MasterPage
{
    #region Variables Declaration

    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected ContentPlaceHolder cphHeader;
    protected ContentPlaceHolder cphContent;
    protected HtmlForm form1;

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    #endregion

    #region Utility Methods

    protected DefaultProfile Profile
    {
        // This is an explicit cast, so a profile of any other type throws InvalidCastException.
        get { return (DefaultProfile)(Context.Profile); }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(Context.ApplicationInstance));
        }
    }

    #endregion
}
