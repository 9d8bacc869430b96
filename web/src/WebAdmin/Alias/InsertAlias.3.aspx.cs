/*
 * Code-behind for a dialog that creates an alias in the domain named by the query string. The
 * first load puts an empty list under Session["Members"]. Grid paging, the update command and AJAX
 * requests (update, delete, or any other text as a new address) all work on that list.
 * SaveAndCreateData sends the typed alias name, visibility, description and the list to
 * WebAdmin_Alias.CreateAlias. Two load-on-demand combo handlers page domain users into address
 * suggestions ten at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;


public partial class WebAdmin_Alias_InsertAlias : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            ViewState["domain"] = domain;

            // Get the supported web languages
            // Get the culture from client machine, and load correct resource files
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            // Each first load stores a new empty list under the "Members" key, replacing any list
            // already held there in this session.
            Session["Members"] = new List<string>();
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveAndCreateData();
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["Members"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        List<string> memberses =  Session["Members"] as List<string>;
        // Sorts the session list in place, so its stored order changes with every bind.
        memberses.Sort();
        int count = memberses.Count;
        int pageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;
        // temp is the number of members from the page start onward. Example: 23 members, page size
        // 10, page 1 gives temp = 13, index = 1, max = 10, so rows 10 to 19 are bound.
        int temp = count - (pageindex*pagesize);
        int index = temp/pagesize;
        int max = (index > 0)? pagesize : temp;

        // With a filter or sort expression the grid gets every member and pages them itself.
        // Otherwise it gets only this page's slice, and VirtualItemCount gives the total.
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> data = new List<WebAdmin_StringWrapper>(count);
            for (int i = 0; i < memberses.Count; i ++)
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
            for (int i = 0, j = (pageindex*pagesize); i < max; i ++, j ++)
            {
                data.Add(new WebAdmin_StringWrapper(memberses[j]));
            }
            RadGrid1.VirtualItemCount = count;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = data;
        }
    }

    /// <summary>
    /// RebindGrid only rebinds the grid from the session list.
    /// </summary>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName != "RebindGrid" || Session["Members"] == null )
        {
            return;
        }
        RadGrid1.Rebind();
    }

    /// <summary>
    /// True when a filter expression is set or any sort expression exists on the master table.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return (
                RadGrid1.MasterTableView.FilterExpression != "" ||
                (RadGrid1.MasterTableView.SortExpressions.Count > 0) 
            );
    }

    /// <summary>
    /// "Update,old,new" edits an address and "Delete" removes the selected rows. Any other
    /// non-empty text is inserted as a member address as given.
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
        // Validators in the "gd" group must pass before the list changes.
        this.Validate("gd");

        if (!IsValid){
            return;
        }

        // Check session
        if (Session["Members"] == null)
        {
            return;
        }
        try
        {
            Regex rx = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            List<string> members = (List<string>)Session["Members"];
            GridItem oldRow = RadGrid1.EditItems[0];
            // The old value comes from the edited row's data key under
            // WebAdmin_StringWrapper.PROP_VALUE and is found in the list by value.
            string oldemail = ((Hashtable)oldRow.OwnerTableView.DataKeyValues[oldRow.ItemIndex])[WebAdmin_StringWrapper.PROP_VALUE].ToString();
            int index = members.IndexOf(oldemail);
            // A value no longer in the list, or a duplicate below, cancels the command without any
            // message.
            if (index < 0)
            {
                e.Canceled = true;
                return;
            }
            GridEditFormItem editedItem = e.Item as GridEditFormItem;

            // retrive the value from the editform text box
            Hashtable newValues = new Hashtable();
            editedItem.OwnerTableView.ExtractValuesFromItem(newValues, editedItem);
            string email = newValues[WebAdmin_StringWrapper.PROP_VALUE] == null
                               ? null
                               : newValues[WebAdmin_StringWrapper.PROP_VALUE].ToString();
            // An empty value, a value that does not match, or one that differs only in case from
            // the old value, returns with the list unchanged.
            if (string.IsNullOrEmpty(email) 
                || !rx.IsMatch(email)
                || email.Equals(oldemail, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            bool isExisted = members.Exists(em => (em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase)));
            if (isExisted)
            {
                e.Canceled = true;
                return;
            }
            members[index] = email;
            Session["Members"] =  members;
        }
        catch (Exception ex)
        {
            // Exceptions from the steps above are shown through ShowError with a formatted
            // message.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    /// <summary>
    /// Serves cbm ten users at a time. Users are queried by the NamePrefix criterion with the Equal
    /// condition on the typed text.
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
            List<TorlaNorUser> users = domainXML.GetUser(TorlaNorDomainBase.GetUserBy.NamePrefix, TorlaNorDomainBase.MatchingCondition.Equal, e.Text);

            int itemsPerRequest = 10;
            int itemOffset = e.NumberOfItems;
            // With 7 users and none loaded, endOffset 10 is clamped to 7, all seven are added, and
            // EndOfItems is set.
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
    /// Same as cbm_ItemsRequested, but fills the combo passed as source.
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
            List<TorlaNorUser> users = domainXML.GetUser(TorlaNorDomainBase.GetUserBy.NamePrefix, TorlaNorDomainBase.MatchingCondition.Equal, e.Text);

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
    /// Parses "Update,old,new". The new address must match the unanchored pattern and differ from
    /// the old one ignoring case; otherwise the client only leaves edit mode.
    /// </summary>
    private void ChangeMember(string s)
    {
        if (Session["Members"] == null)
        {
            return;
        }
        string[] tempStrings = s.Split(new Char[] {','});
        if (tempStrings != null && tempStrings.Length ==3)
        {
            Regex rx = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

            string oldemail = tempStrings[1];
            string newemail = tempStrings[2];
            if (string.IsNullOrEmpty(newemail)
                || !rx.IsMatch(newemail)
                || oldemail.Equals(newemail, StringComparison.OrdinalIgnoreCase))
            {
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<string> memberses = Session["Members"] as List<string>;
            int index = memberses.IndexOf(oldemail);
            if (index < 0)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('"+Resources.Translation.ExceptionEmailAddressNotFound+"');");
                return;
            }

            // The duplicate check ignores case. A hit sends ShowError and leaves the list
            // unchanged.
            bool isexisted = memberses.Exists(em => (em != null && em.Equals(newemail, StringComparison.OrdinalIgnoreCase)));
            if (isexisted)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionEmailAddressAlredayExist +"');");
                return;
            }
            // The entry is replaced at the old value's index, and the next bind sorts it into
            // place.
            memberses[index] = newemail;
            Session["Members"] = memberses;
            RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
            RadGrid1.Rebind();
        }
    }

    private void SaveAndCreateData()
    {
        // Form validators in group "gu" must pass before CreateAlias is called.
        Validate("gu");
        if (!IsValid)
        {
            return;
        }
        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('"+Resources.Translation.ExceptionDomainNotFound+"');");
            return;
        }
        string temp;
        // The alias name and description are trimmed. The member list is the session list as built
        // so far and may be empty.
        bool succ = WebAdmin_Alias.CreateAlias(ViewState["domain"].ToString(), txtalsname.Text.Trim(), chkvi.Checked, txtdesc.Text.Trim(), (List<string>)Session["Members"], out temp);
        // A failure with a message shows it; a failure without one shows a generic configuration
        // error; success runs CloseAndRebind.
        if (!succ && !string.IsNullOrEmpty(temp))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(temp)));
        }
        else if (!succ && string.IsNullOrEmpty(temp))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('"+Resources.Translation.ExceptionConfigureNotFound+"');");
        }
        else if (succ)
        {
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }       
    }

    private void DeleteMember()
    {
        if (Session["Members"] == null)
        {
            return;
        }
        int tobeDeleted = 0;
        List<string> member = Session["Members"] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i ++)
        {
            GridItem row = RadGrid1.SelectedItems[i];
            // Each selected row's key value is removed from the list. Only values actually found
            // are counted.
            bool removed = member.Remove(((Hashtable)row.OwnerTableView.DataKeyValues[row.ItemIndex])[WebAdmin_StringWrapper.PROP_VALUE].ToString());
            if (removed)
            {
                tobeDeleted += 1;
            }
        }

        if (tobeDeleted > 0)
        {
            // Go to the previous page
            if (tobeDeleted == RadGrid1.Items.Count)
            {
                // If the whole page was emptied, the index moves back one page unless it is
                // already 0. For example, clearing page index 3 shows index 2.
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex -= 1;
                }
                else
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                }
            }

            Session["Members"] = member;
            RadGrid1.Rebind();
        }
    }

    private void InsertMember(string s)
    {
        List<string> memberses = Session["Members"] == null ? new List<string>() : Session["Members"] as List<string>;
        bool isexisted = memberses.Exists(em => (em != null && em.Equals(s, StringComparison.OrdinalIgnoreCase)));
        if (isexisted)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('"+Resources.Translation.ExceptionEmailAddressAlredayExist+"');");
            return;
        }

        memberses.Add(s);
        // A full current page moves the index forward one page before rebinding.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex += 1;
        }

        Session["Members"] = memberses;
        
        RadGrid1.Rebind();
    }
}
