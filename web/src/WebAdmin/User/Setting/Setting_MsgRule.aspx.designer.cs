// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_User_Setting_MsgRule
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
    protected global::System.Web.UI.WebControls.Literal currErr;
    protected global::System.Web.UI.WebControls.CheckBox currStatus;
    protected global::Telerik.Web.UI.RadListBox lst1;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
}
