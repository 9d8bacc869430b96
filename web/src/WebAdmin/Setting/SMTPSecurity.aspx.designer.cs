// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_SMTPSecurity
{
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk3;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk3_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkls11;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkls11_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkls12;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkls12_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkls13;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkls13_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkls21;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkls21_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkls22;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkls22_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkls23;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkls23_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::System.Web.UI.WebControls.Image im2;
    protected global::System.Web.UI.WebControls.Image im3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkls11;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkls12;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkls13;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkls21;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkls22;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkls23;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl span1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadToolTip tt1;
    protected global::Telerik.Web.UI.RadToolTip tt2;
    protected global::Telerik.Web.UI.RadToolTip tt3;
}
