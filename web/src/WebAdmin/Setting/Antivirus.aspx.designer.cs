// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_Antivirus
{
    protected global::Telerik.Web.UI.RadPageView PageViewGeneral;
    protected global::Telerik.Web.UI.RadPageView PageViewUpdate;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadMultiPage RadMultiPage1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadTabStrip RadTabStrip1;
    protected global::Telerik.Web.UI.RadWindow ScheduleDialog;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span3;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chken;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chken_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl container1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::System.Web.UI.WebControls.Image im3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchken;
    protected global::System.Web.UI.WebControls.Label lbldbvs;
    protected global::System.Web.UI.WebControls.Label lblengvs;
    protected global::System.Web.UI.WebControls.Label lbllastchecked;
    protected global::System.Web.UI.WebControls.Panel panel1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo1;
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo3;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadToolTip tt1;
    protected global::Telerik.Web.UI.RadToolTip tt3;
}
