// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_GenerateLDAPDb
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdclose;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdgen;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkgen1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkgen2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkgen3;
    protected global::Telerik.Web.UI.RadScriptManager scm;
}
