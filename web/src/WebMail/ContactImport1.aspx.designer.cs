// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_ContactImport1
{
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.WebControls.HiddenField comboHidden;
}
