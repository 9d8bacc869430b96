// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_ContactWindow
{
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadComboBox cb1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodecat;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodegpname;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodeval;
}
