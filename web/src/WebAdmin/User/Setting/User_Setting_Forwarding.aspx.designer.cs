// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_User_Setting_Forwarding
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkforward;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkforward_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkleavecopy;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkleavecopy_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkforward;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkleavecopy;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc1;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc2;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc3;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadTextBox txtforward;
}
