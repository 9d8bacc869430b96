// Controls of the page that its markup or generated class creates and the code uses.
public partial class _Default
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl activateBtnPanel;
    protected global::System.Web.UI.WebControls.Label lblerror;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panelFail;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_4;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_5;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_6;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl panel_7;
    protected global::System.Web.UI.HtmlControls.HtmlTable tableSuccess;
    protected global::System.Web.UI.WebControls.TextBox txtdmname;
    protected global::System.Web.UI.WebControls.TextBox txtdns;
    protected global::System.Web.UI.WebControls.TextBox txtlog;
    protected global::System.Web.UI.WebControls.TextBox txtmailbox;
    protected global::System.Web.UI.WebControls.TextBox txtpwd;
    protected global::System.Web.UI.WebControls.TextBox txtsmtpqueue;
    protected global::System.Web.UI.WebControls.TextBox txtiplist;
    protected global::System.Web.UI.WebControls.TextBox txtkey;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl s6header;
}
