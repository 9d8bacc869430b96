// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_FullName
{
    protected global::Telerik.Web.UI.RadComboBox DropDownNameSuffix;
    protected global::Telerik.Web.UI.RadComboBox DropDownNameTitle;
    protected global::System.Web.UI.WebControls.TextBox txtNameFirst;
    protected global::System.Web.UI.WebControls.TextBox txtNameLast;
    protected global::System.Web.UI.WebControls.TextBox txtNameMiddle;
}
