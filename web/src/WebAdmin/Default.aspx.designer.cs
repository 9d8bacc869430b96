// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Default
{
    protected global::Telerik.Web.UI.RadTreeView RadTreeView1;
    protected global::Control_Header header;
}
