// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Open
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl attchdiv;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl container;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden errflag;
    protected global::System.Web.UI.WebControls.Literal lblAttach;
    protected global::System.Web.UI.WebControls.Literal lblAttach1;
    protected global::System.Web.UI.WebControls.Literal lblBody;
    protected global::System.Web.UI.WebControls.Label lblCC;
    protected global::System.Web.UI.WebControls.Label lblDateReceive;
    protected global::System.Web.UI.WebControls.Label lblDateSent;
    protected global::System.Web.UI.WebControls.Label lblFrom;
    protected global::System.Web.UI.WebControls.Label lblHighlight;
    protected global::System.Web.UI.WebControls.Label lblPriority;
    protected global::System.Web.UI.WebControls.Label lblSubject;
    protected global::System.Web.UI.WebControls.Label lblTo;
    protected global::System.Web.UI.WebControls.Label lblerror;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow rowAttach;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow rowCC;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow rowHighlight;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow rowPriority;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow rowtb;
}
