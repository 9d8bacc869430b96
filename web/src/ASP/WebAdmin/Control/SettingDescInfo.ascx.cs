namespace ASP {

    /// <summary>
    /// Control class of ~/WebAdmin/Control/SettingDescInfo.ascx for the page classes that create it
    /// in code: the read-only multiline box of the markup.
    /// </summary>
    public class webadmin_control_settingdescinfo_ascx : global::WebAdmin_Control_SettingDescInfo {

        public webadmin_control_settingdescinfo_ascx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/Control/SettingDescInfo.ascx";
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.txt = new global::Telerik.Web.UI.RadTextBox();
            this.txt.ID = "txt";
            this.txt.TextMode = global::Telerik.Web.UI.InputMode.MultiLine;
            this.txt.Rows = 5;
            this.txt.Width = global::System.Web.UI.WebControls.Unit.Pixel(300);
            this.txt.ReadOnly = true;
            this.Controls.Add(new global::System.Web.UI.LiteralControl("<div>"));
            this.Controls.Add(this.txt);
            this.Controls.Add(new global::System.Web.UI.LiteralControl("</div>"));
        }
    }
}
