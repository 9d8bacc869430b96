/*
 * Lets a system administrator view and edit three signature settings (an enabled flag, an HTML
 * signature and a plain-text signature) held by the shared config manager. Page_Load sends any
 * user whose level is not SystemAdmin to the logout page and, on the first request, fills the
 * controls through SetData. Later actions arrive as AJAX requests: lock and unlock only switch the
 * HTML editor's modes, while "SaveCurrent1" writes the controls into the settings through
 * ChangeSetting, saves, and reloads the controls. Before writing, SaveSignature records each
 * field's value, lock, visibility and locker so that RestoreSetting can roll the fields back when
 * anything throws or the save fails.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using System.Resources;
using System.Threading;
using System.Xml.XPath;

public partial class WebAdmin_Setting_Signature : CommonPage
{
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // Passing true ends the response here, so the rest of Page_Load does not run for such
            // users.
            this.Page.Response.Redirect("~/Logout.aspx", true);
        }
        if (!IsPostBack)
        {
            // get culture so we always display a language known to the user. 
            TransalationTool.Transalate_RadEditor(RadEditor1, GetCurrentCulture());

            SetData();
        }
    }

    private void SetData()
    {
        TorlaNorConfigManager configmgr = WebAdmin_Config.ConfigManager;
        if (configmgr == null) return;

        // These three setting names must match the ones in SaveSignature; SetData shows
        // EffectiveValue, while SaveSignature backs up and writes SettingValue.
        TorlaNorSettingField<bool> chen = configmgr.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> RE = configmgr.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> T = configmgr.Settings.GetSettingField<string>("Sign Plain");

        #region Activate
        chken.Checked = chen.EffectiveValue;
        // SaveSignature reads this hidden input rather than the checkbox, and only the exact
        // string "checked" counts as enabled.
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        chken.Disabled = chen.Locked;
        lblchken.Disabled = chen.Locked;
        #endregion

        #region HTML Signature
        // A null or empty stored signature leaves the editor's current content in place instead of
        // clearing it.
        if (!string.IsNullOrEmpty(RE.EffectiveValue))
            RadEditor1.Content = RE.EffectiveValue;

        // A locked field leaves only Preview, so the editor becomes read-only; an unlocked one
        // offers design, HTML source and preview.
        RadEditor1.EditModes = RE.Locked ? EditModes.Preview : EditModes.Design | EditModes.Html | EditModes.Preview;
        #endregion

        #region Plain Text Signature
        if (!string.IsNullOrEmpty(T.EffectiveValue))
            txt.Value = T.EffectiveValue;
        txt.Disabled = T.Locked;
        #endregion

        // Each settings info control is bound to one field with inheriting and apply switched off,
        // and it offers the lock option only when CanAccessLock allows it for the current user.
        sinfo1.SetSetting<bool>(chen);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(chen, Page.User.Identity.Name);

        sinfo2.SetSetting<string>(RE);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<string>(RE, Page.User.Identity.Name);

        sinfo3.SetSetting<string>(T);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<string>(T, Page.User.Identity.Name);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Empty and unrecognised arguments do nothing.
        if (string.IsNullOrEmpty(e.Argument)) return;
        switch (e.Argument)
        {
            case "LockEditor":
                // Lock and unlock change only what this response shows in the editor and its
                // settings info control; nothing is stored until SaveCurrent1.
                this.RadEditor1.EditModes = EditModes.Preview;   //设置预览模式
                {
                    sinfo2.EnableInheriting = false;
                    sinfo2.EnableVisible = false;
                    sinfo2.EnableApply = false;
                    sinfo2.EnableSetToDefault = false;
                }
                break;

            case "UnlockEditor":
                this.RadEditor1.EditModes = EditModes.Design | EditModes.Html | EditModes.Preview;   //设置编辑模式
                {
                    sinfo2.EnableInheriting = false;
                    sinfo2.EnableVisible = true;
                    sinfo2.EnableApply = false;
                    sinfo2.EnableSetToDefault = true;
                }
                break;

            case "SaveCurrent1":
                SaveSignature();
                // Rereading after the save, or after a rollback, makes the controls show what the
                // config holds now.
                SetData();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 保存签名设置
    /// </summary>
    private void SaveSignature()
    {
        TorlaNorConfigManager configmgr = WebAdmin_Config.ConfigManager;
        if (configmgr == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<bool> chen = configmgr.Settings.GetSettingField<bool>("Sign Enabled");
        TorlaNorSettingField<string> RE = configmgr.Settings.GetSettingField<string>("Sign Text");
        TorlaNorSettingField<string> T = configmgr.Settings.GetSettingField<string>("Sign Plain");

        #region backup
        // The snapshot must be taken before ChangeSetting, because ChangeSetting and DoLocking
        // change these field objects in place before Save is tried.
        bool chen_SettingValue_backup = chen.SettingValue;
        string RadEditor1_SettingValue_backup = RE.SettingValue;
        string txt_SettingValue_backup = T.SettingValue;

        bool chen_Locked_backup = chen.Locked;
        bool RadEditor1_Locked_backup = RE.Locked;
        bool txt_Locked_backup = T.Locked;

        bool chen_Visible_backup = chen.Visible;
        bool RadEditor1_Visible_backup = RE.Visible;
        bool txt_Visible_backup = T.Visible;

        string chen_LockedBy_backup = chen.LockedBy;
        string RadEditor1_LockedBy_backup = RE.LockedBy;
        string txt_LockedBy_backup = T.LockedBy;
        #endregion

        try
        {
            // The last argument is the value used when the settings info control asks for the
            // default, for example false for the flag and "" for both texts.
            ChangeSetting<bool>(chen, sinfo1, chken_hiddeninp.Value == "checked", false);
            ChangeSetting<string>(RE, sinfo2, RadEditor1.Content, "");
            ChangeSetting<string>(T, sinfo3, txt.Value, "");

            // A false result is turned into an exception, so a failed save and a thrown error take
            // the same rollback path.
            bool result = configmgr.Settings.Save();
            if (result)
                RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", Resources.Translation.SucMsgSvrUpdated));
            else
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
        }
        catch (Exception ex)
        {
            #region Restore Setting
            // Each field is rolled back separately, and any error inside RestoreSetting is
            // swallowed so that the error message below is still sent.
            RestoreSetting<bool>(chen, chen_Locked_backup, chen_Visible_backup, chen_LockedBy_backup, chen_SettingValue_backup);
            RestoreSetting<string>(RE, RadEditor1_Locked_backup, RadEditor1_Visible_backup, RadEditor1_LockedBy_backup, RadEditor1_SettingValue_backup);
            RestoreSetting<string>(T, txt_Locked_backup, txt_Visible_backup, txt_LockedBy_backup, txt_SettingValue_backup);
            #endregion

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// 将指定的设置更改为覆盖/继承/锁定状态
    /// </summary>
    /// <param name="s">指定的设置项</param>
    /// <param name="sinfo">控件WebAdmin_Control_SettingInfo</param>
    /// <param name="val">值</param>
    /// <param name="defval">默认值</param>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            //if setting is not locked, it is safe to change many properties.
            if (!s.Locked)
            {
                // On an unlocked field, a default request replaces the value through SetDefault;
                // otherwise visibility is copied, and the value is written only when
                // OverridingOrInheriting is set.
                if (sinfo.DefaultChecked)   //设置为默认值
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
            //try to set locked status.
            sinfo.DoLocking<T>(s);
            //restore property values after setting lock status
            //this is to compensate the possible overwritting caused by DoLocking.
            if (!s.Locked)
            {

                // When DoLocking has left the field locked, this second pass is skipped and
                // whatever DoLocking set is kept.
                if (sinfo.DefaultChecked)   //设置为默认值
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
            // Errors go back to SaveSignature, which rolls back all three fields.
            throw ex;
        }

    }

    /// <summary>
    /// 在设置失败的情况下将指定的设置回滚到之前的状态
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            // The current user is the one who tries to unlock a field that was unlocked before the
            // save.
            string curr_user = Page.User.Identity.Name;
            //set Locked & Visible status
            if (locked && !s.Locked)
            {
                // A field that was locked before but is unlocked now gets its old visibility and
                // value while still unlocked, then is locked again in the original locker's name.
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                // If this unlock does not take effect, the old value and visibility are not
                // restored.
                WebAdmin_Utility.Unlock<T>(s, curr_user);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // This also runs right after a successful unlock above and writes the same values
            // again; a field locked both before and now is left untouched.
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
