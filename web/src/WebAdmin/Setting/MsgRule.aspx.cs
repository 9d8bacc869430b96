/*
 * Lets a system administrator view, reorder, enable or disable, delete and save the rules held in
 * the "Message Rule System" setting. The rules are copied from the config manager into the session
 * under "SystemMsgRules". Reordering, deleting and checkbox states all act on that session copy,
 * and ReloadList rebuilds the list box from it. Ajax requests from the client are dispatched by
 * argument string to delete, lock-state toggles, reload, refresh from config, or save. Saving
 * writes the session list into the setting field through ChangeSetting and asks the config manager
 * to persist it; on failure the field's earlier value, visibility and lock are put back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;

public partial class WebAdmin_Setting_MsgRule : CommonPage
{
    /// <summary>
    /// Anyone below SystemAdmin is sent to logout with the response ended, so nothing below runs
    /// for them. Only on the first request is the list box translated and the session copy loaded.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        TorlaNorUser.AccessLevel level = WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name);
        if (level != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        if (!IsPostBack)
        {
            TransalationTool.Transalate_ListBox(this.lst1, GetCurrentCulture());
            SetData();
        }
    }
    /// <summary>
    /// Returns without touching the session when there is no config manager. The settings control
    /// shows the field with inheriting and apply turned off, and locking is offered only when the
    /// user may lock this field.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        if (mgr == null)
        {
            return;
        }

        TorlaNorSettingField<List<TorlaNorMessageRule>> field = mgr.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule System");
        this.sinfo1.SetSetting<List<TorlaNorMessageRule>>(field);

        this.sinfo1.EnableInheriting = false;
        this.sinfo1.EnableApply = false;

        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorMessageRule>>(field, this.Page.User.Identity.Name);

        // A locked field disables the list and sets the hidden chklocked value, so client script
        // can see the lock.
        this.lst1.Enabled = !field.Locked;
        this.chklocked.Value = (field.Locked ? "locked" : null);

        // A new list is built so that later edits in the session do not reach the field's
        // effective value until a save.
        List<TorlaNorMessageRule> ls = new List<TorlaNorMessageRule>(field.EffectiveValue);
        Session["SystemMsgRules"] = ls;

        ReloadList();
    }
    /// <summary>
    /// Each row carries the rule's position in the session list as its Index and value. DeleteData
    /// and lst1_Reordering use that number to address the session list, so for rules [A, B, C] the
    /// rows hold the values 0, 1 and 2.
    /// </summary>
    private void ReloadList()
    {
        if (Session["SystemMsgRules"] == null)
        {
            return;
        }
        List<TorlaNorMessageRule> ls = Session["SystemMsgRules"] as List<TorlaNorMessageRule>;
        List<WebAdmin_MsgRuleField> lst = new List<WebAdmin_MsgRuleField>();

        for(int i=0; i<ls.Count; i++)
        {
            string name = ls[i].Name;
            bool enabled = ls[i].IsRuleEnabled;
            lst.Add(new WebAdmin_MsgRuleField(enabled, name, i));
        }
        this.lst1.DataKeyField = "Index";
        this.lst1.DataTextField = "RuleName";
        this.lst1.DataValueField = "Index";
        this.lst1.DataSource = lst;
        this.lst1.DataBind();
    }
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Empty arguments, and arguments that match no case, do nothing.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            // DisableList and EnableList change only the controls and the hidden lock marker; the
            // stored setting is left as it is.
            case "DisableList":
                this.lst1.Enabled = false;
                
                this.chklocked.Value = "locked";
                this.sinfo1.EnableInheriting = false;
                this.sinfo1.EnableVisible = false;
                this.sinfo1.EnableApply = false;
                this.sinfo1.EnableSetToDefault = false;

                break;
            case "EnableList":
                this.lst1.Enabled = true;
                
                this.chklocked.Value = "";
                this.sinfo1.EnableInheriting = false;
                this.sinfo1.EnableVisible = true;
                this.sinfo1.EnableApply = false;
                this.sinfo1.EnableSetToDefault = true;

                break;
            case "ReloadList":
                ReloadList();
                break;
            // Throws away session edits and shows the rules as they are in config.
            case "RefreshList":
                RefreshData();
                ReloadList();
                break;
            case "SaveCurrent1": // save system
                SaveMsgRules();
                // Re-reading after the save brings the list and the lock state in line with what
                // was stored.
                SetData(); // reload data
                break;
        }
    }
    /// <summary>
    /// Each selected value is the row's original index, and subtracting i accounts for the rules
    /// already removed in earlier passes. For example, selecting values 1 and 3 in [A, B, C, D]
    /// removes index 1 (B), then index 3 - 1 = 2 (D), leaving [A, C].
    /// </summary>
    private void DeleteData()
    {
        if (Session["SystemMsgRules"] == null)
        {
            return;
        }
        int count = 0;
        List<TorlaNorMessageRule> ls = Session["SystemMsgRules"] as List<TorlaNorMessageRule>;
        for (int i = 0; i < lst1.SelectedItems.Count; i++)
        {
            RadListBoxItem item = lst1.SelectedItems[i];
            int index = Convert.ToInt32(item.Value);
            ls.RemoveAt(index - i); // adjust offset within loop
            count++;
        }
        // The list box is rebound only when something was removed.
        if (count > 0)
        {
            Session["SystemMsgRules"] = ls;
            ReloadList();
        }
    }
    /// <summary>
    /// The old session list is cleared in place and replaced by a fresh copy of the effective
    /// value. The list box is not rebound here; the caller runs ReloadList.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        if (mgr == null)
        {
            return;
        }
        TorlaNorSettingField<List<TorlaNorMessageRule>> field = mgr.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule System");
        if (Session["SystemMsgRules"] != null)
        {
            (Session["SystemMsgRules"] as List<TorlaNorMessageRule>).Clear();
        }
        List<TorlaNorMessageRule> ls = new List<TorlaNorMessageRule>(field.EffectiveValue);
        Session["SystemMsgRules"] = ls;
    }
    /// <summary>
    /// The effective value, lock, visibility and locked-by user are taken before any change, so
    /// that RestoreSetting can put them back. Success messages also go through the client's
    /// ShowError function.
    /// </summary>
    private void SaveMsgRules()
    {
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        if (mgr == null)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", Resources.Translation.ExceptionConfigureNotFound));
            return;
        }

        TorlaNorSettingField<List<TorlaNorMessageRule>> origin;
        List<TorlaNorMessageRule> rec;
        bool oldlock, oldview;
        string oldlockby;

        origin = mgr.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule System");
        // Only the capacity is set here; the rules are added inside the try.
        rec = new List<TorlaNorMessageRule>(origin.EffectiveValue.Count);
        oldlock = origin.Locked;
        oldview = origin.Visible;
        oldlockby = origin.LockedBy;
        try
        {
            rec.AddRange(origin.EffectiveValue);

            // set new value
            this.ChangeSetting(origin, this.sinfo1);

            // perform save operation on server
            bool success = mgr.Settings.SaveMessageRule();
            if (success)
            {
                RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", Resources.Translation.SucMsgSvrUpdated));
            }
            else
            {
                // A false return from SaveMessageRule is turned into an exception, so it goes
                // through the same restore-and-report path as any other failure.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(origin, oldlock, oldview, oldlockby, rec);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    /// <summary>
    /// On an unlocked field, a checked default box resets the properties and sets an empty rule
    /// list. Otherwise the visibility is copied, and when overriding, the session list with its
    /// checkbox states becomes the value. The value step runs again after DoLocking, so a field
    /// that DoLocking leaves unlocked gets the new value even if it was locked on entry.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorMessageRule>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["SystemMsgRules"] != null)
                    {
                        List<TorlaNorMessageRule> ls = Session["SystemMsgRules"] as List<TorlaNorMessageRule>;
                        ApplyRuleEnabled(ls);
                        s.SettingValue = ls;
                    }
                }
            }

            // locked field no need to change value; just do locking
            sinfo.DoLocking<List<TorlaNorMessageRule>>(s);

            // change setting value
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorMessageRule>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["SystemMsgRules"] != null)
                    {
                        List<TorlaNorMessageRule> ls = Session["SystemMsgRules"] as List<TorlaNorMessageRule>;
                        ApplyRuleEnabled(ls);
                        s.SettingValue = ls;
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
    /// Compares the saved lock state with the current one. If it was locked and is now unlocked,
    /// the value and visibility are restored and the field is relocked for the original locker. If
    /// it was unlocked and is now locked, the field is unlocked as the current user, and the value
    /// is restored only if the unlock took effect. If both are locked, nothing changes. Exceptions
    /// are swallowed, so the save's error message still reaches the client.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, bool locked, bool visible, string lockedby, List<TorlaNorMessageRule> tmp)
    {
        try
        {
            string username = this.Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                // should lock
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<List<TorlaNorMessageRule>>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                // should unlock
                WebAdmin_Utility.Unlock<List<TorlaNorMessageRule>>(s, username);

                // after unlock, if success to unlock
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
        catch { }
    }

    /// <summary>
    /// Repeats the list box's move on the session list, using each moved item's current Index.
    /// Offsets of plus or minus one swap neighbours, and larger offsets remove a rule and insert it
    /// again.
    /// </summary>
    protected void lst1_Reordering(object sender, RadListBoxReorderingEventArgs e)
    {
        if (Session["SystemMsgRules"] == null)
        {
            e.Cancel = true;
            return;
        }

        List<TorlaNorMessageRule> ls = Session["SystemMsgRules"] as List<TorlaNorMessageRule>;

        // Moving up walks forward, so the higher item moves first, and index 0 is skipped. For
        // example, items 2 and 3 in [A, B, C, D] give [A, C, B, D] and then [A, C, D, B].
        if (e.Offset == -1)
        {
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule t = ls[index];
                if (index > 0)
                {
                    int target = index + e.Offset;
                    TorlaNorMessageRule r = ls[target];

                    ls[target] = t;
                    ls[index] = r;
                }
            }
        }
        else if (e.Offset == 1)
        {
            // Moving down walks from the last selected item back, so the lower item clears room
            // first; the last row is skipped.
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;
                TorlaNorMessageRule t = ls[index];
                if (index < (lst1.Items.Count - 1))
                {
                    int target = index + e.Offset;
                    TorlaNorMessageRule r = ls[target];

                    ls[target] = t;
                    ls[index] = r;
                }
            }
        }
        else if (e.Offset < -1)
        {
            // For example, the item at 3 with offset -2 in [A, B, C, D] removes D and inserts it
            // at 1, giving [A, D, B, C].
            for (int i = 0; i < e.Items.Count; i++)
            {
                int index = e.Items[i].Index;

                TorlaNorMessageRule t = ls[index];
                ls.RemoveAt(index);
                ls.Insert(index + e.Offset, t);
            }
        }
        else if (e.Offset > 1)
        {
            for (int i = e.Items.Count - 1; i >= 0; i--)
            {
                int index = e.Items[i].Index;

                TorlaNorMessageRule t = ls[index];
                ls.RemoveAt(index);
                ls.Insert(index + e.Offset, t);
            }
        }

        Session["SystemMsgRules"] = ls;
    }
    /// <summary>
    /// Copies each row's enabled checkbox onto the rule at the same position. This relies on the
    /// rows matching the session list in order and count, which ReloadList and lst1_Reordering keep
    /// aligned.
    /// </summary>
    private void ApplyRuleEnabled(List<TorlaNorMessageRule> ls)
    {
        if (ls == null)
        {
            return;
        }
        for (int i = 0; i < ls.Count; i++)
        {
            CheckBox chk = lst1.Items[i].FindControl("chkenabled") as CheckBox;
            ls[i].IsRuleEnabled = chk.Checked;
        }
    }
}
