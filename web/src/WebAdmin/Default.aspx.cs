/*
 * Sets up the admin start page on its first request: anonymous visitors go to the login page, and
 * signed-in users get a header and navigation tree fitted to their access level. The user's level
 * text is stored as the header tooltip and then converted to an access level, which decides the
 * header style, redirects and tree changes. Normal users are sent to logout, and domain admins
 * lose the server-wide tree nodes.
 */
using Telerik.Web.UI;
using System;

public partial class WebAdmin_Default : CommonPage {

  #region Events
  protected void Page_Load(object sender, EventArgs e) {
    // Skipped on postbacks, so this setup runs only when the page is first loaded.
    if (!this.IsPostBack) {
      if (!Request.IsAuthenticated) {
        // Passing true ends the response here, so nothing below runs for anonymous requests.
        Response.Redirect("~/Login.aspx", true);
      }

      if (this.Page.User.Identity.IsAuthenticated) {
        this.header.LoginNameToolTip = WebAdmin_Utility.GetUserLevel(this.Page.User.Identity.Name);

        var userLevel = WebAdmin_Utility.GetAccessLevel(this.header.LoginNameToolTip);

        switch (userLevel) {
          case TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.SystemAdmin:
            this.header.LoginNameCssClass = "header-user-system";
            break;
          case TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.DomainAdmin:
            this.header.LoginNameCssClass = "header-user-domain";
            break;
          // Any level other than SystemAdmin or DomainAdmin, NormalUser included, gets the normal
          // style.
          default:
            this.header.LoginNameCssClass = "header-user-normal";
            break;
        }

        if (!(String.IsNullOrEmpty(this.header.LoginNameToolTip))) {
          this.header.LoginNameVisible = true;
        }

        if (userLevel == TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.NormalUser) {
          Response.Redirect("~/Logout.aspx", true);
        }

        // The named account is checked first, so it gets no webmail link even at an admin level.
        if (this.Page.User.Identity.Name == TaldaTec.TorlaNor.Config.TorlaNorConfigManager.ADMIN) {
          this.header.WebMailLinkVisible = false;
        }
        else if (userLevel == TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.DomainAdmin || userLevel == TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.SystemAdmin) {
          this.header.WebMailLinkVisible = true;
        }

        if (userLevel == TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.DomainAdmin) {
          var serverStatusNode = RadTreeView1.FindNodeByValue("Server Status");
          serverStatusNode.Visible = false;

          var systemSettingNode = RadTreeView1.FindNodeByValue("System Setting");
          systemSettingNode.Visible = false;

          var domain = WebAdmin_Utility.GetDomain(this.Page.User.Identity.Name);
          var domainListNode = RadTreeView1.FindNodeByValue("Domains");

          var domainInfoNode = RadTreeView1.FindNodeByValue("Domain Info");
          domainInfoNode.Visible = false;

          // With no domain found for the user, the whole domains node is hidden.
          if (String.IsNullOrEmpty(domain)) {
            domainListNode.Visible = false;
          }
          else {
            // Clearing the URL means the node has no link of its own, and its label becomes the
            // resource text formatted with the domain name.
            domainListNode.NavigateUrl = null;
            domainListNode.Text = String.Format(global::Resources.Translation.GeneralLblSvrDomains0, domain);
            // Default.js opens the tree's pages for this domain, the node showing it as when one is chosen.
            domainListNode.Attributes["nodetxt"] = global::Resources.Translation.GeneralLblSvrDomains;
            domainListNode.Attributes["chosen"] = domain;
          }
        }
      }
    }
  }
  #endregion
}
