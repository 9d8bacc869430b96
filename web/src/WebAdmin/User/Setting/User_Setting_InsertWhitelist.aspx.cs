/*
 * Adds one trimmed entry to a whitelist kept in session under "UserWhitelist", then tells the
 * client to close the dialog and rebind. Errors are shown to the client instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using System.Xml.XPath;

public partial class WebAdmin_User_Setting_InsertWhitelist : CommonPage
{
	#region Events

	protected void Page_Load(object sender, EventArgs e)
	{
			
	}

	protected void cmdsave_Click(object sender, EventArgs e)
	{
		SaveData();
	}
	#endregion

	#region Event Handling Methods
	private void SaveData()
	{
		try
		{
			// Without the session list there is nothing to add to, so this is reported as an add
			// failure.
			if (Session["UserWhitelist"] == null)
			{
				throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
			}
			List<string> userWhitelist = Session["UserWhitelist"] as List<string>;

			if (userWhitelist.Exists(delegate(string wl)
			{
				return wl != null && wl.Trim().Equals(this.txt.Text.Trim(), StringComparison.OrdinalIgnoreCase);
			}))
			{
				throw new Exception(Resources.Translation.ExceptionWhiteListExistAlready);
			}

			userWhitelist.Add(this.txt.Text.Trim());
			Session["UserWhitelist"] = userWhitelist;
			RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
		}
		catch (Exception ex)
		{
			// Both the missing-list and the duplicate errors reach the client here.
			RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
			return;
		}
	}

	#endregion Event Handling Methods

}
