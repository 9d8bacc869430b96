// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_ImportUserReport
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::System.Web.UI.WebControls.Button cmdfinish;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lbl_Imp_Total_Error;
    protected global::System.Web.UI.WebControls.Label lbl_Imp_Total_User;
    protected global::System.Web.UI.WebControls.Label lbl_ImportHalf;
    protected global::System.Web.UI.WebControls.Label lbl_Imported_Total;
    protected global::Telerik.Web.UI.RadScriptManager scm;
}
