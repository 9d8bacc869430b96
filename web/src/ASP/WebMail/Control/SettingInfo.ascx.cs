namespace ASP {

    /// <summary>
    /// Control class of ~/WebMail/Control/SettingInfo.ascx, as the page classes name it. The page
    /// classes create it with new, so it builds its children from that markup (compiled at run time
    /// on the code-behind) and takes the controls the code-behind uses.
    /// </summary>
    public class webmail_control_settinginfo_ascx : global::WebMail_Control_SettingInfo {

        public webmail_control_settinginfo_ascx() {
            this.AppRelativeVirtualPath = "~/WebMail/Control/SettingInfo.ascx";
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            System.Web.UI.Control markup = this.LoadControl(this.AppRelativeVirtualPath);
            this.Controls.Add(markup);
            this.stool1 = (global::Telerik.Web.UI.RadToolBar)markup.FindControl("stool1");
            this.txt = (global::Telerik.Web.UI.RadTextBox)markup.FindControl("txt");
            this.imooi = (global::System.Web.UI.WebControls.Image)markup.FindControl("imooi");
            this.txtooi = (global::System.Web.UI.WebControls.Label)markup.FindControl("txtooi");
            this.imlock = (global::System.Web.UI.WebControls.Image)markup.FindControl("imlock");
            this.imglock = (global::System.Web.UI.WebControls.Image)markup.FindControl("imglock");
            this.imvisible = (global::System.Web.UI.WebControls.Image)markup.FindControl("imvisible");
            this.imgvisible = (global::System.Web.UI.WebControls.Image)markup.FindControl("imgvisible");
            this.lblinheritfrom = (global::System.Web.UI.WebControls.Label)markup.FindControl("lblinheritfrom");
            this.inheritinfo = (global::System.Web.UI.HtmlControls.HtmlTable)markup.FindControl("inheritinfo");
            this.lbllockedby = (global::System.Web.UI.WebControls.Label)markup.FindControl("lbllockedby");
            this.lblaccesslevel = (global::System.Web.UI.WebControls.Label)markup.FindControl("lblaccesslevel");
            this.lockinfo = (global::System.Web.UI.HtmlControls.HtmlTable)markup.FindControl("lockinfo");
            this.msg1 = (global::System.Web.UI.HtmlControls.HtmlGenericControl)markup.FindControl("msg1");
        }
    }
}
