// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Version
{
    protected global::System.Web.UI.WebControls.Literal txt;
}
