// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_ContactImport
{
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadProgressArea RadProgressArea1;
    protected global::Telerik.Web.UI.RadProgressManager RadProgressManager1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadUpload RadUpload1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListOption;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.WebControls.CheckBox chk1;
    protected global::System.Web.UI.WebControls.Button cmdnext;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label labelNoInvalidResults;
    protected global::System.Web.UI.WebControls.Label lblerror;
    protected global::System.Web.UI.WebControls.Repeater repeaterInvalidResults;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span2;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblload;
}
