// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Group_LookupGroup
{
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
}
