/*
 * Admin page that shows and saves the BlackBerry direct sync configuration and its authorization
 * list, open only to system administrators. On the first request SetData copies effective values
 * from the config manager into text boxes and two setting-info controls. An AJAX request with
 * argument "SaveCurrent1" runs SaveBBDirectSync and then reloads the form. Saving first snapshots
 * values, lock and visibility state, then applies the form through ChangeSetting and persists it;
 * on any exception RestoreSetting puts the snapshot back and an error script is sent. Each helper
 * has a variant for the config group with its three nested fields and a generic single-value
 * variant.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_BBDirectSync : CommonPage
{
    protected void Page_Load(object sender, EventArgs e) 
    {
        TorlaNorUser.AccessLevel wapu = WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name);
        // Any level other than SystemAdmin is sent to logout; passing true ends the response
        // during the redirect.
        if (wapu != TorlaNorUser.AccessLevel.SystemAdmin) {
            Response.Redirect("~/Logout.aspx", true);
            return;
        }

        // The form is filled only on the first request, so values typed before a postback are
        // still in the boxes when the save handler reads them.
        if (!IsPostBack) {
            SetData();
        }
    }

    private void SetData()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        // Without a config manager the form is simply left empty.
        if (cm == null) 
        {
            return;
        }

        // The config setting holds a dictionary of nested setting fields keyed by name; the port
        // is one of those entries.
        TorlaNorSettingField<Dictionary<string, object>> s = cm.Settings.GetSettingField<Dictionary<string, object>>("Blackberry Config");
        TorlaNorSettingField<List<string>> bl = cm.Settings.GetSettingField<List<string>>("Blackberry Auth List");

        TorlaNorSettingField<ushort> f1 = s.EffectiveValue["Blackberry Port"] as TorlaNorSettingField<ushort>;
        // The LDAP port box shows only the first entry of the top-level "LDAP Server Port" list
        // and stays blank when that list is null or empty.
        TorlaNorSettingField<List<ushort>> f2 = cm.Settings.GetSettingField<List<ushort>>("LDAP Server Port");

        txtport.Text = f1.EffectiveValue.ToString();
        // The port box follows the lock state of the whole config group, not of the port field
        // itself.
        txtport.Enabled = !s.Locked;

        if (f2.EffectiveValue != null && f2.EffectiveValue.Count > 0) {
            txtldapport.Text = f2.EffectiveValue[0].ToString();
        }

        // The host box is always filled with the loopback address; on save this text is what goes
        // into the "Blackberry Host" field.
        txthostname.Text = "127.0.0.1";

        txtauthls.Text = WebAdmin_Setting.GetStringsByNewLine(bl.EffectiveValue);
        txtauthls.Enabled = !bl.Locked;

        sinfo1.SetSetting(s);
        sinfo1.EnableInheriting = false;
        // The lock control is enabled only when CanAccessLock allows it for the signed-in user;
        // inheriting is always off on this page.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(s, Page.User.Identity.Name);
        sdesc1.SetDescription(f1);

        sinfo2.SetSetting(bl);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(bl, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument)) {
            return;
        }

        // Other arguments are ignored. SetData runs after the save so the form shows the stored or
        // rolled-back state.
        if (e.Argument == "SaveCurrent1")
        { 
            SaveBBDirectSync();
            SetData(); 
        }
    }

    private void SaveBBDirectSync()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null) {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<Dictionary<string, object>> s = cm.Settings.GetSettingField<Dictionary<string, object>>("Blackberry Config");
        TorlaNorSettingField<ushort> f1 = s.EffectiveValue["Blackberry Port"] as TorlaNorSettingField<ushort>;
        TorlaNorSettingField<ushort> f2 = s.EffectiveValue["Blackberry LDAP Server Port"] as TorlaNorSettingField<ushort>;
        TorlaNorSettingField<string> f3 = s.EffectiveValue["Blackberry Host"] as TorlaNorSettingField<string>;

        TorlaNorSettingField<List<string>> bl = cm.Settings.GetSettingField<List<string>>("Blackberry Auth List");  

        // Raw SettingValue of the three nested fields is kept for rollback, not the effective
        // value.
        ushort tmp1 = f1.SettingValue;
        ushort tmp2 = f2.SettingValue;
        string tmp3 = f3.SettingValue;

        // The auth list entries are copied into a new list, so clearing SettingValue later cannot
        // change the snapshot.
        List<string> tmppath = new List<string>(bl.EffectiveValue.Count);

        // Index 0 holds the config group's state and index 1 the auth list's.
        bool[] locked = { s.Locked, bl.Locked };
        bool[] visible = { s.Visible, bl.Visible };
        string[] lockedby = { s.LockedBy, bl.LockedBy };

        try {
            tmppath.AddRange(bl.EffectiveValue);

            ChangeSetting(s, sinfo1, f1, f2, f3);

            // With default chosen, the stored auth list is emptied before ChangeSetting also
            // resets it to an empty list.
            if (sinfo2.DefaultChecked) {
                bl.SettingValue.Clear();
            }

            ChangeSetting(bl, sinfo2, WebAdmin_Setting.GetStringListByNewLine(txtauthls.Text), new List<string>());

            // A false result becomes an exception so that it takes the same rollback path as any
            // other failure.
            bool result = cm.Settings.SaveBlackberryDirectSync();
            if (result) {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex) {
            // The config group is restored before the auth list; the exception message is then
            // formatted and shown.
            RestoreSetting(s, locked[0], visible[0], lockedby[0], f1, f2, f3, tmp1, tmp2, tmp3);
            RestoreSetting(bl, locked[1], visible[1], lockedby[1], tmppath);

            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #region Private Function

    /// <summary>
    /// The apply step runs both before and after DoLocking: before, so changes land while the
    /// setting is still unlocked; after, so a setting that DoLocking has just unlocked also takes
    /// them. A setting that stays locked gets nothing. Convert.ToUInt16 throws on non-numeric or
    /// out-of-range text, for example "70000" gives an OverflowException, which reaches the
    /// caller's rollback.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, TorlaNorSettingField<ushort> s1, TorlaNorSettingField<ushort> s2, TorlaNorSettingField<string> s3)
    {
        try {
            if (!s.Locked) {
                if (sinfo.DefaultChecked) {
                    s.SetDefaultProperties();
                    s1.SetDefault(1389);
                    s2.SetDefault(0);
                    s3.SetDefault(null);

                }
                else {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) {
                        s1.SettingValue = Convert.ToUInt16(txtport.Text);
                        s2.SettingValue = Convert.ToUInt16(txtldapport.Text);
                        // An empty host box is stored as null rather than an empty string.
                        s3.SettingValue = string.IsNullOrEmpty(txthostname.Text) ? null : txthostname.Text;
                    }
                }
            }

            sinfo.DoLocking(s);
            if (!s.Locked) {
                if (sinfo.DefaultChecked) {
                    s.SetDefaultProperties();
                    s1.SetDefault(1389);
                    s2.SetDefault(0);
                    s3.SetDefault(null);

                }
                else {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) {
                        s1.SettingValue = Convert.ToUInt16(txtport.Text);
                        s2.SettingValue = Convert.ToUInt16(txtldapport.Text);
                        s3.SettingValue = string.IsNullOrEmpty(txthostname.Text) ? null : txthostname.Text;
                    }
                }
            }
        }
        catch (Exception e) {
            // The exception is rethrown so that SaveBBDirectSync performs the rollback.
            throw e;
        }

    }

    /// <summary>
    /// Same two-pass pattern as above, for a setting holding one value with its own default.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try {
            if (!s.Locked) {
                if (sinfo.DefaultChecked) {
                    s.SetDefault(defval);
                }
                else {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) {
                        s.SettingValue = val;
                    }
                }
            }

            sinfo.DoLocking(s);
            if (!s.Locked) {
                if (sinfo.DefaultChecked) {
                    s.SetDefault(defval);
                }
                else {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting) {
                        s.SettingValue = val;
                    }
                }
            }
        }
        catch (Exception e) {
            throw e;
        }
    }

    /// <summary>
    /// Three cases are handled. If the setting was locked and is now unlocked, values are restored
    /// and it is locked again under the original locker's name. If it was unlocked but is now
    /// locked, an unlock is tried as the current user and values are restored only if that worked.
    /// If it is unlocked at the end, the third block writes the values again. A setting that was
    /// locked and is still locked is left as it is.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, TorlaNorSettingField<ushort> s1, TorlaNorSettingField<ushort> s2, TorlaNorSettingField<string> s3, ushort tmp1, ushort tmp2, string tmp3)
    {
        try {
            string curUser = Page.User.Identity.Name;

            if (locked) {
                if (!s.Locked) {
                    s.Visible = visible;
                    s1.SettingValue = tmp1;
                    s2.SettingValue = tmp2;
                    s3.SettingValue = tmp3;

                    WebAdmin_Utility.Lock(s, lockedby);
                }
            }
            if (!locked) {
                if (s.Locked) {
                    WebAdmin_Utility.Unlock(s, curUser);
                    if(!s.Locked) {
                        s.Visible= visible;
                        s1.SettingValue = tmp1;
                        s2.SettingValue = tmp2;
                        s3.SettingValue = tmp3;
                    }
                }
            }
            if (!locked) {
                if (!s.Locked) {
                    s.Visible = visible;
                    s1.SettingValue = tmp1;
                    s2.SettingValue = tmp2;
                    s3.SettingValue = tmp3;
                }
            }
        }
        catch {}
    }

    /// <summary>
    /// Generic single-value counterpart of the restore above, with the same three lock cases and
    /// error swallowing.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try {
            string curUser = Page.User.Identity.Name;

            if (locked) {
                if (!s.Locked) {
                    s.Visible = visible;
                    s.SettingValue = tmp;

                    WebAdmin_Utility.Lock(s, lockedby);
                }
            }

            if (!locked) {
                if (s.Locked) {
                    WebAdmin_Utility.Unlock(s, curUser);
                    if(!s.Locked) {
                        s.Visible= visible;
                        s.SettingValue = tmp;
                    }
                }
            }
            if (!locked) {
                if (!s.Locked) {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
        }
        catch{}
    }

    #endregion

}
