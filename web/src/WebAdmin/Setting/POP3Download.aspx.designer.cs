// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_Setting_POP3Download
{
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkdup;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkdup_hiddeninp;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkdup;
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
    protected global::WebAdmin_Control_SettingInfo sinfo4;
    protected global::WebAdmin_Control_SettingInfo sinfo5;
    protected global::WebAdmin_Control_SettingInfo sinfo6;
    protected global::WebAdmin_Control_SettingInfo sinfo7;
    protected global::Telerik.Web.UI.RadTextBox txtconretry;
    protected global::Telerik.Web.UI.RadTextBox txtftp;
    protected global::Telerik.Web.UI.RadTextBox txtmaxcd;
    protected global::Telerik.Web.UI.RadTextBox txtnumofmsg;
    protected global::Telerik.Web.UI.RadTextBox txtretrytime;
    protected global::Telerik.Web.UI.RadTextBox txttimeout;
}
