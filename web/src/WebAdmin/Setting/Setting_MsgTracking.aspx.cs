/*
 * Shows and saves the message tracking settings on a system-admin page. Eight setting fields are
 * read by name from the shared config manager and bound to checkboxes, text boxes, three style
 * radio buttons and eight setting-info controls. An AJAX request with the argument "SaveCurrent1"
 * writes the posted values through ChangeSetting and saves the config. If any step throws or the
 * save returns false, RestoreSetting puts back each field's value, visibility and lock. SetData
 * then reloads the controls from the config.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_MsgTracking : CommonPage
{
    /// <summary>
    /// Any user below SystemAdmin is sent to the logout page; passing true ends the response, so
    /// nothing below runs for them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Controls are filled only on the first load. On postbacks, including the AJAX save, the
        // posted control state is kept until SetData runs again after a save.
        if (!IsPostBack)
        {
            opt1.Attributes.Add("onclick", "CheckTrackStyle()");
            opt2.Attributes.Add("onclick", "CheckTrackStyle()");
            opt3.Attributes.Add("onclick", "CheckTrackStyle()");

            SetData();
        }
    }

    /// <summary>
    /// Copies each field's EffectiveValue into its control and disables the control when the field
    /// is Locked. If no config manager is available it returns and leaves the controls as they are.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
        if (config == null) return;

        TorlaNorSettingField<bool> enabledField = config.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<string> trackToField = config.Settings.GetSettingField<string>("Msg Tracking Track To");
        TorlaNorSettingField<bool> incomingInternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> incomingExternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> outcomingInternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> outcomingExternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> trackingStyleField = config.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<string> trackingFolderField = config.Settings.GetSettingField<string>("Msg Tracking Custom Folder");

        chken.Checked = enabledField.EffectiveValue;
        // The hidden input holds "checked" or null. On save the checkbox state is read from this
        // hidden value, compared exactly with "checked", and not from chken.Checked, so both must
        // agree.
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        chken.Disabled = enabledField.Locked;
        lblchken.Disabled = enabledField.Locked;
        
        txtsend.Text = trackToField.EffectiveValue;
        txtsend.Enabled = !trackToField.Locked;

        chkinint.Checked = incomingInternalField.EffectiveValue;
        chkinint_hiddeninp.Value = chkinint.Checked ? "checked" : null;
        chkinint.Disabled = incomingInternalField.Locked;
        lblchkinint.Disabled = incomingInternalField.Locked;

        chkinext.Checked = incomingExternalField.EffectiveValue;
        chkinext_hiddeninp.Value = chkinext.Checked ? "checked" : null;
        chkinext.Disabled = incomingExternalField.Locked;
        lblchkinext.Disabled = incomingExternalField.Locked;

        chkoutint.Checked = outcomingInternalField.EffectiveValue;
        chkoutint_hiddeninp.Value = chkoutint.Checked ? "checked" : null;
        chkoutint.Disabled = outcomingInternalField.Locked;
        lblchkoutint.Disabled = outcomingInternalField.Locked;

        chkoutext.Checked = outcomingExternalField.EffectiveValue;
        chkoutext_hiddeninp.Value = chkoutext.Checked ? "checked" : null;
        chkoutext.Disabled = outcomingExternalField.Locked;
        lblchkoutext.Disabled = outcomingExternalField.Locked;

        // Style 0, 1 and 2 select opt1, opt2 and opt3. Any other stored value leaves the radio
        // buttons as they already were.
        switch (trackingStyleField.EffectiveValue)
        {
            case 0:
                opt2.Checked = false;
                opt3.Checked = false;
                opt1.Checked = true;
                break;
            case 1:
                opt1.Checked = false;
                opt3.Checked = false;
                opt2.Checked = true;
                break;
            case 2:
                opt1.Checked = false;
                opt2.Checked = false;
                opt3.Checked = true;
                break;
        }

        opt1.Enabled = !trackingStyleField.Locked;
        lblopt1.Disabled = trackingStyleField.Locked;

        opt2.Enabled = !trackingStyleField.Locked;
        lblopt2.Disabled = trackingStyleField.Locked;

        opt3.Enabled = !trackingStyleField.Locked;
        lblopt3.Disabled = trackingStyleField.Locked;

        // The Enabled value set just below is replaced by the style check after it. The folder box
        // can be edited only when the style is 2 and the folder field is not locked. For example,
        // style 1 with an unlocked folder field still disables the box.
        txtfolder.Text = trackingFolderField.EffectiveValue;
        txtfolder.Enabled = !trackingFolderField.Locked;

        // Setting of folder
        if (trackingStyleField.EffectiveValue == 2)
        {
            if (trackingFolderField.Locked)
            {
                txtfolder.Enabled = false;
            }
            else
            {
                txtfolder.Enabled = true;
            }
        }
        else
        {
            txtfolder.Enabled = false;
        }

        // Each setting-info control gets its field with inheriting and apply turned off. Its lock
        // option is offered only when CanAccessLock allows the current user to lock that field.
        sinfo1.SetSetting<bool>(enabledField);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabledField, Page.User.Identity.Name);

        sinfo2.SetSetting<string>(trackToField);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>(trackToField, Page.User.Identity.Name);
        
        sinfo3.SetSetting<bool>(incomingInternalField);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(incomingInternalField, Page.User.Identity.Name);

        sinfo4.SetSetting<bool>(incomingExternalField);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(incomingExternalField, Page.User.Identity.Name);

        sinfo5.SetSetting<bool>(outcomingInternalField);
        sinfo5.EnableInheriting = false;
        sinfo5.EnableApply = false;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(outcomingInternalField, Page.User.Identity.Name);

        sinfo6.SetSetting<bool>(outcomingExternalField);
        sinfo6.EnableInheriting = false;
        sinfo6.EnableApply = false;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(outcomingExternalField, Page.User.Identity.Name);

        sinfo7.SetSetting<byte>(trackingStyleField);
        sinfo7.EnableInheriting = false;
        sinfo7.EnableApply = false;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(trackingStyleField, Page.User.Identity.Name);

        sinfo8.SetSetting<string>(trackingFolderField);
        sinfo8.EnableInheriting = false;
        sinfo8.EnableApply = false;
        sinfo8.EnableLock = WebAdmin_Utility.CanAccessLock<string>(trackingFolderField, Page.User.Identity.Name);
    }

    /// <summary>
    /// An empty argument or any value other than "SaveCurrent1" is ignored. After a save, SetData
    /// re-reads the config so the page shows what was stored, or what was restored after a failure.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) return;

        if (e.Argument == "SaveCurrent1")
        {
            // Save message tracking settings
            SaveMessageTracking();
			
            // Set data back
            SetData();
        }
    }

    /// <summary>
    /// Writes the posted values into the eight fields and saves the config. It reports the result
    /// to the browser through ShowError scripts added to the AJAX response.
    /// </summary>
    private void SaveMessageTracking()
    {
        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
        // Without a config manager an error script is sent and no field is touched.
        if (config == null)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError('{0}');", Resources.Translation.ExceptionConfigureNotFound));
            return;
        }

        TorlaNorSettingField<bool> enabledField = config.Settings.GetSettingField<bool>("Msg Tracking Enabled");
        TorlaNorSettingField<string> trackToField = config.Settings.GetSettingField<string>("Msg Tracking Track To");
        TorlaNorSettingField<bool> incomingInternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Incoming Internal");
        TorlaNorSettingField<bool> incomingExternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Incoming External");
        TorlaNorSettingField<bool> outcomingInternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming Internal");
        TorlaNorSettingField<bool> outcomingExternalField = config.Settings.GetSettingField<bool>("Msg Tracking Track Outcoming External");
        TorlaNorSettingField<byte> trackingStyleField = config.Settings.GetSettingField<byte>("Msg Tracking Style");
        TorlaNorSettingField<string> trackingFolderField = config.Settings.GetSettingField<string>("Msg Tracking Custom Folder");

        // Get current values for restoring in any failure.
        bool originalEnabled = enabledField.SettingValue;
        // SettingValue is captured here rather than EffectiveValue, because SettingValue is the
        // value RestoreSetting writes back.
        string originalTrackTo = trackToField.SettingValue;
        bool originalIncomingInternal = incomingInternalField.SettingValue;
        bool originalIncomingExternal = incomingExternalField.SettingValue;
        bool originalOutcomingInternal = outcomingInternalField.SettingValue;
        bool originalOutcomingExternal = outcomingExternalField.SettingValue;
        byte originalTrackingStyle = trackingStyleField.SettingValue;
        string originalTrackingFolder = trackingFolderField.SettingValue;

        // Get settings for restoring if we have not permission to modify
        bool[] original_locked = { enabledField.Locked, trackToField.Locked, 
                                   incomingInternalField.Locked, incomingExternalField.Locked, 
                                   outcomingInternalField.Locked, outcomingExternalField.Locked,
                                   trackingStyleField.Locked, trackingFolderField.Locked };
        // The lock, visibility and locked-by arrays use the same index order as the RestoreSetting
        // calls in the catch block: 0 is enabled, 7 is the custom folder.
        bool[] original_visible = { enabledField.Visible, trackToField.Visible, 
                                   incomingInternalField.Visible, incomingExternalField.Visible, 
                                   outcomingInternalField.Visible, outcomingExternalField.Visible, 
                                   trackingStyleField.Visible, trackingFolderField.Visible };
        string[] original_lockedby = { enabledField.LockedBy, trackToField.LockedBy, 
                                   incomingInternalField.LockedBy, incomingExternalField.LockedBy, 
                                   outcomingInternalField.LockedBy, outcomingExternalField.LockedBy, 
                                   trackingStyleField.LockedBy, trackingFolderField.LockedBy };
        // The last argument of each ChangeSetting call is the default used when the user picks
        // default. Enabled defaults to false, the track-to address and folder to an empty string,
        // the four direction flags to true, and the style to 1.
        try
        {
            // Setting modification
            ChangeSetting<bool>(enabledField, sinfo1, chken_hiddeninp.Value == "checked", false);
            ChangeSetting<string>(trackToField, sinfo2, txtsend.Text, "");
            ChangeSetting<bool>(incomingInternalField, sinfo3, chkinint_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(incomingExternalField, sinfo4, chkinext_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(outcomingInternalField, sinfo5, chkoutint_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(outcomingExternalField, sinfo6, chkoutext_hiddeninp.Value == "checked", true);

            // The style starts from the current effective value, so it is kept if no radio button
            // is checked. Otherwise the first checked button wins in the order opt1, opt2, opt3.
            // For example, with nothing checked and an effective value of 2, the style stays 2.
            byte style = trackingStyleField.EffectiveValue;
            if (opt1.Checked)
            {
                style = 0;
            }
            else if (opt2.Checked)
            {
                style = 1;
            }
            else if (opt3.Checked)
            {
                style = 2;
            }

            ChangeSetting<byte>(trackingStyleField, sinfo7, style, 1);
            ChangeSetting<string>(trackingFolderField, sinfo8, txtfolder.Text, "");

            // And save configuration
            bool saveret = config.Settings.Save();

            // A false result from Save is turned into an exception so that the catch block rolls
            // back the fields, just as for any other failure.
            if (saveret)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }        
        }
        catch (Exception ex)
        {
            // The catch block rolls back the in-memory fields one by one and does not call Save
            // again. A field restored here reaches the page only through the SetData call that
            // follows.
            RestoreSetting<bool>(enabledField, original_locked[0], original_visible[0], original_lockedby[0], originalEnabled);
            RestoreSetting<string>(trackToField, original_locked[1], original_visible[1], original_lockedby[1], originalTrackTo);
            RestoreSetting<bool>(incomingInternalField, original_locked[2], original_visible[2], original_lockedby[2], originalIncomingInternal);
            RestoreSetting<bool>(incomingExternalField, original_locked[3], original_visible[3], original_lockedby[3], originalIncomingExternal);
            RestoreSetting<bool>(outcomingInternalField, original_locked[4], original_visible[4], original_lockedby[4], originalOutcomingInternal);
            RestoreSetting<bool>(outcomingExternalField, original_locked[5], original_visible[5], original_lockedby[5], originalOutcomingExternal);
            RestoreSetting<byte>(trackingStyleField, original_locked[6], original_visible[6], original_lockedby[6], originalTrackingStyle);
            RestoreSetting<string>(trackingFolderField, original_locked[7], original_visible[7], original_lockedby[7], originalTrackingFolder);

            // The exception text goes through FormatMessage before it is placed inside the
            // double-quoted script string.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Applies the posted value both before and after DoLocking, so it works whichever way the lock
    /// changes. If the field starts unlocked and the user locks it, the first pass stores the value
    /// before the lock takes hold. If it starts locked and the user unlocks it, only the second
    /// pass writes. When DefaultChecked is set, SetDefault(defval) replaces writing the value.
    /// Otherwise Visible is always copied, but the value is written only while
    /// OverridingOrInheriting is true.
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
            // Any exception is rethrown to SaveMessageTracking, whose catch restores all eight
            // fields.
            throw ex;
        }
    }

    /// <summary>
    /// Compares the lock state from before the save with the current one. If the field was locked
    /// but is now unlocked, it writes back the value and visibility and re-locks it under the
    /// original LockedBy. If it was unlocked but is now locked, it unlocks as the current user and
    /// restores only if that unlock took effect. If the field is locked both before and after,
    /// nothing is changed.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string currentuser = Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, currentuser);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // This also runs right after a successful unlock above, so the same value is written a
            // second time with no further effect. Exceptions are swallowed so the remaining fields
            // can still be restored.
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }
}
