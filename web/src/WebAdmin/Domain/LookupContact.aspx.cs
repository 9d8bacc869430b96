/*
 * Lists in a grid the contacts that a lookup stored in session under sContactLookupResult, showing
 * each contact's name, email and uid. The grid is translated and bound on the first load. It is
 * bound again from session through NeedDataSource, so later grid requests re-read the same session
 * list.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Web.Profile;
using TaldaTec.TorlaNor.LDAP;
using System.Linq;
public partial class WebAdmin_Domain_LookupContact : CommonPage
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadGrid RadGrid1;
    protected HtmlInputButton cmdclose;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected HtmlForm form1;

    #region "Property"
    //declare property for default profile for this page
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    //declare property for application instance for this page
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    #endregion

#region "Events handling"
    //Page Load to load the data grid
    protected void Page_Load(object sender, System.EventArgs e)
    {
    
        // Any exception raised while translating or binding is caught here, so the page still
        // renders.
        try
        {
            
            if (!Page.IsPostBack)
            {
                TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
                LoadData();
            }
            }
            catch (Exception ex)
            {
            }
        

    }

    private void LoadData()
    {
        // With no stored result the grid gets an empty list, so it shows no rows instead of
        // binding to null.
        if (Session["sContactLookupResult"] == null)
        {
            List<Entity_Contact> t = new List<Entity_Contact>();
            RadGrid1.DataSource = t;
        }
        else
        {
            RadGrid1.Visible = true;
            // The stored value must be a List<Entity_Contact>, or the cast throws.
            List<Entity_Contact> listContact = (List<Entity_Contact>)Session["sContactLookupResult"];
            // Projects each contact to an anonymous object with only Name, Email and UID, taken
            // from Uid. The query is deferred, so the session list is enumerated only when the
            // grid binds.
            var varList = from x in listContact
                          select new
                          {
                              Name = x.Name,
                              Email = x.Email,
                              UID = x.Uid,
                          };
            this.RadGrid1.DataSource = varList;
        }
    }

    /// <summary>
    /// Rebinding calls the same loader, so a grid request made after the session entry has been
    /// cleared shows the empty list.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }
#endregion

#region "Method for operation"

#endregion

}
