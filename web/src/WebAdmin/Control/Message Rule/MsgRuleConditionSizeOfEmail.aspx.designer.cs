// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionSizeOfEmail
{
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected global::System.Web.UI.WebControls.Button cmdsave;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator maxRequired;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator minRequired;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadNumericTextBox txtsizeofemailmax;
    protected global::Telerik.Web.UI.RadNumericTextBox txtsizeofemailmin;
    protected global::System.Web.UI.WebControls.CustomValidator validatemin;
    protected global::System.Web.UI.WebControls.ValidationSummary vs;
}
