/*
 * Lets a system administrator view and edit the system-wide "Blacklist System" string-list setting
 * in a grid. On first load the setting's effective value is copied into
 * Session["SystemBlacklist"], and the grid reads from that session list. Deletes, rebinds and lock
 * toggles arrive as AJAX arguments. Edits stay in the session list until "SaveCurrent1" writes
 * them to the setting through ChangeSetting and the config manager. If saving fails,
 * RestoreSetting puts back the snapshot of value, visibility and lock state taken before the
 * change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_Blacklist : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Anyone below SystemAdmin is redirected to logout; passing true ends the response, so
        // nothing below runs for them.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin) { Response.Redirect("~/Logout.aspx", true); }
        // Only the first request loads data; later postbacks work from the session copy so unsaved
        // edits survive.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, base.GetCurrentCulture());

            SetData();
        }
    }

    /// <summary>
    /// Reads the setting and sets up the sinfo1 control. It disables the grid while the field is
    /// locked and replaces the session list with a fresh copy of the effective value. The closing
    /// Rebind then fires RadGrid1_NeedDataSource.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        // Without a config manager the page is left unbound and the session is untouched.
        if (manager == null) return;

        TorlaNorSettingFieldStringList bw = manager.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>
                ("Blacklist System");

        sinfo1.SetSetting<List<string>>(bw);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(bw, Page.User.Identity.Name);

        RadGrid1.Enabled = !bw.Locked;
        chklocked.Value = bw.Locked ? "locked" : null;

        // Load data
        List<string> bwDb = new List<string>(bw.EffectiveValue);
        // A new list is stored, so grid edits never change bw.EffectiveValue until a save assigns
        // it.
        Session["SystemBlacklist"] = bwDb;
        RadGrid1.Rebind();
    }
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // No session list (expired or never loaded) binds an empty grid instead of failing below.
        if (Session["SystemBlacklist"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        List<string> bwDb = Session["SystemBlacklist"] as List<string>;
        int data_source_count = bwDb.Count;
        int page_size = RadGrid1.CurrentPageIndex;
        int page_number = RadGrid1.PageSize;
        // Works out how many rows the current page holds. Example: 25 entries, CurrentPageIndex 2,
        // PageSize 10 gives 25 - 20 = 5 remaining, 5 / 10 = 0 full pages, so 5 rows. With 45
        // entries it gives 25 remaining, 2 full pages, so 10 rows.
        int remain_item_count = Math.Max(0, data_source_count - (page_size * page_number));
        int remain_page_count = remain_item_count / page_number;
        int item_per_page = remain_page_count > 0 ? page_number : remain_item_count;

        IList<WebAdmin_StringWrapper> str;
        // Sorting, filtering or grouping need every row, so the full list is bound and the grid
        // pages it itself.
        if (ShouldApplySortFilterOrGroup())
        {
            str = new List<WebAdmin_StringWrapper>(data_source_count);
            for (int i = 0; i < bwDb.Count; i++)
            {
                str.Add(new WebAdmin_StringWrapper(bwDb[i]));
            }

            RadGrid1.VirtualItemCount = data_source_count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = str;
        }
        else
        {
            // Otherwise only the current page's slice is built, starting at CurrentPageIndex *
            // PageSize. Custom paging uses VirtualItemCount to size the pager.
            str = new List<WebAdmin_StringWrapper>(item_per_page);
            int j = 0;
            int tmp = page_size * page_number;

            while (j < item_per_page)
            {
                str.Add(new WebAdmin_StringWrapper(bwDb[tmp]));
                j++;
                tmp++;
            }

            RadGrid1.VirtualItemCount = data_source_count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = str;
        }
    }

    /// <summary>
    /// Keeps one row selected whenever rows exist (the first by default), and clears a stale
    /// selection when the page is empty.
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
    /// Page instances are created per request, so this flag is false unless GroupsChanging ran
    /// earlier in the same request.
    /// </summary>
    bool isGrouping;
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        // Ungrouping on a page after the first does not count as grouping, so paging falls back to
        // the slice path.
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) { return; }
        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "RebindAndNavigate":
                // If the current page is already full, moves one page forward before rebinding,
                // where a newly appended entry would appear.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid1.Rebind();
                break;
            // DisableGrid and EnableGrid only change the UI state; the setting itself changes when
            // it is saved.
            case "DisableGrid":
                RadGrid1.Enabled = false;
                chklocked.Value = "locked";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                sinfo1.EnableSetToDefault = false;
                break;
            case "EnableGrid":
                RadGrid1.Enabled = true;
                chklocked.Value = "";
                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = false;
                sinfo1.EnableSetToDefault = true;
                break;
            case "Rebind":
                RadGrid1.Rebind();
                break;
            case "RebindGrid":
                RefreshData();
                RadGrid1.Rebind();
                break;
            // After saving, SetData reloads from the setting so the grid shows what was stored.
            case "SaveCurrent1":
                SaveBlacklist();
                SetData();
                break;
        }
    }

    private void DeleteData()
    {
        if (Session["SystemBlacklist"] == null) { return; }

        int deleteCount = 0;
        List<string> bwDb = Session["SystemBlacklist"] as List<string>;
        // Each selected row's key value is removed from the session list; List.Remove drops only
        // the first matching string and returns false when none matches.
        for (int index = 0; index < RadGrid1.SelectedItems.Count; index++)
        {
            GridItem dataItem1 = RadGrid1.SelectedItems[index];
            bool b = bwDb.Remove(dataItem1.OwnerTableView.DataKeyValues[dataItem1.ItemIndex]["StringValue"].ToString());
            if (b) { deleteCount++; }
        }

        if (deleteCount > 0)
        {
            // When every row on the page was deleted, steps back one page so the grid does not
            // land on an empty page; page 0 stays at 0.
            if (deleteCount == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session["SystemBlacklist"] = bwDb;
            RadGrid1.Rebind();
        }

    }

    /// <summary>
    /// Clears the old session list in place and then stores a fresh copy of the setting's effective
    /// value, discarding unsaved edits.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null) return;

        TorlaNorSettingFieldStringList bw = manager.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>
                ("Blacklist System");

        if (Session["SystemBlacklist"] != null)
        {
            (Session["SystemBlacklist"] as List<string>).Clear();
        }
        List<string> bwDb = new List<string>(bw.EffectiveValue);
        Session["SystemBlacklist"] = bwDb;
    }

    private void SaveBlacklist()
    {
        TorlaNorConfigManager manager = WebAdmin_Config.ConfigManager;
        if (manager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingFieldStringList bw = manager.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>
                ("Blacklist System");

        // Snapshots the value, lock flag, visibility and LockedBy before any change so a failed
        // save can be rolled back.
        List<string> tmp = new List<string>(bw.EffectiveValue.Count);
        bool locked = bw.Locked;
        bool visible = bw.Visible;
        string lockedby = bw.LockedBy;

        try
        {
            tmp.AddRange(bw.EffectiveValue);
            ChangeSetting(bw, sinfo1);
            bool success = manager.Settings.SaveBlacklist();

            if (success)
            {
                // The success message is also shown through the ShowError script.
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A false result from the save goes down the same rollback path as an exception.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(bw, locked, visible, lockedby, tmp);
            RadAjaxManager1.ResponseScripts.Add
                (string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Copies the form state onto the field while it is unlocked: default reset, visibility, and
    /// the session list as the value when overriding. It runs the same steps again after DoLocking,
    /// so the result also depends on the lock state that DoLocking leaves.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingFieldStringList s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            // Not change if it was locked
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<string>());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && (Session["SystemBlacklist"] != null))
                    {
                        List<string> tmp2 = Session["SystemBlacklist"] as List<string>;
                        s.SettingValue = tmp2;
                    }
                }
            }

            // if it's Lock check, lock it. Otherwise leaving it
            sinfo.DoLocking<List<string>>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<string>());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && (Session["SystemBlacklist"] != null))
                    {
                        List<string> tmp2 = Session["SystemBlacklist"] as List<string>;
                        s.SettingValue = tmp2;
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
    /// Puts the field back to its snapshot, covering lock-to-unlock and unlock-to-lock changes as
    /// well as no change. Any error here is swallowed, so the user sees only the original failure
    /// message.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingFieldStringList s, bool locked, bool visible, string lockedby, List<string> tmp)
    {
        try
        {
            string adminUsername = Page.User.Identity.Name;

            // restore lock state from before
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<List<string>>(s, lockedby);
            }

            // restor from lock state to unlock state
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<List<string>>(s, adminUsername);
                // The value and visibility are restored only if Unlock actually cleared the lock.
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
}
