// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_ImportUserStatus
{
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden qry;
}
