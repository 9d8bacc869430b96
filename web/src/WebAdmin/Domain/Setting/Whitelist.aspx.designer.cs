public partial class WebAdmin_Domain_Setting_Whitelist
{
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::System.Web.UI.WebControls.Image immain;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::Telerik.Web.UI.RadWindow WhitelistDialog;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadToolTip ttmain;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
