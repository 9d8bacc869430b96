// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Compose
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadComboBox RadComboBox_BCC;
    protected global::Telerik.Web.UI.RadComboBox RadComboBox_CC;
    protected global::Telerik.Web.UI.RadComboBox RadComboBox_To;
    protected global::Telerik.Web.UI.RadEditor RadEditor1;
    protected global::Telerik.Web.UI.RadToolBar RadToolBar1;
    protected global::System.Web.UI.Timer Timer1;
    protected global::System.Web.UI.WebControls.Label lblerror;
    protected global::Telerik.Web.UI.RadListView lstview1;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow rowtb;
    protected global::System.Web.UI.WebControls.Label txtFrom;
    protected global::System.Web.UI.WebControls.TextBox txtSubject;
}
