using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Telerik.Web.UI;

public class WebMail_EditDistList : WebMail_Page, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// RadScriptBlock1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    
    /// <summary>
    /// scm control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadScriptManager scm;
    
    /// <summary>
    /// RadStyleSheetManager1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    
    /// <summary>
    /// RadFormDecorator1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    
    /// <summary>
    /// txtname control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtname;
    
    /// <summary>
    /// nameRequired control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator nameRequired;
    
    /// <summary>
    /// vs control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ValidationSummary vs;
    
    /// <summary>
    /// txtname1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtname1;
    
    /// <summary>
    /// name1Required control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator name1Required;
    
    /// <summary>
    /// txtemail1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtemail1;
    
    /// <summary>
    /// email1Required control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator email1Required;
    
    /// <summary>
    /// validateEm control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator validateEm;
    
    /// <summary>
    /// cmdsaveadd control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button cmdsaveadd;
    
    /// <summary>
    /// vsm control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ValidationSummary vsm;
    
    /// <summary>
    /// RadGrid1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    
    /// <summary>
    /// cmdsave control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button cmdsave;
    
    /// <summary>
    /// cmdcancel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    
    /// <summary>
    /// Roll control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Roll;
    
    /// <summary>
    /// RadAjaxManager1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    /// <summary>
    /// RadAjaxLoadingPanel1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    
    /// <summary>
    /// Singleton control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    
    /// <summary>
    /// RadContextMenu1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    private const string DistMembers = "DistMembers";

    /// <summary>
    /// Gets the Profile property.
    /// </summary>
    /// <remarks>
    /// Returns a strongly-typed instance of the member.
    /// </remarks>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Gets the ApplicationInstance property.
    /// </summary>
    /// <remarks>
    /// Returns a strongly-typed instance of the member.
    /// </remarks>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    private TaldaTec.TorlaNor.Config.TorlaNorUser objAccount;
    private TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            string contactId = Request.QueryString["id"];
            // The list id from the query string is kept in ViewState for postbacks. Without it
            // there is nothing to load or save.
            ViewState["contactID"] = contactId;
            ViewState["changed"] = false;

            // Any member list left in the session from an earlier dialog is reset before this one
            // loads.
            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
                DistMembers, null, GetImpersonateParam());

            // Translation
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            // InitializeComponent either returns true or throws, so the early return never
            // actually runs.
            if (!InitializeComponent())
                return;

            SetData();
        }
    }

    /// <summary>
    /// Loads the user account and its contact folder. This has to run on every request that touches
    /// the folder, because these fields are not kept between postbacks. Throws if the user or
    /// folder cannot be found.
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            string impersonateUser = GetImpersonateParam();
            string strFolder = GetContactFolder(true);

            this.objFolder = objAccount.GetFolder<TaldaTec.TorlaNor.Config.TorlaNorContactBase>(strFolder);
            if (this.objFolder == null)
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, strFolder, GetUserName()));

            return true; // no error
        }
        else
        {
            throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
        }
    }

    private void SetData()
    {
        // With no id there is no stored list to load, so the grid binds to an empty member list.
        if (ViewState["contactID"] == null)
        {
            RadGrid1.Rebind();
            return;
        }

        TaldaTec.TorlaNor.Config.TorlaNorDistList dl = GetDistributionList();
        // If the id does not point to a distribution list, the page stays empty and no error is
        // shown.
        if (dl == null) return;  // no error

        txtname.Text = dl.Name;

        List<WebMail_ContactObjectList> contacts = GetMembers(dl.Members);
        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
            DistMembers, contacts, GetImpersonateParam());

        RadGrid1.Rebind();
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    protected void cmdsaveadd_Click(object sender, EventArgs e)
    {
        string name = txtname1.Text.Trim();
        string email = txtemail1.Text.Trim();

        InsertMember(name, email, null);
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string impersonateUser = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser) == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        List<WebMail_ContactObjectList> contacts = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser);
        int contactsCount = contacts.Count;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        // Server-side paging for the grid. Example: 23 members, page size 10, page index 2 gives
        // remained = 3 and tempCount = 0, so this page shows 3 rows. On index 0 or 1, remained is
        // 23 or 13, tempCount is at least 1, and the page shows a full 10 rows.
        int remained = contactsCount - pageIndex * pageSize;
        int tempCount = remained / pageSize;
        // If the page index is past the end of the list, remained is zero or negative; a negative
        // pageDataCount would throw in the List constructor, so Clear goes back to the first page.
        int pageDataCount = tempCount > 0 ? pageSize : remained;
        List<WebMail_ContactObjectList> dataSource;

        // Sorting or filtering needs the whole list, so the grid gets every member and custom
        // paging is turned off. Otherwise only the current page is copied out and VirtualItemCount
        // tells the grid how many rows there are in total.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = contactsCount;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = contacts;
        }
        else
        {
            dataSource = new List<WebMail_ContactObjectList>(pageDataCount);
            int i = 0;
            int sourceIndx = pageIndex * pageSize;

            while (i < pageDataCount)
            {
                // Each row is a new object built from Name, Email and UID, so the grid binds to
                // copies rather than the session entries.
                dataSource.Add(new WebMail_ContactObjectList(contacts[sourceIndx].Name, contacts[sourceIndx].Email, contacts[sourceIndx].UID));
                i++;
                sourceIndx++;
            }

            RadGrid1.VirtualItemCount = contactsCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = dataSource;
        }
    }

    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        // On a rebind, the session list is reloaded from the stored list first. This drops any
        // unsaved edits and sets the changed flag back to false.
        if (e.CommandName == RadGrid.RebindGridCommandName && WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(
            DistMembers, GetImpersonateParam()) != null)
        {
            // Telerik RadGrid sorting feature has bugs and we need to manually fix them.
            GetLatestMembers();
            
            RadGrid1.Rebind();
        }
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // An empty string for FilterExpression means no filter is applied.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
         (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument)) return;
        // The argument is comma-separated, so a name or email that contains a comma changes the
        // field count and the request is ignored. Update needs exactly 7 fields and Insert needs
        // exactly 4.
        if (e.Argument.StartsWith("Update,"))
        {
            ChangeMember(e.Argument);
        }
        else if (e.Argument.StartsWith("Insert,"))
        {            
            string[] parms = e.Argument.Split(',');
            if (parms != null && parms.Length == 4)
            {
                string name = parms[1];
                // The email is normalized to an empty string, but an empty uid field stays an
                // empty string, not null.
                string email = string.IsNullOrEmpty(parms[2]) ? "" : parms[2];
                string uid = parms[3];

                InsertMember(name, email, uid);
            }
        }

        // This switch runs after the prefix checks above. "Update,..." and "Insert,..." never
        // match a case here, so they fall through to default.
        switch (e.Argument)
        {
            case "Clear":
                // Clear checks the session list for null first, like the other handlers.
                List<WebMail_ContactObjectList> clearMembers = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, GetImpersonateParam());
                if (clearMembers != null)
                    clearMembers.Clear();
                RadGrid1.MasterTableView.CurrentPageIndex = 0;
                RadGrid1.Rebind();
                break;

            case "Save":    
                SaveData();            
                break;

            case "Delete":
                DeleteMember();
                break;
                
            default:
                break;
        }
    }

    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        // Only the "gd" validation group is checked, so the add-member validators on the page do
        // not block a grid edit.
        Validate("gd"); // we don't want ValidationSummary's show form this page.
        if (!IsValid)
            return;

        string impersonateUser = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser) == null)
        {
            return;
        }

        try
        {                                       
            // The same email pattern appears again in ChangeMember. IsMatch is not anchored, so
            // the value passes if any part of it looks like an address.
            Regex re = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            List<WebMail_ContactObjectList> members = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser);
            // The original key values come from the first edit item, not from e.Item, while the
            // new values are read from e.Item.
            GridItem item = this.RadGrid1.EditItems[0];
            object objname = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Name"];
            object objemail = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Email"];
            object objUID= item.OwnerTableView.DataKeyValues[item.ItemIndex]["UID"];
            string name = objname == null ? "" : objname.ToString().Trim();
            string email = objemail == null ? "" : objemail.ToString().Trim();
            string uid = objUID == null ? null : objUID.ToString();

            // find the edited item index.
            int findIndex = members.FindIndex(delegate (WebMail_ContactObjectList o) {
                string oname = string.IsNullOrEmpty(o.Name) ? "" : o.Name;
                string oemail = string.IsNullOrEmpty(o.Email) ? "" : o.Email;

                // With a UID the member is matched by UID alone. Without one it is matched by name
                // and email, both compared case-insensitively, with null treated as empty.
                if (!string.IsNullOrEmpty(uid))
                    return o.UID == uid;
                else
                    return name.Equals(oname, StringComparison.OrdinalIgnoreCase) && email.Equals(oemail, StringComparison.OrdinalIgnoreCase);
            });

            // If no matching member is found, the thrown exception is caught below and shown to
            // the user through DisplayError.
            if (findIndex < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionMemberNotFound);
            }

            GridEditFormItem edititem = e.Item as GridEditFormItem;

            // get the new item.
            Hashtable newValues = new Hashtable();
            edititem.OwnerTableView.ExtractValuesFromItem(newValues, edititem);

            string nameval = newValues["Name"] == null ? null : newValues["Name"].ToString().Trim();
            string emailval = newValues["Email"] == null ? null : newValues["Email"].ToString().Trim();

            // if modified values are invalid or unchanged, cancel the modify.            
            if (string.IsNullOrEmpty(nameval) || string.IsNullOrEmpty(emailval) || !re.IsMatch(emailval)
                 || (nameval.Equals(name, StringComparison.OrdinalIgnoreCase) && emailval.Equals(email, StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }

            // check if modify will generate a duplicate.
            if (members.Exists(delegate (WebMail_ContactObjectList o) {
                if (o != null)
                {
                    string oname = string.IsNullOrEmpty(o.Name) ? "" : o.Name;
                    string oemail = string.IsNullOrEmpty(o.Email) ? "" : o.Email;

                    return nameval.Equals(oname, StringComparison.OrdinalIgnoreCase) && emailval.Equals(oemail, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionMemberAlreadyExist);
            }

            // update the item.            
            members[findIndex] = new WebMail_ContactObjectList(nameval, emailval);

            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
                DistMembers, members, impersonateUser);

            ViewState["changed"] = true;
        }
        catch (Exception ex)
        {           
            this.RadAjaxManager1.ResponseScripts.Add(
                string.Format("DisplayError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    private void ChangeMember(string s)
    {
        string impersonateUser = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser) == null)
        {
            return;
        }

        string[] parms = s.Split(',');
        if (parms != null && parms.Length == 7)
        {
            Regex re = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            string oldname = parms[1];
            string oldemail = string.IsNullOrEmpty(parms[2]) ? "" : parms[2];
            string olduid = string.IsNullOrEmpty(parms[3]) ? "" : parms[3];
            string newname = parms[4];
            string newemail = string.IsNullOrEmpty(parms[5]) ? "" : parms[5];
            string newuid = string.IsNullOrEmpty(parms[6]) ? "" : parms[6];

            // if modified values are invalid or unchanged, cancel the modify.            
            if (string.IsNullOrEmpty(newname) || string.IsNullOrEmpty(newemail) || !re.IsMatch(newemail)
                 || (!string.IsNullOrEmpty(newuid) && newuid == olduid) || (oldname.Equals(newname, StringComparison.OrdinalIgnoreCase) && oldemail.Equals(newemail, StringComparison.OrdinalIgnoreCase)))
            {
                this.RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<WebMail_ContactObjectList> members = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser);

            // find the edited item index.
            int findIndex = members.FindIndex(delegate (WebMail_ContactObjectList o) {
                string o1name = string.IsNullOrEmpty(o.Name) ? "" : o.Name;
                string o1email = string.IsNullOrEmpty(o.Email) ? "" : o.Email;

                // With an old UID the member is matched by UID alone. Otherwise it is matched by
                // the old name and email, compared case-insensitively.
                if (!string.IsNullOrEmpty(olduid))
                    return o.UID == olduid;
                else
                    return oldname.Equals(o1name, StringComparison.OrdinalIgnoreCase) && oldemail.Equals(o1email, StringComparison.OrdinalIgnoreCase);
            });

            if (findIndex < 0)
            {             
                this.RadAjaxManager1.ResponseScripts.Add(
                    "DisplayError('" + Resources.Translation.ExceptionMemberNotFound + "');");
                return;
            }            

            // check if modify will generate a duplicate.
            if (members.Exists(delegate(WebMail_ContactObjectList o) {
                if (o != null)
                {
                    string o1name = string.IsNullOrEmpty(o.Name) ? "" : o.Name;
                    string o1email = string.IsNullOrEmpty(o.Email) ? "" : o.Email;

                    // When a new UID is given, any member that already has that UID counts as a
                    // duplicate, whatever its name or email.
                    if (!string.IsNullOrEmpty(newuid))
                        return o.UID == newuid;
                    else
                        return newname.Equals(o1name, StringComparison.OrdinalIgnoreCase) && newemail.Equals(o1email, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }))
            {              
                this.RadAjaxManager1.ResponseScripts.Add(
                    "DisplayError('" + Resources.Translation.ExceptionMemberAlreadyExist + "');");
                return;
            }

            // update the item.
            members[findIndex] = new WebMail_ContactObjectList(newname, newemail, newuid);

            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
                DistMembers, members, impersonateUser);

            ViewState["changed"] = true;

            // The client is told to leave edit mode before the grid rebinds with the updated list.
            this.RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");

            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Saving is a replace: the stored list is deleted from the folder and the directory, then a
    /// new list is built and added. If anything fails after the delete, the old list is already
    /// gone.
    /// </summary>
    private void SaveData()
    {
        if (ViewState["contactID"] == null)
        {            
            this.RadAjaxManager1.ResponseScripts.Add(
                    "DisplayError('" + Resources.Translation.ExceptionContactIdNotFound + "');");
            return;
        }

        if (!InitializeComponent()) return;  // some error happened.

        try
        {
            string impersonateUser = GetImpersonateParam();
            string contactId = ViewState["contactID"].ToString();

            // The original list is read before it is deleted, because the directory removal below
            // needs it.
            TaldaTec.TorlaNor.Config.TorlaNorDistList origDL = GetDistributionList();
            
            bool ret = this.objFolder.DeleteItem(contactId);
            if (!ret)
            {
                throw new Exception(Resources.Translation.ExceptionDistDeleteFailed);
            }

            WebMail_DistList.DeleteDistributionListInLDAP(objAccount, origDL);

            // If there is no session list, an empty member list is saved.
            List<WebMail_ContactObjectList> contacts =
                (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser) == null) ?
                new List<WebMail_ContactObjectList>() :
                WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser);

            TaldaTec.TorlaNor.Config.TorlaNorDistList newDL = WebMail_DistList.AddDistributionList(
                txtname.Text.Trim(),
                contacts,
                this.objAccount,
                this.objFolder,
                GetImpersonateParam());

            string newDLId = this.objFolder.AddItem(newDL);

            // Members are linked and the directory entry is added only after the folder returns a
            // non-empty id for the new list.
            if (!string.IsNullOrEmpty(newDLId))
            {
                WebMail_DistList.AssociateMembers(newDL, newDLId, this.objFolder);
                
                WebMail_DistList.AddDistributionListToLDAP(objAccount, newDL);
                
                this.RadAjaxManager1.ResponseScripts.Add(
                    "CloseAndRebind('navigateToInserted');");
            }
            else
            {               
                this.RadAjaxManager1.ResponseScripts.Add(
                    "DisplayError('" + Resources.Translation.ErrMsgSvrAddedFailed + "');");
                
            }
        }
        catch (Exception ex)
        {
            this.RadAjaxManager1.ResponseScripts.Add(
                string.Format("DisplayError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    private void DeleteMember()
    {
        string impersonateUser = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser) == null)
        {
            return;
        }

        int deleted = 0;
        List<WebMail_ContactObjectList> members = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser);
        // Selected rows are read through their data keys, which are resolved before anything is
        // removed, so taking members out of the list here does not change which rows are looked
        // up.
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            object objname = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Name"];
            object objemail = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Email"];
            object objUID = item.OwnerTableView.DataKeyValues[item.ItemIndex]["UID"];
            string name = objname == null ? "" : objname.ToString().Trim();
            string email = objemail == null ? "" : objemail.ToString().Trim();
            string uid = objUID == null ? null : objUID.ToString();

            int findIndex = members.FindIndex(delegate (WebMail_ContactObjectList o) {
                if (o != null)
                {
                    string oname = string.IsNullOrEmpty(o.Name) ? "" : o.Name;
                    string oemail = string.IsNullOrEmpty(o.Email) ? "" : o.Email;

                    // This branch checks the stored member's UID, not the selected row's UID. A
                    // member that has a UID is matched by UID only.
                    if (!string.IsNullOrEmpty(o.UID))
                        return o.UID == uid;
                    else
                        return name.Equals(oname, StringComparison.OrdinalIgnoreCase) && email.Equals(oemail, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            });

            if (findIndex >= 0)
            {
                members.RemoveAt(findIndex);
                deleted++;
            }
        }

        if (deleted > 0)
        {
            // If every row on the current page was removed, the grid steps back one page so it
            // does not show an empty page. Page 0 stays at 0.
            if (deleted == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }

            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
                DistMembers, members, impersonateUser);
            ViewState["changed"] = true;
            RadGrid1.Rebind();
        }
    }

    private void InsertMember(string name, string email, string uid)
    {
        string impersonateUser = GetImpersonateParam();
        List<WebMail_ContactObjectList> members = (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser) == null) ?
            (new List<WebMail_ContactObjectList>()) : WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateUser);

        // This duplicate check looks at email only, case-insensitively, for members without a UID.
        // A member that has a UID is matched only when its UID equals the new uid. When uid is
        // null, the manual add path never matches a member that has a UID.
        if (members.Exists(delegate (WebMail_ContactObjectList o) {
            if (o != null)
            {
                string oemail = string.IsNullOrEmpty(o.Email) ? "" : o.Email;

                if (!string.IsNullOrEmpty(o.UID))
                    return o.UID == uid;
                else
                    return email.Equals(oemail, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }))
        {
             this.RadAjaxManager1.ResponseScripts.Add(
                    "DisplayError('" + Resources.Translation.ExceptionMemberAlreadyExist + "');");
             return;
        }

        members.Add(new WebMail_ContactObjectList(name, email, uid));

        // A full current page means the new member goes onto the next page, so the grid moves
        // forward one page to show it.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
            RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;

        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
            DistMembers, members, impersonateUser);

        // The add form is cleared only after a successful insert. A duplicate keeps the typed
        // values so they can be corrected.
        txtname1.Text = null;
        txtemail1.Text = null;

        RadGrid1.Rebind();       
    }

    /// <summary>
    /// Returns null if there is no id or if the stored item is not a distribution list.
    /// </summary>
    private TaldaTec.TorlaNor.Config.TorlaNorDistList GetDistributionList()
    {
        if (ViewState["contactID"] == null)
        {
            return null;
        }

        //Retrieve the DL
        TaldaTec.TorlaNor.Config.TorlaNorDistList dl = this.objFolder.GetItem(
            ViewState["contactID"].ToString()) as TaldaTec.TorlaNor.Config.TorlaNorDistList;
            
        return dl;
    }

    private void GetLatestMembers()
    {
        if (ViewState["contactID"] == null)
        {
            return;
        }

        // This reloads the folder, because these fields do not survive a postback.
        if (!InitializeComponent()) return;  // some error happened.

        TaldaTec.TorlaNor.Config.TorlaNorDistList dl = GetDistributionList();
        if (dl == null) return;  // no error

        List<WebMail_ContactObjectList> contacts = GetMembers(dl.Members);
        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(
            DistMembers, contacts, GetImpersonateParam());

        ViewState["changed"] = false;
    }

    /// <summary>
    /// Turns stored contacts into grid rows, using only the first email address of each contact, or
    /// an empty string if it has none. A null collection gives an empty list.
    /// </summary>
    private List<WebMail_ContactObjectList> GetMembers(ReadOnlyCollection<TaldaTec.TorlaNor.Config.TorlaNorContactBase> members)
    {
        List<WebMail_ContactObjectList> contactObjList = new List<WebMail_ContactObjectList>();

        if (members == null) return contactObjList;

        for (int i = 0; i < members.Count; i++)
        {
            // save the entire email list.
            TaldaTec.TorlaNor.Config.TorlaNorContactBase contact = members[i]; 

            if (contact.PersonalInfo.Emails != null && contact.PersonalInfo.Emails.Count > 0)
                contactObjList.Add(new WebMail_ContactObjectList(contact.PersonalInfo.Name.NameFull, contact.PersonalInfo.Emails[0], contact.UID));
            else
                contactObjList.Add(new WebMail_ContactObjectList(contact.PersonalInfo.Name.NameFull, "", contact.UID));
        }
        return contactObjList;
    }
}
