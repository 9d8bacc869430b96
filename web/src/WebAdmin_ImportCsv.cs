/*
 * Imports address-book contacts and distribution lists from CSV files into a domain's folder tree,
 * and also holds small helpers for contact list display, user home info and SMTP domain aliases.
 * Both importers read the whole file into memory first and then handle each line on its own. For
 * each line, protected commas are swapped for a placeholder character and the line is split on
 * commas. The folder column is checked by Check_ValidSymbol, missing folders are created under the
 * selected folder and mirrored to LDAP, and the new item is added to the folder and then to LDAP.
 * A failing line is recorded as a DetailError and the loop moves on, so one bad line does not stop
 * the rest. Each importer returns its success count and reports totals through a query-string
 * style Error text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using Telerik.Web.UI;

/// <summary>
/// Static CSV import routines; a line's outcome depends on that line and on folders or cache
/// entries created by earlier lines of the same file.
/// </summary>
public class WebAdmin_ImportCsv
    {
        /// <summary>
        /// Members in a group line start at column index _GroupCount - 1, that is index 3, after
        /// the folder column, a column that is not read, and the group name.
        /// </summary>
        const int _GroupCount = 4;
        const int _DisplayName = 2;

        /// <summary>
        /// Creates one contact per CSV line. Each line must split into exactly 7 fields: folder,
        /// email, job title, company, department, full name and business phone. Returns the number
        /// of contacts added; lserror gets one entry per failed line and Error gets the totals.
        /// </summary>
        public static int ImportUser(string Csvpath, ITorlaNorFolder SelectedFolder,
           TorlaNorDomainXML DomainXmlObj, out string Error, out List<DetailError> lserror)
        {
            Int32 _count = 0;
            StreamReader _sr;
            String _line = "";

            lserror = new List<DetailError>();
            Error = string.Empty;
            String _linestr;
            List<string> lsLine = new List<string>();

            int success = 0, order = 0, failed = 0;
            string failedline = "";

            // Opening and reading the file sit outside the per-line try, so an I/O exception here
            // leaves the method instead of becoming a DetailError.
            _sr = File.OpenText(Csvpath);

            while ((_linestr = _sr.ReadLine()) != null)
            {
                lsLine.Add(_linestr);
            }
            _sr.Close();
            _sr.Dispose();

            
            // failed is set to the total line count and not changed afterwards; it is reported as
            // the tu total.
            failed = lsLine.Count;
            _count = 0;
            for (_count = 0; _count < lsLine.Count; _count++)
            {
                try
                {
                    String[] subject = null;
                    String[] createFolderDest = null;
                    _linestr = lsLine[_count];
                    _line = "";
                    int j = 0;
                    String folder ="";


                    // An escaped comma "\," becomes a placeholder character (code 239) so the
                    // Split below does not cut the field; fields are turned back into commas after
                    // the split. For example a\,b,c splits into two fields, and the first is
                    // restored to a,b.
                    _linestr = _linestr.Replace(@"\,", Convert.ToChar(239).ToString());

                    subject = _linestr.Split(',');


                    // Blank lines also fail here: splitting an empty string yields one field, so
                    // they get the not-enough-data message.
                    if (subject.Length < 7)
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpNotEnoughData);
                    }
                    if (subject.Length > 7)
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpManyData);
                    }
                   
                    // _line holds the restored email so the catch blocks can name the failed row.
                    // It is reset for each line and stays empty when the column-count checks fail.
                    _line = subject[1].ToString().Replace(Convert.ToChar(239), ',');

                    // The pattern has no anchors, so the check passes when any part of the field
                    // looks like an address. The field is checked and later stored as it stands,
                    // without restoring placeholder characters.
                    if (!Regex.IsMatch(subject[1], @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*")) 
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpInvalidEmail);
                    } 

                    if (string.IsNullOrEmpty(subject[5]))
                    { 
                       throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_EmptyName);
                    }

                    // The folder column may be empty, which means the selected folder itself. A
                    // path with several segments may not contain an empty segment or a forbidden
                    // character.
                    if (!Check_ValidSymbol(subject[0]))
                    { 
                       throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_InvalidFolderFormat);
                    }

                    folder = subject[0];
                    folder = folder.Replace(Convert.ToChar(239), ',');
                    createFolderDest = folder.Split('/');

                    string pathdest ="";
                    // Segments are walked from last to first, and each step appends one segment.
                    // For SelectedFolder.Name Root and folder a/b, the loop looks up Root/b and
                    // then Root/b/a, creating whichever is missing, and pathdest ends as the
                    // deepest path. An empty folder column gives Root alone.
                    j =createFolderDest.Length-1;
                    for (; j >= 0; j--)
                    {
                        if (j== createFolderDest.Length-1)
                        {
                            if (string.IsNullOrEmpty(createFolderDest[j]))
                            {
                                pathdest = SelectedFolder.Name;
                            }
                            else
                            {
                                pathdest = SelectedFolder.Name + "/" + createFolderDest[j];
                            }                           
                        }
                        else
                        {
                            pathdest = pathdest + "/" + createFolderDest[j];
                        }

                        // Each missing folder is created and mirrored to LDAP before the next,
                        // deeper one, so a parent path exists before its child is added. Lookups
                        // use the trimmed path.
                        ITorlaNorFolder prntadd = DomainXmlObj.GetFolder<TorlaNorContactBase>(pathdest.Trim()); 
                        if (prntadd == null)
                        {

                            prntadd = DomainXmlObj.AddFolder<TorlaNorContactBase>(pathdest.Trim()); 

                            if (prntadd == null)
                            {
                                throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_FailedFolderAdd);
                            }

                           
                            WebAdmin_AddressBook.AddFolderToLDAP(prntadd, DomainXmlObj); 
                           
                        }
                    }

                    // Home info and categories stay empty; only the business fields, one email and
                    // the name come from the line.
                    TorlaNorHomeInfo homein = new TorlaNorHomeInfo();
                    TorlaNorPersonalInfoContact pinfo = new TorlaNorPersonalInfoContact();
                    TorlaNorBusinessInfo bus = new TorlaNorBusinessInfo();
                    TorlaNorPersonName name = new TorlaNorPersonName();       
                    List<String> emails = new List<string>();
                    List<String> categories = new List<String>();

                    emails.Add(subject[1]);

                    bus.Phone = subject[6].ToString().Replace(Convert.ToChar(239), ',');
                    bus.Department = subject[4].ToString().Replace(Convert.ToChar(239), ',');
                    bus.Company = subject[3].ToString().Replace(Convert.ToChar(239), ',');
                    bus.JobTitle = subject[2].ToString().Replace(Convert.ToChar(239), ',');

                    pinfo.Emails = emails;

                    name.NameFull = subject[5].ToString().Replace(Convert.ToChar(239), ',');
                    string strFirstName = string.Empty, strMidName = string.Empty, strLastName = string.Empty;

                    // First, middle and last names are derived from the full name by GetNamesData,
                    // and a missing part becomes an empty string rather than null.
                    WebMail_Common_Contact.GetNamesData(name.NameFull, out strFirstName, out strMidName, out strLastName);
                    name.NameFirst = string.IsNullOrEmpty(strFirstName) ? "" : strFirstName;
                    name.NameLast = string.IsNullOrEmpty(strLastName) ? "" : strLastName;
                    name.NameMiddle = string.IsNullOrEmpty(strMidName) ? "" : strMidName;
                    name.NameTitle = "";
                    pinfo.Name = name;

                    // A null contact fails the line before anything is placed in a folder, but
                    // folders created above for this line remain in place.
                    TorlaNorContactBase mb = WebMail_Common_Contact.AddContact(pinfo, homein, bus, categories);

                    if (mb == null)
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_FailedContactBaseAdd);
                    }
                    
                    // The target folder is fetched again by the same trimmed path the folder loop
                    // ended with.
                    ITorlaNorFolder _folder = DomainXmlObj.GetFolder<TorlaNorContactBase>(pathdest.Trim()); 

                    if (_folder == null)
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_FailedFolderGet);
                    }

                    _folder.AddItem(mb);


                    // The contact is added to the folder before it is sent to LDAP. success counts
                    // the line only after both calls return without an exception.
                    WebAdmin_AddressBook.AddContactToLDAP(_folder, DomainXmlObj, mb as TorlaNorContact); 
                  
                    success++;
                }
                catch (WebAdmin_Import_Exception exc)
                {
                    // Line is the 1-based position of the row in the file. order numbers the
                    // errors in sequence, so after the loop it equals the failure count.
                    int x = _count + 1;
                    order++;
                    failedline = failedline + x.ToString() + ",";
                    DetailError exal = new DetailError();
                    exal.KeyName = string.IsNullOrEmpty(_line) ? "" : _line;
                    exal.Line = x.ToString();
                    exal.Order = order.ToString();
                    exal.Reason = exc.Message;                   
                    lserror.Add(exal); 
                }
                catch (Exception exc)
                {
                    // Any other exception, such as one from the folder, contact or LDAP calls, is
                    // recorded in the same way with its own message.
                    int x = _count + 1;
                    order++;
                    failedline = failedline + x.ToString() + ",";
                    DetailError exal = new DetailError();
                    exal.KeyName = string.IsNullOrEmpty(_line) ? "" : _line;
                    exal.Line = x.ToString();
                    exal.Order = order.ToString();
                    exal.Reason = exc.Message; 
                    lserror.Add(exal); 
                }
            }


            // Totals fill the u fields for users and leave the d fields at 0: tu is the line
            // count, tiu the successes, eiu the failures, and e stays empty. For 10 lines with 2
            // failures this gives tu=10&td=0&tiu=8&tid=0&eiu=2&eid=0&e=.
            Error = "tu=" + failed.ToString() + "&td=0" + 
                    "&tiu=" + success.ToString() + "&tid=0" +
                    "&eiu=" + order.ToString() + "&eid=0&e=" ;

            return success;
        }

        /// <summary>
        /// Creates one distribution list per CSV line. Column 0 is the folder, column 2 the group
        /// name, and each column from index 3 on is a member written as name &lt;email&gt;. Returns
        /// the number of lists added; the totals go into the d fields of Error.
        /// </summary>
        public static int ImportGroup(string Csvpath, ITorlaNorFolder SelectedFolder,
            TorlaNorDomainXML DomainXmlObj, out string Error,out List<DetailError> lserror)
        {
           List<string > lsLine = new List<string>();
           TorlaNorDistList distro = new TorlaNorDistList();
           lserror = new List<DetailError>();

           string _groupname = string.Empty;
           StreamReader _sr;
           String _line = "";
           Int32 _count = 0;

           int success = 0, order = 0, failed = 0;
           string failedlines = string.Empty;

           string mbname = string.Empty;
           string memail = string.Empty;
           Error = "";

           _sr = File.OpenText(Csvpath);
            while ((_line = _sr.ReadLine()) != null)
            {
                lsLine.Add(_line);
            }
            _sr.Close();

            int _count_ = lsLine.Count;
           
            failed = lsLine.Count;

            // emailCache is shared by all lines of the file and passed by ref to
            // AddDistributionList. A member whose name, email and folder key is found in it is
            // built with the stored id.
            Dictionary<EmailNameKey, string> emailCache = new Dictionary<EmailNameKey, string>();
            for (_count = 0; _count < lsLine.Count; _count++)
            {
                try
                {
                    String _linestr = lsLine[_count];
                    String[] stringCsv = null;
                    String[] createFolderDest = null;
                    ITorlaNorFolder prntadd = null;
                    string path =string.Empty;
                    string folder = string.Empty;

                    _linestr = _linestr.Replace(@"\,", Convert.ToChar(239).ToString());

                    stringCsv = _linestr.Split(',');

                    // _groupname is cleared before column 2 is read. A line with fewer than three
                    // fields therefore fails with an index exception in the general catch, with an
                    // empty KeyName.
                    _groupname = string.Empty;
                    _groupname = stringCsv[2];
                    _groupname = _groupname.Replace(Convert.ToChar(239), ',');

                   
                    folder = stringCsv[0].Replace(Convert.ToChar(239), ',');
                    // Unlike ImportUser, placeholders are restored before the folder check runs.
                    if (!Check_ValidSymbol(folder))
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_InvalidFolderFormat);
                    }
                    createFolderDest = folder.Split('/');
                    
                    if (string.IsNullOrEmpty(_groupname))
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpDist_EmptyDistName);
                    }

                    int listcount = _GroupCount - 1;
                
                    List<WebMail_ContactObjectList> lsfinalmember = new List<WebMail_ContactObjectList>();
                    int j = 0;
                    // Folder creation follows the same last-to-first walk as ImportUser. prntadd
                    // ends as the deepest folder, and that folder receives the list.
                    j = createFolderDest.Length - 1;
                    for (; j >= 0; j--)
                    {
                        if (j == createFolderDest.Length - 1)
                        {
                            if (string.IsNullOrEmpty(createFolderDest[j]))
                            {
                                path = SelectedFolder.Name;
                            }
                            else
                            {
                                path = SelectedFolder.Name + "/" + createFolderDest[j];
                            }
                        }
                        else
                        {
                            path = path + "/" + createFolderDest[j];
                        }

                        prntadd = DomainXmlObj.GetFolder<TorlaNorContactBase>(path.Trim()); 
                        if (prntadd == null)
                        {

                            prntadd = DomainXmlObj.AddFolder<TorlaNorContactBase>(path.Trim()); 

                            if (prntadd == null)
                            {
                                throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpUserContact_FailedFolderAdd);
                            }

                            
                            WebAdmin_AddressBook.AddFolderToLDAP(prntadd, DomainXmlObj); 
                            
                        }
                    }

                    j = _GroupCount- 1;
                    // A line with only three fields has no members and goes on to
                    // AddDistributionList with an empty member list.
                    for (; j < stringCsv.Length; j++)
                    {
                        // LastIndexOf takes the last < and the last >, so earlier angle brackets
                        // in a field count as part of the name.
                        int emaillocation1 = stringCsv[j].LastIndexOf("<");
                        int emaillocation2 = stringCsv[j].LastIndexOf(">");

                        // A '<' at index 0 would leave no name, so it fails here, as do a missing
                        // bracket and a '>' placed before the '<'. One invalid member fails the
                        // whole line, and no list is added for it.
                        if (emaillocation1 <= 0 || emaillocation2 <= 0 || emaillocation2 < emaillocation1)
                        {
                            throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionNameOrEmailEmpty);
                        }

                        mbname = stringCsv[j].Substring(0, emaillocation1).Trim().Replace(Convert.ToChar(239), ',');
                        // For a field with '<' at index 3 and '>' at index 10, the name is
                        // characters 0 to 2, trimmed, and the email is the 6 characters from index
                        // 4. Spaces inside the brackets are kept here and trimmed only in the
                        // cache key.
                        memail = stringCsv[j].Substring(emaillocation1 + 1, emaillocation2 - emaillocation1 - 1);
                        
                        if (string.IsNullOrEmpty(mbname))
                        {
                            throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpDist_EmptyMemberName.ToString());
                        }

                        if (!Regex.IsMatch(memail, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"))
                        {
                            throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpInvalidEmail);
                        } 

                        // The key combines the trimmed name, the trimmed email and the target
                        // folder name, so the same member in another folder gets its own cache
                        // entry. Matching depends on how EmailNameKey compares keys.
                        EmailNameKey key = new EmailNameKey();
                        key.Name = mbname.Trim();
                        key.Email = memail.Trim();
                        key.Path = prntadd.Name.Trim();
                        if (emailCache.ContainsKey(key))
                        {
                            string id = emailCache[key];
                            WebMail_ContactObjectList c = new WebMail_ContactObjectList(mbname, memail, id);
                            lsfinalmember.Add(c);
                        }
                        else
                        {
                            WebMail_ContactObjectList c = new WebMail_ContactObjectList(mbname, memail);
                            lsfinalmember.Add(c);
                        }
                       
                    }

                    // AddDistributionList receives the members, the target folder and the cache,
                    // and a null result fails the line.
                    TorlaNorDistList dist = WebMail_DistList.AddDistributionList(_groupname, lsfinalmember, DomainXmlObj, prntadd, ref emailCache);
                    if (dist == null)
                    {
                        throw new WebAdmin_Import_Exception(Resources.Translation.ExceptionImpDist_FailedDistAdd);
                    }

                    if (dist != null)
                    {
                        // The list counts as imported only when AddItem returns a non-empty id. An
                        // empty id leaves the line out of both the success and error totals, and
                        // the list is then not sent to LDAP.
                        string _id = prntadd.AddItem(dist);
                        if (!string.IsNullOrEmpty(_id))
                        {
                            WebAdmin_AddressBook.AddDistributionListToLDAP(prntadd, DomainXmlObj, dist);
                            
                            success++;
                        }
                    }
                }
                catch (WebAdmin_Import_Exception exc)
                {
                    int x = _count + 1;
                    order++;
                    failedlines = failedlines + x.ToString() + ",";
                    DetailError exal = new DetailError();
                    exal.KeyName = _groupname;
                    exal.Line = x.ToString();
                    exal.Order = order.ToString();
                    exal.Reason = exc.Message;

                    lserror.Add(exal);

                }
                catch (Exception exc)
                {
                    int x = _count + 1;
                    order++;
                    failedlines = failedlines + x.ToString() + ",";
                    DetailError exal = new DetailError();
                    exal.KeyName = _groupname;
                    exal.Line = x.ToString();
                    exal.Order = order.ToString();
                    exal.Reason = exc.Message;
                    lserror.Add(exal);
                }
            }

            // Mirrors ImportUser's totals into the d fields: td is the line count, tid the
            // successes, eid the failures, and the u fields stay at 0.
            Error = "tu=0&td=" + failed.ToString() + "&tiu=0&tid=" + success.ToString() + "&eiu=0&eid=" + order.ToString() + "&e=";

            return success;
        }
   
         /// <summary>
         /// Returns false when any segment of the folder text contains a forbidden character, or,
         /// for text with a slash, when any segment is empty. An empty text with no slash passes.
         /// </summary>
         private static bool Check_ValidSymbol(string _Strfolder)
        {
            // Forbidden characters are the listed symbols plus Convert.ToChar(34). '/' is listed
            // too, but it cannot remain after the split on '/'.
            string filename= "\\/:*?<>|" + Convert.ToChar(34).ToString();
            char[] invalidpath = filename.ToCharArray();
            string[] inv;

            bool nomatch = true;

            inv = _Strfolder.Split('/');
            // Examples: a and the empty string pass, and a/b passes. a//b, /a and a/ fail on the
            // empty segment, and a:b fails on the colon.
            if (inv.Length == 1)
            {
                // Any forbidden char in the segment, including at position 0, is caught.
                if (inv[0].IndexOfAny(invalidpath) >= 0)
                {
                    nomatch = false;
                }
            }
            else
            {
                int j = 0;
                for (; j < inv.Length; j++)
                {
                    if (inv[j].IndexOfAny(invalidpath) >= 0) 
                    {
                        nomatch = false;
                        break;
                    }
                    //empty
                    else if(string.IsNullOrEmpty(inv[j]))
                    {
                        nomatch = false;
                        break;
                    }
                }
            }
            return nomatch;
        }
    }


/// <summary>
/// Display row for the address book, filled from an id:data text or through its setters. Rows that
/// carry an email part are marked IsContact, and the others hold only a name.
/// </summary>
public class WebMail_ContactField
{
    public WebMail_ContactField()
    {
    }

    /// <summary>
    /// An empty result leaves every field unset, FolderPath included.
    /// </summary>
    public WebMail_ContactField(string result, string f)
    {
        if (string.IsNullOrEmpty(result))
        {
            return;
        }

        ParseData(result);
        folderpath = f;
    }

    private void ParseData(string line)
    {
        if (string.IsNullOrEmpty(line))
        {
            return;
        }

        // Parts after the second are ignored. Example: 7:Sales gives ID 7 and NameFull Sales with
        // IsContact false, and 7:Sales,Team gives NameFull Sales.
        string[] ls = line.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
        if (ls != null && ls.Length > 1)
        {
            this.id = ls[0];
            string data = ls[1];
            // The comma test looks at the whole line, not only data. With no comma, a '<' anywhere
            // makes the row a contact whose email comes from index 0 of getEmailArray and whose
            // name comes from index 1.
            if (line.IndexOf(',') < 0)
            {
                if (line.IndexOf('<') >= 0)
                {
                    string[] str1 = WebMail_Common_Contact.getEmailArray(data);
                    this.namefull = string.IsNullOrEmpty(str1[1]) == true ? null : str1[1].Trim();
                    this.emails = string.IsNullOrEmpty(str1[0]) == true ? null : str1[0];
                    this.iscontact = true;
                    return;
                }
                this.namefull = data;
                this.iscontact = false;
                return;
            }

            // When the line has a comma but data does not, only ID is set.
            if (!string.IsNullOrEmpty(data) && data.IndexOf(',') >= 0)
            {
                string[] _data = data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (_data != null && _data.Length > 0)
                {
                    this.namefull = _data[0];
                    this.iscontact = false;
                    return;
                }

                // This point is reached only when data holds nothing but commas, since any other
                // data leaves a non-empty piece for the branch above.
                string[] str2 = WebMail_Common_Contact.getEmailArray(data);
                this.namefull = string.IsNullOrEmpty(str2[1]) == true ? null : str2[1].Trim();
                this.emails = string.IsNullOrEmpty(str2[0]) == true ? null : str2[0];
                this.iscontact = true;
            }
        }
        else
        {
            // Text without two colon-separated parts becomes the name as it is, with ID unset and
            // IsContact false.
            this.namefull = line;
        }
    }

    private string id;
    public string ID
    {
        get { return this.id; }
        set { this.id = value; }
    }

    private string namefull;
    public string NameFull
    {
        get { return this.namefull; }
        set { this.namefull = value; }
    }

    private string company;
    public string Company
    {
        get { return this.company; }
        set { this.company = value; }
    }

    private string emails;
    public string Emails
    {
        get { return this.emails; }
        set { this.emails = value; }
    }

    private string businessphone;
    public string BusinessPhone
    {
        get { return this.businessphone; }
        set { this.businessphone = value; }
    }

    private string businessfax;
    public string BusinessFax
    {
        get { return this.businessfax; }
        set { this.businessfax = value; }
    }

    private string homephone;
    public string HomePhone
    {
        get { return this.homephone; }
        set { this.homephone = value; }
    }

    private string mobile;
    public string Mobile
    {
        get { return this.mobile; }
        set { this.mobile = value; }
    }

    private string categories;
    public string Categories
    {
        get { return this.categories; }
        set { this.categories = value; }
    }

    private bool iscontact;
    public bool IsContact
    {
        get { return this.iscontact; }
        set { this.iscontact = value; }
    }

    private string folderpath;
    public string FolderPath
    {
        get { return this.folderpath; }
        set { this.folderpath = value; }
    }

    public void SetEmail(List<string> ls)
    {
        this.emails = GetEmails(ls);
    }

    public void SetCategories(List<string> ls)
    {
        this.categories = GetCategories(ls);
    }

    /// <summary>
    /// Joins at most the first three entries with ", " and caps the result at 50 characters plus
    /// "...". Example: a, b, c, d gives "a, b, c". A null list or an empty list returns null.
    /// </summary>
    public static string GetEmails(List<string> ls)
    {
        if (ls == null)
        {
            return null;
        }

        StringBuilder sb = new StringBuilder();
        const int LimitLength = 50;
        if (ls.Count > 3)
        {
            for (int i = 0; i < 3; i++)
                sb.Append(ls[i] + ", ");
        }
        else
        {
            for (int i = 0; i < ls.Count; i++)
                sb.Append(ls[i] + ", ");
        }
        if (sb.Length == 0)
        {
            return null;
        }
        // Drops the separator appended after the last entry.
        sb.Remove(sb.Length - 2, 2);
        // The cap applies to the joined text, so a 60-character result returns its first 50
        // characters plus ..., 53 characters in all.
        if (sb.Length > LimitLength)
        {
            return sb.ToString().Substring(0, LimitLength) + "...";
        }
        else
        {
            return sb.ToString();
        }
    }

    /// <summary>
    /// Uses the same three-entry join and 50-character cap as GetEmails, applied to category names.
    /// </summary>
    public static string GetCategories(List<string> ls)
    {
        if (ls == null)
        {
            return null;
        }

        StringBuilder sb = new StringBuilder();
        const int LimitLength = 50;
        if (ls.Count > 3)
        {
            for (int i = 0; i < 3; i++)
                sb.Append(ls[i] + ", ");
        }
        else
        {
            for (int i = 0; i < ls.Count; i++)
                sb.Append(ls[i] + ", ");
        }
        if (sb.Length == 0)
        {
            return null;
        }
        sb.Remove(sb.Length - 2, 2);
        if (sb.Length > LimitLength)
        {
            return sb.ToString().Substring(0, LimitLength) + "...";
        }
        else
        {
            return sb.ToString();
        }
    }

    /// <summary>
    /// Appends to the display text and re-applies the 50-character cap after each append. From a
    /// 48-character value, adding x gives 51 characters, which are cut to 50 plus ...; later
    /// appends are cut back to the same 53 characters. An empty current value is replaced by email
    /// as it is, without a cap.
    /// </summary>
    public void AppendEmails(string email)
    {
        if (string.IsNullOrEmpty(this.emails))
        {
            this.emails = email;
            return;
        }
        if (!string.IsNullOrEmpty(email))
        {
            this.emails = this.emails + ", " + email;
            const int LimitLength = 50;
            if (this.emails.Length > LimitLength)
            {
                this.emails = this.emails.Substring(0, LimitLength) + "...";
            }
        }
    }

    /// <summary>
    /// Comparison usable with List.Sort: null items sort first, and the rest are ordered by
    /// NameFull, ignoring case.
    /// </summary>
    public static int CompareByNameFullAsc(WebMail_ContactField c1, WebMail_ContactField c2)
    {
        if (c1 == null)
        {
            if (c2 == null)
            {
                return 0;
            }
            return -1;
        }
        else
        {
            if (c2 == null)
            {
                return 1;
            }
            return string.Compare(c1.NameFull, c2.NameFull, true);
        }
    }

    /// <summary>
    /// Reverse of CompareByNameFullAsc: the arguments are swapped for the name compare, and null
    /// items go last.
    /// </summary>
    public static int CompareByNameFullDesc(WebMail_ContactField c1, WebMail_ContactField c2)
    {
        if (c1 == null)
        {
            if (c2 == null)
            {
                return 0;
            }
            return 1;
        }
        else
        {
            if (c2 == null)
            {
                return -1;
            }
            return string.Compare(c2.NameFull, c1.NameFull, true);
        }
    }
}



/// <summary>
/// Reads and updates a user's home info, looked up by domain and account name.
/// </summary>
public static class WebAdmin_HomeInfo
    {
        /// <summary>
        /// Returns null for an empty domain or account name or for an unknown user; otherwise
        /// returns the user's current HomeInfo.
        /// </summary>
        public static TorlaNorHomeInfo GetInfo(string domain, string accname)
        {
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(accname))
            {
                return null;
            }

            TorlaNorUser user = WebAdmin_Users.GetUser(domain, accname);
            if (user == null)
            {
                return null;
            }
            return user.HomeInfo;
        }

        /// <summary>
        /// Replaces the user's home info, saves it and, only when the save reports success, updates
        /// the user in LDAP. Returns false with errormsg null for null info or for a save that
        /// returns false. Returns false with errormsg set when the lookup, the save or the LDAP
        /// update throws.
        /// </summary>
        public static bool EditInfo(string domain, string accname, TorlaNorHomeInfo info, out string errormsg)
        {
            errormsg = null;
            TorlaNorHomeInfo orgInfo = null;
            TorlaNorUser user = null;

            if (info == null)
            {
                return false;
            }

            try
            {
                if (string.IsNullOrEmpty(domain))
                {
                    throw new Exception(Resources.Translation.ExceptionDomainNotFound);
                }
                if (string.IsNullOrEmpty(accname))
                {
                    throw new Exception(Resources.Translation.ExceptionUserNotFound);
                }
                TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(domain);
                if (dom == null)
                {
                    throw new Exception(Resources.Translation.ExceptionDomainNotFound);
                }
                user = dom.GetUser(accname);
                if (user == null)
                {
                    throw new Exception(Resources.Translation.ExceptionUserNotFound);
                }
                // The old value is kept so the catch can restore it. A save that returns false
                // without throwing keeps the new value on the user object.
                orgInfo = user.HomeInfo;
                user.HomeInfo = info;
                bool flag = user.SaveInfo();
                if (flag)
                {
                    WebAdmin_Users.EditUserInLDAP(user); 
                }
                return flag;
            }
            catch (Exception ex)
            {
                // user is null when the failure came before the lookup succeeded, and then there
                // is nothing to restore. An exception from EditUserInLDAP after a successful save
                // also restores the in-memory value.
                if (user != null)
                {
                    user.HomeInfo = orgInfo;
                }
                errormsg = ex.Message;
            }
            return false;
        }
    }

 /// <summary>
 /// Holds a domain name and its alias list for display; both are set only by the constructor and
 /// are read-only afterwards.
 /// </summary>
 public class WebAdmin_SMTPDomainAliasingField
    {
        #region Constructor

        public WebAdmin_SMTPDomainAliasingField()
        {
        }

        public WebAdmin_SMTPDomainAliasingField(string dom, List<string> ls)
        {
            this.domain = dom;
            this.aliases = ls;
        }

        #endregion

		#region Properties
        private string domain;
        public string DomainName
        {
            get { return this.domain; }
        }

        private List<string> aliases;
        /// <summary>
        /// Formats the alias list on every read through WebAdmin_Utility.GetStringList. The default
        /// constructor leaves the list null.
        /// </summary>
        public string Aliases
        {
            get {
                return WebAdmin_Utility.GetStringList(this.aliases); 
            }
        }

        #endregion
    }
