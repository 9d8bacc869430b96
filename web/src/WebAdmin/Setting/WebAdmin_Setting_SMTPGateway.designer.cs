public partial class WebAdmin_Setting_SMTPGateway
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadToolBar stoolmain;
    protected Telerik.Web.UI.RadComboBox DropDownVerify;
    protected System.Web.UI.WebControls.Image im1;
    protected Telerik.Web.UI.RadTextBox txtuserls;
    protected System.Web.UI.WebControls.Image im2;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected Telerik.Web.UI.RadToolTip tt1;
    protected WebAdmin_Control_SettingInfo sinfo2;
    protected Telerik.Web.UI.RadToolTip tt2;
    protected System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
