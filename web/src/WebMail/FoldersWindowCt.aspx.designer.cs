// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_FoldersWindowCt
{
    protected global::Telerik.Web.UI.RadTreeView tv;
}
