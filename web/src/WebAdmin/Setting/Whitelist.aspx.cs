/*
 * Shows, edits, locks and saves the system-wide whitelist setting for system administrators.
 * SetData copies the effective value of the "Whitelist System" field into the session, and the
 * grid reads only that session list through NeedDataSource. Deletions change the session copy
 * alone; only SaveWhitelist writes it back, through ChangeSetting and the config manager. Each
 * action is picked by the string argument of an Ajax request. If a save fails, RestoreSetting puts
 * back the lock state, visibility, lock owner and value captured before the change.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.SessionState;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

using Telerik.Web.UI;

using Resources;

public partial class WebAdmin_Setting_Whitelist : CommonPage
{
    # region Page Load

    protected void Page_Load(object sender, EventArgs e)
    {
        // Anyone below SystemAdmin is sent to logout. Passing true ends the response, so nothing
        // below runs for them.
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
            Response.Redirect("~/Logout.aspx", true);
        // Runs only on the first load, so later postbacks keep the edited session list instead of
        // reloading it from config.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
			SetData();
        }
    }

    /// <summary>
    /// Leaves the session untouched when no config manager exists. Otherwise it sets up the
    /// setting-info control from the field's lock state and the user's lock rights, then rebinds
    /// the grid.
    /// </summary>
    private void SetData()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;
        if (cfg == null)
            return;

        TorlaNorSettingFieldStringList wl = cfg.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist System");

        //setting info display
        sinfo1.SetSetting(wl);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(wl, Page.User.Identity.Name);
        RadGrid1.Enabled = !(wl.Locked);
        // The hidden field holds "locked" while the setting is locked; the DisableGrid and
        // EnableGrid actions keep it in step.
        chklocked.Value = (wl.Locked) ? "locked" : null;

        // bind whitelist
        List<string> tmp = new List<string>(wl.EffectiveValue);
        Session["SystemWhitelist"] = tmp;
        RadGrid1.Rebind();
    }

    # endregion

    # region event handlers

    /// <summary>
    /// With no session list the grid binds to an empty list. Otherwise the rows are built from the
    /// session strings, either the whole list or just the current page.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["SystemWhitelist"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        // perform paging manually due to checkbox selection control
        List<string> wl = Session["SystemWhitelist"] as List<string>;
        int numActiveItems = wl.Count;
        int curPageCursor = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // Example with PageSize 10 and 25 items: on page 0, startBufRow is 25, 25/10 = 2 > 0, so
        // 10 rows load. On page 2, startBufRow is 25 - 20 = 5, 5/10 = 0, so 5 rows load (items 20
        // to 24).
        int startBufRow = Math.Max(0, numActiveItems - ((curPageCursor * pageSize)));
        int moreThanOnePage = startBufRow / pageSize;
        int numRowsToLoad = (moreThanOnePage > 0) ? pageSize : startBufRow;

        // apply sort filter group, the grid does the paging
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> datasource = new List<WebAdmin_StringWrapper>(numActiveItems);
            for (int i = 0; i < wl.Count; i++)
            {
                datasource.Add(new WebAdmin_StringWrapper(wl[i]));
            }

            // For sorting, filtering or grouping, the whole list is bound and custom paging is
            // off, so the grid sorts and pages all rows itself.
            RadGrid1.VirtualItemCount = numActiveItems;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = datasource;
        }
        else // otherwise do big chunk paging
        {
            List<WebAdmin_StringWrapper> datasource = new List<WebAdmin_StringWrapper>(numRowsToLoad);

            // j starts at the first item of the current page. VirtualItemCount tells the grid the
            // full total, so its pager still shows every page.
            for (int i = 0, j = (curPageCursor * pageSize); i < numRowsToLoad; i++, j++)
            {
                datasource.Add(new WebAdmin_StringWrapper(wl[j]));
            }

            RadGrid1.VirtualItemCount = numActiveItems;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = datasource;
        }
    }

    /// <summary>
    /// Keeps the selection consistent: it is cleared when no rows are shown, and the first row is
    /// selected when rows exist but none is selected.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }

            return;
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
                RadGrid1.SelectedIndexes.Add(new int[] { 0 });
        }
    }

    /// <summary>
    /// Set by GroupsChanging during the current request, so ShouldApplySortFilterOrGroup switches
    /// to full-list binding. A Group action while past the first page leaves it false.
    /// </summary>
    bool isGrouping = false;
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Group && RadGrid1.CurrentPageIndex > 0)
            isGrouping = false;
    }

    // checks whether sort, filter, or group should perform other databing method for performance reason
    public bool ShouldApplySortFilterOrGroup()
    {
        // True when any filter, group-by, sort expression or the grouping flag is active. This
        // decides which branch NeedDataSource takes.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping ||
            RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Empty arguments and unknown names do nothing.
        if (string.IsNullOrEmpty(e.Argument)) return;

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;

            case "RebindAndNavigate":
                // When the page shown is full, the grid moves one page forward before it rebinds.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                RadGrid1.Rebind();
                break;

            case "DisableGrid":
                RadGrid1.Enabled = false;
                chklocked.Value = "locked";
                // Locking hides the visibility, apply and set-to-default options along with
                // disabling the grid. EnableGrid turns visibility and set-to-default back on.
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
                // Throws away unsaved session edits by reloading the list from config before
                // rebinding.
                RefreshData();
                RadGrid1.Rebind();
                break;

            case "SaveCurrent1":
                // After the save, SetData reloads the field, so the grid and lock controls show
                // the stored state whether the save worked or not.
                SaveWhitelist();
                SetData();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Deletes by the "StringValue" data key of each selected row. List.Remove removes only the
    /// first match, so with duplicate strings each selected row removes one occurrence.
    /// </summary>
    private void DeleteData()
    {
        if (Session["SystemWhitelist"] == null)
            return;

        int numOfDeletion = 0;
        List<string> wl = Session["SystemWhitelist"] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem it = RadGrid1.SelectedItems[i];
            bool removed = wl.Remove(it.OwnerTableView.DataKeyValues[it.ItemIndex]["StringValue"].ToString());
            if (removed) numOfDeletion++;
        }

        if (numOfDeletion > 0)
        {
            // When every row on the page was removed, the grid steps back a page; for example,
            // page index 3 with all 4 of its rows deleted becomes index 2. On page 0 it stays at
            // 0.
            if (numOfDeletion == RadGrid1.Items.Count)
            {
                // the whole page was removed, go back one page
                // unless already on the first page
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }

            // update session if an item has been removed
            Session["SystemWhitelist"] = wl;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Clears the old session list, then stores a fresh copy of the field's effective value. It
    /// does nothing when no config manager exists.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;
        if (cfg == null) return;

        TorlaNorSettingFieldStringList wl = cfg.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist System");
        if (Session["SystemWhitelist"] != null)
            (Session["SystemWhitelist"] as List<string>).Clear();

        List<string> tmp = new List<string>(wl.EffectiveValue);
        Session["SystemWhitelist"] = tmp;
    }

    private void SaveWhitelist()
    {
        TorlaNorConfigManager cfg = WebAdmin_Config.ConfigManager;
        if (cfg == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingFieldStringList wl = cfg.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist System");       
        // tmp keeps the value from before the change; with ls, vs and lb it is the snapshot
        // RestoreSetting puts back.
        List<string> tmp = new List<string>(wl.EffectiveValue.Count);

        bool ls, vs; string lb;
        ls = wl.Locked; vs = wl.Visible; lb = wl.LockedBy;
        try
        {
            tmp.AddRange(wl.EffectiveValue);
            ChangeSetting(wl, sinfo1);
            bool rslt = cfg.Settings.SaveWhitelist();
            if (rslt)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A false save result is turned into an exception, so failures from ChangeSetting
                // and from the save itself both go through the same restore-and-report path.
                throw new Exception(Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(wl, ls, vs, lb, tmp);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion

    # region Helper Functions

    /// <summary>
    /// Applies the same default, visibility and value block both before and after DoLocking.
    /// Changes made while the field is unlocked are written first; if DoLocking unlocks a locked
    /// field, the second pass applies them then. With DefaultChecked the field is reset to its
    /// default properties and an empty list. Otherwise the session list object itself becomes
    /// SettingValue, not a copy.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingFieldStringList s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            // standard stuffs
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

                    // special for THIS page - grid hack
                    if (sinfo.OverridingOrInheriting && Session["SystemWhitelist"] != null)
                    {
                        List<string> wl = Session["SystemWhitelist"] as List<string>;
                        s.SettingValue = wl;
                    }
                }
            }

            sinfo.DoLocking(s);

            // standard stuffs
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

                    // special for THIS page - grid hack
                    if (sinfo.OverridingOrInheriting && Session["SystemWhitelist"] != null)
                    {
                        List<string> wl = Session["SystemWhitelist"] as List<string>;
                        s.SettingValue = wl;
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
    /// Undoes a failed save using the snapshot. If the field was locked and is now unlocked, it
    /// restores visibility and value, then locks again under the original owner. If it was unlocked
    /// and is now locked, it unlocks as the current user and restores only if the unlock took
    /// effect. A field that was locked and is still locked is left as it is.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingFieldStringList s, bool locked, bool visible, string lockedby, List<string> tmp)
    {
        try
        {
            string username = Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<List<string>>(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<List<string>>(s, username);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // standard stuffs
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch { }
    }

    # endregion
}
