// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionRecvDate
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker2;
}
