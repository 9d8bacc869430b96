// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_StorageEngine
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::Telerik.Web.UI.RadTextBox txtpath;
    protected global::Telerik.Web.UI.RadNumericTextBox txtport;
}
