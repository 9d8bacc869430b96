// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Schedule_EditAntivirusSch
{
    protected global::Telerik.Web.UI.RadComboBox DropDownDay;
    protected global::Telerik.Web.UI.RadComboBox DropDownInterval;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected global::System.Web.UI.WebControls.CheckBox chk1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl datediv;
    protected global::System.Web.UI.WebControls.RadioButton opt1;
    protected global::System.Web.UI.WebControls.RadioButton opt2;
    protected global::Telerik.Web.UI.RadMaskedTextBox txtfixedtime;
    protected global::Telerik.Web.UI.RadMaskedTextBox txtfromtime;
    protected global::Telerik.Web.UI.RadMaskedTextBox txttotime;
}
