/*
 * Code-behind for a web admin page that edits one account's mail forwarding: whether forwarding is
 * on, the target address list and whether a copy is kept. The domain and account come from the
 * query string on first load and are kept in ViewState, so every later postback and AJAX save
 * depends on them. SetData fills the controls from the stored "Forwarding" setting, and the AJAX
 * handler saves it and, when asked, copies the same form values to selected or all other accounts.
 * The currStatus checkbox and the currErr label carry the current account's save result from
 * SaveForwarding to the methods that build the client messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using System.Xml.XPath;
using System.Threading;

public partial class WebAdmin_User_Setting_Forwarding : CommonPage
{
	#region Events

	/// <summary>
	/// On postbacks the domain is read back from ViewState and access is checked again. On first
	/// load the query string is the only source.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		// ViewState["domain"] may be null here. IsValidUser then decides what an empty domain
		// means.
		if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
			Response.Redirect("~/Logout.aspx", true);
		if (this.IsPostBack == false)
		{
			string domain = Request.QueryString["domain"];
			string accountName = Request.QueryString["accName"];
			// These two ViewState entries are the page's only record of which account is being
			// edited. Every save and SetData call reads them.
			ViewState["domain"] = domain;
			ViewState["accountName"] = accountName;


			//Check valid
			if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
			{
				Response.Redirect("~/Logout.aspx", true);
				return;
			}
			// Fills the form only on the first request. Later requests refill it at the end of the
			// AJAX handler.
			SetData();
		}
	}

    /// <summary>
    /// Copies the effective forwarding values, lock state and descriptions into the controls.
    /// Returns silently when ViewState lacks the keys or the user is not found.
    /// </summary>
    private void SetData()
    {
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
        {
            return;
        }

        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
        {
            return;
        }

        // "Forwarding" is a composite setting whose value is a dictionary of three sub-fields,
        // cast by key to their typed field classes.
        TorlaNorSettingField<Dictionary<string, object>> f = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding");
        TorlaNorSettingField<bool> s1 = f.EffectiveValue["Forwarding Enabled"] as TorlaNorSettingField<bool>;
        TorlaNorSettingField<string> s2 = f.EffectiveValue["Forwarding Address"] as TorlaNorSettingField<string>;
        TorlaNorSettingField<bool> s3 = f.EffectiveValue["Forwarding Leave Copy"] as TorlaNorSettingField<bool>;

        this.chkforward.Checked = s1.EffectiveValue;
        // The hidden inputs mirror the checkboxes as "checked" or null. ChangeSetting reads these
        // inputs, not the checkboxes, when saving.
        this.chkforward_hiddeninp.Value = this.chkforward.Checked ? "checked" : null;
        this.chkforward.Disabled = f.Locked;
        this.lblchkforward.Disabled = f.Locked;
        this.txtforward.Text = s2.EffectiveValue;
        // The address box is editable only when the setting is unlocked and forwarding is on. The
        // leave-copy checkbox below follows the same rule.
        this.txtforward.Enabled = !f.Locked && s1.EffectiveValue;
        this.chkleavecopy.Checked = s3.EffectiveValue;
        this.chkleavecopy_hiddeninp.Value = this.chkleavecopy.Checked ? "checked" : null;
        this.chkleavecopy.Disabled = f.Locked || !s1.EffectiveValue;
        this.lblchkleavecopy.Disabled = f.Locked || !s1.EffectiveValue;

        //setting infomation
        this.sinfo1.SetSetting<Dictionary<string, object>>(f);
        this.sinfo1.EnableInheriting = false;
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(f, this.Page.User.Identity.Name);

        this.sdesc1.SetDescription<bool>(s1);
        this.sdesc2.SetDescription<string>(s2);
        this.sdesc3.SetDescription<bool>(s3);
    }

	/// <summary>
	/// Dispatches on the AJAX argument. It can be a comma-separated list of account names, one
	/// account name, "SaveAll", "SaveCurrent1" or "SaveCurrent2". Any case that does not return
	/// ends by reloading the form with SetData.
	/// </summary>
	protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
	{
		if (String.IsNullOrEmpty(e.Argument))
		{
			return;
		}
		if (ViewState["domain"] == null)
		{
			RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
			return;
		}
		TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
		if (obj == null)
		{
			RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
			return;
		}

		// Runs only the "gu" validation group, which includes the forwarding address validators
		// below. A failure stops every kind of save.
		Validate("gu");
		if (!IsValid)
		{
			return;
		}

		//ID,AccountName
		if (e.Argument.Contains(","))
		{
			// Saves the listed accounts only. The current account is not saved in this branch, so
			// the message reflects whatever currStatus already holds.
			SaveSelectedForwardingAjax(obj, e.Argument);
		}
		else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
		{
			// A single account name: the current account is saved first unless an earlier request
			// already left currStatus checked.
			if (currStatus.Checked == false)
			{
				SaveForwarding(obj);
			}
			SaveForwardingAjax(obj, e.Argument);
		}
		if (e.Argument == "SaveAll")
		{
			SaveForwarding(obj);
			SaveAllForwardingAjax(obj);
		}
		if (e.Argument == "SaveCurrent1")
		{
			SaveForwarding(obj);

			if (currStatus.Checked == true)
			{
				// Clearing currStatus after reporting means a later single-account request will
				// save the current account again.
				currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text) + "\");");
			}
		}
		if (e.Argument == "SaveCurrent2")
		{
			SaveForwarding(obj);
			// Returns before SetData, so the form keeps what the user entered rather than
			// reloading stored values.
			return;
		}

		SetData();
	}

	#endregion

	#region Saving Methods
	/// <summary>
	/// Saves the form values to the account held in ViewState. The outcome goes into currStatus and
	/// currErr rather than a return value.
	/// </summary>
	private void SaveForwarding(TorlaNorDomainXML obj)
	{
		if (ViewState["accountName"] == null)
		{
			this.currStatus.Checked = false;
			this.currErr.Text = Resources.Translation.ExceptionUserNotFound;
			return;
		}
		if (obj == null)
		{
			this.currStatus.Checked = false;
			this.currErr.Text = Resources.Translation.ExceptionDomainNotFound;
			return;
		}

		TorlaNorUser user = obj.GetUser(ViewState["accountName"].ToString());
		if (user == null)
		{
			this.currStatus.Checked = false;
			this.currErr.Text = Resources.Translation.ExceptionUserNotFound;
			return;
		}

		TorlaNorSettingField<Dictionary<string, object>> f = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding");
		TorlaNorSettingField<bool> s1 = f.EffectiveValue["Forwarding Enabled"] as TorlaNorSettingField<bool>;
		TorlaNorSettingField<string> s2 = f.EffectiveValue["Forwarding Address"] as TorlaNorSettingField<string>;
		TorlaNorSettingField<bool> s3 = f.EffectiveValue["Forwarding Leave Copy"] as TorlaNorSettingField<bool>;

		// These are snapshots of the values and lock state taken before any change. They let
		// RestoreSetting undo the in-memory edits if saving fails.
		bool tmp1 = s1.SettingValue;
		string tmp2 = s2.SettingValue;
		bool tmp3 = s3.SettingValue;
		bool tmp4 = f.Locked;
		bool tmp5 = f.Visible;
		string tmp6 = f.LockedBy;

		try
		{
			ChangeSetting<Dictionary<string, object>>(f, this.sinfo1, s1, s2, s3);
			bool flag = user.Settings.Save();
			if (flag)
			{
				currStatus.Checked = true;
				currErr.Text = null;
			}
			else
			{
				// A false result from Save is turned into an exception so that it takes the same
				// restore path as a thrown error.
				throw new Exception(Resources.Translation.ExceptionFileOperation);
			}
		}
		catch (Exception err)
		{
			RestoreSetting<Dictionary<string, object>>(f, tmp4, tmp5, tmp6, s1, s2, s3, tmp1, tmp2, tmp3);
			currStatus.Checked = false;
			currErr.Text = err.Message;
		}
	}

	/// <summary>
	/// Copies the current form values to another account, given by name. If sinfo1.ApplyChecked is
	/// false, nothing is changed and it returns true, so that account counts as a success. It
	/// returns false when the domain or name is missing, the user is not found, or the save fails.
	/// </summary>
	private bool SaveForwarding(TorlaNorDomainXML obj, string accname)
	{
		if ((obj == null) || String.IsNullOrEmpty(accname))
		{
			return false;
		}

		TorlaNorUser user = obj.GetUser(accname);
		if (user == null)
		{
			return false;
		}

		TorlaNorSettingField<Dictionary<string, object>> f = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding");
		TorlaNorSettingField<bool> s1 = f.EffectiveValue["Forwarding Enabled"] as TorlaNorSettingField<bool>;
		TorlaNorSettingField<string> s2 = f.EffectiveValue["Forwarding Address"] as TorlaNorSettingField<string>;
		TorlaNorSettingField<bool> s3 = f.EffectiveValue["Forwarding Leave Copy"] as TorlaNorSettingField<bool>;

		bool tmp1 = s1.SettingValue;
		string tmp2 = s2.SettingValue;
		bool tmp3 = s3.SettingValue;
		bool tmp4 = f.Locked;
		bool tmp5 = f.Visible;
		string tmp6 = f.LockedBy;

		if (this.sinfo1.ApplyChecked)
		{
			try
			{
				if (this.sinfo1.ApplyChecked)
				{
					ChangeSetting<Dictionary<string, object>>(f, this.sinfo1, s1, s2, s3);
				}
				bool flag = user.Settings.Save();
				if (flag)
				{
					return true;
				}
				else
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				RestoreSetting<Dictionary<string, object>>(f, tmp4, tmp5, tmp6, s1, s2, s3, tmp1, tmp2, tmp3);
			}
			return false;
		}
		return true;


	}

	/// <summary>
	/// Same as the overload above, but it takes a user object already fetched, as SaveAllForwarding
	/// supplies.
	/// </summary>
	private bool SaveForwarding(TorlaNorUser user)
	{
		if (user == null)
		{
			return false;
		}

		TorlaNorSettingField<Dictionary<string, object>> f = user.Settings.GetSettingField<Dictionary<string, object>>("Forwarding");
		TorlaNorSettingField<bool> s1 = f.EffectiveValue["Forwarding Enabled"] as TorlaNorSettingField<bool>;
		TorlaNorSettingField<string> s2 = f.EffectiveValue["Forwarding Address"] as TorlaNorSettingField<string>;
		TorlaNorSettingField<bool> s3 = f.EffectiveValue["Forwarding Leave Copy"] as TorlaNorSettingField<bool>;

		bool tmp1 = s1.SettingValue;
		string tmp2 = s2.SettingValue;
		bool tmp3 = s3.SettingValue;
		bool tmp4 = f.Locked;
		bool tmp5 = f.Visible;
		string tmp6 = f.LockedBy;

		if (this.sinfo1.ApplyChecked)
		{
			try
			{
				if (this.sinfo1.ApplyChecked)
				{
					ChangeSetting<Dictionary<string, object>>(f, this.sinfo1, s1, s2, s3);
				}
				bool flag = user.Settings.Save();
				if (flag)
				{
					return true;
				}
				else
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				RestoreSetting<Dictionary<string, object>>(f, tmp4, tmp5, tmp6, s1, s2, s3, tmp1, tmp2, tmp3);
			}
			return false;
		}
		return true;


	}

	/// <summary>
	/// Applies the form values to every user returned by the account-name query, skipping the
	/// current account by case-insensitive name. count is the number saved, allcount the number
	/// attempted, and fs gets the names that failed. It returns true only when every attempted
	/// account saved. Example: 5 users including the current one and 3 saves succeed. Then c = 4,
	/// count = 3, fs holds one name, and it returns false.
	/// </summary>
	private bool SaveAllForwarding(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
	{
		count = 0;
		allcount = 0;
		if ((obj == null) || (fs == null))
		{
			return false;
		}

		// The caller's list is emptied first, so it holds only this run's failures.
		fs.Clear();

		List<TorlaNorUser> users = obj.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, String.Empty);
		int c = users.Count;
		for (int i = 0; i < users.Count; i++)
		{
			if (ViewState["accountName"] != null && users[i].AccountName.Equals(ViewState["accountName"].ToString(), StringComparison.OrdinalIgnoreCase))
			{
				c--;
				continue;
			}
			else if (SaveForwarding(users[i]))
			{
				count++;
			}
			else
			{
				fs.Add(users[i].AccountName);
			}
		}
		allcount = c;
		if (count == c)
		{
			return true;
		}
		return false;

	}

	/// <summary>
	/// Picks one of four messages from two results: the current account's status in currStatus and
	/// the target account's save result.
	/// </summary>
	private void SaveForwardingAjax(TorlaNorDomainXML obj, string accname)
	{
		if (SaveForwarding(obj, accname))
		{
			if (currStatus.Checked == true)
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + this.currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedUserUpdate + "\");");
			}
		}
		else
		{
			if (currStatus.Checked == true)
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + Resources.Translation.ErrMsgSelectedUserUpdateFailed + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
			}
		}
	}

	/// <summary>
	/// Each comma-separated entry is saved as an account name, and the entries that fail are
	/// collected for the message. An empty entry, such as after a trailing comma, fails because
	/// SaveForwarding rejects empty names.
	/// </summary>
	private void SaveSelectedForwardingAjax(TorlaNorDomainXML obj, string arg)
	{
		int count = 0;
		string[] ids = arg.Split(",".ToCharArray());
		List<string> fs = new List<string>();
		for (int i = 0; i < ids.Length; i++)
		{
			if (SaveForwarding(obj, ids[i]))
			{
				count++;
			}
			else
			{
				fs.Add(ids[i]);
			}
		}
		// Every listed account succeeded. The text then depends only on the current account's
		// stored status.
		if (count == ids.Length)
		{
			if (currStatus.Checked == true)
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + this.currErr.Text + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
			}
		}
		else
		{
			if (currStatus.Checked == true)
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + this.currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
			}
		}
	}
	/// <summary>
	/// Reports the SaveAll result with ShowError rather than ShowMsgInLookup. It clears currStatus
	/// after a current-account success, as the SaveCurrent1 path does.
	/// </summary>
	private void SaveAllForwardingAjax(TorlaNorDomainXML obj)
	{
		int allcount, count;
		List<string> fs = new List<string>();
		if (SaveAllForwarding(out count, out allcount, fs, obj))
		{
			if (currStatus.Checked == true)
			{
				currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
			}
		}
		else
		{
			if (currStatus.Checked == true)
			{
				currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
			}
			else
			{
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(this.currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "user(s)") + "\");");
			}
		}
	}

	#endregion

	#region Helping Methods
	/// <summary>
	/// Writes the form into the setting, applies the lock choice with DoLocking, then writes again.
	/// Values are stored while the field is still unlocked, before a new lock takes effect. The
	/// second pass covers a field that DoLocking has just unlocked. Choosing defaults resets the
	/// three sub-fields to false, null and false.
	/// </summary>
	private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, TorlaNorSettingField<bool> s1, TorlaNorSettingField<string> s2, TorlaNorSettingField<bool> s3)
	{
		try
		{
			if (!s.Locked)
			{
				if (sinfo.DefaultChecked)
				{
					s.SetDefaultProperties();
					s1.SetDefault(false);
					s2.SetDefault(null);
					s3.SetDefault(false);
				}
				else
				{
					s.Visible = sinfo.visible;
					// Values are written only when sinfo1 reports overriding or inheriting.
					// Address and leave-copy are written only when forwarding is checked, so
					// turning forwarding off keeps the stored address. An empty address box is
					// saved as null.
					if (sinfo.OverridingOrInheriting)
					{
						s1.SettingValue = this.chkforward_hiddeninp.Value == "checked";
						if (this.chkforward_hiddeninp.Value == "checked")
						{
							s2.SettingValue = String.IsNullOrEmpty(this.txtforward.Text) ? null : this.txtforward.Text;
							s3.SettingValue = this.chkleavecopy_hiddeninp.Value == "checked";
						}
					}
				}
			}
			sinfo.DoLocking<T>(s);
			if (!s.Locked)
			{
				if (sinfo.DefaultChecked)
				{
					s.SetDefaultProperties();
					s1.SetDefault(false);
					s2.SetDefault(null);
					s3.SetDefault(false);
				}
				else
				{
					s.Visible = sinfo.visible;
					if (sinfo.OverridingOrInheriting)
					{
						s1.SettingValue = this.chkforward_hiddeninp.Value == "checked";
						if (this.chkforward_hiddeninp.Value == "checked")
						{
							s2.SettingValue = String.IsNullOrEmpty(this.txtforward.Text) ? null : this.txtforward.Text;
							s3.SettingValue = this.chkleavecopy_hiddeninp.Value == "checked";
						}
					}
				}
			}
		}
		catch (Exception e)
		{
			// Any exception goes to the caller, whose catch block restores the snapshot.
			throw e;
		}

	}

	/// <summary>
	/// Puts back the snapshot taken before ChangeSetting, choosing by lock state before versus now.
	/// If it was locked and is now unlocked, it restores the values and relocks as the original
	/// locker. If it was unlocked and is now locked, it unlocks as the current user and restores
	/// the values if that worked. If it is unlocked in both, it only restores the values. If it was
	/// locked before and is still locked, nothing is done. It does not call Save.
	/// </summary>
	private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby
		, TorlaNorSettingField<bool> s1, TorlaNorSettingField<string> s2, TorlaNorSettingField<bool> s3, bool tmp1, string tmp2, bool tmp3)
	{
		try
		{
			string curuser = this.Page.User.Identity.Name;
			if (locked && !s.Locked)
			{
				s.Visible = visible;
				s1.SettingValue = tmp1;
				s2.SettingValue = tmp2;
				s3.SettingValue = tmp3;
				WebAdmin_Utility.Lock<T>(s, lockedby);
			}
			if (!locked && s.Locked)
			{

				WebAdmin_Utility.Unlock<T>(s, curuser);
				if (!s.Locked)
				{
					s.Visible = visible;
					s1.SettingValue = tmp1;
					s2.SettingValue = tmp2;
					s3.SettingValue = tmp3;
				}
			}
			// After a successful unlock in the block above this condition also holds, so the same
			// values are written a second time.
			if (!locked && !s.Locked)
			{
				s.Visible = visible;
				s1.SettingValue = tmp1;
				s2.SettingValue = tmp2;
				s3.SettingValue = tmp3;
			}
		}
		catch
		{
		}
	}
	#endregion

	/// <summary>
	/// Requires a non-blank address when forwarding is checked. Text made only of whitespace counts
	/// as empty. With forwarding off, any text passes.
	/// </summary>
	protected void ValidateEmail(object source, ServerValidateEventArgs args)
	{
		if (this.chkforward.Checked)
		{
			if (string.IsNullOrEmpty(this.txtforward.Text))
			{
				args.IsValid = false;
				return;
			}
			if (String.IsNullOrEmpty(this.txtforward.Text.Trim()))
			{
				args.IsValid = false;
				return;
			}
			args.IsValid = true;
			return;
		}


		args.IsValid = true;
	}
	protected void ValidateEmails(object source, ServerValidateEventArgs args)
	{
		if (this.chkforward.Checked)
		{
			if (string.IsNullOrEmpty(this.txtforward.Text))
			{
				args.IsValid = true;
				return;
			}
			if (String.IsNullOrEmpty(this.txtforward.Text.Trim()))
			{
				args.IsValid = true;
				return;
			}

			string[] emails = this.txtforward.Text.Replace(',', ';').Split(';');
			if (emails == null)
			{
				args.IsValid = true;
				return;
			}
			bool r = true;
			for (int i = 0; i < emails.Length; i++)
			{
				if (!string.IsNullOrEmpty(emails[i]) && !WebMail_CommonFunctions.IsValidEmail(emails[i].Trim()))
				{
					r = false;
					break;
				}
			}
			args.IsValid = r;
			return;
		}


		args.IsValid = true;
	}
}
