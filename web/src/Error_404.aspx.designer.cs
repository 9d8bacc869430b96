public partial class Error_404
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
