// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_SMTPServer
{
    protected global::Telerik.Web.UI.RadComboBox DropDownServerMode;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksupportvrfy;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksupportvrfy_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksupportvrfy;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::Telerik.Web.UI.RadTextBox txtmaxcon;
    protected global::Telerik.Web.UI.RadTextBox txtmaxmailsize;
    protected global::Telerik.Web.UI.RadTextBox txtport;
    protected global::Telerik.Web.UI.RadTextBox txttimeout;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::System.Web.UI.WebControls.Image im2;
    protected global::System.Web.UI.WebControls.Image im3;
    protected global::System.Web.UI.WebControls.Image im4;
    protected global::System.Web.UI.WebControls.Image im5;
    protected global::System.Web.UI.WebControls.Image im6;
    protected global::System.Web.UI.WebControls.Image im7;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadToolTip tt1;
    protected global::Telerik.Web.UI.RadToolTip tt2;
    protected global::Telerik.Web.UI.RadToolTip tt3;
    protected global::Telerik.Web.UI.RadToolTip tt4;
    protected global::Telerik.Web.UI.RadToolTip tt5;
    protected global::Telerik.Web.UI.RadToolTip tt6;
    protected global::Telerik.Web.UI.RadToolTip tt7;
    protected global::Telerik.Web.UI.RadWindow SSLConfigDialog;
}
