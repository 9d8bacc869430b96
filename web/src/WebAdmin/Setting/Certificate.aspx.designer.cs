// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_Certificate
{
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
}
