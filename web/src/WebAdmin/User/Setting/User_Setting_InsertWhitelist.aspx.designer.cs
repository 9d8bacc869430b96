// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_User_Setting_InsertWhitelist
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadTextBox txt;
}
