/*
 * An admin page for editing the "Security Trusted IP" setting. Page_Load sends any user who is not
 * a system admin to the logout page. On first load, SetData copies the setting's effective IP
 * entries into Session["TrustedIPs"] and sets up the setting-info control and the lock state. Grid
 * paging, deletes and refreshes all work on that session list, so edits stay pending until the
 * client sends the "SaveCurrent1" AJAX argument. Saving writes the list into the setting through
 * ChangeSetting, and if the save throws or fails, RestoreSetting rebuilds the setting from a
 * snapshot taken beforehand.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using System.Collections.Generic;

public class WebAdmin_Setting_TrustedIP : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Set in GroupsChanging and read by ShouldApplySortFilterOrGroup, so the full list is bound
    /// while a grouping change is being applied; a new page instance per request starts it at
    /// false.
    /// </summary>
    private bool isGrouping = false;

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadToolBar stoolmain;
    protected System.Web.UI.WebControls.Image immain;
    protected RadGrid RadGrid1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindow TrustedIPDialog;
    protected RadWindowManager Singleton;
    protected RadContextMenu RadContextMenu1;
    protected WebAdmin_Control_SettingInfo sinfo1;
    protected RadToolTip ttmain;
    protected HtmlInputHidden chklocked;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TaldaTec.TorlaNor.Config.TorlaNorUser.AccessLevel.SystemAdmin)
        {
            // Passing true ends the response, so no code below runs for non-admin users.
            Response.Redirect("~/Logout.aspx", true);
        }
        if (!IsPostBack)
        {
            // Translation and loading from configuration happen only on the first request; on
            // postbacks the grid rebuilds from the session list through NeedDataSource.
            TransalationTool.Transalate_Grid(RadGrid1, this.GetCurrentCulture());

            SetData();
        }
    }

    private void SetData()
    {
        TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;

        if (mngr == null)
        {
            return;
        }

        TorlaNorSettingFieldIPRange s = mngr.Settings.GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>("Security Trusted IP");

        sinfo1.SetSetting(s);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;

        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(s, Page.User.Identity.Name);
        RadGrid1.Enabled = !s.Locked;
        // The hidden field passes the lock state to client script: "locked" when locked, otherwise
        // no value.
        chklocked.Value = s.Locked ? "locked" : null;

        // Copies the entries into a new list, so edits to the session list leave the setting's
        // effective value untouched until save.
        List<string> tip = new List<string>(s.EffectiveValue.TrustedIPs);
        Session["TrustedIPs"] = tip;

        // Rebind raises NeedDataSource, which reads the session list stored just above.
        RadGrid1.Rebind();
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["TrustedIPs"] == null)
        {
            // With no session list, for example after the session expires, the grid binds to an
            // empty list instead of failing.
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        List<string> tip = Session["TrustedIPs"] as List<string>;

        int currentCount = tip.Count;
        int currentPageIndex = RadGrid1.CurrentPageIndex;
        int currentPageSize = RadGrid1.PageSize;

        // Example with 23 entries and page size 10: on page index 2, remaining is 23-20=3, pages
        // is 0, so 3 items are fetched; on page index 1, remaining is 13, pages is 1, so a full 10
        // are fetched.
        int remainingAfterCurrent = currentCount - (currentPageIndex * currentPageSize);
        int countRemainingPages = remainingAfterCurrent / currentPageSize;
        int itemsToFetch = countRemainingPages > 0 ? currentPageSize : remainingAfterCurrent;

        // Sorting, filtering and grouping must be done by the grid over every row, so it gets the
        // whole list with custom paging off; otherwise it gets only the current page's slice, and
        // VirtualItemCount drives the pager.
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> tmp = new List<WebAdmin_StringWrapper>(currentCount);

            for (int i = 0; i < tip.Count; i++)
            {
                tmp.Add(new WebAdmin_StringWrapper(tip[i]));
            }
            RadGrid1.VirtualItemCount = currentCount;
            RadGrid1.AllowCustomPaging = false;

            RadGrid1.DataSource = tmp;
        }
        else
        {
            List<WebAdmin_StringWrapper> tmp = new List<WebAdmin_StringWrapper>(itemsToFetch);
            // x starts at the first entry of the current page and walks itemsToFetch entries
            // forward.
            for (int i = 0, x = currentPageIndex * currentPageSize; i < itemsToFetch; i++, x++)
            {
                tmp.Add(new WebAdmin_StringWrapper(tip[x]));
            }
            RadGrid1.VirtualItemCount = currentCount;
            RadGrid1.AllowCustomPaging = true;

            RadGrid1.DataSource = tmp;
        }
    }

    /// <summary>
    /// Keeps a selection that matches the rows: clears stale selections when the grid is empty, and
    /// selects the first row when rows exist but none is selected.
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
        else if (RadGrid1.SelectedIndexes.Count < 1)
        {
            RadGrid1.SelectedIndexes.Add(0);
        }
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        // Ungrouping while past the first page leaves isGrouping false, so custom paging is used
        // again unless a filter, sort or other group remains.
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // Any one of the four conditions switches NeedDataSource to binding the full list.
        return (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Client script posts a command string; empty and unrecognized arguments do nothing.
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Delete":
                {
                    DeleteData();
                    break;
                }
            case "RebindAndNavigate":
                {
                    // A full current page means the list may continue past it, so the index
                    // advances one page before rebinding.
                    if (RadGrid1.Items.Count == RadGrid1.PageSize)
                    {
                        RadGrid1.MasterTableView.CurrentPageIndex += 1;
                    }
                    RadGrid1.Rebind();
                    break;
                }
            case "DisableGrid":
                {
                    // DisableGrid and EnableGrid only change the controls and the hidden lock
                    // flag; the setting itself is not touched until a save.
                    RadGrid1.Enabled = false;
                    chklocked.Value = "locked";
                    sinfo1.EnableInheriting = false;
                    sinfo1.EnableVisible = false;
                    sinfo1.EnableApply = false;
                    sinfo1.EnableSetToDefault = false;
                    break;
                }
            case "EnableGrid":
                {
                    RadGrid1.Enabled = true;
                    chklocked.Value = "";
                    sinfo1.EnableInheriting = false;
                    sinfo1.EnableVisible = true;
                    sinfo1.EnableApply = false;
                    sinfo1.EnableSetToDefault = true;
                    break;
                }
            case "Rebind":
                {
                    RadGrid1.Rebind();
                    break;
                }
            case "RebindGrid":
                {
                    // RefreshData throws away pending session edits and reloads the list from
                    // configuration before the grid rebinds.
                    RefreshData();
                    RadGrid1.Rebind();
                    break;
                }
            case "SaveCurrent1":
                {
                    SaveTrustedIP();
                    // Reloads the session list, lock state and control flags from the setting as
                    // it stands after the save attempt.
                    SetData();
                    break;
                }
        }
    }

    /// <summary>
    /// Removes each selected row's "StringValue" key from the session list. List.Remove drops only
    /// the first matching string, so duplicates lose one copy per selected row, and a key not found
    /// is not counted.
    /// </summary>
    private void DeleteData()
    {
        if (Session["TrustedIPs"] == null)
        {
            return;
        }

        int deletedItems = 0;

        List<string> tip = Session["TrustedIPs"] as List<string>;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem dataItem = RadGrid1.SelectedItems[i];
            bool remove = tip.Remove(dataItem.OwnerTableView.DataKeyValues[dataItem.ItemIndex]["StringValue"].ToString());
            if (remove)
            {
                deletedItems += 1;
            }
        }
        if (deletedItems > 0)
        {
            // If every row on the page was removed, step back one page so the grid does not show
            // an empty page; on the first page the index stays 0.
            if (deletedItems == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex -= 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session["TrustedIPs"] = tip;
            RadGrid1.Rebind();
        }
    }

    private void RefreshData()
    {
        TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;

        if (mngr == null)
        {
            return;
        }

        TorlaNorSettingFieldIPRange s = mngr.Settings.GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>("Security Trusted IP");
        if (Session["TrustedIPs"] != null)
        {
            (Session["TrustedIPs"] as List<string>).Clear();
        }
        List<string> tip = new List<string>(s.EffectiveValue.TrustedIPs);
        Session["TrustedIPs"] = tip;
    }

    /// <summary>
    /// Snapshots the lock flag, visibility, lock owner and effective IPs before changing anything.
    /// A false return from Save is turned into an exception, so both kinds of failure share one
    /// catch that restores the snapshot and shows the message.
    /// </summary>
    private void SaveTrustedIP()
    {
        TorlaNorConfigManager mngr = WebAdmin_Config.ConfigManager;

        if (mngr == null)
        {
            // ShowError is the client function used for both error messages and the success
            // message below.
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingFieldIPRange s = mngr.Settings.GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>("Security Trusted IP");

        List<string> tmp = new List<string>(s.EffectiveValue.TrustedIPs.Count);

        bool locked = s.Locked;
        bool visible = s.Visible;
        string lockedby = s.LockedBy;

        try
        {
            tmp.AddRange(s.EffectiveValue.TrustedIPs);

            ChangeSetting(s, sinfo1);

            bool saved = mngr.Settings.Save();
            if (saved)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(s, locked, visible, lockedby, tmp);
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #region Save Data


    /// <summary>
    /// Applies the form to the setting in two passes around sinfo.DoLocking, each pass only while
    /// the setting is unlocked. With DefaultChecked, the setting is reset to its defaults with an
    /// empty IP range. Otherwise the visibility is copied, and when overriding, SettingValue is
    /// rebuilt from the session list. An entry containing "-" is split into two trimmed bounds: "a
    /// - b" calls AddRange("a","b"). An entry with more than one "-" splits into more than two
    /// parts and is not added.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingFieldIPRange s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();

                    s.EffectiveValue.Clear();

                    s.SetDefault(new TorlaNorIPRange());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && Session["TrustedIPs"] != null)
                    {
                        s.SettingValue.Clear();
                        List<string> tip = Session["TrustedIPs"] as List<string>;
                        TorlaNorIPRange m = s.SettingValue == null ? new TorlaNorIPRange() : s.SettingValue;
                        foreach (string ip in tip)
                        {
                            if (ip.Contains("-"))
                            {
                                var v = ip.Split('-');
                                if (v != null && v.Length == 2)
                                {
                                    m.AddRange(v[0].Trim(), v[1].Trim());
                                }
                            }
                            else
                            {
                                m.Add(ip);
                            }
                        }
                        s.SettingValue = m;
                    }
                }
            }

            // DoLocking may change s.Locked, so the second pass re-checks the lock before applying
            // values.
            sinfo.DoLocking(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();

                    s.EffectiveValue.Clear();

                    s.SetDefault(new TorlaNorIPRange());
                }
                else
                {
                    s.Visible = sinfo.visible;

                    if (sinfo.OverridingOrInheriting && Session["TrustedIPs"] != null)
                    {
                        s.SettingValue.Clear();
                        List<string> ips = Session["TrustedIPs"] as List<string>;
                        TorlaNorIPRange range = s.SettingValue == null ? new TorlaNorIPRange() : s.SettingValue;
                        foreach (string entry in ips)
                        {
                            if (entry.Contains("-"))
                            {
                                var bounds = entry.Split('-');
                                if (bounds != null && bounds.Length == 2)
                                {
                                    range.AddRange(bounds[0].Trim(), bounds[1].Trim());
                                }
                            }
                            else
                            {
                                range.Add(entry);
                            }
                        }
                        s.SettingValue = range;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Sends any failure on to SaveTrustedIP's catch, which restores the snapshot.
            throw ex;
        }
    }
    #endregion

    #region Restore Setting

    /// <summary>
    /// Compares the snapshot's lock flag with the current one. If it was locked but is now
    /// unlocked, values are restored and it is re-locked for the original owner. If it was unlocked
    /// but is now locked, it is unlocked as the current user, and values are restored when that
    /// succeeds. If it was unlocked and still is, values are restored. If it was locked and still
    /// is, nothing changes. Restored ranges use the same "a - b" parsing as ChangeSetting.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingFieldIPRange s, bool locked, bool visible, string lockedby, List<string> tmp)
    {
        try
        {
            string name = Page.User.Identity.Name;

            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue.Clear();
                TorlaNorIPRange m = new TorlaNorIPRange();
                foreach (string ip in tmp)
                {
                    if (ip.Contains("-"))
                    {
                        var v = ip.Split('-');
                        if (v != null && v.Length == 2)
                        {
                            m.AddRange(v[0].Trim(), v[1].Trim());
                        }
                    }
                    else
                    {
                        m.Add(ip);
                    }
                }
                s.SettingValue = m;
                WebAdmin_Utility.Lock(s, lockedby);
            }


            // After a successful unlock here, the next block's condition also holds, so the values
            // are rebuilt a second time from the same snapshot.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, name);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue.Clear();
                    TorlaNorIPRange m = new TorlaNorIPRange();
                    foreach (string ip in tmp)
                    {
                        if (ip.Contains("-"))
                        {
                            var v = ip.Split('-');
                            if (v != null && v.Length == 2)
                            {
                                m.AddRange(v[0].Trim(), v[1].Trim());
                            }
                        }
                        else
                        {
                            m.Add(ip);
                        }
                    }
                    s.SettingValue = m;
                }
            }


            // The plain unlocked case: only the visibility and the IP list are put back; the lock
            // is not touched.
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue.Clear();
                TorlaNorIPRange m = new TorlaNorIPRange();
                foreach (string ip in tmp)
                {
                    if (ip.Contains("-"))
                    {
                        var v = ip.Split('-');
                        if (v != null && v.Length == 2)
                        {
                            m.AddRange(v[0].Trim(), v[1].Trim());
                        }
                    }
                    else
                    {
                        m.Add(ip);
                    }
                }
                s.SettingValue = m;
            }
        }
        catch
        {
        }
    }

    #endregion
}
