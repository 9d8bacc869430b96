public partial class WebAdmin_User_EditPersonalInfo
{
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::System.Web.UI.WebControls.TextBox txtimaddr;
    protected global::System.Web.UI.WebControls.TextBox txtmobile;
    protected global::System.Web.UI.WebControls.TextBox txtphone;
    protected global::System.Web.UI.WebControls.TextBox txtnotes;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
