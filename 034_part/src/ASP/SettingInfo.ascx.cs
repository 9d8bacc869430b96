namespace ASP {

    /// <summary>
    /// Control class of ~/WebMail/Control/SettingInfo.ascx, as the page classes name it.
    /// </summary>
    public class webmail_control_settinginfo_ascx : global::WebMail_Control_SettingInfo {

        public webmail_control_settinginfo_ascx() {
            this.AppRelativeVirtualPath = "~/WebMail/Control/SettingInfo.ascx";
        }
    }
}
