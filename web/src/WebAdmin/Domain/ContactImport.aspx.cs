/*
 * Takes uploaded contact files for one folder of a domain and also holds the code that turns a
 * vCard into a stored contact. On the first request, Page_Load copies the domain and folder from
 * the query string into view state and sets up the upload control. When Next is clicked,
 * cmdnext_Click saves the first acceptable upload into its own new directory under the import path
 * and puts that path in the session under "ImportFile_DomainContact". It then redirects to
 * ContactImportStatus.aspx, carrying the domain, folder and options. ImportVCard maps one vCard
 * onto personal, home and work records and adds them to the folder that InitializeComponent
 * resolves from view state.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Telerik.Web.UI;
using TaldaTec.TorlaNor;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Domain_ContactImport : CommonPage
{
    /// <summary>
    /// Domain and folder resolved by InitializeComponent; ImportVCard needs both to be set before
    /// it stores anything.
    /// </summary>
    private TorlaNorDomainXML obj;
    private ITorlaNorFolder objFolder;

    /// <summary>
    /// Runs its setup only on the first request, so postbacks such as the Next click keep the view
    /// state and upload settings made here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string importType = Request.QueryString["type"];
            string domain = Request.QueryString["domain"];
            string folder = Request.QueryString["fp"];

            // The values are kept in view state because InitializeComponent reads them there on
            // later postbacks, not from the query string.
            ViewState["domain"] = domain;
            ViewState["folder"] = folder;

            TransalationTool.Transalate_Update(RadUpload1, RadProgressArea1, GetCurrentCulture());

            // A "vcf" import shows three file inputs and every upload control; other types keep
            // the control's defaults.
            if (!String.IsNullOrEmpty(importType) && importType == "vcf")
            {
                RadUpload1.InitialFileInputsCount = 3;
                RadUpload1.ControlObjectsVisibility = ControlObjectsVisibility.All;
            }
        }
    }

    /// <summary>
    /// Returns false when either view-state value is missing, and throws when the domain or the
    /// folder cannot be found, so callers must handle both outcomes. On success the obj and
    /// objFolder fields are filled.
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
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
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

    /// <summary>
    /// Response.Redirect with one argument ends the request, so BindInvalidResults is reached only
    /// when no uploaded file led to a redirect.
    /// </summary>
    protected void cmdnext_Click(object sender, EventArgs e)
    {
        BindValidResults();
        BindInvalidResults();
    }

    private void BindValidResults()
    {
        string temp_dir = WebMail_Utility.GetContactImportPath(true);

        if (RadUpload1.UploadedFiles.Count > 0)
        {
            string serverfile = null;
            string name = null;
            string serverPath = null;
            string qs = GetQueryString();
            // Checkbox chk1 adds "g=1" to the query. For example, domain=d and fp "a b" give
            // "?domain=d&fp=a+b&g=1", and an empty base query gives "?g=1".
            string opt = chk1.Checked ? "g=1" : null;
            if (String.IsNullOrEmpty(qs))
            {
                qs = String.IsNullOrEmpty(opt) ? null : "?" + opt;
            }
            else
            {
                // Appending null leaves qs unchanged when the option is off.
                qs = qs + (String.IsNullOrEmpty(opt) ? null : "&" + opt);
            }

            foreach (UploadedFile f in RadUpload1.UploadedFiles)
            {
                // Each file gets a directory named by a unique ID, appended straight onto temp_dir
                // with no separator inserted.
                serverPath = temp_dir + TorlaNorUtils.GenerateUniqueID();
                string fileName = Path.GetFileName(f.GetName());
                // GetFileName drops any client-side path, and names that are empty, "." or ".."
                // cannot be saved as files, so they are skipped.
                if (String.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                {
                    continue;
                }
                serverfile = Path.Combine(serverPath, fileName);
                // Confirms that the combined path's parent directory is exactly the new directory,
                // ignoring case and trailing separators. For example, "x.csv" gives
                // serverPath\x.csv and passes; any name that resolves elsewhere is skipped before
                // a directory is created.
                if (!String.Equals(Path.GetFullPath(Path.GetDirectoryName(serverfile)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                                   Path.GetFullPath(serverPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
                                   StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                Directory.CreateDirectory(serverPath);
                name = f.GetExtension();
                f.SaveAs(serverfile, true);

                // Every branch stores the same session key and redirects, which ends the request,
                // so only the first file that passes the checks is saved and passed on.
                if (name.Equals(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    Session["ImportFile_DomainContact"] = serverfile;
                    Response.Redirect("ContactImportStatus.aspx" + qs);
                }
                else if (name.Equals(".vcf", StringComparison.OrdinalIgnoreCase))
                {
                    Session["ImportFile_DomainContact"] = serverfile;
                    if (String.IsNullOrEmpty(qs))
                    {
                        // With no base query, "t=vcf" starts the query string; otherwise it is
                        // appended, for example "?domain=d&fp=a+b&t=vcf".
                        Response.Redirect("ContactImportStatus.aspx?t=vcf");
                    }
                    else
                    {
                        Response.Redirect("ContactImportStatus.aspx" + qs + "&t=vcf");
                    }
                }
                else
                {
                    Session["ImportFile_DomainContact"] = serverfile;
                    Response.Redirect("ContactImportStatus.aspx" + qs);
                }
            }
        }
     }

   
    private void BindInvalidResults()
    {
        // Lists the files the upload control rejected, or shows the "none" label and hides the
        // repeater.
        if (RadUpload1.InvalidFiles.Count > 0)
        {
            labelNoInvalidResults.Visible = false;
            repeaterInvalidResults.Visible = true;
            repeaterInvalidResults.DataSource = RadUpload1.InvalidFiles;
            repeaterInvalidResults.DataBind();
        }
        else
        {
            labelNoInvalidResults.Visible = true;
            repeaterInvalidResults.Visible = false;
        }
    }

    /// <summary>
    /// Any failure, including a throw from InitializeComponent, is swallowed by the outer catch, so
    /// a bad card is dropped silently.
    /// </summary>
    private void ImportVCard(string strFile)
    {
        if (String.IsNullOrEmpty(strFile))
        {
            return;
        }

        try
        {
            List<string> categories = new List<string>();
            List<string> emails = new List<string>();
            TorlaNorPersonName _MyName = new TorlaNorPersonName();
            TorlaNorPersonalInfoContact _MyPersonalInfo = new TorlaNorPersonalInfoContact();
            TorlaNorHomeInfo _MyHome = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress _MyHomeAddress = new TorlaNorPhysicalAddress();
            TorlaNorBusinessInfo _MyWork = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress _MyWorkAddress = new TorlaNorPhysicalAddress();

            Thought.vCards.vCard cards = new Thought.vCards.vCard(strFile);

            if (cards.Categories != null && cards.Categories.Count > 0)
            {
                for (int iCatetory = 0; iCatetory < cards.Categories.Count; iCatetory++)
                {
                    categories.Add(cards.Categories[iCatetory]);
                }
            }

            if (cards.DeliveryAddresses != null && cards.DeliveryAddresses.Count > 0)
            {
                for (int iDelivery = 0; iDelivery < cards.DeliveryAddresses.Count; iDelivery++)
                {
                    // An address marked home is checked before work, and a later address of the
                    // same kind overwrites an earlier one.
                    if (cards.DeliveryAddresses[iDelivery].IsHome == true)
                    {
                        _MyHomeAddress.Street = cards.DeliveryAddresses[iDelivery].Street;
                        _MyHomeAddress.City = cards.DeliveryAddresses[iDelivery].City;
                        _MyHomeAddress.State = cards.DeliveryAddresses[iDelivery].Region;
                        _MyHomeAddress.PostalCode = cards.DeliveryAddresses[iDelivery].PostalCode;
                        _MyHomeAddress.Country = cards.DeliveryAddresses[iDelivery].Country;
                    }
                    else if (cards.DeliveryAddresses[iDelivery].IsWork == true)
                    {
                        _MyWorkAddress.Street = cards.DeliveryAddresses[iDelivery].Street;
                        _MyWorkAddress.City = cards.DeliveryAddresses[iDelivery].City;
                        _MyWorkAddress.State = cards.DeliveryAddresses[iDelivery].Region;
                        _MyWorkAddress.PostalCode = cards.DeliveryAddresses[iDelivery].PostalCode;
                        _MyWorkAddress.Country = cards.DeliveryAddresses[iDelivery].Country;
                    }
                }
            }

            if (cards.EmailAddresses != null && cards.EmailAddresses.Count > 0)
            {
                for (int iEmail = 0; iEmail < cards.EmailAddresses.Count; iEmail++)
                {
                    emails.Add(cards.EmailAddresses[iEmail].Address);
                }
            }

            if (!String.IsNullOrEmpty(cards.Organization))
            {
                // Only an organization with at least two ';' parts is used. For example,
                // "Acme;Sales" sets Company "Acme" and Department "Sales", while plain "Acme" sets
                // neither.
                string[] ss = cards.Organization.Split(';');
                try
                {
                    if (ss != null && ss.Length >= 2)
                    {
                        _MyWork.Company = ss[0];
                        _MyWork.Department = ss[1];
                    }
                }
                catch (Exception)
                {
                }
            }

            _MyPersonalInfo.DisplayAs = cards.DisplayName;
            _MyName.NameFirst = cards.GivenName;
            _MyName.NameMiddle = cards.AdditionalNames;
            _MyName.NameLast = cards.FamilyName;
            _MyName.NameFull = cards.FormattedName;
            _MyName.NameSuffix = cards.NameSuffix;
            _MyName.NameTitle = cards.NamePrefix;

            if (cards.Phones != null && cards.Phones.Count > 0)
            {
                for (int iPhone = 0; iPhone < cards.Phones.Count; iPhone++)
                {
                    // Fax is tested before voice and work before home, so a number flagged as both
                    // fax and voice goes only to a fax field. Later numbers of the same kind
                    // overwrite earlier ones.
                    if (cards.Phones[iPhone].IsFax == true)
                    {
                        if (cards.Phones[iPhone].IsWork == true)
                        {
                            _MyWork.Fax = cards.Phones[iPhone].FullNumber;
                        }
                        else if (cards.Phones[iPhone].IsHome == true)
                        {
                            _MyHome.Fax = cards.Phones[iPhone].FullNumber;
                        }
                    }
                    else if (cards.Phones[iPhone].IsVoice == true)
                    {
                        if (cards.Phones[iPhone].IsWork == true)
                        {
                            _MyWork.Phone = cards.Phones[iPhone].FullNumber;
                        }
                        else if (cards.Phones[iPhone].IsHome == true)
                        {
                            _MyHome.Phone = cards.Phones[iPhone].FullNumber;
                        }
                        else if (cards.Phones[iPhone].IsCellular == true)
                        {
                            _MyPersonalInfo.Mobile = cards.Phones[iPhone].FullNumber;
                        }
                        else if (cards.Phones[iPhone].IsPager == true)
                        {
                            _MyWork.Pager = cards.Phones[iPhone].FullNumber;
                        }
                    }
                }
            }

            _MyWork.JobTitle = cards.Title;

            if (cards.Notes != null && cards.Notes.Count > 0)
            {
                StringBuilder sb = new StringBuilder();

                // Notes are joined with no separator between them.
                for (int iNote = 0; iNote < cards.Notes.Count; iNote++)
                {
                    sb.Append(cards.Notes[iNote].Text);
                }

                if (sb.Length > 0)
                {
                    _MyPersonalInfo.Notes = sb.ToString();
                }
            }

            _MyWork.Office = cards.Office;

            if (cards.WebSites != null && cards.WebSites.Count > 0)
            {
                for (int iWebSite = 0; iWebSite < cards.WebSites.Count; iWebSite++)
                {
                    // Every site not flagged personal becomes the work site, and the last one of
                    // each kind wins.
                    if (cards.WebSites[iWebSite].IsPersonalSite == true)
                    {
                        _MyHome.Website = cards.WebSites[iWebSite].Url;
                    }
                    else
                    {
                        _MyWork.Website = cards.WebSites[iWebSite].Url;
                    }
                }
            }

            _MyPersonalInfo.Name = _MyName;
            _MyPersonalInfo.Emails = emails;
            _MyHome.Address = _MyHomeAddress;
            _MyWork.Address = _MyWorkAddress;

            // The duplicate lookup runs before the folder is resolved; if resolution returns
            // false, the contact is discarded.
            int ContactID = GetContactID(_MyName.NameFull, emails);
            if (!InitializeComponent())
            {
                return;
            }
            // A value of -1 is treated as "no existing contact", so a new contact is created. The
            // LDAP copy is made only when AddItem returns a non-empty result.
            if (ContactID == -1)
            {
                TorlaNorContactBase item = WebMail_Common_Contact.AddContact(_MyPersonalInfo, _MyHome, _MyWork, categories);
                if (item != null)
                {
                    string result = objFolder.AddItem((ITorlaNorFolderItem)item);
                    if (!String.IsNullOrEmpty(result))
                    {
                        WebAdmin_AddressBook.AddContactToLDAP(objFolder, obj, item as TorlaNorContact);
                    }
                }
            }
            else
            {
                // For an existing contact, option index 0 adds nothing. Index 1 adds another copy
                // to the folder but does not push it to LDAP.
                if (RadioButtonListOption.SelectedIndex == 0)
                {
                    
                }
                else if (RadioButtonListOption.SelectedIndex == 1)
                {
                    TorlaNorContactBase item = WebMail_Common_Contact.AddContact(_MyPersonalInfo, _MyHome, _MyWork, categories);
                    if (item != null)
                    {
                        objFolder.AddItem((ITorlaNorFolderItem)item);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns the constant 1 whatever the name and addresses, so ImportVCard always takes the
    /// existing-contact branch.
    /// </summary>
    public int GetContactID(string NameFull, List<string> lstEmail)
    {
        return 1;
    }

    /// <summary>
    /// Rebuilds the base query for the status page. It needs both domain and fp, otherwise it
    /// returns null, and only the folder is URL-encoded.
    /// </summary>
    private string GetQueryString()
    {
        string domain = Request.QueryString["domain"];
        string folder = Request.QueryString["fp"];

        if (!String.IsNullOrEmpty(domain) && !String.IsNullOrEmpty(folder))
        {
            return String.Format("?domain={0}&fp={1}", domain, Server.UrlEncode(folder));
        }
        return null;
    }
}
