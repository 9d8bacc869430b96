/*
 * Shows the sender or the To, CC or BCC recipients of the mail being composed who are not yet in
 * the user's contacts, and lets the user save all or selected ones into the contact folder picked
 * in the tree. On first load the page loads the user, builds the folder tree and keeps the
 * query-string "type" in ViewState. CheckType then reads the matching session list, filters it and
 * writes the result to session under TempContactList. The grid binds only from that session list
 * through NeedDataSource, so each change writes the list first and then calls Rebind. Ajax
 * requests from the client choose delete, add all, add selected or reload, and every session
 * access is keyed also by the impersonation parameter.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.Security;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;

public partial class WebMail_ContactList : WebMail_Page
{
    /// <summary>
    /// Session key of the filtered list that GetListFrom and GetList write and that NeedDataSource
    /// and DeleteData read.
    /// </summary>
    private const string TempContactList = "TempContactList";
    /// <summary>
    /// Set by InitUser or InitializeComponent; an ASP.NET page instance lives for one request, so
    /// methods reload it when it is still null.
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Target contact folder, set by InitializeComponent before either insert method saves
    /// contacts.
    /// </summary>
    private ITorlaNorFolder objFolder;
    /// <summary>
    /// Contact folder names loaded by InitUserSession and used to build the tree.
    /// </summary>
    private List<ITorlaNorFolder> objContactAll;

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadTreeView tv;
    protected RadSlidingPane RadSlidingPane1;
    protected RadSlidingZone SlidingZone1;
    protected RadPane LeftPane;
    protected RadSplitBar Radsplitbar1;
    protected Label lblerror;
    protected RadToolBar stoolmain;
    protected Label notes;
    protected RadGrid RadGrid1;
    protected RadPane MiddlePane1;
    protected RadSplitter RadSplitter1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected RadContextMenu RadContextMenu1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; later Ajax postbacks rely on ViewState["type"] and the
        // session list instead.
        if (!IsPostBack)
        {
            string strQueryString = Request.QueryString["type"];

            // The && short-circuit matters: InitUserSession dereferences objAccount, so it may run
            // only after InitUser has loaded the account.
            if (InitUser() && InitUserSession())
            {
                WebMail_Common_Contact.GenerateTreeViewContact(objAccount, tv, objContactAll);
            }

            TransalationTool.Transalate_Grid(RadGrid1, base.GetCurrentCulture());

            // Kept in ViewState so that CheckType can still pick the list on Ajax postbacks, where
            // this block does not run.
            ViewState["type"] = strQueryString;
            // Check Type
            CheckType();
        }
    }

    /// <summary>
    /// List From Contact
    /// </summary>
    private void GetListFrom()
    {
        string strImpersonate = GetImpersonateParam();
        // The sender is a single contact object, not a list, unlike the To/CC/BCC entries.
        WebMail_ContactObjectList objContact = WebMail_Session.GetSessionRefType<WebMail_ContactObjectList>("MailFrom", strImpersonate);
        List<WebMail_ContactObjectList> list = new List<WebMail_ContactObjectList>();

        // The grid must be visible before Rebind, since NeedDataSource gives no data source while
        // it is hidden.
        if (!RadGrid1.Visible)
        {
            RadGrid1.Visible = true;
        }

        if (objContact == null)
        {
            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, list, strImpersonate);
            RadGrid1.Rebind();
        }
        else
        {
            // If the account cannot be loaded, the condition is false and the else branch stores
            // an empty list. An already known sender likewise yields an empty grid.
            if ((objAccount != null || InitUser()) && !WebMail_Common_Contact.IsInContactList(objAccount, objContact.Name, objContact.Email))
            {
                list.Add(objContact);
                WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, list, strImpersonate);
                RadGrid1.Rebind();
            }
            else
            {
                WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, list, strImpersonate);
                RadGrid1.Rebind();
            }
        }
    }

    /// <summary>
    /// List To/CC/BCC Contact
    /// </summary>
    private void GetList(List<WebMail_ContactObjectList> list)
    {
        string strImpersonate = GetImpersonateParam();
        List<WebMail_ContactObjectList> lstTemp = new List<WebMail_ContactObjectList>();
        if (!RadGrid1.Visible)
        {
            RadGrid1.Visible = true;
        }
        // A missing session list results in an empty grid rather than an error.
        if (list == null)
        {
            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, lstTemp, strImpersonate);
            RadGrid1.Rebind();
        }
        else
        {
            // Without a loadable account the known contacts cannot be checked, so an empty list is
            // stored.
            if ((objAccount == null) && !InitUser())
            {
                WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, lstTemp, strImpersonate);
                RadGrid1.Rebind();
            }
            else
            {
                // Keeps only addresses not already in the contact list. An entry with Name "" and
                // Email "a@b" becomes name "a@b", so its name box is filled; the insert methods
                // skip rows with an empty name.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!WebMail_Common_Contact.IsInContactList(objAccount, list[i].Name, list[i].Email))
                    {
                        if (string.IsNullOrEmpty(list[i].Name))
                        {
                            lstTemp.Add(new WebMail_ContactObjectList(list[i].Email, list[i].Email));
                        }
                        else
                        {
                            lstTemp.Add(list[i]);
                        }
                    }
                }
                // Replaces whatever list was stored under the key before.
                WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, lstTemp, strImpersonate);
                RadGrid1.Rebind();
            }

        }
    }

    /// <summary>
    /// Telerik raises this when the grid needs data, for instance after Rebind.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string strImpersonate = GetImpersonateParam();

        if (!RadGrid1.Visible)
        {
            return;
        }
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, strImpersonate) == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
        }
        else
        {
            List<WebMail_ContactObjectList> list = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, strImpersonate);
            int n = list.Count;
            
            // Numbers the rows 0..n-1 in their current order; DeleteData reads this Index back
            // through the grid's data keys to find each row's position in the session list.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Index = i;
            }
            RadGrid1.DataSource = list;
        }
    }

    /// <summary>
    /// True when the master table has a filter expression, any group-by expression or any sort
    /// expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return this.RadGrid1.MasterTableView.FilterExpression != "" ||
   this.RadGrid1.MasterTableView.GroupByExpressions.Count > 0 ||
   this.RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    /// <summary>
    /// The client sends one argument; any non-empty value other than the three commands reloads the
    /// list through CheckType.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Delete":
                DeleteData();
                break;
            case "AddAll":
                InsertAllData();
                break;
            case "AddSelected":
                InsertSelectedData();
                break;
            default:
                CheckType();
                break;
        }
    }

    /// <summary>
    /// Removes the selected grid rows from the session list by their Index positions.
    /// </summary>
    private void DeleteData()
    {
        string strImpersonate = GetImpersonateParam();
        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, strImpersonate) == null)
        {
            return;
        }
        else
        {
            int nCount = 0;
            List<int> list = new List<int>();
            List<WebMail_ContactObjectList> lstTemp = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(TempContactList, strImpersonate);
            for (int k = 0; k < RadGrid1.SelectedItems.Count; k++)
            {
                GridItem item = RadGrid1.SelectedItems[k];
                // Index is the data key value assigned in NeedDataSource.
                string strIndex = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
                int nSplit = Convert.ToInt32(strIndex);
                list.Add(nSplit);
            }
            // Ascending order matters because each RemoveAt shifts later items left by one, so
            // every later index is reduced by the number already removed. Selected 4 and 1 sort to
            // 1, 4: RemoveAt(1), then RemoveAt(4 - 1) = 3, which is the item originally at 4.
            list.Sort();
            for (int j = 0; j < list.Count; j++)
            {
                int intIndex = list[j];
                // With nCount at zero both branches remove the same position.
                if (nCount == 0)
                {
                    lstTemp.RemoveAt(intIndex);
                }
                else
                {
                    lstTemp.RemoveAt(intIndex - nCount);
                }
                nCount++;
            }
            // Rebinds only when at least one row was removed.
            if (nCount > 0)
            {
                RadGrid1.Rebind();
            }

        }
    }

    /// <summary>
    /// Insert All Data
    /// </summary>
    private void InsertAllData()
    {
        // InitializeComponent loads the account and the folder named by the tree's selected node,
        // falling back to "Personal Address Book" when the node value is empty. It throws, rather
        // than returning false, when the user or the folder is missing.
        if (!InitializeComponent())
        {
            return;
        }

        int nSuccess = 0;
        string strImpersonate = GetImpersonateParam();
        // The domain's publish setting is read once and passed to every LDAP add below.
        bool bPublish = ((TorlaNorSettings)objAccount.Domain.Settings).GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;

        // Walks every grid row. A skipped or failed row is not counted, which keeps the window
        // open at the end.
        for (int i = 0; i < RadGrid1.Items.Count; i++)
        {
            GridItem item = RadGrid1.Items[i];
            TextBox txtName = item.FindControl("txtname") as TextBox;
            TextBox txtEmail = item.FindControl("txtemail") as TextBox;
            // Any exception in one row is swallowed so the remaining rows are still tried; that
            // row just does not count as saved.
            try
            {
                if (string.IsNullOrEmpty(txtName.Text))
                {
                    continue;
                }

                string name = txtName.Text.Trim();

                string strFirstName = null, strMiddleName = null, strLastName = null;
                // Splits the full name into first, middle and last parts; empty parts are stored
                // as null and the others are trimmed.
                WebMail_Common_Contact.GetNamesData(name, out strFirstName, out strMiddleName, out strLastName);
                TorlaNorPersonName objName = new TorlaNorPersonName();
                objName.NameFull = name;
                objName.NameFirst = string.IsNullOrEmpty(strFirstName) ? null : strFirstName.Trim();
                objName.NameMiddle = string.IsNullOrEmpty(strMiddleName) ? null : strMiddleName.Trim();
                objName.NameLast = string.IsNullOrEmpty(strLastName) ? null : strLastName.Trim();


                TorlaNorPersonalInfoContact objInfoOne = new TorlaNorPersonalInfoContact();
                // This list receives at most one entry, the trimmed email; an empty email box
                // leaves it empty.
                List<string> objPhones = new List<string>();
                
                if (!string.IsNullOrEmpty(txtEmail.Text))
                {
                    objPhones.Add(txtEmail.Text.Trim());
                }
                objInfoOne.Name = objName;
                objInfoOne.Emails = objPhones;

                // Home and business info are attached with empty addresses.
                TorlaNorHomeInfo objInfoHome = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress objAddressHome = new TorlaNorPhysicalAddress();
                objInfoHome.Address = objAddressHome;

                TorlaNorBusinessInfo objInfoBusiness = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress objAddressBusiness = new TorlaNorPhysicalAddress();
                objInfoBusiness.Address = objAddressBusiness;

                // A null result means no contact was built, and the row is not counted.
                TorlaNorContactBase objContact = WebMail_Common_Contact.AddContact(objInfoOne, objInfoHome, objInfoBusiness, new List<string>());
                if (objContact != null)
                {
                    // AddItem returns the new item's id; an empty id is treated as a failed save.
                    string id = objFolder.AddItem(objContact);
                    if (!string.IsNullOrEmpty(id))
                    {
                        // The contact is sent to LDAP only after it was stored in the folder, and
                        // only then counted.
                        WebMail_Common_Contact.AddContactToLDAP(objAccount, objContact as TorlaNorContact, bPublish);
                        nSuccess += 1;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        // Closes only when every row was saved. With 3 rows and 2 saved, CheckType rebuilds the
        // list, filtering it against the contact list again.
        if (nSuccess == RadGrid1.Items.Count)
        {               
            // Queues a client-side script that runs in the browser after this Ajax response.
            RadAjaxManager1.ResponseScripts.Add("Close();");
        }
        else
        {
            CheckType();
        }
    }

    /// <summary>
    /// Same steps as InsertAllData but only over the selected rows, and it always reloads the list
    /// instead of closing.
    /// </summary>
    private void InsertSelectedData()
    {
        if (!InitializeComponent())
        {
            return;
        }

        int nSuccess = 0;
        string strImpersonate = GetImpersonateParam();
        bool bPublish = ((TorlaNorSettings)objAccount.Domain.Settings).GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;
        for (int i = 0; i < RadGrid1.SelectedItems.Count ; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            TextBox txtName = item.FindControl("txtname") as TextBox;
            TextBox txtEmail = item.FindControl("txtemail") as TextBox;
            try
            {
                if (string.IsNullOrEmpty(txtName.Text))
                {
                    continue;
                }

                string name = txtName.Text.Trim();

                string strFirstName = null, strMiddleName = null, strLastName = null;
                WebMail_Common_Contact.GetNamesData(name, out strFirstName, out strMiddleName, out strLastName);
                TorlaNorPersonName objName = new TorlaNorPersonName();
                objName.NameFull = name;
                objName.NameFirst = string.IsNullOrEmpty(strFirstName) ? null : strFirstName.Trim();
                objName.NameMiddle = string.IsNullOrEmpty(strMiddleName) ? null : strMiddleName.Trim();
                objName.NameLast = string.IsNullOrEmpty(strLastName) ? null : strLastName.Trim();
                

                TorlaNorPersonalInfoContact objInfoOne = new TorlaNorPersonalInfoContact();
                List<string> objPhones = new List<string>();
                if (!string.IsNullOrEmpty(txtEmail.Text))
                {
                    objPhones.Add(txtEmail.Text.Trim());
                }
                objInfoOne.Name = objName;
                objInfoOne.Emails = objPhones;

                TorlaNorHomeInfo objInfoHome = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress objAddressHome = new TorlaNorPhysicalAddress();
                objInfoHome.Address = objAddressHome;

                TorlaNorBusinessInfo objInfoBusiness = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress objAddressBusiness = new TorlaNorPhysicalAddress();
                objInfoBusiness.Address = objAddressBusiness;

                TorlaNorContactBase objContact = WebMail_Common_Contact.AddContact(objInfoOne, objInfoHome, objInfoBusiness, new List<string>());
                if (objContact != null)
                {
                    string id = objFolder.AddItem(objContact);
                    if (!string.IsNullOrEmpty(id))
                    {
                        WebMail_Common_Contact.AddContactToLDAP(objAccount, objContact as TorlaNorContact, bPublish);
                        nSuccess += 1;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        // Rebuilds the list from the session source so rows now found in the contact list drop
        // out.
        CheckType();
    }

    /// <summary>
    /// Chooses the source list from the type stored at first load.
    /// </summary>
    private void CheckType()
    {
        // Without a stored type nothing is loaded and the grid stays as it is.
        if (ViewState["type"] == null)
        {
            return;
        }

        // "from" uses the single sender; "to", "cc" and "bcc" use their session lists. Any other
        // value leaves the grid unchanged.
        switch (ViewState["type"].ToString())
        {
            case "from":
                GetListFrom();
                break;
            case "to":
                GetList(WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>("MailTo", GetImpersonateParam()));
                break;
            case "cc":
                GetList(WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>("MailCC", GetImpersonateParam()));
                break;
            case "bcc":
                GetList(WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>("MailBCC", GetImpersonateParam()));
                break;
            default:
                break;
        }
    }

    #region Private Functions
    /// <summary>
    /// Initialize Components
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
                string name = tv.SelectedNode.Value;
                if (string.IsNullOrEmpty(name))
                {
                    name = "Personal Address Book";
                }
                objFolder = objAccount.GetFolder<TorlaNorContactBase>(name);
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, name, GetUserName()));
            }
            return true;
        }
        else
        {
            throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
        }
    }

    /// <summary>
    /// 
    /// Init FolderList
    /// 
    /// </summary>
    /// <returns>True/False</returns>
    private bool InitUserSession()
    {
            // Loads contact folder names of both permanency types. It needs objAccount already
            // loaded, and a null result makes this return false.
            objContactAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
        if (objContactAll != null)
        {
            return true;
        }
        else
        {            
            return false;
        }
    }

    /// <summary>
    /// 
    /// Init User Account
    /// 
    /// </summary>
    /// <returns>True/False</returns>
    private bool InitUser()
    {
        // Looks up the account of the current user name; false when no such user exists.
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    #endregion
}
