// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_EditDistList
{
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Roll;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected global::System.Web.UI.WebControls.Button cmdsave;
    protected global::System.Web.UI.WebControls.Button cmdsaveadd;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator email1Required;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator name1Required;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator nameRequired;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span1;
    protected global::System.Web.UI.WebControls.TextBox txtemail1;
    protected global::System.Web.UI.WebControls.TextBox txtname;
    protected global::System.Web.UI.WebControls.TextBox txtname1;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator validateEm;
    protected global::System.Web.UI.WebControls.ValidationSummary vs;
    protected global::System.Web.UI.WebControls.ValidationSummary vsm;
}
