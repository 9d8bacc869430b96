/*
 * Lets system administrators view and edit six general string settings held by the shared config
 * manager: admin password, default domain, HTTP proxy host and port, host name and webmail
 * address. Page_Load turns away anyone below SystemAdmin, and on the first request SetData fills
 * the text boxes and the six sinfo controls from the setting fields. A save arrives as the AJAX
 * argument "SaveCurrent1", which validates the "gu" group, runs SaveGeneral and then SetData
 * again. SaveGeneral snapshots every field, applies the edits through ChangeAdminPassword and
 * ChangeSetting, and calls Save; any exception rolls the fields back through RestoreSetting and
 * shows the message in the client ShowError script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_General : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, including postbacks and AJAX callbacks; the true argument
        // ends the response, so a non-admin never reaches SetData or the save handler.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Only the first request loads values, so on postbacks the controls keep what the user
        // typed and SaveGeneral reads those edits instead of reloaded values.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        // With no config manager, the controls are left as the markup declares them.
        if (mgr == null)
        {
            return;
        }
        TorlaNorSettingField<System.String> w = mgr.Settings.GetSettingField<System.String>("Misc Admin Password");
        TorlaNorSettingField<System.String> x = mgr.Settings.GetSettingField<System.String>("Misc Default Domain");
        TorlaNorSettingField<System.String> y = mgr.Settings.GetSettingField<System.String>("Misc Http Proxy Host");
        TorlaNorSettingField<System.String> z = mgr.Settings.GetSettingField<System.String>("Misc Http Proxy Port");
        TorlaNorSettingField<System.String> aa = mgr.Settings.GetSettingField<System.String>("Misc Host Name");
        TorlaNorSettingField<System.String> ab = mgr.Settings.GetSettingField<System.String>("Misc Webmail Address");

        // The real password is never sent to the page; both boxes get a fixed mask, which
        // ChangeAdminPassword treats as "unchanged" when it comes back.
        txtpwd.Attributes["value"] = "**********";
        txtpwd.Text = "**********";
        // A locked field gets read-only inputs; both password boxes follow the lock on the single
        // admin password field.
        txtpwd.Enabled = !w.Locked;
        txtcpwd.Attributes["value"] = "**********";
        txtcpwd.Text = "**********";
        txtcpwd.Enabled = !w.Locked;
        cbdom.Text = x.EffectiveValue;
        cbdom.Enabled = !x.Locked;
        txthphost.Text = y.EffectiveValue;
        txthphost.Enabled = !y.Locked;
        txthpport.Text = z.EffectiveValue;
        txthpport.Enabled = !z.Locked;
        txthostname.Text = aa.EffectiveValue;
        txthostname.Enabled = !aa.Locked;
        txtwebmailurl.Text = ab.EffectiveValue;
        txtwebmailurl.Enabled = !ab.Locked;

        // Each sinfo control is bound to its field with inheriting and apply turned off; the lock
        // option is offered only when CanAccessLock allows it for the current user.
        sinfo1.SetSetting<string>(w);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<string>(w, Page.User.Identity.Name);

        sinfo2.SetSetting<string>(x);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>(x, Page.User.Identity.Name);

        sinfo3.SetSetting<string>(y);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<string>(y, Page.User.Identity.Name);

        sinfo4.SetSetting<string>(z);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<string>(z, Page.User.Identity.Name);

        sinfo5.SetSetting<string>(aa);
        sinfo5.EnableInheriting = false;
        sinfo5.EnableApply = false;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<string>(aa, Page.User.Identity.Name);

        sinfo6.SetSetting<string>(ab);
        sinfo6.EnableInheriting = false;
        sinfo6.EnableApply = false;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<string>(ab, Page.User.Identity.Name);
    }

    #region AJAX

    /// <summary>
    /// An empty argument or any argument other than "SaveCurrent1" is ignored.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        if (e.Argument == "SaveCurrent1")
        {
            // Only validators in the "gu" group run; if one fails, nothing is saved and the posted
            // values stay on screen.
            Validate("gu");
            if (!IsValid)
            {
                return;
            }
            SaveGeneral();
            // Reloading after the save puts the mask back in the password boxes and refreshes the
            // enabled state from the new locks.
            SetData();
        }
    }

    #endregion



    private void SaveGeneral()
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        
        // The empty-password checks are skipped when sinfo1 is set to default, because the typed
        // password is not used in that case.
        if (!sinfo1.DefaultChecked)
        {
            if (String.IsNullOrEmpty(txtpwd.Text))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionPasswordRequired + "');");
                return;
            }

            if (String.IsNullOrEmpty(txtcpwd.Text))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionPasswordConfirmRequired + "');");
                return;
            }
        }

        // A missing manager is reported before any field is read, so there is nothing to snapshot
        // or roll back.
        if (mgr == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<System.String> r1 = mgr.Settings.GetSettingField<System.String>("Misc Admin Password");
        TorlaNorSettingField<System.String> r2 = mgr.Settings.GetSettingField<System.String>("Misc Default Domain");
        TorlaNorSettingField<System.String> r3 = mgr.Settings.GetSettingField<System.String>("Misc Http Proxy Host");
        TorlaNorSettingField<System.String> r4 = mgr.Settings.GetSettingField<System.String>("Misc Http Proxy Port");
        TorlaNorSettingField<System.String> r5 = mgr.Settings.GetSettingField<System.String>("Misc Host Name");
        TorlaNorSettingField<System.String> r6 = mgr.Settings.GetSettingField<System.String>("Misc Webmail Address");

        #region set temporary value
        // Values, lock flags, visibility and lock owners are captured before any change, so the
        // catch block can put all six fields back as they were.
        System.String r1set = r1.SettingValue;
        System.String r2set = r2.SettingValue;
        System.String r3set = r3.SettingValue;
        System.String r4set = r4.SettingValue;
        System.String r5set = r5.SettingValue;
        System.String r6set = r6.SettingValue;

        bool[] r1slocked = new bool[]{
            r1.Locked
        };
        bool[] r1svisible = new bool[]{
            r1.Visible
        };
        string[] r1slockedby = new string[]{
            r1.LockedBy
        };

        bool[] r2slocked = new bool[]{
            r2.Locked
        };
        bool[] r2svisible = new bool[]{
            r2.Visible
        };
        string[] r2slockedby = new string[]{
            r2.LockedBy
        };

        bool[] r3slocked = new bool[]{
            r3.Locked
        };
        bool[] r3svisible = new bool[]{
            r3.Visible
        };
        string[] r3slockedby = new string[]{
            r3.LockedBy
        };

        bool[] r4slocked = new bool[]{
            r4.Locked
        };
        bool[] r4svisible = new bool[]{
            r4.Visible
        };
        string[] r4slockedby = new string[]{
            r4.LockedBy
        };

        bool[] r5slocked = new bool[]{
            r5.Locked
        };
        bool[] r5svisible = new bool[]{
            r5.Visible
        };
        string[] r5slockedby = new string[]{
            r5.LockedBy
        };

        bool[] r6slocked = new bool[]{
            r6.Locked
        };
        bool[] r6svisible = new bool[]{
            r6.Visible
        };
        string[] r6slockedby = new string[]{
            r6.LockedBy
        };
        #endregion

        try
        {
            string str1 = txtpwd.Text;
            string str2 = cbdom.Text;
            string str3 = txthphost.Text;
            string str4 = txthpport.Text;
            string str5 = txthostname.Text;
            string str6 = txtwebmailurl.Text;

            // The password is applied first; if it throws, the later settings are left untouched,
            // yet the catch still restores all six fields.
            this.ChangeAdminPassword(mgr, r1, sinfo1, str1, null);
            this.ChangeSetting<System.String>(r2, sinfo2, str2, null);
            this.ChangeSetting<System.String>(r3, sinfo3, str3, null);
            this.ChangeSetting<System.String>(r4, sinfo4, str4, null);
            this.ChangeSetting<System.String>(r5, sinfo5, str5, null);
            this.ChangeSetting<System.String>(r6, sinfo6, str6, null);

            // A false result from Save becomes an exception, so a failed save takes the same
            // rollback path as a failed change.
            bool flag = mgr.Settings.Save();
            if (flag)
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
            // Rollback only resets the in-memory fields; Save is not called again here.
            this.RestoreSetting<System.String>(r1, r1slocked[0], r1svisible[0], r1slockedby[0], r1set);
            this.RestoreSetting<System.String>(r2, r2slocked[0], r2svisible[0], r2slockedby[0], r2set);
            this.RestoreSetting<System.String>(r3, r3slocked[0], r3svisible[0], r3slockedby[0], r3set);
            this.RestoreSetting<System.String>(r4, r4slocked[0], r4svisible[0], r4slockedby[0], r4set);
            this.RestoreSetting<System.String>(r5, r5slocked[0], r5svisible[0], r5slockedby[0], r5set);
            this.RestoreSetting<System.String>(r6, r6slocked[0], r6svisible[0], r6slockedby[0], r6set);

            // The message is placed inside a double-quoted script string after passing through
            // FormatMessage.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }


    /// <summary>
    /// Follows the same two-pass pattern as ChangeSetting, but a new password goes through
    /// mgr.SetAdminPassword instead of SettingValue, and a failed call becomes an exception for
    /// SaveGeneral to roll back.
    /// </summary>
    private void ChangeAdminPassword(TorlaNorConfigManager mgr, TorlaNorSettingField<System.String> s, WebAdmin_Control_SettingInfo sinfo, string val, string defval)
    {
        try
        {
            if (mgr == null)
            {
                throw new Exception(Resources.Translation.ExceptionConfigureNotFound);
            }

            // The first pass applies the edit while the field is unlocked, before DoLocking may
            // change its lock.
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
                        // Input equal to the mask means "keep the current password". For example,
                        // "abc" calls SetAdminPassword("abc"), and an empty box throws
                        // ExceptionPasswordRequired.
                        if (val != "**********")
                        {
                            if (string.IsNullOrEmpty(val))
                            {
                                throw new Exception(Resources.Translation.ExceptionPasswordRequired);
                            }

                            if (!mgr.SetAdminPassword(val))
                            {
                                throw new Exception(Resources.Translation.ExceptionPasswordUnableToSet);
                            }
                        }
                    }
                }
            }

            // DoLocking may lock or unlock the field from the sinfo control's state, so the second
            // pass applies the edit if the field is unlocked afterwards. This includes a field
            // that was locked before and only now became editable.
            sinfo.DoLocking<System.String>(s);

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
                        if (val != "**********")
                        {
                            if (string.IsNullOrEmpty(val))
                            {
                                throw new Exception(Resources.Translation.ExceptionPasswordRequired);
                            }

                            if (!mgr.SetAdminPassword(val))
                            {
                                throw new Exception(Resources.Translation.ExceptionPasswordUnableToSet);
                            }
                        }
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
    /// Applies one edited value in two passes around DoLocking. Default resets the field, and
    /// otherwise visibility is copied and the value is written only when OverridingOrInheriting is
    /// set.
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

            // A field that is unlocked both before and after this call gets the same changes
            // applied twice.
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
    /// Puts a field back to its snapshot by comparing the snapshot lock state with the current one.
    /// If it was locked and is now unlocked, the value is restored and the field is relocked under
    /// its original owner. If it was unlocked and is now locked, it is unlocked as the current user
    /// and then restored. If it was locked and still is, nothing changes.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string principal = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            // The unlock may fail to take effect, so the field is restored only if it really ended
            // up unlocked.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, principal);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // This also runs right after a successful unlock in the block above, restoring the
            // same values a second time.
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


    /// <summary>
    /// Server validator that passes only when the two password boxes hold exactly the same text;
    /// two untouched masks match, so saving other settings needs no password.
    /// </summary>
    protected void ValidatePassword(object source, ServerValidateEventArgs args)
    {

        if (this.txtpwd.Text != this.txtcpwd.Text)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;

    }
}
