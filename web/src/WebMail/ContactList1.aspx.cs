/*
 * Shows the recipients of a message kept in session and lets the user add those not yet in their
 * contacts to a chosen contact folder. On the first request, Page_Load shows any error left in
 * session, builds the contact folder tree and calls GetList. GetList filters the session list
 * "MailRecp" down to unknown recipients, stores them under TempContactList1 and rebinds the grid,
 * whose NeedDataSource handler reads that list back. Client Ajax calls then delete rows, or add
 * all or selected rows as contacts, and finish by refreshing through GetList(true) or by adding a
 * Close() client script. The account, folder and folder-name fields are filled by InitUser,
 * InitializeComponent and InitUserSession before the handlers use them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Util;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using System.Text;

public partial class WebMail_ContactList1 : WebMail_Page
{
    /// <summary>
    /// Session key for an exception stored by the previous page; Page_Load reads it, shows its
    /// message and clears it.
    /// </summary>
    private const string LastError = "LastError";
    /// <summary>
    /// Session key for the filtered recipient list behind the grid; GetList writes it, and
    /// NeedDataSource and DeleteData read it.
    /// </summary>
    private const string TempContactList1 = "TempContactList1";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            #region region for initialize the Accounts tree view
            // The label's existing text is kept and any error message is appended after it.
            string strmessage = lbl1.Text;

            string strimp = GetImpersonateParam();
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            //Print error messages from previous page
            if (WebMail_Session.GetSessionRefType<Exception>(LastError, strimp) != null)
            {
                Exception ex = WebMail_Session.GetSessionRefType<Exception>(LastError, strimp);
                if (ex != null)
                {
                    // The message is HTML-encoded because the label renders its text as markup.
                    strmessage = strmessage + "<br />" + HttpUtility.HtmlEncode(ex.Message);
                    // Clearing the entry makes the message appear only once.
                    WebMail_Session.SetSessionRefType<Exception>(LastError, null, strimp);
                    lbl1.Text = strmessage;
                }
            }
            // The && makes InitUser set objAccount before InitUserSession reads it; the tree is
            // built only when both succeed.
            if (InitUser() && InitUserSession())
            {
                WebMail_Common_Contact.GenerateTreeViewContact(objAccount, tv, objContactAll);//generate folders fro the user.
            }
            #endregion

            #region region check queue

            // false means the header labels and the recipient summary are filled as well as the
            // grid list.
            GetList(false);

            // With no recipient left to add, the splitter is hidden and the hidden field is set to
            // "yes" for the client.
            if (RadGrid1.Items.Count < 1)
            {
                resize.Value = "yes";
                RadSplitter1.Visible = false;
            }

            #endregion




        }
    }

    /// <summary>
    /// Rebuilds TempContactList1 from "MailRecp", keeping only recipients not already in the user's
    /// contacts. With bDelete true it only refreshes the grid list and leaves the labels unchanged.
    /// </summary>
    private void GetList(bool bDelete)
    {
        string imp = GetImpersonateParam();
        // Receives only the recipients that IsInContactList does not find.
        List<WebMail_ContactObjectList> MyRecp = new List<WebMail_ContactObjectList>();//list of unique recipients
        List<WebMail_ContactObjectList> RecpList1 = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>("MailRecp", imp);
        StringBuilder strbr = new StringBuilder();

        // With no session list on the first load, an empty list is stored, the splitter hidden and
        // only date and subject shown.
        if (RecpList1 == null && !bDelete)//coming from email client and no addresses
        {
            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, MyRecp, imp);
            RadSplitter1.Visible = false;
            lbl2.Text = string.Format("{0}, {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
            lbl3.Text = HttpUtility.HtmlEncode(WebMail_Session.GetSessionRefType<String>("Subject", imp));
            lbl4.Visible = false;
            return;
        }

        // InitUser runs only when objAccount is unset; if the user still cannot be loaded, the
        // grid gets an empty list.
        if (objAccount == null && !InitUser())
        {
            WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, MyRecp, imp);
            RadGrid1.Rebind();
            return;
        }

        // Reached with a null list only when bDelete is true, which then behaves as an empty list.
        if (RecpList1 == null)
            RecpList1 = new List<WebMail_ContactObjectList>();

        int i = 0;
        for (i = 0; i < RecpList1.Count; i++)
        {
            if (!WebMail_Common_Contact.IsInContactList(objAccount, RecpList1[i].Name, RecpList1[i].Email))
            {
                if (string.IsNullOrEmpty(RecpList1[i].Name))
                {
                    // A nameless recipient is stored with its address passed for both values.
                    MyRecp.Add(new WebMail_ContactObjectList(RecpList1[i].Email, RecpList1[i].Email));
                }
                else
                {
                    MyRecp.Add(RecpList1[i]);
                }
            }
            //--------copy list to a string for display and can pased to send mail ---- 
            if (!bDelete)
            {
                string strName = HttpUtility.HtmlEncode(RecpList1[i].Name);
                string strEmail = HttpUtility.HtmlEncode(RecpList1[i].Email);
                // The summary lists every recipient, including those already in contacts. The last
                // entry gets no separator, and entries at i = 4, 9, 14... end with ";<br />" so
                // the text wraps every five. With 7 entries, i = 0..3 and 5 end with "; ", i = 4
                // ends with ";<br />", and i = 6 has none.
                if (string.IsNullOrEmpty(RecpList1[i].Name) && !string.IsNullOrEmpty(RecpList1[i].Email))
                {
                    if (i == RecpList1.Count - 1)
                    {
                        strbr.Append(strEmail);
                    }
                    else
                    {
                        if (i % 5 == 4)
                        {
                            strbr.Append(strEmail + ";<br />");
                        }
                        else
                        {
                            strbr.Append(strEmail + "; ");
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(RecpList1[i].Name) && string.IsNullOrEmpty(RecpList1[i].Email))
                {
                    if (i == RecpList1.Count - 1)
                    {
                        strbr.Append(strName);
                    }
                    else
                    {
                        if (i % 5 == 4)
                        {
                            strbr.Append(strName + ";<br />");
                        }
                        else
                        {
                            strbr.Append(strName + "; ");
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(RecpList1[i].Name) && !string.IsNullOrEmpty(RecpList1[i].Email))
                {
                    if (i == RecpList1.Count - 1)
                    {
                        // The name and address are already encoded, so the angle brackets are
                        // written as entities to show literally.
                        strbr.Append(strName + " &lt;" + strEmail + "&gt;");
                    }
                    else
                    {
                        if (i % 5 == 4)
                        {
                            strbr.Append(strName + " &lt;" + strEmail + "&gt;;<br />");
                        }
                        else
                        {
                            strbr.Append(strName + " &lt;" + strEmail + "&gt;; ");
                        }
                    }
                }
            }
        }
        // Restores the grid if a hidden state was set before.
        if (!RadGrid1.Visible)
        {
            RadGrid1.Visible = true;
        }
        if (!bDelete)
        {
            #region region for contact list
            lbl2.Text = string.Format("{0}, {1}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString());
            lbl3.Text = HttpUtility.HtmlEncode(WebMail_Session.GetSessionRefType<String>("Subject", imp));
            lbl4.Text = strbr.ToString();
            #endregion
        }

        // Replaces the stored list; Rebind raises NeedDataSource, which reads it back.
        WebMail_Session.SetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, MyRecp, imp);
        RadGrid1.Rebind();
    }

    /// <summary>
    /// Binds the grid to TempContactList1, or to an empty list when none is stored. The grid stays
    /// unbound while hidden.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        string imp = GetImpersonateParam();

        if (!RadGrid1.Visible)
            return;

        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, imp) == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        List<WebMail_ContactObjectList> MyRecp = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, imp);
        int myCount = MyRecp.Count;
        for (int i = 0; i < MyRecp.Count; i++)
        {
            // Index records each item's list position; DeleteData reads it back through the row's
            // "Index" data key.
            MyRecp[i].Index = i;
        }
        RadGrid1.DataSource = MyRecp;
    }

    /// <summary>
    /// True when the master table has a filter expression, any group-by expression or any sort
    /// expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    /// <summary>
    /// Empty arguments are ignored; any argument besides the three commands only refreshes the
    /// list.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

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
                GetList(true);
                break;
        }
    }

    /// <summary>
    /// Removes the selected grid rows from the stored list by the positions saved in Index.
    /// </summary>
    private void DeleteData()
    {
        string imp = GetImpersonateParam();

        if (WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, imp) == null)
            return;
        int nCount = 0;

        List<int> MyRecpIndex = new List<int>();

        List<WebMail_ContactObjectList> MyRecp = WebMail_Session.GetSessionRefType<List<WebMail_ContactObjectList>>(WebMail_ContactList1.TempContactList1, imp);

        //Get selected indexes to remove from temp recipient list
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            // The key holds the position set by the last NeedDataSource bind, so it matches the
            // list only if the list has not changed since.
            string strIndex = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Index"].ToString();
            int nIndex = Convert.ToInt32(strIndex);
            MyRecpIndex.Add(nIndex);
        }

        //Sort ascending to make removing correctly
        MyRecpIndex.Sort();

        // Subtracting the count already removed corrects that shift. Selecting positions 1 and 3
        // removes 1, then 3 - 1 = 2, which holds the item first at 3.
        for (int i = 0; i < MyRecpIndex.Count; i++)
        {
            int nIndex = MyRecpIndex[i];

            // With nCount 0 this is the same as subtracting zero.
            if (nCount == 0)
                MyRecp.RemoveAt(nIndex);
            else
                MyRecp.RemoveAt(nIndex - nCount);
            nCount++;
        }
        // Rebinding only after a removal re-reads the list into the grid.
        if (nCount > 0)
            RadGrid1.Rebind();
    }

    /// <summary>
    /// Saves every grid row with a name as a contact in the folder selected in the tree, and also
    /// adds it to LDAP.
    /// </summary>
    private void InsertAllData()
    {
        if (!this.InitializeComponent())
        {
            return;
        }
        int nCount = 0;
        string imp = GetImpersonateParam();
        // Read once before the loop and passed to each LDAP add.
        bool bPublish = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;

        for (int i = 0; i < RadGrid1.Items.Count; i++)
        {
            GridItem item = RadGrid1.Items[i];
            TextBox txtname = item.FindControl("txtname") as TextBox;
            TextBox txtemail = item.FindControl("txtemail") as TextBox;
            // An exception on one row is swallowed, so that row goes uncounted and the loop moves
            // to the next.
            try
            {
                // Rows with no name are skipped and uncounted, so nCount then falls short of
                // Items.Count.
                if (string.IsNullOrEmpty(txtname.Text))//ignor empty names
                    continue;
                string strFullName = txtname.Text.Trim();
                string strFN = null;
                string strMN = null;
                string strLN = null;

                // The full name is split into parts, and each empty part is stored as null.
                WebMail_Common_Contact.GetNamesData(strFullName, out strFN, out strMN, out strLN);
                TorlaNorPersonName objName = new TorlaNorPersonName();
                objName.NameFull = strFullName;
                objName.NameFirst = (string.IsNullOrEmpty(strFN) ? null : strFN.Trim());
                objName.NameMiddle = (string.IsNullOrEmpty(strMN) ? null : strMN.Trim());
                objName.NameLast = (string.IsNullOrEmpty(strLN) ? null : strLN.Trim());

                //now assign emails
                TorlaNorPersonalInfoContact objPersonalContact = new TorlaNorPersonalInfoContact();
                List<string> emailAddresses = new List<string>();
                // Without an address the contact gets an empty email list.
                if (!string.IsNullOrEmpty(txtemail.Text))
                {
                    emailAddresses.Add(txtemail.Text.Trim());
                }
                objPersonalContact.Name = objName;
                objPersonalContact.Emails = emailAddresses;

                // Home and business parts are created with empty addresses.
                TorlaNorHomeInfo objHome = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress homeaddress = new TorlaNorPhysicalAddress();
                objHome.Address = homeaddress;
                TorlaNorBusinessInfo objBusiness = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress businessaddress = new TorlaNorPhysicalAddress();
                objBusiness.Address = businessaddress;
                TorlaNorContactBase objContact = WebMail_Common_Contact.AddContact(objPersonalContact, objHome, objBusiness, new List<string>());
                if (objContact != null)
                {
                    // A row counts only if the folder returns a non-empty item id; only then is it
                    // sent to LDAP.
                    string newItemId = objFolder.AddItem(objContact);
                    if (!string.IsNullOrEmpty(newItemId))
                    {
                        //Add Contact to LDAP
                        WebMail_Common_Contact.AddContactToLDAP(objAccount, objContact as TorlaNorContact, bPublish);
                        nCount++;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        // The page closes only when every row was saved. Otherwise GetList(true) rebuilds the
        // list, dropping rows that are now contacts.
        if (nCount == RadGrid1.Items.Count)
        {
            RadAjaxManager1.ResponseScripts.Add("Close();");
        }
        else
        {
            GetList(true);
        }
    }
    /// <summary>
    /// Same steps as InsertAllData but over the selected rows only, and the list is always
    /// refreshed rather than closed.
    /// </summary>
    private void InsertSelectedData()
    {
        if (!this.InitializeComponent())
        {
            return;
        }
        int nCount = 0;
        string imp = GetImpersonateParam();
        bool bPublish = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];
            TextBox txtname = item.FindControl("txtname") as TextBox;
            TextBox txtemail = item.FindControl("txtemail") as TextBox;
            try
            {
                if (string.IsNullOrEmpty(txtname.Text))//ignor empty names
                    continue;
                string strFullName = txtname.Text.Trim();
                string strFN = null;
                string strMN = null;
                string strLN = null;

                WebMail_Common_Contact.GetNamesData(strFullName, out strFN, out strMN, out strLN);
                TorlaNorPersonName objName = new TorlaNorPersonName();
                objName.NameFull = strFullName;
                objName.NameFirst = (string.IsNullOrEmpty(strFN) ? null : strFN.Trim());
                objName.NameMiddle = (string.IsNullOrEmpty(strMN) ? null : strMN.Trim());
                objName.NameLast = (string.IsNullOrEmpty(strLN) ? null : strLN.Trim());

                //now assign emails
                TorlaNorPersonalInfoContact objPersonalContact = new TorlaNorPersonalInfoContact();
                List<string> emailAddresses = new List<string>();
                if (!string.IsNullOrEmpty(txtemail.Text))
                {
                    emailAddresses.Add(txtemail.Text.Trim());
                }
                objPersonalContact.Name = objName;
                objPersonalContact.Emails = emailAddresses;

                TorlaNorHomeInfo objHome = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress homeaddress = new TorlaNorPhysicalAddress();
                objHome.Address = homeaddress;
                TorlaNorBusinessInfo objBusiness = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress businessaddress = new TorlaNorPhysicalAddress();
                objBusiness.Address = businessaddress;
                TorlaNorContactBase objContact = WebMail_Common_Contact.AddContact(objPersonalContact, objHome, objBusiness, new List<string>());
                if (objContact != null)
                {
                    string newItemId = objFolder.AddItem(objContact);
                    if (!string.IsNullOrEmpty(newItemId))
                    {
                        //Add Contact to LDAP
                        WebMail_Common_Contact.AddContactToLDAP(objAccount, objContact as TorlaNorContact, bPublish);
                        nCount++;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        GetList(true);
    }
    /// <summary>
    /// Loaded user account; GetList, InitUserSession and both insert methods need it set.
    /// </summary>
    private TaldaTec.TorlaNor.Config.TorlaNorUser objAccount = null;
    /// <summary>
    /// Target contact folder for new contacts, set by InitializeComponent.
    /// </summary>
    private TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder = null;
    /// <summary>
    /// Contact folder names used to build the tree, set by InitUserSession.
    /// </summary>
    private List<TaldaTec.TorlaNor.Config.ITorlaNorFolder> objContactAll = null;

    /// <summary>
    /// Loads the account and the folder named by the selected tree node's Value, using "Personal
    /// Address Book" when the value is empty. It throws if the user or folder cannot be found, so
    /// callers get true or an exception.
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            string strfolderName = ((tv.SelectedNode as ControlItem).Value);
            if (string.IsNullOrEmpty(strfolderName))
            {
                strfolderName = "Personal Address Book";
            }
            objFolder = objAccount.GetFolder<TorlaNorContactBase>(strfolderName);
            if (objFolder == null)
            {
                string msg = string.Format(Resources.Translation.ExceptionFolderUnableGetUser, strfolderName, GetUserName());
                throw new Exception(msg);
            }

            return true;
        }
        else
        {
            string msg = string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName());
            throw new Exception(msg);
        }
    }

    /// <summary>
    /// Loads the permanent contact folder names of objAccount, so InitUser must succeed first;
    /// returns false when none are returned.
    /// </summary>
    private bool InitUserSession()
    {
        #region this will initilaize the Account,Folder,sub folders
        objContactAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Permanent);
        if (objContactAll != null)
        {
            return true;
        }
        #endregion
        return false;
    }

    /// <summary>
    /// Reloads objAccount for the current user name and reports whether it was found.
    /// </summary>
    private bool InitUser()
    {
        #region this will initilaize the Account,Folder,sub folders
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            return true;
        }
        #endregion
        return false;
    }
}
