// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Setting_Forwarding
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkforward;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkforward_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkleavecopy;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkleavecopy_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkforward;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkleavecopy;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc1;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc2;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc3;
    protected global::WebMail_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadTextBox txtforward;
}
