/*
 * Backs an admin page that shows and edits one account's webmail preferences in six sections:
 * general, reading, sending, composing, signature and miscellaneous. It can also copy the edited
 * values to other accounts in the same domain. On first load the domain and account name move from
 * the query string into ViewState, and each SetData method fills its section's controls from the
 * account's setting fields, including whether each field is locked or inheriting. Saving arrives
 * as a Telerik Ajax request: its argument picks the target accounts and the selected tab picks the
 * section. Each Save method snapshots its fields, changes them through ChangeSetting, calls
 * Settings.Save and rolls the fields back with RestoreSetting on any failure, while currStatus and
 * currErr carry the current account's outcome between requests.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using TaldaTec.TorlaNor.Config;

using Telerik.Web.UI;

public partial class WebAdmin_User_Setting_Webmail : CommonPage
{
	/// <summary>
	/// Shape of the name-based overloads. Each returns true when the named account was saved or
	/// when none of the section's apply boxes is ticked, and false when the account is missing or
	/// the save failed.
	/// </summary>
	private delegate bool SaveDelegate(TorlaNorDomainXML obj, string gpname);
	/// <summary>
	/// Shape of the current-account overloads, which return nothing and leave their result in
	/// currStatus (true on success) and currErr (the failure message).
	/// </summary>
	private delegate void SaveCurrent(TorlaNorDomainXML obj);
	/// <summary>
	/// Shape of SaveAllWebmail: two counts come back through out parameters, failed account names
	/// are added to the list, and the last argument is the per-user save run for each account.
	/// </summary>
	private delegate bool SaveAllDelegate(out int x, out int y, List<string> fs, TorlaNorDomainXML obj, SaveObjDelegate m);
	/// <summary>
	/// Shape of the SetData section methods, used to refill one tab's controls from a freshly
	/// loaded user after a save.
	/// </summary>
	private delegate void SetDataDelegate(TorlaNorUser e);
	/// <summary>
	/// Shape of the overloads that take a user object directly; SaveAllWebmail calls one of these
	/// for each account in the domain.
	/// </summary>
	private delegate bool SaveObjDelegate(TorlaNorUser e);

	/// <summary>
	/// Runs on every request. A postback rechecks access against the domain remembered in
	/// ViewState. The first request reads the domain and account from the query string, checks
	/// access, fills the list controls and then loads the account's values.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// On a postback the check uses the domain stored on first load. When it fails, the
		// redirect with true ends the response, so nothing below runs.
		if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
		    Response.Redirect("~/Logout.aspx", true);
		if (!IsPostBack)
		{
			// Either value may be absent; both are stored as they are, and SetData, GetUser and
			// the Ajax handler each stop early when one is null.
			string dname = Request.QueryString["domain"];
			string accname = Request.QueryString["accName"];

			// Stored in ViewState so every later postback and Ajax handler reads the same domain
			// and account from there rather than from the request.
			ViewState["domain"] = dname;
			ViewState["accountName"] = accname;

			// Checked after the values are stored; a failed check redirects and ends the response
			// before any setting is loaded.
			if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dname))
				Response.Redirect("~/Logout.aspx", true);

			// The three lists must be filled before SetData, because SetData selects items in them
			// by index, text or value.
			WebAdmin_Setting.LoadTimeZone(DropDownTimezone);
			WebAdmin_Setting.LoadTheme(DropDownTheme);
			WebAdmin_Setting.LoadLanguage(DropDownLanguage);

			// Passes the signature editor and the current culture to the translation helper before
			// SetData puts any content into the editor.
			TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());
			SetData();
		}
	}

	#region SetData Function
	/// <summary>
	/// Loads the account named in ViewState and fills all six sections in turn. The three info
	/// controls whose fields have no inheriting state get EnableInheriting turned off first, before
	/// any early return, so they stay off even when the account cannot be loaded.
	/// </summary>
	private void SetData()
	{
		sinfosend1.EnableInheriting = false;
		sinfosend2.EnableInheriting = false;
		sinfosign1.EnableInheriting = false;

		// Returns with the controls untouched when either key is missing or the user lookup gives
		// null.
		if (ViewState["domain"] == null || ViewState["accountName"] == null)
			return;

		TorlaNorUser u = WebAdmin_Users.GetUser(ViewState["domain"].ToString(),ViewState["accountName"].ToString());
		if (u == null)
			return;

		// The six calls are independent; each reads its own fields from the same user object.
		SetDataGeneral(u);
		SetDataReading(u);
		SetDataSending(u);
		SetDataComposing(u);
		SetDataSignature(u);
		SetDataMiscellaneous(u);
	}

	/// <summary>
	/// Fills the General tab. Each control shows the field's effective value and is enabled only
	/// when the field is unlocked and OverridingOrInheriting is true. Each info control then
	/// receives its field and offers locking when CanAccessLock allows it for the signed-in user.
	/// </summary>
	private void SetDataGeneral(TorlaNorUser u)
	{
		TorlaNorSettingField<byte> iniPageField = u.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
		TorlaNorSettingField<byte> timezoneField = u.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
		TorlaNorSettingField<string> themeField = u.Settings.GetSettingField<string>("Webmail Gen Skin");
		TorlaNorSettingField<string> languageField = u.Settings.GetSettingField<string>("Webmail Gen Language");

		// Stored values 1 and 2 map to radio indexes 0 and 1. Any other value, for example 0 or 3,
		// shows index 1, which SaveGeneral writes back as 2, the same value it uses as the
		// default.
		RadioInitOption.SelectedIndex = (iniPageField.EffectiveValue > 0 && iniPageField.EffectiveValue < 3) ? iniPageField.EffectiveValue - 1 : 1;
		RadioInitOption.Enabled = !iniPageField.Locked && iniPageField.OverridingOrInheriting;

		// The stored byte is used directly as the list index, and SaveGeneral stores the selected
		// index back, so the order of items filled by LoadTimeZone must match the stored numbers.
		DropDownTimezone.SelectedIndex = (int)timezoneField.EffectiveValue;
		DropDownTimezone.Enabled = !timezoneField.Locked && timezoneField.OverridingOrInheriting;

		// The stored theme "Default" is shown under the list text "TorlaNor!". SaveGeneral maps the
		// text back the other way.
		RadComboBoxItem tdd;
		if (themeField.EffectiveValue == "Default")
			tdd = this.DropDownTheme.Items.FindItemByText("TorlaNor!");
		else
			tdd = this.DropDownTheme.Items.FindItemByText(themeField.EffectiveValue);

		// When no item has that text the lookup finds no item and the index is negative, so the
		// first item is selected instead.
		int tddindex = this.DropDownTheme.Items.IndexOf(tdd);
		this.DropDownTheme.SelectedIndex = (tddindex < 0) ? 0 : tddindex;
		this.DropDownTheme.Enabled = !themeField.Locked && themeField.OverridingOrInheriting;

		// The language is matched by item value, not text, which is the same form SaveGeneral
		// stores through SelectedValue; an unknown or empty value falls back to the first item.
		RadComboBoxItem ldd = this.DropDownLanguage.Items.FindItemByValue(languageField.EffectiveValue);
		int lddindex = this.DropDownLanguage.Items.IndexOf(ldd);
		this.DropDownLanguage.SelectedIndex = (lddindex < 0) ? 0 : lddindex;
		this.DropDownLanguage.Enabled = !languageField.Locked && languageField.OverridingOrInheriting;

		// Each info control is handed its own field so it can show that field's state; EnableLock
		// is decided per field for the signed-in user.
		sinfogen1.SetSetting(iniPageField);
		sinfogen1.EnableLock = WebAdmin_Utility.CanAccessLock(iniPageField, Page.User.Identity.Name);

		sinfogen2.SetSetting(timezoneField);
		sinfogen2.EnableLock = WebAdmin_Utility.CanAccessLock(timezoneField, Page.User.Identity.Name);

		sinfogen3.SetSetting(themeField);
		sinfogen3.EnableLock = WebAdmin_Utility.CanAccessLock(themeField, Page.User.Identity.Name);

		sinfogen4.SetSetting(languageField);
		sinfogen4.EnableLock = WebAdmin_Utility.CanAccessLock(languageField, Page.User.Identity.Name);
	}

	/// <summary>
	/// Fills the Reading tab: four lists and two radio groups take indexes derived from the
	/// effective values, and four checkboxes take booleans. Each checkbox also sets a matching
	/// hidden input to "checked" or null, and SaveReading reads those hidden inputs rather than the
	/// checkboxes.
	/// </summary>
	private void SetDataReading(TorlaNorUser u)
	{
		TorlaNorSettingField<ushort> pagecountField = u.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
		TorlaNorSettingField<byte> sortfolderField = u.Settings.GetSettingField<byte>("Webmail Read Sort Field");
		TorlaNorSettingField<bool> sortdirField = u.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
		TorlaNorSettingField<byte> checkmailfreqField = u.Settings.GetSettingField<byte>("Webmail Read Check Fre");
		TorlaNorSettingField<byte> alertoptField = u.Settings.GetSettingField<byte>("Webmail Read Alert");
		TorlaNorSettingField<byte> panelocationField = u.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
		TorlaNorSettingField<bool> autopreField = u.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
		TorlaNorSettingField<bool> plaintextField = u.Settings.GetSettingField<bool>("Webmail Read Plain Text");
		TorlaNorSettingField<bool> dispimgField = u.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
		TorlaNorSettingField<bool> disptxtField = u.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

		// The page count is matched by the list's item text, so a stored number must appear as an
		// item's text. With no match, index 1 is selected, and its text is what SaveReading would
		// store.
		RadComboBoxItem ddi = DropDownPageCount.Items.FindItemByText(pagecountField.EffectiveValue.ToString());
		int ddindex = DropDownPageCount.Items.IndexOf(ddi);
		DropDownPageCount.SelectedIndex = (ddindex < 0) ? 1 : ddindex;
		DropDownPageCount.Enabled = !pagecountField.Locked && pagecountField.OverridingOrInheriting;

		// Stored 1 to 9 map to indexes 0 to 8. Anything else shows index 5, which SaveReading
		// stores as 6, the same value it uses as the default.
		DropDownSortFolder.SelectedIndex = (sortfolderField.EffectiveValue > 0 && sortfolderField.EffectiveValue < 10) ? sortfolderField.EffectiveValue - 1 : 5;
		DropDownSortFolder.Enabled = !sortfolderField.Locked && sortfolderField.OverridingOrInheriting;

		// True selects the second entry and false the first; SaveReading maps index 1 back to
		// true.
		DropDownSortDir.SelectedIndex = (sortdirField.EffectiveValue == true) ? 1 : 0;
		DropDownSortDir.Enabled = !sortdirField.Locked && sortdirField.OverridingOrInheriting;

		// Matched by item text like the page count, with index 1 as the fallback.
		ddi = DropDownCheckMailFreq.Items.FindItemByText(checkmailfreqField.EffectiveValue.ToString());
		ddindex = DropDownCheckMailFreq.Items.IndexOf(ddi);
		DropDownCheckMailFreq.SelectedIndex = (ddindex < 0) ? 1 : ddindex;
		DropDownCheckMailFreq.Enabled = !checkmailfreqField.Locked && checkmailfreqField.OverridingOrInheriting;

		// Stored 1 to 4 map to indexes 0 to 3. Anything else shows index 2, which is saved back as
		// 3, the default SaveReading uses.
		RadioAlertOption.SelectedIndex = (alertoptField.EffectiveValue > 0 && alertoptField.EffectiveValue < 5) ? alertoptField.EffectiveValue - 1 : 2;
		RadioAlertOption.Enabled = !alertoptField.Locked && alertoptField.OverridingOrInheriting;

		// Stored 1 to 3 map to indexes 0 to 2. Anything else shows index 0, which is saved back as
		// 1, the default SaveReading uses.
		RadioPaneOption.SelectedIndex = (panelocationField.EffectiveValue > 0 && panelocationField.EffectiveValue < 4) ? panelocationField.EffectiveValue - 1 : 0;
		RadioPaneOption.Enabled = !panelocationField.Locked && panelocationField.OverridingOrInheriting;

		chkautopre.Checked = autopreField.EffectiveValue;
		// The hidden input mirrors the checkbox so the save has its state; a browser does not post
		// a disabled checkbox, and this one is disabled when the field is locked or not
		// OverridingOrInheriting.
		chkautopre_hiddeninp.Value = chkautopre.Checked ? "checked" : null;
		// The inverse of the Enabled rule used for the lists: disabled when locked or when
		// OverridingOrInheriting is false, with the label disabled along with it.
		chkautopre.Disabled = autopreField.Locked || !autopreField.OverridingOrInheriting;
		lblchkautopre.Disabled = autopreField.Locked || !autopreField.OverridingOrInheriting;

		chkplaintext.Checked = plaintextField.EffectiveValue;
		chkplaintext_hiddeninp.Value = chkplaintext.Checked ? "checked" : null;
		chkplaintext.Disabled = plaintextField.Locked || !plaintextField.OverridingOrInheriting;
		lblchkplaintext.Disabled = plaintextField.Locked || !plaintextField.OverridingOrInheriting;

		chkdispimg.Checked = dispimgField.EffectiveValue;
		chkdispimg_hiddeninp.Value = chkdispimg.Checked ? "checked" : null;
		chkdispimg.Disabled = dispimgField.Locked || !dispimgField.OverridingOrInheriting;
		lblchkdispimg.Disabled = dispimgField.Locked || !dispimgField.OverridingOrInheriting;

		chkdisptxt.Checked = disptxtField.EffectiveValue;
		chkdisptxt_hiddeninp.Value = chkdisptxt.Checked ? "checked" : null;
		chkdisptxt.Disabled = disptxtField.Locked || !disptxtField.OverridingOrInheriting;
		lblchkdisptxt.Disabled = disptxtField.Locked || !disptxtField.OverridingOrInheriting;

		// Info controls sinforead1 to sinforead10 take the fields in the order declared above.
		// SaveReading pairs each field with the same control, so the two orders must stay in step.
		sinforead1.SetSetting(pagecountField);
		sinforead1.EnableLock = WebAdmin_Utility.CanAccessLock(pagecountField, Page.User.Identity.Name);

		sinforead2.SetSetting(sortfolderField);
		sinforead2.EnableLock = WebAdmin_Utility.CanAccessLock(sortfolderField, Page.User.Identity.Name);

		sinforead3.SetSetting(sortdirField);
		sinforead3.EnableLock = WebAdmin_Utility.CanAccessLock(sortdirField, Page.User.Identity.Name);

		sinforead4.SetSetting(checkmailfreqField);
		sinforead4.EnableLock = WebAdmin_Utility.CanAccessLock(checkmailfreqField, Page.User.Identity.Name);

		sinforead5.SetSetting(alertoptField);
		sinforead5.EnableLock = WebAdmin_Utility.CanAccessLock(alertoptField, Page.User.Identity.Name);

		sinforead6.SetSetting(panelocationField);
		sinforead6.EnableLock = WebAdmin_Utility.CanAccessLock(panelocationField, Page.User.Identity.Name);

		sinforead7.SetSetting(autopreField);
		sinforead7.EnableLock = WebAdmin_Utility.CanAccessLock(autopreField, Page.User.Identity.Name);

		sinforead8.SetSetting(plaintextField);
		sinforead8.EnableLock = WebAdmin_Utility.CanAccessLock(plaintextField, Page.User.Identity.Name);

		sinforead9.SetSetting(dispimgField);
		sinforead9.EnableLock = WebAdmin_Utility.CanAccessLock(dispimgField, Page.User.Identity.Name);

		sinforead10.SetSetting(disptxtField);
		sinforead10.EnableLock = WebAdmin_Utility.CanAccessLock(disptxtField, Page.User.Identity.Name);
	}

	/// <summary>
	/// Fills the Sending tab. The display name and reply-to boxes are enabled by the lock state
	/// alone and ignore OverridingOrInheriting, matching SaveSending, which writes those two
	/// through ChangeSettingNoOOI.
	/// </summary>
	private void SetDataSending(TorlaNorUser u)
	{
		TorlaNorSettingField<string> dispnameField = u.Settings.GetSettingField<string>("Webmail Send Disp Name");
		TorlaNorSettingField<string> replytoField = u.Settings.GetSettingField<string>("Webmail Send Reply To");
		TorlaNorSettingField<bool> sendoption1Field = u.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
		TorlaNorSettingField<bool> sendoption2Field = u.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

		txtdispname.Text = dispnameField.EffectiveValue;
		txtdispname.Enabled = !dispnameField.Locked;

		txtreplyto.Text = replytoField.EffectiveValue;
		txtreplyto.Enabled = !replytoField.Locked;

		chksendoption1.Checked = sendoption1Field.EffectiveValue;
		chksendoption1_hiddeninp.Value = chksendoption1.Checked ? "checked" : null;
		chksendoption1.Disabled = sendoption1Field.Locked || !sendoption1Field.OverridingOrInheriting;
		lblchksendopt1.Disabled = sendoption1Field.Locked || !sendoption1Field.OverridingOrInheriting;

		chksendoption2.Checked = sendoption2Field.EffectiveValue;
		chksendoption2_hiddeninp.Value = chksendoption2.Checked ? "checked" : null;
		chksendoption2.Disabled = sendoption2Field.Locked || !sendoption2Field.OverridingOrInheriting;
		lblchksendopt2.Disabled = sendoption2Field.Locked || !sendoption2Field.OverridingOrInheriting;

		// EnableInheriting is set again after SetSetting, so it ends up false whether or not
		// SetSetting changes it; the reply-to control below gets the same treatment.
		sinfosend1.SetSetting(dispnameField);
		sinfosend1.EnableInheriting = false;
		sinfosend1.EnableLock = WebAdmin_Utility.CanAccessLock(dispnameField, Page.User.Identity.Name);

		sinfosend2.SetSetting(replytoField);
		sinfosend2.EnableInheriting = false;
		sinfosend2.EnableLock = WebAdmin_Utility.CanAccessLock(replytoField, Page.User.Identity.Name);

		// The two option fields keep the normal inheriting behaviour and are written through
		// ChangeSetting.
		sinfosend3.SetSetting(sendoption1Field);
		sinfosend3.EnableLock = WebAdmin_Utility.CanAccessLock(sendoption1Field, Page.User.Identity.Name);

		sinfosend4.SetSetting(sendoption2Field);
		sinfosend4.EnableLock = WebAdmin_Utility.CanAccessLock(sendoption2Field, Page.User.Identity.Name);
	}

	/// <summary>
	/// Fills the Composing tab with two radio groups, one checkbox with its hidden input, and the
	/// auto-save text box. The info controls start at sinfocomp2, and SaveComposing pairs the
	/// fields with the same controls.
	/// </summary>
	private void SetDataComposing(TorlaNorUser u)
	{
		TorlaNorSettingField<byte> formatoptionField = u.Settings.GetSettingField<byte>("Webmail Comp Format");
		TorlaNorSettingField<byte> fwdoptionField = u.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
		TorlaNorSettingField<bool> incmsgField = u.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
		TorlaNorSettingField<byte> autosaveField = u.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

		// Stored 1 or 2 map to indexes 0 or 1. Anything else shows index 1, which SaveComposing
		// writes as 2, its default; RadioFwdOption below uses the same mapping.
		RadioFormatOption.SelectedIndex = (formatoptionField.EffectiveValue > 0 && formatoptionField.EffectiveValue < 3) ? formatoptionField.EffectiveValue - 1 : 1;
		RadioFormatOption.Enabled = !formatoptionField.Locked && formatoptionField.OverridingOrInheriting;

		RadioFwdOption.SelectedIndex = (fwdoptionField.EffectiveValue > 0 && fwdoptionField.EffectiveValue < 3) ? fwdoptionField.EffectiveValue - 1 : 1;
		RadioFwdOption.Enabled = !fwdoptionField.Locked && fwdoptionField.OverridingOrInheriting;

		chkincmsg.Checked = incmsgField.EffectiveValue;
		chkincmsg_hiddeninp.Value = chkincmsg.Checked ? "checked" : null;
		chkincmsg.Disabled = incmsgField.Locked || !incmsgField.OverridingOrInheriting;
		lblchkincmsg.Disabled = incmsgField.Locked || !incmsgField.OverridingOrInheriting;

		// A stored 0 is shown as 2, the default SaveComposing passes for this field, and any other
		// number is shown as it is. The box holds free text, so SaveComposing has to parse it.
		txtautosave.Text = (autosaveField.EffectiveValue < 1) ? "2" : autosaveField.EffectiveValue.ToString();
		txtautosave.Enabled = !autosaveField.Locked && autosaveField.OverridingOrInheriting;

		sinfocomp2.SetSetting(formatoptionField);
		sinfocomp2.EnableLock = WebAdmin_Utility.CanAccessLock(formatoptionField, Page.User.Identity.Name);

		sinfocomp3.SetSetting(fwdoptionField);
		sinfocomp3.EnableLock = WebAdmin_Utility.CanAccessLock(fwdoptionField, Page.User.Identity.Name);

		sinfocomp4.SetSetting(incmsgField);
		sinfocomp4.EnableLock = WebAdmin_Utility.CanAccessLock(incmsgField, Page.User.Identity.Name);

		sinfocomp5.SetSetting(autosaveField);
		sinfocomp5.EnableLock = WebAdmin_Utility.CanAccessLock(autosaveField, Page.User.Identity.Name);
	}

	/// <summary>
	/// Fills the signature editor. An empty or null stored signature leaves the editor's existing
	/// content in place rather than clearing it.
	/// </summary>
	private void SetDataSignature(TorlaNorUser u)
	{
		TorlaNorSettingField<string> signatureField = u.Settings.GetSettingField<string>("Webmail Sign Text");

		if (!string.IsNullOrEmpty(signatureField.EffectiveValue))
			this.RadEditor1.Content = signatureField.EffectiveValue;
			
		// Disabling WYSIWYG makes buttons of toolbar disabled automatically.
		this.RadEditor1.EditModes = signatureField.Locked ? EditModes.Preview : (EditModes.Html | EditModes.Preview | EditModes.Design);

		// When the field is locked the editor above allows preview only. Inheriting is turned off
		// for this control, as for the sending text boxes, and SaveSignature writes the field
		// through ChangeSettingNoOOI.
		sinfosign1.SetSetting(signatureField);
		sinfosign1.EnableInheriting = false;
		sinfosign1.EnableLock = WebAdmin_Utility.CanAccessLock(signatureField, Page.User.Identity.Name);
	}

	/// <summary>
	/// Fills the read-receipt and maintenance controls on the last tab.
	/// </summary>
	private void SetDataMiscellaneous(TorlaNorUser u)
	{
		TorlaNorSettingField<byte> actionField = u.Settings.GetSettingField<byte>("Webmail RRcpt Action");
		TorlaNorSettingField<bool> reqrrField = u.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
		TorlaNorSettingField<bool> deletepermField = u.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

		// Stored 1 to 3 map to indexes 0 to 2. Anything else shows index 1, which is saved back as
		// 2, the default SaveMiscellaneous uses.
		RadioActionOption.SelectedIndex = (actionField.EffectiveValue > 0 && actionField.EffectiveValue < 4) ? actionField.EffectiveValue - 1 : 1;
		RadioActionOption.Enabled = !actionField.Locked && actionField.OverridingOrInheriting;

		chkreqreceipt.Checked = reqrrField.EffectiveValue;
		chkreqreceipt_hiddeninp.Value = (chkreqreceipt.Checked) ? "checked" : null;
		chkreqreceipt.Disabled = reqrrField.Locked || !reqrrField.OverridingOrInheriting;
		lblchkreqreceipt.Disabled = reqrrField.Locked || !reqrrField.OverridingOrInheriting;

		// True selects the second option; SaveMiscellaneous maps index 1 back to true.
		RadioDeleteOption.SelectedIndex = (deletepermField.EffectiveValue == true) ? 1 : 0;
		RadioDeleteOption.Enabled = !deletepermField.Locked && deletepermField.OverridingOrInheriting;

		sinforr1.SetSetting(actionField);
		sinforr1.EnableLock = WebAdmin_Utility.CanAccessLock(actionField, Page.User.Identity.Name);

		sinforr2.SetSetting(reqrrField);
		sinforr2.EnableLock = WebAdmin_Utility.CanAccessLock(reqrrField, Page.User.Identity.Name);

		sinfomisc1.SetSetting(deletepermField);
		sinfomisc1.EnableLock = WebAdmin_Utility.CanAccessLock(deletepermField, Page.User.Identity.Name);
	}
	#endregion

	#region SaveChanged Delegate
	/// <summary>
	/// Handles every save request from the browser. The argument chooses the target and the
	/// selected tab chooses the section. Responses are added as scripts that call ShowError or
	/// ShowMsgInLookup in the page. Except for SaveCurrent2, the selected tab's controls are
	/// refilled at the end from a freshly loaded user, so they show what was stored.
	/// </summary>
	protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
	{
		// An empty argument does nothing, not even the refill at the end.
		if (string.IsNullOrEmpty(e.Argument))
			return;

		// Without a stored domain nothing can be saved, so an error script is sent and the
		// controls keep their posted values.
		if (ViewState["domain"] == null)
		{
			RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
			return;
		}

		// One domain object is loaded per request and passed to every save, so all accounts
		// changed in this request are read from that same object.
		TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
		if (obj == null)
		{
			RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
			return;
		}

		// Each array lists the six sections in tab order. The compiler picks the overload of
		// SaveGeneral and the others that fits each array's delegate type: no return value for
		// scurrent, name-based for sback and user-based for objship.
		SaveCurrent[] scurrent = new SaveCurrent[] { SaveGeneral, SaveReading, SaveSending, SaveComposing, SaveSignature, SaveMiscellaneous };
		SaveDelegate[] sback = new SaveDelegate[] { SaveGeneral, SaveReading, SaveSending, SaveComposing, SaveSignature, SaveMiscellaneous };
		SaveObjDelegate[] objship = new SaveObjDelegate[] { SaveGeneral, SaveReading, SaveSending, SaveComposing, SaveSignature, SaveMiscellaneous };
		SetDataDelegate[] setdata = new SetDataDelegate[] { SetDataGeneral, SetDataReading, SetDataSending, SetDataComposing, SetDataSignature, SetDataMiscellaneous };

		// The selected tab indexes all four arrays, so it must lie between 0 and 5 in this order;
		// index 1, for example, saves and reloads only the Reading fields.
		int i = RadTabStrip1.SelectedIndex;

		// An argument containing a comma is treated as a list of account names. A single name
		// without a comma falls to the next branch, which also saves the current account unless
		// currStatus is already set.
		if (e.Argument.Contains(","))		/* selected user (lookup) */
			SaveSelectedWebmailAjax(obj, e.Argument, sback[i]);
		else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))	/* single user */
		{
			// If an earlier SaveCurrent2 already stored the current user, currStatus is still true
			// and the user is not written twice. The flag then tells SaveWebmailAjax which message
			// to show.
			if(!currStatus.Checked)
			scurrent[i](obj);
			SaveWebmailAjax(obj, e.Argument, sback[i]);
		}
		// Saves the current account first so its result is in currStatus, then every other account
		// in the domain with the user-based overload for this tab.
		if (e.Argument == "SaveAll")			/* all users */
		{
			scurrent[i](obj);
			SaveAllWebmailAjax(obj, SaveAllWebmail, objship[i]);
		}

		/* features from agent management */
		if (e.Argument == "SaveCurrent1")        /* 1st time */
		{
			// Saves the current user and reports the result at once; currStatus is cleared after the
			// message. A save to other accounts stores the current user with SaveCurrent2, which
			// keeps the flag for their message.
			scurrent[i](obj);

			// On success the flag is cleared so the next request starts fresh; on failure it is
			// already false and currErr holds the message from the save.
			if (currStatus.Checked)
			{
				currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\""+ Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
			{
				// currErr.Text passes through FormatMessage before it is placed inside the
				// double-quoted script string.
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + 
					WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
			}
		}
		if (e.Argument == "SaveCurrent2")        /* 2nd time */
		{
            // ignore the result this time
            // cause it will be first or last data setup in required order    
			scurrent[i](obj);
			// Returning here skips the refill below; the flag and currErr set by this save stay
			// for the request that follows.
			return;
		}
	
		// The refill calls a single section method rather than SetData, so the same null checks
		// are repeated here.
		if (ViewState["domain"] == null || ViewState["accountName"] == null)
			return;

		// The user is loaded through WebAdmin_Users, not taken from the domain object used for
		// saving.
		TorlaNorUser u = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
		if (u == null)
			return;

		// Only the selected tab is refilled; the other tabs keep the values that were posted.
		setdata[i](u);
	}
	#endregion

	#region SaveChanged Function
	
	#region SaveCurrent
    /// <summary>
    /// Saves the General fields of the current account. All four fields are written regardless of
    /// the apply boxes, and the outcome goes to currStatus and currErr instead of a return value.
    /// If GetUser fails, it has already set those two with the reason.
    /// </summary>
    private void SaveGeneral(TorlaNorDomainXML obj)
    {
        TorlaNorUser u = GetUser(obj);
        if (u == null)
            return;

        TorlaNorSettingField<byte> iniPageField = u.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> timezoneField = u.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> themeField = u.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> languageField = u.Settings.GetSettingField<string>("Webmail Gen Language");

        // Snapshot of value, inheriting flag, lock, visibility and lock owner for each field,
        // taken before any change so the catch block can put them back; indexes 0 to 3 follow the
        // field order above.
        byte ini_value = iniPageField.SettingValue;
        byte tim_value = timezoneField.SettingValue;
        string the_value = themeField.SettingValue;
        string desk_value = languageField.SettingValue;

        bool[] ooi = { iniPageField.OverridingOrInheriting, timezoneField.OverridingOrInheriting, themeField.OverridingOrInheriting, languageField.OverridingOrInheriting };
        bool[] locked = { iniPageField.Locked, timezoneField.Locked, themeField.Locked, languageField.Locked };
        bool[] visible = { iniPageField.Visible, timezoneField.Visible, themeField.Visible, languageField.Visible };
        string[] lockedBy = { iniPageField.LockedBy, timezoneField.LockedBy, themeField.LockedBy, languageField.LockedBy };

        try
        {
            // save and catch exception, do restoring..
            ChangeSetting(iniPageField, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
            // The selected index is stored as the time zone number, or 0 with nothing selected. An
            // index above 255 makes Convert.ToByte throw, and the catch below then restores the
            // fields.
            ChangeSetting(timezoneField, sinfogen2, (byte)((DropDownTimezone.SelectedIndex >= 0) ? Convert.ToByte(DropDownTimezone.SelectedIndex) : 0), (byte)0);
            string th = (DropDownTheme.Text == "TorlaNor!") ? "Default" : DropDownTheme.Text;
            // With nothing selected, "Default" is saved. The list text "TorlaNor!" is stored as
            // "Default", the reverse of SetDataGeneral.
            ChangeSetting(themeField, sinfogen3, (DropDownTheme.SelectedIndex >= 0) ? th : "Default", "Default");
            // The selected item's value is stored. With nothing selected an empty string is
            // stored, which is also the default for this field.
            ChangeSetting(languageField, sinfogen4, (DropDownLanguage.SelectedIndex >= 0) ? DropDownLanguage.SelectedValue : "", "");

            // save changed
            bool ok = u.Settings.Save();

            // A false result from Save is turned into an exception so it takes the same restore
            // path as a failed change, and its resource message becomes currErr.
            if (ok)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
                throw new Exception(Resources.Translation.ExceptionFileOperation);
        }
        catch (Exception ex)
        {
            // restore the setting value as what it was
            RestoreSetting(iniPageField, locked[0], ooi[0], visible[0], lockedBy[0], ini_value);
            RestoreSetting(timezoneField, locked[1], ooi[1], visible[1], lockedBy[1], tim_value);
            RestoreSetting(themeField, locked[2], ooi[2], visible[2], lockedBy[2], the_value);
            RestoreSetting(languageField, locked[3], ooi[3], visible[3], lockedBy[3], desk_value);

            // Restoring only resets the field objects; Save is not called again after it.
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
    }
    /// <summary>
    /// Copies the General fields to the named account, but only the fields whose info control has
    /// its apply box ticked. Returns true when nothing is ticked or the save succeeds, and false
    /// when the account is missing or any step fails, in which case the fields are restored. The
    /// values come from the same controls as the current-account save, so one request applies the
    /// edited form to each named account.
    /// </summary>
    private bool SaveGeneral(TorlaNorDomainXML obj, string accname)
    {
        TorlaNorUser u = GetUser(obj,accname);
        if (u == null)
            return false;

        TorlaNorSettingField<byte> iniPageField = u.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> timezoneField = u.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> themeField = u.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> languageField = u.Settings.GetSettingField<string>("Webmail Gen Language");

        byte ini_value = iniPageField.SettingValue;
        byte tim_value = timezoneField.SettingValue;
        string the_value = themeField.SettingValue;
        string desk_value = languageField.SettingValue;

        bool[] ooi = { iniPageField.OverridingOrInheriting, timezoneField.OverridingOrInheriting, themeField.OverridingOrInheriting, languageField.OverridingOrInheriting };
        bool[] locked = { iniPageField.Locked, timezoneField.Locked, themeField.Locked, languageField.Locked };
        bool[] visible = { iniPageField.Visible, timezoneField.Visible, themeField.Visible, languageField.Visible };
        string[] lockedBy = { iniPageField.LockedBy, timezoneField.LockedBy, themeField.LockedBy, languageField.LockedBy };

        // With no apply box ticked the account is left untouched and counts as a success.
        if (sinfogen1.ApplyChecked || sinfogen2.ApplyChecked || sinfogen3.ApplyChecked || sinfogen4.ApplyChecked)
        {
            try
            {
                // save and catch exception, do restoring..
                if (sinfogen1.ApplyChecked)
                    ChangeSetting(iniPageField, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                if (sinfogen2.ApplyChecked)
                    ChangeSetting(timezoneField, sinfogen2, (byte)((DropDownTimezone.SelectedIndex >= 0) ? Convert.ToByte(DropDownTimezone.SelectedIndex) : 0), (byte)0);
                if (sinfogen3.ApplyChecked)
                {
                    string th = (DropDownTheme.Text == "TorlaNor!") ? "Default" : DropDownTheme.Text;
                    ChangeSetting(themeField, sinfogen3, (DropDownTheme.SelectedIndex >= 0) ? th : "Default", "Default");
                }
                if (sinfogen4.ApplyChecked)
                    ChangeSetting(languageField, sinfogen4, (DropDownLanguage.SelectedIndex >= 0) ? DropDownLanguage.SelectedValue : "", "");

                // save changed
                bool ok = u.Settings.Save();
                // The bare exception only moves control to the catch block; no reason is kept,
                // since the caller counts only successes and failures.
                if (ok)
                    return true;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                // restore the setting value as what it was
                RestoreSetting(iniPageField, locked[0], ooi[0], visible[0], lockedBy[0], ini_value);
                RestoreSetting(timezoneField, locked[1], ooi[1], visible[1], lockedBy[1], tim_value);
                RestoreSetting(themeField, locked[2], ooi[2], visible[2], lockedBy[2], the_value);
                RestoreSetting(languageField, locked[3], ooi[3], visible[3], lockedBy[3], desk_value);
            }
            // Reached only after the catch block, because a successful save returns inside the
            // try.
            return false;
        }

        return true;
    }
    /// <summary>
    /// Same steps as the name-based overload, but the caller supplies the user object;
    /// SaveAllWebmail uses this form for each account of the domain it has already listed. A null
    /// user counts as a failure.
    /// </summary>
    private bool SaveGeneral(TorlaNorUser user)
    {
        if (user == null)
            return false;

        TorlaNorSettingField<byte> iniPageField = user.Settings.GetSettingField<byte>("Webmail Gen Initial Page");
        TorlaNorSettingField<byte> timezoneField = user.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<string> themeField = user.Settings.GetSettingField<string>("Webmail Gen Skin");
        TorlaNorSettingField<string> languageField = user.Settings.GetSettingField<string>("Webmail Gen Language");

        byte ini_value = iniPageField.SettingValue;
        byte tim_value = timezoneField.SettingValue;
        string the_value = themeField.SettingValue;
        string desk_value = languageField.SettingValue;

        bool[] ooi = { iniPageField.OverridingOrInheriting, timezoneField.OverridingOrInheriting, themeField.OverridingOrInheriting, languageField.OverridingOrInheriting };
        bool[] locked = { iniPageField.Locked, timezoneField.Locked, themeField.Locked, languageField.Locked };
        bool[] visible = { iniPageField.Visible, timezoneField.Visible, themeField.Visible, languageField.Visible };
        string[] lockedBy = { iniPageField.LockedBy, timezoneField.LockedBy, themeField.LockedBy, languageField.LockedBy };

        // Same rule as the name-based form: with nothing ticked nothing is written and the result
        // is true.
        if (sinfogen1.ApplyChecked || sinfogen2.ApplyChecked || sinfogen3.ApplyChecked || sinfogen4.ApplyChecked)
        {
            try
            {
                // save and catch exception, do restoring..
                if (sinfogen1.ApplyChecked)
                    ChangeSetting(iniPageField, sinfogen1, (byte)((RadioInitOption.SelectedIndex == 0) ? 1 : 2), (byte)2);
                if (sinfogen2.ApplyChecked)
                    ChangeSetting(timezoneField, sinfogen2, (byte)((DropDownTimezone.SelectedIndex >= 0) ? Convert.ToByte(DropDownTimezone.SelectedIndex) : 0), (byte)0);
                if (sinfogen3.ApplyChecked)
                {
                    string th = (DropDownTheme.Text == "TorlaNor!") ? "Default" : DropDownTheme.Text;
                    ChangeSetting(themeField, sinfogen3, (DropDownTheme.SelectedIndex >= 0) ? th : "Default", "Default");
                }
                if (sinfogen4.ApplyChecked)
                    ChangeSetting(languageField, sinfogen4, (DropDownLanguage.SelectedIndex >= 0) ? DropDownLanguage.SelectedValue : "", "");

                // save changed
                bool ok = user.Settings.Save();
                if (ok)
                    return true;
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                // restore the setting value as what it was
                RestoreSetting(iniPageField, locked[0], ooi[0], visible[0], lockedBy[0], ini_value);
                RestoreSetting(timezoneField, locked[1], ooi[1], visible[1], lockedBy[1], tim_value);
                RestoreSetting(themeField, locked[2], ooi[2], visible[2], lockedBy[2], the_value);
                RestoreSetting(languageField, locked[3], ooi[3], visible[3], lockedBy[3], desk_value);
            }
            return false;
        }

        return true;
    }
	/// <summary>
	/// Saves all ten Reading fields of the current account and reports through currStatus and
	/// currErr; any failed conversion or save restores every field from the snapshot.
	/// </summary>
	private void SaveReading(TorlaNorDomainXML obj)
	{
		TorlaNorUser u = GetUser(obj);
		if (u == null)
			return;

		TorlaNorSettingField<ushort> pagecountField = u.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
		TorlaNorSettingField<byte> sortfolderField = u.Settings.GetSettingField<byte>("Webmail Read Sort Field");
		TorlaNorSettingField<bool> sortdirField = u.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
		TorlaNorSettingField<byte> checkmailfreqField = u.Settings.GetSettingField<byte>("Webmail Read Check Fre");
		TorlaNorSettingField<byte> alertoptField = u.Settings.GetSettingField<byte>("Webmail Read Alert");
		TorlaNorSettingField<byte> panelocationField = u.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
		TorlaNorSettingField<bool> autopreField = u.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
		TorlaNorSettingField<bool> plaintextField = u.Settings.GetSettingField<bool>("Webmail Read Plain Text");
		TorlaNorSettingField<bool> dispimgField = u.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
		TorlaNorSettingField<bool> disptxtField = u.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

		// Snapshots for the ten fields; the arrays below use indexes 0 to 9 in the field order,
		// and the restore calls rely on that order.
		ushort pagecount_value = pagecountField.SettingValue;
		byte sortfolder_value = sortfolderField.SettingValue;
		bool sortdir_value = sortdirField.SettingValue;
		byte checkmailfreq_value = checkmailfreqField.SettingValue;
		byte alertopt_value = alertoptField.SettingValue;
		byte panelocation_value = panelocationField.SettingValue;
		bool autopre_value = autopreField.SettingValue;
		bool plaintext_value = plaintextField.SettingValue;
		bool dispimg_value = dispimgField.SettingValue;
		bool disptxt_value = disptxtField.SettingValue;

		bool[] ooi = { pagecountField.OverridingOrInheriting, sortfolderField.OverridingOrInheriting, sortdirField.OverridingOrInheriting, checkmailfreqField.OverridingOrInheriting, alertoptField.OverridingOrInheriting, panelocationField.OverridingOrInheriting, autopreField.OverridingOrInheriting, plaintextField.OverridingOrInheriting, dispimgField.OverridingOrInheriting, disptxtField.OverridingOrInheriting };
		bool[] locked = { pagecountField.Locked, sortfolderField.Locked, sortdirField.Locked, checkmailfreqField.Locked, alertoptField.Locked, panelocationField.Locked, autopreField.Locked, plaintextField.Locked, dispimgField.Locked, disptxtField.Locked };
		bool[] visible = { pagecountField.Visible, sortfolderField.Visible, sortdirField.Visible, checkmailfreqField.Visible, alertoptField.Visible, panelocationField.Visible, autopreField.Visible, plaintextField.Visible, dispimgField.Visible, disptxtField.Visible };
		string[] lockedBy = { pagecountField.LockedBy, sortfolderField.LockedBy, sortdirField.LockedBy, checkmailfreqField.LockedBy, alertoptField.LockedBy, panelocationField.LockedBy, autopreField.LockedBy, plaintextField.LockedBy, dispimgField.LockedBy, disptxtField.LockedBy };

		try
		{
			// save and catch exception, do restoring..
			ChangeSetting(pagecountField, sinforead1, Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);

			// Index 0 to 8 becomes 1 to 9, the reverse of SetDataReading.
			ChangeSetting(sortfolderField, sinforead2, Convert.ToByte(DropDownSortFolder.SelectedIndex + 1), (byte)6);

			ChangeSetting(sortdirField, sinforead3, (DropDownSortDir.SelectedIndex == 1 ? true : false), false);

			// The check frequency is parsed from the list text, so each item's text must be a
			// number from 0 to 255.
			ChangeSetting(checkmailfreqField, sinforead4, Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);

			// Index 0 to 3 becomes 1 to 4, and no selection (index -1) stores the default 3; for
			// example, index 2 stores 3.
			ChangeSetting(alertoptField, sinforead5, (byte)(RadioAlertOption.SelectedIndex >= 0 && RadioAlertOption.SelectedIndex <= 3 ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);

			// Index 0 to 2 becomes 1 to 3, and no selection stores 1.
			ChangeSetting(panelocationField, sinforead6, (byte)(RadioPaneOption.SelectedIndex >= 0 && RadioPaneOption.SelectedIndex <= 2 ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);

			// The hidden input decides the value: exactly "checked" means true, and anything else,
			// including an empty value, means false.
			ChangeSetting(autopreField, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);

			ChangeSetting(plaintextField, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);

			ChangeSetting(dispimgField, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);

			ChangeSetting(disptxtField, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);

			// save changed
			bool ok = u.Settings.Save();

			// On success currStatus is set and currErr cleared; the Ajax handler reads both to
			// choose its message.
			if (ok)
			{
				currStatus.Checked = true;
				currErr.Text = null;
			}		
			else
				throw new Exception(Resources.Translation.ExceptionFileOperation);
		}
		catch (Exception ex)
		{
			// restore the setting value as what it was
			RestoreSetting(pagecountField, locked[0], ooi[0], visible[0], lockedBy[0], pagecount_value);
			RestoreSetting(sortfolderField, locked[1], ooi[1], visible[1], lockedBy[1], sortfolder_value);
			RestoreSetting(sortdirField, locked[2], ooi[2], visible[2], lockedBy[2], sortdir_value);
			RestoreSetting(checkmailfreqField, locked[3], ooi[3], visible[3], lockedBy[3], checkmailfreq_value);
			RestoreSetting(alertoptField, locked[4], ooi[4], visible[4], lockedBy[4], alertopt_value);
			RestoreSetting(panelocationField, locked[5], ooi[5], visible[5], lockedBy[5], panelocation_value);
			RestoreSetting(autopreField, locked[6], ooi[6], visible[6], lockedBy[6], autopre_value);
			RestoreSetting(plaintextField, locked[7], ooi[7], visible[7], lockedBy[7], plaintext_value);
			RestoreSetting(dispimgField, locked[8], ooi[8], visible[8], lockedBy[8], dispimg_value);
			RestoreSetting(disptxtField, locked[9], ooi[9], visible[9], lockedBy[9], disptxt_value);

			currStatus.Checked = false;
			currErr.Text = ex.Message;
		}
	}
	/// <summary>
	/// Name-based Reading save. Only fields whose apply box is ticked among sinforead1 to
	/// sinforead10 are changed, then saved once. Any exception restores all ten fields and returns
	/// false.
	/// </summary>
	private bool SaveReading(TorlaNorDomainXML obj, string accname)
	{
		TorlaNorUser u = GetUser(obj,accname);
		if (u == null)
			return false;

		TorlaNorSettingField<ushort> pagecountField = u.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
		TorlaNorSettingField<byte> sortfolderField = u.Settings.GetSettingField<byte>("Webmail Read Sort Field");
		TorlaNorSettingField<bool> sortdirField = u.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
		TorlaNorSettingField<byte> checkmailfreqField = u.Settings.GetSettingField<byte>("Webmail Read Check Fre");
		TorlaNorSettingField<byte> alertoptField = u.Settings.GetSettingField<byte>("Webmail Read Alert");
		TorlaNorSettingField<byte> panelocationField = u.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
		TorlaNorSettingField<bool> autopreField = u.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
		TorlaNorSettingField<bool> plaintextField = u.Settings.GetSettingField<bool>("Webmail Read Plain Text");
		TorlaNorSettingField<bool> dispimgField = u.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
		TorlaNorSettingField<bool> disptxtField = u.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

		ushort pagecount_value = pagecountField.SettingValue;
		byte sortfolder_value = sortfolderField.SettingValue;
		bool sortdir_value = sortdirField.SettingValue;
		byte checkmailfreq_value = checkmailfreqField.SettingValue;
		byte alertopt_value = alertoptField.SettingValue;
		byte panelocation_value = panelocationField.SettingValue;
		bool autopre_value = autopreField.SettingValue;
		bool plaintext_value = plaintextField.SettingValue;
		bool dispimg_value = dispimgField.SettingValue;
		bool disptxt_value = disptxtField.SettingValue;

		bool[] ooi = { pagecountField.OverridingOrInheriting, sortfolderField.OverridingOrInheriting, sortdirField.OverridingOrInheriting, checkmailfreqField.OverridingOrInheriting, alertoptField.OverridingOrInheriting, panelocationField.OverridingOrInheriting, autopreField.OverridingOrInheriting, plaintextField.OverridingOrInheriting, dispimgField.OverridingOrInheriting, disptxtField.OverridingOrInheriting };
		bool[] locked = { pagecountField.Locked, sortfolderField.Locked, sortdirField.Locked, checkmailfreqField.Locked, alertoptField.Locked, panelocationField.Locked, autopreField.Locked, plaintextField.Locked, dispimgField.Locked, disptxtField.Locked };
		bool[] visible = { pagecountField.Visible, sortfolderField.Visible, sortdirField.Visible, checkmailfreqField.Visible, alertoptField.Visible, panelocationField.Visible, autopreField.Visible, plaintextField.Visible, dispimgField.Visible, disptxtField.Visible };
		string[] lockedBy = { pagecountField.LockedBy, sortfolderField.LockedBy, sortdirField.LockedBy, checkmailfreqField.LockedBy, alertoptField.LockedBy, panelocationField.LockedBy, autopreField.LockedBy, plaintextField.LockedBy, dispimgField.LockedBy, disptxtField.LockedBy };

		// If none of the ten apply boxes is ticked, the method returns true without touching the
		// account.
		if (sinforead1.ApplyChecked || sinforead2.ApplyChecked || sinforead3.ApplyChecked || sinforead4.ApplyChecked || sinforead5.ApplyChecked || sinforead6.ApplyChecked || sinforead7.ApplyChecked || sinforead8.ApplyChecked || sinforead9.ApplyChecked || sinforead10.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinforead1.ApplyChecked)
					ChangeSetting(pagecountField, sinforead1, Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);

				if (sinforead2.ApplyChecked)
					ChangeSetting(sortfolderField, sinforead2, Convert.ToByte(DropDownSortFolder.SelectedIndex + 1), (byte)6);

				if (sinforead3.ApplyChecked)
					ChangeSetting(sortdirField, sinforead3, (DropDownSortDir.SelectedIndex == 1 ? true : false), false);

				if (sinforead4.ApplyChecked)
					ChangeSetting(checkmailfreqField, sinforead4, Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);

				if (sinforead5.ApplyChecked)
					ChangeSetting(alertoptField, sinforead5, (byte)(RadioAlertOption.SelectedIndex >= 0 && RadioAlertOption.SelectedIndex <= 3 ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);

				if (sinforead6.ApplyChecked)
					ChangeSetting(panelocationField, sinforead6, (byte)(RadioPaneOption.SelectedIndex >= 0 && RadioPaneOption.SelectedIndex <= 2 ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);

				if (sinforead7.ApplyChecked)
					ChangeSetting(autopreField, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);

				if (sinforead8.ApplyChecked)
					ChangeSetting(plaintextField, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);

				if (sinforead9.ApplyChecked)
					ChangeSetting(dispimgField, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);

				if (sinforead10.ApplyChecked)
					ChangeSetting(disptxtField, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);

				// save changed
				bool ok = u.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSetting(pagecountField, locked[0], ooi[0], visible[0], lockedBy[0], pagecount_value);
				RestoreSetting(sortfolderField, locked[1], ooi[1], visible[1], lockedBy[1], sortfolder_value);
				RestoreSetting(sortdirField, locked[2], ooi[2], visible[2], lockedBy[2], sortdir_value);
				RestoreSetting(checkmailfreqField, locked[3], ooi[3], visible[3], lockedBy[3], checkmailfreq_value);
				RestoreSetting(alertoptField, locked[4], ooi[4], visible[4], lockedBy[4], alertopt_value);
				RestoreSetting(panelocationField, locked[5], ooi[5], visible[5], lockedBy[5], panelocation_value);
				RestoreSetting(autopreField, locked[6], ooi[6], visible[6], lockedBy[6], autopre_value);
				RestoreSetting(plaintextField, locked[7], ooi[7], visible[7], lockedBy[7], plaintext_value);
				RestoreSetting(dispimgField, locked[8], ooi[8], visible[8], lockedBy[8], dispimg_value);
				RestoreSetting(disptxtField, locked[9], ooi[9], visible[9], lockedBy[9], disptxt_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// User-based Reading save used by SaveAllWebmail, with the same steps and result as the
	/// name-based form.
	/// </summary>
	private bool SaveReading(TorlaNorUser user)
	{
		if (user == null)
			return false;

		TorlaNorSettingField<ushort> pagecountField = user.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
		TorlaNorSettingField<byte> sortfolderField = user.Settings.GetSettingField<byte>("Webmail Read Sort Field");
		TorlaNorSettingField<bool> sortdirField = user.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
		TorlaNorSettingField<byte> checkmailfreqField = user.Settings.GetSettingField<byte>("Webmail Read Check Fre");
		TorlaNorSettingField<byte> alertoptField = user.Settings.GetSettingField<byte>("Webmail Read Alert");
		TorlaNorSettingField<byte> panelocationField = user.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
		TorlaNorSettingField<bool> autopreField = user.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
		TorlaNorSettingField<bool> plaintextField = user.Settings.GetSettingField<bool>("Webmail Read Plain Text");
		TorlaNorSettingField<bool> dispimgField = user.Settings.GetSettingField<bool>("Webmail Read Disp Img Att");
		TorlaNorSettingField<bool> disptxtField = user.Settings.GetSettingField<bool>("Webmail Read Disp Txt Att");

		ushort pagecount_value = pagecountField.SettingValue;
		byte sortfolder_value = sortfolderField.SettingValue;
		bool sortdir_value = sortdirField.SettingValue;
		byte checkmailfreq_value = checkmailfreqField.SettingValue;
		byte alertopt_value = alertoptField.SettingValue;
		byte panelocation_value = panelocationField.SettingValue;
		bool autopre_value = autopreField.SettingValue;
		bool plaintext_value = plaintextField.SettingValue;
		bool dispimg_value = dispimgField.SettingValue;
		bool disptxt_value = disptxtField.SettingValue;

		bool[] ooi = { pagecountField.OverridingOrInheriting, sortfolderField.OverridingOrInheriting, sortdirField.OverridingOrInheriting, checkmailfreqField.OverridingOrInheriting, alertoptField.OverridingOrInheriting, panelocationField.OverridingOrInheriting, autopreField.OverridingOrInheriting, plaintextField.OverridingOrInheriting, dispimgField.OverridingOrInheriting, disptxtField.OverridingOrInheriting };
		bool[] locked = { pagecountField.Locked, sortfolderField.Locked, sortdirField.Locked, checkmailfreqField.Locked, alertoptField.Locked, panelocationField.Locked, autopreField.Locked, plaintextField.Locked, dispimgField.Locked, disptxtField.Locked };
		bool[] visible = { pagecountField.Visible, sortfolderField.Visible, sortdirField.Visible, checkmailfreqField.Visible, alertoptField.Visible, panelocationField.Visible, autopreField.Visible, plaintextField.Visible, dispimgField.Visible, disptxtField.Visible };
		string[] lockedBy = { pagecountField.LockedBy, sortfolderField.LockedBy, sortdirField.LockedBy, checkmailfreqField.LockedBy, alertoptField.LockedBy, panelocationField.LockedBy, autopreField.LockedBy, plaintextField.LockedBy, dispimgField.LockedBy, disptxtField.LockedBy };

		// Same gate as the name-based form: with no box ticked the user is not changed and the
		// result is true.
		if (sinforead1.ApplyChecked || sinforead2.ApplyChecked || sinforead3.ApplyChecked || sinforead4.ApplyChecked || sinforead5.ApplyChecked || sinforead6.ApplyChecked || sinforead7.ApplyChecked || sinforead8.ApplyChecked || sinforead9.ApplyChecked || sinforead10.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinforead1.ApplyChecked)
					ChangeSetting(pagecountField, sinforead1, Convert.ToUInt16(DropDownPageCount.Text), (ushort)50);

				if (sinforead2.ApplyChecked)
					ChangeSetting(sortfolderField, sinforead2, Convert.ToByte(DropDownSortFolder.SelectedIndex + 1), (byte)6);

				if (sinforead3.ApplyChecked)
					ChangeSetting(sortdirField, sinforead3, (DropDownSortDir.SelectedIndex == 1 ? true : false), false);

				if (sinforead4.ApplyChecked)
					ChangeSetting(checkmailfreqField, sinforead4, Convert.ToByte(DropDownCheckMailFreq.Text), (byte)5);

				if (sinforead5.ApplyChecked)
					ChangeSetting(alertoptField, sinforead5, (byte)(RadioAlertOption.SelectedIndex >= 0 && RadioAlertOption.SelectedIndex <= 3 ? RadioAlertOption.SelectedIndex + 1 : 3), (byte)3);

				if (sinforead6.ApplyChecked)
					ChangeSetting(panelocationField, sinforead6, (byte)(RadioPaneOption.SelectedIndex >= 0 && RadioPaneOption.SelectedIndex <= 2 ? RadioPaneOption.SelectedIndex + 1 : 1), (byte)1);

				if (sinforead7.ApplyChecked)
					ChangeSetting(autopreField, sinforead7, chkautopre_hiddeninp.Value == "checked" ? true : false, true);

				if (sinforead8.ApplyChecked)
					ChangeSetting(plaintextField, sinforead8, chkplaintext_hiddeninp.Value == "checked" ? true : false, false);

				if (sinforead9.ApplyChecked)
					ChangeSetting(dispimgField, sinforead9, chkdispimg_hiddeninp.Value == "checked" ? true : false, true);

				if (sinforead10.ApplyChecked)
					ChangeSetting(disptxtField, sinforead10, chkdisptxt_hiddeninp.Value == "checked" ? true : false, false);

				// save changed
				bool ok = user.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSetting(pagecountField, locked[0], ooi[0], visible[0], lockedBy[0], pagecount_value);
				RestoreSetting(sortfolderField, locked[1], ooi[1], visible[1], lockedBy[1], sortfolder_value);
				RestoreSetting(sortdirField, locked[2], ooi[2], visible[2], lockedBy[2], sortdir_value);
				RestoreSetting(checkmailfreqField, locked[3], ooi[3], visible[3], lockedBy[3], checkmailfreq_value);
				RestoreSetting(alertoptField, locked[4], ooi[4], visible[4], lockedBy[4], alertopt_value);
				RestoreSetting(panelocationField, locked[5], ooi[5], visible[5], lockedBy[5], panelocation_value);
				RestoreSetting(autopreField, locked[6], ooi[6], visible[6], lockedBy[6], autopre_value);
				RestoreSetting(plaintextField, locked[7], ooi[7], visible[7], lockedBy[7], plaintext_value);
				RestoreSetting(dispimgField, locked[8], ooi[8], visible[8], lockedBy[8], dispimg_value);
				RestoreSetting(disptxtField, locked[9], ooi[9], visible[9], lockedBy[9], disptxt_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// Saves the four Sending fields of the current account. Display name and reply-to go through
	/// ChangeSettingNoOOI, which leaves OverridingOrInheriting alone, with null as their default;
	/// the two options go through ChangeSetting.
	/// </summary>
	private void SaveSending(TorlaNorDomainXML obj)
	{
		TorlaNorUser u = GetUser(obj);
		if (u == null)
			return;

		TorlaNorSettingField<string> dispnameField = u.Settings.GetSettingField<string>("Webmail Send Disp Name");
		TorlaNorSettingField<string> replytoField = u.Settings.GetSettingField<string>("Webmail Send Reply To");
		TorlaNorSettingField<bool> sendoption1Field = u.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
		TorlaNorSettingField<bool> sendoption2Field = u.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

		string dispname_value = dispnameField.SettingValue;
		string replyto_value = replytoField.SettingValue;
		bool sendoption1_value = sendoption1Field.SettingValue;
		bool sendoption2_value = sendoption2Field.SettingValue;

		// Only the two option fields record an inheriting flag, so ooi indexes 0 and 1 belong to
		// the third and fourth fields, while locked, visible and lockedBy use indexes 0 to 3. The
		// restore calls below follow that offset.
		bool[] ooi = { sendoption1Field.OverridingOrInheriting, sendoption2Field.OverridingOrInheriting };
		bool[] locked = { dispnameField.Locked, replytoField.Locked, sendoption1Field.Locked, sendoption2Field.Locked };
		bool[] visible = { dispnameField.Visible, replytoField.Visible, sendoption1Field.Visible, sendoption2Field.Visible };
		string[] lockedBy = { dispnameField.LockedBy, replytoField.LockedBy, sendoption1Field.LockedBy, sendoption2Field.LockedBy };

		try
		{
			// save and catch exception, do restoring..
			ChangeSettingNoOOI(dispnameField, sinfosend1, txtdispname.Text, null);

			// Text is written only when the info control reports OverridingOrInheriting as true;
			// it is used as typed, so an empty box stores an empty string.
			ChangeSettingNoOOI(replytoField, sinfosend2, txtreplyto.Text, null);

			// The defaults differ: true for the first option and false for the second.
			ChangeSetting(sendoption1Field, sinfosend3, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);

			ChangeSetting(sendoption2Field, sinfosend4, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);

			// save changed
			bool ok = u.Settings.Save();

			if (ok)
			{
				currStatus.Checked = true;
				currErr.Text = null;
			}
			else
				throw new Exception(Resources.Translation.ExceptionFileOperation);
		}
		catch (Exception ex)
		{
			// restore the setting value as what it was
			RestoreSettingNoOOI(dispnameField, locked[0], visible[0], lockedBy[0], dispname_value);
			RestoreSettingNoOOI(replytoField, locked[1], visible[1], lockedBy[1], replyto_value);
			RestoreSetting(sendoption1Field, locked[2], ooi[0], visible[2], lockedBy[2], sendoption1_value);
			RestoreSetting(sendoption2Field, locked[3], ooi[1], visible[3], lockedBy[3], sendoption2_value);

			currStatus.Checked = false;
			currErr.Text = ex.Message;
		}
	}
	/// <summary>
	/// Name-based Sending save, with the same per-field apply boxes, mixed helpers and offset ooi
	/// indexes as the current-account form.
	/// </summary>
	private bool SaveSending(TorlaNorDomainXML obj, string accname)
	{
		TorlaNorUser u = GetUser(obj,accname);
		if (u == null)
			return false;

		TorlaNorSettingField<string> dispnameField = u.Settings.GetSettingField<string>("Webmail Send Disp Name");
		TorlaNorSettingField<string> replytoField = u.Settings.GetSettingField<string>("Webmail Send Reply To");
		TorlaNorSettingField<bool> sendoption1Field = u.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
		TorlaNorSettingField<bool> sendoption2Field = u.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

		string dispname_value = dispnameField.SettingValue;
		string replyto_value = replytoField.SettingValue;
		bool sendoption1_value = sendoption1Field.SettingValue;
		bool sendoption2_value = sendoption2Field.SettingValue;

		bool[] ooi = { sendoption1Field.OverridingOrInheriting, sendoption2Field.OverridingOrInheriting };
		bool[] locked = { dispnameField.Locked, replytoField.Locked, sendoption1Field.Locked, sendoption2Field.Locked };
		bool[] visible = { dispnameField.Visible, replytoField.Visible, sendoption1Field.Visible, sendoption2Field.Visible };
		string[] lockedBy = { dispnameField.LockedBy, replytoField.LockedBy, sendoption1Field.LockedBy, sendoption2Field.LockedBy };

		// With no apply box ticked the account counts as saved without being touched.
		if (sinfosend1.ApplyChecked || sinfosend2.ApplyChecked || sinfosend3.ApplyChecked || sinfosend4.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinfosend1.ApplyChecked)
					ChangeSettingNoOOI(dispnameField, sinfosend1, txtdispname.Text, null);

				if (sinfosend2.ApplyChecked)
					ChangeSettingNoOOI(replytoField, sinfosend2, txtreplyto.Text, null);

				if (sinfosend3.ApplyChecked)
					ChangeSetting(sendoption1Field, sinfosend3, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);

				if (sinfosend4.ApplyChecked)
					ChangeSetting(sendoption2Field, sinfosend4, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);

				// save changed
				bool ok = u.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSettingNoOOI(dispnameField, locked[0], visible[0], lockedBy[0], dispname_value);
				RestoreSettingNoOOI(replytoField, locked[1], visible[1], lockedBy[1], replyto_value);
				RestoreSetting(sendoption1Field, locked[2], ooi[0], visible[2], lockedBy[2], sendoption1_value);
				RestoreSetting(sendoption2Field, locked[3], ooi[1], visible[3], lockedBy[3], sendoption2_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// User-based Sending save used by SaveAllWebmail.
	/// </summary>
	private bool SaveSending(TorlaNorUser user)
	{
		if (user == null)
			return false;

		TorlaNorSettingField<string> dispnameField = user.Settings.GetSettingField<string>("Webmail Send Disp Name");
		TorlaNorSettingField<string> replytoField = user.Settings.GetSettingField<string>("Webmail Send Reply To");
		TorlaNorSettingField<bool> sendoption1Field = user.Settings.GetSettingField<bool>("Webmail Send Save To Sent Items");
		TorlaNorSettingField<bool> sendoption2Field = user.Settings.GetSettingField<bool>("Webmail Send Auto Add To Addr Book");

		string dispname_value = dispnameField.SettingValue;
		string replyto_value = replytoField.SettingValue;
		bool sendoption1_value = sendoption1Field.SettingValue;
		bool sendoption2_value = sendoption2Field.SettingValue;

		bool[] ooi = { sendoption1Field.OverridingOrInheriting, sendoption2Field.OverridingOrInheriting };
		bool[] locked = { dispnameField.Locked, replytoField.Locked, sendoption1Field.Locked, sendoption2Field.Locked };
		bool[] visible = { dispnameField.Visible, replytoField.Visible, sendoption1Field.Visible, sendoption2Field.Visible };
		string[] lockedBy = { dispnameField.LockedBy, replytoField.LockedBy, sendoption1Field.LockedBy, sendoption2Field.LockedBy };

		if (sinfosend1.ApplyChecked || sinfosend2.ApplyChecked || sinfosend3.ApplyChecked || sinfosend4.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinfosend1.ApplyChecked)
					ChangeSettingNoOOI(dispnameField, sinfosend1, txtdispname.Text, null);

				if (sinfosend2.ApplyChecked)
					ChangeSettingNoOOI(replytoField, sinfosend2, txtreplyto.Text, null);

				if (sinfosend3.ApplyChecked)
					ChangeSetting(sendoption1Field, sinfosend3, chksendoption1_hiddeninp.Value == "checked" ? true : false, true);

				if (sinfosend4.ApplyChecked)
					ChangeSetting(sendoption2Field, sinfosend4, chksendoption2_hiddeninp.Value == "checked" ? true : false, false);

				// save changed
				bool ok = user.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSettingNoOOI(dispnameField, locked[0], visible[0], lockedBy[0], dispname_value);
				RestoreSettingNoOOI(replytoField, locked[1], visible[1], lockedBy[1], replyto_value);
				RestoreSetting(sendoption1Field, locked[2], ooi[0], visible[2], lockedBy[2], sendoption1_value);
				RestoreSetting(sendoption2Field, locked[3], ooi[1], visible[3], lockedBy[3], sendoption2_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// Saves the four Composing fields of the current account and reports through currStatus and
	/// currErr.
	/// </summary>
	private void SaveComposing(TorlaNorDomainXML obj)
	{
		TorlaNorUser u = GetUser(obj);
		if (u == null)
			return;

		TorlaNorSettingField<byte> formatoptionField = u.Settings.GetSettingField<byte>("Webmail Comp Format");
		TorlaNorSettingField<byte> fwdoptionField = u.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
		TorlaNorSettingField<bool> incmsgField = u.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
		TorlaNorSettingField<byte> autosaveField = u.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

		byte formatoption_value = formatoptionField.SettingValue;
		byte fwdoption_value = fwdoptionField.SettingValue;
		bool incmsg_value = incmsgField.SettingValue;
		byte autosave_value = autosaveField.SettingValue;

		bool[] ooi = { formatoptionField.OverridingOrInheriting, fwdoptionField.OverridingOrInheriting, incmsgField.OverridingOrInheriting, autosaveField.OverridingOrInheriting };
		bool[] locked = { formatoptionField.Locked, fwdoptionField.Locked, incmsgField.Locked, autosaveField.Locked };
		bool[] visible = { formatoptionField.Visible, fwdoptionField.Visible, incmsgField.Visible, autosaveField.Visible };
		string[] lockedBy = { formatoptionField.LockedBy, fwdoptionField.LockedBy, incmsgField.LockedBy, autosaveField.LockedBy };

		try
		{
			// save and catch exception, do restoring..
			ChangeSetting(formatoptionField, sinfocomp2, (byte)(RadioFormatOption.SelectedIndex == 0 ? 1 : 2), (byte)2);

			// Index 0 stores 1, and any other index, including no selection, stores 2; the format
			// option above follows the same rule.
			ChangeSetting(fwdoptionField, sinfocomp3, (byte)(RadioFwdOption.SelectedIndex == 0 ? 1 : 2), (byte)2);

			ChangeSetting(incmsgField, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);

			// The text box is parsed with Convert.ToByte, so text such as "300" or "abc" throws,
			// the catch restores all four fields, and the exception message becomes currErr. A
			// value of 0 is accepted here, although SetDataComposing shows 0 as 2.
			ChangeSetting(autosaveField, sinfocomp5, Convert.ToByte(txtautosave.Text), (byte)2);

			// save changed
			bool ok = u.Settings.Save();

			if (ok)
			{
				currStatus.Checked = true;
				currErr.Text = null;
			}
			else
				throw new Exception(Resources.Translation.ExceptionFileOperation);
		}
		catch (Exception ex)
		{
			// restore the setting value as what it was
			RestoreSetting(formatoptionField, locked[0], ooi[0], visible[0], lockedBy[0], formatoption_value);
			RestoreSetting(fwdoptionField, locked[1], ooi[1], visible[1], lockedBy[1], fwdoption_value);
			RestoreSetting(incmsgField, locked[2], ooi[2], visible[2], lockedBy[2], incmsg_value);
			RestoreSetting(autosaveField, locked[3], ooi[3], visible[3], lockedBy[3], autosave_value);

			currStatus.Checked = false;
			currErr.Text = ex.Message;
		}
	}
	/// <summary>
	/// Name-based Composing save. Only fields whose apply box is ticked among sinfocomp2 to
	/// sinfocomp5 are written, and a text box value that does not convert to a byte fails the
	/// account and restores its fields.
	/// </summary>
	private bool SaveComposing(TorlaNorDomainXML obj, string accname)
	{
		TorlaNorUser u = GetUser(obj,accname);
		if (u == null)
			return false;

		TorlaNorSettingField<byte> formatoptionField = u.Settings.GetSettingField<byte>("Webmail Comp Format");
		TorlaNorSettingField<byte> fwdoptionField = u.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
		TorlaNorSettingField<bool> incmsgField = u.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
		TorlaNorSettingField<byte> autosaveField = u.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

		byte formatoption_value = formatoptionField.SettingValue;
		byte fwdoption_value = fwdoptionField.SettingValue;
		bool incmsg_value = incmsgField.SettingValue;
		byte autosave_value = autosaveField.SettingValue;

		bool[] ooi = { formatoptionField.OverridingOrInheriting, fwdoptionField.OverridingOrInheriting, incmsgField.OverridingOrInheriting, autosaveField.OverridingOrInheriting };
		bool[] locked = { formatoptionField.Locked, fwdoptionField.Locked, incmsgField.Locked, autosaveField.Locked };
		bool[] visible = { formatoptionField.Visible, fwdoptionField.Visible, incmsgField.Visible, autosaveField.Visible };
		string[] lockedBy = { formatoptionField.LockedBy, fwdoptionField.LockedBy, incmsgField.LockedBy, autosaveField.LockedBy };

		if (sinfocomp2.ApplyChecked || sinfocomp3.ApplyChecked || sinfocomp4.ApplyChecked || sinfocomp5.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinfocomp2.ApplyChecked)
					ChangeSetting(formatoptionField, sinfocomp2, (byte)(RadioFormatOption.SelectedIndex == 0 ? 1 : 2), (byte)2);

				if (sinfocomp3.ApplyChecked)
					ChangeSetting(fwdoptionField, sinfocomp3, (byte)(RadioFwdOption.SelectedIndex == 0 ? 1 : 2), (byte)2);

				if (sinfocomp4.ApplyChecked)
					ChangeSetting(incmsgField, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);

				if (sinfocomp5.ApplyChecked)
					ChangeSetting(autosaveField, sinfocomp5, Convert.ToByte(txtautosave.Text), (byte)2);

				// save changed
				bool ok = u.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSetting(formatoptionField, locked[0], ooi[0], visible[0], lockedBy[0], formatoption_value);
				RestoreSetting(fwdoptionField, locked[1], ooi[1], visible[1], lockedBy[1], fwdoption_value);
				RestoreSetting(incmsgField, locked[2], ooi[2], visible[2], lockedBy[2], incmsg_value);
				RestoreSetting(autosaveField, locked[3], ooi[3], visible[3], lockedBy[3], autosave_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// User-based Composing save used by SaveAllWebmail.
	/// </summary>
	private bool SaveComposing(TorlaNorUser user)
	{
		if (user == null)
			return false;

		TorlaNorSettingField<byte> formatoptionField = user.Settings.GetSettingField<byte>("Webmail Comp Format");
		TorlaNorSettingField<byte> fwdoptionField = user.Settings.GetSettingField<byte>("Webmail Comp Fwd Org Ml");
		TorlaNorSettingField<bool> incmsgField = user.Settings.GetSettingField<bool>("Webmail Comp Fwd Inc");
		TorlaNorSettingField<byte> autosaveField = user.Settings.GetSettingField<byte>("Webmail Comp Save Draft Fre");

		byte formatoption_value = formatoptionField.SettingValue;
		byte fwdoption_value = fwdoptionField.SettingValue;
		bool incmsg_value = incmsgField.SettingValue;
		byte autosave_value = autosaveField.SettingValue;

		bool[] ooi = { formatoptionField.OverridingOrInheriting, fwdoptionField.OverridingOrInheriting, incmsgField.OverridingOrInheriting, autosaveField.OverridingOrInheriting };
		bool[] locked = { formatoptionField.Locked, fwdoptionField.Locked, incmsgField.Locked, autosaveField.Locked };
		bool[] visible = { formatoptionField.Visible, fwdoptionField.Visible, incmsgField.Visible, autosaveField.Visible };
		string[] lockedBy = { formatoptionField.LockedBy, fwdoptionField.LockedBy, incmsgField.LockedBy, autosaveField.LockedBy };

		if (sinfocomp2.ApplyChecked || sinfocomp3.ApplyChecked || sinfocomp4.ApplyChecked || sinfocomp5.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinfocomp2.ApplyChecked)
					ChangeSetting(formatoptionField, sinfocomp2, (byte)(RadioFormatOption.SelectedIndex == 0 ? 1 : 2), (byte)2);

				if (sinfocomp3.ApplyChecked)
					ChangeSetting(fwdoptionField, sinfocomp3, (byte)(RadioFwdOption.SelectedIndex == 0 ? 1 : 2), (byte)2);

				if (sinfocomp4.ApplyChecked)
					ChangeSetting(incmsgField, sinfocomp4, chkincmsg_hiddeninp.Value == "checked" ? true : false, true);

				if (sinfocomp5.ApplyChecked)
					ChangeSetting(autosaveField, sinfocomp5, Convert.ToByte(txtautosave.Text), (byte)2);

				// save changed
				bool ok = user.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSetting(formatoptionField, locked[0], ooi[0], visible[0], lockedBy[0], formatoption_value);
				RestoreSetting(fwdoptionField, locked[1], ooi[1], visible[1], lockedBy[1], fwdoption_value);
				RestoreSetting(incmsgField, locked[2], ooi[2], visible[2], lockedBy[2], incmsg_value);
				RestoreSetting(autosaveField, locked[3], ooi[3], visible[3], lockedBy[3], autosave_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// Saves the current account's signature from the editor's content through ChangeSettingNoOOI,
	/// with null as the default. Only one field is involved, so its snapshot is kept in plain
	/// locals.
	/// </summary>
	private void SaveSignature(TorlaNorDomainXML obj)
	{
		TorlaNorUser u = GetUser(obj);
		if (u == null)
			return;

		TorlaNorSettingField<string> signatureField = u.Settings.GetSettingField<string>("Webmail Sign Text");

		string signature_value = signatureField.SettingValue;

		bool locked = signatureField.Locked;
		bool visible = signatureField.Visible;
		string lockedBy = signatureField.LockedBy;

		try
		{
			// save and catch exception, do restoring..
			ChangeSettingNoOOI(signatureField, sinfosign1, RadEditor1.Content, null);

			// save changed
			bool ok = u.Settings.Save();

			if (ok)
			{
				currStatus.Checked = true;
				currErr.Text = null;
			}
			else
				throw new Exception(Resources.Translation.ExceptionFileOperation);
		}
		catch (Exception ex)
		{
			// restore the setting value as what it was
			RestoreSettingNoOOI(signatureField, locked, visible, lockedBy, signature_value);

			// The snapshot has already been written back above when this runs.
			currStatus.Checked = false;
			currErr.Text = ex.Message;
		}
	}
	/// <summary>
	/// Name-based signature save, gated by the single sinfosign1 apply box; the inner check repeats
	/// the outer one.
	/// </summary>
	private bool SaveSignature(TorlaNorDomainXML obj, string accname)
	{
		TorlaNorUser u = GetUser(obj,accname);
		if (u == null)
			return false;

		TorlaNorSettingField<string> signatureField = u.Settings.GetSettingField<string>("Webmail Sign Text");

		string signature_value = signatureField.SettingValue;

		bool locked = signatureField.Locked;
		bool visible = signatureField.Visible;
		string lockedBy = signatureField.LockedBy;

		if (sinfosign1.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinfosign1.ApplyChecked)
					ChangeSettingNoOOI(signatureField, sinfosign1, RadEditor1.Content, null);

				// save changed
				bool ok = u.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSettingNoOOI(signatureField, locked, visible, lockedBy, signature_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// User-based signature save used by SaveAllWebmail.
	/// </summary>
	private bool SaveSignature(TorlaNorUser user)
	{
		if (user == null)
			return false;

		TorlaNorSettingField<string> signatureField = user.Settings.GetSettingField<string>("Webmail Sign Text");

		string signature_value = signatureField.SettingValue;

		bool locked = signatureField.Locked;
		bool visible = signatureField.Visible;
		string lockedBy = signatureField.LockedBy;

		if (sinfosign1.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinfosign1.ApplyChecked)
					ChangeSettingNoOOI(signatureField, sinfosign1, RadEditor1.Content, null);

				// save changed
				bool ok = user.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSettingNoOOI(signatureField, locked, visible, lockedBy, signature_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// Saves the read-receipt action, the receipt request option and the delete option of the
	/// current account.
	/// </summary>
	private void SaveMiscellaneous(TorlaNorDomainXML obj)
	{
		TorlaNorUser u = GetUser(obj);
		if (u == null)
			return;

		TorlaNorSettingField<byte> actionField = u.Settings.GetSettingField<byte>("Webmail RRcpt Action");
		TorlaNorSettingField<bool> reqrrField = u.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
		TorlaNorSettingField<bool> deletepermField = u.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

		byte action_value = actionField.SettingValue;
		bool reqrr_value = reqrrField.SettingValue;
		bool deleteperm_value = deletepermField.SettingValue;

		bool[] ooi = { actionField.OverridingOrInheriting, reqrrField.OverridingOrInheriting, deletepermField.OverridingOrInheriting };
		bool[] locked = { actionField.Locked, reqrrField.Locked, deletepermField.Locked };
		bool[] visible = { actionField.Visible, reqrrField.Visible, deletepermField.Visible };
		string[] lockedBy = { actionField.LockedBy, reqrrField.LockedBy, deletepermField.LockedBy };

		try
		{
			// save and catch exception, do restoring..
			ChangeSetting(actionField, sinforr1, (byte)(RadioActionOption.SelectedIndex >= 0 && RadioActionOption.SelectedIndex <= 2 ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);

			// The action above maps indexes 0 to 2 onto 1 to 3 and stores 2 with no selection; the
			// receipt request comes from its hidden input and defaults to false.
			ChangeSetting(reqrrField, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);

			// The second delete option stores true, and any other index stores false.
			ChangeSetting(deletepermField, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);

			// save changed
			bool ok = u.Settings.Save();

			if (ok)
			{
				currStatus.Checked = true;
				currErr.Text = null;
			}
			else
				throw new Exception(Resources.Translation.ExceptionFileOperation);
		}
		catch (Exception ex)
		{
			// restore the setting value as what it was
			RestoreSetting(actionField, locked[0], ooi[0], visible[0], lockedBy[0], action_value);
			RestoreSetting(reqrrField, locked[1], ooi[1], visible[1], lockedBy[1], reqrr_value);
			RestoreSetting(deletepermField, locked[2], ooi[2], visible[2], lockedBy[2], deleteperm_value);

			currStatus.Checked = false;
			currErr.Text = ex.Message;
		}
	}
	/// <summary>
	/// Name-based miscellaneous save; sinforr1, sinforr2 and sinfomisc1 gate the three fields.
	/// </summary>
	private bool SaveMiscellaneous(TorlaNorDomainXML obj, string accname)
	{
		TorlaNorUser u = GetUser(obj,accname);
		if (u == null)
			return false;

		TorlaNorSettingField<byte> actionField = u.Settings.GetSettingField<byte>("Webmail RRcpt Action");
		TorlaNorSettingField<bool> reqrrField = u.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
		TorlaNorSettingField<bool> deletepermField = u.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

		byte action_value = actionField.SettingValue;
		bool reqrr_value = reqrrField.SettingValue;
		bool deleteperm_value = deletepermField.SettingValue;

		bool[] ooi = { actionField.OverridingOrInheriting, reqrrField.OverridingOrInheriting, deletepermField.OverridingOrInheriting };
		bool[] locked = { actionField.Locked, reqrrField.Locked, deletepermField.Locked };
		bool[] visible = { actionField.Visible, reqrrField.Visible, deletepermField.Visible };
		string[] lockedBy = { actionField.LockedBy, reqrrField.LockedBy, deletepermField.LockedBy };

		if (sinforr1.ApplyChecked || sinforr2.ApplyChecked || sinfomisc1.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinforr1.ApplyChecked)
					ChangeSetting(actionField, sinforr1, (byte)(RadioActionOption.SelectedIndex >= 0 && RadioActionOption.SelectedIndex <= 2 ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);

				if (sinforr2.ApplyChecked)
					ChangeSetting(reqrrField, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);

				if (sinfomisc1.ApplyChecked)
					ChangeSetting(deletepermField, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);

				// save changed
				bool ok = u.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSetting(actionField, locked[0], ooi[0], visible[0], lockedBy[0], action_value);
				RestoreSetting(reqrrField, locked[1], ooi[1], visible[1], lockedBy[1], reqrr_value);
				RestoreSetting(deletepermField, locked[2], ooi[2], visible[2], lockedBy[2], deleteperm_value);
			}
			return false;
		}

		return true;
	}
	/// <summary>
	/// User-based miscellaneous save used by SaveAllWebmail.
	/// </summary>
	private bool SaveMiscellaneous(TorlaNorUser user)
	{
		if (user == null)
			return false;

		TorlaNorSettingField<byte> actionField = user.Settings.GetSettingField<byte>("Webmail RRcpt Action");
		TorlaNorSettingField<bool> reqrrField = user.Settings.GetSettingField<bool>("Webmail RRcpt Req For RR");
		TorlaNorSettingField<bool> deletepermField = user.Settings.GetSettingField<bool>("Webmail Maintenance Del Perm");

		byte action_value = actionField.SettingValue;
		bool reqrr_value = reqrrField.SettingValue;
		bool deleteperm_value = deletepermField.SettingValue;

		bool[] ooi = { actionField.OverridingOrInheriting, reqrrField.OverridingOrInheriting, deletepermField.OverridingOrInheriting };
		bool[] locked = { actionField.Locked, reqrrField.Locked, deletepermField.Locked };
		bool[] visible = { actionField.Visible, reqrrField.Visible, deletepermField.Visible };
		string[] lockedBy = { actionField.LockedBy, reqrrField.LockedBy, deletepermField.LockedBy };

		if (sinforr1.ApplyChecked || sinforr2.ApplyChecked || sinfomisc1.ApplyChecked)
		{
			try
			{
				// save and catch exception, do restoring..
				if (sinforr1.ApplyChecked)
					ChangeSetting(actionField, sinforr1, (byte)(RadioActionOption.SelectedIndex >= 0 && RadioActionOption.SelectedIndex <= 2 ? RadioActionOption.SelectedIndex + 1 : 2), (byte)2);

				if (sinforr2.ApplyChecked)
					ChangeSetting(reqrrField, sinforr2, chkreqreceipt_hiddeninp.Value == "checked" ? true : false, false);

				if (sinfomisc1.ApplyChecked)
					ChangeSetting(deletepermField, sinfomisc1, (RadioDeleteOption.SelectedIndex == 1 ? true : false), false);

				// save changed
				bool ok = user.Settings.Save();
				if (ok)
					return true;
				else
					throw new Exception();
			}
			catch (Exception)
			{
				// restore the setting value as what it was
				RestoreSetting(actionField, locked[0], ooi[0], visible[0], lockedBy[0], action_value);
				RestoreSetting(reqrrField, locked[1], ooi[1], visible[1], lockedBy[1], reqrr_value);
				RestoreSetting(deletepermField, locked[2], ooi[2], visible[2], lockedBy[2], deleteperm_value);
			}
			return false;
		}

		return true;
	}
	#endregion

	#region SaveAll Integration - Saves All Users in Domain
	/// <summary>
	/// Runs the given user-based save for every account the domain lists except the one this page
	/// edits, which the caller has already saved. count receives the successes and allcount the
	/// number of accounts tried, and the result is true when every tried account succeeded. For
	/// example, 10 accounts including the current one give allcount 9; one failure makes count 8,
	/// adds that name to fs and returns false.
	/// </summary>
	private bool SaveAllWebmail(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj, SaveObjDelegate m)
	{
		count = 0;
		allcount = 0;
		// With a missing domain or list both counts stay 0 and the result is false.
		if (obj == null || fs == null)
			return false;
		// The caller's list is emptied first so it holds only this run's failures.
		fs.Clear();

		List<TorlaNorUser> ulist = obj.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, ""); // get all users
		// uallcount starts at the size of the list and drops by one for the current account.
		int uallcount = ulist.Count;
		// The current account is matched without regard to case and skipped, so it is neither
		// counted nor added to the failure list.
		for (int i = 0; i < ulist.Count; i++)
		{
			// filter out the current user from SaveAll
			if (ViewState["accountName"] != null && (ulist[i].AccountName.Equals(ViewState["accountName"].ToString(), StringComparison.OrdinalIgnoreCase)))
				uallcount--;

			else if (m(ulist[i]))
			{
				count++;
			}
			else
				fs.Add(ulist[i].AccountName);
		}

		allcount = uallcount;

		// An empty domain, or one holding only the current account, gives 0 equal to 0 and so
		// returns true.
		if (count == uallcount)
			return true;

		return false;
	}
	#endregion

	#region Ajax Save Integration
	/// <summary>
	/// Saves one named account and reports both results in the lookup window. The four messages
	/// cover each pair of outcomes: named account saved or not, and currStatus true or false for
	/// the current account. Unlike the SaveAll and SaveCurrent1 paths, this path leaves currStatus
	/// as it is.
	/// </summary>
	private void SaveWebmailAjax(TorlaNorDomainXML obj, string gpname, SaveDelegate m)
	{
		if (m(obj, gpname))
		{
			// A saved named account with a failed current account shows currErr.Text without
			// FormatMessage, which the ShowError paths apply.
			if (currStatus.Checked)
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			else
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " 
					+ currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedUserUpdate + "\");");
		}
		else
		{
			if (currStatus.Checked)
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + Resources.Translation.ErrMsgSelectedUserUpdateFailed + "\");");
			else
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
		}
	}
    /// <summary>
    /// Saves each comma-separated account name with the name-based overload for the tab and reports
    /// in the lookup window. Empty pieces, as in "a,,b", reach GetUser as empty names, return false
    /// and appear among the failures. With "a,b,c" and only b failing, count is 2 of 3 and the
    /// failure list holds b.
    /// </summary>
    private void SaveSelectedWebmailAjax(TorlaNorDomainXML obj, string arg, SaveDelegate m)
    {
        int count = 0;
        string[] list = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();

        for (int i = 0; i < list.Length; i++)
        {
			if (m(obj, list[i]))
                count++;
            else
                fs.Add(list[i]);
        }

        // When every name is saved, the message depends only on currStatus, which this path
        // neither sets nor clears.
        if (count == list.Length)
        {
            if (currStatus.Checked)
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			else
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " "
					 + currErr.Text + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
        }
        else
        {
            // list all users who failed to update
			if (currStatus.Checked)
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
			else
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " "
				+ currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
        }
    }
    /// <summary>
    /// Runs SaveAllWebmail and turns its result plus currStatus into one of four messages shown
    /// through ShowError. A true currStatus is cleared after use so the next request does not read
    /// it as a fresh result.
    /// </summary>
    private void SaveAllWebmailAjax(TorlaNorDomainXML obj, SaveAllDelegate m1, SaveObjDelegate m2)
    {
        int count, allcount;
        List<string> fs = new List<string>();

		// Only the returned flag is used; the two counts are not read afterwards.
		if (m1(out allcount, out count, fs, obj, m2))
        {
			// if current user already set, just cancel the status
			if (currStatus.Checked)
			{
				currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " 
					+ WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>\");");
        }
        else
        {
            // list all users who failed to update
			if (currStatus.Checked)
			{
				currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
			}
			else
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " "
				+ WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
        }
    }	 
	#endregion

	#endregion

	#region Function
	// get user from xml object
	private TorlaNorUser GetUser(TorlaNorDomainXML obj)
	{
		/* get user by accoutname (single user) */
		if (ViewState["accountName"] == null)
		{
			// Each failure sets currStatus to false and puts a translated reason in currErr, so a
			// current-account save that returns early on null still leaves a message for the Ajax
			// handler.
			currStatus.Checked = false;
			currErr.Text = Resources.Translation.ExceptionConfigureNotFound;
			return null;
		}

		if (obj == null)
		{
			currStatus.Checked = false;
			currErr.Text = Resources.Translation.ExceptionDomainNotFound;
			return null;
		}

		// The account name from ViewState is looked up in the domain object passed in, so the save
		// works on that object's copy of the user.
		TorlaNorUser u = obj.GetUser(ViewState["accountName"].ToString());	// selectively
		if (u == null)
		{
			currStatus.Checked = false;
			currErr.Text = Resources.Translation.ExceptionUserNotFound;
			return null;
		}

		return u;
	}
	/// <summary>
	/// Looks up an account by name without touching currStatus or currErr. A null domain, an empty
	/// or null name, or an unknown account gives null, which the callers count as a failure.
	/// </summary>
	private TorlaNorUser GetUser(TorlaNorDomainXML obj, string accname)
	{
        /* get user by option (selected or all user) */	
		if (obj == null || string.IsNullOrEmpty(accname))
			return null;

		TorlaNorUser u = obj.GetUser(accname);	// selectively
		if (u == null)
			return null;
		
		return u;
	}

	// change settings in TorlaNorSettingField
	private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
	{
		// Applies one control's choices to a field in two passes around DoLocking. Before locking,
		// an unlocked field is reset to its default or takes the inheriting flag, visibility and,
		// when inheriting is on, the new value. DoLocking may then lock or unlock the field, and
		// the same choices are applied again if the field is unlocked afterwards. So a field that
		// was locked and is now unlocked still gets its value, and a newly locked field got its
		// value before locking.
		try
		{
			if (!s.Locked)
			{
				// A ticked default box wins over the value: SetDefault receives defval and the
				// other choices are not applied.
				if(sinfo.DefaultChecked)
					s.SetDefault(defval);
				else
				{
				s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
				s.Visible = sinfo.visible;
			    // When inheriting is off, only the flag and visibility change and the stored value
			    // stays as it was.
			    if (sinfo.OverridingOrInheriting)
					s.SettingValue = val;
				}
			}

			// A field that is locked both before and after this call is not changed at all.
			sinfo.DoLocking(s);

			if (!s.Locked)
			{
				if(sinfo.DefaultChecked)
					s.SetDefault(defval);
				else
				{
					s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
					s.Visible = sinfo.visible;
					if (sinfo.OverridingOrInheriting)
						s.SettingValue = val;
				}
			}
		}
		catch (Exception e)
		{
			// Any exception goes on to the caller, whose catch block restores the snapshot.
			throw e;
		}
	}
	private void ChangeSettingNoOOI<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
	{
		// Same two passes as ChangeSetting, for fields whose OverridingOrInheriting flag is never
		// written, such as display name, reply-to and signature; the control's inheriting state
		// still decides whether the value is written.
		try
		{
			if (!s.Locked)
			{
				if (sinfo.DefaultChecked)
					s.SetDefault(defval);
				else
				{
					s.Visible = sinfo.visible;
					if (sinfo.OverridingOrInheriting)
						s.SettingValue = val;
				}
			}

			sinfo.DoLocking(s);

			if (!s.Locked)
			{
				if (sinfo.DefaultChecked)
					s.SetDefault(defval);
				else
				{
					s.Visible = sinfo.visible;
					if (sinfo.OverridingOrInheriting)
						s.SettingValue = val;
				}
			}
		}
		catch (Exception e)
		{
			throw e;
		}
	}

	// restoring configuresetting value when Exception occured
	private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp)
	{
		// Puts a field back to its snapshot while respecting its lock; locked is the state before
		// the save and s.Locked the state now. If the save unlocked the field, the values go back
		// first and then it is locked again for the original owner. If the save locked it, it is
		// unlocked as the signed-in user and the values go back only if that unlock took effect.
		// Errors are swallowed so every other field still gets restored.
		try
		{
			string me = Page.User.Identity.Name;

			// restoring - need lock
			if (locked && !s.Locked)
			{
				s.OverridingOrInheriting = ooi;
				s.Visible = visible;
				if (ooi)
					s.SettingValue = tmp;

				WebAdmin_Utility.Lock(s, lockedby);
			}

			// After a successful unlock the block below also matches and writes the same values a
			// second time.
			if (!locked && s.Locked)
			{
				WebAdmin_Utility.Unlock(s, me);
				if (!s.Locked)
				{
					s.OverridingOrInheriting = ooi;
					s.Visible = visible;
					if (ooi)
						s.SettingValue = tmp;
				}
			}

			// Unlocked before and after: the values go straight back. Locked before and after: no
			// block matches and nothing changes.
			if (!locked && !s.Locked)
			{
				s.OverridingOrInheriting = ooi;
				s.Visible = visible;
				if (ooi)
					s.SettingValue = tmp;
			}
		}
		catch
		{ }
	}
	/// <summary>
	/// Same lock cases as RestoreSetting, but the inheriting flag is left alone and the old value
	/// is written back whenever the field ends up unlocked.
	/// </summary>
	private void RestoreSettingNoOOI<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
	{
		try
		{
			string me = Page.User.Identity.Name;

			// restoring - need lock
			if (locked && !s.Locked)
			{
				s.Visible = visible;
				s.SettingValue = tmp;

				WebAdmin_Utility.Lock(s, lockedby);
			}

			if (!locked && s.Locked)
			{
				WebAdmin_Utility.Unlock(s, me);
				if (!s.Locked)
				{
					s.Visible = visible;
					s.SettingValue = tmp;
				}
			}

			if (!locked && !s.Locked)
			{
				s.Visible = visible;
				s.SettingValue = tmp;
			}
		}
		catch
		{ }
	}
	#endregion
}
