// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_ExportAddress
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
}
