// Controls of the page that its markup or generated class creates and the code uses.
namespace ASP
{
public partial class webadmin_schedule_antispamupdate_aspx
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
}
}
