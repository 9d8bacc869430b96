/*
 * Drives an admin page for backup configuration. The page covers a destination folder, retention
 * and duration choices, an on/off flag and a grid of schedule rules. It also has a tree of
 * domains, users and folders, whose unchecked nodes become the include list, and five fixed folder
 * checkboxes that form the exclude list. Page_Load turns away anyone who is not a system admin,
 * and on first load SetData copies each setting field's effective value and lock state into the
 * controls. The schedule is copied into Session["BackupSch"], which the grid reads and the delete
 * and refresh paths edit, while ViewState["BackupSchChanged"] records whether it was edited.
 * Client AJAX arguments drive the rest: "SaveCurrent1" writes every field through ChangeSetting,
 * saves once, and on any exception puts each field back from a snapshot through RestoreSetting.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// This is the Backup Setting Page
/// </summary>
public partial class WebAdmin_Setting_Backup : CommonPage
{
    #region Page Load

    /// <summary>
    /// Invoked when page loads, do some initialization.
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="e">System event argument</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any user whose permission level is not SystemAdmin is sent to the logout page; passing
        // true ends the response, so nothing below runs for that user.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        // Translation and population happen only on the first request, so on AJAX postbacks the
        // controls keep the user's posted edits for the handlers to read.
        if (Page.IsPostBack == false)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetData();
        }
    }

    #endregion

    #region Set Page Data

    /// <summary>
    /// Set page data for both view.
    /// </summary>
    private void SetData()
    {
        // SetData also runs after a save, so this resets the flag and the next save only pushes
        // the schedule to the scheduler if it is edited again.
        ViewState["BackupSchChanged"] = false;

        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        // Without a config manager the controls are left empty and no session schedule is created.
        if (cm == null) { return; }

        // These seven field names must match the ones SaveBackup looks up, because both methods
        // work on the same settings.
        TorlaNorSettingField<bool> backupSetting = cm.Settings.GetSettingField<bool>("Backup Setting");
        TorlaNorSettingFieldStringList includeList = cm.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Include List");
        TorlaNorSettingFieldStringList excludeList = cm.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Exclude List");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> backupSchedule = cm.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule");
        TorlaNorSettingField<String> destination = cm.Settings.GetSettingField<String>("Backup Destination Dir");
        TorlaNorSettingField<byte> retention = cm.Settings.GetSettingField<byte>("Backup Rollback Interval");
        TorlaNorSettingField<float> durationLimit = cm.Settings.GetSettingField<float>("Backup Duration Limit");

        //=============================================
        //Left View, Backup and Checklist
        //=============================================
        //Destination
        txtbackupDest.Text = destination.EffectiveValue;
        // Each input is enabled only while its field is unlocked; the same pattern repeats for the
        // retention and duration lists and the grid.
        txtbackupDest.Enabled = !destination.Locked;
        //Intervals to rollback
        cbintervals.SelectedValue = retention.EffectiveValue.ToString();
        cbintervals.Enabled = !retention.Locked;
        //Maximum time
        cbbktimelimit.SelectedValue = durationLimit.EffectiveValue.ToString();
        cbbktimelimit.Enabled = !durationLimit.Locked;
        //Schedule Task Grid
        RadGrid1.Enabled = !backupSchedule.Locked;
        // Exposes the schedule lock state to the browser in a hidden field, as the text "locked"
        // or an empty value.
        chklocked1.Value = backupSchedule.Locked ? "locked" : null;
        // Copies the effective rules into Session["BackupSch"] and rebinds, so the grid shows the
        // session copy rather than the setting itself.
        SetGridData(backupSchedule.EffectiveValue, RadGrid1, "BackupSch");
        
        //Check List
        chkbackupsetting.Checked = backupSetting.EffectiveValue;
        // SaveBackup reads this hidden input, not the checkbox, so the two must start out in step.
        chkbackupsetting_hiddeninp.Value = chkbackupsetting.Checked ? "checked" : null;
        // Both the HTML checkbox and its label are disabled while the field is locked.
        chkbackupsetting.Disabled = backupSetting.Locked;
        lblchkbackupsetting.Disabled = backupSetting.Locked;

        //=============================================
        //Right View, Tree of Content and Exclude List
        //=============================================
        //Settings Tree
        if (Page.IsPostBack == false)
        {
            // The tree is built only on the first request; after a "SaveCurrent1" postback it
            // keeps the user's checks, and a second root node is not added.
            TorlaNorSettingField<String> spath = cm.Settings.GetSettingField<String>("Storage Engine Path");
            // The root value is the Storage Engine Path setting when it is non-empty; otherwise it
            // is "Mailbox" under the service directory, for example a service directory D:\Svc
            // gives D:\Svc\Mailbox.
            String path = string.IsNullOrEmpty(spath.EffectiveValue) ? System.IO.Path.Combine(cm.TorlaNorServiceDirectory, "Mailbox") : spath.EffectiveValue;
            LoadTreeNodes(path);

            // Must run after LoadTreeNodes, because SetIncludeList looks nodes up by their values.
            SetIncludeList(includeList.EffectiveValue);
        }
        RadTreeView1.Enabled = !includeList.Locked;
        chklocked2.Value = includeList.Locked ? "locked" : null;
        //Settings List
        SetExcludeList(excludeList.EffectiveValue);
        chk1_hiddeninp.Value = chk1.Checked ? "checked" : null;
        chk1.Disabled = excludeList.Locked;
        lblchk1.Disabled = excludeList.Locked;
        chk2_hiddeninp.Value = chk2.Checked ? "checked" : null;
        chk2.Disabled = excludeList.Locked;
        lblchk2.Disabled = excludeList.Locked;
        chk3_hiddeninp.Value = chk3.Checked ? "checked" : null;
        chk3.Disabled = excludeList.Locked;
        lblchk3.Disabled = excludeList.Locked;
        chk4_hiddeninp.Value = chk4.Checked ? "checked" : null;
        chk4.Disabled = excludeList.Locked;
        lblchk4.Disabled = excludeList.Locked;
        chk5_hiddeninp.Value = chk5.Checked ? "checked" : null;
        chk5.Disabled = excludeList.Locked;
        lblchk5.Disabled = excludeList.Locked;
        //Setting Info section and controling buttons
        sinfo2.SetSetting<bool>(backupSetting);
        sinfo2.EnableInheriting = false;
        sinfo2.EnableApply = false;
        sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock(backupSetting, Page.User.Identity.Name);
        sinfo3.SetSetting<List<String>>(includeList);
        sinfo3.EnableInheriting = false;
        sinfo3.EnableApply = false;
        sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock(includeList, Page.User.Identity.Name);
        sinfo4.SetSetting<List<String>>(excludeList);
        sinfo4.EnableInheriting = false;
        sinfo4.EnableApply = false;
        sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock(excludeList, Page.User.Identity.Name);
        sinfo1.SetSetting<TorlaNorScheduleRuleCollection>(backupSchedule);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(backupSchedule, Page.User.Identity.Name);
        sinfo5.SetSetting<String>(destination);
        sinfo5.EnableInheriting = false;
        sinfo5.EnableApply = false;
        sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock(destination, Page.User.Identity.Name);
        sinfo6.SetSetting<byte>(retention);
        sinfo6.EnableInheriting = false;
        sinfo6.EnableApply = false;
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock(retention, Page.User.Identity.Name);
        sinfo7.SetSetting<float>(durationLimit);
        sinfo7.EnableInheriting = false;
        sinfo7.EnableApply = false;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock(durationLimit, Page.User.Identity.Name);
    }

    /// <summary>
    /// Load tree root node
    /// </summary>
    private void LoadTreeNodes(string path)
    {
        try
        {
            // The root node has a fixed caption, and its value is the storage path; like every
            // node added below it, it starts checked.
            RadTreeNode rtn = new RadTreeNode("TorlaNor!");
            rtn.Value = path;
            rtn.Checked = true;
            RadTreeView1.Nodes.Add(rtn);
            // Builds the whole hierarchy recursively: domains, their users, the users' folders,
            // then the subfolders at any depth. If an exception occurs, the tree keeps whatever
            // was added before it.
            LoadDomainNodes(rtn);
        }
        catch (Exception)
        {
            //let it be
        }
    }

    /// <summary>
    /// Load Domain Nodes to tree
    /// </summary>
    private void LoadDomainNodes(RadTreeNode parentNode)
    {
        try
        {
            TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
            // Each domain node's value is the lowercased domain name alone, not a path under the
            // root, so every descendant value begins with that domain name.
            ReadOnlyCollection<TorlaNorDomainBase> domainBaseList = cm.GetDomain();
            for (int i = 0; i < domainBaseList.Count; i++)
            {
                RadTreeNode rtn = new RadTreeNode(domainBaseList[i].DomainName);
                rtn.SkinID = "Domains";
                rtn.Value = domainBaseList[i].DomainName.ToLower();
                rtn.Checked = true;
                parentNode.Nodes.Add(rtn);
                LoadUserNodes(rtn, domainBaseList[i]);
            }
        }
        catch (Exception)
        {
            //let it be
        }
    }

    /// <summary>
    /// Load User Nodes to tree
    /// </summary>
    private void LoadUserNodes(RadTreeNode parentNode, TorlaNorDomainBase domain)
    {
        try
        {
            // Account names are matched against an empty prefix with the Beginning condition; each
            // returned user becomes a child of the domain node.
            List<TorlaNorUser> users = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
            for (int i = 0; i < users.Count; i++)
            {
                RadTreeNode objNodeU1 = new RadTreeNode(users[i].AccountName);
                objNodeU1.SkinID = "Users";
                // User values join the domain value and the account name with a backslash, for
                // example "example.com\alice"; the account name keeps its case.
                objNodeU1.Value = parentNode.Value + "\\" + users[i].AccountName;
                objNodeU1.Checked = true;
                parentNode.Nodes.Add(objNodeU1);
                LoadUserFolderNodes(objNodeU1, users[i]);
            }
        }
        catch (Exception)
        {
            //let it be
        }
    }

    /// <summary>
    /// Load User Folder Nodes to tree
    /// </summary>
    private void LoadUserFolderNodes(RadTreeNode parentNode, TorlaNorUser user)
    {
        try
        {
            List<ITorlaNorFolder> folders = user.GetFolderNames(TorlaNorFoldersManager.FolderItemType.All, TorlaNorFoldersManager.FolderPermanencyType.Both);
            for (int i = 0; i < folders.Count; i++)
            {
                RadTreeNode objNode = new RadTreeNode(folders[i].Name);
                // Six well-known folder names are compared without regard to case; for these the
                // value uses the lowercased name with no suffix, so "Sent Items" gives
                // "example.com\alice\sent items".
                if (string.Compare(folders[i].Name, "Inbox", true) == 0 || string.Compare(folders[i].Name, "Drafts", true) == 0 || string.Compare(folders[i].Name, "Deleted Items", true) == 0 || string.Compare(folders[i].Name, "Personal Address Book", true) == 0 || string.Compare(folders[i].Name, "Sent Items", true) == 0 || string.Compare(folders[i].Name, "junk", true) == 0)
                {
                    objNode.Value = parentNode.Value + "\\" + folders[i].Name.ToLower();
                }
                else
                {
                    // Other folders get ".contacts" or ".mail" appended unless they are permanent.
                    // A folder of neither type is given no value here.
                    if (folders[i] is TorlaNorFolderContactBase)
                    {
                        objNode.Value = parentNode.Value + "\\" + folders[i].Name + (folders[i].IsPermanent ? "" : ".contacts");
                    }
                    else if (folders[i] is TorlaNorFolderMailBase)
                    {
                        objNode.Value = parentNode.Value + "\\" + folders[i].Name + (folders[i].IsPermanent ? "" : ".mail");
                    }
                }
                objNode.Checked = true;
                parentNode.Nodes.Add(objNode);
                // Recurses into this folder's subfolders under the new node.
                LoadOtherFolderNodes(objNode, folders[i]);
            }
        }
        catch (Exception)
        {
            //let it be
        }
    }

    /// <summary>
    /// Load other non-user folder nodes to tree
    /// </summary>
    private void LoadOtherFolderNodes(RadTreeNode parentNode, ITorlaNorFolder folder)
    {
        try
        {
            ReadOnlyCollection<ITorlaNorFolder> subfolders = folder.Subfolders;
            for (int i = 0; i < subfolders.Count; i++)
            {
                // A subfolder name may hold a slash-separated path, and only the part after the
                // last "/" is used. With no slash, LastIndexOf returns -1 and the +1 keeps the
                // whole name; "Projects/Alpha" gives "Alpha".
                string caption = subfolders[i].Name.Substring(subfolders[i].Name.LastIndexOf("/") + 1);
                RadTreeNode objNode = new RadTreeNode(caption);
                // The same suffix rule applies as for top-level folders, but without the
                // special-name check.
                if (subfolders[i] is TorlaNorFolderContactBase)
                {
                    objNode.Value = parentNode.Value + "\\" + caption + (subfolders[i].IsPermanent ? "" : ".contacts");
                }
                else if (subfolders[i] is TorlaNorFolderMailBase)
                {
                    objNode.Value = parentNode.Value + "\\" + caption + (subfolders[i].IsPermanent ? "" : ".mail");
                }
                objNode.Checked = true;
                parentNode.Nodes.Add(objNode);
                // The recursion depth follows the folder nesting.
                LoadOtherFolderNodes(objNode, subfolders[i]);
            }
        }
        catch (Exception)
        {
            //let it be
        }
    }

    /// <summary>
    /// Set "include list" to the values we have got from config
    /// </summary>
    private void SetIncludeList(List<string> ls)
    {
        // Nothing is done when the setting has no list or the tree failed to build a root.
        if (ls == null || RadTreeView1.Nodes.Count < 1)
        {
            return;
        }

        // Each stored entry is a node value produced by the tree builders. A matching node is
        // unchecked, restoring what GetUncheckedList saved; entries with no matching node are
        // ignored.
        for (int i = 0; i < ls.Count; i++)
        {
            var tn = RadTreeView1.FindNodeByValue(ls[i], true);
            if (tn != null)
            {
                tn.Checked = false;
            }
        }
    }
    #endregion

    /// <summary>
    /// Set "exclude list" to the values we have got from config.
    /// </summary>
    private void SetExcludeList(List<string> ls)
    {
        try
        {
            if (ls == null)
            {
                return;
            }
            for (int i = 0; i < ls.Count; i++)
            {
                // Entries are matched without regard to case, in the order chk1 Deleted Items,
                // chk2 Drafts, chk3 Sent Items, chk4 Inbox, chk5 Personal Address Book. Unknown or
                // duplicate entries change nothing.
                if ("Deleted Items".Equals(ls[i], StringComparison.OrdinalIgnoreCase))
                { chk1.Checked = true; }
                else if ("Drafts".Equals(ls[i], StringComparison.OrdinalIgnoreCase))
                { chk2.Checked = true; }
				else if ("Sent Items".Equals(ls[i], StringComparison.OrdinalIgnoreCase))
				{ chk3.Checked = true; }
				else if ("Inbox".Equals(ls[i], StringComparison.OrdinalIgnoreCase))
				{ chk4.Checked = true; }
				else if ("Personal Address Book".Equals(ls[i], StringComparison.OrdinalIgnoreCase))
				{ chk5.Checked = true; }
            }
        }
        catch (Exception)
        {
            //let it be
        }
    }

    #region Set Grid Data

    /// <summary>
    /// Set Grid Data - This rc should be the one you getting from Settings framework.
    /// </summary>
    /// <param name="rc">the TorlaNorScheduleRule Collection</param>
    /// <param name="grid">the grid you want to fill up</param>
    /// <param name="sessionObj">Session object name in string</param>
    private void SetGridData(TorlaNorScheduleRuleCollection rc, RadGrid grid, string sessionObj)
    {
        // A fresh collection is built from newly constructed rules, so the session copy can be
        // edited without touching the setting's own collection.
        TorlaNorScheduleRuleCollection rcForSession = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < rc.Rules.Count; i++)
        {
            TorlaNorScheduleRule rule = rc.Rules[i];
            TorlaNorScheduleRule ruleIfctive = null;
            TorlaNorScheduleRule.ScheduleRuleDay ruleDay = rule.Day;
            // Only FixedTime and Interval rules are rebuilt; a rule of any other type leaves
            // ruleIfctive null and is dropped.
            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                ruleIfctive = new TorlaNorScheduleRule(rule.FixedTime, ruleDay);
            }
            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                ruleIfctive = new TorlaNorScheduleRule(rule.Interval, rule.IntervalFromTime, rule.IntervalToTime, ruleDay);
            }
            // The one-off date is carried over only for OneOff rules; other day kinds keep the
            // constructor's value.
            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && ruleIfctive != null)
            {
                ruleIfctive.OneOffDate = rule.OneOffDate;
            }
            if (ruleIfctive != null)
            {
                ruleIfctive.StartsImmediately = rule.StartsImmediately;
            }
            if (ruleIfctive != null)
            {
                // A rule that overlaps one already added is skipped, so of two overlapping rules
                // only the earlier one in the list survives.
                TorlaNorScheduleRule existRule = rcForSession.OverlapWithExistingRules(ruleIfctive);
                if (existRule == null)
                {
                    rcForSession.Add(ruleIfctive);
                }
            }
        }
        // RadGrid1_NeedDataSource and the AJAX paths read the fixed key "BackupSch", so this grid
        // must be passed that name.
        Session[sessionObj] = rcForSession;

        // Rebind raises RadGrid1_NeedDataSource, which reads the session collection just stored.
        grid.Rebind();
    }
    #endregion
    #region Related to Groupping

    /// <summary>
    /// Set Data for the grid, allow paging, sorting, filtering and grouping.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // With no session collection, for example when SetData returned early, the grid binds to
        // an empty list.
        if (Session["BackupSch"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }

        TorlaNorScheduleRuleCollection rc = Session["BackupSch"] as TorlaNorScheduleRuleCollection;
        ReadOnlyCollection<TorlaNorScheduleRule> rules = rc.Rules;
        List<WebAdmin_ScheduleRuleField> dataSource = new List<WebAdmin_ScheduleRuleField>();

        int count = rules.Count;
        int currentPage = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // This works out how many rows the current page holds. With 23 rules and a page size of
        // 10: page 0 gives 23, 23/10=2>0, so 10 rows; page 2 gives 23-20=3, 3/10=0, so 3 rows.
        int totalCountForCurrentPage = count - currentPage * pageSize;
        int itemCountInPageDiv = totalCountForCurrentPage / pageSize;
        int itemCountInPage = itemCountInPageDiv > 0 ? pageSize : totalCountForCurrentPage;

        // With a sort, filter or group active, every rule is handed over and the grid pages them
        // itself. Otherwise only the current page's slice is built, custom paging is on, and
        // VirtualItemCount tells the grid the total.
        if (ShouldApplySortFilterOrGroup1())
        {
            for (int i = 0; i < rules.Count; i++)
            {
                string ruleDay = null;
                string timeTemp = null;
                string timeIntv = null;

                // One-off rules show their formatted date; other rules show the day enum's name,
                // and both go through GetScheduleDay.
                if (rules[i].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    ruleDay = WebAdmin_Setting.GetDate(rules[i].OneOffDate);
                }
                else
                {
                    ruleDay = rules[i].Day.ToString();
                }
                switch (rules[i].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        timeTemp = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        // For interval rules the interval divided by 60 fills the translated
                        // label, and the from and to times form the second column.
                        timeTemp = String.Format(Resources.Translation.GeneralLbWhenMinute, (rules[i].Interval / 60));
                        timeIntv = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[i].IntervalToTime));
                        break;
                }
                // DeleteData treats the "Index" data key as a position in the session collection,
                // so this last argument must be the rule's index in the full list.
                dataSource.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(ruleDay), timeTemp, timeIntv, i));
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = dataSource;
        }
        else
        {
            // i counts rows on the page and j is the matching absolute index into the rules,
            // starting at currentPage*pageSize.
            for (int i = 0, j = currentPage * pageSize; i < itemCountInPage; i++, j++)
            {
                string ruleDay = null;
                string timeTemp = null;
                string timeIntv = null;

                if (rules[j].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    ruleDay = WebAdmin_Setting.GetDate(rules[j].OneOffDate);
                }
                else
                {
                    ruleDay = rules[j].Day.ToString();
                }
                switch (rules[j].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        timeTemp = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[j].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        timeTemp = String.Format(Resources.Translation.GeneralLbWhenMinute, (rules[j].Interval / 60));
                        timeIntv = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[j].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[j].IntervalToTime));
                        break;
                }
                // j, not i, is passed as the index so deletes find the right rule on later pages.
                dataSource.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(ruleDay), timeTemp, timeIntv, j));
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = dataSource;
        }
    }

    /// <summary>
    /// Select the first item when the grid is bound
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // An empty grid has any leftover selection cleared; otherwise the first row is selected
        // when nothing is selected.
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
        }
        else if (RadGrid1.SelectedIndexes.Count < 1)
        {
            RadGrid1.SelectedIndexes.Add(0);
        }
    }

    /// <summary>
    /// A per-request flag that is not kept in ViewState; it is set only while a group change is
    /// handled, so the next data source call loads every rule.
    /// </summary>
    private bool isGrouping1 = false;

    /// <summary>
    /// Save the group expand state from the client quickly (by initiating a partial update)
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping1 = true;
        // Grouping while on a page after the first leaves the flag false, so the decision falls to
        // the expressions the grid holds.
        if (e.Action == GridGroupsChangingAction.Group && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping1 = false;
        }
    }

    /// <summary>
    /// Check to see if the GroupBy, Filter, Sort or Expansion were applied
    /// </summary>
    /// <returns>returns whether a user should see all the available data, that should be group, filter or sorted.</returns>
    public bool ShouldApplySortFilterOrGroup1()
    {
        // True when any filter text, group-by or sort expression exists, or a group change is in
        // progress.
        return (RadGrid1.MasterTableView.FilterExpression != "")
            || (RadGrid1.MasterTableView.GroupByExpressions.Count > 0)
            || isGrouping1
            || (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    #endregion

    #region RadAjaxManager_AjaxRequest

    /// <summary>
    /// Invoked when get request from client and do handling accordingly.
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="e">request arguments</param>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument is ignored, and unknown arguments fall to the default case.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        switch (e.Argument)
        {
            case "Delete1":
                DeleteData(RadGrid1, "BackupSch");
                break;
            case "RebindAndNavigate1":
                // When the current page is already full, it moves to the next page before
                // rebinding; the schedule is then marked as changed.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex++;
                }
                ViewState["BackupSchChanged"] = true;
                RadGrid1.Rebind();
                break;
            // "DisableTree" and "EnableTree" toggle the include-list tree and its info control,
            // and mirror the state in chklocked2 as "locked" or "".
            case "DisableTree":
                RadTreeView1.Enabled = false;
                chklocked2.Value = "locked";
                sinfo3.EnableInheriting = false;
                sinfo3.EnableVisible = false;
                sinfo3.EnableApply = false;
                break;
            case "EnableTree":
                RadTreeView1.Enabled = true;
                chklocked2.Value = "";
                sinfo3.EnableInheriting = false;
                sinfo3.EnableVisible = true;
                sinfo3.EnableApply = false;
                break;
            // The grid variants do the same for the schedule grid, chklocked1 and sinfo1.
            case "DisableGrid1":
                RadGrid1.Enabled = false;
                chklocked1.Value = "locked";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                break;
            case "EnableGrid1":
                RadGrid1.Enabled = true;
                chklocked1.Value = "";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = false;
                break;
            case "Rebind1":
                ViewState["BackupSchChanged"] = true;
                RadGrid1.Rebind();
                break;
            // Reloads the schedule from settings, discarding session edits and clearing the
            // changed flag, before rebinding.
            case "RebindGrid1":
                RefreshData("BackupSch", "Backup Schedule");
                RadGrid1.Rebind();
                break;
            case "SaveCurrent1":
                // Saves, then SetData rereads every field so the controls show what was stored,
                // including any values put back after a failure.
                SaveBackup();
                SetData();
                break;
            default:
                break;
        }
    }
    #endregion

    #region Delete Data

    private void DeleteData(RadGrid grid, String sessionObj)
    {
        if (Session[sessionObj] == null)
        {
            return;
        }

        // count is the number of rules removed so far.
        int count = 0;
        List<int> ints = new List<int>();
        TorlaNorScheduleRuleCollection rcForSession = Session[sessionObj] as TorlaNorScheduleRuleCollection;
        for (int i = 0; i < grid.SelectedItems.Count; i++)
        {
            GridItem item = grid.SelectedItems[i];
            // Reads the rule's position in the session collection from the row's "Index" data key.
            string itemIndex = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int tempIndex = Convert.ToInt32(itemIndex);
            ints.Add(tempIndex);
        }
        // Ascending order matters: each removal shifts later rules down by one, so subtracting
        // count gives the current position. For selected indexes 2 and 5, Rules[2] is deleted,
        // count becomes 1, and Rules[5-1] is the rule that was at 5.
        ints.Sort();
        for (int i = 0; i < ints.Count; i++)
        {
            bool removed = false;
            int intVal = ints[i];
            if (count == 0)
            {
                removed = rcForSession.Delete(rcForSession.Rules[intVal]);
            }
            else
            {
                removed = rcForSession.Delete(rcForSession.Rules[intVal - count]);
            }
            if (removed)
            {
                count++;
            }
        }

        if (count > 0)
        {
            // When every row on the page was deleted, it steps back one page unless it is already
            // on the first.
            if (count == grid.Items.Count)
            {
                if (grid.MasterTableView.CurrentPageIndex != 0)
                {
                    grid.MasterTableView.CurrentPageIndex = grid.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    grid.MasterTableView.CurrentPageIndex = 0;
                }
            }
            // The flag key is built from the session name, giving "BackupSchChanged" for this
            // grid.
            ViewState[sessionObj + "Changed"] = true;
            grid.Rebind();
        }
    }

    #endregion

    #region Refresh/Update Data

    /// <summary>
    /// Get from setting and put to the session 
    /// </summary>
    /// <param name="sessionObj"> Session variable name</param>
    /// <param name="fieldName">setting field name</param>
    private void RefreshData(String sessionObj, String fieldName)
    {
        // Without a config manager the session collection is left as it was.
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null) { return; }

        TorlaNorSettingField<TorlaNorScheduleRuleCollection> schData = cm.Settings.GetSettingField<TorlaNorScheduleRuleCollection>(fieldName);

        // The old session collection is emptied in place before it is replaced, so any other
        // reference to it also sees no rules.
        if (Session[sessionObj] != null)
        {
            (Session[sessionObj] as TorlaNorScheduleRuleCollection).Clear();
        }

        // It applies the same rebuild and overlap filtering as SetGridData, so the grid shows the
        // same rules after a reload.
        TorlaNorScheduleRuleCollection rcForSession = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < schData.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule rule = schData.EffectiveValue.Rules[i];
            TorlaNorScheduleRule ruleIfctive = null;
            TorlaNorScheduleRule.ScheduleRuleDay ruleDay = rule.Day;
            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                ruleIfctive = new TorlaNorScheduleRule(rule.FixedTime, ruleDay);
            }
            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                ruleIfctive = new TorlaNorScheduleRule(rule.Interval, rule.IntervalFromTime, rule.IntervalToTime, ruleDay);
            }
            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && ruleIfctive != null)
            {
                ruleIfctive.OneOffDate = rule.OneOffDate;
            }
            if (ruleIfctive != null)
            {
                ruleIfctive.StartsImmediately = rule.StartsImmediately;
            }
            if (ruleIfctive != null)
            {
                TorlaNorScheduleRule existRule = rcForSession.OverlapWithExistingRules(ruleIfctive);
                if (existRule == null)
                {
                    rcForSession.Add(ruleIfctive);
                }
            }
        }

        Session[sessionObj] = rcForSession;
        // A schedule just reloaded from settings counts as unchanged for the next save.
        ViewState[sessionObj + "Changed"] = false;
    }

    /// <summary>
    /// Get Unchecked Nodes List in Tree
    /// </summary>
    private List<string> GetIncludeList()
    {
        List<string> strl = new List<string>();
        // Starts from the root's children, so the root value itself is never listed; this needs
        // the tree to have its root node.
        GetUncheckedList(RadTreeView1.Nodes[0], strl);
        return strl;
    }

    /// <summary>
    /// Get Exclude List
    /// </summary>
    private List<string> GetExcludeList()
    {
        List<string> strl = new List<string>();
        // Reads the hidden inputs rather than the checkboxes, and adds names in the fixed order
        // chk1 to chk5; the names match those SetExcludeList recognises.
        if (chk1_hiddeninp.Value == "checked")
        {
            strl.Add("Deleted Items");
        }
        if (chk2_hiddeninp.Value == "checked")
        {
            strl.Add("Drafts");
        }
		if (chk3_hiddeninp.Value == "checked")
		{
			strl.Add("Sent Items");
		}
		if (chk4_hiddeninp.Value == "checked")
		{
			strl.Add("Inbox");
		}
		if (chk5_hiddeninp.Value == "checked")
		{
			strl.Add("Personal Address Book");
		}
        return strl;
    }

    /// <summary>
    /// Get Unchecked Nodes List in Tree
    /// </summary>
    private void GetUncheckedList(RadTreeNode node, List<string> ls)
    {
        if (node == null)
        {
            return;
        }
        if (node.Nodes == null)
        {
            return;
        }
        for (int i = 0; i < node.Nodes.Count; i++)
        {
            RadTreeNode tn = node.Nodes[i];
            // Fully checked nodes are skipped together with their subtrees, and an unchecked node
            // is recorded as one entry without visiting its children.
            if (tn.Checked == false || tn.CheckState != TreeNodeCheckState.Checked)
            {
                if (!tn.Checked && tn.CheckState == TreeNodeCheckState.Unchecked)
                {
                    ls.Add(tn.Value);
                }
                else if (tn.CheckState == TreeNodeCheckState.Indeterminate)
                {
                    // A partly checked node with no children is recorded itself; otherwise the
                    // method recurses. For a domain with user a checked and user b unchecked, only
                    // "domain\b" is added.
                    if (tn.Nodes == null)
                    {
                        ls.Add(tn.Value);
                    }
                    else
                    {
                        if (tn.Nodes.Count < 1)
                        {
                            ls.Add(tn.Value);
                        }
                        else
                        {
                            GetUncheckedList(tn, ls);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Save All Panel
    /// </summary>
    private void SaveBackup()
    {
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        // With no config manager an error is shown through the client ShowError script and nothing
        // is changed.
        if (cm == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        //Get backup settings fields from the TorlaNor Config framework
        TorlaNorSettingField<bool> backupSetting = cm.Settings.GetSettingField<bool>("Backup Setting");
        TorlaNorSettingFieldStringList includeList = cm.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Include List");
        TorlaNorSettingFieldStringList excludeList = cm.Settings.GetSettingField<List<String>, TorlaNorSettingFieldStringList>("Backup Exclude List");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> backupSchedule = cm.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule");
        TorlaNorSettingField<String> destination = cm.Settings.GetSettingField<String>("Backup Destination Dir");
        TorlaNorSettingField<byte> retention = cm.Settings.GetSettingField<byte>("Backup Rollback Interval");
        TorlaNorSettingField<float> durationLimit = cm.Settings.GetSettingField<float>("Backup Duration Limit");

        // Snapshots for restore are taken before any change: stored SettingValue for the scalar
        // fields, effective values for the lists and schedule.
        bool backupSetting_tmp = backupSetting.SettingValue;
        // The lists only get their capacity here; their contents are copied inside the try, just
        // before the matching ChangeSetting call.
        List<String> includeList_tmp = new List<String>(includeList.EffectiveValue.Count);
        List<String> excludeList_tmp = new List<String>(excludeList.EffectiveValue.Count);
        TorlaNorScheduleRuleCollection backupSchedule_tmp = null;
        String destination_tmp = destination.SettingValue;
        byte retention_tmp = retention.SettingValue;
        float durationLimit_tmp = durationLimit.SettingValue;

        // These three arrays share one order, with index 0 the flag, then include, exclude,
        // schedule, destination, retention and duration; the restore calls use the same indexes.
        bool[] backupSetting_tmpInit = new bool[] { backupSetting.Locked, includeList.Locked, excludeList.Locked, backupSchedule.Locked, destination.Locked, retention.Locked, durationLimit.Locked };
        bool[] backupSetting_tmpVisible = new bool[] { backupSetting.Visible, includeList.Visible, excludeList.Visible, backupSchedule.Visible, destination.Visible, retention.Visible, durationLimit.Visible };
        String[] backupSetting_tmpLockedBy = new string[] { backupSetting.LockedBy, includeList.LockedBy, excludeList.LockedBy, backupSchedule.LockedBy, destination.LockedBy, retention.LockedBy, durationLimit.LockedBy };

        try
        {

            // The flag comes from the hidden input, and true is the value used when the default
            // box is checked.
            ChangeSetting<bool>(backupSetting, sinfo2, chkbackupsetting_hiddeninp.Value == "checked", true);
            includeList_tmp.AddRange(includeList.EffectiveValue);
            // Both lists fall back to an empty list when the default box is checked.
            ChangeSetting<List<String>>(includeList, sinfo3, GetIncludeList(), new List<String>());
            excludeList_tmp.AddRange(excludeList.EffectiveValue);
            ChangeSetting<List<String>>(excludeList, sinfo4, GetExcludeList(), new List<String>());
            // Built from the effective schedule before the session rules are written, for use in
            // the restore.
            backupSchedule_tmp = new TorlaNorScheduleRuleCollection(backupSchedule.EffectiveValue);
            // This overload takes the new rules from Session["BackupSch"] rather than from a
            // control.
            ChangeSetting(backupSchedule, sinfo1, "BackupSch");
            // The destination's default is its current effective value, so choosing default leaves
            // the text unchanged.
            ChangeSetting<String>(destination, sinfo5, txtbackupDest.Text, destination.EffectiveValue);
            // The conversion throws on a non-numeric value or one above 255, which sends the save
            // into the restore path; the duration below is converted the same way.
            ChangeSetting<byte>(retention, sinfo6, Convert.ToByte(cbintervals.SelectedValue), (byte)14);
            ChangeSetting<float>(durationLimit, sinfo7, Convert.ToSingle(cbbktimelimit.SelectedValue), 6f);

            // All seven fields are saved together in one call.
            bool success = cm.Settings.SaveBackup();

            if (success)
            {
                // The scheduler task is updated only when the schedule was edited on this page
                // since the last load or save.
                if (ViewState["BackupSchChanged"] != null && (bool)ViewState["BackupSchChanged"])
                {
                    cm.ScheduleManager.UpdateScheduleForATask("Back Up", backupSchedule.EffectiveValue);
                }

                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A failed save becomes an exception, so it takes the same restore path as any
                // other error.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception x)
        {
            // Every field is put back, each with its own snapshot values.
            RestoreSetting(backupSetting, backupSetting_tmpInit[0], backupSetting_tmpVisible[0], backupSetting_tmpLockedBy[0], backupSetting_tmp);
            RestoreSetting(includeList, backupSetting_tmpInit[1], backupSetting_tmpVisible[1], backupSetting_tmpLockedBy[1], includeList_tmp);
            RestoreSetting(excludeList, backupSetting_tmpInit[2], backupSetting_tmpVisible[2], backupSetting_tmpLockedBy[2], excludeList_tmp);
            RestoreSetting(backupSchedule, backupSetting_tmpInit[3], backupSetting_tmpVisible[3], backupSetting_tmpLockedBy[3], backupSchedule_tmp);
            RestoreSetting(destination, backupSetting_tmpInit[4], backupSetting_tmpVisible[4], backupSetting_tmpLockedBy[4], destination_tmp);
            RestoreSetting(retention, backupSetting_tmpInit[5], backupSetting_tmpVisible[5], backupSetting_tmpLockedBy[5], retention_tmp);
            RestoreSetting(durationLimit, backupSetting_tmpInit[6], backupSetting_tmpVisible[6], backupSetting_tmpLockedBy[6], durationLimit_tmp);

            // The exception message is formatted and shown through the same ShowError script that
            // also reports success.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }

    /// <summary>
    /// Setting Wrapper, with the setting info controller as handler
    /// </summary>
    /// <param name="s">setting field</param>
    /// <param name="sinfo">setting info web controller</param>
    /// <param name="val">value needs to be set</param>
    /// <param name="defval">default value</param>
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            //changes work for inheriting value, default value and locking value
            //change inheriting value, the sinfo.visible depends on settings overriding level
            if (!s.Locked)
            {
                // Skipped entirely when the field is locked. When the default box is checked the
                // field is reset to defval; otherwise the visibility is copied and the value is
                // written only when the control reports overriding or inheriting.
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

            //Change locking state, lock is more strong than inheriting
            sinfo.DoLocking(s);

            //Multiple lock check
            if (!s.Locked)
            {
                // The same step repeats after DoLocking, because locking may have changed: a field
                // unlocked there now gets its values, and one newly locked is left alone.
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
        catch (Exception e)
        {
            // The exception is passed up so SaveBackup's catch can restore the snapshots.
            throw e;
        }
    }

    /// <summary>
    /// Setting Wrapper, with the setting info controller as handler (overloading)
    /// </summary>
    /// <param name="s">setting field</param>
    /// <param name="sinfo">setting info web controller</param>
    /// <param name="sessionObj">part of session variable name</param>
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo, String sessionObj)
    {
        try
        {
            //changes work for inheriting value, default value and locking value
            //change inheriting value, the sinfo.visible depends on settings overriding level
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    // For the schedule, the default case resets the field's properties and makes
                    // an empty rule collection the default.
                    s.SetDefaultProperties();
                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    // The session collection is written only when one exists; otherwise the stored
                    // schedule is left as it is.
                    if (sinfo.OverridingOrInheriting && Session[sessionObj] != null)
                    {
                        TorlaNorScheduleRuleCollection val = Session[sessionObj] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = val;
                    }
                }
            }

            //Change locking state, lock is more strong than inheriting
            sinfo.DoLocking(s);

            //Multiple lock check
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
                        TorlaNorScheduleRuleCollection val = Session[sessionObj] as TorlaNorScheduleRuleCollection;
                        s.SettingValue = val;
                    }
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
    }

    /// <summary>
    /// Restore the setting
    /// </summary>
    /// <param name="s">The setting to be restored</param>
    /// <param name="locked">original lock state</param>
    /// <param name="visible">original visible state</param>
    /// <param name="lockedby">original lockedby string</param>
    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, String lockedby, T tmp)
    {
        // Any exception is ignored here, so one failing field does not stop SaveBackup from
        // restoring the others.
        try
        {
            // Unlocking is done under the current user's name.
            String tmpLockedBy = Page.User.Identity.Name;
            // If the field was locked before but is unlocked now, the value and visibility are
            // written while it is unlocked, then it is locked again under the original locker's
            // name. A field locked before and after is not touched.
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }
            // If the field was unlocked before but is locked now, it is unlocked as the current
            // user, and the old values are written only if that unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, tmpLockedBy);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            // A field unlocked before and after simply gets its old visibility and value back.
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
    /// Restore the setting (overloading)
    /// </summary>
    /// <param name="s">The setting to be restored</param>
    /// <param name="locked">original lock state</param>
    /// <param name="visible">original visible state</param>
    /// <param name="lockedby">original lockedby string</param>
    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible, String lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        // Applies the same lock-aware restore as the generic version, for the schedule collection.
        try
        {
            String tmpLockedBy = Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, tmpLockedBy);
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

    #endregion
}
