/*
 * Shows and saves five SMTP delivery settings from the shared config manager: the local and
 * external thread limits, the retry count, the retry interval and the scheduled flag. Page_Load
 * sends any user who is not a system admin to logout, and fills the controls only on the first
 * request. An AJAX request with the argument "SaveCurrent1" saves the settings and then reloads
 * the controls. The save first snapshots each field's value, visibility, lock state and locker,
 * then applies the edits through ChangeSetting. If anything throws, or Save returns false,
 * RestoreSetting rolls all five fields back and the message is passed to the client ShowError
 * script.
 */
using System;
using System.Web;
using System.Web.Security;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
public partial class WebAdmin_Setting_SMTPDelivery : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any level other than SystemAdmin is redirected, and the true argument ends the response,
        // so nothing below runs for such users.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Postbacks keep the posted control values so a save reads what the user typed, and the
        // AJAX handler calls SetData itself after saving.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        TaldaTec.TorlaNor.Config.TorlaNorConfigManager cfgmgr = WebAdmin_Config.ConfigManager;
        // With no config manager, the controls keep their markup defaults.
        if (cfgmgr == null) return;

        TorlaNorSettingField<int> mldt = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Max Local Delivery Threads");
        TorlaNorSettingField<int> metdt = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Max External Delivery Threads");
        TorlaNorSettingField<int> mrc = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Retry Count");
        TorlaNorSettingField<int> mrint = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Retry Interval");
        TorlaNorSettingField<Boolean> mdelsch = cfgmgr.Settings.GetSettingField<Boolean>("SMTP Delivery Scheduled");

        txtlocdel.Text = mldt.EffectiveValue.ToString();
        txtlocdel.Enabled = !mldt.Locked;
        txtextdel.Text = metdt.EffectiveValue.ToString();
        txtextdel.Enabled = !metdt.Locked;
        txtretrycount.Text = mrc.EffectiveValue.ToString();
        txtretrycount.Enabled = !mrc.Locked;
        // An effective value of 0 leaves item 0 selected, which pairs with "automatic" being saved
        // as 0. Otherwise the dropdown text is set to the number, for example 30 becomes "30".
        if (mrint.EffectiveValue != 0)
        {
            DropDownRetryInterval.Items[0].Selected = false;
            DropDownRetryInterval.Text = mrint.EffectiveValue.ToString();
        }
        DropDownRetryInterval.Enabled = !mrint.Locked;

        chkdelsch.Checked = mdelsch.EffectiveValue;
        // The save reads this hidden input, not the checkbox, so the literal "checked" is the
        // contract between them.
        chkdelsch_hiddeninp.Value = chkdelsch.Checked ? "checked" : null;
        chkdelsch.Disabled = mdelsch.Locked;
        lblchkdelsch.Disabled = mdelsch.Locked;
        // Each info control is bound to its field with inheriting and apply turned off, and its
        // lock option is enabled only when CanAccessLock allows it for the current user.
        sinfo1.SetSetting(mldt);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(mldt, Page.User.Identity.Name);

        sinfo2.SetSetting(metdt);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(metdt, Page.User.Identity.Name);

        sinfo3.SetSetting(mrc);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(mrc, Page.User.Identity.Name);

        sinfo4.SetSetting(mrint);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(mrint, Page.User.Identity.Name);

        sinfo5.SetSetting(mdelsch);
        sinfo5.EnableInheriting = false;
        sinfo5.EnableApply = false;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(mdelsch, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Any other argument is ignored.
        if (string.IsNullOrEmpty(e.Argument)) return;
        if (e.Argument == "SaveCurrent1")
        {
            SaveSMTPDelivery();
            // Reloading shows the stored result, whether the save succeeded or was rolled back.
            SetData();
        }
    }

    private void SaveSMTPDelivery()
    {
        TaldaTec.TorlaNor.Config.TorlaNorConfigManager cfgmgr = WebAdmin_Config.ConfigManager;
        if (cfgmgr == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<int> mldt = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Max Local Delivery Threads");
        TorlaNorSettingField<int> metdt = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Max External Delivery Threads");
        TorlaNorSettingField<int> mrc = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Retry Count");
        TorlaNorSettingField<int> mrint = cfgmgr.Settings.GetSettingField<int>("SMTP Delivery Retry Interval");
        TorlaNorSettingField<Boolean> mdelsch = cfgmgr.Settings.GetSettingField<Boolean>("SMTP Delivery Scheduled");

        // The snapshot takes the raw SettingValue, not EffectiveValue. Index 0 to 4 follows the
        // order mldt, metdt, mrc, mrint, mdelsch in every array and in the restore calls below.
        int tmpmldt = mldt.SettingValue,
            tmpmetdt = metdt.SettingValue,
            tmpmrc = mrc.SettingValue,
            tmpmrint = mrint.SettingValue;

        bool tmpmdelsch = mdelsch.SettingValue;

        bool[] tmplocked = new bool[] { mldt.Locked, metdt.Locked, mrc.Locked, mrint.Locked, mdelsch.Locked };
        bool[] tmpvisible = new bool[] { mldt.Visible, metdt.Visible, mrc.Visible, mrint.Visible, mdelsch.Visible };
        string[] tmplockedby = new string[] { mldt.LockedBy, metdt.LockedBy, mrc.LockedBy, mrint.LockedBy, mdelsch.LockedBy };

        try
        {      
            // An empty box keeps the effective value, while non-numeric text makes Convert.ToInt32
            // throw and rolls back all five fields. The last argument is the value used when the
            // default box is ticked: 10, 25 and 5 here.
            int newdefmldt = string.IsNullOrEmpty(txtlocdel.Text) ? mldt.EffectiveValue : Convert.ToInt32(txtlocdel.Text);
            ChangeSetting(mldt, sinfo1, newdefmldt, 10);

            int newdefmetdt = string.IsNullOrEmpty(txtextdel.Text) ? metdt.EffectiveValue : Convert.ToInt32(txtextdel.Text);
            ChangeSetting(metdt, sinfo2, newdefmetdt, 25);

            int newdefmrc = string.IsNullOrEmpty(txtretrycount.Text) ? mrc.EffectiveValue : Convert.ToInt32(txtretrycount.Text);
            ChangeSetting(mrc, sinfo3, newdefmrc, 5);

            int newdefmrint;
          
            // "automatic" stores 0 both as the value and as the default.
            if (DropDownRetryInterval.Text == "automatic")
            {
                ChangeSetting(mrint, sinfo4, 0, 0);
            }
            else
            {
                newdefmrint = string.IsNullOrEmpty(DropDownRetryInterval.Text) ? mrint.EffectiveValue : Convert.ToInt32(DropDownRetryInterval.Text);
                ChangeSetting(mrint, sinfo4, newdefmrint, 0);
            }

            ChangeSetting(mdelsch, sinfo5, chkdelsch_hiddeninp.Value == "checked", false);


            // A false result from Save is turned into an exception so it takes the same rollback
            // path as a parse error.
            bool save = cfgmgr.Settings.Save();
            if (save) 
            {
                // The success text is also shown through ShowError.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception es)
        {
            // Every field is restored, including those not yet reached when the failure happened.
            RestoreSetting(mldt, tmplocked[0], tmpvisible[0], tmplockedby[0], tmpmldt);
            RestoreSetting(metdt, tmplocked[1], tmpvisible[1], tmplockedby[1], tmpmetdt);
            RestoreSetting(mrc, tmplocked[2], tmpvisible[2], tmplockedby[2], tmpmrc);
            RestoreSetting(mrint, tmplocked[3], tmpvisible[3], tmplockedby[3], tmpmrint);
            RestoreSetting(mdelsch, tmplocked[4], tmpvisible[4], tmplockedby[4], tmpmdelsch);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(es.Message)));
        }
    }

    /// <summary>
    /// The value is applied on both sides of DoLocking. The first pass writes while the field is
    /// unlocked, and the second writes if it is unlocked afterwards, for example when the user has
    /// just unlocked it. A ticked default box applies SetDefault(defval). Otherwise visibility is
    /// copied and the value is written only when OverridingOrInheriting is set.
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
        catch (Exception es)
        {
            throw es;
        }
    }

    /// <summary>
    /// If the field was locked and no longer is, visibility and value are restored, then it is
    /// relocked under the original locker. If it was unlocked and is now locked, it is unlocked as
    /// the current user and restored only if that worked. The third branch then also runs for that
    /// field. A field locked both before and after is left alone. Exceptions are swallowed so one
    /// field cannot stop the rest from being restored.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = this.Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, user);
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
        {
        }
    }
}
