// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Group_LookupUser1
{
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdclose;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
}
