/*
 * Drives a domain administration page for default webmail settings. Access rights come from a
 * rights file under the liveconfig path, and without access the page shows only a message. On the
 * first request SetupControls fills the lists and toggles rows. Page_Load then reads the domain
 * profile's webmail settings tree and copies each non-empty value into its control, so the lists
 * must already be filled. On every request Page_PreRender rereads the profile and sets the render
 * and inline-view radio buttons through three hidden inputs before binding the page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.IO;

using Telerik.Web.UI;

using MessageRules;

public partial class WebAdmin_Domain_Setting_Webmail : WebAdminPageBase
{
	public override string[] GetRequiredAccessRight()
	{
		// The liveconfig app setting is joined to the relative path with no separator added, so
		// that setting must end with one.
		string crml = System.Configuration.ConfigurationManager.AppSettings["liveconfig"] + "common/crml/domainadmin/setting/webmail.crml";
		m_AccessRight.IsFullPrivilege = IsFullPrivilege;
		string[] acRight = m_AccessRight.BuildAccessRight(crml);

		return acRight;
	}

	public void Page_Load(object sender, System.EventArgs e)
	{
		// Returning here also skips the sub menu setup at the end, so the sub menu is not
		// initialised on requests without access.
		if (!m_AccessRight.CheckAccessEnabled())
		{
			RadSiteMap.Visible = false;
			IblMainMessage.Text = GetLocalResourceObject("Message.NoAccessRight").ToString();
			MainContainer.Visible = false;
			return;
		}

		lblCurrentPath.Text = lblCurrentPath2.Text = "/ " + CurrentUser.Name;
		lbtnDomainName.Text = CurrentUser.Domain;

		if (!Page.IsPostBack)
		{
			// An action=save query string switches the view to index 3 on the first load, and any
			// other value leaves the active view as it is.
			string savemessage = Request.QueryString["action"];
			if(savemessage == "save")
				View.ActiveViewIndex = 3;

			//***********Get system config (start)*****************
			SetupControls();
			//***********Get system config (end)*******************

			//Load all settings of self webmail
			XmlTree xmltreemail = new XmlTree();
			xmltreemail.BuildTreeFromProfile(DomainProfile, "dom.set", "webmail/webmail.settings.config");

			// The page-size limit becomes the numeric box's maximum, with 50 as the default.
			// double.Parse throws if the limit is missing or not a number.
			string maxmsgpageview = WMConfig.GetSelfConfigLimits("maxpagesize");
			radMaxMsgCountPageView.MaxValue = double.Parse(maxmsgpageview);
			radMaxMsgCountPageView.Value = 50;

			// load information provider config for alert
			if (xmltreemail.GetElementValue("informationalertoption") != "")
			{
				// A stored alert option replaces the radio list's selection only when it is
				// non-empty.
				RadioAlertOption.SelectedValue = xmltreemail.GetElementValue("informationalertoption");
			}
			

			// Every setting below follows the same rule: an empty value keeps the control's
			// default. Flags go through Convert.ToBoolean, which accepts only true or false in any
			// case, so "True" checks the box and "yes" throws a FormatException.
			if(xmltreemail.GetElementValue("timezone")!="")
				ddlDefTimeZone.SelectedValue = xmltreemail.GetElementValue("timezone");
			// A stored page size such as "25" replaces the default 50, and non-numeric text
			// throws.
			if (xmltreemail.GetElementValue("msgpageview") != "")
				radMaxMsgCountPageView.Value = Convert.ToDouble(xmltreemail.GetElementValue("msgpageview"));
			if(xmltreemail.GetElementValue("copyonrefwd")!="")
				cbCopyEmail.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("copyonrefwd"));
			if(xmltreemail.GetElementValue("htmleditor")!="")
				ddlEditor.SelectedValue  =xmltreemail.GetElementValue("htmleditor");
			if(xmltreemail.GetElementValue("compose")!="")
			ddlPrefFormat.SelectedValue = xmltreemail.GetElementValue("compose");
			if(xmltreemail.GetElementValue("detectmailclient")!="")
				cbDetectClient.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("detectmailclient"));
			if(xmltreemail.GetElementValue("usertooltips")!="")
				cbEnableToolTips.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("usertooltips"));
			// These two radio states are set again in Page_PreRender, which runs later on the same
			// request.
			if(xmltreemail.GetElementValue("htmlrender")!="")
				rbEnableHTMLRender.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("htmlrender"));
			if(xmltreemail.GetElementValue("plaintextrender")!="")
				rbEnablePlainText.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("plaintextrender"));
			if(xmltreemail.GetElementValue("txtformat")!="")
				ddlFontSize.Text = xmltreemail.GetElementValue("txtformat");
			if(xmltreemail.GetElementValue("sigleft")!="")
				cbSigLeft.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("sigleft"));
			if(xmltreemail.GetElementValue("reminder")!="")
				cbReminder.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("reminder"));
			if(xmltreemail.GetElementValue("logintopage")!="")
				ddlDefStartPage.SelectedValue = xmltreemail.GetElementValue("logintopage");
			if(xmltreemail.GetElementValue("autosignature/defaultsignature")!="")
				ddlDefSignature.SelectedValue = xmltreemail.GetElementValue("autosignature/defaultsignature");
			if(xmltreemail.GetElementValue("autosignature/attachsignaturesfromprevmessage")!="")
				cbAttachPreSig.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("autosignature/attachsignaturesfromprevmessage"));
			if(xmltreemail.GetElementValue("editcontactselfonly")!="")
				cbSelfContactOnly.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("editcontactselfonly"));
			if(xmltreemail.GetElementValue("customcultures/currentdir")!="")
				ddlLTR_RTL.SelectedValue = xmltreemail.GetElementValue("customcultures/currentdir");
			if(xmltreemail.GetElementValue("savemsgtoSentItem/displayondefaultfolder")!="")
				cbSaveMsgToSentOption.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("savemsgtoSentItem/displayondefaultfolder"));
			if(xmltreemail.GetElementValue("replytoforward/defaultreplytoforward")!="")
				ddlDefReplytoForward.SelectedValue = xmltreemail.GetElementValue("replytoforward/defaultreplytoforward");
			if(xmltreemail.GetElementValue("editcontactselfonly")!="")
				cbSelfContactOnly.Checked = Convert.ToBoolean(xmltreemail.GetElementValue("editcontactselfonly"));


			//Load selfmanaged settings if option is availiable
			if(System.Configuration.ConfigurationManager.AppSettings["enalloweditselfmanagedattributes"] == "YES")
			{	
				// The self-managed table is shown and filled only when the app setting is exactly
				// "YES", a case-sensitive match.
				tbl_selfmang.Visible = true;
				if(xmltreemail.GetElementValue("self-managed/prefsetupmode")!="")
				ddlPrefSetupMode.SelectedValue = xmltreemail.GetElementValue("self-managed/prefsetupmode");
				if(xmltreemail.GetElementValue("self-managed/msgpageview")!="")
				txtMsgsPerPage.Text = xmltreemail.GetElementValue("self-managed/msgpageview");
			}
		}

		// This runs on every request that passes the access check, postbacks included.
		DomainAdminMaster PageMaster = (DomainAdminMaster)this.Master;
		PageMaster.InitSubMenu(SubMenuRoot.SETTING, SubMenu.SETTING_WEBMAIL);
	}

	/// <summary>
	/// It runs after Page_Load and any postback handlers on every request. As a result, the render
	/// and inline radio buttons end up matching the hidden inputs rather than the earlier loaded or
	/// posted states.
	/// </summary>
	protected void Page_PreRender(object sender, EventArgs e)
	{
		//4. query the display context of web messaging when load the page.
		XmlTree xmltree = new XmlTree();

		// If the tree is built, the three stored strings go into the hidden inputs. If it is not,
		// the inputs keep whatever value they already held, such as one posted back.
		if(xmltree.BuildTreeFromProfile(DomainProfile, "dom.set", "/webmail/webmail.settings.config"))
		{
			chkplaintext_hiddeninp.Value = xmltree.GetElementValue("plaintextrender");
			chkdispimg_hiddeninp.Value = xmltree.GetElementValue("inlinedoc");
			chkdisptxt_hiddeninp.Value = xmltree.GetElementValue("inlineplaintext");
		}

		bool dispflag = false;
		// TryParse yields false on empty or unparsable text. So "True" checks plain text and
		// clears HTML, while "" or "abc" selects HTML rendering, and the two buttons always end up
		// opposite.
		Boolean.TryParse(chkplaintext_hiddeninp.Value, out dispflag);
		rbEnablePlainText.Checked = dispflag;
		rbEnableHTMLRender.Checked = !dispflag;

		// Each TryParse overwrites dispflag, with false on failure, so the previous flag never
		// carries over.
		Boolean.TryParse(chkdispimg_hiddeninp.Value, out dispflag);
		rbViewImgInline.Checked = dispflag;

		Boolean.TryParse(chkdisptxt_hiddeninp.Value, out dispflag);
		rbViewTxtInline.Checked = dispflag;

		// Binding happens last, after the radio states are final.
		this.DataBind();
	}

	/// <summary>
	/// Called only on the first request and before the settings load, because the SelectedValue
	/// assignments in Page_Load can only match items added here. Reply-to-forward items use each
	/// enum member's name as both text and value, so a stored value must match a member name.
	/// </summary>
	private void SetupControls()
	{
		//**************** layout manipulation (start)

		if (System.Configuration.ConfigurationManager.AppSettings["emgforcerefwdacstexthtml"] == "YES")
		{
			// The forward row is hidden only when this app setting is exactly "YES".
			trForward.Visible = false;
		}
		else
		{
			trForward.Visible = true;
		}

		trLOCG.Visible = true;

		// The RTC row depends on whether the control file exists on disk at its mapped path.
		if(System.IO.File.Exists(Server.MapPath(ResolveUrl("~/includes/Config.ascx")))==false)
		{
			trRTC.Visible = false;
		}
		else
		{
			trRTC.Visible = true;
		}

		//**************** layout manipulation (end)
		//********************* $LANG, timezone, sort direction (start)
		ddlDefTimeZone.Items.AddRange(TimeZone.GetTimeZone());
		// An empty entry is appended after the time zones.
		ddlDefTimeZone.Items.Add("");

		// These items have empty text and the values LTR, RTL and None. The combo is hidden but
		// keeps its items, so a stored direction can still be selected.
		ddlLTR_RTL.Items.Add(new RadComboBoxItem("","LTR"));
		ddlLTR_RTL.Items.Add(new RadComboBoxItem("","RTL"));
		ddlLTR_RTL.Items.Add(new RadComboBoxItem("","None"));
		ddlLTR_RTL.Visible = false;

		string maxmsgpageview = WMConfig.GetSelfConfigLimits("maxpagesize");
		radMaxMsgCountPageView.MaxValue = double.Parse(maxmsgpageview);
		radMaxMsgCountPageView.Value = 50;

		//********************* $LANG, timezone, sort direction (end)
		//********************** htmleditor (start)

		if(WMConfig.EnableFunction("htmleditor"))
		{
			// Each supported editor name serves as both item text and value.
			foreach(string support in WMConfig.SupportedHTMLEditor)
				ddlPreferedEditor.Items.Add(new RadComboBoxItem(support,support));
			ddlPreferedEditor.Visible = true;
		}
		else
			ddlPreferedEditor.Visible = false;

		//********************** htmleditor (end)
		//************************ replytoforward (start)

		foreach(ReplyToForwardOption option in Enum.GetValues(typeof(ReplyToForwardOption)))
			ddlDefReplytoForward.Items.Add(new RadComboBoxItem(option.ToString(),option.ToString()));

		//************************* replytoforward (end)
	}
}
