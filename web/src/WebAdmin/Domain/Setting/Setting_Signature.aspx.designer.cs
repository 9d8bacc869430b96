// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Domain_Setting_Signature
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadEditor RadEditor1;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chken;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chken_hiddeninp;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchken;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea txt;
}
