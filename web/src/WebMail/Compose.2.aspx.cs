/*
 * Each Timer1 tick runs the Save_Click handler, passing null sender and arguments.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using Telerik.Web.UI;

public partial class WebMail_Compose : BasePage
{
	protected void Timer1_Tick(object sender, EventArgs e)
	{
		Save_Click(null, null);
	}
}
