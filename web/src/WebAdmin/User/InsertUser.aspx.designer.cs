public partial class WebAdmin_User_InsertUser
{
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::System.Web.UI.WebControls.TextBox txtaccname;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator accnameRequired;
    protected global::System.Web.UI.WebControls.TextBox txtpwd;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator pwdRequired;
    protected global::System.Web.UI.WebControls.TextBox txtcpwd;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator cpwdRequired;
    protected global::System.Web.UI.WebControls.TextBox txtfnm;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator firstNameRequired;
    protected global::System.Web.UI.WebControls.TextBox txtmnm;
    protected global::System.Web.UI.WebControls.TextBox txtlnm;
    protected global::Telerik.Web.UI.RadComboBox cbpm;
    protected global::System.Web.UI.WebControls.CompareValidator validatePwd;
    protected global::System.Web.UI.WebControls.Button cmdsave;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdclr;
    protected global::System.Web.UI.WebControls.ValidationSummary vs;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
