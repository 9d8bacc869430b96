/*
 * Shows the outcome of a contact import. Counts of total, imported and failed users and
 * distribution entries come from the query string, and per-row errors come from a list left in
 * session under ImportFile_Error. The labels are filled once, on the first request. The error grid
 * is filled through its NeedDataSource event, so it rebinds from session whenever the grid asks
 * for data. The finish button sends script that closes the window and reloads its parent.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Web.SessionState;
using System.Web.Profile;
using System.Collections.Generic;
using TaldaTec.TorlaNor.LDAP;
public partial class WebAdmin_Domain_ContactImportReport : CommonPage, IRequiresSessionState
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadAjaxManager RadAjaxManager1;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected Label lblTotalUsers;
    protected Label lblImportedUsers;
    protected Label lblerrimportuser;
    protected Label lblTotalDistribution;
    protected Label lblImportedDistribution;
    protected Label lblerrimportdis;
    protected HtmlTable container;
    protected Label lblError;
    protected RadGrid RadGrid1;
    protected Button cmdfinish;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected HtmlForm form1;
   
    #region "Property"
    //declare property for default profile for this page
    protected new DefaultProfile Profile
    {
        // Casts the context profile to the typed profile, which throws if the profile is of
        // another type.
        get { return (DefaultProfile)Context.Profile; }
    }
    //declare property for application instance for this page
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    #endregion

    //Page Load to translate the grid and load the report data
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Labels keep their text through view state, so they are set only on the first request,
        // while the grid gets its rows separately through NeedDataSource.
        if (!Page.IsPostBack)
        {
            //Translate the grid
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            Get_Data();
        }
    }

    private void Get_Data()
    {    
      
            // Each count falls back to "0" when its query key is absent or empty, so a URL with no
            // tu shows 0. Present values are HTML-encoded because they come straight from the URL
            // and are not checked to be numbers.
            lblTotalUsers.Text = string.IsNullOrEmpty(Request.QueryString["tu"]) ? "0" : Server.HtmlEncode(Request.QueryString["tu"]);
            lblTotalDistribution.Text = string.IsNullOrEmpty(Request.QueryString["td"]) ? "0" : Server.HtmlEncode(Request.QueryString["td"]);

            lblImportedUsers.Text = string.IsNullOrEmpty(Request.QueryString["tiu"]) ? "0" : Server.HtmlEncode(Request.QueryString["tiu"]);
            lblImportedDistribution.Text = string.IsNullOrEmpty(Request.QueryString["tid"]) ? "0" : Server.HtmlEncode(Request.QueryString["tid"]);
            
            lblerrimportuser.Text = string.IsNullOrEmpty(Request.QueryString["eiu"]) ?  "0" : Server.HtmlEncode(Request.QueryString["eiu"]);
            lblerrimportdis.Text = string.IsNullOrEmpty(Request.QueryString["eid"]) ? "0" : Server.HtmlEncode(Request.QueryString["eid"]);            
        
    }
    private void LoadData()
    {
        List<DetailError> je = new List<DetailError>();
        // The session value must be a List<DetailError> or null, since any other type makes this
        // cast throw.
        je = (List<DetailError>)Session["ImportFile_Error"];
        // A missing or empty error list hides the grid instead of showing an empty table.
        if (je == null || je.Count == 0)
        {
            this.RadGrid1.Visible = false;
        }
        else
        {
            this.RadGrid1.Visible = true;
        }
        this.RadGrid1.DataSource = je;
    }

    /// <summary>
    /// RadGrid raises this whenever it needs rows, such as on first bind, paging or sorting, so the
    /// session list must still be there at those times.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        
        LoadData();
    }
    protected void cmdfinish_Click(object sender, EventArgs e)
    {
        // The script is queued to run in the browser when the AJAX response returns.
        this.RadAjaxManager1.ResponseScripts.Add("CloseAndReloadParent();");
    }
}
