/*
 * Runs an admin page that edits one domain's "Blacklist Domain" list setting in a paged grid and
 * can save it to that domain, to other chosen domains or to every other domain. Page_Load checks
 * the user and remembers the domain. SetData loads the setting into the settings-info control and
 * copies its effective list into Session["DomainBlacklist"]. The grid, deletes and saves all read
 * and change that session list. Ajax request arguments choose the action. Each save copies the
 * setting's lock, visibility and value first, so RestoreSetting can put them back if ChangeSetting
 * or the file save throws or fails.
 */
using System;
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

public partial class WebAdmin_Domain_Setting_Blacklist : CommonPage
{
    /// <summary>
    /// Set while a group change is in progress so that NeedDataSource hands the grid the full list;
    /// a new page object handles each request, so it starts false every time.
    /// </summary>
    private bool isGrouping;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the user is checked again against the domain saved in ViewState, not
        // against the query string, so each Ajax action is checked for the same domain the page
        // was opened with.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            // Only the first request reads the domain from the query string; later requests get it
            // and the admin flag back from ViewState.
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;
            bool isdomainadmin;
            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain, out isdomainadmin)) Response.Redirect("~/Logout.aspx");            
            ViewState["isdomainadmin"] = isdomainadmin;
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            SetData();
        }
    }

    private void SetData()
    {
        // The session list is cleared before any early return, so a failed lookup leaves the grid
        // empty instead of showing a list kept from an earlier domain.
        Session["DomainBlacklist"] = null;
        if (ViewState["domain"] == null || ViewState["isdomainadmin"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        bool isdomainadmin = (bool)ViewState["isdomainadmin"];
        TorlaNorSettingFieldStringList blacklistSetting = dom.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist Domain");
        sinfo1.SetSetting<List<string>>(blacklistSetting);
        sinfo1.EnableInheriting = false;
        // Domain admins cannot use Apply, which pushes this list to other domains; other valid
        // users can.
        sinfo1.EnableApply = !isdomainadmin;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<string>>(blacklistSetting, Page.User.Identity.Name);
        // A locked setting disables the grid, and the hidden chklocked field carries the same
        // state to the page script.
        RadGrid1.Enabled = !blacklistSetting.Locked;
        chklocked.Value = (blacklistSetting.Locked) ? "locked" : null;
        // The effective value is copied into a new list, so grid edits change only the session
        // copy until a save writes it into the setting.
        List<string> data = new List<string>(blacklistSetting.EffectiveValue);
        Session["DomainBlacklist"] = data;
        RadGrid1.Rebind();
    }


    #region Grid Events Handlers

    /// <summary>
    /// Supplies grid rows from the session list. Without sorting, filtering or grouping, only the
    /// current page is built and custom paging is used; otherwise the whole list is given so the
    /// grid can do those itself.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["DomainBlacklist"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        List<string> data = Session["DomainBlacklist"] as List<string>;
        int count = data.Count;
        int gridPageIndex = RadGrid1.CurrentPageIndex;
        int gridPageSize = RadGrid1.PageSize;
        // Works out how many rows the current page holds. With 23 items and page size 10: page 1
        // gives tmpcount 13, 13/10 = 1, so 10 rows; page 2 gives tmpcount 3, 3/10 = 0, so 3 rows.
        int tmpcount = count - gridPageIndex * gridPageSize;
        int tmppagecode = tmpcount / gridPageSize;
        int sourcecount = (tmppagecode > 0) ? gridPageSize : tmpcount;
        List<WebAdmin_StringWrapper> source1;
        int i, j;
        if (ShouldApplySortFilterOrGroup())  // fill it all in datasource
        {
            source1 = new List<WebAdmin_StringWrapper>(count);
            for (i = 0; i < data.Count; i++) source1.Add(new WebAdmin_StringWrapper(data[i]));
            // VirtualItemCount always holds the full count, so the pager shows the right number of
            // pages in both modes.
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = source1;
        }
        else // Use Custom Paging
        {
            source1 = new List<WebAdmin_StringWrapper>(sourcecount);
            // j starts at the first item of the current page, so data[j] walks only that page's
            // slice of the session list.
            for(i = 0, j = gridPageIndex * gridPageSize; i < sourcecount; i++, j++)
                source1.Add(new WebAdmin_StringWrapper(data[j]));
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = source1;
        }
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // Keeps a selection when there are rows: the first row is selected if none is; when the
        // grid is empty, any stale selected indexes are cleared.
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0) RadGrid1.SelectedIndexes.Clear();
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1) RadGrid1.SelectedIndexes.Add(0);
        }
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        // Ungrouping while past the first page resets the flag, so that request uses custom paging
        // again unless a filter, sort or other grouping is still active.
        if ((e.Action == GridGroupsChangingAction.Ungroup) && (RadGrid1.CurrentPageIndex > 0))
        {
            isGrouping = false;
        }
    }

    /// <summary>
    /// True when any filter, group expression, pending group change or sort is active;
    /// NeedDataSource then gives the grid every item instead of one page.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
                (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping ||
                    RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    #endregion

    #region RadAjaxManager Event Handler

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Dispatches on the client's argument. The fixed words are checked first. "SaveAll", a
        // comma-separated list, and any other text without "SaveCurrent" go through the save
        // branches. Every argument except "SaveCurrent2" then reaches SetData, which reloads the
        // list from the stored setting.
        if (String.IsNullOrEmpty(e.Argument)) return;
        if (e.Argument == "Delete")
        {
            DeleteData();
            return;
        }
        if (e.Argument == "RebindAndNavigate")
        {
            // A full page means the item just added may have gone onto the next page, so the grid
            // moves forward one page before rebinding.
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                RadGrid1.MasterTableView.CurrentPageIndex++;
            }
            RadGrid1.Rebind();
            return;
        }
        // Locks the grid and hides the setting controls on the client side only; nothing is saved
        // here.
        if (e.Argument == "DisableGrid")
        {
            RadGrid1.Enabled = false;
            chklocked.Value = "locked";
            sinfo1.EnableInheriting = false;
            sinfo1.EnableVisible = false;
            sinfo1.EnableApply = false;
            sinfo1.EnableSetToDefault = false;
            return;
        }
        if (e.Argument == "EnableGrid")
        {
            RadGrid1.Enabled = true;
            chklocked.Value = "";
            sinfo1.EnableInheriting = false;
            sinfo1.EnableVisible = true;
            sinfo1.EnableApply = true;
            sinfo1.EnableSetToDefault = true;
            return;
        }
        if (e.Argument == "Rebind")
        {
            RadGrid1.Rebind();
            return;
        }
        if (e.Argument == "RebindGrid")
        {
            // Reloads the session list from the stored setting, dropping unsaved grid edits,
            // before rebinding.
            RefreshData();
            RadGrid1.Rebind();
            return;
        }

        if (e.Argument == "SaveAll")
        {
            // Saves the current domain first, so currStatus holds its result, then applies the
            // setting to every other domain and reports both outcomes.
            SaveBlacklist();
            SaveAllBlacklistAjax();
        }
        else if (e.Argument.Contains(","))  // multi-selected domain from lookup
        {
            // A comma means several domain names picked in the lookup; each is saved separately
            // and failures are listed.
            SaveSelectedBlacklistAjax(e.Argument);
        }
        else if (!e.Argument.Contains("SaveCurrent"))
        {
            if (!currStatus.Checked)
            {
                SaveBlacklist();
            }
            SaveBlacklistAjax(e.Argument);
        }

        if (e.Argument == "SaveCurrent1")
        {
            SaveBlacklist();
            // currStatus is reset after it is reported, so a later request does not skip saving
            // the current domain because of an old success.
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError +
                                                        " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }
        // "SaveCurrent2" saves without reloading; every other argument reaches SetData, which
        // reloads the grid and controls from the stored setting.
        if (e.Argument == "SaveCurrent2")
        {
            SaveBlacklist();
        }
        else
        {
            SetData();
        }
    }

    /// <summary>
    /// Removes the selected rows' values from the session list by their StringValue data key;
    /// Remove takes out only the first matching item, so a duplicate value is removed once per
    /// selected row.
    /// </summary>
    private void DeleteData()
    {
        if (Session["DomainBlacklist"] == null) return;
        int delresult = 0;
        List<string> data = Session["DomainBlacklist"] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            bool result = data.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString());
            if (result) delresult++;
        }
        if (delresult > 0)
        {
            // When every row on the page was removed, the grid steps back one page so it does not
            // show an empty page; e.g. deleting all 3 rows on page 2 moves to page 1. Page 0 stays
            // at 0.
            if (delresult == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex--;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }
            Session["DomainBlacklist"] = data;
            RadGrid1.Rebind();
        }
    }

    private void RefreshData()
    {
        if (ViewState["domain"] == null) return;
        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null) return;
        TorlaNorSettingFieldStringList blacklistSetting = dom.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist Domain");
        if (Session["DomainBlacklist"] != null)
        {
            // The old session list is emptied before being replaced, so any other reference to
            // that list object also sees it empty.
            List<string> tmp = Session["DomainBlacklist"] as List<string>;
            tmp.Clear();
        }
        List<string> data = new List<string>(blacklistSetting.EffectiveValue);
        Session["DomainBlacklist"] = data;
    }

    #endregion

    #region Save Functions

    /// <summary>
    /// Saves the current domain and reports through currStatus and currErr instead of returning a
    /// value. The list's old lock, visibility, locker and value are kept so the catch can roll them
    /// back when the change or the file save fails.
    /// </summary>
    private void SaveBlacklist()
    {
        if (ViewState["domain"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }
        TorlaNorSettingFieldStringList blacklistSetting = dom.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist Domain");
        List<string> tmp = new List<string>(blacklistSetting.EffectiveValue.Count);
        bool slocked = blacklistSetting.Locked;
        bool svisible = blacklistSetting.Visible;
        string slockedby = blacklistSetting.LockedBy;
        try
        {
            tmp.AddRange(blacklistSetting.EffectiveValue);
            ChangeSetting(blacklistSetting, sinfo1);
            bool result = dom.Settings.SaveBlacklist();
            if (result)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // A false result from the save is turned into an exception so that the catch runs
                // the rollback and the message reaches currErr.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(blacklistSetting, slocked, svisible, slockedby, tmp);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
        finally
        {
            // The backup list is only needed for a rollback, so it is emptied once the save has
            // either finished or been rolled back.
            tmp.Clear();
        }
    }

    /// <summary>
    /// Applies this page's setting choices and session list to another domain given by name. It
    /// returns false on an empty name, an invalid user, an unknown domain or a failed save. When
    /// Apply is not checked it returns true without changing or saving anything.
    /// </summary>
    private bool SaveBlacklist(string dom)
    {
        if (string.IsNullOrEmpty(dom)) return false;
        bool isdomainadmin;
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom, out isdomainadmin)) return false;
        TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);
        if (d == null) return false;
        TorlaNorSettingFieldStringList blacklistSetting = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>
            ("Blacklist Domain");
        List<string> tmp = new List<string>(blacklistSetting.EffectiveValue.Count);
        bool slocked = blacklistSetting.Locked;
        bool svisible = blacklistSetting.Visible;
        string slockedby = blacklistSetting.LockedBy;
        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(blacklistSetting.EffectiveValue);
                if (sinfo1.ApplyChecked) ChangeSetting(blacklistSetting, sinfo1);
                bool result = d.Settings.SaveBlacklist();
                if (result) return true;
                // A failed save throws so the catch below rolls the setting back before returning
                // false.
                throw new Exception();
            }
            catch (Exception)
            {
                RestoreSetting(blacklistSetting, slocked, svisible, slockedby, tmp);
                return false;
            }
            finally
            {
                tmp.Clear();
            }
        }
        return true;
    }

    /// <summary>
    /// Same as the string overload, but for a domain object from the config manager; it returns
    /// false if that object is not a TorlaNorDomainXML.
    /// </summary>
    private bool SaveBlacklist(TorlaNorDomainBase dom)
    {
        if (dom == null) return false;
        bool isdomainadmin;
        if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, dom.DomainName, out isdomainadmin)) return false;
        TorlaNorDomainXML d = dom as TorlaNorDomainXML;
        if (d == null) return false;
        TorlaNorSettingFieldStringList blacklistSetting = d.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>
            ("Blacklist Domain");
        List<string> tmp = new List<string>(blacklistSetting.EffectiveValue.Count);
        bool slocked = blacklistSetting.Locked;
        bool svisible = blacklistSetting.Visible;
        string slockedby = blacklistSetting.LockedBy;
        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(blacklistSetting.EffectiveValue);
                if (sinfo1.ApplyChecked) ChangeSetting(blacklistSetting, sinfo1);
                bool result = d.Settings.SaveBlacklist();
                if (result) return true;
                throw new Exception();
            }
            catch (Exception)
            {
                RestoreSetting(blacklistSetting, slocked, svisible, slockedby, tmp);
                return false;
            }
            finally
            {
                tmp.Clear();
            }
        }
        return true;
    }

    /// <summary>
    /// Applies the setting to every configured domain except the current one, which is matched
    /// without regard to case. count gets the successes, allcount the domains tried and fs the
    /// names of failures. With 5 domains including the current one, allcount is 4, and true means
    /// all 4 were saved.
    /// </summary>
    private bool SaveAllBlacklist(out int count, out int allcount, List<string> fs)
    {
        count = 0; allcount = 0;
        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
        if (cm == null || fs == null) return false;
        // fs is cleared first, so it holds only this run's failures.
        fs.Clear();
        ReadOnlyCollection<TorlaNorDomainBase> doms = cm.GetDomain();
        int i;
        int c = doms.Count;
        for (i = 0; i < doms.Count; i++)
        {
            if (ViewState["domain"] != null)
            {
                if (doms[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    c--;
                    continue;
                }
            }
            if (SaveBlacklist(doms[i]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[i].DomainName);
            }
        }
        allcount = c;
        if (count == c) return true;
        return false;
    }

    #endregion

    #region Save Ajax

    /// <summary>
    /// Builds the lookup message from two results: currStatus for the current domain and the return
    /// value for the selected domain. All four success and failure pairs get their own message.
    /// </summary>
    private void SaveBlacklistAjax(string dom)
    {
        if (SaveBlacklist(dom))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" +
                    Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" +
                        Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
    }

    private void SaveSelectedBlacklistAjax(string arg)
    {
        int c = 0;
        // Empty parts, such as the one after a trailing comma, fail the empty-name check in
        // SaveBlacklist and so appear in the fail list.
        string[] domains = arg.Split(",".ToCharArray());
        List<string> fs = new List<string>();
        int i;
        for (i = 0; i < domains.Length; i++)
        {
            if (SaveBlacklist(domains[i])) 
            { c++; }
            else { fs.Add(domains[i]); }
        }

        // Full success means every listed name was saved, or skipped because Apply was unchecked;
        // any failure switches to a message that lists the failed names.
        if (c == domains.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + 
                    Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" +
                        WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + 
                    Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// Reports the current domain's save, from currStatus, together with the all-domains result;
    /// currStatus is reset after a success as in "SaveCurrent1".
    /// </summary>
    private void SaveAllBlacklistAjax()
    {
        int count, allcount;
        List<string> fs = new List<string>();
        if (SaveAllBlacklist(out count, out allcount, fs))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" +
                    Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + 
                    Resources.Translation.SucMsgAllDomain + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" +
                        WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + 
                    Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" +
                    WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }       
        }
    }

    #endregion

    #region Change settings

    /// <summary>
    /// Writes the control's choices into the setting. The default choice resets it to an empty
    /// list; otherwise it takes visibility and, when overriding, the session list. The same block
    /// runs again after DoLocking, so a setting that was locked before and is unlocked by it also
    /// gets the new values.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingFieldStringList s,WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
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
                    if (sinfo.OverridingOrInheriting && Session["DomainBlacklist"] != null)
                    {
                        List<string> data = Session["DomainBlacklist"] as List<string>;
                        s.SettingValue = data;
                    }
                }
            }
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
                    if (sinfo.OverridingOrInheriting && Session["DomainBlacklist"] != null)
                    {
                        List<string> data = Session["DomainBlacklist"] as List<string>;
                        s.SettingValue = data;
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
    /// Puts back the saved state according to how the lock changed. If it was locked and is now
    /// unlocked, the old value is set and the old locker locks it again. If it was unlocked and is
    /// now locked, it is unlocked as this user and the value is set if that worked. If it is
    /// unlocked both before and after, the value is simply set back.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingFieldStringList s, bool locked, bool visible, string lockedby, List<string> tmp)
    {
        try
        {
            string usr = Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<List<string>>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<List<string>>(s, usr);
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
            // Any error during rollback is ignored, so the caller's own failure status and message
            // are the ones reported.
            return;
        }
    }

    #endregion
}
