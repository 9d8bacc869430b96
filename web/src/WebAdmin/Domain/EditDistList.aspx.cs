/*
 * Edits one distribution list of a domain's contact folder and keeps its working member list in
 * Session["DomainDistMembers"] until the user saves. The grid binds from that session list and
 * pages it by hand. Inserts, edits, deletes and clears all change only the session copy. Save
 * builds a new list item from the session members, adds it, deletes the old item and refreshes
 * LDAP. InitializeComponent must run in the same request before any folder access, because obj and
 * objFolder are set only there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;

public partial class WebAdmin_Domain_EditDistList : CommonPage
{
    #region Private Members
    /// <summary>
    /// Set by InitializeComponent. A new page instance is created for each request, so these fields
    /// are empty again on every postback until it runs.
    /// </summary>
    TorlaNorDomainXML obj;
    ITorlaNorFolder objFolder;

    #endregion Private Members

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Query values are read only on the first request; postbacks rely on the copies kept in
        // ViewState.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            string domain = Request.QueryString["domain"];
            string folder = Request.QueryString["fp"];
            string id = Request.QueryString["id"];
            ViewState["domain"] = domain;
            ViewState["folder"] = folder;
            ViewState["contactID"] = id;
            ViewState["changed"] = false;

            // Clears any member list left in the session by an earlier list, so the grid never
            // shows another list's members before SetData loads this one.
            Session["DomainDistMembers"] = null;

            SetData();
        }
    }

    private bool InitializeComponent()
    {
        if (ViewState["domain"] == null || ViewState["folder"] == null)
            return false;

        try
        {
            obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());

            if (obj == null)
                throw new Exception(String.Format(Resources.Translation.ExceptionDomainNotFound));

            objFolder = ((TorlaNorDomainBase)obj).GetFolder<TorlaNorContactBase>(ViewState["folder"].ToString());

            if (objFolder == null)
                throw new Exception(String.Format(Resources.Translation.ExceptionFolderUnableToGet, ViewState["folder"].ToString()));

            return true;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }


    void SetData()
    {
        // With no id there is nothing to load; the session list is null, so the rebind shows an
        // empty grid.
        if (ViewState["contactID"] == null)
        {
            RadGrid1.Rebind();
            return;
        }

        try
        {
            if (!InitializeComponent())
                return;

            TorlaNorDistList mylist = GetDistributionList();
            if (mylist == null)
                return;

            txtname.Text = mylist.Name;
            // The session list is replaced as a whole here, so edits made before this load are
            // dropped.
            List<WebMail_ContactObjectList> ret = GetMembers(mylist.Members);
            Session["DomainDistMembers"] = ret;
            RadGrid1.Rebind();
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    protected void cmdsaveadd_Click(object sender, EventArgs e)
    {
        string name = txtname1.Text.Trim();
        string email = txtemail1.Text.Trim();

        // Members added from the text boxes carry no UID, so their duplicate check and later
        // lookups fall back to name and email.
        InsertMember(name, email, null);
    }


    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {        
        if (Session["DomainDistMembers"] == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        List<WebMail_ContactObjectList> ret = Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;
        int ResultListCount = ret.Count;
        int CurrentPageIndex = RadGrid1.CurrentPageIndex;
        int PageSize = RadGrid1.PageSize;
        // Works out how many rows the current page holds. With 23 members and a page size of 10,
        // page 1 gives delta 13, times 1 and 10 rows, while page 2 gives delta 3, times 0 and 3
        // rows. A page past the end gives a negative delta, which becomes 0 rows.
        int delta = ResultListCount - CurrentPageIndex * PageSize;
        int times = delta / PageSize;
        int countInPage = times > 0 ? PageSize : Math.Max(delta, 0);

        // When sorting or filtering is active, the grid gets the whole list with custom paging
        // off, so it can sort and filter across every member and not just one page.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = ResultListCount;
            RadGrid1.AllowCustomPaging = false;

            // data-binding
            RadGrid1.DataSource = ret;
        }
        else
        {
            // Copies only the slice for the current page, starting at index page times page size,
            // and sets VirtualItemCount so the pager still shows the full total.
            List<WebMail_ContactObjectList> currItems = new List<WebMail_ContactObjectList>(countInPage);
            int j = 0;
            int i = CurrentPageIndex * PageSize;
            while (j < countInPage)
            {
                currItems.Add(new WebMail_ContactObjectList(ret[i].Name, ret[i].Email, ret[i].UID));
                j++;
                i++;
            }

            RadGrid1.VirtualItemCount = ResultListCount;
            RadGrid1.AllowCustomPaging = true;

            // data-binding
            RadGrid1.DataSource = currItems;
        }
    }

    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        // Only the grid's rebind command reloads the members from the stored list, which discards
        // unsaved session edits and resets the changed flag.
        if (e.CommandName != RadGrid.RebindGridCommandName || Session["DomainDistMembers"] == null)
            return;

        GetLatestMembers();

        RadGrid1.Rebind();
    }


    public bool ShouldApplySortFilterOrGroup()
    {
        // An empty filter string together with no sort expressions means the hand-paged branch is
        // used.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Arguments are either a plain keyword or comma-separated fields; a name or email that
        // contains a comma changes the field count, and the request is then ignored.
        if (String.IsNullOrEmpty(e.Argument))
            return;

        if (e.Argument.StartsWith("Update,"))
        {
            ChangeMember(e.Argument);
            return;
        }

        if (e.Argument.StartsWith("Insert,"))
        {
            // Expects exactly "Insert,name,email,uid". After inserting, control falls through to
            // the switch, where the default case simply returns.
            string[] mem = e.Argument.Split(new char[] { ',' });
            if (mem != null && mem.Length == 4)
            {
                string name  = mem[1];
                string email = String.IsNullOrEmpty(mem[2]) ? "" : mem[2];
                string uid   = mem[3];
                InsertMember(name, email, uid);
            }
        }

        switch (e.Argument)
        {
            case "Clear":
                if (Session["DomainDistMembers"] != null)
                    (Session["DomainDistMembers"] as List<WebMail_ContactObjectList>).Clear();
                RadGrid1.Rebind();
                return;
            case "Save":
                SaveData();
                return;
            case "Delete":
                DeleteMember();
                return;
            default:
                return;
        }
    }

    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd");
        if (!IsValid)
            return;

        if (Session["DomainDistMembers"] == null)
            return;

        try
        {
            // The pattern has no anchors, so IsMatch accepts any value that contains an
            // address-shaped substring.
            Regex email_regex = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");

            List<WebMail_ContactObjectList> ret = Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;

            GridItem item = RadGrid1.EditItems[0];
            // The row's key values identify the member that is being edited before the grid's new
            // values are read.
            object name = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Name"];
            object email = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Email"];
            object uid = item.OwnerTableView.DataKeyValues[item.ItemIndex]["UID"];

            string _name = (name == null) ? "" : name.ToString().Trim();
            string _email = (email == null) ? "" : email.ToString().Trim();
            string _uid = (uid == null) ? null : uid.ToString();

            // Matches by UID when the edited row has one; otherwise it matches by name and email,
            // ignoring case, with null values treated as empty.
            int index = ret.FindIndex(delegate(WebMail_ContactObjectList o) 
            {
                string oname = String.IsNullOrEmpty(o.Name) ? "" : o.Name;
                string oemail = String.IsNullOrEmpty(o.Email) ? "" : o.Email;

                if(!String.IsNullOrEmpty(_uid))
                    return o.UID == _uid;

                return _name.Equals(oname, StringComparison.OrdinalIgnoreCase) && _email.Equals(oemail, StringComparison.OrdinalIgnoreCase);
            });

            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionMemberNotFound);
            }

            GridEditFormItem editedItem = e.Item as GridEditFormItem;
            Hashtable newValues = new Hashtable();
            editedItem.OwnerTableView.ExtractValuesFromItem(newValues, editedItem);

            string nameval = newValues["Name"] == null ? null : newValues["Name"].ToString().Trim();
            string emailval = newValues["Email"] == null ? null : newValues["Email"].ToString().Trim();

            // Leaves without any message when a value is empty, when the email does not match, or
            // when neither name nor email changed.
            if (String.IsNullOrEmpty(nameval) || String.IsNullOrEmpty(emailval) || !email_regex.IsMatch(emailval) || nameval.Equals(_name, StringComparison.OrdinalIgnoreCase) && emailval.Equals(_email, StringComparison.OrdinalIgnoreCase))
                return;

            // Rejects the edit if any member already has the same name and email, ignoring case;
            // the UID is not considered here.
            if (ret.Exists(delegate(WebMail_ContactObjectList o) 
            {
                if (o != null)
                {
                    string oname = String.IsNullOrEmpty(o.Name) ? "" : o.Name;
                    string oemail = String.IsNullOrEmpty(o.Email) ? "" : o.Email;
                    return nameval.Equals(oname, StringComparison.OrdinalIgnoreCase) && emailval.Equals(oemail, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionMemberAlreadyExist);
            }

            // The replacement is built from name and email only, so it carries no UID, and later
            // lookups for this member use name and email.
            ret[index] = new WebMail_ContactObjectList(nameval, emailval);
            Session["DomainDistMembers"] = ret;
            ViewState["changed"] = true;
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    void ChangeMember(string s)
    {
        if (Session["DomainDistMembers"] == null)
            return;

        string[] mem = s.Split(new char[] { ',' });
        // Expects seven fields: "Update", the old name, email and UID, then the new name, email
        // and UID.
        if (mem != null && mem.Length == 7)
        {
            Regex email_regex = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");

            string oldname  = mem[1];
            string oldemail = String.IsNullOrEmpty(mem[2]) ? "" : mem[2];
            string olduid   = String.IsNullOrEmpty(mem[3]) ? "" : mem[3];
            string newname  = mem[4];
            string newemail = String.IsNullOrEmpty(mem[5]) ? "" : mem[5];
            string newuid   = String.IsNullOrEmpty(mem[6]) ? "" : mem[6];
            
            // Leaves edit mode without changes when the new values are empty or invalid, when a
            // non-empty new UID equals the old one, or when name and email are unchanged ignoring
            // case.
            if(String.IsNullOrEmpty(newname) || String.IsNullOrEmpty(newemail) || !email_regex.IsMatch(newemail) || ((!String.IsNullOrEmpty(newuid) && newuid == olduid) || (oldname.Equals(newname, StringComparison.OrdinalIgnoreCase) && oldemail.Equals(newemail, StringComparison.OrdinalIgnoreCase))))
            {
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<WebMail_ContactObjectList> ret = Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;

            // Finds the original entry by old UID when one was sent; otherwise it uses old name
            // and email, ignoring case.
            int index = ret.FindIndex(delegate(WebMail_ContactObjectList o) 
            {
                string oname = String.IsNullOrEmpty(o.Name) ? "" : o.Name;
                string oemail = String.IsNullOrEmpty(o.Email) ? "" : o.Email;

                if (!String.IsNullOrEmpty(olduid))
                    return o.UID == olduid;

                return oldname.Equals(oname, StringComparison.OrdinalIgnoreCase) && oldemail.Equals(oemail, StringComparison.OrdinalIgnoreCase);
            });

            if (index < 0)
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionMemberNotFound + "');");
                return;
            }

            // A new UID is checked only against UIDs; without one, the check compares name and
            // email. A clash shows an error and keeps the edit open.
            if (ret.Exists(delegate(WebMail_ContactObjectList o) 
            {
                if (o != null)
                {
                    string oname = String.IsNullOrEmpty(o.Name) ? "" : o.Name;
                    string oemail = String.IsNullOrEmpty(o.Email) ? "" : o.Email;

                    if (!String.IsNullOrEmpty(newuid))
                        return o.UID == newuid;

                    return newname.Equals(oname, StringComparison.OrdinalIgnoreCase) && newemail.Equals(oemail, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }))
            {
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionMemberAlreadyExist + "');");
                return;
            }

            // Unlike the grid's update command, this replacement keeps the new UID.
            ret[index] = new WebMail_ContactObjectList(newname, newemail, newuid);
            Session["DomainDistMembers"] = ret;
            ViewState["changed"] = true;

            RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
            RadGrid1.Rebind();
        }
    }


    void SaveData()
    {
        // Saving replaces an existing item, so it needs the id of that item.
        if (ViewState["contactID"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionContactIdNotFound + "');");
            return;
        }

        try
        {
            if (!InitializeComponent())
                throw new Exception(Resources.Translation.ExceptionDistUpdateFailed);

            string id = ViewState["contactID"].ToString();

            // The old list is read before it is deleted, because its LDAP entry is removed later
            // using this object.
            TorlaNorDistList mylist = GetDistributionList();

            List<string> contactIndex = new List<string>();
            contactIndex.Add(id);

            List<WebMail_ContactObjectList> members = (Session["DomainDistMembers"] == null) ? new List<WebMail_ContactObjectList>() : Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;
            // The session members become a brand-new list item rather than an update of the old
            // one.
            TorlaNorDistList dist = WebMail_DistList.AddDistributionList(txtname.Text.Trim(), members, obj, objFolder);
            if (dist != null)
            {
                string itemid = objFolder.AddItem(dist);
                if (!String.IsNullOrEmpty(itemid))
                {
                    // The old item is deleted only after the new one was added. If that delete
                    // fails, the new item is removed again, so the folder never holds both lists.
                    bool result = objFolder.DeleteItem(id);

                    if (!result)
                    {
                        objFolder.DeleteItem(itemid);
                        throw new Exception(Resources.Translation.ExceptionDistDeleteFailed);
                    }

                    // LDAP is changed only after the folder swap has succeeded: the old list's
                    // entry is removed, members are linked to the new item id, and then the new
                    // list is added.
                    WebAdmin_AddressBook.DeleteDistributionListInLDAP(objFolder, (TorlaNorDomainBase)obj, mylist);

                    WebMail_DistList.AssociateMembers(dist, itemid, objFolder);
                    WebAdmin_AddressBook.AddDistributionListToLDAP(objFolder, (TorlaNorDomainBase)obj, dist);

                    // The page is closed on success, so the ViewState id, which still names the
                    // deleted item, is not used again.
                    RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
                }
                else
                    RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDistAddFailed + "');");
            }
            else
                RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDistAddFailed + "');");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    void DeleteMember()
    {
        if (Session["DomainDistMembers"] == null)
            return;

        int n = 0;
        List<WebMail_ContactObjectList> ret = Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;
        // Removes each selected row's member from the session list, one lookup per selected row.
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];

            object name = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Name"];
            object email = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Email"];
            object uid = item.OwnerTableView.DataKeyValues[item.ItemIndex]["UID"];
            
            string _name = (name == null) ? "" : name.ToString().Trim();
            string _email = (email == null) ? "" : email.ToString().Trim();
            string _uid = (uid == null) ? null : uid.ToString();

            int index = ret.FindIndex(delegate(WebMail_ContactObjectList o) 
            {
                if (o != null)
                {
                    string oname = String.IsNullOrEmpty(o.Name) ? "" : o.Name;
                    string oemail = String.IsNullOrEmpty(o.Email) ? "" : o.Email;

                    // An entry that has a UID is matched only by UID; entries without one are
                    // matched by name and email, ignoring case. Only the first match is removed.
                    if (!String.IsNullOrEmpty(o.UID))
                        return o.UID == _uid;

                    return _name.Equals(oname, StringComparison.OrdinalIgnoreCase) && _email.Equals(oemail, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });

            if (index >= 0)
            {
                ret.RemoveAt(index);
                n++;
            }
        }

        if (n > 0)
        {
            // When every row on the page was deleted, the grid moves back one page unless it is
            // already on the first page. For example, deleting all three rows on page 2 shows page
            // 1.
            if (n == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex--;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }

            Session["DomainDistMembers"] = ret;
            ViewState["changed"] = true;

            RadGrid1.Rebind();
        }
    }

    void InsertMember(string name, string email, string uid)
    {
        List<WebMail_ContactObjectList> ret = (Session["DomainDistMembers"] == null) ? new List<WebMail_ContactObjectList>() : Session["DomainDistMembers"] as List<WebMail_ContactObjectList>;
        // The duplicate test depends on the stored entry: an entry with a UID is compared by UID,
        // and an entry without one is compared by email only, ignoring case.
        if (ret.Exists(delegate(WebMail_ContactObjectList o) 
        {
            if (o != null)
            {
                string oemail = String.IsNullOrEmpty(o.Email) ? "" : o.Email;
                if (!String.IsNullOrEmpty(o.UID))
                    return o.UID == uid;

                return email.Equals(oemail, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }))
        {
            RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.ExceptionMemberAlreadyExist + "');");
            return;
        }

        ret.Add(new WebMail_ContactObjectList(name, email, uid));

        // A full page means the appended member lands on the next page, so the grid moves forward
        // one page to show it.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
            RadGrid1.MasterTableView.CurrentPageIndex += 1;

        Session["DomainDistMembers"] = ret;

        txtname1.Text = null;
        txtemail1.Text = null;

        RadGrid1.Rebind();
    }

    TorlaNorDistList GetDistributionList()
    {
        if (ViewState["contactID"] == null)
            return null;

        // Needs objFolder from InitializeComponent. Returns null when the item is missing or is
        // not a distribution list.
        TorlaNorDistList item = objFolder.GetItem(ViewState["contactID"].ToString()) as TorlaNorDistList;
        return item;
    }

    void GetLatestMembers()
    {
        if (ViewState["contactID"] == null)
            return;

        if (!InitializeComponent())
            return;

        TorlaNorDistList mylist = GetDistributionList();
        if (mylist == null)
            return;

        List<WebMail_ContactObjectList> ret = GetMembers(mylist.Members);
        Session["DomainDistMembers"] = ret;
        ViewState["changed"] = false;
    }


    /// <summary>
    /// Maps each member to its full name, its first email address or an empty string, and its UID.
    /// A null collection gives an empty list.
    /// </summary>
    List<WebMail_ContactObjectList> GetMembers(ReadOnlyCollection<TorlaNorContactBase> members)
    {
        List<WebMail_ContactObjectList> ret = new List<WebMail_ContactObjectList>();

        if (members == null)
            return ret;

        for (int i = 0; i < members.Count; i++)
        {
            TorlaNorContactBase member = members[i];

            if (member.PersonalInfo.Emails != null && member.PersonalInfo.Emails.Count > 0)
                ret.Add(new WebMail_ContactObjectList(member.PersonalInfo.Name.NameFull, member.PersonalInfo.Emails[0], member.UID));
            else
                ret.Add(new WebMail_ContactObjectList(member.PersonalInfo.Name.NameFull, "", member.UID));
        }
        return ret;
    }

    #endregion Events
   


}
