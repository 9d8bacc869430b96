// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_User_Setting_Tnef
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.RadioButtonList Radio1;
    protected global::System.Web.UI.WebControls.RadioButtonList Radio2;
    protected global::System.Web.UI.WebControls.RadioButtonList Radio3;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chktnefinc1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chktnefinc1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chktnefout1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chktnefout1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chktnefout2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chktnefout2_hiddeninp;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchktnefinc1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchktnefout1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchktnefout2;
}
