/*
 * Imports contacts into the user's selected contact folder from an uploaded file whose path is
 * kept in session, and streams a progress bar to the browser while it works. On first load the "t"
 * query value picks the CSV or vCard path. Each path writes and flushes the bar markup and its
 * script functions first, then resolves the account and folder, then parses the file and stores
 * the contacts. WriteStatus only works after InitResponse has sent the showStatus function. On
 * failure the bar is hidden and the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TaldaTec.TorlaNor.Config;

public partial class WebMail_ContactImportStatus : WebMail_Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Null until InitializeComponent runs; later read for the domain's LDAP setting and passed to
    /// the LDAP publishing calls.
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Folder found from the session's "SelectedContactFolderPath"; every imported contact is added
    /// here.
    /// </summary>
    private ITorlaNorFolder objFolder;

    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // The import runs only on the first request, so a postback never imports the same file
        // again.
        if (IsPostBack == false)
        {
            Import();
        }

        return;
    }

    protected override void OnPreRender(EventArgs e)
    {
        return;
    }

    protected void Page_PreInit(object sender, EventArgs e)
    {
        return;
    }

    #endregion

    #region Page Private Methods

    /// <summary>
    /// Looks up the user first and then the folder, throwing a translated message if either is
    /// missing; when it returns, the result is always true.
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            string strImpersonateParam = GetImpersonateParam();
            objFolder = objAccount.GetFolder<TorlaNorContactBase>(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", strImpersonateParam));
            if (objFolder == null)
                throw (new Exception(String.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", strImpersonateParam), GetUserName())));
        }
        else
            throw (new Exception(String.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName())));
        return true;
    }

    private void Import()
    {
        // A missing or empty "t" means CSV and "vcf" means vCard; any other value does nothing and
        // writes no markup.
        string strTarget = Request.QueryString["t"];

        if (string.IsNullOrEmpty(strTarget))
            ImportCSV();

        else if (strTarget == "vcf")
            ImportVCard();
    }

    private void ImportCSV()
    {
        try
        {
            // Runs before anything that can throw, so the catch below always has a status bar to
            // hide.
            InitResponse();
            // Column mapping stored in session earlier; it is handed unchanged to
            // CreateMailContact for each row.
            List<int> lstMapping = WebMail_Session.GetSessionRefType<List<int>>("ListMapIndex", GetImpersonateParam());
            string FullPathName = WebMail_Session.GetSessionRefType<string>("ImportFile", GetImpersonateParam());

            InitializeComponent();
            int SelectCnt = ImportCSV(FullPathName, lstMapping);
            // Holds the number of contacts the folder reported as stored, not the number of rows
            // read.
            qry.Value = SelectCnt.ToString();
        }
        catch (Exception ex)
        {
            HideStatus();
            throw ex;
        }
    }

    /// <summary>
    /// Returns 0 without writing any progress if the path or mapping is missing. It reads every
    /// record into memory, then builds the contacts, then adds them all to the folder in one call.
    /// </summary>
    private int ImportCSV(string strFile, List<int> lstMapIndex)
    {
        if (string.IsNullOrEmpty(strFile) || (lstMapIndex == null))
            return 0;

        List<string[]> lstContact = new List<string[]>();
        List<ITorlaNorFolderItem> lstContactItem = new List<ITorlaNorFolderItem>();
        int SelectCnt = 0;

        WriteStatus((double)1);

        // The second argument tells the LumenWorks reader that the first record is a header row,
        // so it is not imported as a contact.
        using (LumenWorks.Framework.IO.Csv.CsvReader reader = new LumenWorks.Framework.IO.Csv.CsvReader(new System.IO.StreamReader(strFile), true))
        {
            int fieldCount = reader.FieldCount;

            // Quoted fields may span lines, and a malformed line is skipped rather than ending the
            // read.
            reader.SupportsMultiline = true;
            reader.DefaultParseErrorAction = LumenWorks.Framework.IO.Csv.ParseErrorAction.AdvanceToNextLine;

            while (reader.ReadNextRecord())
            {
                string[] item = new string[fieldCount];

                for (int i = 0; i < fieldCount; i++)
                {
                    try
                    {
                        // If reading a field throws, item[i] stays null and the loop moves on to
                        // the next field.
                        string str = reader[i];

                        if (!string.IsNullOrEmpty(str))
                        {
                            // "\r\n" is replaced before "\n", so a CRLF becomes one space rather
                            // than two.
                            str = str.Replace("\r\n", " ").Replace("\n", " ");
                        }

                        item[i] = str;
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }

                lstContact.Add(item);
            }
        }

        WriteStatus((double)5);

        // With no records the bar jumps straight to 100, the build loop does not run, and an empty
        // list goes to the folder.
        if (lstContact.Count < 1)
            WriteStatus((double)100);

        for (int i = 0; i < lstContact.Count; i++)
        {
            try
            {
                // A row that throws or yields null is dropped silently, so lstContactItem can be
                // shorter than lstContact.
                TorlaNorContactBase contact = WebMail_Common_Contact.CreateMailContact(lstContact[i], lstMapIndex);

                if (contact != null)
                    lstContactItem.Add(contact);
            }
            catch (Exception)
            {
            }
// Pauses 10 ms per row, so 1000 rows take at least 10 seconds.
System.Threading.Thread.Sleep(10);
            // Spreads the rows over 5 to 95 percent; with 11 rows, i=0 gives 5, i=5 gives 50 and
            // i=10 gives 95.
            double pos = (((double)i / (double)(lstContact.Count - 1)) * (90) + 5);
            WriteStatus(pos);
        }

        try
        {
            // Read before storing; the flag decides how AddContactToLDAP publishes the personal
            // address book.
            bool isPubLDAPPersonalBook = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;
            List<string> sucList = objFolder.AddItem(lstContactItem);
            SelectCnt = (sucList == null) ? 0 : sucList.Count;
            WriteStatus((double)98);
            if (sucList != null)
            {
                // Receives every built contact, not only those whose ids came back in sucList.
                WebMail_Common_Contact.AddContactToLDAP(objAccount, lstContactItem, isPubLDAPPersonalBook);
            }
            WriteStatus((double)100);
        }
        catch (Exception)
        {
            // If AddItem throws, the count stays 0; if only LDAP publishing throws, the stored
            // count has already been set and is returned.
            WriteStatus((double)100);
        }

        return SelectCnt;
    }

    /// <summary>
    /// Same order as the CSV path, but qry is set to 1 whenever no exception escapes, even if
    /// nothing was stored.
    /// </summary>
    private void ImportVCard()
    {
        try
        {
            InitResponse();
            string strFile = WebMail_Session.GetSessionRefType<string>("ImportFile", GetImpersonateParam());

            InitializeComponent();
            ImportVCard(strFile);
            qry.Value = 1 + "";
        }
        catch (Exception ex)
        {
            HideStatus();
            throw ex;
        }
    }

    /// <summary>
    /// Reads a single vCard from the file at strFile, fills name, personal, home and business
    /// parts, and reports progress from 5 to 40 percent, then 100.
    /// </summary>
    private void ImportVCard(string strFile)
    {
        if (string.IsNullOrEmpty(strFile))
            return;

        try
        {
            List<string> categs = new List<string>();
            List<string> emails = new List<string>();

            TorlaNorPersonName name = new TorlaNorPersonName();
            TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
            TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
            TorlaNorPhysicalAddress homeAddr = new TorlaNorPhysicalAddress();
            TorlaNorBusinessInfo businessInfo = new TorlaNorBusinessInfo();
            TorlaNorPhysicalAddress businessAddr = new TorlaNorPhysicalAddress();

            Thought.vCards.vCard vcard = new Thought.vCards.vCard(strFile);

            WriteStatus((double)5);
            if ((vcard.Categories != null) && (vcard.Categories.Count > 0))
            {
                for (int i = 0; i < vcard.Categories.Count; i++)
                {
                    categs.Add(vcard.Categories[i]);
                }
            }

            WriteStatus((double)10);
            // A later home or work address overwrites an earlier one; an address marked as neither
            // is ignored.
            if ((vcard.DeliveryAddresses != null) && (vcard.DeliveryAddresses.Count > 0))
            {
                for (int i = 0; i < vcard.DeliveryAddresses.Count; i++)
                {
                    if (vcard.DeliveryAddresses[i].IsHome)
                    {
                        homeAddr.Street = vcard.DeliveryAddresses[i].Street;
                        homeAddr.City = vcard.DeliveryAddresses[i].City;
                        homeAddr.State = vcard.DeliveryAddresses[i].Region;
                        homeAddr.PostalCode = vcard.DeliveryAddresses[i].PostalCode;
                        homeAddr.Country = vcard.DeliveryAddresses[i].Country;
                    }
                    else if (vcard.DeliveryAddresses[i].IsWork)
                    {
                        businessAddr.Street = vcard.DeliveryAddresses[i].Street;
                        businessAddr.City = vcard.DeliveryAddresses[i].City;
                        businessAddr.State = vcard.DeliveryAddresses[i].Region; ;
                        businessAddr.PostalCode = vcard.DeliveryAddresses[i].PostalCode;
                        businessAddr.Country = vcard.DeliveryAddresses[i].Country;
                    }
                }
            }

            WriteStatus((double)15);
            if ((vcard.EmailAddresses != null) && (vcard.EmailAddresses.Count > 0))
            {
                for (int i = 0; i < vcard.EmailAddresses.Count; i++)
                {
                    emails.Add(vcard.EmailAddresses[i].Address);
                }
            }

            WriteStatus((double)20);
            if (string.IsNullOrEmpty(vcard.Organization) == false)
            {
                // "Acme;Sales" gives company "Acme" and department "Sales"; a value without ';'
                // sets neither field.
                string[] arrOrg = vcard.Organization.Split(';');

                try
                {
                    if ((arrOrg != null) && (arrOrg.Length >= 2))
                    {
                        businessInfo.Company = arrOrg[0];
                        businessInfo.Department = arrOrg[1];
                    }
                }
                catch (Exception)
                {
                }
            }

            WriteStatus((double)25);
            personalInfo.DisplayAs = vcard.DisplayName;
            name.NameFirst = vcard.GivenName;
            name.NameMiddle = vcard.AdditionalNames;
            name.NameLast = vcard.FamilyName;
            name.NameFull = vcard.FormattedName;
            name.NameSuffix = vcard.NameSuffix;
            name.NameTitle = vcard.NamePrefix;

            if ((vcard.Phones != null) && (vcard.Phones.Count > 0))
            {
                for (int i = 0; i < vcard.Phones.Count; i++)
                {
                    // Fax numbers are checked before voice numbers, and a phone that is neither is
                    // ignored. Cellular and pager are used only when the number is not marked work
                    // or home. A later match overwrites an earlier one.
                    if (vcard.Phones[i].IsFax)
                    {
                        if (vcard.Phones[i].IsWork)
                            businessInfo.Fax = vcard.Phones[i].FullNumber;
                        else if (vcard.Phones[i].IsHome)
                            homeInfo.Fax = vcard.Phones[i].FullNumber;
                    }
                    else if (vcard.Phones[i].IsVoice)
                    {
                        if (vcard.Phones[i].IsWork)
                            businessInfo.Phone = vcard.Phones[i].FullNumber;
                        else if (vcard.Phones[i].IsHome)
                            homeInfo.Phone = vcard.Phones[i].FullNumber;
                        else if (vcard.Phones[i].IsCellular)
                            personalInfo.Mobile = vcard.Phones[i].FullNumber;
                        else if (vcard.Phones[i].IsPager)
                            businessInfo.Pager = vcard.Phones[i].FullNumber;
                    }
                }
            }

            WriteStatus((double)30);
            businessInfo.JobTitle = vcard.Title;
            if ((vcard.Notes != null) && (vcard.Notes.Count > 0))
            {
                StringBuilder strNote = new StringBuilder();
                for (int i = 0; i < vcard.Notes.Count; i++)
                {
                    // Notes are joined with no separator between them.
                    strNote.Append(vcard.Notes[i].Text);
                }
                if (strNote.Length > 0)
                    personalInfo.Notes = strNote.ToString();
            }

            WriteStatus((double)35);
            businessInfo.Office = vcard.Office;
            if ((vcard.WebSites != null) && (vcard.WebSites.Count > 0))
            {
                for (int i = 0; i < vcard.WebSites.Count; i++)
                {
                    // Any site not marked personal becomes the business website; the last one of
                    // each kind wins.
                    if (vcard.WebSites[i].IsPersonalSite)
                        homeInfo.Website = vcard.WebSites[i].Url;
                    else
                        businessInfo.Website = vcard.WebSites[i].Url;
                }
            }

            WriteStatus((double)40);
            personalInfo.Name = name;
            personalInfo.Emails = emails;
            homeInfo.Address = homeAddr;
            businessInfo.Address = businessAddr;

            string strEmail = "";
            if (emails.Count > 0)
            {
                strEmail = emails[0];
            }

            // GetContactID always returns -1, so this branch always adds the contact.
            int contactID = GetContactID(name.NameFull, strEmail);
            if (contactID == -1)
            {
                TorlaNorContactBase contact = WebMail_Common_Contact.AddContact(personalInfo, homeInfo, businessInfo, categs);

                if (contact != null)
                {
                    // An empty id means the add did not produce an item, and LDAP publishing is
                    // skipped.
                    string contactId = objFolder.AddItem(contact);
                    bool isPubLDAPPersonalBook = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;
                    // add contact to ldap
                    if (string.IsNullOrEmpty(contactId) == false)
                    {
                        // The as-cast passes null when the contact is not a TorlaNorContact.
                        WebMail_Common_Contact.AddContactToLDAP(objAccount, contact as TorlaNorContact, isPubLDAPPersonalBook);
                    }
                }
            }
            WriteStatus((double)100);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Ignores both arguments and returns -1, the value ImportVCard treats as no existing contact.
    /// </summary>
    public int GetContactID(string NameFull,string strEmail)
    {
        return -1;
    }

    private void WriteStatus(double percentage)
    {
        // Truncates, so 97.9 shows as 97 and any value below 1 writes nothing.
        int ip = (int)percentage;

        if (ip <= 0)
            return;

        // Each call adds a script block to the flushed response; the browser runs it as it
        // arrives, moving the bar.
        Response.Write("<script language=\"javascript\">showStatus(" + ip + ")</script>");
        Response.Flush();
    }

    private void HideStatus()
    {
        Response.Write("<script language=\"javascript\">hideStatus()</script>");
        Response.Flush();
    }

    private string GetShowStatusFunction()
    {
        // Sets the caption text and the bar width to the same percentage.
        string sb = @"<script language=""javascript"">function showStatus(percentage){document.getElementById('caption').innerHTML = percentage + '%';document.getElementById('statusbar').style.width = percentage + '%';}</script>";
        return sb;
    }

    private string GetHideStatusFunction()
    {
        // Hides the whole bar, including its caption, which sits inside basebar.
        string sb = @"<script language=""javascript"">function hideStatus(){document.getElementById('basebar').style.display = 'none';}</script>";
        return sb;
    }

    private string GetStatusBarHTML()
    {
        // The outer box is 200px wide, so a given percentage fills that share of it; the fill
        // colour comes from GetProgressBarColor and the caption starts at 0%.
        string sb = @"<div id=""basebar"" style=""border-right:black 1px solid; border-top:black 1px solid; left:100px; border-left:black 1px solid; width:200px; border-bottom:black 1px solid; position:absolute; top:100px; height:20px; text-align:center;""><div id=""statusbar"" style=""left:0px; position:absolute; top:0px; height:20px; background-color:" + WebAdmin_Utility.GetProgressBarColor(Request) + @";""></div><div id=""caption"" style=""z-index:100; left:0px; width:200px; position:absolute; top:25px; height:10px; text-align:center; font: 11px Verdana;"">0%</div>&nbsp;</div>";
        return sb;
    }

    private void InitResponse()
    {
        // Output is buffered and sent by the explicit Flush calls, which lets each progress update
        // reach the browser while the import is still running.
        Response.Buffer = true;
        Response.Write(GetShowStatusFunction());
        Response.Write(GetHideStatusFunction());
        Response.Write(GetStatusBarHTML());
        Response.Flush();
    }

    #endregion
}
