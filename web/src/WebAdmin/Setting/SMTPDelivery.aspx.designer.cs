public partial class WebAdmin_Setting_SMTPDelivery
{
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadNumericTextBox txtlocdel;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::Telerik.Web.UI.RadNumericTextBox txtextdel;
    protected global::System.Web.UI.WebControls.Image im2;
    protected global::Telerik.Web.UI.RadNumericTextBox txtretrycount;
    protected global::System.Web.UI.WebControls.Image im3;
    protected global::Telerik.Web.UI.RadComboBox DropDownRetryInterval;
    protected global::System.Web.UI.WebControls.Image im4;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkdelsch;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkdelsch;
    protected global::System.Web.UI.WebControls.Image im5;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkdelsch_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadToolTip tt1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::Telerik.Web.UI.RadToolTip tt2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::Telerik.Web.UI.RadToolTip tt3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::Telerik.Web.UI.RadToolTip tt4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::Telerik.Web.UI.RadToolTip tt5;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
