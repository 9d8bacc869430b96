// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Setting_MsgRule
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.Image immain;
    protected global::Telerik.Web.UI.RadListBox lst1;
    protected global::WebMail_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
}
