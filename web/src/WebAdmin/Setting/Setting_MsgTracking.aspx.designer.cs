// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_MsgTracking
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chken;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chken_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkinext;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkinext_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkinint;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkinint_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkoutext;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkoutext_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkoutint;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkoutint_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchken;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkinext;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkinint;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkoutext;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkoutint;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblopt1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblopt2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblopt3;
    protected global::System.Web.UI.WebControls.RadioButton opt1;
    protected global::System.Web.UI.WebControls.RadioButton opt2;
    protected global::System.Web.UI.WebControls.RadioButton opt3;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::WebAdmin_Control_SettingInfo sinfo8;
    protected global::System.Web.UI.WebControls.TextBox txtfolder;
    protected global::System.Web.UI.WebControls.TextBox txtsend;
}
