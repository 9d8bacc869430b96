namespace ASP {

    /// <summary>
    /// Control class of ~/Control/Header.ascx, as the page classes name it. Built from the markup,
    /// the markup's class fills the controls; created in code (WebMail's Setting page) it builds
    /// the controls that Control_Header uses in their plainest form.
    /// </summary>
    public class control_header_ascx : global::Control_Header {

        public control_header_ascx() {
            this.AppRelativeVirtualPath = "~/Control/Header.ascx";
        }

        protected override void OnInit(System.EventArgs e) {
            if (LoginName == null) {
                Controls.Add(webadminlink = new System.Web.UI.WebControls.HyperLink { ID = "webadminlink", NavigateUrl = "~/WebAdmin/Default.aspx", Visible = false });
                Controls.Add(webmaillink = new System.Web.UI.WebControls.HyperLink { ID = "webmaillink", NavigateUrl = "~/WebMail/Default.aspx", Visible = false });
                Controls.Add(lblalert = new System.Web.UI.WebControls.Label { ID = "lblalert" });
                Controls.Add(LoginName = new System.Web.UI.WebControls.LoginName { ID = "LoginName" });
                Controls.Add(ImpersonateName = new System.Web.UI.WebControls.Label { ID = "ImpersonateName", Visible = false });
                Controls.Add(quotalbl = new System.Web.UI.WebControls.Label { ID = "quotalbl", Visible = false });
            }
            base.OnInit(e);
        }
    }
}
