/*
 * Admin page for viewing and editing the schedule rules of the "Antispam Purge Schedule" setting
 * in a Telerik grid, open only to system administrators. SetData or RefreshData copy the setting's
 * effective rules into a working collection held in Session["PurgeSch"], and the grid, delete and
 * save actions all read or change that session copy rather than the setting itself. Client script
 * drives most actions through RadAjaxManager1_AjaxRequest by passing a command string.
 * ViewState["PurgeSchChanged"] records whether the working rules were edited since they were last
 * loaded, and SaveAntispam uses it to decide whether the task schedule must also be updated after
 * the configuration is saved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TaldaTec.TorlaNor.Config;
using System.Data.SqlClient;

using Telerik.Web.UI;

public partial class WebAdmin_Schedule_AntispamPurge : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Set only by RadGrid1_GroupsChanging; as a plain instance field it starts false on every
    /// request, so it only affects NeedDataSource calls made in the same request as a grouping
    /// change.
    /// </summary>
    bool isGrouping;

    /// <summary>
    /// Any user below SystemAdmin is sent to the logout page before anything else runs; the initial
    /// load of the grid happens only on the first GET, and later requests work from the session
    /// copy.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //check the access level
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
            return;
        }
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            this.SetData();
        }
    }

    /// <summary>
    /// Loads the setting from configuration, configures the sinfo1 control and rebuilds the session
    /// working copy; it also resets the changed flag, so later edits must set it again to reach the
    /// task scheduler.
    /// </summary>
    private void SetData()
    {
        // The flag is reset before the null check, so it reads false even when no configuration
        // manager is available.
        ViewState["PurgeSchChanged"] = false;
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        
        if (cm == null)
            return;

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> schrule = cm.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule");
        
        sinfo1.SetSetting<TorlaNorScheduleRuleCollection>(schrule);

        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<TorlaNorScheduleRuleCollection>(schrule, Page.User.Identity.Name);

        // A locked setting leaves the grid read-only, and the hidden chklocked field carries the
        // same state to the client.
        this.RadGrid1.Enabled = (!schrule.Locked);
        chklocked.Value = schrule.Locked ? "locked" : null;

        TorlaNorScheduleRuleCollection collection = new TorlaNorScheduleRuleCollection();
        // Each rule is rebuilt as a new object, so grid edits do not touch the setting's effective
        // value until a save; rules of any type other than FixedTime or Interval leave schcopy
        // null and are dropped.
        for (int i = 0; i < schrule.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule sch = schrule.EffectiveValue.Rules[i];
            TorlaNorScheduleRule schcopy = null;
            TorlaNorScheduleRule.ScheduleRuleDay day = sch.Day;
            if (sch.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                schcopy = new TorlaNorScheduleRule(sch.FixedTime, day);
            }
            if (sch.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                schcopy = new TorlaNorScheduleRule(sch.Interval, sch.IntervalFromTime, sch.IntervalToTime, day);
            }
            if (sch.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && schcopy != null)
                schcopy.OneOffDate = sch.OneOffDate;

            if(schcopy != null)
                schcopy.StartsImmediately = sch.StartsImmediately;
            if (schcopy != null)
            {
                // A rule that OverlapWithExistingRules matches against an earlier kept rule is
                // silently left out, so the grid can show fewer rules than the stored setting
                // holds.
                TorlaNorScheduleRule schconflict = collection.OverlapWithExistingRules(schcopy);
                if (schconflict == null)
                    collection.Add(schcopy);
            }
        }
        this.Session["PurgeSch"] = collection;
        this.RadGrid1.Rebind();
    }

    /// <summary>
    /// Turns the session rules into display rows, either all of them when the grid must sort,
    /// filter or group itself, or just the current page when paging is done here.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
       
        // With no session copy (for example after the session expires) the grid is bound to an
        // empty list.
        if (this.Session["PurgeSch"] == null)
        {
            this.RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }

        TorlaNorScheduleRuleCollection torlaNorScheduleRuleCollection = this.Session["PurgeSch"] as TorlaNorScheduleRuleCollection;
        ReadOnlyCollection<TorlaNorScheduleRule> allRules = torlaNorScheduleRuleCollection.Rules;

        List<WebAdmin_ScheduleRuleField> rules_webAdmin = new List<WebAdmin_ScheduleRuleField>();
        
        //  Calculating current page and page size
        int originalTotalNumberOfRules = allRules.Count;
        int CurrentPageIndex = RadGrid1.CurrentPageIndex;
        int PageSize = RadGrid1.PageSize;

        // Rows left for this page: with 23 rules, page size 10 and page index 2, countTaking is 3,
        // 3/10 is 0, so 3 rows are built; on page 0 countTaking is 23, 23/10 is 2, so a full 10
        // rows are built. A zero or negative count adds no rows.
        int countTaking = originalTotalNumberOfRules - (CurrentPageIndex * PageSize);
        int CouldBeTheSizeOfPage = countTaking / PageSize;
        int needTheSizeOfPage = (CouldBeTheSizeOfPage > 0) ? PageSize : countTaking;

        if (ShouldApplySortFilterOrGroup())
        {
            // Every rule is built here because the grid must see the whole set to sort, filter or
            // group it correctly, and AllowCustomPaging is turned off so the grid pages the result
            // itself.
            for (int i = 0; i < allRules.Count; i++)
            {
                string day = null;
                string time = null;
                string interval = null;

                if (allRules[i].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    // One-off rules show their date in the day column; other rules show the name
                    // of their day value.
                    day = WebAdmin_Setting.GetDate(allRules[i].OneOffDate);
                }
                else
                {
                    day = allRules[i].Day.ToString();
                }
                switch (allRules[i].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        time = string.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(allRules[i].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        // Integer division, so an Interval of 150 is shown as 2 and any remainder
                        // below 60 is dropped.
                        time = string.Format(Resources.Translation.GeneralLbWhenMinute, allRules[i].Interval / 60);
                        interval = string.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(allRules[i].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(allRules[i].IntervalToTime));
                        break;
                }
                // The last argument is the rule's position in the session collection, not its row
                // on the page; DeleteData reads it back as the "Index" data key.
                rules_webAdmin.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(day), time, interval, i));
            }

            RadGrid1.VirtualItemCount = originalTotalNumberOfRules;
            RadGrid1.AllowCustomPaging = false;

            this.RadGrid1.DataSource = rules_webAdmin;
        }
        else
        {
            //  Paging manually
            for (int i = 0, iRule = CurrentPageIndex * PageSize; i < needTheSizeOfPage; i ++, iRule ++)
            {
                string day = null;
                string time = null;
                string interval = null;

                if (allRules[iRule].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    day = WebAdmin_Setting.GetDate(allRules[iRule].OneOffDate);
                }
                else
                {
                    day = allRules[iRule].Day.ToString();
                }
                switch (allRules[iRule].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        time = string.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(allRules[iRule].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        time = string.Format(Resources.Translation.GeneralLbWhenMinute, allRules[iRule].Interval / 60);
                        interval = string.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(allRules[iRule].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(allRules[iRule].IntervalToTime));
                        break;
                }
                rules_webAdmin.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(day), time, interval, iRule));
            }

            RadGrid1.VirtualItemCount = originalTotalNumberOfRules;
            RadGrid1.AllowCustomPaging = true;

            this.RadGrid1.DataSource = rules_webAdmin;
        }
    }

    /// <summary>
    /// Keeps a selection in step with the rows: with no rows any stale selection is cleared,
    /// otherwise the first row is selected when nothing is.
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
        else if (this.RadGrid1.SelectedIndexes.Count < 1)
        {
		      this.RadGrid1.SelectedIndexes.Add(new int[] { 0 });
        }
    }

    /// <summary>
    /// Marks a grouping change so the next NeedDataSource builds every row, except when grouping is
    /// started from a page other than the first.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Group)
        {
            if (RadGrid1.CurrentPageIndex > 0)
                isGrouping = false;
        }
    }

    /// <summary>
    /// Determines whether the sorting, filtering or grouping is applied to the RadGrid
    /// </summary>
    /// <returns>Returns true if sorting, filtering or grouping exists</returns>
    public bool ShouldApplySortFilterOrGroup()
    {
        // Any one of a filter, a group expression, a pending grouping change or a sort expression
        // is enough to switch NeedDataSource to the full-data path.
        return (RadGrid1.MasterTableView.FilterExpression != "" ||
           (this.RadGrid1.MasterTableView.GroupByExpressions.Count > 0) ||
           isGrouping || 
           RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    /// <summary>
    /// Dispatches the command string sent by client script; an empty or unknown argument does
    /// nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;
        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":
                // When the current page already shows PageSize rows, the view moves one page
                // forward before rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                ViewState["PurgeSchChanged"] = true;
                RadGrid1.Rebind();
                break;
            case "DisableGrid":
                // DisableGrid and EnableGrid only change controls on this page; the setting's lock
                // state itself is not changed here.
                this.RadGrid1.Enabled = false;
                chklocked.Value = "locked";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                break;
            case "EnableGrid":
                this.RadGrid1.Enabled = true;
                chklocked.Value = "";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = true;
                break;
            case "Rebind":
                ViewState["PurgeSchChanged"] = true;
                RadGrid1.Rebind();
                break;
            case "RebindGrid":
                // Reloads the session copy from configuration, which drops any unsaved grid edits
                // and clears the changed flag.
                RefreshData();
                RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                //Save it
                SaveAntispam();
                // Reloading after the save refreshes the grid, the sinfo1 state and the lock
                // display from what was stored, whether or not the save worked.
                this.SetData();
                break;
        }
        
    }

    /// <summary>
    /// Removes the selected rules from the session collection using the stored "Index" keys, so it
    /// works the same whether the grid was paged here or sorted by the grid.
    /// </summary>
    private void DeleteData()
    {
        if (this.Session["PurgeSch"] == null)
            return;

        int countRemove = 0;
        List<int> indexs = new List<int>();
        TorlaNorScheduleRuleCollection collection = this.Session["PurgeSch"] as TorlaNorScheduleRuleCollection;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            string Index = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int Index_int = Convert.ToInt32(Index);
            indexs.Add(Index_int);
        }
        // Indices are sorted ascending so each deletion only shifts later rules left; subtracting
        // the count already removed then finds the right one. Example: selected 2 and 5 remove
        // Rules[2], then Rules[4], which held the rule that was at 5.
        indexs.Sort();
        for (int i = 0; i < indexs.Count; i++)
        {
            bool IsRemoved = false;
            int Index = indexs[i];
            if (countRemove == 0)
            {
                IsRemoved = collection.Delete(collection.Rules[Index]);
            }
            else
            {
                IsRemoved = collection.Delete(collection.Rules[Index - countRemove]);
            }
            // The offset grows only when Delete reports success, so a failed removal does not
            // shift the indices that follow.
            if (IsRemoved)
                countRemove++;
        }

        

        if (countRemove > 0)
        {
            // When every row on the page was removed, the view steps back one page, unless it is
            // already on the first page.
            if (countRemove == RadGrid1.Items.Count)
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            ViewState["PurgeSchChanged"] = true;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Rebuilds the session copy from the stored setting with the same copy and overlap rules as
    /// SetData, but leaves sinfo1, the grid's enabled state and rebinding to the caller.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null)
            return;

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> schrule = cm.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule");

        // The old collection object is emptied in place before being replaced, so any other
        // reference to it also sees no rules.
        if (this.Session["PurgeSch"] != null)
            (this.Session["PurgeSch"] as TorlaNorScheduleRuleCollection).Clear();
        TorlaNorScheduleRuleCollection collection = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < schrule.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule sch = schrule.EffectiveValue.Rules[i];
            TorlaNorScheduleRule schcopy = null;
            TorlaNorScheduleRule.ScheduleRuleDay day = sch.Day;
            if (sch.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                schcopy = new TorlaNorScheduleRule(sch.FixedTime, day);
            }
            if (sch.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                schcopy = new TorlaNorScheduleRule(sch.Interval, sch.IntervalFromTime, sch.IntervalToTime, day);
            }
            if (sch.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && schcopy != null)
                schcopy.OneOffDate = sch.OneOffDate;

            if (schcopy != null)
                schcopy.StartsImmediately = sch.StartsImmediately;
            if (schcopy != null)
            {
                TorlaNorScheduleRule schconflict = collection.OverlapWithExistingRules(schcopy);
                if (schconflict == null)
                    collection.Add(schcopy);
            }
        }
        this.Session["PurgeSch"] = collection;
        ViewState["PurgeSchChanged"] = false;
    }

    /// <summary>
    /// Writes the sinfo1 choices and the session rules into the setting, saves the configuration
    /// and reports the result to the client through the ShowError script function, which is used
    /// for success messages too.
    /// </summary>
    private void SaveAntispam()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;

        if (cm == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }
        TorlaNorScheduleRuleCollection tmp = null;

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> Schedule = cm.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule");

        tmp = null;
        // The lock state, visibility, lock owner and a copy of the effective rules are captured
        // first so RestoreSetting can put the field back if anything below fails.
        bool locked = Schedule.Locked;
        bool visible = Schedule.Visible;

        string lockedby = Schedule.LockedBy;

        try
        {
            tmp = new TorlaNorScheduleRuleCollection(Schedule.EffectiveValue);

            ChangeSetting(Schedule, sinfo1);
           
            // A false return from Save is turned into an exception so it takes the same restore
            // and error-message path as a thrown failure.
            bool issaved = cm.Settings.Save();
            if (issaved)
            {
                // The task schedule is pushed only when the grid rules were changed since the last
                // load, and only after the configuration save succeeded.
                if (ViewState["PurgeSchChanged"] != null && (bool)ViewState["PurgeSchChanged"])
                {
                    cm.ScheduleManager.UpdateScheduleForATask("MAILBOX_CLEANER_SCHEDULED_TASK", Schedule.EffectiveValue);
                }
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            
        }
        catch (Exception ee)
        {
            RestoreSetting(Schedule, locked, visible, lockedby, tmp);
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ee.Message)));
        }
    }

    /// <summary>
    /// Applies the unlocked edits both before and after DoLocking, so the edits are stored whether
    /// the lock step leaves the field locked, unlocked or as it was.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            //first lock properties
            if (!s.Locked)
            {
                // if is inherited then must access the default property of the value
                if (sinfo.DefaultChecked)
                {
                    // Choosing default resets the field's properties and gives it an empty rule
                    // collection, ignoring the rules in the session.
                    s.SetDefaultProperties();

                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    // The session rules become the setting value only when sinfo1 reports
                    // overriding or inheriting and a session copy exists; otherwise only
                    // visibility is written.
                    if (sinfo.OverridingOrInheriting && Session["PurgeSch"] != null)
                    {
                        TorlaNorScheduleRuleCollection value = Session["PurgeSch"] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = value;
                    }
                }
            }
            // then lock
            sinfo.DoLocking<TorlaNorScheduleRuleCollection>(s);

            // This second pass covers a field that was locked before and has just been unlocked by
            // DoLocking, since the first pass skipped it.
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

                    if (sinfo.OverridingOrInheriting && Session["PurgeSch"] != null)
                    {
                        TorlaNorScheduleRuleCollection value = Session["PurgeSch"] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = value;
                    }
                }
            }
        }
        catch (Exception ee)
        {
            throw ee;
        }
    }

    /// <summary>
    /// Restore the setting property when an exception occours
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible, string lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        // Puts the field back on the in-memory object only; nothing here calls Save. A field that
        // was locked before and is still locked is left untouched.
        try
        {
            string username = this.Page.User.Identity.Name;
            //locked properties changes
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<TorlaNorScheduleRuleCollection>(s, lockedby);
            }
            //unlocked properties changes
            if (!locked && s.Locked)
            {
                // A field that was locked by the failed save is unlocked as the current user, and
                // its old values are restored only if that unlock took effect.
                WebAdmin_Utility.Unlock<TorlaNorScheduleRuleCollection>(s, username);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // This also runs right after a successful unlock above, so those values are written a
            // second time.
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
