/*
 * Lets a system administrator edit the schedule rules stored in the "Schedule POP3 Download"
 * setting. On the first load the effective rules are copied into the session under
 * "POP3DownloadSch", skipping any rule that overlaps one already kept. The grid is bound from that
 * session copy. It pages the rules itself unless sorting, filtering or grouping is active. AJAX
 * commands from the client can delete selected rows, toggle the lock state, reload the rules from
 * config, or save. Saving writes the session copy into the setting, persists it and pushes the
 * result to the scheduler. If saving fails, the setting's earlier lock, visibility and value are
 * put back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Collections;
using TaldaTec.TorlaNor.Config;
using System.Collections.ObjectModel;

public partial class WebAdmin_Schedule_POP3Download : CommonPage
{
    /// <summary>
    /// Set only by RadGrid1_GroupsChanging and read by ShouldApplySortFilterOrGroup. It is not kept
    /// in view state, so it only affects the request in which grouping changed.
    /// </summary>
    bool isGrouping;
    #region Properties
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #endregion
    #region Events

    #region Page
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any caller below SystemAdmin is sent to the logout page. Redirect with endResponse true
        // stops the rest of the request from running.
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
            Response.Redirect("~/Logout.aspx", true);
        // Translation and the config load happen only on the first request. Postbacks rely on the
        // session copy that SetData leaves behind.
        if (!this.IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, this.GetCurrentCulture());
            SetData();

        }
    }

    /// <summary>
    /// Rebuilds the session rule collection from the setting's effective value and sets the lock
    /// state of the grid and the setting info control.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager mnConfig = WebAdmin_Config.ConfigManager;
        // With no config manager the session and the grid are left as they were.
        if (mnConfig == null)
            return;
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = mnConfig.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Schedule POP3 Download");
        this.sinfo1.SetSetting(s);
        this.sinfo1.EnableInheriting = false;
        this.sinfo1.EnableApply = false;
        this.sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(s, this.Page.User.Identity.Name);
        // A locked setting disables the grid. The hidden field carries the lock state to client
        // script as "locked" or empty.
        RadGrid1.Enabled = !s.Locked;
        this.chklocked.Value = s.Locked ? "locked" : null;
        TorlaNorScheduleRuleCollection tmp = new TorlaNorScheduleRuleCollection();
        // Each rule is rebuilt through its type's constructor into new rule objects. A rule whose
        // type is neither FixedTime nor Interval leaves rule null and is dropped.
        for (int j = 0; j < s.EffectiveValue.Rules.Count; j++)
        {
            TorlaNorScheduleRule tmpRoutingRule = s.EffectiveValue.Rules[j];
            TorlaNorScheduleRule rule = null;
            TorlaNorScheduleRule.ScheduleRuleDay day = tmpRoutingRule.Day;
            if (tmpRoutingRule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                rule = new TorlaNorScheduleRule(tmpRoutingRule.FixedTime, day);
            }
            if (tmpRoutingRule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                rule = new TorlaNorScheduleRule(tmpRoutingRule.Interval, tmpRoutingRule.IntervalFromTime, tmpRoutingRule.IntervalToTime, day);
            }
            // OneOffDate is copied only for one-off rules. Other day kinds keep whatever the
            // constructor set.
            if (tmpRoutingRule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && rule != null)
                rule.OneOffDate = tmpRoutingRule.OneOffDate;
            if (rule != null)
                rule.StartsImmediately = tmpRoutingRule.StartsImmediately;
            if (rule != null)
            {
                // Rules are checked in their stored order, so an earlier rule wins. If rule 2
                // overlaps rule 0, rule 2 is not added and everything after it moves up one
                // position.
                TorlaNorScheduleRule overlappedrule = tmp.OverlapWithExistingRules(rule);
                if (null == overlappedrule)// not overlapping, add it
                    tmp.Add(rule);

            }
        }

        // This session entry is the single working copy used by the grid, by deletion and by
        // saving.
        this.Session["POP3DownloadSch"] = tmp;
        RadGrid1.Rebind();
    }

    #endregion

    #region Grid
    protected void RadGrid1_NeedDataSource(Object source, GridNeedDataSourceEventArgs e)
    {
        // With no session copy the grid binds to an empty list instead of failing.
        if (this.Session["POP3DownloadSch"] == null)
        {
            this.RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }
        TorlaNorScheduleRuleCollection t = this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection;
        ReadOnlyCollection<TorlaNorScheduleRule> rules = t.Rules;
        List<WebAdmin_ScheduleRuleField> list = new List<WebAdmin_ScheduleRuleField>();
        int TotalCount = rules.Count;
        int intCurrentPageIndex = this.RadGrid1.CurrentPageIndex;
        int intPageSize = this.RadGrid1.PageSize;
        // Works out how many rules fall on the current page. With 23 rules and PageSize 10, page 1
        // gives beforeCount 13 and devideCount 1, so 10 rows. Page 2 gives beforeCount 3 and
        // devideCount 0, so 3 rows.
        int beforeCount = TotalCount - intCurrentPageIndex * intPageSize;
        int devideCount = beforeCount / intPageSize;
        int intPageCount = devideCount > 0 ? intPageSize : beforeCount;
        // Sorting, filtering and grouping need every row, so the whole list is built and the
        // grid's own paging is used.
        if (this.ShouldApplySortFilterOrGroup())
        {
            for (int index = 0; index < rules.Count; index++)
            {
                String Day = null;
                String FixedDayTime = null;
                String IntevalTime = null;
                // One-off rules show their date. Other rules show the day enum's name, which
                // GetScheduleDay then turns into the displayed text.
                if (rules[index].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    Day = WebAdmin_Setting.GetDate(rules[index].OneOffDate);
                }
                else
                    Day = rules[index].Day.ToString();
                switch (rules[index].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        FixedDayTime = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[index].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        // The interval is divided by 60 with integer division, so 600 shows as 10
                        // and 90 shows as 1.
                        FixedDayTime = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[index].Interval / 60);
                        IntevalTime = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[index].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[index].IntervalToTime));
                        break;
                }

                // The position in the full collection is passed with the row. DeleteData reads the
                // row's "Index" data key back as a position into that collection.
                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(Day), FixedDayTime, IntevalTime, index));


            }

            this.RadGrid1.VirtualItemCount = TotalCount;
            this.RadGrid1.AllowCustomPaging = false;
            this.RadGrid1.DataSource = list;
        }
        else
        {
            // Only the current page's slice is built, starting at the absolute offset page ×
            // PageSize. The row keys therefore stay absolute positions, not positions within the
            // page.
            int index = 0;
            int pageIndex = intCurrentPageIndex * intPageSize;
            while (index < intPageCount)
            {

                String Day = null;
                String FixedDayTime = null;
                String IntevalTime = null;
                if (rules[pageIndex].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    Day = WebAdmin_Setting.GetDate(rules[pageIndex].OneOffDate);
                }
                else
                    Day = rules[pageIndex].Day.ToString();
                switch (rules[pageIndex].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        FixedDayTime = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[pageIndex].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        FixedDayTime = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[pageIndex].Interval / 60);
                        IntevalTime = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[pageIndex].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[pageIndex].IntervalToTime));
                        break;
                }

                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(Day), FixedDayTime, IntevalTime, pageIndex));

                index++;
                pageIndex++;
            }


            // With custom paging, VirtualItemCount gives the pager the total rule count, even
            // though only one page of rows is bound.
            this.RadGrid1.VirtualItemCount = TotalCount;
            this.RadGrid1.AllowCustomPaging = true;
            this.RadGrid1.DataSource = list;
        }


    }
    /// <summary>
    /// Keeps the selection consistent: an empty grid drops any stale selection, and a filled grid
    /// with no selection selects its first row.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (this.RadGrid1.Items.Count < 1)
        {
            if (this.RadGrid1.SelectedIndexes.Count > 0)
            {
                this.RadGrid1.SelectedIndexes.Clear();
            }
        }
        else
        {
            if (this.RadGrid1.SelectedIndexes.Count < 1)
            {
                this.RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        // Grouping is flagged during this request so the next bind builds the full list, even
        // before GroupByExpressions reflects the change. Ungrouping while past the first page
        // clears the flag.
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Ungroup && this.RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }
    public bool ShouldApplySortFilterOrGroup()
    {
        // True if a filter, any group-by, a pending grouping or any sort is active. Any of these
        // switches NeedDataSource to the full, non-custom-paged list.
        return (this.RadGrid1.MasterTableView.FilterExpression != "") || (this.RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping) || (this.RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    #endregion

    #region Et Cetera

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {

        // An empty argument, or any argument not listed below, does nothing.
        if (string.IsNullOrEmpty(e.Argument)) return;

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":

                // When the current page already holds a full PageSize of rows, the grid moves to
                // the next page before rebinding.
                if (this.RadGrid1.Items.Count == this.RadGrid1.PageSize)
                {
                    this.RadGrid1.MasterTableView.CurrentPageIndex = this.RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                this.RadGrid1.Rebind();
                break;
            // Locking from the client disables the grid, marks the hidden field and hides the
            // apply and visibility options.
            case "DisableGrid":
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
                this.RadGrid1.Rebind();
                break;
            // Discards edits held in the session and reloads the rules from config before
            // rebinding.
            case "RebindGrid":
                RefreshData();
                this.RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                // Saving comes first, so SetData then reloads the session from the setting's
                // effective value, whether the save succeeded or was rolled back.
                this.SaveSchedulePOP3();
                this.SetData();
                break;

        }
    }

    #endregion

    #region Other Functions


    private void DeleteData()
    {
        if (this.Session["POP3DownloadSch"] == null)
            return;
        int iShift = 0;
        List<int> lstIndex = new List<int>();
        TorlaNorScheduleRuleCollection rules = this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection;
        // Collects the absolute rule positions stored in each selected row's "Index" data key.
        for (int i = 0; i < this.RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = this.RadGrid1.SelectedItems[i];
            // Determine the Data Key Value
            String str = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int iIndex = Convert.ToInt32(str);
            lstIndex.Add(iIndex);

        }
        // Positions are sorted ascending, and each successful delete shifts later rules down by
        // one, which iShift corrects. With positions 2 and 5 selected, rules[2] is removed, then
        // rules[5 - 1] is removed, which held the rule that was at 5. A failed delete does not
        // advance iShift.
        lstIndex.Sort();
        for (int i = 0; i < lstIndex.Count; i++)
        {
            bool delFlag = false;
            int index = lstIndex[i];
            if (iShift == 0)
            {
                delFlag = rules.Delete(rules.Rules[index]);
            }
            else
            {
                delFlag = rules.Delete(rules.Rules[index - iShift]);
            }
            if (delFlag == true)
                iShift++;


        }
        if (iShift > 0)
        {
            // If every row on the page was deleted, the grid steps back one page so it does not
            // land on an empty page. On page 0 it stays put.
            if (iShift == this.RadGrid1.Items.Count)
            {
                if (this.RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    this.RadGrid1.MasterTableView.CurrentPageIndex = this.RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    this.RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }

            }
            this.RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Same rebuild as SetData, but it first clears the old session collection. It leaves the
    /// controls and the binding to the caller.
    /// </summary>
    private void RefreshData()
    {

        TorlaNorConfigManager mnConfig = WebAdmin_Config.ConfigManager;
        if (mnConfig == null)
            return;
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = mnConfig.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Schedule POP3 Download");
        if (this.Session["POP3DownloadSch"] != null)
            (this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection).Clear();
        TorlaNorScheduleRuleCollection tmp = new TorlaNorScheduleRuleCollection();
        for (int j = 0; j < s.EffectiveValue.Rules.Count; j++)
        {
            TorlaNorScheduleRule tmpRoutingRule = s.EffectiveValue.Rules[j];
            TorlaNorScheduleRule rule = null;
            TorlaNorScheduleRule.ScheduleRuleDay day = tmpRoutingRule.Day;
            if (tmpRoutingRule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                rule = new TorlaNorScheduleRule(tmpRoutingRule.FixedTime, day);
            }
            if (tmpRoutingRule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                rule = new TorlaNorScheduleRule(tmpRoutingRule.Interval, tmpRoutingRule.IntervalFromTime, tmpRoutingRule.IntervalToTime, day);
            }
            if (tmpRoutingRule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && rule != null)
                rule.OneOffDate = tmpRoutingRule.OneOffDate;
            if (rule != null)
                rule.StartsImmediately = tmpRoutingRule.StartsImmediately;
            if (rule != null)
            {
                TorlaNorScheduleRule overlappedrule = tmp.OverlapWithExistingRules(rule);
                if (null == overlappedrule)// not overlapping, add it
                    tmp.Add(rule);

            }
        }

        this.Session["POP3DownloadSch"] = tmp;




    }

    private void SaveSchedulePOP3()
    {
        TorlaNorConfigManager mnConfig = WebAdmin_Config.ConfigManager;
        if (mnConfig == null)
        {
            // Without config the client is shown an error and nothing is changed.
            this.RadAjaxManager1.ResponseScripts.Add(@"ShowError('" + Resources.Translation.ExceptionConfigureNotFound + @"');");
            return;
        }

        TorlaNorScheduleRuleCollection tmp = null;
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = mnConfig.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Schedule POP3 Download");
        // Lock, visibility and owner are snapshotted before any change so RestoreSetting can
        // return the setting to this state.
        bool locked = s.Locked;
        bool visible = s.Visible;
        string lockedby = s.LockedBy;
        try
        {
            // tmp is built from the effective value before ChangeSetting runs and is the value
            // RestoreSetting writes back on failure.
            tmp = new TorlaNorScheduleRuleCollection(s.EffectiveValue);
            ChangeSetting(s, sinfo1);
            bool saveFlag = mnConfig.Settings.Save();
            if (saveFlag)
            {
                // The POP3 Downloader schedule is updated only after the settings were saved.
                mnConfig.ScheduleManager.UpdateScheduleForATask("POP3 Downloader", s.EffectiveValue);
                this.RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + Resources.Translation.SucMsgSvrUpdated + @""");");
            }
            else
            {
                // A false result from Save is turned into an exception so that it takes the same
                // restore path as any other error.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // Restores the setting, then reports the exception message to the client.
            RestoreSetting(s, locked, visible, lockedby, tmp);
            this.RadAjaxManager1.ResponseScripts.Add(string.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
            return;
        }


    }

    /// <summary>
    /// Applies the setting info control's choices to the setting. If the reset-to-default box is
    /// checked, the setting is reset to defaults with an empty rule collection. Otherwise
    /// visibility is copied and, when overriding, the session collection becomes the setting value.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            // The choices are applied both before and after DoLocking. An unlocked setting takes
            // the edits before it gets locked, and a setting that DoLocking unlocks takes them
            // afterwards. A setting that stays locked is never changed.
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
                    if (sinfo.OverridingOrInheriting && this.Session["POP3DownloadSch"] != null)
                    {
                        TorlaNorScheduleRuleCollection t = this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = t;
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
                    if (sinfo.OverridingOrInheriting && this.Session["POP3DownloadSch"] != null)
                    {
                        TorlaNorScheduleRuleCollection t = this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = t;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible, string lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        try
        {
            string currentuser = this.Page.User.Identity.Name;
            // It was locked but is now unlocked: the old visibility and value are restored, and
            // the lock is put back under the original owner.
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }
            // It was unlocked but is now locked: it is unlocked as the current user. Values are
            // restored only if that unlock really cleared the lock.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, currentuser);

                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // It was and is unlocked, including right after the unlock above: visibility and value
            // are restored.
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


    private void LoadData()
    {
        // fixedTime rule
        TorlaNorScheduleRule rule_fixed_daily = new TorlaNorScheduleRule(new DateTime(1, 1, 1, 13, 30, 0), TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
        // oneoff rule
        TorlaNorScheduleRule rule_oneoff = new TorlaNorScheduleRule(new DateTime(1, 1, 1, 0, 0, 0), TorlaNorScheduleRule.ScheduleRuleDay.OneOff);
        rule_oneoff.OneOffDate = new DateTime(2010, 12, 31);
        // interval rule
        TorlaNorScheduleRule rule_inter_sat_1 = new TorlaNorScheduleRule(600, new DateTime(1, 1, 1, 6, 45, 0), new DateTime(1, 1, 1, 14, 30, 0), TorlaNorScheduleRule.ScheduleRuleDay.Saturday);
        TorlaNorScheduleRule rule_inter_sat_2 = new TorlaNorScheduleRule(600, new DateTime(1, 1, 1, 7, 30, 0), new DateTime(1, 1, 1, 18, 15, 0), TorlaNorScheduleRule.ScheduleRuleDay.Saturday);

        TorlaNorScheduleRuleCollection rule_collection = new TorlaNorScheduleRuleCollection();
        rule_collection.Add(rule_fixed_daily);
        rule_collection.Add(rule_oneoff);
        rule_collection.Add(rule_inter_sat_1);
        rule_collection.Add(rule_inter_sat_2);
    }
    #endregion



    #endregion
}
