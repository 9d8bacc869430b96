// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_InsertTrustedIP
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.TextBox txtip;
}
