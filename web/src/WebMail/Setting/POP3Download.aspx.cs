/*
 * Shows a user's POP3 download accounts in a Telerik grid and saves edits back to the user's
 * settings. SetData copies the configured account list into a session entry keyed by the
 * impersonation parameter. The grid binds from that list, and deletes change only the session
 * copy. Ajax commands rebind or refresh the grid from that list. "SaveCurrent" copies the checkbox
 * states into the list and writes it to the user's settings, restoring the old value if the save
 * fails, then reloads the list from the saved settings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.SMTP;

using System.Web.SessionState;

public partial class WebMail_Setting_POP3Download : WebMail_Page
{
    /// <summary>
    /// Session key for the per-user list of account entries; it is also the value stored under
    /// "SettingPage" in SetData.
    /// </summary>
    private const string POP3Download = "POP3Download";

    /// <summary>
    /// Set by RadGrid1_GroupsChanging during the current request so that NeedDataSource binds the
    /// full list even before the grid's group expressions are updated; a new page instance starts
    /// it at false on each request.
    /// </summary>
    private bool isGrouping;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET translates the grid and loads data; postbacks work from the list
        // already held in session.
        if (!Page.IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            SetData();
        }
    }

    /// <summary>
    /// Set data
    /// </summary>
    private void SetData()
    {
        string impersonateParam = GetImpersonateParam();

        // Clearing the list to null first means that if the user is missing or the setting is
        // hidden, NeedDataSource finds no list and binds an empty grid.
        WebMail_Session.SetSessionRefType<string>("SettingPage", POP3Download, impersonateParam);

        WebMail_Session.SetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, null, impersonateParam);

        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());

        if (user == null)
        {
            // Binds an empty grid without calling Rebind; the session list stays null.
            RadGrid1.DataSource = new List<WebAdmin_POP3Field>();

            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");

        // The settings control gets the whole setting field; inheriting is turned off, so only the
        // default/override choice read later by ChangeSetting applies.
        sinfo1.SetSetting(s);
        sinfo1.EnableInheriting = false;

        RadGrid1.Enabled = !s.Locked;

        RadGrid1.Visible = s.Visible;

        immain.Visible = s.Visible;

        stoolmain.Visible = s.Visible;

        // The first toolbar item is enabled only when the setting is both visible and unlocked.
        stoolmain.Items[0].Enabled = s.Visible && !s.Locked;

        if (!s.Visible)
        {
            return;
        }

        // Copies the effective list into a new list so that grid edits and deletes change the
        // session copy and not the setting's own list.
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(s.EffectiveValue.Count);

        tmp.AddRange(s.EffectiveValue);

        WebMail_Session.SetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, tmp, impersonateParam);

        RadGrid1.Rebind();
    }

    /// <summary>
    /// Need data source
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string impersonateParam = GetImpersonateParam();

        // A null session list means SetData found no user or a hidden setting, so the grid shows
        // no rows.
        if (WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam) == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_POP3Field>();

            return;
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> ls = WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam);

        List<WebAdmin_POP3Field> tmpls = new List<WebAdmin_POP3Field>();

        #region If not apply sorting, filtering or grouping, we can get the data by paging

        int dataCount = ls.Count;

        int currentPageIndex = RadGrid1.CurrentPageIndex;

        int pageSize = RadGrid1.PageSize;

        // Works out how many rows the current page holds. With 23 entries and a page size of 10,
        // page 2 has remainCount 3 and remainPages 0, so 3 rows are read; page 1 has remainCount
        // 13 and remainPages 1, so a full 10 are read.
        int remainCount = (dataCount - (currentPageIndex * pageSize));

        int remainPages = (remainCount / pageSize);

        int needSelectItemsNum = (remainPages > 0) ? pageSize : remainCount;

        // Sorting, filtering or grouping needs every row, so this path builds the whole list and
        // turns custom paging off, letting the grid page the data itself.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < ls.Count; i++)
            {
                TorlaNorSettingField<Dictionary<string, object>> dictpop3 = ls[i];

                TorlaNorSettingField<bool> isActive = dictpop3.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> providerName = dictpop3.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> description = dictpop3.EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;

                // Entries whose username is empty or only whitespace are left out of the grid.
                if (!string.IsNullOrEmpty(providerName.EffectiveValue) && !string.IsNullOrEmpty(providerName.EffectiveValue.Trim()))
                {
                    tmpls.Add(new WebAdmin_POP3Field(isActive.EffectiveValue, providerName.EffectiveValue, description.EffectiveValue));
                }
            }

            RadGrid1.VirtualItemCount = dataCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = tmpls;

            return;
        }

        int j = 0;

        // Without sort, filter or group, only the current page's slice is read, starting at page
        // index times page size; custom paging plus VirtualItemCount lets the grid show the pager
        // for the full count.
        int eachPageFirstIndex = currentPageIndex * pageSize;

        while (j < needSelectItemsNum)
        {
            TorlaNorSettingField<bool> isActive = ls[eachPageFirstIndex].EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<string> providerName = ls[eachPageFirstIndex].EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> description = ls[eachPageFirstIndex].EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;

            if (!string.IsNullOrEmpty(providerName.EffectiveValue) && !string.IsNullOrEmpty(providerName.EffectiveValue.Trim()))
            {
                tmpls.Add(new WebAdmin_POP3Field(isActive.EffectiveValue, providerName.EffectiveValue, description.EffectiveValue));
            }

            j++;

            eachPageFirstIndex++;
        }

        RadGrid1.VirtualItemCount = dataCount;
        RadGrid1.AllowCustomPaging = true;
        RadGrid1.DataSource = tmpls;
        #endregion
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // Keeps the selection in step with the rows: it is cleared when the grid is empty, and the
        // first row is selected when rows exist but none is selected.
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

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;

        // A group-by expression update made while past the first page does not force the full-list
        // binding.
        if (e.Action == GridGroupsChangingAction.GroupByMethodUpdateExprOnly)
        {
            if (RadGrid1.CurrentPageIndex > 0)
            {
                isGrouping = false;
                return;
            }
        }
    }

    /// <summary>
    /// Determines whether to apply filtering, sorting, grouping
    /// </summary>
    /// <returns></returns>
    public bool ShouldApplySortFilterOrGroup()
    {
        // True when a filter, group or sort expression is set, or when a grouping change is under
        // way in this request.
        return (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    /// Ajax request
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument does nothing.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                
                return;
            case "RebindAndNavigate":
                // When the current page is full (row count equals page size), moves to the next
                // page before rebinding.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex++;
                }

                RadGrid1.Rebind();

                return;
            case "Rebind":
                RadGrid1.Rebind();

                return;
            case "RebindGrid":
                // Reloads the session list from the stored settings, discarding unsaved deletes
                // and checkbox changes, then rebinds.
                RefreshData();
                RadGrid1.Rebind();

                return;
        }        

        // Only arguments not handled above reach the user lookup; of those, only "SaveCurrent"
        // does anything beyond the missing-user error.
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());

        if (user == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");

            return;
        }

        if (e.Argument == "SaveCurrent")
        {
            SavePOP3(user);

            // Reloads the session list and grid from the settings as they stand after the save or
            // restore.
            SetData();
        }
    }

    #region Delete
    /// <summary>
    /// Delete data
    /// </summary>
    private void DeleteData()
    {
        string impersonateParam = GetImpersonateParam();

        // With no session list there is nothing to delete from.
        if (WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam) == null)
        {
            return;
        }

        int deletedCount = 0;

        List<TorlaNorSettingField<Dictionary<string, object>>> s = WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam);

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];

            // Finds the first session entry whose username equals the row's "UserName" data key,
            // ignoring case; null entries and entries with an empty username never match.
            int n = s.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> pop3)
            {
                if (pop3 != null)
                {
                    TorlaNorSettingField<string> providerName = pop3.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;

                    if (providerName != null)
                    {
                        if (!string.IsNullOrEmpty(providerName.EffectiveValue))
                        {
                            return item.OwnerTableView.DataKeyValues[item.ItemIndex]["UserName"].ToString().Equals(providerName.EffectiveValue, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                }

                return false;
            }
            );

            if (n >= 0)
            {
                // Removes the entry from the session list only; it reaches the stored settings on
                // the next "SaveCurrent".
                s.RemoveAt(n);

                deletedCount++;
            }
        }

        if (deletedCount > 0)
        {
            // If every row on the page was deleted, steps back one page so the grid does not land
            // on an empty page; page 0 stays at 0.
            if (deletedCount == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex--;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }

            // Stores the same list object back under the key and rebinds the grid.
            WebMail_Session.SetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, s, impersonateParam);

            RadGrid1.Rebind();
        }
    }
    #endregion

    /// <summary>
    /// Replaces the session list with a fresh copy of the setting's effective list; if the user is
    /// not found the session is left as it was.
    /// </summary>
    private void RefreshData()
    {
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());

        if (user == null)
        {
            return;
        }

        string impersonateParam = GetImpersonateParam();

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");

        if (WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam) != null)
        {
            // Empties the existing session list in place before a new list replaces it, so any
            // other reference to the old list also sees it empty.
            WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam).Clear();
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(s.EffectiveValue.Count);

        tmp.AddRange(s.EffectiveValue);

        WebMail_Session.SetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, tmp, impersonateParam);
    }

    /// <summary>
    /// Save POP3
    /// </summary>
    /// <param name="user"></param>
    private void SavePOP3(TorlaNorUser user)
    {
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp;

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");
        
        // Snapshot of the current effective list, used by RestoreSetting if any step below throws.
        tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(s.EffectiveValue.Count);
        
        try
        {
            tmp.AddRange(s.EffectiveValue);

            ChangeSetting(s, sinfo1, user);

            bool result = user.Settings.Save();

            if (result)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                // A false result from Save is turned into an exception so that it takes the same
                // restore-and-report path as any other failure.
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }
        }
        catch (Exception ex)
        {
            // Puts the snapshot back as the setting value, then shows the exception message
            // through the client's ShowError script.
            RestoreSetting(s, tmp);

            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Apply POP3 enabled
    /// </summary>
    /// <param name="user"></param>
    private void ApplyPOP3Enabled(TorlaNorUser user, List<TorlaNorSettingField<Dictionary<string, object>>> ls)
    {
        if (user == null)
        {
            return;
        }

        if (ls == null)
        {
            return;
        }

        int itemsNum = RadGrid1.Items.Count;

        int currentPageIndex = RadGrid1.CurrentPageIndex;

        int pageSize = RadGrid1.PageSize;

        int index = 0;

        // Grid row i on page p maps to list entry p*pageSize+i; for example, row 3 on page 1 with
        // page size 10 updates entry 13.
        int eachPageFirstIndex = currentPageIndex * pageSize;

        while (index < itemsNum)
        {
            CheckBox chkIsActive = RadGrid1.Items[index].FindControl("chkenabled") as CheckBox;

            TorlaNorSettingField<bool> isActive = ls[eachPageFirstIndex].EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;

            // Writes the row's "chkenabled" checkbox into the entry's enabled flag in the session
            // list.
            isActive.SettingValue = chkIsActive.Checked;

            index++;

            eachPageFirstIndex++;
        }
    }

    /// <summary>
    /// Change setting
    /// </summary>
    /// <param name="s"></param>
    /// <param name="sinfo"></param>
    /// <param name="user"></param>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, WebMail_Control_SettingInfo sinfo, TorlaNorUser user)
    {
        try
        {
            // A locked setting is left unchanged.
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    // When the default box is checked, the setting's properties are reset to
                    // default and its default value is set to an empty list.
                    s.SetDefaultProperties();

                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    string impersonateParam = GetImpersonateParam();

                    // The session list, with checkbox states applied, becomes the setting value
                    // only when the setting is overriding or inheriting and the list exists.
                    if (s.OverridingOrInheriting)
                    {
                        if (WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam) != null)
                        {
                            List<TorlaNorSettingField<Dictionary<string, object>>> ls = WebMail_Session.GetSessionRefType<List<TorlaNorSettingField<Dictionary<string, object>>>>(POP3Download, impersonateParam);

                            ApplyPOP3Enabled(user, ls);

                            s.SettingValue = ls;
                        }
                    }
                }
            }
        }
        catch (Exception outer)
        {
            throw outer;
        }
    }

    /// <summary>
    /// Restore setting
    /// </summary>
    /// <param name="s"></param>
    /// <param name="tmp"></param>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, List<TorlaNorSettingField<Dictionary<string, object>>> tmp)
    {
        try
        {
            // Restores only under the same conditions in which ChangeSetting could have assigned a
            // value; any exception here is dropped, so the error SavePOP3 shows is the original
            // one.
            if ((!s.Locked) && s.OverridingOrInheriting)
            {
                s.SettingValue = tmp;
            }
        }
        catch
        {
        }
    }
}
