// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Setting_POP3Download
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::System.Web.UI.WebControls.Image immain;
    protected global::WebMail_Control_SettingInfo sinfo1;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
}
