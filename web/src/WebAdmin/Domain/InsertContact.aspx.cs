/*
 * Collects a new contact's name, phone, address, business details and email list, then saves the
 * contact into a domain folder. Domain and folder path come from the query string on first load
 * and are kept in ViewState for later postbacks. The email list lives in Session under a
 * per-dialog key; the grid's insert, update and delete handlers edit it, and NeedDataSource pages
 * it back into the grid. An ajax "Save" request builds the contact, resolves domain and folder,
 * adds the item and pushes it to LDAP. Outcomes reach the browser as CloseAndRebind or ShowError
 * script calls.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_InsertContact : CommonPage
{
    /// <summary>
    /// Set only by InitializeComponent during a save; null on every other request.
    /// </summary>
    private TorlaNorDomainXML obj = null;
    private ITorlaNorFolder objFolder = null;    
    /// <summary>
    /// Session key for this dialog's email list, built by DialogSessionKey from
    /// "DomainContactEmails".
    /// </summary>
    private string EmailsKey
    {
        get { return DialogSessionKey("DomainContactEmails"); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so postbacks keep the email list and query values
        // they already have.
        if (!this.IsPostBack)
        {
            TransalationTool.Transalate_Grid(this.RadGrid1, GetCurrentCulture());

            string domain = Request.QueryString["domain"];
            string fullPath = Request.QueryString["fp"];

            // Kept in ViewState because later ajax postbacks do not carry the query string that
            // InitializeComponent needs.
            ViewState["domain"] = domain;
            ViewState["folder"] = fullPath;

            // Starts each opened dialog with an empty email list, discarding any list left from an
            // earlier use of the same key.
            Session[EmailsKey] = new List<string>();
            
            WebMail_Common_Contact.LoadCountry(cbCountry, "");
            WebMail_Common_Contact.LoadCountry(cbCountryBusiness, "");
        }
    }

    /// <summary>
    /// Returns false when ViewState lacks domain or folder; throws when either cannot be found. On
    /// success it fills obj and objFolder for AddContact.
    /// </summary>
    private bool InitializeComponent()
    {
        if (ViewState["domain"] == null || ViewState["folder"] == null)
        {
            return false;
        }

        try
        {
            obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
            if (obj == null)
            {
                throw new Exception(String.Format(Resources.Translation.ExceptionDomainNotFound));
            }

            objFolder = obj.GetFolder<TorlaNorContactBase>(ViewState["folder"].ToString());
            if (objFolder == null)
            {
                throw new Exception(String.Format(Resources.Translation.ExceptionFolderUnableToGet, ViewState["folder"].ToString()));
            }

            return true;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // Arguments other than "Save" and "Delete", including empty ones, do nothing.
        if (String.IsNullOrEmpty(e.Argument))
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
            default:
                break;
        }
    }

    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        if (Session[EmailsKey] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        // Binds only the current page slice of the session list; VirtualItemCount tells the grid
        // the full count so its pager still spans every email.
        List<string> emails = Session[EmailsKey] as List<string>;
        int totalemails = emails.Count;
        int currentpageindex = RadGrid1.CurrentPageIndex;
        int pagesize = RadGrid1.PageSize;

        // Example: 23 emails, page size 10, page index 2 gives emailsleft 3, remainingPages 0 and
        // emailsToDisplay 3, so j runs 20 to 22. At page index 0, emailsleft is 23, remainingPages
        // 2 and a full page of 10 is shown.
        int emailsleft = totalemails - currentpageindex * pagesize;
        int remainingPages = emailsleft / pagesize;
        int emailsToDisplay = remainingPages > 0 ? pagesize : emailsleft;

        List<WebAdmin_StringWrapper> list;

        // When sorting or filtering, the whole list is bound so the grid can sort or filter across
        // every email and not just one page.
        if (this.ShouldApplySortFilterOrGroup())
        {
            list = new List<WebAdmin_StringWrapper>(totalemails);
            for (int i = 0; i < emails.Count; i++)
            {
                list.Add(new WebAdmin_StringWrapper(emails[i]));                
            }

            RadGrid1.VirtualItemCount = totalemails;
            RadGrid1.DataSource = list;
        }
        else
        {
            list = new List<WebAdmin_StringWrapper>(emailsToDisplay);
            for (int i = 0, j = currentpageindex * pagesize; i < emailsToDisplay; i++, j++)
            {
                list.Add(new WebAdmin_StringWrapper(emails[j]));                               
            }

            RadGrid1.VirtualItemCount = totalemails;
            RadGrid1.DataSource = list;
        }    
    }

    /// <summary>
    /// True when the master table has a filter expression or at least one sort expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
        (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    protected void RadGrid1_InsertCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // when the cobminedValidator is clicked it will run both the grid and the cv both have the same group "gd"
        this.Validate("gd");

        if (!IsValid)
        {
            return;
        }

        try
        {
            // The address must have a local part, an @, and a domain ending in a dot and a
            // two-to-four-letter label; matching ignores case.
            string pattern = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";
            System.Text.RegularExpressions.Regex regex =
            new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

            // A missing session list is replaced by a new one that is written back to Session on
            // success.
            List<string> emails = Session[EmailsKey] == null ? new List<string>() : Session[EmailsKey] as List<string>;
            GridEditFormItem editedItem = e.Item as GridEditFormItem;
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            editedItem.OwnerTableView.ExtractValuesFromItem(values, editedItem);
            string email = values["StringValue"] == null ? null : values["StringValue"].ToString();

            // An empty or non-matching address leaves the list unchanged without an error message.
            if (String.IsNullOrEmpty(email) || !regex.IsMatch(email))
            {
                return;
            }

            // do some fancy lambda exrpession to see if no repeated email address
            if (emails.Exists((string em) => { return em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase); }))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionEmailAddressAlredayExist);
            }

            emails.Add(email);

            // When the page already shows PageSize rows, the appended email lies beyond it, so the
            // grid moves one page forward.
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
            }

            Session[EmailsKey] = emails;
        }
        catch (Exception ex)
        {
            // The message passes through FormatMessage before being placed inside a double-quoted
            // script string.
            RadAjaxManager1.ResponseScripts.Add(String.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    protected void RadGrid1_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
    {
        // when the cobminedValidator is clicked it will run both the grid and the cv both have the same group "gd"
        this.Validate("gd");

        if (!IsValid)
        {
            return;
        }

        // Without a session list there is nothing to update, so the edit is ignored.
        if (Session[EmailsKey] == null)
        {
            return;
        }

        try
        {
            string pattern = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";
            System.Text.RegularExpressions.Regex regex =
            new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

            // we can be sure that we only have one item in the item collection because we disallow editing when in mode
            List<string> emails = Session[EmailsKey] as List<string>;

            //this is the item we are currently modifying
            GridItem editItem = RadGrid1.EditItems[0];

            // The old address is read from the grid row's data key and used to find the entry to
            // replace.
            string olderStringValue = editItem.OwnerTableView.DataKeyValues[editItem.ItemIndex]["StringValue"].ToString();
            int index = emails.IndexOf(olderStringValue);
            if (index < 0)
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionEmailAddressNotFound);
            }

            GridEditFormItem editedItem = e.Item as GridEditFormItem;

            System.Collections.Hashtable values = new System.Collections.Hashtable();
            editedItem.OwnerTableView.ExtractValuesFromItem(values, editedItem);
            string email = values["StringValue"] == null ? null : values["StringValue"].ToString();

            // Saving the same address, even with different case, or an invalid one, returns
            // without changing the list.
            if (String.IsNullOrEmpty(email) || !regex.IsMatch(email) || email.Equals(olderStringValue, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            //do some fancy lambda exrpession to see if no repeated email address (slow but works)
            if (emails.Exists((string em) => { return em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase); }))
            {
                e.Canceled = true;
                throw new Exception(Resources.Translation.ExceptionEmailAddressAlredayExist);
            }

            // Replaces the entry in place, keeping its position in the list and in the grid order.
            emails[index] = email;
            Session[EmailsKey] = emails;
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }

    /// <summary>
    /// Handles the "Save" ajax request.
    /// </summary>
    private void SaveData()
    {
        AddContact();
    }

    /// <summary>
    /// Builds the contact from the form fields, then resolves domain and folder. An error from any
    /// step is shown through ShowError.
    /// </summary>
    private void AddContact()
    {
        try
        {
            TorlaNorPersonName name = new TorlaNorPersonName();
            name.NameFull = txtfullname.Text.Trim();
            name.NameFirst = HiddenNameFirst.Value.Trim();
            name.NameMiddle = HiddenNameMiddle.Value.Trim();
            name.NameLast = HiddenNameLast.Value.Trim();
            name.NameSuffix = HiddenNameSuffix.Value.Trim();
            name.NameTitle = HiddenNameTitle.Value.Trim();

            TorlaNorPersonalInfoContact infoContact = new TorlaNorPersonalInfoContact();
            infoContact.IMAddress = txtimaddress.Text.Trim();
            infoContact.Mobile = txtmobile.Text.Trim();
            infoContact.OtherPhone = txtphoneother.Text.Trim();
            infoContact.Notes = txtnotes.Text.Trim();
            infoContact.DisplayAs = cbDisplayAs.Text.Trim();

            // The contact receives the session email list itself.
            List<string> emails = Session[EmailsKey] == null ? new List<string>() : Session[EmailsKey] as List<string>;

            infoContact.Name = name;
            infoContact.Emails = emails;

            TorlaNorHomeInfo infoHome = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress addressPersonal = new TorlaNorPhysicalAddress();
            addressPersonal.Street = txtstreet.Text.Trim();
            addressPersonal.City = txtcity.Text.Trim();
            addressPersonal.State = txtstate.Text.Trim();
            addressPersonal.PostalCode = txtpostalcode.Text.Trim();
            addressPersonal.Country = cbCountry.SelectedValue;
            infoHome.Address = addressPersonal;
            infoHome.Phone = txtphonehome.Text.Trim();
            infoHome.Fax = txtfaxhome.Text.Trim();
            infoHome.Website = txtwebsitepersonal.Text.Trim();

            TorlaNorBusinessInfo infoBusiness = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress addressBusiness = new TorlaNorPhysicalAddress();
            addressBusiness.Street = txtstreetbusiness.Text.Trim();
            addressBusiness.City = txtcitybusiness.Text.Trim();
            addressBusiness.State = txtstatebusiness.Text.Trim();
            addressBusiness.PostalCode = txtpostalcodebusiness.Text.Trim();
            addressBusiness.Country = cbCountryBusiness.SelectedValue;
            infoBusiness.Address = addressBusiness;
            infoBusiness.JobTitle = txtjobtitle.Text.Trim();
            infoBusiness.Department = txtdept.Text.Trim();
            infoBusiness.Office = txtoffice.Text.Trim();
            infoBusiness.Company = txtcompany.Text.Trim();
            infoBusiness.Phone = txtphoneoffice.Text.Trim();
            infoBusiness.Fax = txtfaxoffice.Text.Trim();
            infoBusiness.Pager = txtpager.Text.Trim();
            infoBusiness.Website = txtwebsitebusiness.Text.Trim();

            // A null result is reported as a failed add without touching the domain.
            TorlaNorContactBase contact = WebMail_Common_Contact.AddContact(infoContact, infoHome, infoBusiness, new List<string>());

            if (contact != null)
            {
                // Domain and folder are resolved only now, after the contact object has been
                // built.
                if (!this.InitializeComponent())
                {
                    throw new Exception(Resources.Translation.ExceptionContactAddFailed);
                }

                // An empty returned id is treated as a failed add; only a non-empty id leads to
                // the LDAP update and the dialog closing.
                string newID = objFolder.AddItem(contact);
                if (!String.IsNullOrEmpty(newID))
                {
                    WebAdmin_AddressBook.AddContactToLDAP(objFolder, obj, contact as TorlaNorContact);                	
					RadAjaxManager1.ResponseScripts.Add(@"CloseAndRebind();");
                }
                else
                {
                    RadAjaxManager1.ResponseScripts.Add(@"ShowError('" + Resources.Translation.ExceptionContactAddFailed + @"');");
                }

            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add(@"ShowError('" + Resources.Translation.ExceptionContactAddFailed + @"');");
            }            
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Removes every selected row's address from the session list, counting only the removals that
    /// succeed.
    /// </summary>
    private void DeleteContactEmails()
    {
        if (Session[EmailsKey] == null)
        {
            return;
        }

        int deleteCount = 0;
        List<string> emails = Session[EmailsKey] as List<string>;
        for (int j = 0; j < RadGrid1.SelectedItems.Count; j++)
        {
            GridItem item = RadGrid1.SelectedItems[j];
            // Each address is looked up by the row's data key, and Remove deletes only its first
            // matching entry.
            bool remove = emails.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString());
            if (remove)
            {
                deleteCount++;
            }
        }

        if (deleteCount > 0)
        {
            // If every row on the current page was removed, the page would be empty, so the grid
            // steps back one page; on the first page it stays at 0.
            if ((deleteCount == RadGrid1.Items.Count))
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

            Session[EmailsKey] = emails;
            // Rebind triggers NeedDataSource, which reads the shortened list from Session.
            RadGrid1.Rebind();
        }

    }
}
