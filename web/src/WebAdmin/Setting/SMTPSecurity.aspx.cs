/*
 * Admin page that shows and saves three SMTP security settings: two bit-flag integers, each shown
 * as three checkboxes, and one boolean. Page_Load sends any user who is not a system admin to
 * logout, then fills the controls from config on the first request through SetData. Saving arrives
 * as an AJAX request with the argument "SaveCurrent1". That request runs SaveSMTPSecurity and then
 * SetData again, so the controls show what was stored. The save reads checkbox state from hidden
 * inputs and applies it through ChangeSetting; on any failure it puts back the original values,
 * locks and visibility through RestoreSetting.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_Setting_SMTPSecurity : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Redirect with true ends the response, so SetData never runs for a user below
        // SystemAdmin.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Controls are filled only on the first request; on postbacks they keep their posted
        // state.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    #region "Custom"

    private void SetData()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;
        // Without a config manager, the controls keep their markup defaults.
        if (cfg == null) { return; }

        TorlaNorSettingField<int> relayExternal = cfg.Settings.GetSettingField<int>("SMTP Security Relay External Mails For");
        TorlaNorSettingField<int> relayForeign = cfg.Settings.GetSettingField<int>("SMTP Security Relay Foreign Address");
        TorlaNorSettingField<bool> disableAuth = cfg.Settings.GetSettingField<bool>("SMTP Security Disable SMTP Auth");

        // Bit 1 drives chkls11, bit 2 drives chkls12 and bit 4 drives chkls13; an effective value
        // of 5 checks chkls11 and chkls13. Each hidden input mirrors its checkbox because the save
        // reads the hidden inputs, not the checkboxes.
        int relayExternalValue = relayExternal.EffectiveValue;
        this.chkls11.Checked = !((relayExternalValue & 1) == 0);
        this.chkls11_hiddeninp.Value = (this.chkls11.Checked ? "checked" : null);
        this.chkls12.Checked = !((relayExternalValue & 2) == 0);
        this.chkls12_hiddeninp.Value = (this.chkls12.Checked ? "checked" : null);
        this.chkls13.Checked = !((relayExternalValue & 4) == 0);
        this.chkls13_hiddeninp.Value = (this.chkls13.Checked ? "checked" : null);
        // A locked setting disables all three of its checkboxes and their labels together.
        this.chkls11.Disabled = relayExternal.Locked;
        this.lblchkls11.Disabled = relayExternal.Locked;
        this.chkls12.Disabled = relayExternal.Locked;
        this.lblchkls12.Disabled = relayExternal.Locked;
        this.chkls13.Disabled = relayExternal.Locked;
        this.lblchkls13.Disabled = relayExternal.Locked;

        int relayForeignValue = relayForeign.EffectiveValue;
        this.chkls21.Checked = !((relayForeignValue & 1) == 0);
        this.chkls21_hiddeninp.Value = (this.chkls21.Checked ? "checked" : null);
        this.chkls22.Checked = !((relayForeignValue & 2) == 0);
        this.chkls22_hiddeninp.Value = (this.chkls22.Checked ? "checked" : null);
        this.chkls23.Checked = !((relayForeignValue & 4) == 0);
        this.chkls23_hiddeninp.Value = (this.chkls23.Checked ? "checked" : null);
        this.chkls21.Disabled = relayForeign.Locked;
        this.lblchkls21.Disabled = relayForeign.Locked;
        this.chkls22.Disabled = relayForeign.Locked;
        this.lblchkls22.Disabled = relayForeign.Locked;
        this.chkls23.Disabled = relayForeign.Locked;
        this.lblchkls23.Disabled = relayForeign.Locked;

        this.chk3.Checked = disableAuth.EffectiveValue;
        this.chk3_hiddeninp.Value = (this.chk3.Checked ? "checked" : null);
        this.chk3.Disabled = disableAuth.Locked;
        this.lblchk3.Disabled = disableAuth.Locked;

        // Inheriting and apply are turned off for every info control, and the lock option is
        // enabled only when CanAccessLock allows it for the current user.
        sinfo1.SetSetting<int>(relayExternal);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<int>(relayExternal, this.Page.User.Identity.Name);
        sinfo2.SetSetting<int>(relayForeign);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<int>(relayForeign, this.Page.User.Identity.Name);
        sinfo3.SetSetting<bool>(disableAuth);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(disableAuth, this.Page.User.Identity.Name);
    }

    #endregion

    #region "Events"

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Any argument other than "SaveCurrent1" is ignored.
        if (string.IsNullOrEmpty(e.Argument)) { return; }

        if (e.Argument == "SaveCurrent1")
        {
            SaveSMTPSecurity();
            // Reloading after the save shows either the newly stored values or the restored ones.
            SetData();
        }
    }

    #endregion

    #region "Save"
    private void SaveSMTPSecurity()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;
        if (cfg == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        #region Copy Original Values for restore
        TorlaNorSettingField<int> s1 = cfg.Settings.GetSettingField<int>("SMTP Security Relay External Mails For");
        TorlaNorSettingField<int> s2 = cfg.Settings.GetSettingField<int>("SMTP Security Relay Foreign Address");
        TorlaNorSettingField<bool> s3 = cfg.Settings.GetSettingField<bool>("SMTP Security Disable SMTP Auth");

        int sval1, sval2;
        bool sval3;

        // SettingValue, not EffectiveValue, is kept together with lock state, visibility and
        // locker name, so the catch block can put each field back as it was.
        sval1 = s1.SettingValue;
        sval2 = s2.SettingValue;
        sval3 = s3.SettingValue;

        bool[] locked = new bool[] { s1.Locked, s2.Locked, s3.Locked };
        bool[] visible = new bool[] { s1.Visible, s2.Visible, s3.Visible };
        string[] lockedby = new string[] { s1.LockedBy, s2.LockedBy, s3.LockedBy };
        #endregion

        try
        {
            int val1 = 0;
            int val2 = 0;
            #region Reading Controls

            // Rebuilds each bitmask with the same bits SetData reads; all three boxes checked
            // gives 7, none gives 0.
            if (this.chkls11_hiddeninp.Value == "checked")
            {
                val1 += 0x1;
            }

            if (this.chkls12_hiddeninp.Value == "checked")
            {
                val1 += 0x2;
            }

            if (this.chkls13_hiddeninp.Value == "checked")
            {
                val1 += 0x4;
            }

            if (this.chkls21_hiddeninp.Value == "checked")
            {
                val2 += 0x1;
            }

            if (this.chkls22_hiddeninp.Value == "checked")
            {
                val2 += 0x2;
            }

            if (this.chkls23_hiddeninp.Value == "checked")
            {
                val2 += 0x4;
            }
            #endregion


            // The last argument is the default used when the info control has its default option
            // checked: 3 for relay external, 0 for relay foreign, false for auth.
            ChangeSetting<int>(s1, this.sinfo1, val1, 3);
            ChangeSetting<int>(s2, this.sinfo2, val2, 0);
            ChangeSetting<bool>(s3, this.sinfo3, this.chk3_hiddeninp.Value == "checked", false);

            #region Save To DB
            // A false return is turned into an exception, so it takes the same restore path as any
            // other failure.
            bool svalue = cfg.Settings.Save();
            if (svalue)
            {
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
            #endregion
        }
        catch (Exception ex)
        {
            // RestoreSetting swallows its own errors, so a failed restore does not stop the others
            // or the error message.
            RestoreSetting<int>(s1, locked[0], visible[0], lockedby[0], sval1);
            RestoreSetting<int>(s2, locked[1], visible[1], lockedby[1], sval2);
            RestoreSetting<bool>(s3, locked[2], visible[2], lockedby[2], sval3);

            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }

    #endregion

    #region "Reusable functions"
    /// <summary>
    /// Applies the value in two passes around DoLocking. The first pass writes an unlocked setting
    /// before it may become locked. The second pass covers a setting that DoLocking has just
    /// unlocked. A setting that is locked both times gets only the locking change. With default
    /// checked, SetDefault(defval) is called; otherwise visibility is copied and the value is
    /// written only when OverridingOrInheriting is true.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) { s.SettingValue = val; }
                }
            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) { s.SettingValue = val; }
                }
            }
        }
        catch (Exception ex)
        {
            // The exception goes on to the catch in SaveSMTPSecurity, which restores all three
            // settings.
            throw ex;
        }
    }

    /// <summary>
    /// Compares the saved lock state with the current one. If the setting was locked and is now
    /// unlocked, it writes the value and visibility, then relocks under the original locker name.
    /// If the setting was unlocked and is now locked, it unlocks as the current user and writes the
    /// values only if the unlock took effect. If the setting was locked and is still locked,
    /// nothing changes.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            // The current user's name is used only for the unlock.
            string lockedyby_user = this.Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }


            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, lockedyby_user);
                // When the unlock succeeds, the block below also matches and writes the same
                // values again.
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // just reset
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch { }
    }
    #endregion
}
