public partial class WebAdmin_Setting_Webmail {
    
    /// <summary>
    /// RadAjaxManager1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    /// <summary>
    /// RadAjaxLoadingPanel1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    
    /// <summary>
    /// Singleton control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    
    /// <summary>
    /// ScriptScriptMisc_JavaGeneralSettingIfYouContinue control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::Telerik.Web.UI.RadComboBox DropDownCheckMailFreq;
    protected global::Telerik.Web.UI.RadComboBox DropDownLanguage;
    protected global::Telerik.Web.UI.RadComboBox DropDownPageCount;
    protected global::Telerik.Web.UI.RadComboBox DropDownSortDir;
    protected global::Telerik.Web.UI.RadComboBox DropDownSortFolder;
    protected global::Telerik.Web.UI.RadComboBox DropDownTheme;
    protected global::Telerik.Web.UI.RadComboBox DropDownTimezone;
    protected global::Telerik.Web.UI.RadPageView PageViewReading;
    protected global::Telerik.Web.UI.RadPageView PageViewSending;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadTabStrip RadTabStrip1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioActionOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioAlertOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioDeleteOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioFormatOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioFwdOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioInitOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioPaneOption;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkautopre;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkautopre_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkdispimg;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkdispimg_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkdisptxt;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkdisptxt_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkincmsg;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkincmsg_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkplaintext;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkplaintext_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkreqreceipt;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkreqreceipt_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksendoption1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksendoption1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksendoption2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksendoption2_hiddeninp;
    protected global::System.Web.UI.WebControls.Image imcomp2;
    protected global::System.Web.UI.WebControls.Image imcomp3;
    protected global::System.Web.UI.WebControls.Image imcomp4;
    protected global::System.Web.UI.WebControls.Image imcomp5;
    protected global::System.Web.UI.WebControls.Image imsend1;
    protected global::System.Web.UI.WebControls.Image imsend2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkautopre;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkdispimg;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkdisptxt;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkincmsg;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkplaintext;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkreqreceipt;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksendopt1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksendopt2;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::WebAdmin_Control_SettingInfo sinfocomp2;
    protected global::WebAdmin_Control_SettingInfo sinfocomp3;
    protected global::WebAdmin_Control_SettingInfo sinfocomp4;
    protected global::WebAdmin_Control_SettingInfo sinfocomp5;
    protected global::WebAdmin_Control_SettingInfo sinfogen1;
    protected global::WebAdmin_Control_SettingInfo sinfogen2;
    protected global::WebAdmin_Control_SettingInfo sinfogen3;
    protected global::WebAdmin_Control_SettingInfo sinfogen4;
    protected global::WebAdmin_Control_SettingInfo sinfomisc1;
    protected global::WebAdmin_Control_SettingInfo sinforead1;
    protected global::WebAdmin_Control_SettingInfo sinforead10;
    protected global::WebAdmin_Control_SettingInfo sinforead2;
    protected global::WebAdmin_Control_SettingInfo sinforead3;
    protected global::WebAdmin_Control_SettingInfo sinforead4;
    protected global::WebAdmin_Control_SettingInfo sinforead5;
    protected global::WebAdmin_Control_SettingInfo sinforead6;
    protected global::WebAdmin_Control_SettingInfo sinforead7;
    protected global::WebAdmin_Control_SettingInfo sinforead8;
    protected global::WebAdmin_Control_SettingInfo sinforead9;
    protected global::WebAdmin_Control_SettingInfo sinforr1;
    protected global::WebAdmin_Control_SettingInfo sinforr2;
    protected global::WebAdmin_Control_SettingInfo sinfosend1;
    protected global::WebAdmin_Control_SettingInfo sinfosend2;
    protected global::Telerik.Web.UI.RadToolTip ttcomp2;
    protected global::Telerik.Web.UI.RadToolTip ttread1;
    protected global::Telerik.Web.UI.RadToolTip ttread10;
    protected global::Telerik.Web.UI.RadToolTip ttread2;
    protected global::Telerik.Web.UI.RadToolTip ttread3;
    protected global::Telerik.Web.UI.RadToolTip ttread4;
    protected global::Telerik.Web.UI.RadToolTip ttread5;
    protected global::Telerik.Web.UI.RadToolTip ttread6;
    protected global::Telerik.Web.UI.RadToolTip ttread7;
    protected global::Telerik.Web.UI.RadToolTip ttread8;
    protected global::Telerik.Web.UI.RadToolTip ttread9;
    protected global::Telerik.Web.UI.RadToolTip ttsend1;
    protected global::Telerik.Web.UI.RadToolTip ttsend2;
    protected global::Telerik.Web.UI.RadNumericTextBox txtautosave;
    protected global::Telerik.Web.UI.RadPageView PageViewComposing;
    protected global::Telerik.Web.UI.RadPageView PageViewGeneral;
    protected global::Telerik.Web.UI.RadPageView PageViewMiscellaneous;
    protected global::Telerik.Web.UI.RadMultiPage RadMultiPage1;
    protected global::System.Web.UI.WebControls.Image imgen1;
    protected global::System.Web.UI.WebControls.Image imgen2;
    protected global::System.Web.UI.WebControls.Image imgen3;
    protected global::System.Web.UI.WebControls.Image imgen4;
    protected global::System.Web.UI.WebControls.Image immisc1;
    protected global::System.Web.UI.WebControls.Image imrr1;
    protected global::System.Web.UI.WebControls.Image imrr2;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadToolTip ttcomp3;
    protected global::Telerik.Web.UI.RadToolTip ttcomp4;
    protected global::Telerik.Web.UI.RadToolTip ttcomp5;
    protected global::Telerik.Web.UI.RadToolTip ttgen1;
    protected global::Telerik.Web.UI.RadToolTip ttgen2;
    protected global::Telerik.Web.UI.RadToolTip ttgen3;
    protected global::Telerik.Web.UI.RadToolTip ttgen4;
    protected global::Telerik.Web.UI.RadToolTip ttmisc1;
    protected global::Telerik.Web.UI.RadToolTip ttrr1;
    protected global::Telerik.Web.UI.RadToolTip ttrr2;
}
