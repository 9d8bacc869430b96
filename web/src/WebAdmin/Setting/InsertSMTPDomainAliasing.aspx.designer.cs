// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_InsertSMTPDomainAliasing
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::WebAdmin_Control_SettingDescInfo sdesc1;
    protected global::WebAdmin_Control_SettingDescInfo sdesc2;
    protected global::System.Web.UI.WebControls.TextBox txtalias;
    protected global::System.Web.UI.WebControls.TextBox txtdmname;
}
