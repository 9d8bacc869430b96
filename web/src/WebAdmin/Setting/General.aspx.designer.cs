// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_General
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::System.Web.UI.WebControls.TextBox txtcpwd;
    protected global::Telerik.Web.UI.RadTextBox txthostname;
    protected global::Telerik.Web.UI.RadTextBox txthphost;
    protected global::Telerik.Web.UI.RadTextBox txthpport;
    protected global::System.Web.UI.WebControls.TextBox txtpwd;
    protected global::Telerik.Web.UI.RadTextBox txtwebmailurl;
    protected global::Telerik.Web.UI.RadComboBox cbdom;
}
