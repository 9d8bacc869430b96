// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_Setting_LDAPServer
{
    protected global::Telerik.Web.UI.RadWindow LDAPDbDialog;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk1_hiddeninp;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadToolTip tt1;
}
