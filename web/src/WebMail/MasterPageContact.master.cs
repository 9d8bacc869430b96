/*
 * Code-behind for an ASP.NET master page whose empty load handler adds no server-side behavior.
 */
using System;
using System.Web.UI;

public partial class WebMail_MasterPageContact : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
