namespace LoginPage
{

    public partial class Login
    {
        protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
        protected Telerik.Web.UI.RadScriptManager scm;
        protected System.Web.UI.HtmlControls.HtmlInputText txtusername;
        protected System.Web.UI.WebControls.RequiredFieldValidator usernameRequired;
        protected System.Web.UI.HtmlControls.HtmlInputPassword txtpwd;
        protected System.Web.UI.WebControls.RequiredFieldValidator pwdRequired;
        protected System.Web.UI.WebControls.Button cmd;
        protected System.Web.UI.HtmlControls.HtmlGenericControl span1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl span2;
        protected System.Web.UI.WebControls.Label lblalert;
        protected System.Web.UI.WebControls.Panel panelalert;
        protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptUtility_ExceptionBrowserNotSupport;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
