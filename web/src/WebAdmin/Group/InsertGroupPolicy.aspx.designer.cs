// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Group_InsertGroupPolicy
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadComboBox cbm;
    protected global::System.Web.UI.WebControls.TextBox txtdesc;
    protected global::Telerik.Web.UI.RadTextBox txtgpname;
    protected global::Telerik.Web.UI.RadComboBox cbgp;
}
