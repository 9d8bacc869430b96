// Controls of the page that its markup or generated class creates and the code uses.
public partial class Control_Header
{
    protected global::System.Web.UI.WebControls.Label ImpersonateName;
    protected global::System.Web.UI.WebControls.LoginName LoginName;
    protected global::System.Web.UI.WebControls.Label lblalert;
    protected global::System.Web.UI.WebControls.Label quotalbl;
    protected global::System.Web.UI.WebControls.HyperLink webadminlink;
    protected global::System.Web.UI.WebControls.HyperLink webmaillink;
}
