/*
 * Backs a system-administrator page for antivirus settings: an on/off switch, the scheduled-update
 * rules shown in a Telerik grid, and read-only labels for last check time, engine version and
 * definitions date. On first load, SetData reads the settings from the config manager, and
 * SetGridData places a filtered copy of the schedule rules in Session under "UpdateSchTask". The
 * grid's data source handler, the delete and refresh actions, and the save path all read and
 * replace that same session collection. Client AJAX arguments drive every edit, and
 * ViewState["UpdateSchTaskChanged"] records whether the schedule must also be pushed to the
 * schedule manager when saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using Resources;

public partial class WebAdmin_Setting_Antivirus : CommonPage
{
    /// <summary>
    /// Set only by RadGrid1_GroupsChanging and read by ShouldApplySortFilterOrGroup1, so that the
    /// request which starts grouping binds the full rule list; as an instance field it starts false
    /// on every request.
    /// </summary>
    private bool isGrouping1;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Anyone below SystemAdmin is sent to the logout page; passing true ends the response, so
        // nothing below runs for them.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
            Response.Redirect("~/Logout.aspx", true);
        // Translation and loading happen only on the first request; postbacks rely on the grid
        // state and the session collection built here.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetData();
        }
    }

    private void SetData()
    {
        // Cleared on every load so a save only pushes the schedule after a later grid edit sets it
        // to true.
        ViewState["UpdateSchTaskChanged"] = false;

        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null)
            return;

        TorlaNorSettingField<bool> av_enabled = configmanager.Settings.GetSettingField<bool>("AV Enabled");
        TorlaNorSettingField<DateTime> av_updatelastchecked = configmanager.Settings.GetSettingField<DateTime>("AV Update Last Checked Datetime");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> av_updateSchTask = configmanager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("AV Update Scheduled Task");

        chken.Checked = av_enabled.EffectiveValue;
        // The hidden input mirrors the checkbox as "checked" or null; SaveAntivirus reads this
        // input rather than the checkbox to get the new value.
        chken_hiddeninp.Value = (chken.Checked) ? "checked" : null;
        chken.Disabled = av_enabled.Locked;
        lblchken.Disabled = av_enabled.Locked;
            
        // A locked schedule setting makes the grid read-only, and chklocked1 carries the same
        // state to the page as "locked".
        RadGrid1.Enabled = !(av_updateSchTask.Locked);

        chklocked1.Value = (av_updateSchTask.Locked) ? "locked" : null;
        SetGridData(av_updateSchTask.EffectiveValue, RadGrid1, "UpdateSchTask");


        sinfo1.SetSetting<bool>(av_enabled);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        // The lock option is offered only when WebAdmin_Utility.CanAccessLock allows it for this
        // user and field.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(av_enabled, Page.User.Identity.Name);
      
        sinfo3.SetSetting<TorlaNorScheduleRuleCollection>(av_updateSchTask);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<TorlaNorScheduleRuleCollection>(av_updateSchTask, Page.User.Identity.Name);

       
        // Format gives two-digit day, full month name, four-digit year and 24-hour time with a
        // literal colon.
        lbllastchecked.Text = "<strong>" + string.Format("{0:dd MMMM yyyy HH':'mm}", av_updatelastchecked.EffectiveValue) + "</strong>";
        lblengvs.Text = "<strong>" + string.Format("{0}", configmanager.StatsManager.GetStatistic<string>("Antivirus_Engine_Version").StatValue) + "</strong>";
        try
        {
            // Same format as the last-checked label with a literal GMT suffix appended.
            lbldbvs.Text = "<strong>" + string.Format("{0:dd MMMM yyyy HH':'mm 'GMT'}", configmanager.StatsManager.GetStatistic<DateTime>("Antivirus_Engine_Definition").StatValue) + "</strong>";
        }
        catch
        {
            lbldbvs.Text = "<strong>" + string.Format("{0:dd MMMM yyyy HH':'mm 'GMT'}", configmanager.StatsManager.GetStatistic<DateTime>("Antivirus_Engine_Definition").StatValue) + "</strong>";
        }
    }

    /// <summary>
    /// Copies rc into a new collection that becomes the editable working set in
    /// Session[sessionObj], then rebinds the grid so NeedDataSource reads it. Rules of a type other
    /// than FixedTime or Interval are dropped, and any rule that overlaps one already copied is
    /// skipped, so the working set never holds overlapping rules.
    /// </summary>
    private void SetGridData(TorlaNorScheduleRuleCollection rc, RadGrid grid, string sessionObj)
    {
        TorlaNorScheduleRuleCollection realrc = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < rc.Rules.Count; i++)
        {
            TorlaNorScheduleRule rule = rc.Rules[i];
            TorlaNorScheduleRule newrule = null;

            TorlaNorScheduleRule.ScheduleRuleDay rday = rule.Day;

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
                newrule = new TorlaNorScheduleRule(rule.FixedTime, rday);

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
                newrule = new TorlaNorScheduleRule(rule.Interval, rule.IntervalFromTime, rule.IntervalToTime, rday);

            // The one-off date is carried over only for OneOff rules; other day kinds do not use
            // it.
            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && newrule != null)
                newrule.OneOffDate = rule.OneOffDate;

            if (newrule != null)
                newrule.StartsImmediately = rule.StartsImmediately;

            if (newrule != null)
            {
                // Overlap is checked only against rules already added, so the earlier of two
                // overlapping rules wins.
                TorlaNorScheduleRule overlaprule = realrc.OverlapWithExistingRules(newrule);
                if (overlaprule == null)
                    realrc.Add(newrule);
            }
        }

        Session[sessionObj] = realrc;
        grid.Rebind();
    }

    #region region: radgrid1
    /// <summary>
    /// Builds display rows from the session rule collection. With sorting, filtering or grouping
    /// active it hands the grid every row and lets the grid page them. Otherwise it builds only the
    /// current page and uses custom paging with VirtualItemCount set to the total.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // No collection yet binds an empty list so the grid still renders.
        if (Session["UpdateSchTask"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }

        TorlaNorScheduleRuleCollection rc = Session["UpdateSchTask"] as TorlaNorScheduleRuleCollection;
        ReadOnlyCollection<TorlaNorScheduleRule> rules = rc.Rules;
         
        List<WebAdmin_ScheduleRuleField> list = new List<WebAdmin_ScheduleRuleField>();

        int iTotalCount = rules.Count;
        int start = RadGrid1.CurrentPageIndex * RadGrid1.PageSize;
        int rleft = iTotalCount - start;
        // Rows on this page: for 23 rules, PageSize 10 and page index 2, start is 20, rleft 3, div
        // 0, so reminder is 3; on page 0, rleft is 23, div 2, so reminder is a full 10.
        int div = rleft / RadGrid1.PageSize;
        int reminder = (div > 0) ? RadGrid1.PageSize : rleft;

        if (ShouldApplySortFilterOrGroup1())
        {
            for (int i = 0; i < rules.Count; i++)
            {
                string s0 = null;
                string s1 = null;
                string s2 = null;

                // A OneOff rule shows its date in the day column; any other rule shows its day
                // enum name.
                if (rules[i].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                    s0 = WebAdmin_Setting.GetDate(rules[i].OneOffDate);
                else
                    s0 = rules[i].Day.ToString();

                switch (rules[i].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        s1 = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        // Integer division: an Interval of 90 shows as 1.
                        s1 = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[i].Interval / 60);
                        s2 = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].IntervalToTime));
                        break;
                }

                // The loop index i is passed with each row, giving the rule's position in the full
                // collection.
                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(s0), s1, s2, i));
            }

            RadGrid1.VirtualItemCount = iTotalCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = list;

            return;
        }

        // index starts at the page's first rule and moves with j, so every row built on this path
        // carries the rule's absolute position, not its row on the page.
        int j = 0;
        int index = RadGrid1.CurrentPageIndex * RadGrid1.PageSize;
        while (j < reminder)
        {
            string s0 = null;
            string s1 = null;
            string s2 = null;

            if (rules[index].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                s0 = WebAdmin_Setting.GetDate(rules[index].OneOffDate);
            else
                s0 = rules[index].Day.ToString();


            switch (rules[index].RuleType)
            {
                case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                    s1 = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[index].FixedTime));
                    break;
                case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                    s1 = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[index].Interval / 60);
                    s2 = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[index].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[index].IntervalToTime));
                    break;
            }

            list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(s0), s1, s2, index));

            j++;
            index++;
        }

        RadGrid1.VirtualItemCount = iTotalCount;
        RadGrid1.AllowCustomPaging = true;
        RadGrid1.DataSource = list;
    }

    /// <summary>
    /// Keeps exactly one selection baseline: an empty grid has its selection cleared, and a
    /// non-empty grid with nothing selected gets its first row selected.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
                RadGrid1.SelectedIndexes.Clear();
        }
        else
            if (RadGrid1.SelectedIndexes.Count < 1)
                RadGrid1.SelectedIndexes.Add(0);
    }

    /// <summary>
    /// Marks this request as grouping so the next bind supplies the whole list, except when a Group
    /// action starts while the grid is past the first page, where the flag is reset to false.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping1 = true;

        if (e.Action == GridGroupsChangingAction.Group)
        {
            if (RadGrid1.CurrentPageIndex > 0)
                isGrouping1 = false;
        }
    }

    /// <summary>
    /// True when any filter, grouping or sort is active, or grouping is starting in this request;
    /// NeedDataSource then switches from per-page to whole-list binding.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup1()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping1 || (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    #endregion

    /// <summary>
    /// Dispatches the argument strings sent by the page's client script; an empty or unknown
    /// argument does nothing.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        switch (e.Argument)
        {
            case "Delete1":
                DeleteData(RadGrid1, "UpdateSchTask");
                break;
            case "RebindAndNavigate1":
                // A full current page means the next row falls on the following page, so the grid
                // moves forward one page before rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;

                // Rebinding after a client-side change marks the schedule as edited so the next
                // save also updates the scheduled task.
                ViewState["UpdateSchTaskChanged"] = true;
                RadGrid1.Rebind();
                break;

            // Disable and Enable switch the grid, the hidden lock marker and the setting control's
            // visible and apply options together.
            case "DisableGrid1":
                RadGrid1.Enabled = false;
                chklocked1.Value = "locked";
                sinfo3.EnableInheriting = false;
                sinfo3.EnableVisible = false;
                sinfo3.EnableApply = false;
                break;
            case "EnableGrid1":
                RadGrid1.Enabled = true;
                chklocked1.Value = "";
                sinfo3.EnableInheriting = false;
                sinfo3.EnableVisible = true;
                sinfo3.EnableApply = true;
                break;

            case "Rebind1":
                ViewState["UpdateSchTaskChanged"] = true;
                RadGrid1.Rebind();
                break;
            case "RebindGrid1":
                // Discards unsaved grid edits by rebuilding the session collection from the stored
                // setting; RefreshData also clears the changed flag.
                RefreshData("UpdateSchTask", "AV Update Scheduled Task");
                RadGrid1.Rebind();
                break;

            case "SaveCurrent1":
                SaveAntivirus();
                // Reloads the controls after saving so they show the stored state, which also
                // resets the changed flag.
                SetData();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Removes the grid's selected rules from the session collection. Each selected item's "Index"
    /// data key is read as a position in rc.Rules.
    /// </summary>
    private void DeleteData(RadGrid grid, string sessionObj)
    {
        if (Session[sessionObj] == null)
            return;

        int c = 0;
        List<int> indices = new List<int>();

        TorlaNorScheduleRuleCollection rc = Session[sessionObj] as TorlaNorScheduleRuleCollection;
        for (int i = 0; i < grid.SelectedItems.Count; i++)
        {
            GridItem item = grid.SelectedItems[i];
            string index = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int dataIndex = Convert.ToInt32(index);
            indices.Add(dataIndex);
        }

        // Positions are sorted ascending so that each successful delete shifts later positions
        // down by one; c counts successful deletes and is subtracted. Selected 2 and 5: Rules[2]
        // is deleted, then Rules[5 - 1] is the rule that was at 5.
        indices.Sort();
        for (int i = 0; i < indices.Count; i++)
        {
            bool deleted = false;
            int j = indices[i];
            if (c == 0)
                deleted = rc.Delete(rc.Rules[j]);
            else
                deleted = rc.Delete(rc.Rules[j - c]);

            if (deleted)
                c++;
        }
            
        if (c > 0)
        {
            // Deleting every row on the page steps back one page when not already on the first, so
            // the rebind does not land on an empty page.
            if (c == grid.Items.Count)
            {
                if (grid.MasterTableView.CurrentPageIndex != 0)
                    grid.MasterTableView.CurrentPageIndex = grid.MasterTableView.CurrentPageIndex - 1;
                else
                    grid.MasterTableView.CurrentPageIndex = 0;
            }

            ViewState[sessionObj + "Changed"] = true;
            grid.Rebind();
        }
    }

    /// <summary>
    /// Rebuilds Session[sessionObj] from the stored value of the named setting using the same copy
    /// and overlap filtering as SetGridData. The old session collection is cleared first, and the
    /// changed flag is reset because the working set now matches storage.
    /// </summary>
    private void RefreshData(string sessionObj, string fieldName)
    {
        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null)
            return;

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> schcol = configmanager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>(fieldName);

        if (Session[sessionObj] != null)
            (Session[sessionObj] as TorlaNorScheduleRuleCollection).Clear();

        TorlaNorScheduleRuleCollection realrc = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < schcol.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule rule = schcol.EffectiveValue.Rules[i];
            TorlaNorScheduleRule newrule = null;

            TorlaNorScheduleRule.ScheduleRuleDay rday = rule.Day;

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
                newrule = new TorlaNorScheduleRule(rule.FixedTime, rday);

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
                newrule = new TorlaNorScheduleRule(rule.Interval, rule.IntervalFromTime, rule.IntervalToTime, rday);

            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && newrule != null)
                newrule.OneOffDate = rule.OneOffDate;

            if (newrule != null)
                newrule.StartsImmediately = rule.StartsImmediately;

            if (newrule != null)
            {
                TorlaNorScheduleRule overlaprule = realrc.OverlapWithExistingRules(newrule);
                if (overlaprule == null)
                    realrc.Add(newrule);
            }
        }

        Session[sessionObj] = realrc;
        ViewState[sessionObj + "Changed"] = false;
    }

    /// <summary>
    /// Applies the page's values to both settings and saves them; on any failure it puts the
    /// settings back as captured beforehand and reports the message through the response script.
    /// </summary>
    private void SaveAntivirus()
    {
        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<bool> av_enabled = configmanager.Settings.GetSettingField<bool>("AV Enabled");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> av_updateSchTask = configmanager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("AV Update Scheduled Task");

        // Value, lock, visibility and locker are captured before any change so the catch block can
        // restore each field to this state.
        bool av_enabled_tmp = av_enabled.SettingValue;
        TorlaNorScheduleRuleCollection av_updateSchTask_tmp = null;
        bool[] locked = { av_enabled.Locked, av_updateSchTask.Locked };
        bool[] visible = { av_enabled.Visible, av_updateSchTask.Visible };
        string[] lockedby = { av_enabled.LockedBy, av_updateSchTask.LockedBy };

        try
        {
            // The snapshot is built inside the try so a failure here also goes through the restore
            // path.
            av_updateSchTask_tmp = new TorlaNorScheduleRuleCollection(av_updateSchTask.EffectiveValue);


            // The switch's default when reset is true.
            ChangeSetting<bool>(av_enabled, sinfo1, chken_hiddeninp.Value == "checked", true);
            ChangeSetting(av_updateSchTask, sinfo3, "UpdateSchTask");


            bool saved = configmanager.Settings.Save();
            if (saved)
            {
                // The scheduled task is only updated when the grid was edited since the last load
                // and the save succeeded.
                if (ViewState["UpdateSchTaskChanged"] != null && (bool)ViewState["UpdateSchTaskChanged"] == true)
                    configmanager.ScheduleManager.UpdateScheduleForATask("AV_CLAM_UPDATE_SCHEDULED_TASK", av_updateSchTask.EffectiveValue);

                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // exception
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting<bool>(av_enabled, locked[0], visible[0], lockedby[0], av_enabled_tmp);
            RestoreSetting(av_updateSchTask, locked[1], visible[1], lockedby[1], av_updateSchTask_tmp);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Writes val into the field unless it is locked, then applies the lock choice, then writes
    /// again if it is not locked. The double pass means the edit lands whether DoLocking leaves the
    /// field locked, unlocks it, or locks it. DefaultChecked resets to defval instead, and the
    /// value is written only when OverridingOrInheriting is set.
    /// </summary>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            // if not locked, then edit seetting value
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
                        s.SettingValue = val;
                }
            }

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
                        s.SettingValue = val;
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Same two-pass pattern for the schedule: the value is the session working collection, and a
    /// default reset also calls SetDefaultProperties and uses an empty collection.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo, string sessionObj)
    {
        try
        {
            // if not locked, then edit seetting value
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

                    // With no session collection the stored schedule value is left as it is,
                    // though visibility still changes.
                    if (sinfo.OverridingOrInheriting && Session[sessionObj] != null)
                    {
                        TorlaNorScheduleRuleCollection rc = Session[sessionObj] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = rc;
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

                    if (sinfo.OverridingOrInheriting && Session[sessionObj] != null)
                    {
                        TorlaNorScheduleRuleCollection rc = Session[sessionObj] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = rc;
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
    /// Returns a field to its pre-save state based on the saved lock flag and the current one.
    /// Originally locked but now unlocked: values are restored and it is relocked for the original
    /// locker. Originally unlocked but now locked: the current user unlocks it and values are
    /// restored only if that unlock worked. Both unlocked: values are restored; this also runs
    /// after the unlock case. Still locked as before: untouched.
    /// </summary>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, user);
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

    /// <summary>
    /// Schedule version of the restore with the same three cases; tmp is the collection
    /// SaveAntivirus built from the effective value before changing anything.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible, string lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        try
        {
            string user = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<TorlaNorScheduleRuleCollection>(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<TorlaNorScheduleRuleCollection>(s, user);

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
