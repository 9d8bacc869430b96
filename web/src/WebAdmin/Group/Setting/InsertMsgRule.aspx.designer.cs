// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Group_Setting_InsertMsgRule
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadComboBox cbpred;
    protected global::System.Web.UI.WebControls.CheckBox chkenabled;
    protected global::Telerik.Web.UI.RadListBox list1;
    protected global::Telerik.Web.UI.RadListBox list2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden selectedact;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden selectedcon;
    protected global::System.Web.UI.WebControls.TextBox txtname;
}
