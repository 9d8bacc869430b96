/*
 * Builds a new alias for a domain: the domain id from the query string is kept in ViewState, and
 * the alias's member addresses live in a session list of strings that the grid, the AJAX commands
 * and the grid update handler all read and write. Client AJAX requests add, rename, delete or
 * clear members, or save, and after each change to the list the grid is rebound so NeedDataSource
 * pages the sorted list. Two combo boxes suggest addresses, ten at a time, from the domain's users
 * whose account name begins with the typed text. Saving passes the alias name, the members, the
 * checkbox and the description to WebAdmin_Alias.AddAlias and reports the outcome through client
 * scripts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Alias_InsertAlias : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domainid = Request.QueryString["domain"];
            // SaveData reads the domain id back from here on later postbacks and reports a
            // domain-not-found error if it is null.
            ViewState["domain"] = domainid;

            //清空缓存
            Session["Members"] = new List<string>();

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
    }
    #region 操作
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    #endregion

    #region 数据
    /// <summary>
    /// Sorts the session list in place, then either gives the grid the whole list or slices out
    /// only the current page for custom paging.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["Members"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        List<string> users = Session["Members"] as List<string>;
        // Sorting on every bind keeps the page slices taken below consistent between requests.
        users.Sort();
        int totalCount = users.Count;
        int pageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;

        // Items left from the start of the current page; e.g. 23 members, page size 10, page index
        // 2: surplus 3, pagecount 0, records 3, while page 0 gives surplus 23, pagecount 2,
        // records 10.
        int surpluscount = totalCount - pageindex * pagesize;
        int pagecount = surpluscount / pagesize;
        int records = pagecount > 0 ? pagesize : surpluscount;

        List<WebAdmin_StringWrapper> items;
        // With a filter or sort active, the full list goes to the grid with custom paging off, so
        // the grid filters, sorts and pages it itself.
        if (ShouldApplySortFilterOrGroup())
        {
            items = new List<WebAdmin_StringWrapper>(totalCount);
            for (int i = 0; i < users.Count; i++)
            {
                items.Add(new WebAdmin_StringWrapper(users[i]));
            }

            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = items;
        }
        else
        {
            items = new List<WebAdmin_StringWrapper>(records);
            // k starts at the first member of the current page, e.g. index 20 on page 2 with page
            // size 10.
            int index = 0, k = pageindex * pagesize;
            while (index < records)
            {
                items.Add(new WebAdmin_StringWrapper(users[k]));
                index++;
                k++;
            }

            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = items;
        }
    }
    /// <summary>
    /// True when the master table has a non-empty filter expression or at least one sort
    /// expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    #endregion

    #region 页面命令
    /// <summary>
    /// The argument is "Update,old,new" to rename, "Clear", "Save" or "Delete" as commands, and any
    /// other non-empty text is inserted as a new member.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        // Checked before the switch because this argument carries the two addresses and so cannot
        // match a fixed case label.
        if (e.Argument.StartsWith("Update,"))
        {
            ChangeMember(e.Argument);
            return;
        }

        switch (e.Argument)
        {
            case "Clear":
                (Session["Members"] as List<string>).Clear();
                RadGrid1.Rebind();
                break;
            case "Save":
                SaveData();
                break;
            case "Delete":
                DeleteMember();
                break;
            default:
                InsertMember(e.Argument);
                break;
        }
    }
    #endregion

    #region 方法
    /// <summary>
    /// Handles the grid's edit form: validates group "gd", finds the edited row's old address by
    /// its data key, and replaces it in the list if the new value passes the checks; any thrown
    /// error becomes a client ShowError call.
    /// </summary>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd");
        if (!IsValid)
            return;

        if (Session["Members"] == null)
            return;

        try
        {
            // The pattern has no anchors, so IsMatch accepts a value that contains an
            // address-shaped substring anywhere.
            Regex emailregex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

            List<string> members = Session["Members"] as List<string>;
            GridItem editedItem = RadGrid1.EditItems[0];
            string oldemail = editedItem.OwnerTableView.DataKeyValues[editedItem.ItemIndex]["StringValue"].ToString();
            // List.IndexOf compares exactly, including case.
            int index = members.IndexOf(oldemail);
            if (index < 0)
            {
                // Cancelling before the throw stops the grid from completing the edit; the catch
                // below shows the message.
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionEmailAddressNotFound);
            }

            GridEditFormItem item = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            item.OwnerTableView.ExtractValuesFromItem(values, item);
            string newemail = values["StringValue"] == null ? null : values["StringValue"].ToString();

            // An empty value, a non-matching value or the same address differing only in case
            // returns without changing the list.
            if (string.IsNullOrEmpty(newemail) ||
                !emailregex.IsMatch(newemail) ||
                newemail.Equals(oldemail, StringComparison.OrdinalIgnoreCase))
                return;

            // Compares ignoring case; since the new value already differs from the old one
            // ignoring case, this cannot match the row being edited.
            if (members.Exists((em) => { return em != null && em.Equals(newemail, StringComparison.OrdinalIgnoreCase); }))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionEmailAddressAlredayExist);
            }

            members[index] = newemail;
            Session["Members"] = members;
        }
        catch (Exception ex)
        {
            // The message is passed through FormatMessage before it is placed inside a
            // double-quoted script string.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Load-on-demand handler for cbm: each request adds up to ten more matching addresses after
    /// the ones the combo already holds.
    /// </summary>
    protected void cbm_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
            return;

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> users = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, e.Text);

            // E.g. 25 matches with 20 already shown: endOffset 30 is clamped to 25, EndOfItems
            // becomes true, and items 20 to 24 are added.
            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = itemOffset + itemsPerRequest;
            if (endOffset > users.Count)
                endOffset = users.Count;

            if (endOffset == users.Count)
                e.EndOfItems = true;
            else
                e.EndOfItems = false;

            for (int i = itemOffset; i < endOffset; i++)
            {
                // Text and value are both account@domain.
                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}@{1}", users[i].AccountName, domain.DomainName), string.Format("{0}@{1}", users[i].AccountName, domain.DomainName));
                cbm.Items.Add(item);
            }

            // The message gets the number shown so far and the total number of matches.
            if (users.Count > 0)
                e.Message = string.Format(Resources.Translation.AliasPgLblSvrItems, endOffset, users.Count);
            else
                e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
        catch
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Same paging as cbm_ItemsRequested, but items go to whichever combo box raised the event, so
    /// one handler can serve several combos.
    /// </summary>
    protected void cbem_ItemsRequested(object source, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
            return;

        TorlaNorDomainXML domain = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if (domain == null)
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> users = domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, e.Text);

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            int endOffset = itemOffset + itemsPerRequest;
            if (endOffset > users.Count)
                endOffset = users.Count;

            if (endOffset == users.Count)
                e.EndOfItems = true;
            else
                e.EndOfItems = false;

            RadComboBox combobox = (RadComboBox)source;
            for (int i = itemOffset; i < endOffset; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}@{1}", users[i].AccountName, domain.DomainName), string.Format("{0}@{1}", users[i].AccountName, domain.DomainName));
                combobox.Items.Add(item);
            }

            if (users.Count > 0)
                e.Message = string.Format(Resources.Translation.AliasPgLblSvrItems, endOffset, users.Count);
            else
                e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
        catch
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Expects "Update,old,new"; anything that does not split into exactly three comma-separated
    /// parts is ignored.
    /// </summary>
    private void ChangeMember(string s)
    {
        if (Session["Members"] == null)
            return;

        string[] cmd = s.Split(',');
        if (cmd != null && cmd.Length == 3)
        {
            Regex emailregex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            string oldemail = cmd[1];
            string newemail = cmd[2];

            if (string.IsNullOrEmpty(newemail) ||
                !emailregex.IsMatch(newemail) ||
                oldemail.Equals(newemail, StringComparison.OrdinalIgnoreCase))
            {
                // Closes the client editor without changing the list when the new value is empty,
                // not address-shaped or equal to the old one ignoring case.
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<string> members = Session["Members"] as List<string>;
            // Exact, case-sensitive lookup of the old address.
            int index = members.IndexOf(oldemail);
            if (index < 0)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressNotFound + "');");
                return;
            }

            if (members.Exists((em) => { return em != null && em.Equals(newemail, StringComparison.OrdinalIgnoreCase); }))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressAlredayExist + "');");
                return;
            }

            members[index] = newemail;
            Session["Members"] = members;
            RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Validates group "gu" and needs the domain id in ViewState before calling AddAlias.
    /// </summary>
    private void SaveData()
    {
        Validate("gu");
        if (!IsValid)
            return;

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        // A missing session list saves the alias with no members.
        List<string> members = Session["Members"] == null ? new List<string>() : Session["Members"] as List<string>;

        string message;
        bool result = WebAdmin_Alias.AddAlias(ViewState["domain"].ToString(), txtalsname.Text.Trim(), members,
            chkvi.Checked, txtdesc.Text.Trim(), out message);
        // A failure with a message shows that message, a failure without one shows the generic
        // add-failed text, and success calls CloseAndRebind with 'navigateToInserted'.
        if (!result && !string.IsNullOrEmpty(message))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(message)));
            return;
        }
        else if (!result && string.IsNullOrEmpty(message))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionAliasAddFailed + "');");
            return;
        }
        else if (result)
        {
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
        }
    }

    /// <summary>
    /// Removes each selected row's address from the list, counting only removals that found a
    /// match.
    /// </summary>
    private void DeleteMember()
    {
        if (Session["Members"] == null)
            return;

        int deletecount = 0;
        List<string> members = Session["Members"] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            if (members.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString()))
            {
                deletecount++;
            }
        }

        if (deletecount > 0)
        {
            // If every row on the page was removed, steps back one page so the grid does not land
            // on an empty page; e.g. 21 members, page size 10, deleting the single row on page 2
            // shows page 1.
            if (deletecount == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }

            Session["Members"] = members;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Adds an address after a case-insensitive duplicate check; a missing session list is replaced
    /// with a new one and stored below.
    /// </summary>
    private void InsertMember(string member)
    {
        List<string> members = Session["Members"] == null ? new List<string>() : Session["Members"] as List<string>;
        if (members.Exists((em) => { return em != null && em.Equals(member, StringComparison.OrdinalIgnoreCase); }))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressAlredayExist + "');");
            return;
        }
        members.Add(member);
        // When the current page already shows PageSize rows, the page index is advanced by one;
        // e.g. 10 rows on page 0 with page size 10 rebinds to page 1.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
            RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
        Session["Members"] = members;
        RadGrid1.Rebind();
    }
    #endregion
}
