/*
 * Shows and edits the "Backup Schedule" setting in a Telerik RadGrid, using a working copy of its
 * rules kept in Session["BackupSch"]. SetData and RefreshData build that copy from the setting's
 * effective value, and RadGrid1_NeedDataSource turns it into display rows. Client requests arrive
 * through RadAjaxManager1_AjaxRequest, which deletes rows, rebinds, toggles the lock UI or saves.
 * ViewState["BackupSchChanged"] records whether the copy was edited since it was loaded;
 * SaveBackup pushes the rules to the schedule manager only when that flag is set, and rolls the
 * setting back if saving fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Schedule_Backup : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Set by RadGrid1_GroupsChanging and read by ShouldApplySortFilterOrGroup. It lives on this
    /// page instance, so it starts out false on every request.
    /// </summary>
    private bool isGrouping;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only SystemAdmin users may use this page; passing true to Redirect ends the response, so
        // nothing below runs for other users.
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Translation and the first load of the working copy happen once; postbacks keep the grid
        // state and the Session copy.
        if (!IsPostBack)
        {            
            TransalationTool.Transalate_Grid(this.RadGrid1, this.GetCurrentCulture());
            SetData();
        }
    }

    private void SetData()
    {
        // A freshly loaded copy counts as unchanged until an ajax action marks it edited.
        ViewState["BackupSchChanged"] = false;
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;
        
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> bsetting = manager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule");
        this.sinfo1.SetSetting<TorlaNorScheduleRuleCollection>(bsetting);

        this.sinfo1.EnableInheriting = false;
        this.sinfo1.EnableApply = false;
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<TorlaNorScheduleRuleCollection>(bsetting, this.Page.User.Identity.Name);
        // A locked setting disables the grid, and the hidden field gets "locked" so client script
        // can see the state.
        this.RadGrid1.Enabled = (bsetting.Locked == false);
        this.chklocked.Value = bsetting.Locked ? "locked" : null;

        // Builds new rule objects instead of reusing the setting's own, so grid edits do not touch
        // the stored value until a save.
        TorlaNorScheduleRuleCollection bsch = new TorlaNorScheduleRuleCollection();
        {
            for (int i = 0; i < bsetting.EffectiveValue.Rules.Count; i++)
            {
                TorlaNorScheduleRule rule = bsetting.EffectiveValue.Rules[i];
                TorlaNorScheduleRule nrule = null;
                TorlaNorScheduleRule.ScheduleRuleDay day = rule.Day;
                // Only FixedTime and Interval rules get a copy; any other type leaves nrule null,
                // and that rule is skipped.
                if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
                    nrule = new TorlaNorScheduleRule(rule.FixedTime, day);
                if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
                    nrule = new TorlaNorScheduleRule(rule.Interval,
                        rule.IntervalFromTime, rule.IntervalToTime, day);
                if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && nrule != null)
                    nrule.OneOffDate = rule.OneOffDate;

                if (nrule != null) nrule.StartsImmediately = rule.StartsImmediately;

                if (nrule != null)
                {
                    // A rule that overlaps one already copied is dropped, so the working copy
                    // never holds overlapping rules.
                    TorlaNorScheduleRule tmpRule = bsch.OverlapWithExistingRules(nrule);
                    if (tmpRule == null) bsch.Add(nrule);
                }
            }
        }
        Session["BackupSch"] = bsch;
        this.RadGrid1.Rebind();
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // With no working copy, the grid binds to an empty list.
        if (this.Session["BackupSch"] == null)
        {
            this.RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }
        TorlaNorScheduleRuleCollection bsch = this.Session["BackupSch"] as TorlaNorScheduleRuleCollection;
        ReadOnlyCollection<TorlaNorScheduleRule> rules = bsch.Rules;
        List<WebAdmin_ScheduleRuleField> source2 = new List<WebAdmin_ScheduleRuleField>();
        Int32 count = rules.Count;
        Int32 pageindex = RadGrid1.CurrentPageIndex;
        Int32 pagesize = RadGrid1.PageSize;
        // Number of rows in the current page slice. Example: 23 rules, page size 10, page index 2
        // gives s = 3, r = 0, z = 3. Page index 0 gives s = 23, r = 2, z = 10.
        Int32 s = count - (pageindex * pagesize);
        Int32 r = s / pagesize;
        Int32 z = (r > 0) ? pagesize : s;
        // When sorting, filtering or grouping is active, every rule is bound and custom paging is
        // turned off, so the grid pages the rows itself. Otherwise only the current page's slice
        // is built and custom paging is turned on.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < rules.Count; i++)
            {
                string day = null, time = null, range = null;
                // One-off rules show their formatted date; all other rules show their day name.
                if (rules[i].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                    day = WebAdmin_Setting.GetDate(rules[i].OneOffDate);
                else day = rules[i].Day.ToString();
                switch (rules[i].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        time = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        // Integer division by 60, so an Interval of 900 shows as 15 and 90 shows
                        // as 1.
                        time = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[i].Interval / 60);
                        range = String.Format("{0} - {1}",
                        WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].IntervalFromTime),
                        WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].IntervalToTime));
                        break;
                }
                // The last argument is the rule's position in the full Session collection.
                // DeleteData later reads it back as the "Index" data key.
                source2.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(day), time, range, i));
            }
            // VirtualItemCount is set to the total rule count on both paths, so the pager sees all
            // rules.
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = false;
            this.RadGrid1.DataSource = source2;
        }
        else
        {
            Int32 ro = 0;
            Int32 cou = pageindex * pagesize;
            // Starts at the first rule of the current page and reads z rules, so the Index keys
            // stay absolute positions in the collection.
            while (ro < z)
            {
                string day = null, time = null, range = null;
                if (rules[cou].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                    day = WebAdmin_Setting.GetDate(rules[cou].OneOffDate);
                else day = rules[cou].Day.ToString();
                switch (rules[cou].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        time = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[cou].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        time = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[cou].Interval / 60);
                        range = String.Format("{0} - {1}",
                        WebAdmin_Schedule.ToUniversalTimeFormat(rules[cou].IntervalFromTime),
                        WebAdmin_Schedule.ToUniversalTimeFormat(rules[cou].IntervalToTime));
                        break;
                }
                source2.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(day), time, range, cou));
                ro++;
                cou++;
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            this.RadGrid1.DataSource = source2;
        }
    }

    /// <summary>
    /// Keeps exactly one default selection: it clears the selection when the grid is empty and
    /// selects the first row when nothing is selected.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (this.RadGrid1.Items.Count < 1)
        {
            if (this.RadGrid1.SelectedIndexes.Count > 0)
                this.RadGrid1.SelectedIndexes.Clear();
        }
        else
        {
            if (this.RadGrid1.SelectedIndexes.Count < 1)
                this.RadGrid1.SelectedIndexes.Add(new int[] { 0 });
        }
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        // Ungrouping while past the first page does not count as grouping, so that rebind takes
        // the sliced, custom-paged path.
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // True when a filter, group, sort or pending grouping change exists. NeedDataSource uses
        // this to choose between binding the full list and binding one page.
        return (this.RadGrid1.MasterTableView.FilterExpression != "" ||
        (this.RadGrid1.MasterTableView.GroupByExpressions.Count > 0) ||
        this.isGrouping || this.RadGrid1.MasterTableView.SortExpressions.Count > 0);
    } 

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;
        switch (e.Argument)
        {
            case "Delete":
                DeleteData(); break;
            case "RebindAndNavigate":
                // When the current page is full, the grid moves one page forward before rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = (RadGrid1.MasterTableView.CurrentPageIndex) + 1;
                }
                ViewState["BackupSchChanged"] = true;
                RadGrid1.Rebind();
                break;
            case "DisableGrid":
                // Lock and unlock requests only change the grid and the settings control on
                // screen. The setting itself changes when SaveBackup calls ChangeSetting.
                this.RadGrid1.Enabled = false;
                this.chklocked.Value = "locked";
                this.sinfo1.EnableInheriting = false;
                this.sinfo1.EnableVisible = false;
                this.sinfo1.EnableApply = false;
                break;
            case "EnableGrid":
                this.RadGrid1.Enabled = true;
                this.chklocked.Value = "";
                this.sinfo1.EnableInheriting = false;
                this.sinfo1.EnableVisible = true;
                this.sinfo1.EnableApply = true;
                break;
            case "Rebind":
                ViewState["BackupSchChanged"] = true;
                RadGrid1.Rebind(); break;
            case "RebindGrid":
                // Throws away the working copy, rebuilds it from the stored setting and clears the
                // changed flag.
                RefreshData();
                RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                // After saving, SetData reloads the working copy from the saved setting and resets
                // the changed flag.
                SaveBackup();  SetData(); break;          
        }
    }

    private void DeleteData()
    {
        if (this.Session["BackupSch"] == null) return;
        int z = 0;
        List<int> itemIndex = new List<int>();
        TorlaNorScheduleRuleCollection bsch = this.Session["BackupSch"] as TorlaNorScheduleRuleCollection;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // The "Index" key holds the rule's position in the Session collection, not its row on
            // the grid page.
            string itemkey = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int index = Convert.ToInt32(itemkey);
            itemIndex.Add(index);
        }
        // Sorting ascending lets each successful delete be offset by a simple count. Each removal
        // shifts every later rule down by one.
        itemIndex.Sort();
        for (int j = 0; j < itemIndex.Count; j++)
        {
            bool d = false;
            int index = itemIndex[j];
            // z counts successful deletes so far. Example: selected indexes 2 and 5. Deleting 2
            // makes z = 1, so the next delete targets 5 - 1 = 4, which is the rule that was at 5.
            if (z == 0)
                d = bsch.Delete(bsch.Rules[index]);
            else
                d = bsch.Delete(bsch.Rules[index - z]);

            if (d == true) z++;
        }
        if (z > 0)
        {
            // If every row on the page was deleted, the grid steps back one page when it is not
            // already on the first page.
            if (z == this.RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex = (RadGrid1.MasterTableView.CurrentPageIndex) - 1;
                else RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }
            this.ViewState["BackupSchChanged"] = true;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Does the same rule copying as SetData, including dropping overlaps, but leaves the grid and
    /// lock controls as they are.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> bsetting = manager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule");

        if (this.Session["BackupSch"] != null)
            (this.Session["BackupSch"] as TorlaNorScheduleRuleCollection).Clear();
        TorlaNorScheduleRuleCollection bsch = new TorlaNorScheduleRuleCollection();
        {
            for (int i = 0; i < bsetting.EffectiveValue.Rules.Count; i++)
            {
                TorlaNorScheduleRule rule = bsetting.EffectiveValue.Rules[i];
                TorlaNorScheduleRule nrule = null;
                TorlaNorScheduleRule.ScheduleRuleDay day = rule.Day;
                if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
                    nrule = new TorlaNorScheduleRule(rule.FixedTime, day);
                if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
                    nrule = new TorlaNorScheduleRule(rule.Interval,
                        rule.IntervalFromTime, rule.IntervalToTime, day);
                if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && nrule != null)
                    nrule.OneOffDate = rule.OneOffDate;

                if (nrule != null) nrule.StartsImmediately = rule.StartsImmediately;

                if (nrule != null)
                {
                    TorlaNorScheduleRule tmpRule = bsch.OverlapWithExistingRules(nrule);
                    if (tmpRule == null) bsch.Add(nrule);
                }
            }
        }
        Session["BackupSch"] = bsch;
        ViewState["BackupSchChanged"] = false;
    }

    /// <summary>
    /// Apply save-Action
    /// </summary>
    private void SaveBackup()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add(@"ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }
        TorlaNorScheduleRuleCollection ctmp = null;

        // The lock state, visibility, lock owner and a copy of the effective value are captured
        // before any change, so RestoreSetting can put them back if the save fails.
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = manager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule");
        bool tmpLocked = s.Locked;
        bool tmpVisible = s.Visible;
        string tmpLockedBy = s.LockedBy;

        try
        {
            ctmp = new TorlaNorScheduleRuleCollection(s.EffectiveValue);
            ChangeSetting(s, this.sinfo1);
            
            bool success = manager.Settings.SaveBackup();
            if (success)
            {                
                // The running schedule is updated only when the working copy was edited after it
                // was loaded.
                if (ViewState["BackupSchChanged"] != null)
                    if ((bool)ViewState["BackupSchChanged"])                    
                        manager.ScheduleManager.UpdateScheduleForATask("Back Up", s.EffectiveValue);                   
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A failed save is turned into an exception so the catch block restores the
                // setting and shows the message.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }

        }
        catch (Exception ex)
        {
            RestoreSetting(s, tmpLocked, tmpVisible, tmpLockedBy, ctmp); 
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }


    #region Function

    /// <summary>
    /// Applies the settings control's choices to the setting. Resetting to defaults replaces the
    /// value with an empty collection; otherwise visibility is copied, and when
    /// OverridingOrInheriting is true the Session working copy becomes the value. The same steps
    /// run again after DoLocking. If DoLocking locks the setting, that second pass is skipped; if
    /// it unlocks the setting, the values are applied once it is unlocked.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (s.Locked == false)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && this.Session["BackupSch"] != null)
                    {
                        TorlaNorScheduleRuleCollection curr = this.Session["BackupSch"] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = curr;
                    }
                }
            }

            sinfo.DoLocking<TorlaNorScheduleRuleCollection>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && this.Session["BackupSch"] != null)
                    {
                        TorlaNorScheduleRuleCollection curr = this.Session["BackupSch"] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = curr;
                    }
                }
            }            
        }
        catch (Exception ex)
        {
            // Exceptions go on to SaveBackup's catch, which restores the setting.
            throw ex;
        }


    }
    /// <summary>
    /// Puts the captured state back depending on how the lock changed. Locked before but not now:
    /// restore the values and relock under the original owner. Unlocked before but locked now:
    /// unlock as the current user and restore only if that unlock worked. Unlocked both times:
    /// restore. Locked both times: nothing changes.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible, string lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        
        try
        {
            string currentUser = this.Page.User.Identity.Name;

            if (locked == true && s.Locked == false)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<TorlaNorScheduleRuleCollection>(s, lockedby);
            }
            if (locked == false && s.Locked == true)
            {
                WebAdmin_Utility.Unlock<TorlaNorScheduleRuleCollection>(s, currentUser);
                if (s.Locked == false)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            if (locked == false && s.Locked == false)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch { }
    }
    #endregion
}
