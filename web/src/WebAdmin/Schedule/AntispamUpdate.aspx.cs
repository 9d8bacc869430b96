/*
 * Edits the antispam update schedule through a grid. On first load the configured rules are copied
 * into a fresh rule collection, overlapping ones are dropped, and the result is kept in session
 * under SessionName. The grid binds from that collection, the delete and rebind actions change it,
 * and insert dialogs add to it. Client Ajax requests drive deletes, rebinds, lock toggling and
 * saving. Saving writes the session rules into the setting, pushes them to TaskName only when the
 * ViewState flag "UpdateSchChanged" is set, and rolls the setting back if the save fails.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using Telerik.Web.UI.GridExcelBuilder;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Schedule_AntispamUpdate : CommonPage
{
    // The schedule the page edits: its setting, the session entry its edit dialogs read and the task
    // handed the saved rules. The antivirus update page derives from this page with its own three.
    protected virtual string ScheduleSetting { get { return "Antispam Update Schedule"; } }
    protected virtual string SessionName { get { return "UpdateSch"; } }
    protected virtual string TaskName { get { return "SPAM_UPDATE_SCHEDULED_TASK"; } }

    /// <summary>
    /// Set by RadGrid1_GroupsChanging earlier in the same postback and read by
    /// ShouldApplySortFilterOrGroup; a new page instance starts each request with false.
    /// </summary>
    private bool isGrouping = false;

    /// <summary>
    /// Only system administrators may use the page; everyone else is sent to logout.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // Passing true ends the response here, so nothing below runs for other users.
            Response.Redirect("~/Logout.aspx", true);
        }
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetData();
        }
    }
    /// <summary>
    /// Loads the setting into the setting-info control, sets the lock state of the grid and
    /// replaces the session collection with a copy of the effective rules.
    /// </summary>
    private void SetData()
    {
        // A fresh load counts as unchanged, so saving without edits does not push the schedule to
        // the task.
        this.ViewState["UpdateSchChanged"] = false;
        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null) return;

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> fieldsch = configmanager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>(ScheduleSetting);
        
        sinfo1.SetSetting<TorlaNorScheduleRuleCollection>(fieldsch);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<TorlaNorScheduleRuleCollection>(fieldsch, Page.User.Identity.Name);
        RadGrid1.Enabled = !fieldsch.Locked;
        this.chklocked.Value = (fieldsch.Locked) ? "locked" : null;

        TorlaNorScheduleRuleCollection tmp = new TorlaNorScheduleRuleCollection();
        // Each rule is rebuilt as a new object, so edits to the session collection do not touch
        // the configured value until save.
        for (int i = 0; i < fieldsch.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule sr = fieldsch.EffectiveValue.Rules[i];
            TorlaNorScheduleRule srnew = null;
            TorlaNorScheduleRule.ScheduleRuleDay srd = sr.Day;

            if (sr.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                srnew = new TorlaNorScheduleRule(sr.FixedTime, srd);
            }
            // A rule whose type is neither FixedTime nor Interval leaves srnew null and is left
            // out of the copy.
            if (sr.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                srnew = new TorlaNorScheduleRule(sr.Interval, sr.IntervalFromTime, sr.IntervalToTime, srd);
            }

            if (sr.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && srnew != null)
            {
                srnew.OneOffDate = sr.OneOffDate;
            }
            if (srnew != null)
            {
                srnew.StartsImmediately = sr.StartsImmediately;
            }

            if (srnew != null)
            {
                // A rule that overlaps one already kept is dropped without notice, so the first of
                // two overlapping rules wins.
                TorlaNorScheduleRule tmpRule = tmp.OverlapWithExistingRules(srnew);
                if (tmpRule == null)
                {
                    tmp.Add(srnew);
                }
            }
        }
        this.Session[SessionName] = tmp;
        this.RadGrid1.Rebind();
    }

    #region data grid
    /// <summary>
    /// Builds grid rows from the session collection; with no collection the grid gets an empty
    /// list.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (this.Session[SessionName] == null)
        {
            this.RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }
        TorlaNorScheduleRuleCollection tmp = this.Session[SessionName] as TorlaNorScheduleRuleCollection;
        ReadOnlyCollection<TorlaNorScheduleRule> srs = tmp.Rules;
        List<WebAdmin_ScheduleRuleField> srfs = new List<WebAdmin_ScheduleRuleField>();

        int recordcount = srs.Count;
        int currentpageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;
        // Rows left from the start of the current page; for example, 23 rules with a page size of
        // 10 on page 2 give tmp1 = 3, tmp2 = 0, retrievecount = 3, while page 0 gives tmp1 = 23,
        // tmp2 = 2, retrievecount = 10.
        int tmp1 = recordcount - (currentpageindex * pagesize);
        int tmp2 = tmp1 / pagesize;
        int retrievecount = (tmp2 > 0) ? pagesize : tmp1;

        string day, freq, intvl;
        // With a sort, filter or group active, every rule is handed over and the grid pages the
        // rows itself; otherwise only the current page slice is built.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < srs.Count; i++)
            {
                day = null; freq = null; intvl = null;
                if (srs[i].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    day = WebAdmin_Setting.GetDate(srs[i].OneOffDate);
                }
                else
                {
                    // Days other than one-off are shown through the enum name, which
                    // GetScheduleDay turns into the displayed label.
                    day = "" + srs[i].Day;
                }
                switch (srs[i].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        freq = string.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(srs[i].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        // Integer division, so 1800 shows as 30 and 90 shows as 1.
                        freq = string.Format(Resources.Translation.GeneralLbWhenMinute, srs[i].Interval / 60);
                        intvl = string.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(srs[i].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(srs[i].IntervalToTime));
                        break;
                }
                // The last argument is the position in the session collection, which DeleteData
                // reads back as the "Index" data key.
                srfs.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(day), freq, intvl, i));
            }
            RadGrid1.VirtualItemCount = recordcount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = srfs;
        }
        else
        {
            // j starts at the first rule of the current page, so each row keeps its true
            // collection position even though i restarts at zero.
            for (int i = 0, j = currentpageindex * pagesize; i < retrievecount; i++, j++)
            {
                day = null; freq = null; intvl = null;
                if (srs[j].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    day = WebAdmin_Setting.GetDate(srs[j].OneOffDate);
                }
                else
                {
                    day = "" + srs[j].Day;
                }
                switch (srs[j].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        freq = string.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(srs[j].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        freq = string.Format(Resources.Translation.GeneralLbWhenMinute, srs[j].Interval / 60);
                        intvl = string.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(srs[j].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(srs[j].IntervalToTime));
                        break;
                }

                srfs.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(day), freq, intvl, j));
            }
            RadGrid1.VirtualItemCount = recordcount;
            // Custom paging with VirtualItemCount lets the pager show every page while only one
            // page of rows is bound.
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = srfs;
        }
    }

    /// <summary>
    /// Keeps exactly one default selection: the first row is selected when rows exist and nothing
    /// is selected, and the selection is cleared when the grid is empty.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
            {
                RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }
    /// <summary>
    /// Grouping starts whole-list binding except when it is requested from a page after the first.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Group && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }
    /// <summary>
    /// True when the grid must receive all rules instead of one page.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
                    (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping ||
                    RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    #endregion

    /// <summary>
    /// Handles the arguments that client script sends through the Ajax manager.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;
        switch(e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":
                // A full page means a rule appended to the end may fall on the next page, so the
                // index moves forward one page before rebinding.
                if (this.RadGrid1.Items.Count == this.RadGrid1.PageSize)
                {
                    this.RadGrid1.MasterTableView.CurrentPageIndex = this.RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                // Marks the schedule as edited so SaveAntispam pushes it to the task.
                this.ViewState["UpdateSchChanged"] = true;
                this.RadGrid1.Rebind();
                break;
            case "DisableGrid":
                RadGrid1.Enabled = false;
                this.chklocked.Value = "locked";
                this.sinfo1.EnableInheriting = false;
                this.sinfo1.EnableVisible = false;
                this.sinfo1.EnableApply = false;
                break;
            case "EnableGrid":
                RadGrid1.Enabled = true;
                this.chklocked.Value = "";
                this.sinfo1.EnableInheriting = false;
                this.sinfo1.EnableVisible = true;
                this.sinfo1.EnableApply = true;
                break;
            case "Rebind":
                this.ViewState["UpdateSchChanged"] = true;
                this.RadGrid1.Rebind();
                break;
            // Throws away unsaved edits by reloading from configuration, which also clears the
            // edited flag.
            case "RebindGrid":
                RefreshData();
                this.RadGrid1.Rebind();
                break;
            // After saving, SetData reloads the stored rules and lock state and resets the edited
            // flag.
            case "SaveCurrent1":
                SaveAntispam();
                SetData();
                break;
        }
    }
    /// <summary>
    /// Removes the selected rules from the session collection by their stored positions.
    /// </summary>
    private void DeleteData()
    {
        if (this.Session[SessionName] == null) return;

        int offset = 0;
        List<int> eraser=new List<int>();
        TorlaNorScheduleRuleCollection tmp = this.Session[SessionName] as TorlaNorScheduleRuleCollection;
        for (int i = 0; i < this.RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = this.RadGrid1.SelectedItems[i];
            // "Index" is the collection position the grid row was bound with, not the row position
            // on the page.
            string idx = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int index = Convert.ToInt32(idx);
            eraser.Add(index);
        }
        // Ascending order is needed because each deletion shifts later rules down by one.
        eraser.Sort();
        for (int i = 0; i < eraser.Count; i++)
        {
            bool ret = false;
            int j = eraser[i];
            if (offset == 0)
            {
                ret = tmp.Delete(tmp.Rules[j]);
            }
            else
            {
                // offset counts successful deletions so far; selecting 2 and 5 deletes Rules[2],
                // then Rules[4], which was rule 5 before the first deletion.
                ret = tmp.Delete(tmp.Rules[j - offset]);
            }
            if (ret)
            {
                offset++;
            }
        }
        if (offset > 0)
        {
            // When every row on the page was deleted, the view moves back one page so it does not
            // land on an empty page; page 0 stays at 0.
            if (offset == this.RadGrid1.Items.Count)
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
            this.ViewState["UpdateSchChanged"] = true;
            this.RadGrid1.Rebind();
        }
    }
    /// <summary>
    /// Rebuilds the session collection from the stored setting in the same way as SetData, without
    /// touching the lock or setting-info controls.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null) return;

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> fieldsch = configmanager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>(ScheduleSetting);
        if (this.Session[SessionName] != null)
        {
            TorlaNorScheduleRuleCollection old = this.Session[SessionName] as TorlaNorScheduleRuleCollection;
            // The old collection is emptied before it is replaced, so any other reference to that
            // object also sees it empty.
            old.Clear();
        }

        TorlaNorScheduleRuleCollection tmp = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < fieldsch.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule sr = fieldsch.EffectiveValue.Rules[i];
            TorlaNorScheduleRule srnew = null;
            TorlaNorScheduleRule.ScheduleRuleDay srd = sr.Day;

            if (sr.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                srnew = new TorlaNorScheduleRule(sr.FixedTime, srd);
            }
            if (sr.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                srnew = new TorlaNorScheduleRule(sr.Interval, sr.IntervalFromTime, sr.IntervalToTime, srd);
            }

            if (sr.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && srnew != null)
            {
                srnew.OneOffDate = sr.OneOffDate;
            }
            if (srnew != null)
            {
                srnew.StartsImmediately = sr.StartsImmediately;
            }

            if (srnew != null)
            {
                TorlaNorScheduleRule tmpRule = tmp.OverlapWithExistingRules(srnew);
                if (tmpRule == null)
                {
                    tmp.Add(srnew);
                }
            }
        }
        this.Session[SessionName] = tmp;
        this.ViewState["UpdateSchChanged"] = false;
    }
    /// <summary>
    /// Writes the edited rules to configuration and reports the outcome through client script.
    /// </summary>
    private void SaveAntispam()
    {
        TorlaNorConfigManager configmanager = WebAdmin_Config.ConfigManager;
        if (configmanager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> s = configmanager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>(ScheduleSetting);
        TorlaNorScheduleRuleCollection  stmp = null;
        // The lock state, visibility, locker and a copy of the value are captured before any
        // change so RestoreSetting can roll back.
        bool locked = s.Locked;
        bool visible = s.Visible;
        string lockedby = s.LockedBy;

        

        try
        {
            stmp = new TorlaNorScheduleRuleCollection (s.EffectiveValue);
            ChangeSetting(s, sinfo1);

            bool ret = configmanager.Settings.Save();
            
            if (ret)
            {
                // The scheduler is updated only when the rules were edited during this page's
                // life; a save of lock or visibility alone leaves the task as it was.
                if (this.ViewState["UpdateSchChanged"] != null && (bool)this.ViewState["UpdateSchChanged"])
                {
                    configmanager.ScheduleManager.UpdateScheduleForATask(TaskName,s.EffectiveValue);
                }
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A failed save is raised as an exception so the catch below restores the setting
                // and shows the message.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception err)
        {
            RestoreSetting(s, locked, visible, lockedby, stmp);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(err.Message)));
        }
    }

    /// <summary>
    /// Applies the setting-info control's choices around DoLocking, running the same steps before
    /// and after it.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    // Choosing defaults resets the field's properties and sets an empty rule
                    // collection as its value.
                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    // The session rules are written only when the control is set to override or
                    // inherit and a collection exists.
                    if (sinfo.OverridingOrInheriting && this.Session[SessionName] != null)
                    {
                        TorlaNorScheduleRuleCollection tmp=this.Session[SessionName] as TorlaNorScheduleRuleCollection;                        
                        s.SettingValue = tmp;
                    }
                }
            }

            // Locking may change s.Locked, so the steps are repeated below; the first pass lands
            // before a new lock, and the second applies them after an unlock.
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
                    if (sinfo.OverridingOrInheriting && this.Session[SessionName] != null)
                    {
                        TorlaNorScheduleRuleCollection tmp = this.Session[SessionName] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = tmp;
                    }
                }
            }
        }
        catch (Exception ae)
        {
            throw ae;
        }
    }
    /// <summary>
    /// Puts the captured value, visibility and lock back after a failed save.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible, string lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        try
        {
            string name = this.Page.User.Identity.Name;
            // The setting was unlocked during the attempt, so the values are restored and it is
            // locked again under the original locker.
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;

                WebAdmin_Utility.Lock<TorlaNorScheduleRuleCollection>(s, lockedby);
            }
            // The setting was locked during the attempt, so the current user unlocks it, and the
            // values are restored only if the unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<TorlaNorScheduleRuleCollection>(s, name);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // When the setting is unlocked both before and after, only the value and visibility
            // need restoring; a setting that stays locked is left as it is.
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
