// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Setting_PersonalInfo
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.TextBox txtimaddr;
    protected global::System.Web.UI.WebControls.TextBox txtmobile;
    protected global::System.Web.UI.WebControls.TextBox txtnotes;
    protected global::System.Web.UI.WebControls.TextBox txtphone;
}
