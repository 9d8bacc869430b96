/*
 * Runs an admin dialog that edits one existing contact in a domain's contact folder. On first load
 * it copies domain, folder path and contact ID from the query string into ViewState, loads the
 * contact and fills the personal, home, business, category and display-as controls. The contact's
 * email addresses are held in a session list keyed by contact ID; the grid's insert, update and
 * delete handlers change only that list, and the grid pages through it. An AJAX "Save" request
 * rebuilds the contact from the controls and that list, writes it back, sends the changed
 * attributes to the folder, then calls WebAdmin_AddressBook.EditContactInLDAP. Every path that
 * reads the store first calls InitializeComponent, because the domain and folder objects are kept
 * only for the current request.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TaldaTec.TorlaNor.Config;
using Resources;
using Telerik.Web.UI;
#endregion

/// <summary>
/// Implements IRequiresSessionState so that Session is available to every handler that reads or
/// writes the email list.
/// </summary>
public class WebAdmin_Domain_EditContact : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    #region Controls
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadToolBar RadToolBar1;
    protected Label lblerror;
    protected RadTabStrip RadTabStrip1;
    protected HtmlInputButton btnFullName;
    protected RadTextBox txtfullname;
    protected RadComboBox cbDisplayAs;
    protected RadTextBox txtphoneother;
    protected RadTextBox txtimaddress;
    protected RadTextBox txtmobile;
    protected RadTextBox txtnotes;
    protected RadGrid RadGrid1;
    protected RadPageView PageViewPersonal;
    protected RadTextBox txtphonehome;
    protected RadTextBox txtfaxhome;
    protected RadTextBox txtwebsitepersonal;
    protected HtmlInputButton btnWebsite;
    protected RadTextBox txtstreet;
    protected RadTextBox txtcity;
    protected RadTextBox txtstate;
    protected RadTextBox txtpostalcode;
    protected RadComboBox cbCountry;
    protected HtmlInputButton btnGetMap;
    protected RadPageView PageViewHome;
    protected RadTextBox txtjobtitle;
    protected RadTextBox txtdept;
    protected RadTextBox txtoffice;
    protected RadTextBox txtcompany;
    protected RadTextBox txtphoneoffice;
    protected RadTextBox txtfaxoffice;
    protected RadTextBox txtpager;
    protected RadTextBox txtwebsitebusiness;
    protected HtmlInputButton btnWebsiteBusiness;
    protected RadTextBox txtstreetbusiness;
    protected RadTextBox txtcitybusiness;
    protected RadTextBox txtstatebusiness;
    protected RadTextBox txtpostalcodebusiness;
    protected RadComboBox cbCountryBusiness;
    protected HtmlInputButton btnGetMapBusiness;
    protected RadPageView PageViewBusiness;
    protected CheckBoxList chkistCategory;
    protected RadPageView PageViewCategories;
    protected RadMultiPage RadMultiPage1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindow ContactDialog;
    protected RadWindowManager Singleton;
    protected RadContextMenu RadContextMenu1;
    protected HiddenField HiddenNameFirst;
    protected HiddenField HiddenNameLast;
    protected HiddenField HiddenNameMiddle;
    protected HiddenField HiddenNameSuffix;
    protected HiddenField HiddenNameTitle;
    protected HiddenField HiddenID;
    protected HtmlForm form1;
    #endregion

    /// <summary>
    /// Domain and contact folder set by InitializeComponent. These are plain fields, so they are
    /// null at the start of each request, and GetContact and EditContact depend on
    /// InitializeComponent having run earlier in the same request.
    /// </summary>
    private TorlaNorDomainXML obj;
    private ITorlaNorFolder objFolder;

    /// <summary>
    /// Session key for the working email list. The contact ID is appended so two contacts edited in
    /// one session keep separate lists. When no contactID is in ViewState the null concatenates as
    /// empty, giving just "DomainContactEmails".
    /// </summary>
    private string EmailsKey
    {
        get { return "DomainContactEmails" + ViewState["contactID"]; }
    }

    /// <summary>
    /// Typed access to the profile of the current request's context.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile)); 
        }
    }

    /// <summary>
    /// Typed access to the application instance, hiding the base member of the same name.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance)); 
        }
    }
    
    /// <summary>
    /// Setup runs only on the first GET. Later postbacks rely on ViewState and Session to carry
    /// domain, folder, contact ID and the email list.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // All three come from the query string as "domain", "fp" and "id". Any of them may be
            // null, and InitializeComponent later refuses to work without domain and folder.
            string sDomain = Request.QueryString["domain"];
            string sFolderPath = Request.QueryString["fp"];
            string sContactID = Request.QueryString["id"];
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            // Stored so that postbacks, which get no query string values here, can still find the
            // domain and folder.
            ViewState["domain"] = sDomain;
            ViewState["folder"] = sFolderPath;
            if (!string.IsNullOrEmpty(sContactID))
            {
                ViewState["contactID"] = sContactID;

                // With an ID present the contact's own values fill the form, and the return skips
                // the blank-form setup below.
                DisplayContact(sContactID);

                return;
            }

            // Blank form with no contact ID: an empty email list under the key without an ID, and
            // country lists with nothing preselected.
            Session[EmailsKey] = new List<string>();
            WebMail_Common_Contact.LoadCountry(cbCountry, "");
            WebMail_Common_Contact.LoadCountry(cbCountryBusiness, "");
        }
    }

    /// <summary>
    /// Resolves this.obj and this.objFolder from the domain and folder in ViewState. Returns false
    /// when either ViewState entry is missing, and throws with a translated message when the domain
    /// or folder can't be found, so callers must handle both a false result and an exception.
    /// </summary>
    bool InitializeComponent()
    {
        if (ViewState["domain"] == null || ViewState["folder"] == null)
            return false;

        try
        {
            this.obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
            if (this.obj == null)
                throw new Exception(String.Format(Translation.ExceptionDomainNotFound));
            this.objFolder = this.obj.GetFolder<TorlaNorContactBase>(ViewState["folder"].ToString());
            if (this.objFolder == null)
                throw new Exception(String.Format(Translation.ExceptionFolderUnableToGet, ViewState["folder"].ToString()));
            
            return true;
        }
        catch(Exception ex)
        {
            throw ex;
        }
    }

    #region Presente
    /// <summary>
    /// Loads the contact by ID and fills every tab from it. An empty ID, missing ViewState entries
    /// or an unknown contact leave the form unfilled with no message, while a thrown exception is
    /// shown HTML-encoded in lblerror.
    /// </summary>
    private void DisplayContact(string contactID)
    {
        if (string.IsNullOrEmpty(contactID))
            return;

        try
        {
            // Needed before GetContact, which reads this.objFolder.
            if (!InitializeComponent())
                return;

            TorlaNorContactBase objContact = GetContact(contactID);
            if (objContact == null)
                return;

            this.HiddenID.Value = objContact.UID;
            WebMail_Common_Contact.displayCategories(objContact.Categories, chkistCategory);
            SetPersonalInfoContact(objContact.PersonalInfo);
            SetHomeInfo(objContact.HomeInfo);
            SetBusinessInfo(objContact.BusinessInfo);
            // The Set*Info methods load the country lists only when an address exists, so these
            // calls cover contacts with no home or business address.
            if (cbCountry.Items.Count == 0)
                WebMail_Common_Contact.LoadCountry(cbCountry, "");
            if (cbCountryBusiness.Items.Count == 0)
                WebMail_Common_Contact.LoadCountry(cbCountryBusiness, "");
            SetDisplayAs(objContact);
            SetEmails(objContact);
        }
        catch (Exception ex)
        {
            // Dropping the ID makes a later Save stop with the "contact ID not found" message
            // instead of writing over a contact that never loaded.
            ViewState.Remove("contactID");
            lblerror.Text = Server.HtmlEncode(ex.Message);
        }
    }

    /// <summary>
    /// Copies the personal fields into the form. A null section leaves those controls unchanged.
    /// </summary>
    private void SetPersonalInfoContact(TorlaNorPersonalInfoContact torlaNorPersonalInfoContact)
    {
        if (torlaNorPersonalInfoContact == null)
            return;

        txtimaddress.Text = torlaNorPersonalInfoContact.IMAddress;
        txtmobile.Text = torlaNorPersonalInfoContact.Mobile;
        txtphoneother.Text = torlaNorPersonalInfoContact.OtherPhone;
        txtnotes.Text = torlaNorPersonalInfoContact.Notes;
        
        // Without a Name the full-name box and hidden name parts keep their previous values.
        if (torlaNorPersonalInfoContact.Name == null)
            return;

        txtfullname.Text = torlaNorPersonalInfoContact.Name.NameFull;
        // The name parts have no visible text boxes here. They travel through hidden fields across
        // postbacks, and EditContact reads them back from there.
        this.HiddenNameFirst.Value = torlaNorPersonalInfoContact.Name.NameFirst;
        this.HiddenNameMiddle.Value = torlaNorPersonalInfoContact.Name.NameMiddle;
        this.HiddenNameLast.Value = torlaNorPersonalInfoContact.Name.NameLast;
        this.HiddenNameSuffix.Value = torlaNorPersonalInfoContact.Name.NameSuffix;
        this.HiddenNameTitle.Value = torlaNorPersonalInfoContact.Name.NameTitle;
    }

    /// <summary>
    /// Copies home phone, fax and website, then the address when there is one.
    /// </summary>
    private void SetHomeInfo(TorlaNorHomeInfo torlaNorHomeInfo)
    {
        if (torlaNorHomeInfo == null)
            return;

        txtphonehome.Text = torlaNorHomeInfo.Phone;
        txtfaxhome.Text = torlaNorHomeInfo.Fax;
        txtwebsitepersonal.Text = torlaNorHomeInfo.Website;
        
        if (torlaNorHomeInfo.Address == null)
            return;

        txtstreet.Text = torlaNorHomeInfo.Address.Street;
        txtcity.Text = torlaNorHomeInfo.Address.City;
        txtstate.Text = torlaNorHomeInfo.Address.State;
        txtpostalcode.Text = torlaNorHomeInfo.Address.PostalCode;
        // Reloads the country list with the stored country passed in as the one to select.
        WebMail_Common_Contact.LoadCountry(cbCountry, torlaNorHomeInfo.Address.Country);
    }

    /// <summary>
    /// Same pattern as SetHomeInfo for the business section, using the business country list.
    /// </summary>
    private void SetBusinessInfo(TorlaNorBusinessInfo torlaNorBusinessInfo)
    {
        if (torlaNorBusinessInfo == null)
            return;

        txtjobtitle.Text = torlaNorBusinessInfo.JobTitle;
        txtdept.Text = torlaNorBusinessInfo.Department;
        txtoffice.Text = torlaNorBusinessInfo.Office;
        txtcompany.Text = torlaNorBusinessInfo.Company;
        txtphoneoffice.Text = torlaNorBusinessInfo.Phone;
        txtfaxoffice.Text = torlaNorBusinessInfo.Fax;
        txtpager.Text = torlaNorBusinessInfo.Pager;
        txtwebsitebusiness.Text = torlaNorBusinessInfo.Website;

        if (torlaNorBusinessInfo.Address == null)
            return;

        txtstreetbusiness.Text = torlaNorBusinessInfo.Address.Street;
        txtcitybusiness.Text = torlaNorBusinessInfo.Address.City;
        txtstatebusiness.Text = torlaNorBusinessInfo.Address.State;
        txtpostalcodebusiness.Text = torlaNorBusinessInfo.Address.PostalCode;
        WebMail_Common_Contact.LoadCountry(cbCountryBusiness, torlaNorBusinessInfo.Address.Country);
    }

    /// <summary>
    /// Rebuilds the display-as choices from the name parts and company, selecting the one that
    /// equals the stored DisplayAs. Worked example: Last "Doe", First "Jane", Middle "Q", Company
    /// "Acme" gives "Doe, Jane Q", "Jane Q Doe", "Acme", "Doe, Jane Q (Acme)" and "Acme (Doe, Jane
    /// Q)". With no Name the list stays empty after the Clear.
    /// </summary>
    private void SetDisplayAs(TorlaNorContactBase objContact)
    {
        if (objContact == null)
            return;

        // Display As
        cbDisplayAs.Items.Clear();

        // Despite its name, first holds the last-name-first form, built as "Last, First Middle",
        // and last holds "First Middle Last". Empty parts are skipped so no stray separators
        // appear.
        string first = null;
        string last = null;

        if (objContact.PersonalInfo != null && objContact.PersonalInfo.Name != null)
        {
            if(!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameLast))
                first = objContact.PersonalInfo.Name.NameLast;
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameFirst))
            {
                if (string.IsNullOrEmpty(first))
                    first = objContact.PersonalInfo.Name.NameFirst;
                else
                    first = first + ", " + objContact.PersonalInfo.Name.NameFirst;
            }
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameMiddle))
            {
                if(string.IsNullOrEmpty(first))
                    first = objContact.PersonalInfo.Name.NameMiddle;
                else
                    first = first + " " + objContact.PersonalInfo.Name.NameMiddle;
            }
            
            // Second form: "First Middle Last", each part added only when it is non-empty.
            if(!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameFirst))
                last = objContact.PersonalInfo.Name.NameFirst;
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameMiddle))
            {
                if (string.IsNullOrEmpty(last))
                    last = objContact.PersonalInfo.Name.NameMiddle;
                else
                    last = last + " " + objContact.PersonalInfo.Name.NameMiddle;
            }
            if (!string.IsNullOrEmpty(objContact.PersonalInfo.Name.NameLast))
            {
                if (string.IsNullOrEmpty(last))
                    last = objContact.PersonalInfo.Name.NameLast;
                else
                    last = last + " " + objContact.PersonalInfo.Name.NameLast;
            }

            // seleted records whether any generated item matched, so the stored value is added as
            // a custom item only when nothing matched.
            string displayAs = objContact.PersonalInfo.DisplayAs;
            bool seleted = false;

            RadComboBoxItem cbitemFirst = new RadComboBoxItem();
            cbitemFirst.Text = first;
            if (displayAs == cbitemFirst.Text)
            {
                cbitemFirst.Selected = true;
                seleted = true;
            }
            cbDisplayAs.Items.Add(cbitemFirst);

            RadComboBoxItem cbitemLast = new RadComboBoxItem();
            cbitemLast.Text = last;
            if (displayAs == cbitemLast.Text)
            {
                cbitemLast.Selected = true;
                seleted = true;
            }
            cbDisplayAs.Items.Add(cbitemLast);

            // The three company-based items are added only when BusinessInfo exists and Company is
            // non-empty.
            if (objContact.BusinessInfo != null)
            {
                if (!string.IsNullOrEmpty(objContact.BusinessInfo.Company))
                {
                    RadComboBoxItem cbitemCompany = new RadComboBoxItem();
                    cbitemCompany.Text = objContact.BusinessInfo.Company;
                    if (displayAs == cbitemCompany.Text)
                    {
                        cbitemCompany.Selected = true;
                        seleted = true;
                    }
                    cbDisplayAs.Items.Add(cbitemCompany);

                    RadComboBoxItem cbitemFirstCompany = new RadComboBoxItem();
                    // Unlike first and last, these two texts join the name parts without empty
                    // checks. For example, with no middle name "Doe, Jane (Acme)" is built as
                    // "Doe, Jane  (Acme)" with two spaces.
                    cbitemFirstCompany.Text = objContact.PersonalInfo.Name.NameLast + ", " + objContact.PersonalInfo.Name.NameFirst + " " + objContact.PersonalInfo.Name.NameMiddle + " (" + objContact.BusinessInfo.Company + ")";
                    if (displayAs == cbitemFirstCompany.Text)
                    {
                        cbitemFirstCompany.Selected = true;
                        seleted = true;
                    }
                    cbDisplayAs.Items.Add(cbitemFirstCompany);

                    RadComboBoxItem cbitemLastCompany = new RadComboBoxItem();
                    cbitemLastCompany.Text = objContact.BusinessInfo.Company + " (" + objContact.PersonalInfo.Name.NameLast + ", " + objContact.PersonalInfo.Name.NameFirst + " " + objContact.PersonalInfo.Name.NameMiddle + ")";
                    if (displayAs == cbitemLastCompany.Text)
                    {
                        cbitemLastCompany.Selected = true;
                        seleted = true;
                    }
                    cbDisplayAs.Items.Add(cbitemLastCompany);

                    // A non-empty DisplayAs that matches none of the generated items is kept as
                    // one extra, selected entry, so a hand-typed value survives reloading.
                    if (!seleted)
                    {
                        if (!string.IsNullOrEmpty(displayAs))
                        {
                            RadComboBoxItem cbitemCustom = new RadComboBoxItem();
                            cbitemCustom.Text = displayAs;
                            cbitemCustom.Selected = true;
                            cbDisplayAs.Items.Add(cbitemCustom);
                        }
                    }
                }
                else
                {
                    // Same custom-entry rule when there is business info but no company.
                    if (!seleted)
                    {
                        if (!string.IsNullOrEmpty(displayAs))
                        {
                            RadComboBoxItem cbitemCustom = new RadComboBoxItem();
                            cbitemCustom.Text = displayAs;
                            cbitemCustom.Selected = true;
                            cbDisplayAs.Items.Add(cbitemCustom);
                        }
                    }
                }
            }
            else
            {
                // Same custom-entry rule when the contact has no business info.
                if (!seleted)
                {
                    if (!string.IsNullOrEmpty(displayAs))
                    {
                        RadComboBoxItem cbitemCustom = new RadComboBoxItem();
                        cbitemCustom.Text = displayAs;
                        cbitemCustom.Selected = true;
                        cbDisplayAs.Items.Add(cbitemCustom);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the contact's emails into the session list that the grid and the save path read.
    /// </summary>
    private void SetEmails(TorlaNorContactBase objContact)
    {
        // Reset first, so a contact without emails doesn't keep a list left from earlier in the
        // session.
        Session[EmailsKey] = new List<string>();
        if (objContact == null)
            return;
        if (objContact.PersonalInfo == null)
            return;
        if (objContact.PersonalInfo.Emails == null)
            return;

        // The session gets a new List instance filled from the contact's emails, so grid edits
        // change that list and not the contact's own collection object.
        List<string> lstEmails = new List<string>(objContact.PersonalInfo.Emails.Count);
        lstEmails.AddRange(objContact.PersonalInfo.Emails);
        Session[EmailsKey] = lstEmails;
        // Rebind raises NeedDataSource, which now reads the list just stored.
        RadGrid1.Rebind();
    }
    #endregion

    /// <summary>
    /// Looks the item up in this.objFolder, so InitializeComponent must have succeeded in the same
    /// request. Returns null for an empty ID, a missing item, or an item that isn't a
    /// TorlaNorContactBase.
    /// </summary>
    TorlaNorContactBase GetContact(string contactID)
    {
        if (string.IsNullOrEmpty(contactID))
            return null;

        TorlaNorContactBase objContact = this.objFolder.GetItem(contactID) as TorlaNorContactBase;
        if (objContact == null)
            return null;

        return objContact;
    }

    #region Telerik Event Handler
    /// <summary>
    /// The client sends "Save" to persist the form or "Delete" to remove the selected email rows.
    /// Any other argument, or an empty one, is ignored.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;
            
        switch(e.Argument)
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
    
    /// <summary>
    /// Supplies the email grid with StringWrapper rows from the session list, setting
    /// VirtualItemCount to the full count so the pager shows every page.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // No list in session, for example after it expired: the grid binds empty.
        if (Session[EmailsKey] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
            return;
        }
        
        List<string> lstContactEmails = Session[EmailsKey] as List<string>;

        int itemCount = lstContactEmails.Count;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;

        // Rows from the start of the current page to the end. Example: 23 emails, PageSize 10,
        // page 2 gives 23 - 20 = 3 rows, pagesRemaining 0 and tempPageSize 3, so rows 20 to 22 are
        // shown. On page 0 it gives 23, pagesRemaining 2 and tempPageSize 10.
        int itemsOnNextPages = itemCount - ((pageIndex - 0) * pageSize);
        int pagesRemaining = itemsOnNextPages / pageSize;
        int tempPageSize = pagesRemaining > 0 ? pageSize : itemsOnNextPages;

        // When sorting or filtering is active the whole list is bound, so the grid sorts or
        // filters across every email and not just the current page.
        if (ShouldApplySortFilterOrGroup())
        {
            List<WebAdmin_StringWrapper> MyResults = new List<WebAdmin_StringWrapper>(itemCount);
            for (int i = 0; i < lstContactEmails.Count; i++)
                MyResults.Add(new WebAdmin_StringWrapper(lstContactEmails[i]));

            RadGrid1.VirtualItemCount = itemCount;
            RadGrid1.DataSource = MyResults;
        }
        else
        {
            // Without sort or filter only the current page's slice is copied, starting at
            // pageIndex * pageSize.
            List<WebAdmin_StringWrapper> MyResults = new List<WebAdmin_StringWrapper>(tempPageSize);
            int j = 0;
            int iStart = pageIndex * pageSize;
            while (j < tempPageSize)
            {
                MyResults.Add(new WebAdmin_StringWrapper(lstContactEmails[iStart]));
                j++;
                iStart++;
            }

            RadGrid1.VirtualItemCount = itemCount;
            RadGrid1.DataSource = MyResults;
        }
    }

    /// <summary>
    /// True when the master table has a non-empty filter expression or at least one sort
    /// expression.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0) ;            
    
    }

    /// <summary>
    /// Adds the email typed in the grid's insert form to the session list. It runs validation group
    /// "gd" first, and reports errors to the client through ShowError.
    /// </summary>
    protected void RadGrid1_InsertCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd");
        if (!IsValid)
        {
            return;
        }

        try
        {
            // Case-insensitive pattern: a local part from the listed character set, "@", then a
            // domain containing a dot and ending in 2 to 4 letters.
            const string ctsPattern3 = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";
            Regex ctsCompiledRegexT = new Regex(ctsPattern3, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);

            // Starts a fresh list when the session one is missing. It is stored back only if an
            // email is added.
            List<string> lstContactEmails = (Session[EmailsKey] == null) ? new List<string>() : (Session[EmailsKey] as List<string>);
            
            GridEditFormItem editItem = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            editItem.OwnerTableView.ExtractValuesFromItem(values, editItem);
            string email = values["StringValue"] == null ? null : values["StringValue"].ToString();
            // An empty value or one that fails the pattern is dropped without a message.
            if (!string.IsNullOrEmpty(email) && ctsCompiledRegexT.IsMatch(email))
            {
                if (lstContactEmails.Exists(em => em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase)))
                {
                    e.Canceled = true;
                    throw new Exception(Translation.ExceptionEmailAddressAlredayExist);
                }

                lstContactEmails.Add(email);

                // When the current page already shows PageSize rows, the grid moves forward one
                // page.
                if (RadGrid1.Items.Count == RadGrid1.PageSize)
                {
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                }
                Session[EmailsKey] = lstContactEmails;
            }
        }
        catch (Exception ex)
        {
            // Message text goes through WebAdmin_Utility.FormatMessage before it is placed inside
            // the double-quoted script argument.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Replaces one email in the session list with the edited value, keeping its place in the list.
    /// Uses the same validation group, pattern and ignore-case duplicate rule as the insert.
    /// </summary>
    protected void RadGrid1_UpdateCommand(object source, GridCommandEventArgs e)
    {
        Validate("gd");
        if (!IsValid)
        {
            return;
        }

        if (Session[EmailsKey] == null)
        {
            return;
        }

        try
        {
            const string ctsPattern3 = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";
            Regex ctsCompiledRegexT = new Regex(ctsPattern3, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);

            List<string> lstContactEmails = Session[EmailsKey] as List<string>;

            // The original address comes from the data key of the first row in edit mode, so this
            // assumes a single row is being edited.
            GridItem eItem = RadGrid1.EditItems[0];
            string originalEmail = eItem.OwnerTableView.DataKeyValues[eItem.ItemIndex]["StringValue"].ToString();
            // IndexOf is case-sensitive. It finds the stored string the grid was bound from, and a
            // missing one is reported as not found.
            int indexOriEmail = lstContactEmails.IndexOf(originalEmail);
            if (indexOriEmail < 0)
            {
                e.Canceled = true;
                throw new Exception(Translation.ExceptionEmailAddressNotFound);
            }
            
            GridEditFormItem editItem = e.Item as GridEditFormItem;
            Hashtable values = new Hashtable();
            editItem.OwnerTableView.ExtractValuesFromItem(values, editItem);
            string email = values["StringValue"] == null ? null : values["StringValue"].ToString();
            if (!string.IsNullOrEmpty(email) && ctsCompiledRegexT.IsMatch(email))
            {
                if (email.Equals(originalEmail, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // The original has already been ruled out above, so any match here is a different
                // entry.
                if (lstContactEmails.Exists(em => em != null && em.Equals(email, StringComparison.OrdinalIgnoreCase)))
                {
                    e.Canceled = true;
                    throw new Exception(Translation.ExceptionEmailAddressAlredayExist);
                }

                // Replacing in place keeps the order, which the '#'-joined save string follows.
                lstContactEmails[indexOriEmail] = email;

                Session[EmailsKey] = lstContactEmails;
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion

    #region Save Data
    /// <summary>
    /// Handler for the "Save" AJAX argument.
    /// </summary>
    void SaveData()
    {
        EditContact();
    }

    /// <summary>
    /// Builds new personal, home and business objects from the controls and the session email list,
    /// saves them through WebMail_Common_Contact.EditContact, and then sends the same values as
    /// short-keyed attributes to the folder. The client is told to close and rebind only when both
    /// steps return true.
    /// </summary>
    void EditContact()
    {
        // Missing when the page was opened without an ID or when DisplayContact failed.
        if (ViewState["contactID"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionContactIdNotFound + "');");
            return;
        }

        try
        {
            List<string> lstUIDs = new List<string>();
            NameValueCollection attributeList = new NameValueCollection();
            
            string sContactID = ViewState["contactID"].ToString();
            // Needed so that GetContact and the later objFolder and obj calls have this request's
            // domain and folder.
            if (!InitializeComponent())
                throw new Exception(Translation.ExceptionContactUpdateFailed);

            // A contact that has vanished since the form loaded ends the save with no message.
            TorlaNorContactBase objContact = GetContact(sContactID);
            if (objContact == null)
                return;
            lstUIDs.Add(sContactID);

            #region Personal - Name
            // Name parts come from the hidden fields and the full name from the text box, all
            // trimmed.
            TorlaNorPersonName objName = new TorlaNorPersonName();
            objName.NameFull = txtfullname.Text.Trim();
            objName.NameFirst = this.HiddenNameFirst.Value.Trim();
            objName.NameMiddle = this.HiddenNameMiddle.Value.Trim();
            objName.NameLast = this.HiddenNameLast.Value.Trim();
            objName.NameSuffix = this.HiddenNameSuffix.Value.Trim();
            objName.NameTitle = this.HiddenNameTitle.Value.Trim();

            // hold the value to attributeList
            attributeList.Add("psnl-nfull", objName.NameFull);
            attributeList.Add("psnl-nfirst", objName.NameFirst);
            attributeList.Add("psnl-nmid", objName.NameMiddle);
            attributeList.Add("psnl-nlast", objName.NameLast);
            attributeList.Add("psnl-nsuff", objName.NameSuffix);
            attributeList.Add("psnl-ntitle", objName.NameTitle);
            #endregion

            #region Personal - Contact
            TorlaNorPersonalInfoContact objPersonalInfo = new TorlaNorPersonalInfoContact();
            objPersonalInfo.IMAddress = txtimaddress.Text.Trim();
            objPersonalInfo.Mobile = txtmobile.Text.Trim();
            objPersonalInfo.OtherPhone = txtphoneother.Text.Trim();
            objPersonalInfo.Notes = txtnotes.Text.Trim();
            // Text of the combo box, so either a chosen item or a value typed by hand is saved.
            objPersonalInfo.DisplayAs = cbDisplayAs.Text.Trim();

            // hold the value to attributeList
            attributeList.Add("psnl-im", objPersonalInfo.IMAddress);
            attributeList.Add("psnl-mobile", objPersonalInfo.Mobile);
            attributeList.Add("psnl-otherphone", objPersonalInfo.OtherPhone);
            attributeList.Add("psnl-notes", objPersonalInfo.Notes);
            attributeList.Add("psnl-display", objPersonalInfo.DisplayAs);
            #endregion

            #region Personal - Emails
            // The grid handlers only changed this session list. Here it becomes the contact's
            // email collection.
            List<string> lstEmails = Session[EmailsKey] == null ? new List<string>() : Session[EmailsKey] as List<string>;
            objPersonalInfo.Name = objName;
            objPersonalInfo.Emails = lstEmails;

            if (lstEmails.Count > 0)
            {
                StringBuilder sbEmails = new StringBuilder();
                for (int k = 0; k < lstEmails.Count; k++)
                {
                    if (k == 0)
                        sbEmails.Append(lstEmails[k]);
                    else
                        sbEmails.Append("#" + lstEmails[k]);
                }
                attributeList.Add("psnl-emails", sbEmails.ToString());
            }
            else
            {
                attributeList.Add("psnl-emails", "");
            }
            #endregion

            #region Home - Address
            TorlaNorHomeInfo objHomeInfo = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress objHomeAddress = new TorlaNorPhysicalAddress();
            objHomeAddress.Street = txtstreet.Text.Trim();
            objHomeAddress.City = txtcity.Text.Trim();
            objHomeAddress.State = txtstate.Text.Trim();
            objHomeAddress.PostalCode = txtpostalcode.Text.Trim();
            objHomeAddress.Country = cbCountry.Text.Trim();
            objHomeInfo.Address = objHomeAddress;
            objHomeInfo.Phone = txtphonehome.Text.Trim();
            objHomeInfo.Fax = txtfaxhome.Text.Trim();
            objHomeInfo.Website = txtwebsitepersonal.Text.Trim();
            
            // hold the value to attributeList
            attributeList.Add("hm-strt", objHomeAddress.Street);
            attributeList.Add("hm-cty", objHomeAddress.City);
            attributeList.Add("hm-state", objHomeAddress.State);
            attributeList.Add("hm-pcode", objHomeAddress.PostalCode);
            attributeList.Add("hm-ctry", objHomeAddress.Country);
            attributeList.Add("hm-phon", objHomeInfo.Phone);
            attributeList.Add("hm-fax", objHomeInfo.Fax);
            attributeList.Add("hm-web", objHomeInfo.Website);
            #endregion

            #region Business - Address
            TorlaNorBusinessInfo objBusInfo = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress objBusAddress = new TorlaNorPhysicalAddress();
            objBusAddress.Street = txtstreetbusiness.Text.Trim();
            objBusAddress.City = txtcitybusiness.Text.Trim();
            objBusAddress.State = txtstatebusiness.Text.Trim();
            objBusAddress.PostalCode = txtpostalcodebusiness.Text.Trim();
            objBusAddress.Country = cbCountryBusiness.Text.Trim();
            objBusInfo.Address = objBusAddress;
            objBusInfo.JobTitle = txtjobtitle.Text.Trim();
            objBusInfo.Department = txtdept.Text.Trim();
            objBusInfo.Office = txtoffice.Text.Trim();
            objBusInfo.Company = txtcompany.Text.Trim();
            objBusInfo.Phone = txtphoneoffice.Text.Trim();
            objBusInfo.Fax = txtfaxoffice.Text.Trim();
            objBusInfo.Pager = txtpager.Text.Trim();
            objBusInfo.Website = txtwebsitebusiness.Text.Trim();
            
            // hold the value to attributeList
            attributeList.Add("biz-strt", objBusAddress.Street);
            attributeList.Add("biz-cty", objBusAddress.City);
            attributeList.Add("biz-state", objBusAddress.State);
            attributeList.Add("biz-pcode", objBusAddress.PostalCode);
            attributeList.Add("biz-ctry", objBusAddress.Country);
            attributeList.Add("biz-job", objBusInfo.JobTitle);
            attributeList.Add("biz-dpt", objBusInfo.Department);
            attributeList.Add("biz-off", objBusInfo.Office);
            attributeList.Add("biz-cpny", objBusInfo.Company);
            attributeList.Add("biz-phon", objBusInfo.Phone);
            attributeList.Add("biz-fax", objBusInfo.Fax);
            attributeList.Add("biz-pgr", objBusInfo.Pager);
            attributeList.Add("biz-web", objBusInfo.Website);
            #endregion

            // First write, which applies the built sections to the loaded contact. A false result
            // stops before the attribute update.
            bool bResult = WebMail_Common_Contact.EditContact(objContact, objPersonalInfo, objHomeInfo, objBusInfo, new List<string>());
            if (bResult)
            {
                // Second write, which sends the attribute list for the single UID in lstUIDs to
                // the folder.
                bool bResultEnterprise = objFolder.ChangeAttribute(lstUIDs, attributeList);
                if (bResultEnterprise)
                {
                    // Runs only after both writes succeed, and then the client closes the dialog
                    // and refreshes its list.
                    WebAdmin_AddressBook.EditContactInLDAP(objFolder, this.obj, objContact as TorlaNorContact);
                    RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
                }
                else
                {
                    RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Translation.ExceptionContactUpdateFailed + "');");
                }
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Translation.ExceptionContactUpdateFailed + "');");
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    #endregion

    #region FN FOR GRID
    /// <summary>
    /// Handler for the "Delete" AJAX argument. Removes the selected grid rows' emails from the
    /// session list and rebinds.
    /// </summary>
    void DeleteContactEmails()
    {
        if (Session[EmailsKey] == null)
        {
            return;
        }

        int deleted = 0;
        List<string> lstEmails = Session[EmailsKey] as List<string>;
        for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
        {
            GridItem item = RadGrid1.SelectedItems[i];

            // List.Remove drops only the first entry equal to the row's data key value and returns
            // false when none matches. Only real removals are counted.
            bool bResult = lstEmails.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString());
            if (bResult)
                deleted++;
        }

        if (deleted > 0)
        {
            // If every row on the page was removed, the grid steps back one page so it doesn't
            // land on a now-empty page. Page 0 stays at 0.
            if (deleted == RadGrid1.Items.Count)
            {
                if (RadGrid1.MasterTableView.CurrentPageIndex != 0)
                    RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex - 1;
                else
                    RadGrid1.MasterTableView.CurrentPageIndex = 0;
            }
            
            Session[EmailsKey] = lstEmails;
            RadGrid1.Rebind();
        }
    }
    #endregion
}
