// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_InsertSSLConfig
{
    protected global::Telerik.Web.UI.RadComboBox DropDownCert;
    protected global::Telerik.Web.UI.RadComboBox DropDownIP;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc1;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc2;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc3;
    protected global::Telerik.Web.UI.RadNumericTextBox txtport;
}
