/*
 * Serves a web admin page that edits one account's list of POP3 download accounts in a Telerik
 * RadGrid, with a settings control (sinfo1) for inheritance, visibility, apply and locking.
 * Page_Load keeps the domain and account name in ViewState. SetData copies the stored list into
 * Session["POP3Download"], which the grid binds from and which delete, refresh and save all work
 * on. RadAjaxManager1_AjaxRequest sends client commands to grid actions or to saves, for the
 * current account or for other accounts. Each save records the old lock, visibility and value
 * first and restores them if the change or the file save fails.
 */
using System;
using System.Collections;
using Telerik.Web.UI;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_User_Setting_POP3Download : CommonPage
{
    /// <summary>
    /// Set by RadGrid1_GroupsChanging and read by ShouldApplySortFilterOrGroup in the same request;
    /// as a page field it starts false on each request.
    /// </summary>
    private bool isGrouping;
    /// <summary>
    /// On a postback the domain kept in ViewState is checked again for the logged-in user. On the
    /// first load the query-string values are stored, checked, and used to load the data.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
       

        // Uses the ViewState copy, so a changed query string on a postback has no effect on which
        // domain is checked.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string username = Request.QueryString["accName"];

            ViewState["domain"] = domain;
            ViewState["accountName"] = username;

            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                Response.Redirect("~/Logout.aspx", true);
            }

            // Runs only on the first load, before SetData binds any rows.
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());


            SetData();
        }
    }
    /// <summary>
    /// Empties the session list first, so that if the domain, account or user is missing the grid
    /// ends up bound to an empty list.
    /// </summary>
    private void SetData()
    {
        Session["POP3Download"] = null;
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_POP3Field>();
            return;
        }

        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_POP3Field>();
            return;
        }

        // The setting holds a list of entries, each a dictionary of named sub-settings such as
        // enabled flag, username and description.
        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3_download = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");
        sinfo1.SetSetting<List<TorlaNorSettingField<Dictionary<string, object>>>>(pop3_download);
        sinfo1.EnableInheriting = false;
        // Lock access depends on both the setting and the logged-in administrator.
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorSettingField<Dictionary<string, object>>>>(pop3_download, Page.User.Identity.Name);
        // A locked setting disables the grid; the hidden chklocked value carries the same state to
        // the client as "locked" or null.
        RadGrid1.Enabled = !pop3_download.Locked;
        this.chklocked.Value = pop3_download.Locked ? "locked" : null;

        // A new list with the same entries, so later Clear or RemoveAt calls on the session list
        // do not change the setting's own list.
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(pop3_download.EffectiveValue.Count);
        tmp.AddRange(pop3_download.EffectiveValue);

        Session["POP3Download"] = tmp;

        RadGrid1.Rebind();
    }
    #region - RadGrid Event -

    /// <summary>
    /// Builds the grid's rows from the session list. With a sort, filter or grouping active it
    /// hands the grid every row; otherwise it builds only the rows for the current page and lets
    /// custom paging use the total count.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        if (Session["POP3Download"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_POP3Field>();
            return;
        }

        List<TorlaNorSettingField<Dictionary<string, object>>> ps = Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>;
        List<WebAdmin_POP3Field> vs = new List<WebAdmin_POP3Field>();

        int records = ps.Count;
        int currowpage = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;
        // Worked example: 25 records, page size 10. On page index 0, last = 25, full = 2, bitmore
        // = 10. On page index 2, last = 5, full = 0, bitmore = 5, so rows 20 to 24 are read.
        int last = records - (currowpage * pagesize);
        int full = last / pagesize;
        int bitmore = full > 0 ? pagesize : last;

        // Sorting, filtering and grouping must see all rows, so custom paging is turned off and
        // the grid pages the full list itself.
        if (ShouldApplySortFilterOrGroup())
        {
            for (int i = 0; i < ps.Count; i++)
            {
                var tempvalue = ps[i];

                TorlaNorSettingField<bool> pop3Enabled = tempvalue.EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;
                TorlaNorSettingField<string> pop3UserName = tempvalue.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
                TorlaNorSettingField<string> pop3Description = tempvalue.EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;

                // Entries whose username is empty or only whitespace get no row in the grid.
                if (!string.IsNullOrEmpty(pop3UserName.EffectiveValue) && !string.IsNullOrEmpty(pop3UserName.EffectiveValue.Trim()))
                {
                    vs.Add(new WebAdmin_POP3Field(pop3Enabled.EffectiveValue, pop3UserName.EffectiveValue, pop3Description.EffectiveValue));
                }
            }

            RadGrid1.VirtualItemCount = records;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = vs;
            return;
        }

        // j starts at the first record of the current page; i counts up to bitmore rows.
        for (int i = 0, j = currowpage * pagesize; i < bitmore; i++, j++)
        {
            TorlaNorSettingField<bool> pop3Enabled = ps[j].EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;
            TorlaNorSettingField<string> pop3UserName = ps[j].EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
            TorlaNorSettingField<string> pop3Description = ps[j].EffectiveValue["POP3 Download Account Description"] as TorlaNorSettingField<string>;

            if (!string.IsNullOrEmpty(pop3UserName.EffectiveValue) && !string.IsNullOrEmpty(pop3UserName.EffectiveValue.Trim()))
            {
                vs.Add(new WebAdmin_POP3Field(pop3Enabled.EffectiveValue, pop3UserName.EffectiveValue, pop3Description.EffectiveValue));
            }
        }

        // VirtualItemCount is the full session count, including entries skipped for a blank
        // username, so the pager shows the total.
        RadGrid1.VirtualItemCount = records;
        RadGrid1.AllowCustomPaging = true;
        RadGrid1.DataSource = vs;
    }
    /// <summary>
    /// Keeps the selection consistent with the rows: an empty grid has no selection, and a
    /// non-empty grid with none selected gets its first row selected.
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
    /// Marks a grouping change so the next NeedDataSource binds the full list. Ungrouping while on
    /// a page past the first clears the mark again, so binding goes back to custom paging unless a
    /// sort or filter is still active.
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
    /// True when the master table has a filter, group-by or sort expression, or when a grouping
    /// change was seen in this request.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
                    (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping ||
                    (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    #endregion

    #region - RadAjaxManager Event -

    /// <summary>
    /// Named arguments run grid commands and return early. Any other argument is a save: a
    /// comma-separated list of account names, "SaveAll", "SaveCurrent1", "SaveCurrent2", or a
    /// single account name.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) { return; }

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                return;
            case "RebindAndNavigate":
                // When the current page is full it moves to the next page before rebinding. With
                // page size 10 and 10 rows shown, page index 0 becomes 1.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid1.Rebind();
                return;
            // Locking turns off the grid and the settings control's visible and apply options.
            // EnableGrid below turns them back on.
            case "DisableGrid":
                RadGrid1.Enabled = false;
                this.chklocked.Value = "locked";

                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = false;
                sinfo1.EnableApply = false;
                return;
            case "EnableGrid":
                RadGrid1.Enabled = true;
                this.chklocked.Value = "";

                sinfo1.EnableInheriting = false;
                sinfo1.EnableVisible = true;
                sinfo1.EnableApply = true;
                return;
            case "Rebind":
                RadGrid1.Rebind();
                return;
            // Reloads the session list from the stored settings before rebinding, which drops
            // unsaved edits.
            case "RebindGrid":
                this.RefreshData();
                RadGrid1.Rebind();
                return;
        }

        // GetDomain already sends an error script to the client when the domain cannot be found.
        TorlaNorDomainXML obj = this.GetDomain(ViewState["domain"]);
        if (obj == null) { return; }

        // Checked first, so any argument that contains a comma goes to the multi-account save.
        if (e.Argument.Contains(","))
        {
            SaveSelectedPOP3Ajax(obj, e.Argument);
        }
        else if (e.Argument != "SaveAll" && !e.Argument.Contains("SaveCurrent"))
        {
            // currStatus holds the result of the last save of the current account. When it is
            // unchecked, the current account is saved first, and SavePOP3Ajax then reads the new
            // result.
            if (!currStatus.Checked)
            {
                this.SavePOP3(obj);
            }
            SavePOP3Ajax(obj, e.Argument);
        }

        // Saves the current account first so its status can be reported along with the results for
        // the other users.
        if (e.Argument == "SaveAll")
        {
            this.SavePOP3(obj);
            SaveAllPOP3Ajax(obj);
        }

        // Reports the current account's save result and then clears currStatus, so the next
        // request starts from unchecked.
        if (e.Argument == "SaveCurrent1")
        {
            SavePOP3(obj);
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
            }
        }
        // Saves without a message and returns before SetData, so the session list is not reloaded.
        if (e.Argument == "SaveCurrent2")
        {
            SavePOP3(obj);
            return;
        }

        // After a save, reloads the grid's data from the stored settings.
        this.SetData();
    }
    /// <summary>
    /// Removes each selected grid row's entry from the session list. Rows are matched by their
    /// "UserName" data key against the entry's username, ignoring case, and only the first match is
    /// removed for each row.
    /// </summary>
    private void DeleteData()
    {
        if (Session["POP3Download"] == null) { return; }

        int deleted = 0;
        List<TorlaNorSettingField<Dictionary<string, object>>> ls = Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];

            // Entries that are null or have no username never match.
            int removed = ls.FindIndex(delegate(TorlaNorSettingField<Dictionary<string, object>> e)
            {
                if (e != null)
                {
                    TorlaNorSettingField<string> pop3UserName = e.EffectiveValue["POP3 Download Account Username"] as TorlaNorSettingField<string>;
                    if (pop3UserName != null && !string.IsNullOrEmpty(pop3UserName.EffectiveValue))
                    {
                        return item.OwnerTableView.DataKeyValues[item.ItemIndex]["UserName"].ToString().Equals(pop3UserName.EffectiveValue, StringComparison.OrdinalIgnoreCase);
                    }
                }
                return false;
            });
            if (removed >= 0)
            {
                ls.RemoveAt(removed);
                deleted++;
            }
        }

        if (deleted > 0)
        {
            // When every row on the page was removed, the grid goes back one page so it does not
            // show an empty page. Page index 0 stays at 0.
            if (deleted == RadGrid1.Items.Count)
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

            Session["POP3Download"] = ls;
            RadGrid1.Rebind();
        }
    }
    /// <summary>
    /// Replaces the session list with a fresh copy of the stored entries. Unlike SetData, it does
    /// not reset the settings control or rebind.
    /// </summary>
    private void RefreshData()
    {
        if (ViewState["domain"] == null || ViewState["accountName"] == null)
        {
            return;
        }

        TorlaNorUser user = WebAdmin_Users.GetUser(ViewState["domain"].ToString(), ViewState["accountName"].ToString());
        if (user == null) { return; }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3_download = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");

        // Empties the old session list before the new one replaces it.
        if (Session["POP3Download"] != null)
        {
            (Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>).Clear();
        }


        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(pop3_download.EffectiveValue.Count);
        tmp.AddRange(pop3_download.EffectiveValue);

        Session["POP3Download"] = tmp;
    }
    /// <summary>
    /// Saves the edited list and the sinfo1 options to the current account, whose name is kept in
    /// ViewState. Success or failure goes into currStatus and currErr, which the ajax handlers turn
    /// into messages.
    /// </summary>
    private void SavePOP3(TorlaNorDomainXML obj)
    {
        if (this.ViewState["accountName"] == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }

        if (obj == null)
        {
            currStatus.Checked = false;
            currErr.Text = Resources.Translation.ExceptionDomainNotFound;
            return;
        }

        TorlaNorUser user = obj.GetUser(this.ViewState["accountName"].ToString());
        if (user == null)
        {
            currStatus.Checked = false;
            this.currErr.Text = Resources.Translation.ExceptionUserNotFound;
            return;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3_download = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(pop3_download.EffectiveValue.Count);

        // Snapshot of the lock and visibility state, used to roll back if saving fails.
        bool locked = pop3_download.Locked;
        bool visible = pop3_download.Visible;
        string lockedby = pop3_download.LockedBy;

        try
        {
            // Copies the current entries before ChangeSetting replaces them, so RestoreSetting can
            // put them back.
            tmp.AddRange(pop3_download.EffectiveValue);
            this.ChangeSetting(pop3_download, sinfo1, user);

            bool saved = user.Settings.Save();
            if (saved)
            {
                currStatus.Checked = true;
                currErr.Text = null;
            }
            else
            {
                // Turns a false result from Save into an exception so it goes through the same
                // rollback path.
                throw new Exception(Resources.Translation.ExceptionFileOperation);
            }

        }
        catch (Exception cex)
        {
            RestoreSetting(pop3_download, locked, visible, lockedby, tmp);

            currStatus.Checked = false;
            currErr.Text = cex.Message;
        }
        finally
        {
            tmp.Clear();
        }
    }
    /// <summary>
    /// Applies the current page's edits to another account in the domain. If sinfo1's apply option
    /// is not checked, nothing is changed and true is returned. It returns false when the domain,
    /// name or user is missing or the save fails, and rolls back in the failure case.
    /// </summary>
    private bool SavePOP3(TorlaNorDomainXML obj, string accname)
    {
        if (obj == null || string.IsNullOrEmpty(accname)) { return false; }

        TorlaNorUser user = obj.GetUser(accname);
        if (user == null) { return false; }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3_download = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(pop3_download.EffectiveValue.Count);

        bool locked = pop3_download.Locked;
        bool visible = pop3_download.Visible;
        string lockedby = pop3_download.LockedBy;

        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(pop3_download.EffectiveValue);

                if (sinfo1.ApplyChecked)
                {
                    this.ChangeSetting(pop3_download, sinfo1, user);
                }

                bool saved = user.Settings.Save();
                if (saved)
                {
                    return true;
                }
                throw new Exception();
            }
            catch (Exception)
            {
                this.RestoreSetting(pop3_download, locked, visible, lockedby, tmp);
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
    /// Does the same as the name-based overload for a user object already fetched. SaveAllPOP3
    /// calls it for each user.
    /// </summary>
    private bool SavePOP3(TorlaNorUser user)
    {
        if (user == null)
        {
            return false;
        }

        TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> pop3_download = user.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account");
        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = new List<TorlaNorSettingField<Dictionary<string, object>>>(pop3_download.EffectiveValue.Count);

        bool locked = pop3_download.Locked;
        bool visible = pop3_download.Visible;
        string lockedby = pop3_download.LockedBy;

        if (sinfo1.ApplyChecked)
        {
            try
            {
                tmp.AddRange(pop3_download.EffectiveValue);

                if (sinfo1.ApplyChecked)
                {
                    this.ChangeSetting(pop3_download, sinfo1, user);
                }

                bool saved = user.Settings.Save();
                if (saved)
                {
                    return true;
                }
                throw new Exception();
            }
            catch (Exception)
            {
                this.RestoreSetting(pop3_download, locked, visible, lockedby, tmp);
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
    /// Applies the edits to every user the domain returns for this account-name query, except the
    /// current account. Example: 5 users including the current one, 3 saved. Then allusers is 4,
    /// count is 3, one name goes into fs, and the result is false.
    /// </summary>
    private bool SaveAllPOP3(out int count, out int allcount, List<string> fs, TorlaNorDomainXML obj)
    {
        count = 0;
        allcount = 0;

        if (obj == null || fs == null) { return false; }
        // Clears the caller's list so it ends up holding only this run's failed account names.
        fs.Clear();

        List<TorlaNorUser> users = obj.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");

        int allusers = users.Count;
        for (int i = 0; i < users.Count; i++)
        {
            // The current account is not counted in the total and is not saved here, since its
            // save goes through SavePOP3(obj).
            if (this.ViewState["accountName"] != null && users[i].AccountName.Equals(this.ViewState["accountName"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                allusers--;
                continue;
            }

            if (SavePOP3(users[i]))
            {
                count++;
            }
            else
            {
                fs.Add(users[i].AccountName);
            }
        }

        allcount = allusers;

        if (count == allusers)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region - Grid -
    /// <summary>
    /// Copies each visible row's enabled checkbox into the matching session entry. Row i on the
    /// page maps to entry page*pagesize + i; for example, with page size 10 on page index 2, row 0
    /// maps to ls[20].
    /// </summary>
    private void ApplyPOP3Enabled(TorlaNorUser user, List<TorlaNorSettingField<Dictionary<string, object>>> ls)
    {
        if (user == null || ls == null)
        {
            return;
        }

        int records = RadGrid1.Items.Count;

        int currowpage = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;

        for (int i = 0, j = currowpage * pagesize; i < records; i++, j++)
        {
            System.Web.UI.WebControls.CheckBox chkEnabled = RadGrid1.Items[i].FindControl("chkenabled") as System.Web.UI.WebControls.CheckBox;
            TorlaNorSettingField<bool> temp = ls[j].EffectiveValue["POP3 Download Account Enabled"] as TorlaNorSettingField<bool>;

            temp.SettingValue = chkEnabled.Checked;
        }
    }


    #endregion

    #region - MsgBoxAJAX -

    /// <summary>
    /// Sends one message that combines two results: the current account's save status in
    /// currStatus, and this account's save result.
    /// </summary>
    private void SavePOP3Ajax(TorlaNorDomainXML obj, string accname)
    {
        if (SavePOP3(obj, accname))
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedUserUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + Resources.Translation.ErrMsgSelectedUserUpdateFailed + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
            }
        }
    }
    /// <summary>
    /// Saves to each comma-separated account name in turn. An empty entry, such as one left by a
    /// trailing comma, fails the name check and is listed as a failure.
    /// </summary>
    private void SaveSelectedPOP3Ajax(TorlaNorDomainXML obj, string arg)
    {
        int count = 0;
        string[] split = arg.Split(",".ToCharArray());
        List<string> each = new List<string>();

        for (int i = 0; i < split.Length; i++)
        {
            if (SavePOP3(obj, split[i]))
            {
                count++;
            }
            else
            {
                each.Add(split[i]);
            }
        }

        // All names saved. The message then depends only on whether the current account's save
        // succeeded.
        if (count == split.Length)
        {
            if (currStatus.Checked)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgAllUserUpdate + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                // Lists the names that failed, built by WebAdmin_Utility.BuildFailList.
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(each, "user(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(each, "user(s)") + "\");");
            }
        }
    }
    /// <summary>
    /// Saves to all other users and reports the result together with the current account's status,
    /// resetting currStatus once it has been reported as successful.
    /// </summary>
    private void SaveAllPOP3Ajax(TorlaNorDomainXML obj)
    {
        int count;
        int allcount;

        List<string> each = new List<string>();


        if (SaveAllPOP3(out allcount, out count, each, obj))
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgUserUpdateAllUser + "\");");
            }
        }
        else
        {
            if (currStatus.Checked)
            {
                currStatus.Checked = false;
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtUserUpdate + "<br/>" + WebAdmin_Utility.BuildFailList(each, "user(s)") + "\");");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtUserUpdateFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(each, "user(s)") + "\");");
            }
        }
    }

    /// <summary>
    /// Looks up the domain from its ViewState value. If the value is null or the lookup fails, it
    /// queues an error script for the client and returns null.
    /// </summary>
    private TorlaNorDomainXML GetDomain(object vstate)
    {
        if (vstate == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return null;
        }

        TorlaNorDomainXML obj = WebAdmin_DomainXML.GetDomain(vstate.ToString());
        if (obj == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return null;
        }

        return obj;
    }
    #endregion

    #region - Update Setting -

    /// <summary>
    /// When the setting is not locked, it either resets the setting to its defaults with an empty
    /// list, or applies visibility and, when overriding, the session list with the checkbox states.
    /// The same step runs again after DoLocking, so a setting that is unlocked by that step also
    /// gets the values.
    /// </summary>
    private void ChangeSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, WebAdmin_Control_SettingInfo sinfo, TorlaNorUser user)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    // Without a session list the stored value is left as it is.
                    if (sinfo.OverridingOrInheriting && Session["POP3Download"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

                        this.ApplyPOP3Enabled(user, tmp);
                        s.SettingValue = tmp;
                    }
                }
            }

            // Lets the settings control lock or unlock the field as the administrator chose.
            sinfo.DoLocking(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new List<TorlaNorSettingField<Dictionary<string, object>>>());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting && Session["POP3Download"] != null)
                    {
                        List<TorlaNorSettingField<Dictionary<string, object>>> tmp = Session["POP3Download"] as List<TorlaNorSettingField<Dictionary<string, object>>>;

                        this.ApplyPOP3Enabled(user, tmp);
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
    /// Puts back the lock, visibility and value recorded before a failed save, based on the old and
    /// current lock state. If the field was and still is locked, it is left as it is.
    /// </summary>
    private void RestoreSetting(TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> s, bool locked, bool visible, string lockedby, List<TorlaNorSettingField<Dictionary<string, object>>> tmp)
    {
        try
        {
            string currentUser = this.Page.User.Identity.Name;

            // A field that was locked but is now unlocked gets its old values back and is locked
            // again in the name of its previous lock owner.
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<List<TorlaNorSettingField<Dictionary<string, object>>>>(s, lockedby);
            }

            // A field that is newly locked is unlocked as the current administrator, and its
            // values are restored only if the unlock took effect.
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<List<TorlaNorSettingField<Dictionary<string, object>>>>(s, currentUser);

                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }

            // This also runs after the unlock above has succeeded, which sets the same values a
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

    #endregion
}
