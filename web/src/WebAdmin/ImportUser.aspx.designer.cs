public partial class WebAdmin_ImportUser
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected System.Web.UI.WebControls.Label lblerror;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl span1;
    protected Telerik.Web.UI.RadProgressManager RadProgressManager1;
    protected Telerik.Web.UI.RadUpload RadUpload1;
    protected Telerik.Web.UI.RadProgressArea RadProgressArea1;
    protected System.Web.UI.WebControls.Button cmdimport;
    protected System.Web.UI.WebControls.Label labelNoInvalidResults;
    protected System.Web.UI.WebControls.Repeater repeaterInvalidResults;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
