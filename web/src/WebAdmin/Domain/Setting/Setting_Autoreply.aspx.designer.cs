// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_Setting_Autoreply
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker2;
    protected global::Telerik.Web.UI.RadEditor RadEditor1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioAutoReply;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioAutoReplyFreq;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkreplyoption1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkreplyoption1_hiddeninp;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkreplyopt1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::Telerik.Web.UI.RadTextBox txtsubject;
}
