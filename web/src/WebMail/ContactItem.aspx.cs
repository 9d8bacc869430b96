/*
 * Backs a page for viewing, adding and editing one contact in the user's contact folder, including
 * a grid of its email addresses. On first load with an "id" query value, the contact is read from
 * the folder and copied into the form fields, the Display As combo and a per-user session list of
 * emails. The grid's insert, update and delete handlers change only that session list, and
 * NeedDataSource pages it for display. An Ajax "Save" request rebuilds contact objects from the
 * form and the session list, then adds a new contact or edits the existing one, chosen by whether
 * a contact id is in ViewState. InitializeComponent must run before anything touches the folder,
 * because objAccount and objFolder are set on each request and start out null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

using Resources;
using WebAdmin;
using WebMail;

using System.Web.UI.HtmlControls;


public partial class WebMail_ContactItem : WebMail_Page
{
    /// <summary>
    /// Session key for the working list of email addresses; every read and write also passes
    /// GetImpersonateParam(), so each login keeps its own list.
    /// </summary>
    private const string ContactEmails = "ContactEmails";

    /// <summary>
    /// Set only by InitializeComponent on the current request; page instance fields do not survive
    /// postbacks, so every handler that reads the folder calls InitializeComponent first.
    /// </summary>
    private TorlaNorUser objAccount;
    private ITorlaNorFolder objFolder;


    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Runs only on the first request; postbacks depend on the contact id in ViewState and the
        // email list in session.
        if (!IsPostBack)
        {
            // An id in the query string means edit mode, and no id means a new contact.
            string contactID = Request.QueryString["id"];
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            if (!string.IsNullOrEmpty(contactID))
            {
                // This ViewState value makes SaveData choose EditContact over AddContact, and
                // makes the grid's rebind command reload emails from the store.
                ViewState["contactID"] = contactID;
                // InitializeComponent either returns true or throws, so a missing user or folder
                // reaches the caller as an exception, not through this branch.
                if (!InitializeComponent())
                {
                    return;
                }
                DisplayContact(contactID);
            }
            else
            {
                // Resets the session list to empty so a new contact does not start with addresses
                // left over from an earlier contact.
                WebMail_Session.SetSessionRefType(ContactEmails, new List<string>(), GetImpersonateParam());
                // list countries will be display on combobox
                WebMail_Common_Contact.LoadCountry(cbCountry, "");
                WebMail_Common_Contact.LoadCountry(cbCountryBusiness, "");
            }
        }        
    }

    #region Helper Function

    /// <summary>
    /// Looks up the account by GetUserName(), then the contact folder by the uid from
    /// GetContactFolder(true). It throws with a translated message naming the folder uid or user
    /// when either lookup returns null, and returns true otherwise.
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());

        if (objAccount != null)
        {
            string loginUserName = GetImpersonateParam();

            string objFolderUID = GetContactFolder(true);

            objFolder = objAccount.GetFolder<TorlaNorContactBase>(objFolderUID);
            if (objFolder == null)
            {
                throw new Exception(string.Format(Translation.ExceptionFolderUnableGetUser, objFolderUID, GetUserName()));
            }
            return true;
        }
        throw new Exception(string.Format(Translation.ExceptionUserNotExistInSystem, GetUserName()));
    }

    /// <summary>
    /// Fills the whole form from the stored contact. If the id is empty or no contact is found, it
    /// returns silently and leaves the form blank. The grid is filled last, through SetEmails, once
    /// the session list holds the contact's addresses.
    /// </summary>
    private void DisplayContact(string contactID)
    {
        if (string.IsNullOrEmpty(contactID))
        {
            return;
        }

        // get Contact object
        TorlaNorContactBase objContact = GetContact(contactID);
        if (objContact == null)
        {
            return;
        }

        // save to hidden field
        HiddenID.Value = objContact.UID;
        
        // display categories
        WebMail_Common_Contact.displayCategories(objContact.Categories, chkistCategory);

        // display personal info
        SetPersonalInfoContact(objContact.PersonalInfo);

        // display home info
        SetHomeInfo(objContact.HomeInfo);

        // display business info
        SetBusinessInfo(objContact.BusinessInfo);

        // display Display As combobox
        SetDisplayAs(objContact);

        // display email on grid
        SetEmails(objContact);
    }

    /// <summary>
    /// Copies personal details into the form. The full name goes to a visible text box, and the
    /// name parts go to hidden fields that AddContact and EditContact read back. If Name is null,
    /// the name fields keep their current values.
    /// </summary>
    private void SetPersonalInfoContact(TorlaNorPersonalInfoContact torlaNorPersonalInfoContact)
    {
        if (torlaNorPersonalInfoContact == null)
        {
            return;
        }

        // personal info
        txtimaddress.Text = torlaNorPersonalInfoContact.IMAddress;
        txtmobile.Text = torlaNorPersonalInfoContact.Mobile;
        txtphoneother.Text = torlaNorPersonalInfoContact.OtherPhone;
        txtnotes.Text = torlaNorPersonalInfoContact.Notes;

        // personal info name
        if (torlaNorPersonalInfoContact.Name == null)
        {
            // With no Name object, the full name and hidden name parts are not overwritten.
            return;
        }
        txtfullname.Text = torlaNorPersonalInfoContact.Name.NameFull;
        HiddenNameFirst.Value = torlaNorPersonalInfoContact.Name.NameFirst;
        HiddenNameMiddle.Value = torlaNorPersonalInfoContact.Name.NameMiddle;
        HiddenNameLast.Value = torlaNorPersonalInfoContact.Name.NameLast;
        HiddenNameSuffix.Value = torlaNorPersonalInfoContact.Name.NameSuffix;
        HiddenNameTitle.Value = torlaNorPersonalInfoContact.Name.NameTitle;
    }

    /// <summary>
    /// Every path through this method loads the country combo, with an empty selection when the
    /// home info or its address is missing, so the combo is never left without items.
    /// </summary>
    private void SetHomeInfo(TorlaNorHomeInfo torlaNorHomeInfo)
    {
        if (torlaNorHomeInfo == null)
        {
            WebMail_Common_Contact.LoadCountry(cbCountry, "");
            return;
        }
        
        txtphonehome.Text = torlaNorHomeInfo.Phone;
        txtfaxhome.Text = torlaNorHomeInfo.Fax;
        txtwebsitepersonal.Text = torlaNorHomeInfo.Website;

        if (torlaNorHomeInfo.Address == null)
        {
            WebMail_Common_Contact.LoadCountry(cbCountry, "");
            return;
        }
        txtstreet.Text = torlaNorHomeInfo.Address.Street;
        txtcity.Text = torlaNorHomeInfo.Address.City;
        txtstate.Text = torlaNorHomeInfo.Address.State;
        txtpostalcode.Text = torlaNorHomeInfo.Address.PostalCode;

        // Selects the stored country in the combo; the combo's SelectedValue is what gets saved
        // later.
        WebMail_Common_Contact.LoadCountry(cbCountry, torlaNorHomeInfo.Address.Country);
    }

    /// <summary>
    /// Works like SetHomeInfo for the business block: every path loads cbCountryBusiness, and text
    /// fields are set only for the parts that exist.
    /// </summary>
    private void SetBusinessInfo(TorlaNorBusinessInfo torlaNorBusinessInfo)
    {
        if (torlaNorBusinessInfo == null)
        {
            WebMail_Common_Contact.LoadCountry(cbCountryBusiness, "");
            return;
        }

        txtjobtitle.Text = torlaNorBusinessInfo.JobTitle;
        txtdept.Text = torlaNorBusinessInfo.Department;
        txtoffice.Text = torlaNorBusinessInfo.Office;
        txtcompany.Text = torlaNorBusinessInfo.Company;
        txtphoneoffice.Text = torlaNorBusinessInfo.Phone;
        txtfaxoffice.Text = torlaNorBusinessInfo.Fax;
        txtpager.Text = torlaNorBusinessInfo.Pager;
        txtwebsitebusiness.Text = torlaNorBusinessInfo.Website;

        if (torlaNorBusinessInfo.Address == null)
        {
            WebMail_Common_Contact.LoadCountry(cbCountryBusiness, "");
            return;
        }
        txtstreetbusiness.Text = torlaNorBusinessInfo.Address.Street;
        txtcitybusiness.Text = torlaNorBusinessInfo.Address.City;
        txtstatebusiness.Text = torlaNorBusinessInfo.Address.State;
        txtpostalcodebusiness.Text = torlaNorBusinessInfo.Address.PostalCode;

        WebMail_Common_Contact.LoadCountry(cbCountryBusiness, torlaNorBusinessInfo.Address.Country);
    }

    /// <summary>
    /// Rebuilds the Display As choices from the contact's name and company, then selects the one
    /// that equals the stored DisplayAs. For last "L", first "F", middle "M", item 0 is "L, F M"
    /// and item 1 is "F M L". Empty parts are skipped along with their separators, so with only
    /// first "F" both items become "F".
    /// </summary>
    private void SetDisplayAs(TorlaNorContactBase objContact)
    {
        if (objContact == null)
        {
            return;
        }

        // Cleared first, so if PersonalInfo or Name is null the combo ends up empty.
        cbDisplayAs.Items.Clear();

        // create the display as information
        // 0: last name, first name, middle
        // 1: first name, middle, last name
        // 2: company
        // 3: last name, first name, middle (company)
        // 4: company (last name, first name, middle)
        string bestDisplayAs = null;
        string alternativeDisplayAs = null;
        
        // Without a Name object no items are added at all, and any stored DisplayAs is not shown.
        if (objContact.PersonalInfo != null && objContact.PersonalInfo.Name != null)
        {
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameLast))
            {
                bestDisplayAs = objContact.PersonalInfo.Name.NameLast;
            }
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameFirst))
            {
                if (string.IsNullOrEmpty(bestDisplayAs))
                {
                    bestDisplayAs = objContact.PersonalInfo.Name.NameFirst;
                }
                else
                {
                    bestDisplayAs = bestDisplayAs + ", " + objContact.PersonalInfo.Name.NameFirst;
                }
            }
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameMiddle))
            {
                if (string.IsNullOrEmpty(bestDisplayAs))
                {
                    bestDisplayAs = objContact.PersonalInfo.Name.NameMiddle;
                }
                else
                {
                    bestDisplayAs = bestDisplayAs + " " + objContact.PersonalInfo.Name.NameMiddle;
                }
            }
            
            // construct alternative display as
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameFirst))
            {
                alternativeDisplayAs = objContact.PersonalInfo.Name.NameFirst;
            }
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameMiddle))
            {
                if (string.IsNullOrEmpty(alternativeDisplayAs))
                {
                    alternativeDisplayAs = objContact.PersonalInfo.Name.NameMiddle;
                }
                else
                {
                    alternativeDisplayAs = alternativeDisplayAs + " " + objContact.PersonalInfo.Name.NameMiddle;
                }
            }
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameLast))
            {
                if (string.IsNullOrEmpty(alternativeDisplayAs))
                {
                    alternativeDisplayAs = objContact.PersonalInfo.Name.NameLast;
                }
                else
                {
                    alternativeDisplayAs = alternativeDisplayAs + " " + objContact.PersonalInfo.Name.NameLast;
                }
            }

            // Each candidate is compared to the stored value with ordinary case-sensitive string
            // equality. needToSelectmain records whether any candidate matched.
            string contactDisplayAs = objContact.PersonalInfo.DisplayAs;
            bool needToSelectmain = false;

            // add the display as information
            RadComboBoxItem displayAs0 = new  RadComboBoxItem();
            displayAs0.Text = bestDisplayAs;
            // A null candidate can match a null stored DisplayAs here, since == on two null
            // strings is true.
            if (contactDisplayAs == displayAs0.Text)
            {
                displayAs0.Selected = true;
                needToSelectmain = true;
            }

            cbDisplayAs.Items.Add(displayAs0);


            RadComboBoxItem displayAs1 = new RadComboBoxItem();
            displayAs1.Text = alternativeDisplayAs;
            if (contactDisplayAs == displayAs1.Text)
            {
                displayAs1.Selected = true;
                needToSelectmain = true;
            }
            
            cbDisplayAs.Items.Add(displayAs1);
            
            // With no business info, only the two name items are added, and control falls through
            // to the check at the end.
            if (objContact.BusinessInfo != null)
            {       
                // With business info but an empty company, the company-based items are skipped.
                // The return below bypasses the final block, which is why the same custom-value
                // step is repeated here.
                if (string.IsNullOrEmpty(objContact.BusinessInfo.Company))
                {
                    // A stored DisplayAs that matched none of the candidates is added as its own
                    // selected item, so saving without touching the combo keeps it.
                    if (!needToSelectmain && !string.IsNullOrEmpty(contactDisplayAs))
                    {
                        RadComboBoxItem displayAsNew;
                        displayAsNew = new RadComboBoxItem();
                        displayAsNew.Text = contactDisplayAs;
                        displayAsNew.Selected = true;
                        cbDisplayAs.Items.Add(displayAsNew);
                    }
                    
                    return;
                }
              
                RadComboBoxItem displayAs2 = new RadComboBoxItem();
                displayAs2.Text = objContact.BusinessInfo.Company;
                if (contactDisplayAs == displayAs2.Text)
                {
                    displayAs2.Selected = true;
                    needToSelectmain = true;
                }
                cbDisplayAs.Items.Add(displayAs2);

                RadComboBoxItem displayAs3 = new RadComboBoxItem();

                // Unlike items 0 and 1, this item joins the raw name parts without skipping empty
                // ones. For last "", first "F", middle "" and company "C" it becomes ", F  (C)",
                // which only matches a stored value built the same way.
                displayAs3.Text = objContact.PersonalInfo.Name.NameLast + ", " + objContact.PersonalInfo.Name.NameFirst + " "
                    + objContact.PersonalInfo.Name.NameMiddle + " (" + objContact.BusinessInfo.Company + ")";
                if (contactDisplayAs == displayAs3.Text)
                {
                    displayAs3.Selected = true;
                    needToSelectmain = true;
                }
                cbDisplayAs.Items.Add(displayAs3);


                RadComboBoxItem displayAs4 = new RadComboBoxItem();

                // This is the company-first form of item 3 and uses the same unfiltered name
                // parts.
                displayAs4.Text = objContact.BusinessInfo.Company + " (" +
                    objContact.PersonalInfo.Name.NameLast + ", " + objContact.PersonalInfo.Name.NameFirst + " "
                    + objContact.PersonalInfo.Name.NameMiddle + ")";
                if (contactDisplayAs == displayAs4.Text)
                {
                    displayAs4.Selected = true;
                    needToSelectmain = true;
                }
                cbDisplayAs.Items.Add(displayAs4);
            }
            
            // Runs when business info is null or a company is present. It keeps a stored value
            // that matched none of the generated items.
            if (!needToSelectmain && !string.IsNullOrEmpty(contactDisplayAs))
            {
                RadComboBoxItem displayAsNew;
                displayAsNew = new RadComboBoxItem();
                displayAsNew.Text = contactDisplayAs;
                displayAsNew.Selected = true;
                cbDisplayAs.Items.Add(displayAsNew);
            }
        }
    }

    /// <summary>
    /// Loads the contact's addresses into the session list and rebinds the grid. The list is reset
    /// to empty first, so a null contact, PersonalInfo or Emails leaves the grid empty and not
    /// showing the previous contact's addresses.
    /// </summary>
    private void SetEmails(TorlaNorContactBase objContact)
    {
        string loginUserName = GetImpersonateParam();

        WebMail_Session.SetSessionRefType(ContactEmails, new List<string>(), loginUserName);
        
        if (objContact == null)
        {
            return;
        }

        if (objContact.PersonalInfo == null)
        {
            return;
        }

        if (objContact.PersonalInfo.Emails == null)
        {
            return;
        }

        List<string> emails = new List<string>(objContact.PersonalInfo.Emails.Count);
        // to prevent the deletion of the original list when editting
        // remember to copy items not just the reference
        // i.e: emails.AddRange(objContact.PersonalInfo.Emails)
        // not emails = objContact.PersonalInfo.Emails;
        emails.AddRange(objContact.PersonalInfo.Emails);
        
        // Stores the copy under the per-login key; grid edits then change only this copy until
        // Save.
        WebMail_Session.SetSessionRefType(ContactEmails, emails, loginUserName);
        
        // Rebind makes the grid raise NeedDataSource, which reads the list just stored.
        RadGrid1.Rebind();
    }

    /// <summary>
    /// Needs objFolder, so InitializeComponent must have run on this request. Returns null for an
    /// empty id, an unknown id, or an item that is not a TorlaNorContactBase.
    /// </summary>
    private TorlaNorContactBase GetContact(string contactID)
    {
        if (string.IsNullOrEmpty(contactID))
        {
            return null;
        }

        // get contact by id
        TorlaNorContactBase objContact = objFolder.GetItem(contactID) as TorlaNorContactBase;
        if (objContact == null)
        {
            return null;
        }
                
        return objContact;
    }
    #endregion

    #region RadAjaxManager
    /// <summary>
    /// Handles the AjaxRequest event of the RadAjaxManager1 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.AjaxRequestEventArgs"/> instance containing the event data.</param>
    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // Arguments come from client-side Ajax calls. "Save" persists the form and "Delete"
        // removes the selected grid addresses from the session list; any other value does nothing.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        switch (e.Argument)
        {
            case "Save":
                SaveData();
                break;
            case "Delete":
                DeleteContactEmails();
                break;
        }

    }
    #endregion

    #region RadGrid
    /// <summary>
    /// Handles the NeedDataSource event of the RadGrid1 control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridNeedDataSourceEventArgs"/> instance containing the event data.</param>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Binds the grid from the session email list, wrapping each string in
        // WebAdmin_StringWrapper so that StringValue serves as the grid's field and data key.
        string loginUserName = GetImpersonateParam();        
        // make sure the emails is not null
        if (WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }

        List<string> emails = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);
        
        // get the full list
        int rowCount = emails.Count;
        
        // get the current page index
        int currentPageIndex = RadGrid1.CurrentPageIndex;

        // get the page size
        int display = RadGrid1.PageSize;
      
        // this will calculate the last page
        int remain = rowCount - currentPageIndex * display;
        // Works out the row count of the current page. For 23 addresses, page size 10 and page
        // index 1, remain is 13, div is 1 and pageSize is 10. At page index 2, remain is 3, div is
        // 0 and pageSize is 3.
        int div = remain / display;
        int pageSize = (div > 0) ? display : remain;
        
        List<WebAdmin_StringWrapper> view;
        // When a filter or sort is active, the whole list is bound so the grid can filter and sort
        // every row. Otherwise only the current page's slice is built, starting at
        // currentPageIndex * PageSize.
        if (ShouldApplySortFilterOrGroup())
        {
            view = new List<WebAdmin_StringWrapper>(rowCount);
            for (int i = 0; i < emails.Count; i++)
            {
                view.Add(new WebAdmin_StringWrapper(emails[i]));
            }
            // VirtualItemCount gives the pager the full count even when only one page of rows is
            // bound.
            RadGrid1.VirtualItemCount = rowCount;
            RadGrid1.DataSource = view;
        }
        else
        {    
            view = new List<WebAdmin_StringWrapper>(pageSize);
            for (int j = 0, i = currentPageIndex * display; j < pageSize; j++, i++)
            {
                view.Add(new WebAdmin_StringWrapper(emails[i]));
            }
            RadGrid1.VirtualItemCount = rowCount;
            RadGrid1.DataSource = view;
        }
    }


    /// <summary>
    /// Handles the ItemCommand event of the RadGrid1 control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridCommandEventArgs"/> instance containing the event data.</param>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        // Only the grid's rebind command is handled. For an existing contact, it reloads the
        // addresses from the stored contact, which replaces any unsaved grid edits in the session
        // list.
        if (e.CommandName != RadGrid.RebindGridCommandName)
        {
            return;
        }

        if (ViewState["contactID"] == null)
        {
            return;
        }

        GetLatestContactEmails();

        RadGrid1.Rebind();
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // Checks only the filter expression and sort expressions; grouping is not looked at.
        return RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    
    /// <summary>
    /// Handles the InsertCommand event of the RadGrid1 control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridCommandEventArgs"/> instance containing the event data.</param>
    protected void RadGrid1_InsertCommand(object source, GridCommandEventArgs e)
    {
        // validate server side
        Page.Validate("gd");
        // Server-side check of validation group "gd"; if it fails, nothing is added and no message
        // is sent.
        if (!IsValid)
        {
            return;
        }

        try
        {
            string loginUserName = GetImpersonateParam();

            // Case-insensitive match: a local part from the listed characters, "@", a domain of
            // letters, digits, dots and hyphens, then a final dot and two to four letters.
            const string pattern = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline |
                                RegexOptions.IgnorePatternWhitespace | RegexOptions.Compiled);
            
            // make sure the emails is not null
            List<string> emails = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null ?
                new List<string>() : WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);
            GridEditFormItem item = e.Item as GridEditFormItem;
            
            Hashtable newValues = new Hashtable();
            item.OwnerTableView.ExtractValuesFromItem(newValues, item);
            
            string email = newValues["StringValue"] == null ? null : newValues["StringValue"].ToString();
            // An empty or non-matching address returns without adding anything and without an
            // error message.
            if (string.IsNullOrEmpty(email) || !r.IsMatch(email))
            {
                return;
            }
            
            // Duplicates are found with a case-insensitive comparison. The thrown exception is
            // caught below and shown through DisplayError, and Canceled keeps the insert form
            // open.
            if (emails.Exists(delegate(string em)
            {
                return (em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase));
            }))
            {
                e.Canceled = true;
                throw new Exception(Translation.ExceptionEmailAddressAlredayExist);
            }
            // New addresses go to the end of the list.
            emails.Add(email);

            // When the current page already shows PageSize rows, the grid moves one page forward.
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
            }

            // Stores the list under the per-login key; this matters mainly when the list was newly
            // created above.
            WebMail_Session.SetSessionRefType(ContactEmails, emails, loginUserName);

        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");", WebAdmin_Utility
                                                                                            .FormatMessage(ex.Message)));
        }
    }
    

    /// <summary>
    /// Handles the UpdateCommand event of the RadGrid1 control.
    /// </summary>
    /// <param name="source">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridCommandEventArgs"/> instance containing the event data.</param>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        // validate server side
        Page.Validate("gd");
        // The same validation group as insert; a failed check leaves the list unchanged.
        if (!IsValid)
        {
            return;
        }

        string loginUserName = GetImpersonateParam();

        // make sure the emails is not null
        if (WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null)
        {
            return;
        }
        
        try
        {
            const string pattern = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline |
                                RegexOptions.IgnorePatternWhitespace | RegexOptions.Compiled);
            List<string> emails = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);
            
            // The old address comes from the data key of the first row in edit mode, and is then
            // located in the session list by exact, case-sensitive IndexOf.
            GridItem editItem = RadGrid1.EditItems[0];
            string oldEmail = editItem.OwnerTableView.DataKeyValues[editItem.ItemIndex]["StringValue"]
                .ToString();
            int index = emails.IndexOf(oldEmail);
            // If the old value is no longer in the list, the update is cancelled and an error is
            // shown through the catch block.
            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Translation.ExceptionEmailAddressNotFound);
            }
           
            GridEditFormItem item = e.Item as GridEditFormItem;

            Hashtable newValues = new Hashtable();
            item.OwnerTableView.ExtractValuesFromItem(newValues, item);
            
            string email = newValues["StringValue"] == null ? null : newValues["StringValue"].ToString();
            // Returns with no change when the new value is empty, does not match the pattern, or
            // equals the old one ignoring case. A change of letter case alone is therefore not
            // saved.
            if (string.IsNullOrEmpty(email) || !r.IsMatch(email) || email.Equals(oldEmail, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            
            // The new value is checked against every address with a case-insensitive comparison,
            // so it cannot duplicate another entry.
            if (emails.Exists(delegate(string em)
            {
                return (em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase));
            }))
            {
                e.Canceled = true;
                throw new Exception(Translation.ExceptionEmailAddressAlredayExist);
            }
            
            // Replaced in place, so the address keeps its position in the list.
            emails[index] = email;

            WebMail_Session.SetSessionRefType(ContactEmails, emails, loginUserName);
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");", WebAdmin_Utility
                                                                                            .FormatMessage(ex.Message)));

        }
    }
    #endregion

    #region Save data
    /// <summary>
    /// Re-runs InitializeComponent because objAccount and objFolder are not kept from earlier
    /// requests. The ViewState contact id then picks add or edit.
    /// </summary>
    private void SaveData()
    {
        if (!InitializeComponent())
        {
            return;
        }

        if (ViewState["contactID"] == null)
        {
            AddContact();
        }
        else
        {
            EditContact();        
        }

    }

    #region Add Contact
    /// <summary>
    /// Builds name, personal, home and business objects from trimmed form values, creates the
    /// contact through WebMail_Common_Contact.AddContact, and stores it in the folder. On success
    /// it publishes the contact to LDAP and tells the client to close and rebind.
    /// </summary>
    private void AddContact()
    {
        try
        {
            string loginUserName = GetImpersonateParam();

            // new personal name object
            TorlaNorPersonName name = new TorlaNorPersonName();
            name.NameFull = txtfullname.Text.Trim();
            name.NameFirst = HiddenNameFirst.Value.Trim();
            name.NameMiddle = HiddenNameMiddle.Value.Trim();
            name.NameLast = HiddenNameLast.Value.Trim();
            name.NameSuffix = HiddenNameSuffix.Value.Trim();
            name.NameTitle = HiddenNameTitle.Value.Trim();

            // new Personal info object
            TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
            personalInfo.IMAddress = txtimaddress.Text.Trim();
            personalInfo.Mobile = txtmobile.Text.Trim();
            personalInfo.OtherPhone = txtphoneother.Text.Trim();
            personalInfo.Notes = txtnotes.Text.Trim();
            // Takes the combo's text, so a value typed by hand is saved as well as one picked from
            // the list.
            personalInfo.DisplayAs = cbDisplayAs.Text.Trim();

            List<string> emails = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null ?
                        new List<string>() : WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);

            personalInfo.Name = name;
            // Uses the session list object itself as the contact's email list; it is not copied.
            personalInfo.Emails = emails;

            List<string> tempCate;
            // An empty category list is passed to the helper.
            tempCate = new List<string>();

            // new Home info object
            TorlaNorHomeInfo home = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress addressHome = new TorlaNorPhysicalAddress();
            addressHome.Street = txtstreet.Text.Trim();
            addressHome.City = txtcity.Text.Trim();
            addressHome.State = txtstate.Text.Trim();
            addressHome.PostalCode = txtpostalcode.Text.Trim();
            addressHome.Country = cbCountry.SelectedValue;
            home.Address = addressHome;
            home.Phone = txtphonehome.Text.Trim();
            home.Fax = txtfaxhome.Text.Trim();
            home.Website = txtwebsitepersonal.Text.Trim();

            // new Business info object
            TorlaNorBusinessInfo business = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress addressBusiness = new TorlaNorPhysicalAddress();
            addressBusiness.Street = txtstreetbusiness.Text.Trim();
            addressBusiness.City = txtcitybusiness.Text.Trim();
            addressBusiness.State = txtstatebusiness.Text.Trim();
            addressBusiness.PostalCode = txtpostalcodebusiness.Text.Trim();
            addressBusiness.Country = cbCountryBusiness.SelectedValue;
            business.Address = addressBusiness;
            business.JobTitle = txtjobtitle.Text.Trim();
            business.Department = txtdept.Text.Trim();
            business.Office = txtoffice.Text.Trim();
            business.Company = txtcompany.Text.Trim();
            business.Phone = txtphoneoffice.Text.Trim();
            business.Fax = txtfaxoffice.Text.Trim();
            business.Pager = txtpager.Text.Trim();
            business.Website = txtwebsitebusiness.Text.Trim();


            // A null result means the helper could not build the contact, and an error message is
            // returned to the client.
            TorlaNorContactBase item = WebMail_Common_Contact.AddContact(personalInfo, home,
                business, tempCate);
            // if null
            if (item == null)
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Translation.ErrMsgSvrAddedFailed + "');");
                return;
            }

            // An empty or null id from AddItem counts as failure.
            string id = objFolder.AddItem(item);
            // The domain setting is read before checking the result, and its value is passed to
            // the LDAP publish call.
            bool ldapServerPublishPersonalAddressBook = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;

            if (!String.IsNullOrEmpty(id))
            {
                WebMail_Common_Contact.AddContactToLDAP(objAccount, item as TorlaNorContact, ldapServerPublishPersonalAddressBook);
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Translation.ErrMsgSvrAddedFailed + "');");
            }
            
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");", WebAdmin_Utility
                                                                                            .FormatMessage(ex.Message)));
        }
    }
    #endregion

    #region Edit Contact
    /// <summary>
    /// Saves changes in two steps. First WebMail_Common_Contact.EditContact updates the loaded
    /// contact object, then objFolder.ChangeAttribute writes the named attributes for this one UID.
    /// LDAP is updated and the client is told to close only when both steps return true.
    /// </summary>
    private void EditContact()
    {
        if (ViewState["contactID"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Translation.ExceptionContactIdNotFound + "');");
            return;
        }

        try
        {
            string loginUserName = GetImpersonateParam();

            List<string> selectedUIDs = new List<string>();
            NameValueCollection newAttribute = new NameValueCollection();

            string contactID = ViewState["contactID"].ToString();
            
            TorlaNorContactBase objContact = GetContact(contactID);
            // If the contact can no longer be loaded, it returns without sending any message.
            if (objContact == null)
            {
                return;
            }
            selectedUIDs.Add(contactID);

            // new personal name object
            TorlaNorPersonName name = new TorlaNorPersonName();
            name.NameFull = txtfullname.Text.Trim();
            name.NameFirst = HiddenNameFirst.Value.Trim();
            name.NameMiddle = HiddenNameMiddle.Value.Trim();
            name.NameLast = HiddenNameLast.Value.Trim();
            name.NameSuffix = HiddenNameSuffix.Value.Trim();
            name.NameTitle = HiddenNameTitle.Value.Trim();

            // Attribute names in newAttribute are the keys ChangeAttribute receives. Each is added
            // once, with the trimmed value.
            newAttribute.Add("psnl-nfull", name.NameFull);
            newAttribute.Add("psnl-nfirst", name.NameFirst);
            newAttribute.Add("psnl-nmid", name.NameMiddle);
            newAttribute.Add("psnl-nlast", name.NameLast);
            newAttribute.Add("psnl-nsuff", name.NameSuffix);
            newAttribute.Add("psnl-ntitle", name.NameTitle);


            // new Personal info object
            TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
            personalInfo.IMAddress = txtimaddress.Text.Trim();
            personalInfo.Mobile = txtmobile.Text.Trim();
            personalInfo.OtherPhone = txtphoneother.Text.Trim();
            personalInfo.Notes = txtnotes.Text.Trim();
            personalInfo.DisplayAs = cbDisplayAs.Text.Trim();

            newAttribute.Add("psnl-im", personalInfo.IMAddress);            
            newAttribute.Add("psnl-mobile", personalInfo.Mobile);
           newAttribute.Add("psnl-otherphone", personalInfo.OtherPhone);
            newAttribute.Add("psnl-notes", personalInfo.Notes);
            newAttribute.Add("psnl-display", personalInfo.DisplayAs);

            List<string> emails = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null ?
                        new List<string>() : WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);

            personalInfo.Name = name;
            personalInfo.Emails = emails;
            if (emails.Count > 0)
            {
                StringBuilder sbEmails = new StringBuilder();
                for (int emailindex = 0; emailindex < emails.Count; emailindex++)
                {
                    if (emailindex == 0)
                    {
                        sbEmails.Append(emails[emailindex]);
                    }
                    else
                    {
                        sbEmails.Append("#" + emails[emailindex]);
                    }
                        
                }
                newAttribute.Add("psnl-emails", sbEmails.ToString());
            }
            else
            {
                newAttribute.Add("psnl-emails", "");
            }

            List<string> tempCate;
            tempCate = new List<string>();

            // new Home info object
            TorlaNorHomeInfo home = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress addressHome = new TorlaNorPhysicalAddress();
            addressHome.Street = txtstreet.Text.Trim();
            addressHome.City = txtcity.Text.Trim();
            addressHome.State = txtstate.Text.Trim();
            addressHome.PostalCode = txtpostalcode.Text.Trim();
            addressHome.Country = cbCountry.SelectedValue;
            home.Address = addressHome;
            home.Phone = txtphonehome.Text.Trim();
            home.Fax = txtfaxhome.Text.Trim();
            home.Website = txtwebsitepersonal.Text.Trim();

            newAttribute.Add("hm-strt", addressHome.Street);
            newAttribute.Add("hm-cty", addressHome.City);
            newAttribute.Add("hm-state", addressHome.State);
            newAttribute.Add("hm-pcode", addressHome.PostalCode);
            // Country values come from the combos' SelectedValue, not their text.
            newAttribute.Add("hm-ctry", addressHome.Country);
            newAttribute.Add("hm-phon", home.Phone);
            newAttribute.Add("hm-fax", home.Fax);
            newAttribute.Add("hm-web", home.Website);

            // new Business info object
            TorlaNorBusinessInfo business = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress addressBusiness = new TorlaNorPhysicalAddress();
            addressBusiness.Street = txtstreetbusiness.Text.Trim();
            addressBusiness.City = txtcitybusiness.Text.Trim();
            addressBusiness.State = txtstatebusiness.Text.Trim();
            addressBusiness.PostalCode = txtpostalcodebusiness.Text.Trim();
            addressBusiness.Country = cbCountryBusiness.SelectedValue;
            business.Address = addressBusiness;
            business.JobTitle = txtjobtitle.Text.Trim();
            business.Department = txtdept.Text.Trim();
            business.Office = txtoffice.Text.Trim();
            business.Company = txtcompany.Text.Trim();
            business.Phone = txtphoneoffice.Text.Trim();
            business.Fax = txtfaxoffice.Text.Trim();
            business.Pager = txtpager.Text.Trim();
            business.Website = txtwebsitebusiness.Text.Trim();

            newAttribute.Add("biz-strt", addressBusiness.Street);
            newAttribute.Add("biz-cty", addressBusiness.City);
            newAttribute.Add("biz-state", addressBusiness.State);
            newAttribute.Add("biz-pcode", addressBusiness.PostalCode);
            newAttribute.Add("biz-ctry", addressBusiness.Country);
            newAttribute.Add("biz-job", business.JobTitle);
            newAttribute.Add("biz-dpt", business.Department);
            newAttribute.Add("biz-off", business.Office);
            newAttribute.Add("biz-cpny", business.Company);
            newAttribute.Add("biz-phon", business.Phone);
            newAttribute.Add("biz-fax", business.Fax);
            newAttribute.Add("biz-pgr", business.Pager);
            newAttribute.Add("biz-web", business.Website);

          bool result = WebMail_Common_Contact.EditContact(objContact, personalInfo,
                home, business, tempCate);
            // When ChangeAttribute returns false, no response script is added.
            if (result)
            {
                bool result1 = objFolder.ChangeAttribute(selectedUIDs, newAttribute);
                if (result1)
                {
                    WebMail_Common_Contact.EditContactInLDAP(objAccount, objContact as TorlaNorContact);
                    RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
                }
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Translation.ExceptionContactUpdateFailed + "');");
            }
        }
        catch(Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");", WebAdmin_Utility
                                                                                            .FormatMessage(ex.Message)));
        }
    
    }
    #endregion

    #region Delete Contact
    /// <summary>
    /// Handles the "Delete" Ajax request. It removes the data-key address of each selected grid row
    /// from the session list; each Remove deletes only the first exact, case-sensitive match. The
    /// stored contact is not changed until Save.
    /// </summary>
    private void DeleteContactEmails()
    {
        string loginUserName = GetImpersonateParam();

        // make sure the emails is not null
        if (WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null)
        {
            return;
        }

        int index = 0;
        List<string> selectedUIDs = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);
            
            for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
            {
                GridItem item = RadGrid1.SelectedItems[i];
                bool flag = selectedUIDs.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString());
                if (flag)
                {
                    index++;
                }
            }
            // If every row on the current page was removed, the grid steps back one page. For
            // example, deleting all 3 rows on page index 2 moves to index 1; on page 0 it stays at
            // 0.
            if (index > 0)
            {
                if (index == RadGrid1.Items.Count)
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
                // Stores the list and rebinds only when at least one address was actually removed.
                WebMail_Session.SetSessionRefType(ContactEmails, selectedUIDs, loginUserName);
                RadGrid1.Rebind();
            }

    }

    /// <summary>
    /// Removes a single address using the same rules as DeleteContactEmails. Because at most one
    /// address is removed, the page steps back only when that address was the page's only row.
    /// </summary>
    private void DeleteContactEmail(string email)
    {
        string loginUserName = GetImpersonateParam();

        // make sure the emails is not null
        if (WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName) == null)
        {
            return;
        }

        int index = 0;
       
        List<string> selectedUIDs = WebMail_Session.GetSessionRefType<List<string>>(ContactEmails, loginUserName);
        bool flag = selectedUIDs.Remove(email);
        if (flag)
        {
                index++;
        }
        if (index > 0)
        {
            if (index == RadGrid1.Items.Count)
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
            WebMail_Session.SetSessionRefType(ContactEmails, selectedUIDs, loginUserName);
            RadGrid1.Rebind();
        }
        
    }
    #endregion

    /// <summary>
    /// Reloads the email list from the stored contact in edit mode. It needs InitializeComponent
    /// for the folder and does nothing when there is no contact id or the contact is not found.
    /// </summary>
    private void GetLatestContactEmails()
    {
        if (ViewState["contactID"] == null)
        {
            return;
        }

        if (!InitializeComponent())
        {
            return;
        }

        string contactID = ViewState["contactID"].ToString();

        // get Contact object
        TorlaNorContactBase objContact = GetContact(contactID);
        if (objContact == null)
        {
            return;
        }
        
        // display email on grid
        SetEmails(objContact);
    }
    #endregion
}
