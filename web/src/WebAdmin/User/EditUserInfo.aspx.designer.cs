// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_User_EditUserInfo
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadComboBox cbpm;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::System.Web.UI.WebControls.TextBox txtaccname;
    protected global::System.Web.UI.WebControls.TextBox txtcpwd;
    protected global::System.Web.UI.WebControls.TextBox txtfnm;
    protected global::System.Web.UI.WebControls.TextBox txtlnm;
    protected global::System.Web.UI.WebControls.TextBox txtmnm;
    protected global::System.Web.UI.WebControls.TextBox txtpwd;
}
