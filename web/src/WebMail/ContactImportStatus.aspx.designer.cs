// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_ContactImportStatus
{
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden qry;
}
