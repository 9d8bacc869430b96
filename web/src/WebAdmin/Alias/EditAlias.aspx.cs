/*
 * Code-behind for a dialog that edits an existing alias. The domain and alias name come from the
 * query string, the alias's fields fill the form, and its member addresses are copied into a
 * session list. Grid paging, the grid's update command and AJAX requests all change that session
 * list rather than the stored alias, and they set the "changed" flag in ViewState. Save sends the
 * list and the flag to WebAdmin_Alias.EditAlias. The RebindGrid command reloads members from the
 * stored alias and clears the flag. Two load-on-demand combo handlers page domain users into
 * address suggestions ten at a time.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Collections;
using TaldaTec.TorlaNor.Config;


public partial class WebAdmin_Alias_EditAlias : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request reads the query string; postbacks reuse the domain and alias name
        // kept in ViewState.
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            string aliasName = Request.QueryString["alsName"];

            ViewState["domain"] = domain;
            ViewState["aliasName"] = aliasName;
            // Starts false. Every successful member change sets it true, GetLatestMembers resets
            // it, and SaveData passes it to EditAlias.
            ViewState["changed"] = false;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            // Grid headers are translated first because SetData rebinds the grid.
            SetData();
        }
    }

    /// <summary>
    /// Session key for the working member list, obtained from DialogSessionKey for "Members". Every
    /// member read and write on this page goes through it.
    /// </summary>
    private string MembersKey
    {
        get { return DialogSessionKey("Members"); }
    }

    /// <summary>
    /// Loads the alias fields and copies its members into this page's session list, which all later grid
    /// edits work on until Save writes it back.
    /// </summary>
    private void SetData()
    {
        // If either identifier is missing, the grid gets an empty list and the session list is
        // left as it was.
        if (ViewState["domain"] == null || ViewState["aliasName"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        TorlaNorAlias alias =
            WebAdmin_Alias.GetAlias(ViewState["domain"].ToString(), ViewState["aliasName"].ToString());
        if (alias == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        txtalsname.Text = alias.AliasName;
        txtdesc.Text = alias.Description;
        chkvi.Checked = alias.VisibleInternally;

        // A new list is filled from GetMembers, so grid edits change only this list object until
        // Save hands it to EditAlias.
        List<string> members = new List<string>(alias.GetMembers().Count);
        members.AddRange(alias.GetMembers());
        Session[MembersKey] = members;
        RadGrid1.Rebind();
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session[MembersKey] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        List<string> memberses = Session[MembersKey] as List<string>;
        // Sorting changes the session list itself, so after each bind the stored order is the
        // default string sort.
        memberses.Sort();
        int count = memberses.Count;
        int pageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;
        // If the page index points past the end, it is moved back to the last page that has rows.
        if (pageindex > 0 && pageindex * pagesize >= count)
        {
            // With 20 members, page size 10 and index 2, 2 * 10 >= 20, so the index becomes (20 -
            // 1) / 10 = 1. An empty list goes to page 0.
            pageindex = (count > 0) ? (count - 1) / pagesize : 0;
            RadGrid1.CurrentPageIndex = pageindex;
        }
        // temp counts members from the page start to the end. If at least a full page remains, max
        // is the page size; otherwise it is the remainder. Example: 23 members, page size 10, page
        // 2 gives temp = 3, index = 0, max = 3, so rows 20 to 22 are bound.
        int temp = count - (pageindex * pagesize);
        int index = temp / pagesize;
        int max = (index > 0) ? pagesize : temp;

        // When a filter or sort expression is set, the whole list is bound and the grid pages it
        // itself. Otherwise only the current page's slice is bound, and VirtualItemCount gives the
        // pager the full count.
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> data = new List<WebAdmin_StringWrapper>(count);
            for (int i = 0; i < memberses.Count; i++)
            {
                data.Add(new WebAdmin_StringWrapper(memberses[i]));
            }

            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = data;
        }
        else
        {
            List<WebAdmin_StringWrapper> data = new List<WebAdmin_StringWrapper>(max);
            for (int i = 0, j = (pageindex * pagesize); i < max; i++, j++)
            {
                data.Add(new WebAdmin_StringWrapper(memberses[j]));
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = data;
        }
    }

    /// <summary>
    /// Only RebindGrid with a session list present is handled. It replaces the list with the stored
    /// alias members, dropping unsaved edits and clearing the changed flag, then rebinds.
    /// </summary>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName != "RebindGrid" || Session[MembersKey] == null)
        {
            return;
        }
        GetLatestMembers();
        RadGrid1.Rebind();
    }

    /// <summary>
    /// True when the master table has a non-empty filter expression or at least one sort
    /// expression. NeedDataSource uses it to choose between full binding and custom paging.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return 
            (RadGrid1.MasterTableView.FilterExpression != "" || 
            (RadGrid1.MasterTableView.SortExpressions.Count > 0));
    }

    /// <summary>
    /// The argument picks the action. "Update,old,new" edits an address, "Save" saves the form, and
    /// "Delete" removes the selected rows. Any other non-empty text is added as a new member
    /// address as given.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        if (e.Argument.StartsWith("Update,"))
        {
            ChangeMember(e.Argument);
        }
        else if (e.Argument == "Save")
        {
            SaveData();
        }
        else if (e.Argument == "Delete")
        {
            DeleteMember();
        }
        else
        {
            InsertMember(e.Argument);
        }
    }

    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        // Validators in the "gd" group must pass before anything changes.
        Validate("gd");

        if (!IsValid){
            return;
        }

        // Check session
        if (Session[MembersKey] == null)
        {
            return;
        }
        try
        {
            // The pattern has no anchors, so IsMatch succeeds when some part of the value matches
            // it.
            Regex rx = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            List<string> members = (List<string>)Session[MembersKey];
            GridItem oldRow = RadGrid1.EditItems[0];
            // The old value is read from the edited row's data key, so the list entry is found by
            // value, not by row position.
            string oldemail = oldRow.OwnerTableView.DataKeyValues[oldRow.ItemIndex]["StringValue"].ToString();
            int index = members.IndexOf(oldemail);
            if (index < 0)
            {
                e.Canceled = true;
                // This exception and the duplicate one below are caught at the end and sent to the
                // client as a ShowError script.
                throw new Exception(Resources.Translation.ExceptionEmailAddressNotFound);
            }
            GridEditFormItem editedItem = e.Item as GridEditFormItem;
            // retrive the value from the editform text box
            Hashtable newValues = new Hashtable();
            editedItem.OwnerTableView.ExtractValuesFromItem(newValues, editedItem);
            string email = newValues["StringValue"] == null
                               ? null
                               : newValues["StringValue"].ToString();
            if (string.IsNullOrEmpty(email)
                || !rx.IsMatch(email)
                || email.Equals(oldemail, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The duplicate test ignores case and checks every entry. The old entry cannot match
            // here, because a case-only change has already returned above.
            bool isExisted = members.Exists(em => (em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase)));
            if (isExisted)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionEmailAddressAlredayExist);
            }
            members[index] = email;
            Session[MembersKey] = members;
            ViewState["changed"] = true;
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Load-on-demand handler for cbm. It looks up users by the AccountName criterion with the
    /// Exact condition and adds the next ten as "account@domain" items, whose text and value are
    /// the same. NumberOfItems is how many items the combo already holds.
    /// </summary>
    protected void cbm_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        // Get domain
        TorlaNorDomainXML domainXML = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domainXML == null)
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> users = domainXML.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Exact, e.Text);

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            // With 23 users and 20 items already loaded, endOffset is 30, which is clamped to 23.
            // Three items are added and EndOfItems is set.
            int endOffset = itemOffset + itemsPerRequest;  //calculates the end number of items for the request
            if (endOffset > users.Count)
            {
                endOffset = users.Count;
            }

            if (endOffset == users.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            // insert 10 items on each request
            for (int i = itemOffset; i < endOffset; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}@{1}", users[i].AccountName, domainXML.DomainName), string.Format("{0}@{1}", users[i].AccountName, domainXML.DomainName));
                cbm.Items.Add(item);
            }

            if (users.Count > 0)
            {
                // The loaded count (endOffset) and the user total are formatted into the message.
                e.Message = String.Format(Resources.Translation.AliasPgLblSvrItems, endOffset, users.Count);
            }
            else
            {
                e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            }
        }
        catch
        {
            // Any failure in the lookup or in adding items shows only the no-match message.
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Same paging as cbm_ItemsRequested, but items are added to the combo that raised the event
    /// rather than to cbm.
    /// </summary>
    protected void cbem_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        // Get domain
        TorlaNorDomainXML domainXML = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domainXML == null)
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> users = domainXML.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Exact, e.Text);

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = itemOffset + itemsPerRequest;  //calculates the end number of items for the request
            if (endOffset > users.Count)
            {
                endOffset = users.Count;
            }

            if (endOffset == users.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            // get the combobox that raises the event
            RadComboBox combo = (RadComboBox)source;

            // insert 10 items on each request
            for (int i = itemOffset; i < endOffset; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}@{1}", users[i].AccountName, domainXML.DomainName), string.Format("{0}@{1}", users[i].AccountName, domainXML.DomainName));
                combo.Items.Add(item);
            }

            if (users.Count > 0)
            {
                e.Message = String.Format(Resources.Translation.AliasPgLblSvrItems, endOffset, users.Count);
            }
            else
            {
                e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            }
        }
        catch
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Expects "Update,old,new". Any other number of comma-separated parts, for example from an
    /// address containing a comma, is ignored without a reply.
    /// </summary>
    private void ChangeMember(string s)
    {
        if (Session[MembersKey] == null)
        {
            return;
        }

        string[] tempStrings = s.Split(new Char[] { ',' });
        if (tempStrings != null && tempStrings.Length == 3)
        {
            Regex rx = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

            string oldemail = tempStrings[1];
            string newemail = tempStrings[2];
            // An empty, non-matching or case-only change just closes the edit row through
            // CancelEditMode.
            if (string.IsNullOrEmpty(newemail)
                || !rx.IsMatch(newemail)
                || oldemail.Equals(newemail, StringComparison.OrdinalIgnoreCase))
            {
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<string> memberses = Session[MembersKey] as List<string>;
            int index = memberses.IndexOf(oldemail);
            if (index < 0)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressNotFound + "');");
                return;
            }

            bool isexisted = memberses.Exists(em => (em != null && em.Equals(newemail, StringComparison.OrdinalIgnoreCase)));
            if (isexisted)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressAlredayExist + "');");
                return;
            }
            // The entry is replaced at the old value's index. Only this path closes edit mode and
            // rebinds; the error paths send only ShowError.
            memberses[index] = newemail;
            Session[MembersKey] = memberses;
            ViewState["changed"] = true;
            RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");

            RadGrid1.Rebind();
        }
    }

    private void SaveData()
    {
        // Form validators in group "gu" run first, and nothing is saved if any fails.
        Validate("gu");
        if (!IsValid)
        {
            return;
        }
        // Both identifiers must be in ViewState because they name the alias being saved.
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }
        if (ViewState["aliasName"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionAliasNotFound + "');");
            return;
        }

        string temp;
        // temp is an out message and is used only when the call reports failure.
        bool succ = WebAdmin_Alias.EditAlias
            (ViewState["domain"].ToString(),
             ViewState["aliasName"].ToString(),
             Session[MembersKey],
             (bool)ViewState["changed"],
             chkvi.Checked,
             txtdesc.Text.Trim(),
             out temp);
        // A failure with a message shows it formatted; a failure without one shows a generic
        // configuration error; success runs CloseAndRebind on the client.
        if (!succ && !string.IsNullOrEmpty(temp))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(temp)));
        }
        else if (!succ && string.IsNullOrEmpty(temp))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
        }
        else if (succ)
        {
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
    }

    private void DeleteMember()
    {
        if (Session[MembersKey] == null)
        {
            return;
        }
        int tobeDeg = 0;
        List<string> member = Session[MembersKey] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem row = RadGrid1.SelectedItems[i];
            // Each selected row's data key value is removed once. A value already missing from the
            // list is not counted.
            bool removed = member.Remove(row.OwnerTableView.DataKeyValues[row.ItemIndex]["StringValue"].ToString());
            if (removed)
            {
                tobeDeg += 1;
            }
        }

        if (tobeDeg > 0)
        {
            // Go to the previous page
            if (tobeDeg == RadGrid1.Items.Count)
            {
                // If every row on the page was removed, the index steps back one page unless it is
                // already 0. For example, deleting both rows shown on page index 2 moves to index
                // 1.
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex -= 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }

            Session[MembersKey] = member;
            ViewState["changed"] = true;
            RadGrid1.Rebind();
        }
    }

    private void InsertMember(string s)
    {
        // A missing session list starts a new empty one. The duplicate check ignores case and
        // covers all entries.
        List<string> memberses = Session[MembersKey] == null ? new List<string>() : Session[MembersKey] as List<string>;
        bool isexisted = memberses.Exists(em => (em != null && em.Equals(s, StringComparison.OrdinalIgnoreCase)));
        if (isexisted)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressAlredayExist + "');");
            return;
        }

        memberses.Add(s);
        // If the current page already shows a full page of rows, the index moves forward one page
        // before rebinding.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex += 1;
        }

        Session[MembersKey] = memberses;
        ViewState["changed"] = true;
        RadGrid1.Rebind();

    }
    /// <summary>
    /// Reloads members from the stored alias into the session list and clears the changed flag. If
    /// either identifier is missing or the alias is not found, both the list and the flag stay as
    /// they were.
    /// </summary>
    private void GetLatestMembers()
    {
        if (ViewState["domain"] == null || ViewState["aliasName"] == null)
        {
            return;
        }

        TorlaNorAlias alias =
            WebAdmin_Alias.GetAlias(ViewState["domain"].ToString(), ViewState["aliasName"].ToString());
        if (alias == null)
        {
            return;
        }

        List<string> members = new List<string>(alias.GetMembers().Count);
        members.AddRange(alias.GetMembers());
        Session[MembersKey] = members;
        ViewState["changed"] = false;
    }
}
