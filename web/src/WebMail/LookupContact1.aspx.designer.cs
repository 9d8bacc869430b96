// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_LookupContact1
{
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
}
