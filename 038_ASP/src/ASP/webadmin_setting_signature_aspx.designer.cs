// Controls of the page that its markup or generated class creates and the code uses.
namespace ASP
{
public partial class webadmin_setting_signature_aspx
{
    protected global::WebAdmin_Control_SettingInfo sinfo1;
    protected global::WebAdmin_Control_SettingInfo sinfo2;
    protected global::WebAdmin_Control_SettingInfo sinfo3;
}
}
