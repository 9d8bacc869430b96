/*
 * Exports the contacts of the contact folder selected in session to a CSV file. The layout is one
 * of two Outlook variants, IncrediMail or Thunderbird, and a progress bar is streamed to the
 * browser while the file is written. Page_Load reads the type from the query string and calls
 * Export, which writes the bar markup and script functions, resolves the user and folder into the
 * two fields, and then runs one Export/Create/Write chain for the chosen layout. Each chain makes
 * a new subdirectory under the contact export path, writes export.csv there, and reports progress
 * through two delegates that send flushed script calls. On success a download link carrying that
 * directory name is written; a failure comes back as a message string and no link is written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

public partial class WebMail_ExportContact : WebMail_Page, System.Web.SessionState.IRequiresSessionState
{
    #region "Properties"
    /// <summary>
    /// Set by InitializeComponent before any export step runs; a null account makes
    /// InitializeComponent throw rather than continue.
    /// </summary>
    private TaldaTec.TorlaNor.Config.TorlaNorUser objAccount;        //user account that has the folder
    /// <summary>
    /// The contact folder whose items are exported, resolved from the SelectedContactFolderPath
    /// session value; after InitializeComponent returns it is non-null, because a null lookup
    /// throws there.
    /// </summary>
    private TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder;        
    #endregion

    #region "Events"
    /// <summary>
    /// The whole export runs inside the first GET request; a postback does nothing, so output is
    /// produced only on the initial load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string exportType;

        if (!IsPostBack)
        {
            // The t parameter picks the layout: 0 and 1 are the Outlook variants, 2 is IncrediMail
            // and 3 is Thunderbird; a missing parameter gives null, which matches no branch in
            // Export.
            exportType = Request.QueryString["t"];
            Export(exportType);
        }
    }
    protected override void OnPreRender(EventArgs e)
    {
    }
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
    }

    #endregion
    /// <summary>
    /// Resolves objAccount and objFolder for the current user name and returns true, or throws; it
    /// never returns false, so callers ignore the result. The folder path is read from session
    /// under SelectedContactFolderPath together with the impersonate parameter. The same lookup is
    /// repeated in the error text so the message names the path that failed.
    /// </summary>
    private bool InitializeComponent()
    {
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
        {
            string impersonateId = GetImpersonateParam();
            objFolder = objAccount.GetFolder<TaldaTec.TorlaNor.Config.TorlaNorContactBase>(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateId));
            if (objFolder == null)
            {
	              throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateId), GetUserName()));
            }
            return true;
        }
        else
        {
            throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
        }
    }
 #region "Export Methods"
    /// <summary>
    /// Progress callback; the writers pass 1 and 2 around the item fetch and then values up to 100
    /// per item, and WriteStatus truncates the value to an int.
    /// </summary>
    delegate void WriteStatusDelegate(double percentage);
    /// <summary>
    /// Callback for the text label beside the bar; the writers send the folder name at the start
    /// and COMPLETED at the end.
    /// </summary>
    delegate void WriteCurrentFolderDelegate(string folder);

    /// <summary>
    /// Runs one export. The order InitResponse, then InitializeComponent, then the writer matters,
    /// because the writers' script calls rely on the functions and elements that InitResponse sends
    /// first. Errors inside a writer chain come back as a non-empty result string; only exceptions
    /// from the two setup calls reach the catch below.
    /// </summary>
    private void Export(string exportType)
    {
        try
        {
            // Null means success; a type outside 0 to 3 also leaves it null, and folder then stays
            // null as well.
            string result = null;
            string folder = null;

            // Sends the status bar and its script functions to the browser before any showStatus
            // call can be written.
            InitResponse();
            // Throws when the user or folder cannot be resolved; that exception goes to the catch,
            // which hides the bar.
            InitializeComponent();

            // Both Outlook variants share one writer; exportType is passed along so the writer and
            // header method can choose the trailing columns.
            if (exportType == "0" || exportType == "1")
            {
                result = ExportCSVOutlook(objFolder, out folder, exportType, new WriteStatusDelegate(WriteStatus), new WriteCurrentFolderDelegate(WriteCurrentFolder));
            }
            else if (exportType == "2")
            {
                // IncrediMail has a single layout, so no type is passed on.
                result = ExportCSVIncrediMail(objFolder, out folder, new WriteStatusDelegate(WriteStatus), new WriteCurrentFolderDelegate(WriteCurrentFolder));
            }
            else if (exportType == "3")
            {
                result = ExportCSVThunderbird(objFolder, out folder, new WriteStatusDelegate(WriteStatus), new WriteCurrentFolderDelegate(WriteCurrentFolder));
            }

            // Only a null or empty result writes the link; an error message in result is not
            // written to the response, so the page then shows no link.
            if (string.IsNullOrEmpty(result))
            {
                // folder holds the directory name that the Create method generated; it becomes the
                // folder query value of the link.
                Response.Write(GetFileLink(folder));
                Response.Flush();
            }
        }
        catch (Exception Ex)
        {
            // Hides the bar before rethrowing, so a setup failure does not leave a bar that was
            // already flushed to the page sitting at 0%.
            HideStatus();
            throw Ex;
        }
    }
    /// <summary>
    /// Checks for a null folder and forwards to the Outlook file writer, turning any exception into
    /// its message as the return value so that Export treats it as a failure. folder is set to
    /// empty first because the out parameter must have a value when the catch returns.
    /// </summary>
    private string ExportCSVOutlook(TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, out string folder, string exportType, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        string result = null;
        folder = "";
        string impersonateId = GetImpersonateParam();

        try
        {
            // objFolder here is the parameter, which hides the field of the same name inside this
            // method.
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateId), GetUserName()));
            }
            result = CreateCSVFileContactOutlook(objFolder, out folder, exportType, ws, wcf);
            return result;
        }
        catch (Exception Ex)
        {
            // The exception message becomes the result; a null from the Create call means success.
            return Ex.Message;
        }
    }
    /// <summary>
    /// Same check-and-forward shape as ExportCSVOutlook, for the IncrediMail layout.
    /// </summary>
    private string ExportCSVIncrediMail(TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        string result = null;
        // Assigned up front so the out parameter has a value when the catch returns early.
        folder = "";
        string impersonateId = GetImpersonateParam();

        try
        {
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateId), GetUserName()));
            }
            result = CreateCSVFileContactIncrediMail(objFolder, out folder, ws, wcf);
            return result;
        }
        catch (Exception Ex)
        {
            return Ex.Message;
        }
    }
    /// <summary>
    /// Same shape again for Thunderbird; the message of any exception is returned and stops Export
    /// from writing the download link.
    /// </summary>
    private string ExportCSVThunderbird(TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        string result = null;
        folder = "";
        string impersonateId = GetImpersonateParam();

        try
        {
            if (objFolder == null)
            {
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", impersonateId), GetUserName()));
            }
            // The Create method sets folder itself, replacing the empty value assigned above.
            result = CreateCSVFileContactThunderbird(objFolder, out folder, ws, wcf);
            return result;
        }
        catch (Exception Ex)
        {
            return Ex.Message;
        }
    }
    /// <summary>
    /// Creates export.csv inside a new subdirectory of the contact export path, fills it with
    /// Outlook rows and returns null on success or the exception message on failure. The id is
    /// generated before the try, so folder is set even when creating the directory or file fails.
    /// </summary>
    private string CreateCSVFileContactOutlook(TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, out string folder, string exportType, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        string exportCSVPath = null;
        folder = TaldaTec.TorlaNor.Config.TorlaNorUtils.GenerateUniqueID();
        string result = null;
        System.IO.StreamWriter sw = null;

        try
        {
            // GetContactExportPath(true) gives the base directory; each export writes into its own
            // subdirectory named by the id, so exports with different ids write different files.
            string csvPath = WebMail_Utility.GetContactExportPath(true);
            // The trailing separator lets the file name be added by plain string concatenation
            // below.
            string csvPathDir = System.IO.Path.Combine(csvPath, folder) + System.IO.Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(csvPathDir))
            {
                System.IO.Directory.CreateDirectory(csvPathDir);
            }
            exportCSVPath = csvPathDir + "export.csv";
            // With append set to false, an existing export.csv in that directory is overwritten;
            // the StreamWriter uses its default UTF-8 encoding without a byte-order mark.
            sw = new System.IO.StreamWriter(exportCSVPath, false);
            WriteContactOutlook(sw, objFolder, exportType, ws, wcf);
            result = null;
        }
        catch (Exception Ex)
        {
            // The message is the only information passed up; the caller does not see the exception
            // itself.
            result = Ex.Message;
        }
        finally
        {
            // Closing in finally flushes buffered rows to disk even when the writer threw partway,
            // so a partial file can remain on disk.
            if (sw != null)
            {
                sw.Close();
            }
        }
        return result;
    }
    /// <summary>
    /// Same directory and file steps as the Outlook version, filling export.csv with IncrediMail
    /// rows.
    /// </summary>
    private string CreateCSVFileContactIncrediMail(TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        string exportCSVPath = null;
        folder = TaldaTec.TorlaNor.Config.TorlaNorUtils.GenerateUniqueID();
        string result = null;
        System.IO.StreamWriter sw = null;

        try
        {
            string csvPath = WebMail_Utility.GetContactExportPath(true);
            string csvPathDir = System.IO.Path.Combine(csvPath, folder) + System.IO.Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(csvPathDir))
            {
                System.IO.Directory.CreateDirectory(csvPathDir);
            }
            exportCSVPath = csvPathDir + "export.csv";
            sw = new System.IO.StreamWriter(exportCSVPath, false);
            WriteContactIncrediMail(sw, objFolder, ws, wcf);
            result = null;
        }
        catch (Exception Ex)
        {
            result = Ex.Message;
        }
        finally
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
        return result;
    }
    /// <summary>
    /// Same steps again for the Thunderbird layout; folder is assigned before the try, so Export
    /// receives it on both the success and failure paths.
    /// </summary>
    private string CreateCSVFileContactThunderbird(TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, out string folder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        string exportCSVPath = null;
        folder = TaldaTec.TorlaNor.Config.TorlaNorUtils.GenerateUniqueID();
        string result = null;
        System.IO.StreamWriter sw = null;

        try
        {
            string csvPath = WebMail_Utility.GetContactExportPath(true);
            string csvPathDir = System.IO.Path.Combine(csvPath, folder) + System.IO.Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(csvPathDir))
            {
                System.IO.Directory.CreateDirectory(csvPathDir);
            }
            exportCSVPath = csvPathDir + "export.csv";
            sw = new System.IO.StreamWriter(exportCSVPath, false);
            WriteContactThunderbird(sw, objFolder, ws, wcf);
            result = null;
        }
        catch (Exception Ex)
        {
            result = Ex.Message;
        }
        finally
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
        return result;
    }
    
    /// <summary>
    /// Writes the header line, then one comma-joined row per contact item, reporting progress after
    /// each item. Distribution lists and items that are not contacts produce no row, and an
    /// exception on one item is swallowed so the loop goes on to the next item.
    /// </summary>
    private void WriteContactOutlook(System.IO.StreamWriter sw, TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, string exportType, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        WriteOutlookHeaders(sw, exportType);
        List<TaldaTec.TorlaNor.Config.ITorlaNorFolderItem> objContacts = null;
        // The label text passes through WriteCurrentFolder, which HTML-encodes it before building
        // the script call.
        wcf("Currently exporting : " + objFolder.Name);
        // Progress 1 and 2 come before and after the item fetch, so the bar moves before the
        // summary load returns.
        ws(1);
        // Fetches every item in one call, starting at index 0 with ItemsCount as the count; the
        // list is then walked by index.
        objContacts = objFolder.GetItemSummary(0, objFolder.ItemsCount);
        ws(2);
        // With no items the loop body never runs, so 100 is reported here to fill the bar.
        if (objContacts.Count < 1)
        {
            ws(100);
        }
        for (int j = 0; j < objContacts.Count; j++)
        {
            // Every field starts empty so a missing section gives an empty column instead of a
            // shorter row; each contact row writes the same column sequence.
            string Title = "";
            string firstName = "";
            string middleName = "";
            string lastName = "";
            string Suffix = "";
            string Company = "";
            string Department = "";
            string jobTitle = "";
            string BAdd1 = "";
            string BAdd2 = "";
            string BAdd3 = "";
            string BAdd4 = "";
            string BAdd5 = "";
            string HAdd1 = "";
            string HAdd2 = "";
            string HAdd3 = "";
            string HAdd4 = "";
            string HAdd5 = "";
            string BFax = "";
            string BPhone = "";
            string HFax = "";
            string HPhone = "";
            string MPhone = "";
            string OPhone = "";
            string Pager = "";
            string Categories = "";
            string Email1 = "";
            string Email2 = "";
            string Email3 = "";
            string Notes = "";
            string OfficeLocation = "";
            string WebPage1 = "";
            string FullName = "";
            string DisplayAs = "";
            string IMAddress = "";
            string BWebPage = "";
            try
            {
                // Only an item that is a contact and not a distribution list becomes a row; an
                // item that casts to both types is skipped as well.
                TaldaTec.TorlaNor.Config.TorlaNorContact contact = objContacts[j] as TaldaTec.TorlaNor.Config.TorlaNorContact;
                TaldaTec.TorlaNor.Config.TorlaNorDistList distList = objContacts[j] as TaldaTec.TorlaNor.Config.TorlaNorDistList;
                if (contact != null && distList == null)
                {

                    if (contact.Categories != null)
                    {
                        // Categories are joined with semicolons, not commas, so the whole list
                        // stays in one CSV column; for example A, B and C become A;B;C before
                        // FormatStringForCSV is applied to the joined text.
                        List<string> sCategories = contact.Categories;
                        StringBuilder cat = new StringBuilder();
                        for (int h = 0; h < sCategories.Count; h++)
                        {
                            if (h < sCategories.Count - 1)
                            {
                                cat.Append(sCategories[h] + ";");
                            }
                            else
                            {
                                cat.Append(sCategories[h]);
                            }
                        }
                        Categories = WebAdmin_Utility.FormatStringForCSV(cat.ToString());
                    }

                    if (contact.PersonalInfo != null)
                    {

                        if (contact.PersonalInfo.Name != null)
                        {

                            // Name parts are read only when Name is set; otherwise these six
                            // columns stay empty.
                            firstName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameFirst);
                            middleName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameMiddle);
                            lastName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameLast);
                            FullName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameFull);
                            Title = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameTitle);
                            Suffix = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameSuffix);
                        }

                        // Notes are formatted only when non-empty; a null or empty note keeps the
                        // empty default.
                        if (!System.String.IsNullOrEmpty(contact.PersonalInfo.Notes))
                        {
                            Notes = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Notes);
                        }

                        // Up to three addresses are taken in list order; a fourth or later entry
                        // is not exported, and a list with one entry fills only Email1.
                        if (contact.PersonalInfo.Emails != null)
                        {
                            List<string> sEmail = contact.PersonalInfo.Emails;
                            if (sEmail.Count > 0)
                            {
                                Email1 = WebAdmin_Utility.FormatStringForCSV(sEmail[0]);
                            }
                            if (sEmail.Count > 1)
                            {
                                Email2 = WebAdmin_Utility.FormatStringForCSV(sEmail[1]);
                            }
                            if (sEmail.Count > 2)
                            {
                                Email3 = WebAdmin_Utility.FormatStringForCSV(sEmail[2]);
                            }
                        }

                        // These are read whenever PersonalInfo exists, whether or not Name is set.
                        DisplayAs = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.DisplayAs);
                        MPhone = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Mobile);
                        OPhone = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.OtherPhone);
                        IMAddress = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.IMAddress);

                    }

                    // Home address columns need HomeInfo.Address; fax, phone and website need only
                    // HomeInfo.
                    if (contact.HomeInfo != null)
                    {
                        if (contact.HomeInfo.Address != null)
                        {
                            HAdd1 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.Street);
                            HAdd2 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.City);
                            HAdd3 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.State);
                            HAdd4 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.PostalCode);
                            HAdd5 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.Country);
                        }

                        HFax = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Fax);
                        HPhone = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Phone);
                        WebPage1 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Website);
                    }

                    // Business address columns need BusinessInfo.Address; the other business
                    // fields need only BusinessInfo.
                    if (contact.BusinessInfo != null)
                    {

                        if (contact.BusinessInfo.Address != null)
                        {
                            BAdd1 = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.Street);
                            BAdd2 = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.City);
                            BAdd3 = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.State);
                            BAdd4 = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.PostalCode);
                            BAdd5 = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.Country);
                        }

                        Company = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Company);
                        Department = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Department);
                        jobTitle = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.JobTitle);
                        BFax = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Fax);
                        BPhone = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Phone);
                        Pager = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Pager);
                        OfficeLocation = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Office);
                        BWebPage = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Website);

                    }
                    // The order of these writes is the column order and must stay in step with
                    // WriteOutlookHeaders; a column added here needs a header at the same
                    // position.
                    sw.Write(Title + ",");
                    sw.Write(firstName + ",");
                    sw.Write(middleName + ",");
                    sw.Write(lastName + ",");
                    sw.Write(Suffix + ",");
                    sw.Write(Company + ",");
                    sw.Write(Department + ",");
                    sw.Write(jobTitle + ",");
                    sw.Write(BAdd1 + ",");
                    sw.Write(BAdd2 + ",");
                    sw.Write(BAdd3 + ",");
                    sw.Write(BAdd4 + ",");
                    sw.Write(BAdd5 + ",");
                    sw.Write(HAdd1 + ",");
                    sw.Write(HAdd2 + ",");
                    sw.Write(HAdd3 + ",");
                    sw.Write(HAdd4 + ",");
                    sw.Write(HAdd5 + ",");
                    sw.Write(BFax + ",");
                    sw.Write(BPhone + ",");
                    sw.Write(HFax + ",");
                    sw.Write(HPhone + ",");
                    sw.Write(MPhone + ",");
                    sw.Write(OPhone + ",");
                    sw.Write(Pager + ",");
                    sw.Write(Categories + ",");
                    sw.Write(Email1 + ",");
                    sw.Write(Email2 + ",");
                    sw.Write(Email3 + ",");
                    sw.Write(Notes + ",");
                    sw.Write(OfficeLocation + ",");
                    // WebPage1 holds the home website; for type 1 the row ends here with no
                    // trailing comma.
                    sw.Write(WebPage1);
                    // Type 0 appends full name, display-as, IM address and the business website,
                    // in the order of the extra headers written for that type.
                    if (exportType == "0")
                    {
                        sw.Write("," + FullName + ",");
                        sw.Write(DisplayAs + ",");
                        sw.Write(IMAddress + ",");
                        sw.Write(BWebPage);
                    }
                    // Separators go between rows, not after the last one, so a file whose last
                    // item is a contact has no trailing newline; if the last item is skipped, the
                    // file ends with the separator written after the row before it.
                    if (j < objContacts.Count - 1)
                    {
                        sw.Write(sw.NewLine);
                    }
                }
                
            }
            catch (Exception Ex)
            {
                //DO NOT DELETE. to suppress
            }
            // With exactly one item the formula below would divide zero by zero, so 100 is
            // reported directly.
            if (objContacts.Count == 1)
            {
                ws(100);
            }
            else
            {
                // Pauses the request thread for 10 ms after each item before the progress update
                // is sent.
                System.Threading.Thread.Sleep(10);
                // Maps index j linearly onto 2 to 100: with 5 items, j = 0 gives 0/4*98+2 = 2, j =
                // 2 gives 51 and j = 4 gives 100, so the bar reaches 100 on the last item whether
                // or not that item produced a row.
                double percentage = ((double)j) / ((double)objContacts.Count - 1) * 98 + 2;
                ws(percentage);
            }
        }
        // The label changes to COMPLETED once every item is processed; the bar was already driven
        // to 100 by the last item.
        wcf("COMPLETED");
    }
    /// <summary>
    /// IncrediMail version of the same loop, with the same progress steps and skipping rules, a
    /// different column set and only the first email address.
    /// </summary>
    private void WriteContactIncrediMail(System.IO.StreamWriter sw, TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        WriteIncrediMailHeaders(sw);
        List<TaldaTec.TorlaNor.Config.ITorlaNorFolderItem> objContacts = null;
        wcf("Currently exporting : " + objFolder.Name);
        ws(1);
        objContacts = objFolder.GetItemSummary(0, objFolder.ItemsCount);
        ws(2);
        if (objContacts.Count < 1)
        {
            ws(100);
        }
        for (int j = 0; j < objContacts.Count; j++)
        {
            string firstName = "";
            string middleName = "";
            string lastName = "";
            string displayName = "";
            string email = "";
            string title = "";
            // favorite is never assigned, so its column is always empty.
            string comment = "";
            string favorite = "";
            string home_phone = "";
            string home_address = "";
            string home_city = "";
            string home_state = "";
            string home_zip_code = "";
            string home_country = "";
            string home_fax = "";
            string mobile = "";
            string home_web_page = "";
            string work_telephone = "";
            string company = "";
            string work_city = "";
            string work_state = "";
            string office_address = "";
            string work_zip_code = "";
            string work_country = "";
            string job_title = "";
            string work_fax = "";
            string pager = "";
            string work_web_page = "";

            try
            {
                TaldaTec.TorlaNor.Config.TorlaNorContact contact = objContacts[j] as TaldaTec.TorlaNor.Config.TorlaNorContact;
                TaldaTec.TorlaNor.Config.TorlaNorDistList distList = objContacts[j] as TaldaTec.TorlaNor.Config.TorlaNorDistList;
                if (contact != null && distList == null)
                {
                    if (contact.PersonalInfo != null)
                    {
                        if (contact.PersonalInfo.Name != null)
                        {

                            // In this layout the full name fills the display-name column, and
                            // notes are read only inside the Name check, so a contact whose Name
                            // is null gets an empty comment.
                            firstName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameFirst);
                            middleName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameMiddle);
                            lastName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameLast);
                            displayName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameFull);
                            title = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameTitle);
                            if (contact.PersonalInfo.Notes != null)
                            {
                                if (!System.String.IsNullOrEmpty(contact.PersonalInfo.Notes))
                                {
                                    comment = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Notes);
                                }
                            }
                        }
                        if (contact.PersonalInfo.Emails != null)
                        {
                            List<string> sEmail = contact.PersonalInfo.Emails;
                            if (sEmail.Count > 0)
                            {
                                // Only the first address is exported in this layout.
                                email = WebAdmin_Utility.FormatStringForCSV(sEmail[0]);
                            }
                        }
                        mobile = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Mobile);
                    }

                    if (contact.HomeInfo != null)
                    {
                        if (contact.HomeInfo.Address != null)
                        {
                            home_address = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.Street);
                            home_city = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.City);
                            home_state = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.State);
                            home_zip_code = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.PostalCode);
                            home_country = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.Country);
                        }

                        home_phone = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Phone);
                        home_fax = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Fax);
                        home_web_page = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Website);
                    }
                    // Company, job, phone, fax, pager and website come from BusinessInfo alone;
                    // the address parts below also need BusinessInfo.Address.
                    if (contact.BusinessInfo != null)
                    {

                        // Only the address columns depend on a business address being present.
                        work_telephone = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Phone);
                        company = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Company);
                        job_title = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.JobTitle);
                        work_fax = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Fax);
                        pager = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Pager);
                        work_web_page = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Website);
                        if (contact.BusinessInfo.Address != null)
                        {
                            work_city = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.City);
                            work_state = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.State);
                            office_address = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.Street);
                            work_zip_code = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.PostalCode);
                            work_country = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.Country);
                        }

                    }
                    // Column order here must match WriteIncrediMailHeaders; lastName goes under
                    // the header written as Second name, and the business city comes before the
                    // street, as in the header.
                    sw.Write(firstName + ",");
                    sw.Write(middleName + ",");
                    sw.Write(lastName + ",");
                    sw.Write(displayName + ",");
                    sw.Write(email + ",");
                    sw.Write(title + ",");
                    sw.Write(comment + ",");
                    sw.Write(favorite + ",");
                    sw.Write(home_phone + ",");
                    sw.Write(home_address + ",");
                    sw.Write(home_city + ",");
                    sw.Write(home_state + ",");
                    sw.Write(home_zip_code + ",");
                    sw.Write(home_country + ",");
                    sw.Write(home_fax + ",");
                    sw.Write(mobile + ",");
                    sw.Write(home_web_page + ",");
                    sw.Write(work_telephone + ",");
                    sw.Write(company + ",");
                    sw.Write(work_city + ",");
                    sw.Write(work_state + ",");
                    sw.Write(office_address + ",");
                    sw.Write(work_zip_code + ",");
                    sw.Write(work_country + ",");
                    sw.Write(job_title + ",");
                    sw.Write(work_fax + ",");
                    sw.Write(pager + ",");
                    sw.Write(work_web_page);
                    // Same separator rule as the Outlook writer: no newline after the last item.
                    if (j < objContacts.Count - 1)
                    {
                        sw.Write(sw.NewLine);
                    }                    

                }
            }
            catch (Exception Ex)
            {
                //DO NOT DELETE. to suppress
            }
            // Same single-item case and linear 2-to-100 progress mapping as the Outlook writer.
            if (objContacts.Count == 1)
            {
                ws(100);
            }
            else
            {
                System.Threading.Thread.Sleep(10);
                double percentage = ((double)j) / ((double)objContacts.Count - 1) * 98 + 2;
                ws(percentage);
            }
        }
        wcf("COMPLETED");
    }
    /// <summary>
    /// Thunderbird version of the loop: two email addresses, separate home and work addresses, and
    /// several columns (second address lines, birth date parts, custom fields) that stay empty
    /// because nothing assigns them.
    /// </summary>
    private void WriteContactThunderbird(System.IO.StreamWriter sw, TaldaTec.TorlaNor.Config.ITorlaNorFolder objFolder, WriteStatusDelegate ws, WriteCurrentFolderDelegate wcf)
    {
        WriteThunderbirdHeaders(sw);
        List<TaldaTec.TorlaNor.Config.ITorlaNorFolderItem> objContacts = null;
        wcf("Currently exporting : " + objFolder.Name);
        ws(1);
        objContacts = objFolder.GetItemSummary(0, objFolder.ItemsCount);
        ws(2);
        if (objContacts.Count < 1)
        {
            ws(100);
        }
        for (int j = 0; j < objContacts.Count; j++)
        {
            string firstName = "";
            string lastName = "";
            string displayName = "";
            string nickName = "";
            string email = "";
            string email2 = "";
            string work_phone = "";
            string home_phone = "";
            string fax_number = "";
            string pager_number = "";
            string mobile_number = "";
            string home_address = "";
            string home_address2 = "";
            string home_city = "";
            string home_state = "";
            string home_zipcode = "";
            string home_country = "";
            string work_address = "";
            string work_address2 = "";
            string work_city = "";
            string work_state = "";
            string work_zipcode = "";
            string work_country = "";
            string job_title = "";
            string department = "";
            string organization = "";
            string web_page = "";
            string web_page2 = "";
            string birth_year = "";
            string birth_month = "";
            string birth_day = "";
            string custom1 = "";
            string custom2 = "";
            string custom3 = "";
            string custom4 = "";
            string notes = "";

            try
            {
                TaldaTec.TorlaNor.Config.TorlaNorContact contact = objContacts[j] as TaldaTec.TorlaNor.Config.TorlaNorContact;
                TaldaTec.TorlaNor.Config.TorlaNorDistList distList = objContacts[j] as TaldaTec.TorlaNor.Config.TorlaNorDistList;
                if (contact != null && distList == null)
                {
                    if (contact.PersonalInfo != null)
                    {
                        // The name columns are filled only when PersonalInfo.Name is set.
                        if (contact.PersonalInfo.Name != null)
                        {
                            firstName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameFirst);
                            lastName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameLast);
                            // The Nickname column is filled from the middle name.
                            nickName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Name.NameMiddle);
                        }
                        if (contact.PersonalInfo.Notes != null)
                        {
                            if (!System.String.IsNullOrEmpty(contact.PersonalInfo.Notes))
                            {
                                notes = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Notes);
                            }
                        }
                        // The first two addresses fill Primary and Secondary Email; any further
                        // entries are not exported.
                        if (contact.PersonalInfo.Emails != null)
                        {
                            List<string> sEmail = contact.PersonalInfo.Emails;
                            if (sEmail.Count > 0)
                            {
                                email = WebAdmin_Utility.FormatStringForCSV(sEmail[0]);
                            }
                            if (sEmail.Count > 1)
                            {
                                email2 = WebAdmin_Utility.FormatStringForCSV(sEmail[1]);
                            }
                        }
                        // The display-name column uses DisplayAs here, whereas the IncrediMail
                        // writer uses the full name.
                        displayName = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.DisplayAs);
                        mobile_number = WebAdmin_Utility.FormatStringForCSV(contact.PersonalInfo.Mobile);
                    }
                    if (contact.HomeInfo != null)
                    {
                        if (contact.HomeInfo.Address != null)
                        {
                            home_address = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.Street);
                            home_city = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.City);
                            home_state = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.State);
                            home_zipcode = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.PostalCode);
                            home_country = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Address.Country);
                        }
                        home_phone = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Phone);
                        // The only fax column is filled from the home fax; the business fax is not
                        // exported in this layout.
                        fax_number = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Fax);
                        // Web Page 2 takes the home website, and Web Page 1 below takes the
                        // business website.
                        web_page2 = WebAdmin_Utility.FormatStringForCSV(contact.HomeInfo.Website);
                    }
                    if (contact.BusinessInfo != null)
                    {
                        if (contact.BusinessInfo.Address != null)
                        {
                            work_address = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.Street);
                            work_city = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.City);
                            work_state = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.State);
                            work_zipcode = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.PostalCode);
                            work_country = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Address.Country);
                        }
                        work_phone = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Phone);
                        pager_number = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Pager);
                        job_title = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.JobTitle);
                        department = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Department);
                        organization = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Company);
                        web_page = WebAdmin_Utility.FormatStringForCSV(contact.BusinessInfo.Website);
                    }
                    // Order must match WriteThunderbirdHeaders column for column; notes end the
                    // row without a comma.
                    sw.Write(firstName + ",");
                    sw.Write(lastName + ",");
                    sw.Write(displayName + ",");
                    sw.Write(nickName + ",");
                    sw.Write(email + ",");
                    sw.Write(email2 + ",");
                    sw.Write(work_phone + ",");
                    sw.Write(home_phone + ",");
                    sw.Write(fax_number + ",");
                    sw.Write(pager_number + ",");
                    sw.Write(mobile_number + ",");
                    sw.Write(home_address + ",");
                    sw.Write(home_address2 + ",");
                    sw.Write(home_city + ",");
                    sw.Write(home_state + ",");
                    sw.Write(home_zipcode + ",");
                    sw.Write(home_country + ",");
                    sw.Write(work_address + ",");
                    sw.Write(work_address2 + ",");
                    sw.Write(work_city + ",");
                    sw.Write(work_state + ",");
                    sw.Write(work_zipcode + ",");
                    sw.Write(work_country + ",");
                    sw.Write(job_title + ",");
                    sw.Write(department + ",");
                    sw.Write(organization + ",");
                    sw.Write(web_page + ",");
                    sw.Write(web_page2 + ",");
                    sw.Write(birth_year + ",");
                    sw.Write(birth_month + ",");
                    sw.Write(birth_day + ",");
                    sw.Write(custom1 + ",");
                    sw.Write(custom2 + ",");
                    sw.Write(custom3 + ",");
                    sw.Write(custom4 + ",");
                    sw.Write(notes);
                    if (j < objContacts.Count - 1)
                    {
                        sw.Write(sw.NewLine);
                    }
                }
                
            }
            catch (Exception Ex)
            {
            }
            if (objContacts.Count == 1)
            {
                ws(100);
            }
            else
            {
                System.Threading.Thread.Sleep(10);
                // Same mapping as the other writers; for example, 3 items give 2, 51 and 100.
                double percentage = ((double)j) / ((double)objContacts.Count - 1) * 98 + 2;
                ws(percentage);
            }
        }
        wcf("COMPLETED");
    }
    //For Export Contacts using Outlook(CSV), IncrediMail(CSV) & Thunderbird(CSV)
    private void WriteOutlookHeaders(System.IO.StreamWriter sw, string exportType)
    {
        // Outlook header line; each literal carries its own trailing comma except the last one,
        // and the list must stay aligned with the writes in WriteContactOutlook.
        sw.Write("Title,");
        sw.Write("First Name,");
        sw.Write("Middle Name,");
        sw.Write("Last Name,");
        sw.Write("Suffix,");
        sw.Write("Company,");
        sw.Write("Department,");
        sw.Write("Job Title,");
        sw.Write("Business Street,");
        sw.Write("Business City,");
        sw.Write("Business State,");
        sw.Write("Business Postal Code,");
        sw.Write("Business Country,");
        sw.Write("Home Street,");
        sw.Write("Home City,");
        sw.Write("Home State,");
        sw.Write("Home Postal Code,");
        sw.Write("Home Country,");
        sw.Write("Business Fax,");
        sw.Write("Business Phone,");
        sw.Write("Home Fax,");
        sw.Write("Home Phone,");
        sw.Write("Mobile Phone,");
        sw.Write("Other Phone,");
        sw.Write("Pager,");
        sw.Write("Categories,");
        sw.Write("E-mail Address,");
        sw.Write("E-mail 2 Address,");
        sw.Write("E-mail 3 Address,");
        sw.Write("Notes,");
        sw.Write("Office Location,");
        // Type 1 ends with Web Page and Nickname; any other value, including 0, writes the longer
        // five-column tail.
        if (exportType == "1")
        {
            sw.Write("Web Page,");
            sw.Write("Nickname");
        }
        else
        {
            sw.Write("Personal Web Page,");
            sw.Write("Full Name,");
            sw.Write("Display As,");
            sw.Write("IM Address,");
            sw.Write("Business Web Page");

        }
        // Ends the header line so the first data row starts on its own line.
        sw.Write(sw.NewLine);
    }
    private void WriteIncrediMailHeaders(System.IO.StreamWriter sw)
    {
        // IncrediMail header line; its positions correspond one to one with the writes in
        // WriteContactIncrediMail.
        sw.Write("First name,");
        sw.Write("Middle name,");
        sw.Write("Second name,");
        sw.Write("Display name,");
        sw.Write("E-Mail,");
        sw.Write("Title,");
        sw.Write("Comment,");
        sw.Write("Favorite,");
        sw.Write("Home phone,");
        sw.Write("Home street address,");
        sw.Write("Home city,");
        sw.Write("Home state province,");
        sw.Write("Home zip code,");
        sw.Write("Home country region,");
        sw.Write("Home fax,");
        sw.Write("Mobile phone,");
        sw.Write("Home web page,");
        sw.Write("Business Phone,");
        sw.Write("Company,");
        sw.Write("Business city address,");
        sw.Write("Business state province,");
        sw.Write("Business street address,");
        sw.Write("Bsiness zip code,");
        sw.Write("Business country region,");
        sw.Write("Job title,");
        sw.Write("Business fax,");
        sw.Write("Pager,");
        sw.Write("Business web page");
        sw.Write(sw.NewLine);
    }
    private void WriteThunderbirdHeaders(System.IO.StreamWriter sw)
    {
        // Thunderbird header line, in the same order as the writes in WriteContactThunderbird,
        // including the columns that are always empty.
        sw.Write("First Name,");
        sw.Write("Last Name,");
        sw.Write("Display Name,");
        sw.Write("Nickname,");
        sw.Write("Primary Email,");
        sw.Write("Secondary Email,");
        sw.Write("Work Phone,");
        sw.Write("Home Phone,");
        sw.Write("Fax Number,");
        sw.Write("Pager Number,");
        sw.Write("Mobile Number,");
        sw.Write("Home Address,");
        sw.Write("Home Address 2,");
        sw.Write("Home City,");
        sw.Write("Home State,");
        sw.Write("Home ZipCode,");
        sw.Write("Home Country,");
        sw.Write("Work Address,");
        sw.Write("Work Address 2,");
        sw.Write("Work City,");
        sw.Write("Work State,");
        sw.Write("Work ZipCode,");
        sw.Write("Work Country,");
        sw.Write("Job Title,");
        sw.Write("Department,");
        sw.Write("Organization,");
        sw.Write("Web Page 1,");
        sw.Write("Web Page 2,");
        sw.Write("Birth Year,");
        sw.Write("Birth Month,");
        sw.Write("Birth Day,");
        sw.Write("Custom 1,");
        sw.Write("Custom 2,");
        sw.Write("Custom 3,");
        sw.Write("Custom 4,");
        sw.Write("Notes");
        sw.Write(sw.NewLine);
    }
	#endregion
    /// <summary>
    /// Sends a showStatus script call with the percentage truncated to an int, so 50.99 becomes 50;
    /// values that truncate to 0 or less are dropped. Flushing after each write pushes the call to
    /// the browser while the request is still running.
    /// </summary>
    private void WriteStatus(double percentage)
    {
        int status = (int)percentage;
        if (status <= 0)
        {
            return;
        }
        Response.Write("<script language=\"javascript\">showStatus(" + status + ")</script>");
        Response.Flush();
    }
    private void WriteCurrentFolder(string folder)
    {
        // Encoding turns quotes and angle brackets into entities so the folder name cannot end the
        // double-quoted script string; innerHTML then shows the entities as the original
        // characters.
        folder = HttpUtility.HtmlEncode(folder);
        Response.Write(string.Format("<script language=\"javascript\">showCurrentFolder(\"{0}\")</script>", folder));
        Response.Flush();
    }
    /// <summary>
    /// Hides the whole bar container; it is called only from the failure path in Export.
    /// </summary>
    private void HideStatus()
    {
        Response.Write("<script language=\"javascript\">hideStatus()</script>");
        Response.Flush();
    }
    /// <summary>
    /// Returns the script that defines showStatus and showCurrentFolder; it has to reach the
    /// browser before any call written by WriteStatus or WriteCurrentFolder, and InitResponse sends
    /// it first for that reason.
    /// </summary>
    private string GetShowStatusFunction()
    {
        // showStatus sets both the caption text and the fill width to the same percentage, so the
        // width is relative to the 200px base bar.
        string str = "<script language=\"javascript\">" +
        "function showStatus(percentage)" +
        "{" +
        "document.getElementById('caption').innerHTML = percentage + '%';" +
        "document.getElementById('statusbar').style.width = percentage + '%';" +
        "}" +
        "function showCurrentFolder(arg)" +
        "{" +
        "document.getElementById('folderlbl').innerHTML = arg;" +
        "}" +
        "</script>";
        return str;
    }
    /// <summary>
    /// Script for hideStatus, which hides basebar and with it the fill and caption nested inside;
    /// folderlbl sits outside basebar and stays visible.
    /// </summary>
    private string GetHideStatusFunction()
    {
        string str = "<script language=\"javascript\">" +
        "function hideStatus()" +
        "{" +
        "document.getElementById('basebar').style.display = 'none';" +
        "}" +
        "</script>";
        return str;
    }
    /// <summary>
    /// Builds the absolutely positioned bar: basebar is a 200px frame, statusbar is the fill whose
    /// width showStatus sets, caption is the percentage text below it, and folderlbl is the label
    /// that showCurrentFolder fills. The fill colour comes from
    /// WebAdmin_Utility.GetProgressBarColor for this request.
    /// </summary>
    private string GetStatusBarHTML()
    {
        string str = "<div id=\"basebar\" style=\"border-right:black 1px solid; border-top:black 1px solid; " +
        "left:100px; border-left:black 1px solid; width:200px; border-bottom:black 1px solid; position:absolute; " +
        "top:100px; height:20px; text-align:center;\">" +
        "<div id=\"statusbar\" style=\"left:0px; position:absolute; top:0px; height:20px; background-color:"+WebAdmin_Utility.GetProgressBarColor(Request)+";\"></div>" +
        "<div id=\"caption\" style=\"z-index:100; left:0px; width:200px; position:absolute; top:25px; " +
        "height:10px; text-align:center; font: 11px Verdana;\">0%</div>&nbsp;" +
        "</div>" +
        "<div id=\"folderlbl\" style=\"z-index:100; left:100px; position:absolute; top:50px; height:10px; font: 11px Verdana;\"></div>";
        return str;
    }
    /// <summary>
    /// Link to the export handler that carries the URL-encoded directory name; it opens in a new
    /// window and is placed below the bar.
    /// </summary>
    private string GetFileLink(string folder)
    {
        string str = string.Format("<a href=\"../WebAdmin/ExportHandler.ashx?folder={0}\" target=\"_blank\" style=\"position:absolute; left:100px; top:150px; font: 11px Verdana;\">{1}</a>", Server.UrlEncode(folder), "Click here to download");
        return str;
    }

    /// <summary>
    /// Turns on buffering and writes the script functions and bar markup, then flushes so the
    /// browser draws the bar before export work starts; each later status write flushes again.
    /// </summary>
    private void InitResponse()
    {
        Response.Buffer = true;
        Response.Write(GetShowStatusFunction());
        Response.Write(GetHideStatusFunction());
        Response.Write(GetStatusBarHTML());
        Response.Flush();
    }
}
