// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_POP3Server
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::Telerik.Web.UI.RadNumericTextBox txtmaxcon;
    protected global::Telerik.Web.UI.RadTextBox txtport;
    protected global::Telerik.Web.UI.RadNumericTextBox txttimeout;
}
