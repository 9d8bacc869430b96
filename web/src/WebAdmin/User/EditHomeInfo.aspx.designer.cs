public partial class WebAdmin_User_EditHomeInfo
{
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::System.Web.UI.WebControls.TextBox txtphone;
    protected global::System.Web.UI.WebControls.TextBox txtstreet;
    protected global::System.Web.UI.WebControls.TextBox txtfax;
    protected global::System.Web.UI.WebControls.TextBox txtcity;
    protected global::System.Web.UI.WebControls.TextBox txtwebsite;
    protected global::System.Web.UI.WebControls.TextBox txtstate;
    protected global::System.Web.UI.WebControls.TextBox txtpcode;
    protected global::System.Web.UI.WebControls.TextBox txtcountry;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
