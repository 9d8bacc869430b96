// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_InsertDomain
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdclr;
    protected global::System.Web.UI.WebControls.Button cmdsave;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator dmnameRequired;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::System.Web.UI.WebControls.TextBox txtdmname;
    protected global::System.Web.UI.WebControls.ValidationSummary vs;
}
