/*
 * Edits the member list of one group policy in a paged grid, holding every change in a session
 * list until it is saved. On the first request Page_Load stores the domain and group name from the
 * query string in ViewState, and SetData copies the group's users into a list stored under
 * UsersKey. Each later edit works only on that session list and sets ViewState "changed": Ajax
 * inserts, deletes, "Update,old,new" renames, and the grid's inline update. The "Save" request
 * passes the list, the flag and the description to WebAdmin_Group.EditGroupPolicy. "RebindGrid"
 * drops unsaved edits by reloading the stored group, and the two combo-box handlers supply
 * matching domain accounts ten at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Group_EditGroupPolicy : CommonPage
{
    /// <summary>
    /// Set in RadGrid1_GroupsChanging and read by ShouldApplySortFilterOrGroup; it is a plain
    /// field, so it holds only for the request in which the grouping changed.
    /// </summary>
    private bool isGrouping;

    /// <summary>
    /// Every handler reads and writes the edited member list under this session key, so they all
    /// share one list per dialog.
    /// </summary>
    private string UsersKey
    {
        get { return DialogSessionKey("Users"); }
    }

    /// <summary>
    /// On first load, captures domain and group name and resets the "changed" flag. Member edits
    /// are kept in the session, under a key held by this page, until SaveData runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; postbacks and Ajax calls rely on the values stored in
        // ViewState here.
        if (!IsPostBack)
        {

            string domain = Request.QueryString["domain"];
            string gpname = Request.QueryString["gpName"];

            // The query string is not read again after the first load, so later requests depend on
            // these ViewState entries; "changed" stays false until an edit succeeds.
            ViewState["domain"] = domain;
            ViewState["gpName"] = gpname;
            ViewState["changed"] = false;

            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            SetData();
        }
    }

    /// <summary>
    /// Set user data
    /// </summary>
    private void SetData()
    {
        // When the domain or name is missing, the grid gets an empty list and the session key is
        // never set, so later binds also show nothing.
        if (ViewState["domain"] == null || ViewState["gpName"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());

        if (gp == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        txtgpname.Text = gp.GroupPolicyName;
        txtdesc.Text = gp.Description;
        // The session holds its own list, so adds and removes made by this page go to it rather
        // than to the group object.
        List<TorlaNorUser> users = new List<TorlaNorUser>(gp.GetUsers().Count);
        users.AddRange(gp.GetUsers());
        Session[UsersKey] = users;

        // Rebind raises RadGrid1_NeedDataSource, which reads the list just stored.
        RadGrid1.Rebind();
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (Session[UsersKey] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;
        int num_tot = users.Count;
        int num = RadGrid1.CurrentPageIndex;
        int count = RadGrid1.PageSize;
        // Works out how many rows the current page holds. With 23 users and page size 10: page 0
        // gives pp=23, pp2=2, size=10; page 2 gives pp=3, pp2=0, size=3, so GetRange(20, 3) is
        // used below.
        int pp = num_tot - num * count;
        int pp2 = pp/ count;
        int size = pp2 > 0 ? count : pp;

        // Sorting, filtering or grouping needs every row, so the whole list is bound and the grid
        // pages it itself.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = num_tot;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = users;
        }
        else
        { 
            // Otherwise only the current page's slice is bound, and VirtualItemCount gives the
            // pager the full total.
            users = users.GetRange(count * num, size);
            RadGrid1.VirtualItemCount = num_tot;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = users;
        }     
    }

    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        // Discards unsaved edits: the list is reloaded from the stored group, "changed" is reset,
        // and the grid returns to the first page.
        if (e.CommandName == "RebindGrid" && Session[UsersKey] != null)
        { 
            GetLatestUsers();
            RadGrid1.MasterTableView.CurrentPageIndex = 0;
            RadGrid1.Rebind();
        }
    }

    protected void RadGrid1_GroupsChanging(object source, Telerik.Web.UI.GridGroupsChangingEventArgs e)
    {
        isGrouping = true;

        // Ungrouping while past the first page leaves the flag false, so the next bind can fall
        // back to custom paging if nothing else is active.
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping = false;
        }
    }

    /// <summary>
    /// True when a filter, a group-by expression, a pending grouping change or a sort is active.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || isGrouping || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // Argument format: "Update,old,new" renames a member, "Save" and "Delete" are fixed words,
        // and any other text is taken as an account name to add.
        if (e.Argument.StartsWith("Update,"))
        {
            ChangeUser(e.Argument);
            return;
        }

        switch (e.Argument)
        {
            case "Save":
                SaveData();
                break;
            case "Delete":
                DeleteUser();
                break;                
            default:
                InsertUser(e.Argument);
                break;
        }
    }
    

    /// <summary>
    /// Inline edit-form update, validated with group "gd". It replaces the edited row's account
    /// with the new one only after the domain lookup and membership checks pass. Each failure
    /// throws with a translated message that the catch at the end sends to the client's ShowError.
    /// An empty new name, or one equal to the old one ignoring case, returns without any change.
    /// </summary>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd");

        if (!IsValid)
        {
            return;
        }

        if (Session[UsersKey] == null || ViewState["domain"] == null)
        {
            return;
        }

        try
        {
            List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;
            // Takes the first row in edit mode and reads its old account name from the grid's data
            // keys.
            GridItem item = RadGrid1.EditItems[0];
            string olduser = item.OwnerTableView.DataKeyValues[item.ItemIndex]["AccountName"].ToString();
            // Matching ignores case and skips null entries and entries with an empty account name.
            int index = users.FindIndex(u => u != null && !string.IsNullOrEmpty(u.AccountName) && olduser.Equals(u.AccountName, StringComparison.OrdinalIgnoreCase));

            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionUserNotFound);
            }

            GridEditFormItem editableItem = e.Item as GridEditFormItem;
            Hashtable newValues = new Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
            string newuser = newValues["AccountName"] == null ? null : newValues["AccountName"].ToString();

            if (string.IsNullOrEmpty(newuser) || olduser.Equals(newuser, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());

            if(dom == null)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            }

            TorlaNorUser newusr = dom.GetUser(newuser);

            if (newusr == null)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionUserNotFound);
            }

            // An account already assigned to any group policy is refused, and the message names
            // that group.
            if (newusr.GroupPolicy != null)
            {
                e.Canceled = true;
                string gpname = newusr.GroupPolicy.GroupPolicyName;
                throw new Exception(Resources.Translation.ExceptionGroupPolicyUserBelongs + " " + gpname);
            }

            // Prevents the same account from appearing twice in the list.
            if (users.Exists(u => u != null && !string.IsNullOrEmpty(u.AccountName) && newusr.AccountName.Equals(u.AccountName, StringComparison.OrdinalIgnoreCase)))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionUserAlreadyExist);
            }

            // The new user takes the old one's position, so row order is kept.
            users[index] = newusr;

            Session[UsersKey] = users;
            ViewState["changed"] = true;
        }
        catch (Exception ex)
        {
            // The message goes through WebAdmin_Utility.FormatMessage before it is placed inside a
            // double-quoted ShowError call.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Loads combo items on demand: it fetches accounts whose name begins with the typed text and
    /// adds the next ten after the e.NumberOfItems already shown. With 25 matches and 20 shown,
    /// startOffset 30 is capped to 25, items 20 to 24 are added, EndOfItems becomes true, and the
    /// message gets 25 and 25.
    /// </summary>
    protected void cbm_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());

        if (dom == null)
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> vec = dom.GetUser(TorlaNorDomainXML.GetUserBy.AccountName, TorlaNorDomainXML.MatchingCondition.Beginning, e.Text);
            int itemOffset = 10;
            int endOffset = e.NumberOfItems;
            int startOffset = endOffset + itemOffset;

            if (startOffset > vec.Count) startOffset = vec.Count;

            if (startOffset == vec.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            for (int i = endOffset; i < startOffset; i++)
            {
                // The tooltip shows the group policy an account already belongs to, and is empty
                // when it has none.
                string gpname = vec[i].GroupPolicy == null ? null : vec[i].GroupPolicy.GroupPolicyName;

                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}",
                vec[i].AccountName),
                 string.Format("{0}", vec[i].AccountName));

                item.Attributes["title"] = gpname == null ? "" : string.Format(Resources.Translation.GeneralLblSvrGroup_Policy + " : {0}", gpname);
                // Items are always added to the page's cbm control, whichever combo box raised the
                // event.
                cbm.Items.Add(item);
            }

            if (vec.Count > 0)
            {
                e.Message = string.Format(Resources.Translation.AliasPgLblSvrItems, startOffset, vec.Count);
            }
            else
            {
                e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            }
        }
        catch
        {
            // Any failure during lookup or paging is reported as "no matches".
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
        }
    }

    /// <summary>
    /// Same paging and tooltip logic as cbm_ItemsRequested, but items go to the combo box that
    /// raised the event, so any combo wired to this handler is filled.
    /// </summary>
    protected void cbem_ItemsRequested(object source, RadComboBoxItemsRequestedEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());

        if (dom == null)
        {
            e.Message = Resources.Translation.ErrMsgEmailAddressNoMatches;
            return;
        }

        try
        {
            List<TorlaNorUser> vec = dom.GetUser(TorlaNorDomainXML.GetUserBy.AccountName, TorlaNorDomainXML.MatchingCondition.Beginning, e.Text);
            int itemOffset = 10;
            int endOffset = e.NumberOfItems;
            int startOffset = endOffset + itemOffset;

            if (startOffset > vec.Count) startOffset = vec.Count;

            if (startOffset == vec.Count)
            {
                e.EndOfItems = true;
            }
            else
            {
                e.EndOfItems = false;
            }

            RadComboBox sender = (RadComboBox)source;

            for (int i = endOffset; i < startOffset; i++)
            {
                string gpname = vec[i].GroupPolicy == null ? null : vec[i].GroupPolicy.GroupPolicyName;

                RadComboBoxItem item = new RadComboBoxItem(string.Format("{0}",
                vec[i].AccountName),
                 string.Format("{0}", vec[i].AccountName));

                item.Attributes["title"] = gpname == null ? "" : string.Format(Resources.Translation.GeneralLblSvrGroup_Policy + " : {0}", gpname);
                 sender.Items.Add(item);
            }

            if (vec.Count > 0)
            {
                e.Message = string.Format(Resources.Translation.AliasPgLblSvrItems, startOffset, vec.Count);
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
    /// Handles "Update,old,new" from the client. For example "Update,old1,new1" gives x[1]="old1"
    /// and x[2]="new1". It makes the same checks as RadGrid1_UpdateCommand, but reports each
    /// failure straight through a single-quoted ShowError script. On success it closes edit mode
    /// and rebinds.
    /// </summary>
    private void ChangeUser(string s)
    {
        if (Session[UsersKey] == null || ViewState["domain"] == null)
        {
            return;
        }

        var x = s.Split(',');
        
        // An account name containing a comma gives more than three parts, so the request is
        // ignored.
        if (x == null || x.Length != 3)
        {
            return;
        }

        string olduser = x[1];
        string newuser = x[2];

        // A rename to the same name, ignoring case, only closes the editor.
        if (olduser.Equals(newuser, StringComparison.OrdinalIgnoreCase))
        {
            //Do nothing etc Oldname is same as the newname.
            RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
            return;
        }

        List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;
        int index = users.FindIndex(e => e != null && !string.IsNullOrEmpty(e.AccountName) && olduser.Equals(e.AccountName, StringComparison.OrdinalIgnoreCase));

        if (index < 0)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());

        if (dom == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        TorlaNorUser newusr = dom.GetUser(newuser);

        if (newusr == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        if (newusr.GroupPolicy != null)
        {
            string gpname = newusr.GroupPolicy.GroupPolicyName;
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionGroupPolicyUserBelongs + " " + gpname + "');");
            return;
        }
        
        if (users.Exists(e => e != null && !string.IsNullOrEmpty(e.AccountName) && newusr.AccountName.Equals(e.AccountName, StringComparison.OrdinalIgnoreCase)))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserAlreadyExist + "');");
            return;
        }

        // The new user replaces the old one in place and the list is marked changed before the
        // grid rebinds.
        users[index] = newusr;
        Session[UsersKey] = users;
        ViewState["changed"] = true;
        RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");

        RadGrid1.Rebind();
    }

    /// <summary>
    /// Validated with group "gu". It passes domain, group name, the session list (null if never
    /// loaded), the changed flag and the trimmed description to WebAdmin_Group.EditGroupPolicy.
    /// </summary>
    private void SaveData()
    {
        Validate("gu");

        if (!IsValid)
        {
            return;
        }       

        if (ViewState["domain"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        if (ViewState["gpName"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionGroupPolicyNotFound + "');");
            return;
        }

        string err;
        // The bool cast depends on "changed" having been set in Page_Load on the first request.
        bool status = WebAdmin_Group.EditGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString(), Session[UsersKey], (bool)ViewState["changed"], txtdesc.Text.Trim(), out err);

        // A failure with an error text shows that text; a failure without one shows the
        // configuration-not-found message.
        if (!status && !string.IsNullOrEmpty(err))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(err)));
            return;
        }

        if (!status && string.IsNullOrEmpty(err))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");          
            return;
        }

        // A success that still returns an error text queues that text and then the success
        // message, so both scripts run.
        if (status && !string.IsNullOrEmpty(err))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(err)));
        }

        if (status)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.SucMsgSvrUpdated + "');");
            return;
        }
    }

    /// <summary>
    /// Removes each selected row from the session list by matching its AccountName key, ignoring
    /// case; a selected row with no match is skipped.
    /// </summary>
    private void DeleteUser()
    {
        int count = 0;

        if (Session[UsersKey] == null)
        {
            return;
        }

        List<TorlaNorUser> users = Session[UsersKey] as List<TorlaNorUser>;

        foreach (GridItem item in RadGrid1.SelectedItems)
        {  
            int index = users.FindIndex(e => e != null && !string.IsNullOrEmpty(e.AccountName) && item.OwnerTableView.DataKeyValues[item.ItemIndex]["AccountName"].ToString().Equals(e.AccountName, StringComparison.OrdinalIgnoreCase));

            if (index < 0)
            {            
                continue;
            }

            count++;
            users.RemoveAt(index);
        }

        // The changed flag and rebind happen only when at least one row was removed.
        if(count > 0)
        {
            //Refresh Page Items except if the PageIndex is the same as Pages.Count and PageItems Count = 0.
            if (count == RadGrid1.Items.Count)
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

            Session[UsersKey] = users;
            ViewState["changed"] = true;

            RadGrid1.Rebind();
        }
    }
    
    /// <summary>
    /// Adds a domain account to the session list. It refuses an account that is unknown, already in
    /// any group policy, or already listed, and creates the list if the session has none.
    /// </summary>
    private void InsertUser(string account)
    {
        if (ViewState["domain"] == null)
        {
            return;
        }

        TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
        if(dom == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionDomainNotFound + "');");
            return;
        }

        TorlaNorUser user = dom.GetUser(account);

        if (user == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserNotFound + "');");
            return;
        }

        if (user.GroupPolicy != null)
        {
            string gpname = user.GroupPolicy.GroupPolicyName;
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionGroupPolicyUserBelongs + " " + gpname + "');");
            return;
        }
        
        List<TorlaNorUser> users = Session[UsersKey] == null ? new List<TorlaNorUser>() : Session[UsersKey] as List<TorlaNorUser>;

        if (users.Exists(e => e != null && !string.IsNullOrEmpty(e.AccountName) && user.AccountName.Equals(e.AccountName, StringComparison.OrdinalIgnoreCase)))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionUserAlreadyExist + "');");
            return;
        }

        users.Add(user);

        // When the current page already shows a full PageSize of rows, the page index moves
        // forward by one before rebinding.
        if(RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex += 1;
        }

        Session[UsersKey] = users;
        ViewState["changed"] = true;

        RadGrid1.Rebind();
    }

    /// <summary>
    /// Reloads the members from the stored group and resets "changed". If domain or name is
    /// missing, or the group is not found, the session list is left as it was.
    /// </summary>
    private void GetLatestUsers()
    {
        if (ViewState["domain"] == null || ViewState["gpName"] == null)
        {
            return;
        }

        TorlaNorGroupPolicy gp = WebAdmin_Group.GetGroupPolicy(ViewState["domain"].ToString(), ViewState["gpName"].ToString());

        if (gp == null)
        {
            return;
        }

        // Clearing the old list empties it for every holder of that reference, not just the
        // session entry.
        if (Session[UsersKey] != null)
        {
            (Session[UsersKey] as List<TorlaNorUser>).Clear();
        }

        //Users selected
        List<TorlaNorUser> users = new List<TorlaNorUser>(gp.GetUsers().Count);
        // A fresh copy replaces it under the same key.
        users.AddRange(gp.GetUsers());
        Session[UsersKey] = users;
        ViewState["changed"] = false;
    }
}
