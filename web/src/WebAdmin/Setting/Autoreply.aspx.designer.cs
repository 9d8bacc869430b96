// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_Autoreply
{
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker2;
    protected global::Telerik.Web.UI.RadEditor RadEditor1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioAutoReply;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioAutoReplyFreq;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkreplyoption1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkreplyoption1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::System.Web.UI.WebControls.Image im2;
    protected global::System.Web.UI.WebControls.Image im3;
    protected global::System.Web.UI.WebControls.Image im4;
    protected global::System.Web.UI.WebControls.Image im5;
    protected global::System.Web.UI.WebControls.Image im6;
    protected global::System.Web.UI.WebControls.Image im7;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkreplyopt1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadToolTip tt1;
    protected global::Telerik.Web.UI.RadToolTip tt2;
    protected global::Telerik.Web.UI.RadToolTip tt3;
    protected global::Telerik.Web.UI.RadToolTip tt4;
    protected global::Telerik.Web.UI.RadToolTip tt5;
    protected global::Telerik.Web.UI.RadToolTip tt6;
    protected global::Telerik.Web.UI.RadToolTip tt7;
    protected global::Telerik.Web.UI.RadTextBox txtsubject;
}
