/*
 * Shows and saves six byte-valued TNEF parsing settings: an enable choice and an
 * extract-attachments-only flag for each of incoming, outgoing local-domain and outgoing
 * non-local-domain mail. Page_Load sends anyone below SystemAdmin to logout, then fills the
 * controls from the config manager through SetData on the first request. Saving arrives as the
 * Ajax argument "SaveCurrent1". SaveTnef snapshots every field's value, lock, visibility and
 * locker, applies the form through ChangeSetting, and saves; on any failure it puts the snapshot
 * back through RestoreSetting. SetData then re-reads the config so the controls match what is
 * stored.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_Tnef : CommonPage
{
	#region Page Event Handler Region
	protected void Page_Load(object sender, EventArgs e)
	{
		// Permission check
		if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
		{
			// Passing true ends the response, so the return only matters if execution somehow
			// continues past the redirect.
			Response.Redirect("~/Logout.aspx", true);
			return;
		}
		// Postbacks keep their posted control state; after a save, SetData is called again from
		// the Ajax handler instead.
		if (!IsPostBack)
		{
			SetData();
		}
	}
	private void SetData()
	{
		TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
		
		// Without a config manager the controls keep their markup defaults, and no message is
		// shown here.
		if (manager == null)
			return;

		TorlaNorSettingField<byte> fldIncTnefParsingEnabled =
			manager.Settings.GetSettingField<byte>(
				"Msg Processing TNEF Parsing Incoming Enabled");
		TorlaNorSettingField<byte> fldIncTnefParsingExtactAttsOnly =
			manager.Settings.GetSettingField<byte>(
				"Msg Processing TNEF Parsing Incoming Extract Atts Only");
		TorlaNorSettingField<byte> fldOutLocalTnefParsingEnabled =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
		TorlaNorSettingField<byte> fldOutLocalTnefParsingExtactAttsOnly =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
		TorlaNorSettingField<byte> fldOutNonLocalTnefParsingEnabled =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
		TorlaNorSettingField<byte> fldOutNonLocalTnefParsingExtactAttsOnly =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");
		
		// The stored byte is used directly as the radio item position, so 0 selects the first item
		// and 1 the second.
		Radio1.SelectedIndex = fldIncTnefParsingEnabled.EffectiveValue;
		Radio1.Enabled = !fldIncTnefParsingEnabled.Locked;
		
		chktnefinc1.Checked = fldIncTnefParsingExtactAttsOnly.EffectiveValue == 1;
		// SaveTnef reads this hidden input rather than the checkbox, so it must be kept in step:
		// "checked" when set, null otherwise.
		chktnefinc1_hiddeninp.Value = chktnefinc1.Checked ? "checked" : null;
		// A locked setting is shown read-only, together with its label.
		chktnefinc1.Disabled = fldIncTnefParsingExtactAttsOnly.Locked;
		lblchktnefinc1.Disabled = fldIncTnefParsingExtactAttsOnly.Locked;
		
		Radio2.SelectedIndex = fldOutLocalTnefParsingEnabled.EffectiveValue;
		Radio2.Enabled = !fldOutLocalTnefParsingEnabled.Locked;

		chktnefout1.Checked = fldOutLocalTnefParsingExtactAttsOnly.EffectiveValue == 1;
		chktnefout1_hiddeninp.Value = chktnefout1.Checked ? "checked" : null;
		chktnefout1.Disabled = fldOutLocalTnefParsingExtactAttsOnly.Locked;
		lblchktnefout1.Disabled = fldOutLocalTnefParsingExtactAttsOnly.Locked;
		
		Radio3.SelectedIndex = fldOutNonLocalTnefParsingEnabled.EffectiveValue;
		Radio3.Enabled = !fldOutNonLocalTnefParsingEnabled.Locked;

		chktnefout2.Checked = fldOutNonLocalTnefParsingExtactAttsOnly.EffectiveValue == 1;
		chktnefout2_hiddeninp.Value = chktnefout2.Checked ? "checked" : null;
		chktnefout2.Disabled = fldOutNonLocalTnefParsingExtactAttsOnly.Locked;
		lblchktnefout2.Disabled = fldOutNonLocalTnefParsingExtactAttsOnly.Locked;

		//Info
		sinfo1.SetSetting(fldIncTnefParsingEnabled);
		// Each info control is bound to one field; inheriting and apply are off, and the lock
		// option is offered only where CanAccessLock allows it for this user.
		sinfo1.EnableInheriting = false;
		sinfo1.EnableApply = false;
		sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(fldIncTnefParsingEnabled, Page.User.Identity.Name);
		
		sinfo2.SetSetting(fldIncTnefParsingExtactAttsOnly);
		sinfo2.EnableInheriting = false;
		sinfo2.EnableApply = false;
		sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(fldIncTnefParsingExtactAttsOnly, Page.User.Identity.Name);

		sinfo3.SetSetting(fldOutLocalTnefParsingEnabled);
		sinfo3.EnableInheriting = false;
		sinfo3.EnableApply = false;
		sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(fldOutLocalTnefParsingEnabled, Page.User.Identity.Name);
		
		sinfo4.SetSetting(fldOutLocalTnefParsingExtactAttsOnly);
		sinfo4.EnableInheriting = false;
		sinfo4.EnableApply = false;
		sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(fldOutLocalTnefParsingExtactAttsOnly, Page.User.Identity.Name);

		sinfo5.SetSetting(fldOutNonLocalTnefParsingEnabled);
		sinfo5.EnableInheriting = false;
		sinfo5.EnableApply = false;
		sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(fldOutNonLocalTnefParsingEnabled, Page.User.Identity.Name);
		
		sinfo6.SetSetting(fldOutNonLocalTnefParsingExtactAttsOnly);
		sinfo6.EnableInheriting = false;
		sinfo6.EnableApply = false;
		sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock(fldOutNonLocalTnefParsingExtactAttsOnly, Page.User.Identity.Name);
	}
	#endregion

	#region RadAjaxManager1_AjaxRequest
	//Desc: Ajax Request Function
	protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
	{
		// An empty argument and any argument other than "SaveCurrent1" do nothing.
		if (string.IsNullOrEmpty(e.Argument))
		{
			return;
		}

		if (e.Argument == "SaveCurrent1") {
			//Save TNEF Content
			SaveTnef();
			// Reloading after the save, whether it succeeded or was rolled back, shows the stored
			// state.
			SetData();
		}
	}
	#region SaveTnef
	private void SaveTnef()
	{
		TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
		
		// Unlike SetData, a missing manager is reported to the browser here.
		if (manager == null)
		{
			RadAjaxManager1.ResponseScripts.Add(
				"ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
			return;
		}

		TorlaNorSettingField<byte> fldIncTnefParsingEnabled =
			manager.Settings.GetSettingField<byte>(
				"Msg Processing TNEF Parsing Incoming Enabled");
		TorlaNorSettingField<byte> fldIncTnefParsingExtactAttsOnly =
			manager.Settings.GetSettingField<byte>(
				"Msg Processing TNEF Parsing Incoming Extract Atts Only");
		TorlaNorSettingField<byte> fldOutLocalTnefParsingEnabled =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
		TorlaNorSettingField<byte> fldOutLocalTnefParsingExtactAttsOnly =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
		TorlaNorSettingField<byte> fldOutNonLocalTnefParsingEnabled =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
		TorlaNorSettingField<byte> fldOutNonLocalTnefParsingExtactAttsOnly =
				manager.Settings.GetSettingField<byte>(
					"Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");

		// Snapshots are taken before any change; positions 0 to 5 follow the field order above,
		// and the catch block depends on that order.
		byte[] vals = new byte[]{
			fldIncTnefParsingEnabled.SettingValue,
			fldIncTnefParsingExtactAttsOnly.SettingValue,
			fldOutLocalTnefParsingEnabled.SettingValue,
			fldOutLocalTnefParsingExtactAttsOnly.SettingValue,
			fldOutNonLocalTnefParsingEnabled.SettingValue,
			fldOutNonLocalTnefParsingExtactAttsOnly.SettingValue
		};
		bool[] locks = new bool[]{
			fldIncTnefParsingEnabled.Locked,
			fldIncTnefParsingExtactAttsOnly.Locked,
			fldOutLocalTnefParsingEnabled.Locked,
			fldOutLocalTnefParsingExtactAttsOnly.Locked,
			fldOutNonLocalTnefParsingEnabled.Locked,
			fldOutNonLocalTnefParsingExtactAttsOnly.Locked
		};
		bool[] visibles = new bool[]{
			fldIncTnefParsingEnabled.Visible,
			fldIncTnefParsingExtactAttsOnly.Visible,
			fldOutLocalTnefParsingEnabled.Visible,
			fldOutLocalTnefParsingExtactAttsOnly.Visible,
			fldOutNonLocalTnefParsingEnabled.Visible,
			fldOutNonLocalTnefParsingExtactAttsOnly.Visible
		};
		string[] lockedbys = new string[]{
			fldIncTnefParsingEnabled.LockedBy,
			fldIncTnefParsingExtactAttsOnly.LockedBy,
			fldOutLocalTnefParsingEnabled.LockedBy,
			fldOutLocalTnefParsingExtactAttsOnly.LockedBy,
			fldOutNonLocalTnefParsingEnabled.LockedBy,
			fldOutNonLocalTnefParsingExtactAttsOnly.LockedBy
		};

		try
		{
			// The last argument is the value used when "default" is chosen: 1 for every field
			// except outgoing non-local enable, which defaults to 0.
			ChangeSetting(fldIncTnefParsingEnabled, sinfo1, Convert.ToByte(Radio1.SelectedIndex), (byte)1); //incoming---enabele
			ChangeSetting(fldIncTnefParsingExtactAttsOnly, sinfo2, chktnefinc1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1); //incoming---extract atts
			ChangeSetting(fldOutLocalTnefParsingEnabled, sinfo3, Convert.ToByte(Radio2.SelectedIndex), (byte)1); //outgoing-local -- enable
			ChangeSetting(fldOutLocalTnefParsingExtactAttsOnly, sinfo4, chktnefout1_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1); //outgoing-local -- extract atts
			ChangeSetting(fldOutNonLocalTnefParsingEnabled, sinfo5, Convert.ToByte(Radio3.SelectedIndex), (byte)0); //outgoing-non local -- enable
			ChangeSetting(fldOutNonLocalTnefParsingExtactAttsOnly, sinfo6, chktnefout2_hiddeninp.Value == "checked" ? (byte)1 : (byte)0, (byte)1); //outgoing-non local -- extract atts

			// A false result is turned into an exception, so it goes through the same restore path
			// as a thrown error.
			bool ret = manager.Settings.Save();

			if (ret)
			{
				// The success text is also shown through the page's ShowError script function.
				RadAjaxManager1.ResponseScripts.Add(
					"ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
			{
				throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
			}
		}
		catch (Exception ex)
		{
			RestoreSetting(fldIncTnefParsingEnabled,
				locks[0],
				visibles[0],
				lockedbys[0],
				vals[0]);
			RestoreSetting(fldIncTnefParsingExtactAttsOnly,
				locks[1],
				visibles[1],
				lockedbys[1],
				vals[1]);
			RestoreSetting(fldOutLocalTnefParsingEnabled,
				locks[2],
				visibles[2],
				lockedbys[2],
				vals[2]);
			RestoreSetting(fldOutLocalTnefParsingExtactAttsOnly,
				locks[3],
				visibles[3],
				lockedbys[3],
				vals[3]);
			RestoreSetting(fldOutNonLocalTnefParsingEnabled,
				locks[4],
				visibles[4],
				lockedbys[4],
				vals[4]);
			RestoreSetting(fldOutNonLocalTnefParsingExtactAttsOnly,
				locks[5],
				visibles[5],
				lockedbys[5],
				vals[5]);

			// The message is passed through FormatMessage before it is put into the script string.
			RadAjaxManager1.ResponseScripts.Add(
				string.Format("ShowError(\"{0}\");",
				WebAdmin_Utility.FormatMessage(ex.Message)));
		}
	}
	/// <summary>
	/// The value is applied both before and after DoLocking. The first pass lands the change while
	/// the field is still unlocked, which covers a field the user is locking now. The second pass
	/// covers a field that DoLocking has just unlocked. For example, with a locked field that
	/// DoLocking unlocks, the first block is skipped and the second writes val. A field that is
	/// locked both before and after has only its lock state handled.
	/// </summary>
	private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
	{
		try
		{
			if (!s.Locked)
			{
				// Choosing default resets the field to defval and ignores val and the visibility
				// choice.
				if (sinfo.DefaultChecked)
				{
					s.SetDefault(defval);
				}
				else
				{
					s.Visible = sinfo.visible;
					// The new value is written only when overriding or inheriting is selected;
					// otherwise only visibility changes.
					if (sinfo.OverridingOrInheriting)
					{
						s.SettingValue = val;
					}
				}
			}

			sinfo.DoLocking(s);

			if (!s.Locked)
			{
				if (sinfo.DefaultChecked)
				{
					s.SetDefault(defval);
				}
				else
				{
					s.Visible = sinfo.visible;
					if (sinfo.OverridingOrInheriting)
					{
						s.SettingValue = val;
					}
				}
			}			
		}
		catch (Exception ex)
		{
			// The error goes on to SaveTnef's catch, which restores all six fields.
			throw ex;
		}
	}

	/// <summary>
	/// Chooses how to restore by comparing the snapshot lock state with the current one; when the
	/// field is locked both then and now, nothing is written.
	/// </summary>
	private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
	{
		try
		{
			string currentuid = Page.User.Identity.Name;

			// Was locked and is now unlocked: value and visibility are written first, while
			// writing is still possible, and then the lock is restored under the original locker.
			if (locked && !s.Locked)
			{
				// lock this setting back
				s.Visible = visible;
				s.SettingValue = tmp; //restore value
				WebAdmin_Utility.Lock(s, lockedby);
			}

			// Was unlocked and is now locked: the field is unlocked as the current user, and
			// values are restored only if that unlock took effect.
			if (!locked && s.Locked)
			{
				// unlock this setting back
				WebAdmin_Utility.Unlock(s, currentuid);
				if (!s.Locked)
				{
					s.Visible = visible;
					s.SettingValue = tmp; //restore value
				}
			}

			// Neither locked: restore directly. After a successful unlock above, this also runs
			// and rewrites the same values.
			if (!locked && !s.Locked)
			{
				// won't lock this setting back
				s.Visible = visible;
				s.SettingValue = tmp; //restore value
			}
		}
		catch
		{
		}
	}
	#endregion
	#endregion
}
