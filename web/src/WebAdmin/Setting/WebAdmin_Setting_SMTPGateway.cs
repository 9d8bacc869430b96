/*
 * Admin page for two SMTP gateway verification settings: a verify-method index shown in
 * DropDownVerify and a user list shown in txtuserls, one entry per line. Page_Load turns away
 * anyone who is not a system administrator, then on first load fills the combobox and calls
 * SetData to copy effective values and lock state into the controls. An Ajax request with argument
 * "SaveCurrent1" runs SaveSMTPGateway, which snapshots both fields, applies the edits through
 * ChangeSetting and saves. If anything throws, it rolls the fields back with RestoreSetting, and
 * SetData then redraws the form.
 */
using System;
using System.Collections.Generic;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_SMTPGateway : CommonPage
{
	protected void Page_Load(object sender, EventArgs e)
    {
        // Redirect with true ends the response, so no other code on the page runs for other users.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // This page can only be accessed by site administrator
            Response.Redirect("~/Logout.aspx", true);
        }
        // Only on the first load; postbacks keep the user's edits in the controls.
        if (!IsPostBack)
        {
            // Load combobox elements
            WebAdmin_Setting.LoadVerifyUsing(this.DropDownVerify);

            SetData();
        }
    }

    private void SetData()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager != null)
        {
            // These keys must match the ones read in SaveSMTPGateway.
            TorlaNorSettingField<byte> field0 = manager.Settings.GetSettingField<byte>("SMTP Gateway Verify Using");
            TorlaNorSettingField<List<string>> field1 = manager.Settings.GetSettingField<List<string>>("SMTP Gateway Verify User List");

            // Data Tab
            this.DropDownVerify.SelectedIndex = field0.EffectiveValue;
            // A locked field is shown but cannot be edited.
            this.DropDownVerify.Enabled = !field0.Locked;
            // Each list entry goes on its own line; GetStringListByNewLine splits the text back
            // into a list on save.
            this.txtuserls.Text = WebAdmin_Setting.GetStringsByNewLine(field1.EffectiveValue);
            this.txtuserls.Enabled = !field1.Locked;

            // Setting info
            sinfo1.SetSetting<byte>(field0);
            // Inheriting and apply are turned off for both settings on this page.
            sinfo1.EnableInheriting = false;
            sinfo1.EnableApply = false;
            sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(field0, Page.User.Identity.Name);

            sinfo2.SetSetting<List<string>>(field1);
            sinfo2.EnableInheriting = false;
            sinfo2.EnableApply = false;
            sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(field1, Page.User.Identity.Name);
        }
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // Any argument other than "SaveCurrent1" is ignored.
        if (string.IsNullOrEmpty(e.Argument)) return;

        if (e.Argument == "SaveCurrent1")
        {
            this.SaveSMTPGateway();
            // Reloads the controls so they show the saved or rolled-back state.
            this.SetData();
        }
    }

    private void SaveSMTPGateway()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<byte> field0 = manager.Settings.GetSettingField<byte>("SMTP Gateway Verify Using");
        TorlaNorSettingField<List<string>> field1 = manager.Settings.GetSettingField<List<string>>("SMTP Gateway Verify User List");        

        byte tmp0 = field0.SettingValue;
        // A separate copy is needed because field1.SettingValue can be cleared in place further
        // down. tmp0 is a byte, so it is already a copy.
        List<string> tmp1 = new List<string>(field1.SettingValue.Count);
        // Index 0 holds field0 and index 1 holds field1, matching the RestoreSetting calls.
        bool[] locked = new bool[2] { field0.Locked, field1.Locked };
        bool[] visible = new bool[2] { field0.Visible, field1.Visible };
        String[] lockedby = new String[2] { field0.LockedBy, field1.LockedBy };

        try
        {
            // Backup
            tmp1.AddRange(field1.SettingValue);

            // Data Tab
            this.ChangeSetting<byte>(field0, this.sinfo1, Convert.ToByte(DropDownVerify.SelectedIndex), 0);

            // Empties the current list in place before SetDefault runs.
            if (this.sinfo2.DefaultChecked) field1.SettingValue.Clear();
            this.ChangeSetting<List<string>>(field1, this.sinfo2, WebAdmin_Setting.GetStringListByNewLine(txtuserls.Text), new List<string>());

            // Save
            bool ok = manager.Settings.Save();
            if (ok)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A failed save goes through the same catch block, so it is rolled back too.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            this.RestoreSetting<byte>(field0, locked[0], visible[0], lockedby[0], tmp0);
            this.RestoreSetting<List<string>>(field1, locked[1], visible[1], lockedby[1], tmp1);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Applies the edit before and after DoLocking. A field that is unlocked in this request gets
    /// the new value in the second block, and a field that becomes locked keeps the value written
    /// before locking. Example: for a locked field the user unlocks, the first block is skipped,
    /// DoLocking unlocks it, and the second block writes val.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    // Restore to default settings
                    s.SetDefault(defval);
                }
                else
                {
                    // Visibility
                    s.Visible = sinfo.visible;

                    // Value
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)
            {
                // Change it back if it's not locked after the action
                if (sinfo.DefaultChecked)
                {
                    // Restore to default settings
                    s.SetDefault(defval);
                }
                else
                {
                    // Visibility
                    s.Visible = sinfo.visible;

                    // Value
                    if (sinfo.OverridingOrInheriting) s.SettingValue = val;
                }
            }
        }
        catch (Exception ex)
        {
            // Rethrows to SaveSMTPGateway, whose catch block does the rollback.
            throw ex;
        }
    }

    /// <summary>
    /// Compares the lock state from before the save with the current one. If the field was locked
    /// and is now unlocked, it restores the value and relocks it with the original owner. If it was
    /// unlocked and is now locked, it unlocks as the current user and restores only if the unlock
    /// took effect. If it is unlocked in both states, it restores the value. If it is locked in
    /// both, it does nothing.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string name = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, name);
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
        catch {}
    }
}
