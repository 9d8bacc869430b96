// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_Backup
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk1_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk2_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk3;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk3_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk4;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk4_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chk5;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chk5_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkbackupsetting;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkbackupsetting_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk4;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchk5;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkbackupsetting;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::Telerik.Web.UI.RadTextBox txtbackupDest;
    protected global::Telerik.Web.UI.RadTreeView RadTreeView1;
    protected global::Telerik.Web.UI.RadComboBox cbintervals;
    protected global::Telerik.Web.UI.RadComboBox cbbktimelimit;
}
