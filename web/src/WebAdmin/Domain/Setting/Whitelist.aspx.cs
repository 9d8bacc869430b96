/*
 * Shows and edits the "Whitelist Domain" string-list setting of the domain named in the query
 * string, and can copy the edited setting to other domains. The first load checks the user and
 * stores the domain and admin flag in ViewState. SetData then copies the setting's effective value
 * into the session list "DomainWhitelist"; the grid reads that list through NeedDataSource, and
 * deletions change it in place. AJAX arguments from the client drive deletion, rebinding, lock
 * toggling and saving. Saves push the session list and the setting control's choices into the
 * setting through ChangeSetting, and RestoreSetting undoes them on failure. The current domain's
 * save result is kept in currStatus and currErr, and the multi-domain paths read these to build
 * their messages.
 */
using TaldaTec.TorlaNor.Config;
using System;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class WebAdmin_Domain_Setting_Whitelist : CommonPage
{
    /// <summary>
    /// Set by GroupsChanging during a request so the next data load hands the grid every row; as a
    /// plain field it starts false again on each request.
    /// </summary>
    private bool isGrouping = false;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain comes from ViewState rather than the query string, so the user
        // is checked again against the domain stored on first load; a failed check ends the
        // response with the redirect.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];

            // Kept in ViewState so later postbacks and AJAX requests work on the same domain
            // without the query string.
            ViewState["domain"] = domain;

            bool isdomainadmin;

            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain, out isdomainadmin))
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            // The admin flag turns off the apply option in SetData and limits which save arguments
            // the AJAX default branch accepts.
            ViewState["isdomainadmin"] = isdomainadmin;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            SetData();
        }
    }

    /// <summary>
    /// Clears the session list first, so a missing domain or flag leaves NeedDataSource with null
    /// and an empty grid. Otherwise it sets up the setting control from the lock state and the
    /// user's lock rights, and copies EffectiveValue into a new list, so grid edits do not reach
    /// the setting until a save.
    /// </summary>
    private void SetData()
    {
        Session["DomainWhitelist"] = null;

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
        TorlaNorSettingFieldStringList s = dom.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain");
        sinfo1.SetSetting(s);
        sinfo1.EnableInheriting = false;
        // Domain admins get no apply option, so they cannot push this setting to other domains.
        sinfo1.EnableApply = isdomainadmin ? false : true;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock(s, this.Page.User.Identity.Name);
        // A locked setting disables the grid, and chklocked carries the lock state to the client
        // page.
        RadGrid1.Enabled = !s.Locked;
        chklocked.Value = s.Locked ? "locked" : null;

        List<string> tmp = new List<string>(s.EffectiveValue);
        Session["DomainWhitelist"] = tmp;
        RadGrid1.Rebind();
    }

    /// <summary>
    /// With no sort, filter or group active, the grid uses custom paging: only the current page's
    /// slice is wrapped, and VirtualItemCount gives the grid the full size for its pager. Otherwise
    /// the whole list is bound with custom paging off, so the grid can sort, filter or group every
    /// row itself.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["DomainWhitelist"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        List<string> tmp = Session["DomainWhitelist"] as List<string>;
        int totalCount = tmp.Count;
        int crtPgIndex = RadGrid1.CurrentPageIndex;
        int pagecount = RadGrid1.PageSize;

        //默认分页呈现
        int testcount = (totalCount - crtPgIndex * pagecount);
        // Example with 23 items and a page size of 10: on page index 2, testcount is 3 and
        // testpage is 0, so c is 3; on page index 1, testcount is 13 and testpage is 1, so c is
        // 10. A page index past the end makes testcount negative, and c becomes 0.
        int testpage = testcount / pagecount;
        int c = testpage > 0 ? pagecount : Math.Max(testcount, 0);

        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> data = new List<WebAdmin_StringWrapper>(totalCount);
            for (int i = 0; i < tmp.Count; i++)
            {
                data.Add(new WebAdmin_StringWrapper(tmp[i]));
            }
            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = data;
        }
        else
        {
            List<WebAdmin_StringWrapper> data = new List<WebAdmin_StringWrapper>(c);
            // j starts at the first item of the current page, and the bound c keeps j below
            // totalCount.
            for (int i = 0, j = crtPgIndex * pagecount; i < c; i++, j++)
            {
                data.Add(new WebAdmin_StringWrapper(tmp[j]));
            }
            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = data;
        }
    }

    /// <summary>
    /// Keeps the selection consistent with the rows: an empty grid drops stale selected indexes,
    /// and a non-empty grid with nothing selected selects the first row.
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
                RadGrid1.SelectedIndexes.Add(new int[] { 0 });
            }
        }
    }

    /// <summary>
    /// Marks the request as a grouping change so the following data load takes the full-list path.
    /// Ungrouping while past the first page leaves the flag false, so the full list is then used
    /// only if a filter, group or sort expression remains.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping = true;
        if (e.Action == GridGroupsChangingAction.Ungroup)
        {
            if (RadGrid1.CurrentPageIndex > 0)
            {
                isGrouping = false;
            }
        }
    }

    /// <summary>
    /// Any active filter, grouping, sort or pending grouping change means the grid must receive
    /// every row rather than one page.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0
            || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    /// Named commands return without reloading. Every other argument is a save request and ends in
    /// SetData, which reloads the list and the control from the stored setting; SaveCurrent2
    /// returns before that reload.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Delete":
                {
                    DeleteData();
                    return;
                }
            case "RebindAndNavigate":
                {
                    // When the current page shows a full page of rows, the page index moves
                    // forward by one before the rebind.
                    if (RadGrid1.Items.Count == RadGrid1.PageSize)
                    {
                        //跳转到下一页
                        RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                    }
                    RadGrid1.Rebind();
                    return;
                }
            case "DisableGrid":
                {
                    // Mirrors a lock applied on the client: the grid is disabled, chklocked is
                    // marked, and the control's options are turned off. EnableGrid reverses this,
                    // but inheriting stays off in both cases.
                    RadGrid1.Enabled = false;
                    chklocked.Value = "locked";
                    sinfo1.EnableInheriting = false;
                    sinfo1.EnableVisible = false;
                    sinfo1.EnableApply = false;
                    sinfo1.EnableSetToDefault = false;
                    return;
                }
            case "EnableGrid":
                {
                    RadGrid1.Enabled = true;
                    chklocked.Value = "";
                    sinfo1.EnableInheriting = false;
                    sinfo1.EnableVisible = true;
                    sinfo1.EnableApply = true;
                    sinfo1.EnableSetToDefault = true;
                    return;
                }
            case "Rebind":
                {
                    RadGrid1.Rebind();
                    return;
                }
            case "RebindGrid":
                {
                    // Reloads the session list from the stored setting, which drops unsaved grid
                    // edits, before rebinding; plain Rebind keeps the session list as it is.
                    RefreshData();
                    RadGrid1.Rebind();
                    return;
                }
            default:
                {
                    // Domain admins may only save the current domain; any other save argument is
                    // ignored, with no reload.
                    if (ViewState["isdomainadmin"] is bool && (bool)ViewState["isdomainadmin"]
                        && e.Argument != "SaveCurrent1" && e.Argument != "SaveCurrent2")
                    {
                        return;
                    }

                    // A comma marks a list of target domain names; the current domain is not saved
                    // on this path.
                    if (e.Argument.Contains(","))
                    {
                        SaveSelectedWhitelistAjax(e.Argument);
                    }
                    else
                    {
                        // Any other single argument is taken as one target domain name. The
                        // current domain is saved first only when currStatus is not already
                        // checked.
                        if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
                        {
                            if (!currStatus.Checked)
                            {
                                SaveWhitelist();
                            }
                            SaveWhitelistAjax(e.Argument);
                        }
                    }

                    if (e.Argument == "SaveAll")
                    {
                        SaveWhitelist();
                        SaveAllWhitelistAjax();
                    }

                    // SaveCurrent1 reports the current domain's result and clears currStatus after
                    // a success; SaveCurrent2 saves silently.
                    if (e.Argument == "SaveCurrent1")
                    {
                        SaveWhitelist();
                        if (currStatus.Checked)
                        {
                            currStatus.Checked = false;
                            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                        }
                        else
                        {
                            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
                        }
                    }
                    if (e.Argument == "SaveCurrent2")
                    {
                        SaveWhitelist();
                        return;
                    }
                    break;
                }
        }

        // Reloads after a save, so the grid and control show what was stored, or what was restored
        // after a failure.
        SetData();
    }

    /// <summary>
    /// Removes each selected row's StringValue from the session list; List.Remove deletes only the
    /// first equal string. Nothing reaches the domain until a save.
    /// </summary>
    private void DeleteData()
    {
        if (Session["DomainWhitelist"] == null)
        {
            return;
        }

        int count = 0;

        List<string> tmp = Session["DomainWhitelist"] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            bool b = tmp.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString());
            if (b)
            {
                count++;
            }
        }
        if (count > 0)
        {
            // If every row on the page was removed, the page index steps back one, or stays 0, so
            // the rebind does not land on an empty page.
            if (count == RadGrid1.Items.Count)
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
            Session["DomainWhitelist"] = tmp;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Clears the existing session list in place and then stores a fresh copy of the effective
    /// value. If the domain cannot be found, the session list is left untouched.
    /// </summary>
    private void RefreshData()
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (dom == null)
        {
            return;
        }

        TorlaNorSettingFieldStringList s = dom.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain");

        if (Session["DomainWhitelist"] != null)
        {
            (Session["DomainWhitelist"] as List<string>).Clear();
        }

        List<string> tmp = new List<string>(s.EffectiveValue);
        Session["DomainWhitelist"] = tmp;
    }

    /// <summary>
    /// Saves the current domain. Lock state, visibility, lock owner and effective value are
    /// captured before ChangeSetting, so that a failed write or an exception can be undone by
    /// RestoreSetting. The outcome goes into currStatus and currErr instead of a return value.
    /// </summary>
    private void SaveWhitelist()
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

        TorlaNorSettingFieldStringList s = dom.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain");

        List<string> tmp = new List<string>(s.EffectiveValue.Count);

        bool sLocked = s.Locked;
        bool sVisible = s.Visible;
        string sLockedBy = s.LockedBy;


        try
        {
            tmp.AddRange(s.EffectiveValue);
            ChangeSetting(s, sinfo1);

            bool b = dom.Settings.SaveWhitelist();
            if (b)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // A false result from the store becomes an exception, so the same catch rolls back
                // and records the message.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }
        }
        catch (Exception ex)
        {
            RestoreSetting(s, sLocked, sVisible, sLockedBy, tmp);
            currStatus.Checked = false;
            currErr.Text = ex.Message;
        }
        finally
        {
            tmp.Clear();
        }
    }

    /// <summary>
    /// Saves the page's edits into another domain given by name. With the apply option unchecked,
    /// it returns true without touching the domain, so callers count it as a success. It returns
    /// false for an empty name, an unknown domain, or a failed write after rollback, and it does
    /// not change currStatus.
    /// </summary>
    private bool SaveWhitelist(string dom)
    {
        if (string.IsNullOrEmpty(dom))
        {
            return false;
        }
        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(dom);

        if (domain == null)
        {
            return false;
        }

        TorlaNorSettingFieldStringList s = domain.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain");

        List<string> tmp = new List<string>(s.EffectiveValue.Count);

        bool sLocked = s.Locked;
        bool sVisible = s.Visible;
        string sLockedBy = s.LockedBy;
        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(s.EffectiveValue);
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting(s, sinfo1);
                }

                bool b = domain.Settings.SaveWhitelist();
                if (b)
                {
                    return true;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                RestoreSetting(s, sLocked, sVisible, sLockedBy, tmp);
            }
            finally
            {
                tmp.Clear();
            }
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Works like the name overload, but takes a domain object from the config manager; a domain
    /// that is not a TorlaNorDomainXML counts as a failure.
    /// </summary>
    private bool SaveWhitelist(TorlaNorDomainBase dom)
    {
        if (dom == null)
        {
            return false;
        }

        TorlaNorDomainXML domain = dom as TorlaNorDomainXML;
        if (domain == null)
        {
            return false;
        }

        TorlaNorSettingFieldStringList s = domain.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain");

        List<string> tmp = new List<string>(s.EffectiveValue.Count);

        bool sLocked = s.Locked;
        bool sVisible = s.Visible;
        string sLockedBy = s.LockedBy;
        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(s.EffectiveValue);
                if (sinfo1.ApplyChecked)
                {
                    ChangeSetting(s, sinfo1);
                }

                bool b = domain.Settings.SaveWhitelist();
                if (b)
                {
                    return true;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                RestoreSetting(s, sLocked, sVisible, sLockedBy, tmp);
            }
            finally
            {
                tmp.Clear();
            }
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Saves every configured domain except the current one, matched case-insensitively, and
    /// collects failed names in fs after clearing it. Example: 5 domains including the current one
    /// give allcount 4; if 3 succeed, count is 3, fs holds one name and the result is false. A null
    /// manager or fs returns false with zero counts.
    /// </summary>
    private bool SaveAllWhitelist(out int count, out int allcount, List<string> fs)
    {
        count = 0;
        allcount = 0;
        TorlaNorConfigManager mgr = WebAdmin_Config.ConfigManager;
        if (mgr == null || fs == null)
        {
            return false;
        }
        fs.Clear();

        ReadOnlyCollection<TorlaNorDomainBase> doms = mgr.GetDomain();
        int currallcount = doms.Count;

        for (int i = 0; i < doms.Count; i++)
        {
            if (ViewState["domain"] != null && doms[i].DomainName.Equals(ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                currallcount--;
                continue;
            }
            if (SaveWhitelist(doms[i]))
            {
                count++;
            }
            else
            {
                fs.Add(doms[i].DomainName);
            }
        }
        allcount = currallcount;
        if (count == currallcount)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Combines the current domain's status in currStatus with the target's result into one of four
    /// messages for the client script ShowMsgInLookup.
    /// </summary>
    private void SaveWhitelistAjax(string dom)
    {
        if (SaveWhitelist(dom))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
    }

    /// <summary>
    /// Splits on commas without trimming, so each piece is passed to the save as it stands; an
    /// empty piece fails and is listed among the failed domains.
    /// </summary>
    private void SaveSelectedWhitelistAjax(string arg)
    {
        int count = 0;
        String[] doms = arg.Split(",".ToCharArray());
        List<string> ls = new List<string>();
        for (int j = 0; j < doms.Length; j++)
        {
            if (SaveWhitelist(doms[j]))
            {
                count++;
            }
            else
            {
                ls.Add(doms[j]);
            }
        }

        // Success means every piece saved; any failure lists the failed names through
        // BuildFailList.
        if (count == doms.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(ls, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(ls, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// Reports like the other save paths, but through ShowError. It clears currStatus after a
    /// successful current save, so the flag does not carry into a later request.
    /// </summary>
    private void SaveAllWhitelistAjax()
    {
        int count;
        int allcount;
        List<string> fs = new List<string>();
        if (SaveAllWhitelist(out count, out allcount, fs))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(fs, "domain(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// While the setting is unlocked, it either resets the setting to its defaults with an empty
    /// list, or copies the visibility and, when overriding or inheriting is chosen, the session
    /// list. DoLocking then applies the control's lock choice, and the same step runs again, so a
    /// setting unlocked by DoLocking still gets the edits. Exceptions pass on to the caller's
    /// rollback.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingFieldStringList s, WebAdmin_Control_SettingInfo sinfo)
    {
        try
        {
            //如果非强制继承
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
                    if (sinfo.OverridingOrInheriting && Session["DomainWhitelist"] != null)
                    {
                        List<String> tmp = Session["DomainWhitelist"] as List<String>;
                        s.SettingValue = tmp;
                    }
                }
            }

            //应用锁定
            sinfo.DoLocking<List<string>>(s);

            //如果非强制继承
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
                    if (sinfo.OverridingOrInheriting && Session["DomainWhitelist"] != null)
                    {
                        List<String> tmp = Session["DomainWhitelist"] as List<String>;
                        s.SettingValue = tmp;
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
    /// Matches the current lock state to the captured one. If the setting was locked and is now
    /// unlocked, values are restored and it is locked again under the original owner. If it was
    /// unlocked and is now locked, it is unlocked as the current user, and values are restored only
    /// if that worked. If it is unlocked in both states, values are restored. Errors here are
    /// ignored, so the caller's message stands.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingFieldStringList s, bool locked, bool visible, string lockedby, List<string> tmp)
    {
        try
        {
            string username = this.Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock(s, lockedby);
            }

            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock(s, username);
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
