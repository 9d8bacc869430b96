/*
 * Code-behind page derived from CommonPage; its load handler is empty, so the page adds no
 * server-side behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_GenerateLDAPDb : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
