// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_EditWhitelist
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadTextBox txt;
}
