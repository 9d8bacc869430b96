// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Group_Setting_QuotaLimits
{
    protected global::Telerik.Web.UI.RadComboBox DropDownLimitsAction;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::Telerik.Web.UI.RadNumericTextBox txtincext;
    protected global::Telerik.Web.UI.RadNumericTextBox txtincint;
    protected global::Telerik.Web.UI.RadNumericTextBox txtmboxsize;
    protected global::Telerik.Web.UI.RadNumericTextBox txtoutext;
    protected global::Telerik.Web.UI.RadNumericTextBox txtoutint;
    protected global::Telerik.Web.UI.RadNumericTextBox txtwarnth;
}
