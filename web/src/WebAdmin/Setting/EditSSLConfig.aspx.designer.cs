// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_EditSSLConfig
{
    protected global::Telerik.Web.UI.RadComboBox DropDownCert;
    protected global::Telerik.Web.UI.RadComboBox DropDownIP;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator certRequired;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected global::System.Web.UI.WebControls.Button cmdsave;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Image im1;
    protected global::System.Web.UI.WebControls.Image im2;
    protected global::System.Web.UI.WebControls.Image im3;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator ipRequired;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator portRequired;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc1;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc2;
    protected global::ASP.webadmin_control_settingdescinfo_ascx sdesc3;
    protected global::Telerik.Web.UI.RadToolTip tt1;
    protected global::Telerik.Web.UI.RadToolTip tt2;
    protected global::Telerik.Web.UI.RadToolTip tt3;
    protected global::Telerik.Web.UI.RadNumericTextBox txtport;
    protected global::System.Web.UI.WebControls.ValidationSummary vs;
}
