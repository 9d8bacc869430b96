// Controls of the page that its markup or generated class creates and the code uses.
public partial class ErrorPage
{
    protected global::System.Web.UI.WebControls.TextBox txt;
}
