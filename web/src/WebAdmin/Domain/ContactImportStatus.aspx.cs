/*
 * Runs a contact import into a domain folder and streams script calls that move a progress bar
 * while the request is still running. On the first load, Import writes the bar markup and its
 * script functions, then picks a CSV or vCard import from the "t" query value. Both read the
 * uploaded file path from the session. The CSV path passes WriteStatus to an address book importer
 * as its progress callback and keeps the importer's error object in the session. The vCard path
 * maps one card onto name, personal, home and work objects, then adds it to the folder that
 * InitializeComponent loads into obj and objFolder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using Thought.vCards;


public partial class WebAdmin_Domain_ContactImportStatus : System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState
{


    /// <summary>
    /// Domain loaded by InitDomain from the "domain" query value; InitFolder and the vCard add step
    /// both read it, so it must be set first.
    /// </summary>
    private TorlaNorDomainXML obj;
    /// <summary>
    /// Contact folder resolved from the "fp" query value inside obj; the imported vCard contact is
    /// added here.
    /// </summary>
    private ITorlaNorFolder objFolder;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The import runs only on the first request, so a postback of the page does not import the
        // file a second time.
        if (!IsPostBack)
        {
            Import();
        } // end of if
    } // end of Page_Load



    #region Initializes Admin Object
    /// <summary>
    /// Returns true only when both the domain and the folder load. A missing "domain" query value
    /// gives false, while a lookup that fails throws instead of returning false.
    /// </summary>
    private bool InitializeComponent()
    {
        if (InitDomain())
        {
            if (InitFolder())
            {
                return true;
            }
            else
            {
                return false;
            }
        } //end of if InitDomain
        else
        {
            return false;
        }
    }
    private bool InitDomain()
    {
        // A missing "domain" value returns false, but an unknown domain throws with the translated
        // not-found message.
        string domainName = Request.QueryString["domain"];
        if (domainName == null)
        {
            return false;

        }
        else
        {
            try
            {
                obj = WebAdmin_DomainXML.GetDomain(domainName);
                if (obj == null)
                {
                    throw new Exception(Resources.Translation.ExceptionDomainNotFound);
                }
                else
                {
                    return true;
                }

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
    /// <summary>
    /// Reads obj, so it must run after InitDomain has succeeded. A folder that cannot be resolved
    /// from "fp" throws rather than returning false.
    /// </summary>
    private bool InitFolder()
    {
        try
        {
            string sFolderPath = Request.QueryString["fp"];
            objFolder = obj.GetFolder<TorlaNorContactBase>(sFolderPath);
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableToGet, sFolderPath));
            }
            return true;
        }
        catch (Exception exp)
        {
            throw exp;
        }
    }
    #endregion
    #region Upload Function
    private void Import()
    {
        // The showStatus and hideStatus functions and the bar must reach the browser before any
        // WriteStatus call, or the streamed script calls would have nothing to run.
        InitResponse();
        try
        {
            // An empty or missing "t" means CSV and "vcf" means vCard; any other value writes only
            // the empty bar.
            string Type = Request.QueryString["t"];
            if (string.IsNullOrEmpty(Type))
                ImportCSV();
            else if (Type == "vcf")
                ImportVCard();
        }
        catch (Exception ex)
        {
            // On failure the bar is hidden in the browser before the exception goes on to the
            // caller.
            HideStatus();
            throw ex;
        }
    }
    private void ImportCSV()
    {
        // The importer calls WriteStatus through this delegate, so CSV progress reaches the same
        // bar.
        TorlaNorImportAddressBook.WriteStatusDelegate dl = new TorlaNorImportAddressBook.WriteStatusDelegate(WriteStatus);
        String greeting = Request.QueryString["g"];
        // Only the exact value "1" sets the flag, and the importer receives its negation.
        bool blnSkipFirstLine = ((greeting == "1") ? true : false);
        string FileName = Session["ImportFile_DomainContact"] as string;
        string[] arrFolder;
        string domain = Request.QueryString["domain"];
        string folderPath = Request.QueryString["fp"];
        // The segments of "fp" are put in reverse order, so "a/b/c" becomes "c/b/a", and the
        // domain is then appended as a last segment, giving "c/b/a/dom" for domain "dom".
        arrFolder = folderPath.Split('/');
        for (int i = arrFolder.Length - 1; i >= 0; i--)
        {
            if(i == arrFolder.Length - 1)
            {
                folderPath = arrFolder[i];
            }
            else
            {
                folderPath += "/" + arrFolder[i];
            }
        }
        TorlaNorImportAddressBook objImport = new TorlaNorImportAddressBook();

        TorlaNorConfigManager objConfigManager = WebAdmin_Config.ConfigManager;
        // Without a config manager nothing is imported and a translated error is thrown.
        if (objConfigManager != null)
        {
            objImport.InitalMailCofig(objConfigManager);
            objImport.ImportAddressBookWeb(FileName, !blnSkipFirstLine, folderPath + "/" + domain, dl);
            // The error object goes into the session under "ImportFile_Error" for a later request,
            // and the importer's Error value goes into qry.
            Session["ImportFile_Error"] = objImport.GetErrorObj();
            qry.Value = objImport.Error;
        }
        else
        {
            throw new Exception(Resources.Translation.LicensePgUnexpectedErrConfigManager);
        }
    }

    private void ImportVCard()
    {
        string FileName = Session["ImportFile_DomainContact"] as string;
        
        // Its return value is ignored here; the overload below calls it again before adding, and
        // qry is set to "1" whether or not a contact was added.
        InitializeComponent();
        ImportVCard(FileName);
        qry.Value = "1";
    }

    private void ImportVCard(String strFile)
    {
        // Progress steps written after each section of the card is mapped; the bar jumps from 40
        // to 100 once the add step is done.
        const double dConst_Percent5 = 5;
        const double dConst_Percent10 = 10;
        const double dConst_Percent15 = 15;
        const double dConst_Percent20 = 20;
        const double dConst_Percent25 = 25;
        const double dConst_Percent30 = 30;
        const double dConst_Percent35 = 35;
        const double dConst_Percent40 = 40;
        const double dConst_Percent100 = 100;

        // With no file path in the session the method returns before any progress is written.
        if (string.IsNullOrEmpty(strFile))
        {
            return;
        }
        try
        {
            vCard VCf;
            List<string> lstEmails = new List<string>();
            List<string> lstOtherEmails = new List<string>();
            TorlaNorPersonName objName = new TorlaNorPersonName();
            TorlaNorPersonalInfoContact objInfo = new TorlaNorPersonalInfoContact();

            TorlaNorHomeInfo objHome = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress objHomeAddress = new TorlaNorPhysicalAddress();


            TorlaNorBusinessInfo objWork = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress objWorkAddress = new TorlaNorPhysicalAddress();



            VCf = new vCard(strFile);
            WriteStatus(dConst_Percent5);
            #region Set Value to Cateroies
            // lstEmails collects the card's categories and is passed to AddContact as its last
            // argument; the card's email addresses go to lstOtherEmails.
            if (VCf.Categories != null && VCf.Categories.Count > 0)
            {
                for (int l = 0; l < VCf.Categories.Count; l++)
                {
                    lstEmails.Add(VCf.Categories[l]);
                }
            }
            #endregion
            WriteStatus(dConst_Percent10);
            #region Set Value to DeliveryAddresses
            if (VCf.DeliveryAddresses != null && VCf.DeliveryAddresses.Count > 0)
            {
                for (int l = 0; l < VCf.DeliveryAddresses.Count; l++)
                {
                    // Only home or work addresses are kept, and a later address of the same kind
                    // overwrites an earlier one. An address flagged as both counts as home, and
                    // one flagged as neither is dropped.
                    if (VCf.DeliveryAddresses[l].IsHome == true)
                    {
                        objHomeAddress.Street = VCf.DeliveryAddresses[l].Street;
                        objHomeAddress.City = VCf.DeliveryAddresses[l].City;
                        objHomeAddress.State = VCf.DeliveryAddresses[l].Region;
                        objHomeAddress.PostalCode = VCf.DeliveryAddresses[l].PostalCode;
                        objHomeAddress.Country = VCf.DeliveryAddresses[l].Country;
                    }
                    else if (VCf.DeliveryAddresses[l].IsWork == true)
                    {
                        objWorkAddress.Street = VCf.DeliveryAddresses[l].Street;
                        objWorkAddress.City = VCf.DeliveryAddresses[l].City;
                        objWorkAddress.State = VCf.DeliveryAddresses[l].Region;
                        objWorkAddress.PostalCode = VCf.DeliveryAddresses[l].PostalCode;
                        objWorkAddress.Country = VCf.DeliveryAddresses[l].Country;
                    }
                }
            }
            #endregion
            WriteStatus(dConst_Percent15);
            #region Set Value for email Addresss
            if (VCf.EmailAddresses != null && VCf.EmailAddresses.Count > 0)
            {
                for (int l = 0; l < VCf.EmailAddresses.Count; l++)
                {
                    lstOtherEmails.Add(VCf.EmailAddresses[l].Address);
                }
            }
            #endregion
            WriteStatus(dConst_Percent20);
            #region Set value for Organization
            if (!string.IsNullOrEmpty(VCf.Organization))
            {
                // "Acme;Sales" gives company "Acme" and department "Sales", while "Acme" alone
                // sets only the company.
                string[] arrOrganization = VCf.Organization.Split(';');
                try
                {
                    // Company is set from the first part of the organization value split on ';',
                    // and department from the second part when there is one.
                    if (arrOrganization != null && arrOrganization.Length >= 1)
                    {
                        objWork.Company = arrOrganization[0];
                        if (arrOrganization.Length >= 2)
                            objWork.Department = arrOrganization[1];
                    }
                }
                catch (Exception) { }
            }
            #endregion
            WriteStatus(dConst_Percent25);
            objInfo.DisplayAs = VCf.DisplayName;
            objName.NameFirst = VCf.GivenName;
            objName.NameMiddle = VCf.AdditionalNames;
            objName.NameLast = VCf.FamilyName;
            objName.NameFull = VCf.FormattedName;
            objName.NameSuffix = VCf.NameSuffix;
            objName.NameTitle = VCf.NamePrefix;
            #region Set Value for Phones
            if (VCf.Phones != null && VCf.Phones.Count > 0)
            {
                for (int p = 0; p < VCf.Phones.Count; p++)
                {
                    // A number flagged as both fax and voice is taken as a fax. Cellular and pager
                    // numbers count only when not flagged work or home, and a later number of the
                    // same kind overwrites an earlier one.
                    if (VCf.Phones[p].IsFax)
                    {
                        if (VCf.Phones[p].IsWork)
                        {
                            objWork.Fax = VCf.Phones[p].FullNumber;
                        }
                        else if (VCf.Phones[p].IsHome)
                        {
                            objHome.Fax = VCf.Phones[p].FullNumber;
                        }
                    }
                    else if (VCf.Phones[p].IsVoice)
                    {
                        if (VCf.Phones[p].IsWork)
                        {
                            objWork.Phone = VCf.Phones[p].FullNumber;
                        }
                        else if (VCf.Phones[p].IsHome)
                        {
                            objHome.Phone = VCf.Phones[p].FullNumber;
                        }
                        else if (VCf.Phones[p].IsCellular)
                        {
                            objInfo.Mobile = VCf.Phones[p].FullNumber;
                        }
                        else if (VCf.Phones[p].IsPager)
                        {
                            objWork.Pager = VCf.Phones[p].FullNumber;
                        }
                    }
                }
            }
            #endregion
            WriteStatus(dConst_Percent30);
            objWork.JobTitle = VCf.Title;

            #region Set Value for Note
            if (VCf.Notes != null && VCf.Notes.Count > 0)
            {
                StringBuilder strNotes = new StringBuilder();
                for (int p = 0; p < VCf.Notes.Count; p++)
                {
                    // Note texts are joined with no separator, so "a" and "b" become "ab".
                    strNotes.Append(VCf.Notes[p].Text);
                }
                if (strNotes.Length > 0)
                {
                    objInfo.Notes = strNotes.ToString();
                }
            }
            #endregion
            WriteStatus(dConst_Percent35);
            objWork.Office = VCf.Office;

            #region Set Value for Websites
            if (VCf.WebSites != null && VCf.WebSites.Count > 0)
            {
                for (int w = 0; w < VCf.WebSites.Count; w++)
                {
                    // Personal sites go to the home record and every other site goes to the work
                    // record; the last one of each kind wins.
                    if (VCf.WebSites[w].IsPersonalSite)
                    {
                        objHome.Website = VCf.WebSites[w].Url;
                    }
                    else
                    {
                        objWork.Website = VCf.WebSites[w].Url;
                    }
                }
            }
            #endregion
            WriteStatus(dConst_Percent40);
            #region Add Contact to AddressBook
            objInfo.Name = objName;
            objInfo.Emails = lstOtherEmails;
            objHome.Address = objHomeAddress;
            objWork.Address = objWorkAddress;
            // GetContactID returns -1 for every input, so the add branch below always runs.
            int contactID = GetContactID(objName.NameFull, lstOtherEmails);
            // Loads obj and objFolder just before they are needed; a missing "domain" ends the
            // import here without writing 100%.
            if (!InitializeComponent())
            {
                return;
            }
            if (contactID == -1) //conact is not existed => add new contact
            {
                // A null contact skips the add. A non-empty result from AddItem also adds the
                // contact to the domain's address book in LDAP; the "as" cast yields null when the
                // contact is not a TorlaNorContact.
                TorlaNorContactBase objContact = WebMail_Common_Contact.AddContact(objInfo, objHome, objWork, lstEmails);
                if (objContact !=null)
                {
                    // add new contact to LDAP folder of Domain
                    string rs = objFolder.AddItem(objContact);
                    if (!string.IsNullOrEmpty(rs))
                    {
                        // add new contact to LDAP of AddressBook folder of Domain
                        WebAdmin_AddressBook.AddContactToLDAP(objFolder, obj, objContact as TorlaNorContact);
                    }
                }
                }
            #endregion
            WriteStatus(dConst_Percent100);
        }
        catch (Exception exp)
        {
            throw exp;
        }
}

    public int GetContactID(string NameFull, List<string> lstEmail)
    {
        return -1;
    }
    #region Write Status
    /// <summary>
    /// The value is truncated, so 37.9 shows as 37, and zero or negative values write nothing.
    /// Flush pushes each call out at once, so the browser moves the bar while the import continues.
    /// </summary>
    private void WriteStatus(double percentage)
    {
        int num = (int)percentage;
        if (num <= 0)
        {
            return;
        }
        Response.Write("<script language=\"javascript\">showStatus(" + num + ")</script>");
        Response.Flush();
    }

    void HideStatus()
    {
        // Hides the whole bar, caption included, through the hideStatus function written by
        // InitResponse.
        Response.Write("<script language=\"javascript\">hideStatus()</script>");
        Response.Flush();
    }

    private string GetShowStatusFunction()
    {
        // The inner bar's width is set as a percentage of the 200px outer box, and the caption
        // text shows the same number, so 50 gives 100px and "50%".
        string script = "<script language=\"javascript\">function showStatus(percentage)" +
        "{document.getElementById('caption').innerHTML = percentage + '%';" +
        "document.getElementById('statusbar').style.width = percentage + '%';}</script>";

        return script;
    }

    private string GetHideStatusFunction()
    {
        string script = "<script language=\"javascript\">function hideStatus()" +
        "{document.getElementById('basebar').style.display = 'none';}</script>";

        return script;
    }

    private string GetStatusBarHTML()
    {
        // The outer box is fixed at 200 by 20 pixels, the inner bar has no starting width and
        // takes its colour from the request, and the caption below starts at "0%".
        string html = "<div id=\"basebar\" style=\"border-right:black 1px solid; border-top:black 1px solid; left:100px; border-left:black 1px solid; width:200px; border-bottom:black 1px solid; position:absolute; top:100px; height:20px; text-align:center;\"><div id=\"statusbar\" style=\"left:0px; position:absolute; top:0px; height:20px; background-color:" + WebAdmin_Utility.GetProgressBarColor(Request) + ";\"></div><div id=\"caption\" style=\"z-index:100; left:0px; width:200px; position:absolute; top:25px; height:10px; text-align:center; font: 11px Verdana;\">0%</div>&nbsp;</div>";

        return html;
    }

    void InitResponse()
    {
        // Buffered output stays on the server until each explicit Flush, which sends the script
        // functions and bar markup as one block before any progress call.
        Response.Buffer = true;
        Response.Write(GetShowStatusFunction());
        Response.Write(GetHideStatusFunction());
        Response.Write(GetStatusBarHTML());
        Response.Flush();
    }
    #endregion
    #endregion
}
