/*
 * An administration page that shows and edits the autoreply settings held by the shared
 * configuration manager. On the first load, Page_Load lets only system admins in and calls
 * SetData, which copies each setting field's effective value and lock state into the page controls
 * and binds the setting-info controls sinfo1 to sinfo7. A save comes in as an AJAX request with
 * the argument "SaveCurrent1". SaveAutoreply then snapshots every field, pushes the control values
 * through ChangeSetting or ChangeSettingDateTime and saves. On any failure it rolls each field
 * back through RestoreSetting and reports the error by script. SetData runs again after every save
 * attempt, so the controls show what is now stored.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using System.Drawing;

public partial class WebAdmin_Setting_Autoreply : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any user below SystemAdmin level is sent to the logout page. Passing true ends the
        // response, so nothing after this runs for that request.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Filling the controls only on the first GET keeps postbacks from overwriting the values
        // the user posted before the save handler reads them.
        if (!IsPostBack)
        {
            RadioAutoReply.Attributes.Add("onclick", "CheckRadioAutoreply()");
            SetData();
        }
    }

    #region Populate Data To Controls
    /// <summary>
    /// Fetches each field by its name and shows its effective value. A locked field disables or
    /// restricts its control, so its value is visible but not editable.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager mncmanager = WebAdmin_Config.ConfigManager;
        // Without a config manager the controls keep their markup defaults and nothing else is
        // set.
        if (mncmanager == null) { return; }

        TorlaNorSettingField<byte> autoreply_enabled = mncmanager.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreply_reply_direct = mncmanager.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreply_frequency = mncmanager.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreply_subject = mncmanager.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreply_from = mncmanager.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreply_to = mncmanager.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreply_msg = mncmanager.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> autoreply_attachments = mncmanager.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // The stored byte is used directly as the radio index: 0, 1 and 2 select the first, second
        // and third item. Index 2 is the choice that makes the date pickers editable further down.
        RadioAutoReply.SelectedIndex = (int)autoreply_enabled.EffectiveValue;
        RadioAutoReply.Enabled = !autoreply_enabled.Locked;

        chkreplyoption1.Checked = autoreply_reply_direct.EffectiveValue;
        // The hidden input mirrors the checkbox as "checked" or null. SaveAutoreply reads this
        // hidden value rather than the checkbox, so the two must be set together.
        chkreplyoption1_hiddeninp.Value = chkreplyoption1.Checked ? "checked" : null;
        chkreplyoption1.Disabled = autoreply_reply_direct.Locked;
        lblchkreplyopt1.Disabled = autoreply_reply_direct.Locked;

        RadioAutoReplyFreq.SelectedIndex = (int)autoreply_frequency.EffectiveValue;
        RadioAutoReplyFreq.Enabled = !autoreply_frequency.Locked;

        txtsubject.Text = autoreply_subject.EffectiveValue;
        txtsubject.Enabled = !autoreply_subject.Locked;

        // A stored date is shown only when it lies strictly between the picker's MinDate and
        // MaxDate. A date equal to either bound, or outside them, leaves the picker with no new
        // selection.
        if (autoreply_from.EffectiveValue.Date > this.RadDatePicker1.MinDate
            && autoreply_from.EffectiveValue.Date < this.RadDatePicker1.MaxDate
            )
        {
            RadDatePicker1.SelectedDate = autoreply_from.EffectiveValue.Date;
        }

        if (autoreply_to.EffectiveValue.Date > this.RadDatePicker2.MinDate
            && autoreply_to.EffectiveValue.Date < this.RadDatePicker2.MaxDate
            )
        {
            RadDatePicker2.SelectedDate = autoreply_to.EffectiveValue.Date;
        }

        // An empty or null stored message leaves the editor content unchanged.
        if (!string.IsNullOrEmpty(autoreply_msg.EffectiveValue))
        {
            RadEditor1.Content = autoreply_msg.EffectiveValue;
        }
        // A locked message puts the editor in Preview mode only, so the text can be seen but not
        // changed.
        RadEditor1.EditModes = (autoreply_msg.Locked ? Telerik.Web.UI.EditModes.Preview : Telerik.Web.UI.EditModes.All);
        

        // The date inputs are editable, with a green background, only when the enabled choice is 2
        // and that date field is unlocked. Otherwise they are disabled and red. For example,
        // enabled = 2 with From unlocked and To locked gives a green picker 1 and a red, disabled
        // picker 2.
        if (autoreply_enabled.EffectiveValue == 2)
        {
            if (!autoreply_from.Locked && autoreply_enabled.EffectiveValue == 2)
            {
                RadDatePicker1.DateInput.Attributes.Remove("disabled");
                RadDatePicker1.BackColor = Color.Green;
            }
            else
            {
                RadDatePicker1.DateInput.Attributes["disabled"] = "true";
                RadDatePicker1.BackColor = Color.Red;
            }

            if (!autoreply_to.Locked && autoreply_enabled.EffectiveValue == 2)
            {
                RadDatePicker2.DateInput.Attributes.Remove("disabled");
                RadDatePicker2.BackColor = Color.Green;
            }
            else
            {
                RadDatePicker2.DateInput.Attributes["disabled"] = "true";
                RadDatePicker2.BackColor = Color.Red;
            }
        }
        else
        {
            RadDatePicker1.DateInput.Attributes["disabled"] = "true";
            RadDatePicker1.BackColor = Color.Red;

            RadDatePicker2.DateInput.Attributes["disabled"] = "true";
            RadDatePicker2.BackColor = Color.Red;
        }


        // Each info control is bound to its field with inheriting and apply turned off. The lock
        // option depends on whether the current user may lock that field.
        sinfo1.SetSetting<byte>(autoreply_enabled);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_enabled, Page.User.Identity.Name);

        sinfo2.SetSetting<bool>(autoreply_reply_direct);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_reply_direct, Page.User.Identity.Name);

        sinfo3.SetSetting<byte>(autoreply_frequency);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_frequency, Page.User.Identity.Name);

        sinfo4.SetSetting<string>(autoreply_subject);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_subject, Page.User.Identity.Name);

        sinfo5.SetSetting<DateTime>(autoreply_from);
        sinfo5.EnableInheriting = false;
        sinfo5.EnableApply = false;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_from, Page.User.Identity.Name);

        sinfo6.SetSetting<DateTime>(autoreply_to);
        sinfo6.EnableInheriting = false;
        sinfo6.EnableApply = false;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_to, Page.User.Identity.Name);

        sinfo7.SetSetting<string>(autoreply_msg);
        sinfo7.EnableInheriting = false;
        sinfo7.EnableApply = false;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock(autoreply_msg, Page.User.Identity.Name);

    }
    #endregion

    /// <summary>
    /// Only the argument "SaveCurrent1" acts; empty or other arguments are ignored. SetData
    /// afterwards reloads the controls from the manager, showing either the saved values or the
    /// restored ones.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;
        if (e.Argument == "SaveCurrent1")
        {
            SaveAutoreply();
            SetData();
        }
    }

    #region  Save Data From  Controls
    private void SaveAutoreply()
    {
        TorlaNorConfigManager mncmanager = WebAdmin_Config.ConfigManager;
        // When the configuration is missing, the error text is sent as a script call and nothing
        // is changed.
        if (mncmanager == null) { RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');"); return; }

        TorlaNorSettingField<byte> autoreply_enabled = mncmanager.Settings.GetSettingField<byte>("Autoreply Enabled");
        TorlaNorSettingField<bool> autoreply_reply_direct = mncmanager.Settings.GetSettingField<bool>("Autoreply Reply Direct");
        TorlaNorSettingField<byte> autoreply_frequency = mncmanager.Settings.GetSettingField<byte>("Autoreply Frequency");
        TorlaNorSettingField<string> autoreply_subject = mncmanager.Settings.GetSettingField<string>("Autoreply Subject");
        TorlaNorSettingField<DateTime> autoreply_from = mncmanager.Settings.GetSettingField<DateTime>("Autoreply From");
        TorlaNorSettingField<DateTime> autoreply_to = mncmanager.Settings.GetSettingField<DateTime>("Autoreply To");
        TorlaNorSettingField<string> autoreply_msg = mncmanager.Settings.GetSettingField<string>("Autoreply Msg");
        TorlaNorSettingField<List<string>> autoreply_attachments = mncmanager.Settings.GetSettingField<List<string>>("Autoreply Attachments");

        // The raw SettingValue of each field is captured, not the effective value, so the catch
        // block can write back exactly what was set before this save.
        byte tmp_autoreply_enabled = autoreply_enabled.SettingValue;
        bool tmp_autoreply_reply_direct = autoreply_reply_direct.SettingValue;
        byte tmp_autoreply_frequency = autoreply_frequency.SettingValue;
        string tmp_autoreply_subject = autoreply_subject.SettingValue;
        DateTime tmp_autoreply_from = autoreply_from.SettingValue;
        DateTime tmp_autoreply_to = autoreply_to.SettingValue;
        string tmp_autoreply_msg = autoreply_msg.SettingValue;

        // The three arrays share one order, with index 0 to 6 matching sinfo1 to sinfo7, and
        // RestoreSetting relies on that order.
        bool[] locked = { 
                             autoreply_enabled.Locked, 
                             autoreply_reply_direct.Locked, 
                             autoreply_frequency.Locked, 
                             autoreply_subject.Locked, 
                             autoreply_from.Locked, 
                             autoreply_to.Locked, 
                             autoreply_msg.Locked
                          };

        bool[] visibles = { 
                               autoreply_enabled.Visible,
                               autoreply_reply_direct.Visible,
                               autoreply_frequency.Visible,
                               autoreply_subject.Visible,
                               autoreply_from.Visible,
                               autoreply_to.Visible,
                               autoreply_msg.Visible
                          };

        string[] lockedby = { 
                                autoreply_enabled.LockedBy, 
                                autoreply_reply_direct.LockedBy, 
                                autoreply_frequency.LockedBy, 
                                autoreply_subject.LockedBy, 
                                autoreply_from.LockedBy, 
                                autoreply_to.LockedBy, 
                                autoreply_msg.LockedBy
                            };

        try
        {
            // The last argument is the default applied when the info control's default box is
            // checked: 0 for enabled, false for direct reply, 1 for frequency and empty for
            // subject. If no radio item is selected, SelectedIndex is -1 and Convert.ToByte throws
            // OverflowException, which sends the save into the restore path.
            ChangeSetting<byte>(autoreply_enabled, sinfo1, Convert.ToByte(RadioAutoReply.SelectedIndex), 0);
            // The hidden input is true only when it holds exactly "checked".
            ChangeSetting<bool>(autoreply_reply_direct, sinfo2, (chkreplyoption1_hiddeninp.Value == "checked" ? true : false), false);
            ChangeSetting<byte>(autoreply_frequency, sinfo3, Convert.ToByte(RadioAutoReplyFreq.SelectedIndex), 1);
            ChangeSetting<string>(autoreply_subject, sinfo4,  txtsubject.Text , string.Empty);
            // The pickers' nullable dates are passed as they are; ChangeSettingDateTime decides
            // whether an empty or unused date is written.
            ChangeSettingDateTime(autoreply_from, sinfo5, RadDatePicker1.SelectedDate);
            ChangeSettingDateTime(autoreply_to, sinfo6, RadDatePicker2.SelectedDate);
            ChangeSetting<string>(autoreply_msg, sinfo7, RadEditor1.Content, string.Empty);

            // A false result from Save is turned into an exception, so a failed save and a thrown
            // error both reach the same restore code.
            bool result = mncmanager.Settings.Save();

            if (result)
            {
                // The success text is also shown through the page's ShowError script function.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }

        }
        catch (Exception ex)
        {
            // Each field is restored from its snapshot slot. Restoration runs for every field,
            // whichever change failed.
            RestoreSetting<byte>(autoreply_enabled, locked[0], visibles[0], lockedby[0], tmp_autoreply_enabled);
            RestoreSetting<bool>(autoreply_reply_direct, locked[1], visibles[1], lockedby[1], tmp_autoreply_reply_direct);
            RestoreSetting<byte>(autoreply_frequency, locked[2], visibles[2], lockedby[2], tmp_autoreply_frequency);
            RestoreSetting<string>(autoreply_subject, locked[3], visibles[3], lockedby[3], tmp_autoreply_subject);
            RestoreSetting<DateTime>(autoreply_from, locked[4], visibles[4], lockedby[4], tmp_autoreply_from);
            RestoreSetting<DateTime>(autoreply_to, locked[5], visibles[5], lockedby[5], tmp_autoreply_to);
            RestoreSetting<string>(autoreply_msg, locked[6], visibles[6], lockedby[6], tmp_autoreply_msg);


            // FormatMessage is applied to the exception text before it is placed inside the
            // double-quoted script argument.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// The same write block runs before and after DoLocking, so a value is applied whichever lock
    /// state the field is in at the time. If the info control unlocks a locked field, only the
    /// second pass writes. If it locks an unlocked field, only the first pass writes, before the
    /// lock. If the field stays unlocked, both passes write the same values. With the default box
    /// checked, only SetDefault runs. Otherwise visibility is always copied, but the value only
    /// when the field is overriding or inheriting.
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
            throw ex;
        }
    }

    /// <summary>
    /// This follows the same two-pass pattern as ChangeSetting, with default(DateTime) as the
    /// default. A date is written only when the enabled radio is at index 2 and the picker has a
    /// date. Any other choice, or an empty picker, leaves the stored date unchanged, though
    /// visibility is still updated.
    /// </summary>
    private void ChangeSettingDateTime(TorlaNorSettingField<DateTime> s, WebAdmin_Control_SettingInfo sinfo, DateTime? val)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(default(DateTime));
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && RadioAutoReply.SelectedIndex == 2 && val.HasValue)
                    {
                        s.SettingValue = val.Value;
                    }
                }
            }

            sinfo.DoLocking(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(default(DateTime));
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && RadioAutoReply.SelectedIndex == 2 && val.HasValue)
                    {
                        s.SettingValue = val.Value;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Compares the snapshot lock state with the current one. If the field was locked and is now
    /// unlocked, the old visibility and value are written back and the field is relocked under the
    /// original owner. If it was unlocked and is now locked, it is unlocked as the current user,
    /// and the old values are written only if that unlock took effect. If it was unlocked and still
    /// is, the old values are written. A field locked both before and now is left as it is.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string username = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);

                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // After a successful unlock in the previous branch this condition also holds, so the
            // same values are written a second time.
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
