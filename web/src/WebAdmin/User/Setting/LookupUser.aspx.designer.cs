#pragma warning disable 1591

public partial class WebAdmin_User_Setting_LookupUser {
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdsave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdclose;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
}
