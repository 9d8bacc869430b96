// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_ContactList1
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadSplitter RadSplitter1;
    protected global::System.Web.UI.WebControls.Label lbl1;
    protected global::System.Web.UI.WebControls.Label lbl2;
    protected global::System.Web.UI.WebControls.Label lbl3;
    protected global::System.Web.UI.WebControls.Label lbl4;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden resize;
    protected global::Telerik.Web.UI.RadTreeView tv;
}
