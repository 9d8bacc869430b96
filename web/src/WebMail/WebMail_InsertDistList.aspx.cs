/*
 * Builds a new distribution list from members the user adds one at a time before saving. The
 * pending members are kept in session as a List<WebMail_ContactObjectList> under the DistMembers
 * key, with the impersonate parameter passed alongside. The list is reset to empty on the first
 * load. Button clicks, the grid's update command and AJAX requests (Insert, Update, Clear, Save,
 * Delete) each read that list, change it, store it back and rebind the grid.
 * RadGrid1_NeedDataSource then pages the list by hand. Saving resolves the account and contact
 * folder, creates the list object, adds it to the folder and associates its members. Results go
 * back to the browser as client script calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public class WebMail_InsertDistList : WebMail_Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Session key for the pending member list. Every handler passes it together with
    /// GetImpersonateParam(), so all of them read and write the same entry.
    /// </summary>
    private const string DistMembers = "DistMembers";
    /// <summary>
    /// Stays null until InitializeComponent runs, and only SaveData calls that, so other handlers
    /// must not rely on this or objFolder.
    /// </summary>
    private TorlaNorUser objAccount = null;
    private ITorlaNorFolder objFolder = null;

    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected System.Web.UI.WebControls.TextBox txtname;
    protected System.Web.UI.WebControls.RequiredFieldValidator nameRequired;
    protected System.Web.UI.WebControls.ValidationSummary vs;
    protected System.Web.UI.WebControls.TextBox txtname1;
    protected System.Web.UI.WebControls.RequiredFieldValidator name1Required;
    protected System.Web.UI.WebControls.TextBox txtemail1;
    protected System.Web.UI.WebControls.RequiredFieldValidator email1Required;
    protected System.Web.UI.WebControls.RegularExpressionValidator validateEm;
    protected System.Web.UI.WebControls.Button cmdsaveadd;
    protected System.Web.UI.WebControls.ValidationSummary vsm;
    protected Telerik.Web.UI.RadGrid RadGrid1;
    protected System.Web.UI.WebControls.Button cmdsave;
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdclr;
    protected System.Web.UI.HtmlControls.HtmlGenericControl Roll;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected Telerik.Web.UI.RadContextMenu RadContextMenu1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// A postback leaves the session list alone. The first GET replaces it with an empty list, so
    /// members from an earlier visit to the page are discarded.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            WebMail_Session.SetSessionRefType(DistMembers, new List<WebMail_ContactObjectList>(), GetImpersonateParam());
            // Translation of the grid is done once, for the current culture, on the initial
            // request.
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
        }
        
    }

    /// <summary>
    /// Resolves the current user and the contact folder whose path is stored in session under
    /// "SelectedContactFolderPath". Either lookup failing throws, otherwise it returns true, so the
    /// caller's false branch is never taken. SaveData calls this before its try block, so these
    /// exceptions are not converted into DisplayError scripts.
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(base.GetUserName());
        if (objAccount == null)
        {
            throw new System.Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, base.GetUserName()));
        }

        string impersonateParam = GetImpersonateParam();
        
        objFolder = objAccount.GetFolder<TorlaNorContactBase>(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateParam));
        if (objFolder == null)
        {
            throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateParam), base.GetUserName()));
        }
        return true;
    }

    #region Event Handler
    
    protected void cmdsave_Click(object sender, System.EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// Passes a null uid, so InsertMember's duplicate check compares only the email, ignoring case.
    /// </summary>
    protected void cmdsaveadd_Click(object sender, System.EventArgs e)
    {
        string name = txtname1.Text.Trim();
        string email = txtemail1.Text.Trim();

        InsertMember(name, email, null);
    }

    #endregion

    #region RadGrid EventHandler

    /// <summary>
    /// Supplies the grid's rows from the session list. With custom paging it copies only the slice
    /// for the current page. Example with 23 members and PageSize 10: on page index 2,
    /// remainMembers = 23 - 20 = 3, multiply = 0, so members = 3. On page index 0, remainMembers =
    /// 23, multiply = 2, so members = 10.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string impersonateParam = GetImpersonateParam();

        // No stored list (for example after session loss) shows an empty grid instead of failing.
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam) == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        List<WebMail_ContactObjectList> tmp = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam);
        int totalMembers = tmp.Count;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
        int remainMembers = totalMembers - pageIndex * pageSize;
        int multiply = remainMembers / pageSize;
        int members = multiply > 0 ? pageSize : remainMembers;

        // When a filter or sort is active, the grid needs every row so it can sort, filter and
        // page them itself, so custom paging is turned off and the whole list is bound. Otherwise
        // VirtualItemCount tells the pager the true total while only one page of rows is bound.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = totalMembers;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = tmp;
        }
        else
        {
            List<WebMail_ContactObjectList> webMail_ContactObjectLists = new List<WebMail_ContactObjectList>(members);
            for (int i = 0, index = pageIndex * pageSize; i < members; i++, index++)
            {
                // Rows are new objects carrying Name, Email and UID, so the grid binds to copies
                // rather than the session entries.
                webMail_ContactObjectLists.Add(new WebMail_ContactObjectList(tmp[index].Name, tmp[index].Email, tmp[index].UID));
            }

            RadGrid1.VirtualItemCount = totalMembers;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = webMail_ContactObjectLists;
        }
        
    }

    /// <summary>
    /// True when the master table has a non-empty filter expression or at least one sort
    /// expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    #endregion

    #region RadAjaxManager EventHandler

    /// <summary>
    /// Dispatches on the client's argument string. Null or empty arguments are ignored, and any
    /// argument not recognised below falls through without effect.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        //argument: Update,oldname,oldemail,olduid,newname,newemail,newuid
        if (e.Argument.StartsWith("Update,"))
        {
            // ChangeMember does its own splitting and checks the part count itself.
            ChangeMember(e.Argument);
        }
        else if (e.Argument.StartsWith("Insert,"))
        {
            //argument: Insert,name,email,uid
            string[] contact = e.Argument.Split(',');
            // Exactly four comma-separated parts are required. A name or email containing a comma
            // produces more parts, and the request is then silently ignored.
            if (contact != null && contact.Length == 4)
            {
                string name = contact[1];
                string email = string.IsNullOrEmpty(contact[2]) ? "" : contact[2];
                string uid = contact[3];
                InsertMember(name, email, uid);
            }
        }
        else
        {
            switch (e.Argument)
            {
                case "Clear":
                    // The list is cleared and the grid rebound, but SetSessionRefType is not
                    // called again. The cleared state therefore depends on this being the instance
                    // held in session.
                    List<WebMail_ContactObjectList> tmp = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, GetImpersonateParam());
                    tmp.Clear();
                    // Returns to the first page, since every later page is now empty.
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
                    RadGrid1.Rebind();
                    break;
                case "Save":
                    SaveData();
                    break;
                case "Delete":
                    DeleteMember();
                    break;
            }
        }
    }
    #endregion

    /// <summary>
    /// Grid edit-form path for changing a member, run under validation group "gd". Exceptions
    /// thrown inside the try are reported through the DisplayError script. e.Canceled is set before
    /// each throw so the edit form stays open.
    /// </summary>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        this.Validate("gd");

        if (!IsValid)
        {
            return;
        }

        string impersonateParam = GetImpersonateParam();
        
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam)== null)
        {
            return;
        }

        try
        {
            Regex emailReg = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            List<WebMail_ContactObjectList> oldContact = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam);
            // Only the first edit item is used, so one row is assumed to be in edit mode at a
            // time.
            GridItem parentItem = RadGrid1.EditItems[0];
            object oldname = parentItem.OwnerTableView.DataKeyValues[parentItem.ItemIndex]["Name"];
            object oldemail = parentItem.OwnerTableView.DataKeyValues[parentItem.ItemIndex]["Email"];
            object olduid = parentItem.OwnerTableView.DataKeyValues[parentItem.ItemIndex]["UID"];
            string name = (oldname == null) ? "" : oldname.ToString().Trim();
            string email = (oldemail == null) ? "" : oldemail.ToString().Trim();
            string uid = (olduid == null) ? null : olduid.ToString();
            // Finds the member being edited. A non-empty UID is matched exactly. Otherwise name
            // and email are both compared ignoring case, with null or empty values treated as "".
            int index = oldContact.FindIndex(delegate(WebMail_ContactObjectList contact)
                {
                    string oldName = string.IsNullOrEmpty(contact.Name) ? "" : contact.Name;
                    string oldEmail = string.IsNullOrEmpty(contact.Email) ? "" : contact.Email;

                    if (!string.IsNullOrEmpty(uid))
                    {
                        return contact.UID == uid;
                    }

                    return name.Equals(oldName, StringComparison.OrdinalIgnoreCase) && email.Equals(oldEmail, StringComparison.OrdinalIgnoreCase);
                }
                );
            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionMemberNotFound);
            }
            else
            {
                //update the member
                GridEditFormItem editedItem = e.Item as GridEditFormItem;
                Hashtable newValues = new Hashtable();
                editedItem.OwnerTableView.ExtractValuesFromItem(newValues, editedItem);
                string nameval = (newValues["Name"]==null)? null : newValues["Name"].ToString().Trim();
                string emailval = (newValues["Email"]==null)? null : newValues["Email"].ToString().Trim();
                
                // Returns without a message when a new value is empty, the email fails the
                // pattern, or name and email are unchanged ignoring case.
                if (string.IsNullOrEmpty(nameval) || string.IsNullOrEmpty(emailval)
                    || !emailReg.IsMatch(emailval)
                    || (nameval.Equals(name, StringComparison.OrdinalIgnoreCase)
                    && emailval.Equals(email, StringComparison.OrdinalIgnoreCase))
                    )
                {
                    //caused by fault submit
                    return;
                }

                //check new value exist
                Predicate<WebMail_ContactObjectList> hasExist = delegate(WebMail_ContactObjectList contact)
                {
                    if (contact != null)
                    {
                        string existName = string.IsNullOrEmpty(contact.Name) ? "" : contact.Name;
                        string existMail = string.IsNullOrEmpty(contact.Email) ? "" : contact.Email;
                        return nameval.Equals(existName, StringComparison.OrdinalIgnoreCase) && emailval.Equals(existMail, StringComparison.OrdinalIgnoreCase);
                    }

                    return false;
                };

                if (oldContact.Exists(hasExist))
                {
                    e.Canceled = true;
                    throw new Exception(Resources.Translation.ExceptionMemberAlreadyExist);
                }

                // The replacement is built from name and email only, so any UID the member had is
                // not carried over.
                oldContact[index] = new WebMail_ContactObjectList(nameval, emailval);
                WebMail_Session.SetSessionRefType(DistMembers, oldContact, impersonateParam);
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
        
    }

    private void ChangeMember(string s)
    {
        string impersonateParam = GetImpersonateParam();
        
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam) == null)
        {
            return;
        }

        string[] sArray = s.Split(',');
        if (sArray != null && sArray.Length == 7)
        {
            Regex emailReg = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            string oldname = sArray[1];
            string oldemail = string.IsNullOrEmpty(sArray[2]) ? "" : sArray[2];
            string olduid = string.IsNullOrEmpty(sArray[3]) ? "" : sArray[3];
            string newname = sArray[4];
            string newemail = string.IsNullOrEmpty(sArray[5]) ? "" : sArray[5];
            string newuid = string.IsNullOrEmpty(sArray[6]) ? "" : sArray[6];

            // These cases are treated as a cancelled edit, not an error: a missing or badly formed
            // new value, an unchanged non-empty UID, or an unchanged name and email.
            if (string.IsNullOrEmpty(newname) || string.IsNullOrEmpty(newemail)
                || !emailReg.IsMatch(newemail)
                || (!string.IsNullOrEmpty(newuid) && newuid == olduid)
                || (oldname.Equals(newname,StringComparison.OrdinalIgnoreCase)
                    && oldemail.Equals(newemail,StringComparison.OrdinalIgnoreCase))
                )
            {
                //equals, so cancel edit
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                return;
            }

            List<WebMail_ContactObjectList> oldContact = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam);
            // Uses the same lookup rule as the grid update: the old UID when present, otherwise
            // old name and email ignoring case.
            int index = oldContact.FindIndex(delegate(WebMail_ContactObjectList contact)
                {
                    string cname = string.IsNullOrEmpty(contact.Name) ? "" : contact.Name;
                    string cemail = string.IsNullOrEmpty(contact.Email) ? "" : contact.Email;

                    if (!string.IsNullOrEmpty(olduid))
                    {
                        return contact.UID == olduid;
                    }

                    return oldname.Equals(cname, StringComparison.OrdinalIgnoreCase) && oldemail.Equals(cemail, StringComparison.OrdinalIgnoreCase);
                }
                );
            if (index < 0)
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('"+Resources.Translation.ExceptionMemberNotFound+"');");
                return;
            }
            else
            {
                // When a new UID is given, only UIDs are compared, so the same address under a
                // different UID is accepted. Without one, name and email are both compared
                // ignoring case.
                Predicate<WebMail_ContactObjectList> hasExist = delegate(WebMail_ContactObjectList contact)
                {
                    if (contact != null)
                    {
                        string cname = string.IsNullOrEmpty(contact.Name) ? "" : contact.Name;
                        string cemail = string.IsNullOrEmpty(contact.Email) ? "" : contact.Email;

                        if (!string.IsNullOrEmpty(newuid))
                        {
                            return contact.UID == newuid;
                        }

                        return newname.Equals(cname, StringComparison.OrdinalIgnoreCase) && newemail.Equals(cemail, StringComparison.OrdinalIgnoreCase);
                    }

                    return false;
                };

                if (oldContact.Exists(hasExist))
                {
                    RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.ExceptionMemberAlreadyExist + "');");
                    return;
                }

                // Unlike the grid update, this keeps the new UID. On success the client leaves
                // edit mode and the grid is rebound.
                oldContact[index] = new WebMail_ContactObjectList(newname, newemail, newuid);
                WebMail_Session.SetSessionRefType(DistMembers, oldContact, impersonateParam);
                RadAjaxManager1.ResponseScripts.Add("CancelEditMode();");
                RadGrid1.Rebind();
            }
        }
    }
    
    /// <summary>
    /// Validation group "gu" must pass first. A missing session list saves an empty member list.
    /// </summary>
    private void SaveData()
    {
        this.Validate("gu");

        if (!IsValid)
        {
            return;
        }

        if (!InitializeComponent())
        {
            return;
        }

        string impersonateParam = GetImpersonateParam();
        List<WebMail_ContactObjectList> datalists = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam) == null ? new List<WebMail_ContactObjectList>() : WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam);
        try
        {
            // The steps run in order. The list object is built, then added to the folder. The
            // value AddItem returns is then passed to AssociateMembers, and
            // AddDistributionListToLDAP is called last. A null or empty return is treated as
            // failure and skips the later steps.
            TorlaNorDistList objDistList = WebMail_DistList.AddDistributionList(txtname.Text.Trim(), datalists, objAccount, objFolder, impersonateParam);

            string sRetVal = objFolder.AddItem(objDistList);
            if (!String.IsNullOrEmpty(sRetVal))
            {
                WebMail_DistList.AssociateMembers(objDistList, sRetVal, objFolder);
                WebMail_DistList.AddDistributionListToLDAP(objAccount, objDistList);
                // On success the client is told to close the dialog and rebind with
                // 'navigateToInserted'.
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.ErrMsgSvrAddedFailed + "');");
            }
        }
        catch (System.Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Removes each selected grid row from the session list. A row is matched by UID when it has
    /// one, otherwise by name and email ignoring case, and only the first match is removed.
    /// </summary>
    private void DeleteMember()
    {
        string impersonateParam = GetImpersonateParam();
        
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam) == null)
        {
            return;
        }

        int deletedcount = 0;
        List<WebMail_ContactObjectList> oldContact = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam);
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            object oldname = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Name"];
            object oldemail = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Email"];
            object olduid = item.OwnerTableView.DataKeyValues[item.ItemIndex]["UID"];
            string name = (oldname == null) ? "" : oldname.ToString().Trim();
            string email = (oldemail == null) ? "" : oldemail.ToString().Trim();
            string uid = (olduid == null) ? null : olduid.ToString();
            int index = oldContact.FindIndex(delegate(WebMail_ContactObjectList contact)
            {
                if (contact != null)
                {
                    string oldName = string.IsNullOrEmpty(contact.Name) ? "" : contact.Name;
                    string oldEmail = string.IsNullOrEmpty(contact.Email) ? "" : contact.Email;

                    if (!string.IsNullOrEmpty(uid))
                    {
                        return contact.UID == uid;
                    }

                    return name.Equals(oldName, StringComparison.OrdinalIgnoreCase) && email.Equals(oldEmail, StringComparison.OrdinalIgnoreCase);
                }

                return false;
            }
            );
            if (index >= 0)
            {
                oldContact.RemoveAt(index);
                deletedcount++;
            }
        }

        // Session and grid are updated only if at least one member was removed.
        if (deletedcount > 0)
        {
            // When every row shown on the page was removed, the page index steps back so the grid
            // does not land on an empty page. Example: 21 members with PageSize 10 leaves one row
            // on page index 2. Deleting it leaves 20 members and moves to index 1.
            if (deletedcount == RadGrid1.Items.Count)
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
            WebMail_Session.SetSessionRefType(DistMembers, oldContact, impersonateParam);
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Appends a member to the session list unless it duplicates one. With a UID only UIDs are
    /// compared; without one only the email is compared, ignoring case. A duplicate shows
    /// ExceptionMemberAlreadyExist and changes nothing.
    /// </summary>
    private void InsertMember(string name, string email, string uid)
    {
        string impersonateParam = GetImpersonateParam();
        // A missing session list is replaced by a new one, which the SetSessionRefType call below
        // stores.
        List<WebMail_ContactObjectList> oldContact = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam) == null ? new List<WebMail_ContactObjectList>() : WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(DistMembers, impersonateParam);

        //check Contact Duplicate
        if (oldContact.Exists(delegate(WebMail_ContactObjectList contact)
        {
            if (contact != null)
            {
                string cemail = string.IsNullOrEmpty(contact.Email) ? "" : contact.Email;

                if (!string.IsNullOrEmpty(uid))
                {
                    return contact.UID == uid;
                }

                return email.Equals(cemail, StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

            ))
        {
            RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.ExceptionMemberAlreadyExist + "');");
            return;
        }

        oldContact.Add(new WebMail_ContactObjectList(name, email, uid));

        // The new member is appended at the end. When the current page already shows PageSize
        // rows, the index moves forward one page. Example: 10 rows on page index 0 with PageSize
        // 10 moves to index 1.
        if (RadGrid1.Items.Count == RadGrid1.PageSize)
        {
            RadGrid1.MasterTableView.CurrentPageIndex++;
        }

        WebMail_Session.SetSessionRefType(DistMembers, oldContact, impersonateParam);

        // Clears the entry boxes so the next member can be typed in directly.
        txtname1.Text = null;
        txtemail1.Text = null;
        RadGrid1.Rebind();
    }
}
