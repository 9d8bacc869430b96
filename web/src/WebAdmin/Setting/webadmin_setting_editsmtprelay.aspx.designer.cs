// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_EditSMTPRelay
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadGrid RadGrid2;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden authtypeedit;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ignorecerterror1edit;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ignorecerterror2edit;
    protected global::System.Web.UI.WebControls.RadioButton opt1;
    protected global::System.Web.UI.WebControls.RadioButton opt2;
    protected global::System.Web.UI.WebControls.TextBox txtdmname;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl opt1panel;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl opt2panel;
    protected global::WebAdmin_Control_SettingDescInfo sdesc1;
    protected global::WebAdmin_Control_SettingDescInfo sdesc2;
    protected global::WebAdmin_Control_SettingDescInfo sdesc3;
    protected global::WebAdmin_Control_SettingDescInfo sdesc4;
}
