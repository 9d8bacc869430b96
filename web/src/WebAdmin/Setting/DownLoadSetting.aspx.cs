/*
 * Loads and saves the POP3 download settings of the signed-in user's master domain. On first load
 * it reads seven settings into the form: concurrent downloads, retry count, retry interval,
 * connection timeout, a constant string, messages per connection and the Message-ID duplicate
 * check. It uses each setting's management lock to check a toolbar button and enable or disable
 * that setting's field. On every request it also passes each lock to a SettingInfo control. An
 * AJAX request with the argument SaveCurrent1 writes the values and lock flags back through cXML,
 * marks each distinct company master domain as synced, audits the duplicate choice and queues two
 * child-domain update requests.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;
using EvraniaUI;

public partial class WebAdmin_Setting_POP3Download : System.Web.UI.Page
{
	#region Controls

	protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
	protected Telerik.Web.UI.RadScriptManager scm;
	protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
	protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
	/// <summary>
	/// Items 6 through 12 of this toolbar are the lock buttons of the seven settings, in the order
	/// of the fields below. Both handlers cast those items to RadToolBarButton by index, so
	/// reordering the toolbar markup changes which setting each button stands for.
	/// </summary>
	protected Telerik.Web.UI.RadToolBar stoolmain;
	protected System.Web.UI.HtmlControls.HtmlGenericControl maincontainer;
	protected Telerik.Web.UI.RadNumericTextBox txtmaxcd;
	protected System.Web.UI.WebControls.Image im1;
	protected Telerik.Web.UI.RadNumericTextBox txtconretry;
	protected System.Web.UI.WebControls.Image im2;
	protected Telerik.Web.UI.RadNumericTextBox txtretrytime;
	protected System.Web.UI.WebControls.Image im3;
	protected Telerik.Web.UI.RadNumericTextBox txttimeout;
	protected System.Web.UI.WebControls.Image im4;
	protected Telerik.Web.UI.RadTextBox txtftp;
	protected System.Web.UI.WebControls.Image im5;
	protected Telerik.Web.UI.RadNumericTextBox txtnumofmsg;
	protected System.Web.UI.WebControls.Image im6;
	protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkdup;
	protected System.Web.UI.HtmlControls.HtmlGenericControl lblchkdup;
	protected System.Web.UI.WebControls.Image im7;
	/// <summary>
	/// Holds the duplicate-check state as the text True or False, set alongside chkdup on first
	/// load.
	/// </summary>
	protected System.Web.UI.HtmlControls.HtmlInputHidden chkdup_hiddeninp;
	protected Telerik.Web.UI.RadToolTip tt1;
	protected Telerik.Web.UI.RadToolTip tt2;
	protected Telerik.Web.UI.RadToolTip tt3;
	protected Telerik.Web.UI.RadToolTip tt4;
	protected Telerik.Web.UI.RadToolTip tt5;
	protected Telerik.Web.UI.RadToolTip tt6;
	protected Telerik.Web.UI.RadToolTip tt7;
	/// <summary>
	/// One info control per setting, numbered like im1 to im7 and like the lock names read in
	/// Page_Load.
	/// </summary>
	protected WebAdmin_Control_SettingInfo sinfo1;
	protected WebAdmin_Control_SettingInfo sinfo2;
	protected WebAdmin_Control_SettingInfo sinfo3;
	protected WebAdmin_Control_SettingInfo sinfo4;
	protected WebAdmin_Control_SettingInfo sinfo5;
	protected WebAdmin_Control_SettingInfo sinfo6;
	protected WebAdmin_Control_SettingInfo sinfo7;
	protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
	protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
	protected Telerik.Web.UI.RadWindowManager Singleton;
	protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	#endregion

	#region Events

	protected void Page_Load(object sender, EventArgs e)
	{
		// Lock values are read on every request, postbacks included, so the SettingInfo controls
		// are refreshed each time. Only the first load reads them again below to set the buttons
		// and fields.
		int lc1 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3MaxdownloadLock");
		int lc2 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3ConnectionRetryLock");
		int lc3 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3RetryTimeLock");
		int lc4 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3TimeOutLock");
		int lc5 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3ConstantFTPFileLock");
		int lc6 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3NoMessageperDtnLock");
		int lc7 = EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3DuplicateMessageLock");

        // Each call passes the info control its matching image and that setting's lock value. The
        // 6 and 1 are the same for all seven calls.
        sinfo1.SetToolbarVisibleItems(im1, 6, 1, lc1);
        sinfo2.SetToolbarVisibleItems(im2, 6, 1, lc2);
        sinfo3.SetToolbarVisibleItems(im3, 6, 1, lc3);
        sinfo4.SetToolbarVisibleItems(im4, 6, 1, lc4);
        sinfo5.SetToolbarVisibleItems(im5, 6, 1, lc5);
        sinfo6.SetToolbarVisibleItems(im6, 6, 1, lc6);
        sinfo7.SetToolbarVisibleItems(im7, 6, 1, lc7);

		// Form values are filled only on the first request, so values the user typed survive
		// postbacks. The AJAX save relies on reading them from the posted controls.
		if (!IsPostBack) {

			#region Load All Current Configured Setting

			try {
				EvraniaUtility.MailDomain mlhelper = new EvraniaUtility.MailDomain();
				String MasterDomain;
				// Settings are stored per master domain, looked up from the session user. A
				// missing session user throws here and ends in the catch, leaving every field
				// unfilled.
				MasterDomain = EvraniaProtocols.PolicyPopulator.GetMasterDomain(Session["user"].ToString());
				txtmaxcd.Text = mlhelper.GetPOP3Setting("MAXCONCURRENTDOWNLOAD", MasterDomain);
				// A lock value of 1 checks the button at index 6 and disables the field. Any other
				// value, 0 included, unchecks it and enables the field. The blocks below follow
				// the same pattern with items 7 to 12.
				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3MaxdownloadLock") == 1) {
					((RadToolBarButton)stoolmain.Items[6]).Checked = true;

					DisableToolbar(stoolmain);
					txtmaxcd.Enabled = false;
				}
				else {
					((RadToolBarButton)stoolmain.Items[6]).Checked = false;
					EnableToolbar(stoolmain);
					txtmaxcd.Enabled = true;
				}


				txtconretry.Text = mlhelper.GetPOP3Setting("DOWNLOADRETRYCOUNT", MasterDomain);
				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3ConnectionRetryLock") == 1) {
					((RadToolBarButton)stoolmain.Items[7]).Checked = true;
					DisableToolbar(stoolmain);
					txtconretry.Enabled = false;
				}
				else {
					((RadToolBarButton)stoolmain.Items[7]).Checked = false;
					EnableToolbar(stoolmain);
					txtconretry.Enabled = true;
				}

				txtretrytime.Text = mlhelper.GetPOP3Setting("DOWNLOADRETRYINTERVAL", MasterDomain);
				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3RetryTimeLock") == 1) {
					((RadToolBarButton)stoolmain.Items[8]).Checked = true;
					DisableToolbar(stoolmain);
					txtretrytime.Enabled = false;
				}
				else {
					((RadToolBarButton)stoolmain.Items[8]).Checked = false;
					EnableToolbar(stoolmain);
					txtretrytime.Enabled = true;
				}

				txttimeout.Text = mlhelper.GetPOP3Setting("CONNECTIONTIMEOUT", MasterDomain);
				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3TimeOutLock") == 1) {
					((RadToolBarButton)stoolmain.Items[9]).Checked = true;
					DisableToolbar(stoolmain);
					txttimeout.Enabled = false;
				}
				else {
					((RadToolBarButton)stoolmain.Items[9]).Checked = false;
					EnableToolbar(stoolmain);
					txttimeout.Enabled = true;
				}

				txtftp.Text = mlhelper.GetPOP3Setting("PMLFORTMATCONSTANT", MasterDomain);
				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3ConstantFTPFileLock") == 1) {
					((RadToolBarButton)stoolmain.Items[10]).Checked = true;
					DisableToolbar(stoolmain);
					txtftp.Enabled = false;
				}
				else {
					((RadToolBarButton)stoolmain.Items[10]).Checked = false;
					EnableToolbar(stoolmain);
					txtftp.Enabled = true;
				}

				txtnumofmsg.Text = mlhelper.GetPOP3Setting("MAXPERCONNECTION", MasterDomain);
				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3NoMessageperDtnLock") == 1) {
					((RadToolBarButton)stoolmain.Items[11]).Checked = true;
					DisableToolbar(stoolmain);
					txtnumofmsg.Enabled = false;
				}
				else {
					((RadToolBarButton)stoolmain.Items[11]).Checked = false;
					EnableToolbar(stoolmain);
					txtnumofmsg.Enabled = true;
				}

				// The duplicate check is read as a boolean through CheckPOP3Setting, unlike the
				// text settings above.
				chkdup.Checked = mlhelper.CheckPOP3Setting("MessageIdDupCheck", MasterDomain);
				chkdup_hiddeninp.Value = System.Convert.ToString((bool)chkdup.Checked);

				if (EvraniaAS.DALlayer.cIP.GetMgntLock("Pop3DuplicateMessageLock") == 1) {
					((RadToolBarButton)stoolmain.Items[12]).Checked = true;
					DisableToolbar(stoolmain);
					// chkdup is an HTML input, so it is switched through Disabled rather than
					// Enabled, and its label is disabled with it.
					chkdup.Disabled = true;
					lblchkdup.Disabled = true;
				}
				else {
					((RadToolBarButton)stoolmain.Items[12]).Checked = false;
					EnableToolbar(stoolmain);
					chkdup.Disabled = false;
					lblchkdup.Disabled = false;
				}

			}
			catch (System.Exception ex) {
                // Errors are only logged. The page still renders with whatever fields were filled
                // before the failure.
                EvraniaUI.Lib.Utility.logsError("DownLoadSetting.cs", "Page_Load", ex);
			}
			#endregion

		}
	}

	/// <summary>
	/// Only the argument SaveCurrent1 does anything. Any other argument returns without writing.
	/// </summary>
	protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
	{
		try {
			if (e.Argument.ToString() == "SaveCurrent1") {
				String MasterDomain;
				ClassAuditLog csAD = new ClassAuditLog();

				MasterDomain = EvraniaProtocols.PolicyPopulator.GetMasterDomain(Session["user"].ToString());

				EvraniaUtility.MailDomain mlhelper = new EvraniaUtility.MailDomain();
				EvraniaAS.DALlayer.cXML cXMLWriter = new EvraniaAS.DALlayer.cXML();

				// Each value is written as the raw text box text, with no validation here. The
				// lock flag is then written under the setting's own tag: a checked button stores
				// LOCK 0, an unchecked one stores 1. The same pair of writes repeats for the next
				// five settings.
				cXMLWriter.WriteData("MAXCONCURRENTDOWNLOAD", txtmaxcd.Text, "DOWNLOADSETTING", MasterDomain);
				if (((RadToolBarButton)stoolmain.Items[6]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "MaxConcurrentDownload");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "MaxConcurrentDownload");
				}

				cXMLWriter.WriteData("DOWNLOADRETRYCOUNT", txtconretry.Text, "DOWNLOADSETTING", MasterDomain);
				if (((RadToolBarButton)stoolmain.Items[7]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "ConRetry");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "ConRetry");
				}

				cXMLWriter.WriteData("DOWNLOADRETRYINTERVAL", txtretrytime.Text, "DOWNLOADSETTING", MasterDomain);
				if (((RadToolBarButton)stoolmain.Items[8]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "RetryTime");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "RetryTime");
				}

				cXMLWriter.WriteData("CONNECTIONTIMEOUT", txttimeout.Text, "DOWNLOADSETTING", MasterDomain);
				if (((RadToolBarButton)stoolmain.Items[9]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "TimeOut");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "TimeOut");
				}

				cXMLWriter.WriteData("PMLFORTMATCONSTANT", txtftp.Text, "DOWNLOADSETTING", MasterDomain);
				if (((RadToolBarButton)stoolmain.Items[10]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "ConstantFTPFile");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "ConstantFTPFile");
				}

				cXMLWriter.WriteData("MAXPERCONNECTION", txtnumofmsg.Text, "DOWNLOADSETTING", MasterDomain);
				if (((RadToolBarButton)stoolmain.Items[11]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "NoMessageperDtn");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "NoMessageperDtn");
				}

				// The checkbox is stored as 1 or 0 under MessageIdDupCheck in the DOWNLOADSETTING
				// section.
				if (chkdup.Checked) {
					cXMLWriter.WriteData("MessageIdDupCheck", "1", "DOWNLOADSETTING", MasterDomain);
				}
				else {
					cXMLWriter.WriteData("MessageIdDupCheck", "0", "DOWNLOADSETTING", MasterDomain);
				}
				if (((RadToolBarButton)stoolmain.Items[12]).Checked) {
					cXMLWriter.WriteData("LOCK", "0", "DOWNLOADSETTING", MasterDomain, "", "", "DupMesageLock");
				}
				else {
					cXMLWriter.WriteData("LOCK", "1", "DOWNLOADSETTING", MasterDomain, "", "", "DupMesageLock");
				}
				// When CheckArchivingService is true for the master domain, three writes follow
				// the user's choice. The duplicate-folder path is cleared, and DUPMESSAGESTATUS
				// and DUPLICATEFOLDER are both set to 2. The audit entry further down is then
				// skipped.
				if (mlhelper.CheckArchivingService(MasterDomain)) {
					cXMLWriter.WriteData("DUPLICATEFOLDERPATH", "", "DOWNLOADSETTING", MasterDomain);
					cXMLWriter.WriteData("DUPMESSAGESTATUS", "2", "DOWNLOADSETTING", MasterDomain, "", "", "DupMesageLock");
					cXMLWriter.WriteData("DUPLICATEFOLDER", "2", "DOWNLOADSETTING", MasterDomain);
				}

				// tmplist keeps the master domains already flagged. Each distinct, non-empty
				// masterdomain across all company rows gets POP3DOWNLOADSYNCED set to 1 exactly
				// once: for rows A, A, empty, B, only A and B are written.
				System.Collections.ArrayList tmplist = new System.Collections.ArrayList();
				EvraniaAS.DALlayer.cCompanyList companyList = new EvraniaAS.DALlayer.cCompanyList();

				foreach (DataRow csRow in companyList.GetAll().Tables[0].Rows) {
					String maildomain = csRow["masterdomain"].ToString();

					if (maildomain == "" || tmplist.IndexOf(maildomain) >= 0) continue;


					cXMLWriter.WriteData(EvraniaAS.DALlayer.cXML.VMSXMLList.EventAlert.POP3DOWNLOADSYNCED.ToString(), "1", "DOWNLOADSETTING", maildomain);
					tmplist.Add(maildomain);

				}
				// The audit entry records only whether duplicate messages are enabled or disabled.
				// It is written only when no archiving service is found for the master domain.
				if (!mlhelper.CheckArchivingService(MasterDomain)) {
					if (chkdup.Checked) {


						csAD.Action = "DOWNLOADSETTING";
						csAD.Parameter = "DuplicateFolder";
						csAD.User = Session["user"].ToString();
						csAD.Message = "POP3 Download setting : Duplicate messages is enabled.";
						csAD.Successful = "1";
						csAD.InsertLogRawAuto();

					}
					else {

						csAD.Action = "DOWNLOADSETTING";
						csAD.Parameter = "DuplicateFolder";
						csAD.User = Session["user"].ToString();
						csAD.Message = "POP3 Download setting : Duplicate messages is disabled.";
						csAD.Successful = "1";
						csAD.InsertLogRawAuto();

					}
				}

				// Two update requests for child domains are queued after all writes: one for this
				// page's settings and one labelled for TLS settings. Both are added on every save
				// that gets this far.
				mlhelper.AddRequestPack("updatechild", "0", "DownLoadSetting", "Update Child Domain setting.", Session["user"].ToString());


				mlhelper.AddRequestPack("updatechild", "0", "TLSSetting", "Update Child Domain Pop3 Setting", Session["user"].ToString());


			}

		}
		catch (System.Exception ex) {

            // An exception stops the remaining writes but keeps those already made, so a failed
            // save can leave settings partly updated. The error is logged and not sent back to the
            // client here.
            EvraniaUI.Lib.Utility.logsError("DownLoadSetting.cs", "RadAjaxManager1_AjaxRequest", ex);
		}
	}

	#endregion
}
