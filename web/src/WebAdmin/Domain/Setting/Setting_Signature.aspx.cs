/*
 * Lets a user edit one domain's three signature settings (an enabled flag, a rich-text signature
 * and a plain-text signature) and copy them to other domains. Page_Load checks the user against
 * the domain from the query string and keeps the domain and the domain-admin flag in ViewState.
 * SetData then fills the controls from the domain's effective values. Later AJAX requests carry an
 * argument that either switches the editor or picks a save: the current domain, a list of domain
 * names, or every other domain. Each save backs up values and lock state, writes through
 * ChangeSetting, saves the file and rolls back with RestoreSetting on failure. currStatus and
 * currErr carry the current domain's outcome into the messages sent back as client script.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_Setting_Signature : CommonPage {

	#region "Basic"

	/// <summary>
	/// Typed accessors that hide the base page members by casting the context's profile and
	/// application object.
	/// </summary>
	protected new System.Web.Profile.DefaultProfile Profile {
		get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
	}

	protected new ASP.global_asax ApplicationInstance {
		get { return (ASP.global_asax)this.Context.ApplicationInstance; }
	}

	#endregion

	protected void Page_Load(object sender, EventArgs e) {
		// On each postback the domain kept in ViewState is checked again, so a user who has lost
		// rights to it is sent to the logout page; the true argument ends the response there.
		if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
			Response.Redirect("~/Logout.aspx", true);
		if (!IsPostBack) {
			string dom = Request.QueryString["domain"];
			// Kept in ViewState so postbacks and AJAX requests work on the same domain without
			// reading the query string again.
			ViewState["domain"] = dom;
            bool isdomainadmin = false;
            // Check login username's right
            if (!WebAdmin_Utility.IsValidUser(this.Page.User.Identity.Name, dom, out isdomainadmin)) {
                Response.Redirect(@"~/Logout.aspx", true);
            }
            // Stored for SetData and the AJAX handler, which turn off the Apply boxes for domain
            // administrators; those boxes choose what is copied to other domains.
            ViewState["isdomainadmin"] = isdomainadmin;
            // Translation
            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());
            SetData();
		}
	}

	// UI related

	private void SetData() {
        // Both values are set on first load; without them nothing is read and the controls keep
        // their markup defaults.
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null) {
            return;
        }
		TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null) {
            return;
        }
        bool isdomainadmin = (bool)ViewState["isdomainadmin"];
		// The three settings are looked up by these same names in every save method, so a rename
		// has to be made in all of them.
		TorlaNorSettingField<bool> settingidsigenabled = dom.Settings.GetSettingField<bool>("Sign Enabled");
		TorlaNorSettingField<string> settingsigtext = dom.Settings.GetSettingField<string>("Sign Text");
		TorlaNorSettingField<string> settingsigplain = dom.Settings.GetSettingField<string>("Sign Plain");
		// ID Sig Enable
		chken.Checked = settingidsigenabled.EffectiveValue;
		// The hidden input mirrors the box as "checked" or null, and every save reads the flag
		// from it rather than from chken.
		chken_hiddeninp.Value = (chken.Checked ? "checked" : null);
		// A control is read-only when its setting is locked or not overriding or inheriting; for
		// example, Locked false with OverridingOrInheriting false still disables it.
		chken.Disabled = (settingidsigenabled.Locked || !settingidsigenabled.OverridingOrInheriting);
		lblchken.Disabled = (settingidsigenabled.Locked || !settingidsigenabled.OverridingOrInheriting);
		// Sig Text
		if (!string.IsNullOrEmpty(settingsigtext.EffectiveValue)) {
			RadEditor1.Content = settingsigtext.EffectiveValue;
		}
		// Preview mode shows the signature without letting it be edited, under the same rule as
		// the checkbox.
		RadEditor1.EditModes = (settingsigtext.Locked || !settingsigtext.OverridingOrInheriting) ? EditModes.Preview : EditModes.All;
		// Sig Plain
		if (!string.IsNullOrEmpty(settingsigplain.EffectiveValue)) {
			txt.Value = settingsigplain.EffectiveValue;
		}
		txt.Disabled = (settingsigplain.Locked || !settingsigplain.OverridingOrInheriting);
		// SettingInfo
		// ID Sig Enable
		sinfo1.SetSetting<bool>(settingidsigenabled);
		// Apply is offered only to users who are not domain administrators, while lock access is
		// decided per setting for the signed-in user.
		sinfo1.EnableApply = (isdomainadmin ? false : true);
		sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(settingidsigenabled, this.Page.User.Identity.Name);
		// Text Signature
		sinfo2.SetSetting<string>(settingsigtext);
		sinfo2.EnableApply = (isdomainadmin ? false : true);
		sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(settingsigtext, this.Page.User.Identity.Name);
		// Plain Signature
		sinfo3.SetSetting<string>(settingsigplain);
		sinfo3.EnableApply = (isdomainadmin ? false : true);
		sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(settingsigplain, this.Page.User.Identity.Name);
	}

	protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e) {
        if (string.IsNullOrEmpty(e.Argument)) {
            return;
        }
        // A missing flag counts as domain admin, so UnlockEditor below turns Apply on only when
        // the flag is known to be false.
        bool isdomainadmin = (ViewState["isdomainadmin"] == null || (bool)ViewState["isdomainadmin"]);

        switch (e.Argument) {
            // The four editor commands only switch the editor and sinfo2, then return before any
            // save or SetData; a later request that ends in SetData sets them from the stored
            // setting again.
            case "LockEditor":
                RadEditor1.EditModes = EditModes.Preview;
                sinfo2.EnableInheriting = false;
                sinfo2.EnableVisible = false;
                sinfo2.EnableApply = false;
                sinfo2.EnableSetToDefault = false;
                return;
            case "UnlockEditor":
                RadEditor1.EditModes = EditModes.All;
                sinfo2.EnableInheriting = true;
                sinfo2.EnableVisible = true;
                sinfo2.EnableApply = !isdomainadmin;
                sinfo2.EnableSetToDefault = true;
                return;
            case "DisableEditor":
                RadEditor1.EditModes = EditModes.Preview;
                return;
            case "EnableEditor":
                RadEditor1.EditModes = EditModes.All;
                return;
        }
        // A comma means a list of domain names. Any other argument that is neither SaveAll nor a
        // SaveCurrent form is taken as one domain name. For that name, the current domain is saved
        // first unless currStatus already shows a successful save, and then the named domain is
        // saved.
        if (e.Argument.Contains(",")) {
            SaveSelectedSignatureAjax(e.Argument);
        } else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent")) {
            if (!currStatus.Checked) {
                SaveSignature();
            }      
            SaveSignatureAjax(e.Argument);
        }
        if (e.Argument == "SaveAll") {
            SaveSignature();
            SaveAllSignatureAjax();
        }
        // SaveCurrent1 saves only the current domain and reports at once, clearing currStatus
        // after a success so a later single-domain request saves the current domain again.
        if (e.Argument == "SaveCurrent1") {
            SaveSignature();
            if (currStatus.Checked) {
                currStatus.Checked = false;                
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            } else {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " 
                    + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }
        // SaveCurrent2 saves the current domain with no message and no refresh; every other
        // argument that gets here, including SaveCurrent1 and the domain saves, ends with SetData
        // re-reading the stored values.
        if (e.Argument == "SaveCurrent2") {
            SaveSignature();				
        } else {
            SetData();
        }
	}

    #region "methods"
    // Set/Get Data		
    private void SaveSignature() {
        // Saves all three settings of the current domain whatever the Apply boxes say, and reports
        // the outcome through currStatus and currErr rather than a return value.
        if (ViewState["domain"] == null) {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null) {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorSettingField<bool> settingidsigenabled = dom.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> settingsigtext = dom.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> settingsigplain = dom.Settings.GetSettingField<string>("Sign Plain");

        // Backup all
        bool o_val = settingidsigenabled.SettingValue;
        // Values and the override, lock, visible and locked-by flags are copied before any change
        // so the catch block can put each field back as it was.
        string o_txt = settingsigtext.SettingValue;
        string o_pln = settingsigplain.SettingValue;

        bool[] o_ooi = new bool[] { settingidsigenabled.OverridingOrInheriting, settingsigtext.OverridingOrInheriting, settingsigplain.OverridingOrInheriting };
        bool[] o_lk = new bool[] { settingidsigenabled.Locked, settingsigtext.Locked, settingsigplain.Locked };
        bool[] o_vs = new bool[] { settingidsigenabled.Visible, settingsigtext.Visible, settingsigplain.Visible };
        string[] o_lkby = new string[] { settingidsigenabled.LockedBy, settingsigtext.LockedBy, settingsigplain.LockedBy };
        try {
            // Change value
            this.ChangeSetting<bool>(settingidsigenabled, sinfo1, chken_hiddeninp.Value == "checked", false);
            this.ChangeSetting<string>(settingsigtext, sinfo2, RadEditor1.Content, "");
            this.ChangeSetting<string>(settingsigplain, sinfo3, txt.Value, "");
            // Save to file
            bool issaved = dom.Settings.Save();
            if (issaved == true) {
                currStatus.Checked = true;
                currErr.Text = null;
            } else {
                // A false result from Save becomes an exception so it shares the rollback path,
                // and its message ends up in currErr.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        } catch (Exception e) {
            // The backup arrays hold the settings in the fixed order enabled, text, plain, so
            // indexes 0, 1 and 2 must keep matching that order.
            this.RestoreSetting<bool>(settingidsigenabled, o_lk[0], o_ooi[0], o_vs[0], o_lkby[0], o_val);
            this.RestoreSetting<string>(settingsigtext, o_lk[1], o_ooi[1], o_vs[1], o_lkby[1], o_txt);
            this.RestoreSetting<string>(settingsigplain, o_lk[2], o_ooi[2], o_vs[2], o_lkby[2], o_pln);
            currStatus.Checked = false;
            currErr.Text = e.Message;
        }
        return;
    }

	private bool SaveSignature(string dom) {
		// Copies the page's inputs to the named domain, but only for settings whose Apply box is
		// checked; an empty or unknown name gives false.
		if (String.IsNullOrEmpty(dom)) return false;
		TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);
		if (d == null) return false;

        TorlaNorSettingField<bool> settingidsigenabled = d.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> settingsigtext = d.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> settingsigplain = d.Settings.GetSettingField<string>("Sign Plain");
        // Backup all
        bool o_val = settingidsigenabled.SettingValue;
        string o_txt = settingsigtext.SettingValue;
        string o_pln = settingsigplain.SettingValue;

        bool[] o_ooi = new bool[] { settingidsigenabled.OverridingOrInheriting, settingsigtext.OverridingOrInheriting, settingsigplain.OverridingOrInheriting };
        bool[] o_lk = new bool[] { settingidsigenabled.Locked, settingsigtext.Locked, settingsigplain.Locked };
        bool[] o_vs = new bool[] { settingidsigenabled.Visible, settingsigtext.Visible, settingsigplain.Visible };
        string[] o_lkby = new string[] { settingidsigenabled.LockedBy, settingsigtext.LockedBy, settingsigplain.LockedBy };

		// With no Apply box checked, nothing is written or saved and the result is true, so such a
		// domain counts as a success.
		if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked) {
			try {
				// Change value
				if (sinfo1.ApplyChecked) {
					this.ChangeSetting<bool>(settingidsigenabled, sinfo1, chken_hiddeninp.Value == "checked", false);
				}
				if (sinfo2.ApplyChecked) {
					this.ChangeSetting<string>(settingsigtext, sinfo2, RadEditor1.Content, "");
				}
				if (sinfo3.ApplyChecked) {
					this.ChangeSetting<string>(settingsigplain, sinfo3, txt.Value, "");
				}
				// Save to file
				bool issaved = d.Settings.Save();
                if (issaved == false) {
                    // A failed save becomes an exception only to reach the rollback, which returns
                    // false to the caller and records no message.
                    throw new Exception();
				}
                return true;
			} catch (Exception) {
                this.RestoreSetting<bool>(settingidsigenabled, o_lk[0], o_ooi[0], o_vs[0], o_lkby[0], o_val);
                this.RestoreSetting<string>(settingsigtext, o_lk[1], o_ooi[1], o_vs[1], o_lkby[1], o_txt);
                this.RestoreSetting<string>(settingsigplain, o_lk[2], o_ooi[2], o_vs[2], o_lkby[2], o_pln);
				return false;
			}
		}
		return true;
	}

	private bool SaveSignature(TorlaNorDomainBase dom) {
		// Works like the string overload but on a domain object already in hand; a domain that is
		// not a TorlaNorDomainXML gives false.
		TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null) return false;

        TorlaNorSettingField<bool> settingidsigenabled = d.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> settingsigtext = d.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> settingsigplain = d.Settings.GetSettingField<string>("Sign Plain");
		// Backup all
		bool o_val = settingidsigenabled.SettingValue;
		string o_txt = settingsigtext.SettingValue;
        string o_pln = settingsigplain.SettingValue;

		bool[] o_ooi = new bool[] { settingidsigenabled.OverridingOrInheriting, settingsigtext.OverridingOrInheriting, settingsigplain.OverridingOrInheriting };
		bool[] o_lk = new bool[] { settingidsigenabled.Locked, settingsigtext.Locked, settingsigplain.Locked };
		bool[] o_vs = new bool[] { settingidsigenabled.Visible, settingsigtext.Visible, settingsigplain.Visible };
		string[] o_lkby = new string[] { settingidsigenabled.LockedBy, settingsigtext.LockedBy, settingsigplain.LockedBy };

		if (sinfo1.ApplyChecked || sinfo2.ApplyChecked || sinfo3.ApplyChecked) {
			try {
				// Change value
				if (sinfo1.ApplyChecked) {
					this.ChangeSetting<bool>(settingidsigenabled, sinfo1, chken_hiddeninp.Value == "checked", false);
				}
				if (sinfo2.ApplyChecked) {
                    this.ChangeSetting<string>(settingsigtext, sinfo2, RadEditor1.Content, "");
				}
				if (sinfo3.ApplyChecked) {
					this.ChangeSetting<string>(settingsigplain, sinfo3, txt.Value, "");
				}
				// Save to file
				bool issaved = d.Settings.Save();
				if (issaved == false) {
					throw new Exception();
				}
				return true;
			} catch (Exception) {
                this.RestoreSetting<bool>(settingidsigenabled, o_lk[0], o_ooi[0], o_vs[0], o_lkby[0], o_val);
                this.RestoreSetting<string>(settingsigtext, o_lk[1], o_ooi[1], o_vs[1], o_lkby[1], o_txt);
                this.RestoreSetting<string>(settingsigplain, o_lk[2], o_ooi[2], o_vs[2], o_lkby[2], o_pln);
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Applies the checked settings to every configured domain except the current one, which is
	/// matched ignoring case and left out of the total. For example, five domains including the
	/// current one give allcount 4; three successes then give count 3, one name in fs, and false.
	/// </summary>
	private bool SaveAllSignature(out int count, out int allcount, List<string> fs) {
        count = 0;
        allcount = 0;
		TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        // Without a config manager or a list, the method returns false with both counts zero and
        // fs untouched.
        if (cm == null || fs == null) return false;
		// The caller's list is cleared so that it holds only this run's failures.
		fs.Clear();
        ReadOnlyCollection<TorlaNorDomainBase> ds = cm.GetDomain();
        // c starts at the full count and drops once for each entry that matches the current
        // domain.
        int c = ds.Count;
        for(int idx = 0; idx < ds.Count; idx++) {
            if (ViewState["domain"] != null && ds[idx].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase)) {
                c--;
                continue;
            }
            if (SaveSignature(ds[idx])) {
                count++;
            } else {
				fs.Add(ds[idx].DomainName);
            }
        }
        allcount = c;
        // True only when every other domain saved; with no other domains, 0 equals 0 and the
        // result is true.
        return (count == c ? true : false);
	}

	private void SaveSignatureAjax(string dom) {
        // The message joins two outcomes: the named domain's from the return value, and the
        // current domain's from currStatus and currErr set earlier.
        if(SaveSignature(dom)) {
            if (currStatus.Checked) {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            } else {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>"
                    + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        } else {
            if (currStatus.Checked) {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated
					+ "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            } else {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
	}

    private void SaveSelectedSignatureAjax(string arg) {
        int c = 0;
        // Each piece is handled on its own; an empty piece, as after the trailing comma in "a,b,",
        // fails the empty-name check and is listed as failed. The current domain is not saved
        // here, so currStatus reflects an earlier save.
        string[] s = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        for (int idx = 0; idx < s.Length; idx++) {
            if (SaveSignature(s[idx])) {
                c++;
            } else { fs.Add(s[idx]); }
        }
        // Success needs every piece to save; for example, "a,b" with one failure gives c as 1 of 2
        // and the fail-list branch.
        if (c == s.Length) {
            if (currStatus.Checked) {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            } else {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
					+ Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>"
                    + Resources.Translation.SucMsgSelectedDomainsUpdated + "\");");
            }
        } else {
            if (currStatus.Checked) {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            } else {
				RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
	}

	private void SaveAllSignatureAjax() {
        int allcount, count;
		List<string> fs = new List<string>();
        // These messages go through ShowError instead of ShowMsgInLookup, and currStatus is
        // cleared after a successful current-domain save, as in SaveCurrent1.
        if (SaveAllSignature(out count, out allcount, fs)) {
            if (currStatus.Checked) {
                currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            } else {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
					+ Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>"
					+ Resources.Translation.SucMsgAllDomain + "\");");
            }
        } else {
            if (currStatus.Checked) {
                currStatus.Checked = false;
				RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            } else {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>"
                    + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
	}

    // Base method

    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval) {
        // Writes one setting from its SettingInfo control in two passes around DoLocking. The
        // first pass writes while the setting is still unlocked, so values land before a new lock.
        // The second pass writes again in case DoLocking has just unlocked it. Set-to-default uses
        // defval; otherwise visibility is always taken, and the value is written only when the
        // control is overriding or inheriting.
        try {
			// Always change value unless locked
            if (!s.Locked) {
                if (sinfo.DefaultChecked) {
                    s.SetDefault(defval);     
                } else {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) {
                        s.SettingValue = val;
                    }
                }
            }
			// Lock if need
            sinfo.DoLocking<T>(s);
			// Change value twice in case of locking
            if (!s.Locked) {
                if (sinfo.DefaultChecked) {
                    s.SetDefault(defval);
                } else {
                    s.OverridingOrInheriting = sinfo.OverridingOrInheriting;
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) {
                        s.SettingValue = val;
                    }
                }
            }
        } catch (Exception ex) {
            // Exceptions go on to the calling save method, whose catch runs the rollback.
            throw ex;
        }
    }

	/// <summary>
	/// Puts a setting back to its backed-up lock state, flags and value. A setting that was locked
	/// but is now unlocked gets its values back and is then locked again under the original locker.
	/// One that was unlocked but is now locked is unlocked as the current user and, if that worked,
	/// restored. A setting still locked as before is left alone. Any exception ends the restore
	/// quietly without reaching the caller.
	/// </summary>
	private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool ooi, bool visible, string lockedby, T tmp) {
		try {
			string user = this.Page.User.Identity.Name;
			if (locked && !s.Locked) {
				s.OverridingOrInheriting = ooi;
				s.Visible = visible;
				if (ooi) s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
			}
			if (!locked && s.Locked) {
                WebAdmin_Utility.Unlock<T>(s, user);
				if (!s.Locked) {
					s.OverridingOrInheriting = ooi;
					s.Visible = visible;
					if (ooi) s.SettingValue = tmp;
				}
			}
			// This also runs right after a successful unlock above, writing the same values a
			// second time.
			if (!locked && !s.Locked) {
				s.OverridingOrInheriting = ooi;
				s.Visible = visible;
				if (ooi) s.SettingValue = tmp;
			}
		} catch {
		}
	}

    #endregion
	
}
