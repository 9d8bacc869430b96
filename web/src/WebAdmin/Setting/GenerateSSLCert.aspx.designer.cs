// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_GenerateSSLCert
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected global::System.Web.UI.WebControls.TextBox txtcommonname;
    protected global::System.Web.UI.WebControls.TextBox txtfname;
    protected global::System.Web.UI.WebControls.TextBox txtissuedto;
    protected global::System.Web.UI.WebControls.TextBox txtpwd;
}
