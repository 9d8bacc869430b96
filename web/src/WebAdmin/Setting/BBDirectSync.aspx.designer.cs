// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_BBDirectSync
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::WebAdmin_Control_SettingDescInfo sdesc1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::Telerik.Web.UI.RadTextBox txtauthls;
    protected global::Telerik.Web.UI.RadTextBox txthostname;
    protected global::Telerik.Web.UI.RadNumericTextBox txtldapport;
    protected global::Telerik.Web.UI.RadNumericTextBox txtport;
}
