// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_ContactImport1
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
}
