// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_Setting_Permission
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioReceivingOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioSendingOption;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkr1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkr1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkr2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkr2_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chks1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chks1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chks2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chks2_hiddeninp;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo11;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo12;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo13;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo14;
    protected global::Telerik.Web.UI.RadTextBox txtrecvopt;
    protected global::Telerik.Web.UI.RadTextBox txtsendopt;
}
