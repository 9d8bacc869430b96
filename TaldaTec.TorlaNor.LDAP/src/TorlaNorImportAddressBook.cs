/*
 * Imports address-book entries from a text file into a domain's contact folders and mirrors the
 * folders it touches, each new contact and each distribution list to an LDAP manager.
 * ImportAddressBookWeb splits Node into a folder path and a domain name, loads the domain through
 * the config manager, resolves the target folder with SysCreateFolder, then hands the file to
 * ImportUser for contacts or ImportGroup for distribution lists. Both importers read every line
 * and split it on commas after hiding escaped commas. They create missing subfolders and record a
 * DetailError for each failed line in LsError, which GetListError turns into the returned text.
 * LDAP work runs on a new thread per item, and progress reaches the optional callback only after
 * InitalMailCofig has switched on remoting; COM clients reach the class only through
 * ITorlaNorImportAddressBook, since it exposes no class interface.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.LDAP
{
    [Guid("1ADD5EC7-2716-4C94-80AF-1EE913922216")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("TaldaTec.TorlaNor.LDAP.TorlaNorImportAddressBook")]
    [ComVisible(true)]
    public partial class TorlaNorImportAddressBook : ITorlaNorImportAddressBook
    {
        private const int _GroupCount = 4;
        /// <summary>
        /// Column index of the distribution list's display name in a group line; column 0 is the
        /// folder path and columns from 3 on are members.
        /// </summary>
        private const int _DisplayName = 2;
        /// <summary>
        /// Set to true at the start of each ImportAddressBookWeb call and cleared by
        /// ValidateConfigManager when loading the config or starting storage fails; it is read only
        /// after IsExistDomain, because that lookup is what triggers the validation.
        /// </summary>
        private bool InitialStorage;
        /// <summary>
        /// Either supplied by InitalMailCofig or, while still null, filled from
        /// TorlaNorConfigManager.Instance by ValidateConfigManager; it is reset to null on failure,
        /// so the next call tries the load again.
        /// </summary>
        private TorlaNorConfigManager configManager;
        /// <summary>
        /// True only after InitalMailCofig; it selects LDAPManagerRemoting over LDAPManager for
        /// every LDAP call and enables progress reporting in ExecutePerCentage.
        /// </summary>
        private bool RemotingLdap;

        /// <summary>
        /// Errors for the current import. ImportAddressBookWeb passes this field itself as the
        /// importers' out list, so the list they create becomes the field at once, and rows that
        /// the LDAP helpers add meanwhile land in that same list.
        /// </summary>
        private List<DetailError> LsError = new List<DetailError>();
        /// <summary>
        /// Also passed as the importers' out string. After a user import with 3 lines, 2 imported
        /// and 1 failed, it holds "tu=3&amp;td=0&amp;tiu=2&amp;tid=0&amp;eiu=1&amp;eid=0&amp;e=".
        /// </summary>
        public string Error = "";

        /// <summary>
        /// Forwards a progress percentage to the callback only when RemotingLdap is set; without
        /// remoting, or with a null callback, the call does nothing.
        /// </summary>
        public void ExecutePerCentage(double percentage, WriteStatusDelegate ws)
        {
            if(RemotingLdap && ws != null)
            {
                ws(percentage);
            }
        }

        #region ImportUser
        /// <summary>
        /// Imports one contact per line, with columns 0 folder path under SelectedFolder, 1 email,
        /// 2 job title, 3 company, 4 department, 5 full name, 6 phone, 7 city and 8 fax. A failing
        /// line is counted and logged in lserror while the loop goes on. It returns true only when
        /// every line, the first included, was imported, but ImportAddressBookWeb ignores the
        /// result and reads lserror.
        /// </summary>
        private bool ImportUser(string Csvpath, ITorlaNorFolder SelectedFolder, TorlaNorDomainXML DomainXmlObj, out string Error,  out  List<DetailError> lserror, WriteStatusDelegate ws)
        {
            string CheckName = "";
            // Used only to build the error message text; the check itself is done by
            // Check_ValidSymbol.
            const string ForbidChar = @"\/:*?<>|";
            string Forbid = ForbidChar + Convert.ToChar('"').ToString();

            lserror = new List<DetailError>();
            Error = string.Empty;

            List<string> _List = new List<string>();
            string ReadLine;
            int OK = 0;
            int ERROR = 0;
            // Stays -1 when the file is missing, so the summary then reports tu=-1 and OK can't
            // equal it.
            int MaxLine = -1;
            string ListInvalid = "";

            if (File.Exists(Csvpath))
            {
                Trace.WriteLine("File Name :" + Csvpath
                    + " is Exist");
                Trace.WriteLine("System Can Open File");
                ExecutePerCentage(2, ws);
                // The whole file is read into memory first so the progress formula knows the line
                // count; every line is treated as data, with no header skipped.
                using (StreamReader objStream = File.OpenText(Csvpath))
                {
                    while (!objStream.EndOfStream)
                    {
                        ReadLine = objStream.ReadLine();
                        _List.Add(ReadLine);
                    }
                }
                Trace.WriteLine("System have read File Completely : ");
                ExecutePerCentage(5, ws);
                MaxLine = _List.Count;
                // With zero or one line the progress jumps to 100 here, because the per-line
                // formula below divides by Count - 1.
                if (MaxLine - 1 < 1)
                {
                    ExecutePerCentage(100, ws);
                }

                for (int iosList = 0; iosList < _List.Count; iosList++)
                {
                    try
                    {
                        string[] SplitRepComma = null;
                        string[] SplitByEmailComma = null;
                        ReadLine = _List[iosList];
                        // Cleared on each line, so a failure before the email is read logs an
                        // empty KeyName instead of the previous line's email.
                        CheckName = "";

                        string tempFileIn = string.Empty;
                        string ReplyToAddress = string.Empty;
                       
                        // An escaped comma "\," is swapped for a placeholder character so
                        // Split(',') keeps it inside its field, and each field later turns the
                        // placeholder back into ','. For "a\,b,c" the split gives two fields, and
                        // the first is restored to "a,b".
                        ReadLine = ReadLine.Replace("\\,", Convert.ToChar(239).ToString());
                        SplitRepComma = ReadLine.Split(',');

                        // Gives error rows their KeyName and is read before any validation, so a
                        // line with a bad email is still identified. A line with fewer than two
                        // fields throws IndexOutOfRangeException here, which the general catch
                        // logs.
                        CheckName = SplitRepComma[1].ToString().Replace(Convert.ToChar(239), ',');
                       


                        // The pattern is not anchored, so the check passes when any part of the
                        // field matches it.
                        if (!Regex.IsMatch(SplitRepComma[1], @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"))
                        {
                            throw new WebAdmin_Import_Exception("Email's format is invalid.");
                        }
                        // Column 5 must be present and non-empty; a line missing columns up to 6
                        // throws on the indexing below and fails.
                        if (String.IsNullOrEmpty(SplitRepComma[5]))
                        {
                            throw new WebAdmin_Import_Exception("User's name is empty.This information is required.");

                        }
                        // Rejects forbidden characters and empty segments such as "a//b" or "a/".
                        // A path with no slash passes even when empty, and then the contact goes
                        // straight into SelectedFolder.
                        if (!Check_ValidSymbol(SplitRepComma[0]))
                        {
                            throw new WebAdmin_Import_Exception("Folder can't contain any of following characters " + Forbid);
                        }

                        string tempPath = SplitRepComma[0];
                        tempPath = tempPath.Replace(Convert.ToChar(239), ',');

                        // Segments are appended from last to first under SelectedFolder, and each
                        // prefix is fetched or created in turn. With SelectedFolder "Contacts" and
                        // column "a/b", the folders are "Contacts/b" and then "Contacts/b/a", and
                        // the contact goes into the last one.
                        string[] SplitFolder = tempPath.Split('/');
                        string FolderPath = "";

                        for (int i = SplitFolder.Length - 1; i >= 0; i--)
                        {

                            if (i == SplitFolder.Length - 1)
                            {
                                // Only an empty column reaches this branch, since
                                // Check_ValidSymbol rejects empty segments in paths with more than
                                // one segment.
                                if (String.IsNullOrEmpty(SplitFolder[i])) // String is Empty
                                {
                                    FolderPath = SelectedFolder.Name;
                                }
                                else
                                {
                                    FolderPath = SelectedFolder.Name + "/" + SplitFolder[i];
                                }
                            }
                            else
                            {
                                FolderPath = FolderPath + "/" + SplitFolder[i];
                            }

                            Trace.WriteLine("Check Name Created Folder : " + FolderPath.Trim());
                            Trace.WriteLine("Start Get Folder ");

                            // Each prefix is sent to LDAP whether it was found or just created, so
                            // every folder on the path gets an AddDomain request for each line.
                            ITorlaNorFolder objFolder = DomainXmlObj.GetFolder<TorlaNorContactBase>(FolderPath.Trim());
                            if (objFolder == null)
                            {
                                Trace.WriteLine("Folder is null ");
                                Trace.WriteLine("Add New Folder ");
                                //Not Contain

                                objFolder = DomainXmlObj.AddFolder<TorlaNorContactBase>(FolderPath.Trim());

                                if (objFolder == null)
                                {
                                    Trace.WriteLine("Folder Failed to be Added ");
                                    // Failing to create any folder on the path fails the whole
                                    // line before a contact is built.
                                    throw new WebAdmin_Import_Exception("Folder failed to be added.");
                                }
                                else
                                {
                                    Trace.WriteLine(FolderPath.Trim() + " is Added Finish");
                                    AddFolderToLDAP(objFolder, DomainXmlObj);

                                }
                            }

                            else
                            {
                                AddFolderToLDAP(objFolder, DomainXmlObj);
                            }


                        }

                        // Home info stays empty; business info takes columns 2 to 4 and 6, and the
                        // email list holds only column 1.
                        TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
                        TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
                        TorlaNorBusinessInfo business = new TorlaNorBusinessInfo();
                        TorlaNorPersonName name = new TorlaNorPersonName();
                        TorlaNorPhysicalAddress address = new TorlaNorPhysicalAddress();
                        List<String> lstEmail = new List<string>();
                        List<String> lstCategory = new List<string>();

                        // The email goes in as split, without the placeholder being turned back
                        // into a comma.
                        lstEmail.Add(SplitRepComma[1]);


                        business.Phone = SplitRepComma[6].ToString().Replace(Convert.ToChar(239), ',');
                        business.Department = SplitRepComma[4].ToString().Replace(Convert.ToChar(239), ',');
                        business.Company = SplitRepComma[3].ToString().Replace(Convert.ToChar(239), ',');
                        business.JobTitle = SplitRepComma[2].ToString().Replace(Convert.ToChar(239), ',');

                        // Columns 7 and 8 are optional. With exactly 8 columns, City is set from
                        // column 7, reading column 8 then throws, and the catch clears both, so a
                        // city is kept only when a fax column is also present.
                        try
                        {
                            address.City = SplitRepComma[7].ToString().Replace(Convert.ToChar(239), ',');
                            business.Fax = SplitRepComma[8].ToString().Replace(Convert.ToChar(239), ',');
                        }
                        catch
                        {
                            address.City = "";
                            business.Fax = "";

                        }

                        business.Address = address;
                        personalInfo.Emails = lstEmail;

                        name.NameFull = SplitRepComma[5].ToString().Replace(Convert.ToChar(239), ',');
                        string first = string.Empty, middle = string.Empty, last = string.Empty;
                        // Splits the full name on whitespace, so "First Middle Last" gives first
                        // "First", middle "Middle" and last "Last"; parts left null are stored as
                        // empty strings.
                        GetNamesData(name.NameFull, out first, out middle, out last);
                        name.NameFirst = string.IsNullOrEmpty(first) ? "" : first;
                        name.NameLast = string.IsNullOrEmpty(last) ? "" : last;
                        name.NameMiddle = string.IsNullOrEmpty(middle) ? "" : middle;
                        name.NameTitle = "";
                        personalInfo.Name = name;

                        // AddContact only builds the object; nothing is stored until AddItem
                        // below.
                        TorlaNorContactBase ContactBase = AddContact(personalInfo, homeInfo, business, lstCategory);
                        if (ContactBase == null)
                        {
                            throw new WebAdmin_Import_Exception("Contactbase failed to be added.");

                        }
                        else
                        {
                            // The folder is looked up again by full path because the one found in
                            // the loop is scoped to it; FolderPath still holds the deepest path
                            // built there.
                            ITorlaNorFolder objFolder = DomainXmlObj.GetFolder<TorlaNorContactBase>(FolderPath.Trim());
                            if (objFolder == null)
                            {
                                throw new WebAdmin_Import_Exception("Folder failed to be gotten.");  
                            }
                            else
                            {
                                
                                // A non-empty id means the store accepted the contact. The LDAP
                                // copy is then queued on its own thread, and the line counts as
                                // imported before that thread finishes.
                                string cid = objFolder.AddItem(ContactBase);
                                if (string.IsNullOrEmpty(cid))
                                {
                                    throw new WebAdmin_Import_Exception("Contactbase failed to be added.");
                                }
                                
                                AddContactToLDAP(objFolder, DomainXmlObj, ContactBase as TorlaNorContact);
                                OK = OK + 1;

                            }

                        }

                    }
                    catch (WebAdmin_Import_Exception Ex)
                    {
                        // Line numbers in error rows are 1-based file lines, the first line
                        // included. Order is the running error count, so the third failed line
                        // gets Order "3".
                        int line = iosList + 1;
                        ERROR = ERROR + 1;
                        ListInvalid = ListInvalid + line + ",";
                        DetailError _error = new DetailError();
                        _error.KeyName = (string.IsNullOrEmpty(CheckName) ? "" : CheckName);
                        _error.Line = line.ToString();
                        _error.Order = ERROR.ToString();
                        _error.Reason = Ex.Message;
                        lserror.Add(_error);

                    }
                    catch (Exception Ex)
                    {
                        // Any other exception, such as an index past the last column, is logged
                        // the same way with the runtime's message as Reason.
                        int Line = iosList + 1;
                        ERROR = ERROR + 1;
                        ListInvalid = ListInvalid + Line + ",";

                        DetailError _error = new DetailError();
                        _error.KeyName = (string.IsNullOrEmpty(CheckName) ? "" : CheckName);
                        _error.Line = Line.ToString();
                        _error.Order = ERROR.ToString();
                        _error.Reason = Ex.Message;
                        lserror.Add(_error);
                    }
                    // A 10 ms pause per line, so a 1,000-line file spends about 10 seconds
                    // sleeping.
                    Thread.Sleep(10);
                    // Maps line indexes onto 5 to 100: with 5 lines, index 2 gives 2 / 4 * 95 + 5
                    // = 52.5, and the last index gives 100.
                    double percent = 1.0 * iosList / (_List.Count - 1) * 95 + 5;
                    ExecutePerCentage(percent, ws);

                }
            }
            else
            {
                // A missing file yields one row with Order "No", and no line is processed.
                DetailError _error = new DetailError();
                _error.Line = "";
                _error.Order = "No";
                _error.Reason = "File Not Exist";
                _error.KeyName = "";
                lserror.Add(_error);
            }
            // Summary read by callers through the public Error field: tu counts user lines, tiu
            // imported lines and eiu failed lines, while the group counters stay at 0.
            Error = Error + "tu=" + MaxLine + "&td=0" + "&tiu=" + OK +
                "&tid=0" + "&eiu=" + ERROR + "&eid=0" + "&e=";

            // Also false when the file is missing, since MaxLine is then -1.
            if (OK == MaxLine)
            {

                Trace.WriteLine("Import USer is True : " + MaxLine);
                return true;
            }
            else
            {
                Trace.WriteLine("Import User is False :" + MaxLine);
                return false;
            }

        }
        #endregion ImportUser
        #region ImportGroup
        /// <summary>
        /// Imports one distribution list per line: column 0 is the folder path under
        /// SelectedFolder, column 2 the display name, and every column from 3 on a member written
        /// as "Name &lt;email&gt;"; column 1 is not read. New member contacts are created in the
        /// list's folder and shared across lines through TempHasListContact. Counting, error rows
        /// and progress work as in ImportUser.
        /// </summary>
        private bool ImportGroup(string Csvpath, ITorlaNorFolder SelectedFolder, TorlaNorDomainXML DomainXmlObj,
            out string Error, out List<DetailError> lserror, WriteStatusDelegate ws)
        {
            List<string> Readline = new List<string>();
            TorlaNorDistList objDistlist = new TorlaNorDistList();
            string Forbid = @"\/:*?<>|" + Convert.ToChar('"').ToString();

            lserror = new List<DetailError>();
            string DisName = string.Empty;
            string ReadValue = "";


            int OK = 0;
            int ERROR = 0;
            // Stays -1 when the file is missing, so the method returns false and no summary is
            // written.
            int MaxLine = -1;
            string ListInvalid = string.Empty;
            Error = "";

            string Email = string.Empty;
            string DegFolderPath = string.Empty;
            string NameMeb = string.Empty;

            if (File.Exists(Csvpath))
            {
                ExecutePerCentage(2, ws);
                using (StreamReader objStream = File.OpenText(Csvpath))
                {
                    while (!objStream.EndOfStream)
                    {
                        ReadValue = objStream.ReadLine();
                        Readline.Add(ReadValue);
                    }
                }
                int MaxLine1 = Readline.Count;
                ExecutePerCentage(5, ws);

                MaxLine = Readline.Count;

                if (MaxLine - 1 < 1)
                {
                    ExecutePerCentage(100, ws);
                }

                // Maps member name, email and folder name to the id of a contact created earlier
                // in this import, so a member named again on a later line in the same folder
                // reuses that contact; matching relies on EmailNameKey's equality.
                Dictionary<EmailNameKey, string> TempHasListContact = new Dictionary<EmailNameKey, string>();

                for (int iosList = 0; iosList < Readline.Count; iosList++)
                {
                    try
                    {
                        ReadValue = Readline[iosList];
                        string[] SplitRepComma = null;
                        string[] SplitBreakPath = null;
                        ITorlaNorFolder MailFolder=null;
                        
                        string tempFileIn = string.Empty;
                        string ReplyToAddress = string.Empty;
                        ReadValue = ReadValue.Replace("\\,", Convert.ToChar(239).ToString());
                        SplitRepComma = ReadValue.Split(',');

                        string GetPath = string.Empty;

                        // Cleared on each line so an error row doesn't carry the previous line's
                        // list name; a line without column 2 fails with an empty KeyName.
                        DisName = string.Empty;

                        DisName = SplitRepComma[_DisplayName];
                        DisName = DisName.Replace(Convert.ToChar(239), ',');

                        // Commas are restored before validation here, unlike ImportUser; the
                        // outcome is the same because ',' is not a forbidden character.
                        DegFolderPath = SplitRepComma[0].Replace(Convert.ToChar(239), ',');

                        if (!Check_ValidSymbol(DegFolderPath))
                        {
                            throw new WebAdmin_Import_Exception("Folder can't contain any of following characters " + Forbid);
                        }
                        SplitBreakPath = DegFolderPath.Split('/');

                        // The name is checked after the folder path, so a line with both problems
                        // is reported for its path.
                        if (string.IsNullOrEmpty(DisName))
                        {
                            throw new WebAdmin_Import_Exception("Distribution's name is empty.This information is required.");
                        }
                        List<WebMail_ContactObjectList> lstContactInDist = new List<WebMail_ContactObjectList>();
                        // Same last-to-first path building as ImportUser; after the loop
                        // MailFolder is the deepest folder, which receives the list and any new
                        // member contacts.
                        for (int j = SplitBreakPath.Length - 1; j >= 0; j--)
                        {
                            if (j == SplitBreakPath.Length - 1)
                            {
                                if (String.IsNullOrEmpty(SplitBreakPath[j]))
                                {
                                    GetPath = SelectedFolder.Name;
                                }
                                else
                                {
                                    GetPath = SelectedFolder.Name + "/" + SplitBreakPath[j];
                                }
                            }
                            else
                            {
                                GetPath = GetPath + "/" + SplitBreakPath[j];
                            }
                            MailFolder = DomainXmlObj.GetFolder<TorlaNorContactBase>(GetPath.Trim());
                            if (MailFolder == null)
                            {
                                MailFolder = DomainXmlObj.AddFolder<TorlaNorContactBase>(GetPath.Trim());
                                if (MailFolder == null)
                                {
                                    throw new WebAdmin_Import_Exception("Folder failed to be added");
                                }
                                AddFolderToLDAP(MailFolder, DomainXmlObj);
                            }

                            else
                            {
                                AddFolderToLDAP(MailFolder, DomainXmlObj);
                            }
                        }
                        // A line with no member columns gives an empty member list, and the list
                        // is still created.
                        for (int i = 3; i < SplitRepComma.Length; i++)
                        {
                            // The last '<' and '>' are used, so a name may itself contain '<'. For
                            // "Team Lead <addr>" the name is "Team Lead" and the email "addr".
                            // IndexStart must be above 0, so a field that starts with '<' has no
                            // name and fails the line.
                            int IndexStart = SplitRepComma[i].LastIndexOf("<");
                            int IndexEnd = SplitRepComma[i].LastIndexOf(">");
                            if (IndexStart > 0 && IndexEnd > 0)
                            {
                                NameMeb = SplitRepComma[i].Substring(0, IndexStart).Trim().Replace(Convert.ToChar(239), ',');
                                // If '>' comes before '<', the length is negative and Substring
                                // throws, which the general catch logs as a failed line.
                                Email = SplitRepComma[i].Substring(IndexStart + 1, IndexEnd - IndexStart - 1);
                                if (String.IsNullOrEmpty(NameMeb))
                                {
                                    throw new WebAdmin_Import_Exception("Member's name of distribution is empty.This information is required.");
                                }

                                if (!Regex.IsMatch(Email, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"))
                                {
                                    throw new WebAdmin_Import_Exception("Email's format is invalid.");
                                }
                                // The key uses trimmed values and the folder's Name, the same way
                                // AddDistributionList records keys.
                                EmailNameKey Info = new EmailNameKey();
                                Info.Name = NameMeb.Trim();
                                Info.Email = Email.Trim();
                                Info.Path = MailFolder.Name.Trim();

                                if (TempHasListContact.ContainsKey(Info))
                                {
                                    string UId = TempHasListContact[Info];
                                    // A known member carries its stored id, so AddDistributionList
                                    // reuses that contact; a member without an id gets a new
                                    // contact there.
                                    WebMail_ContactObjectList ObjMem = new WebMail_ContactObjectList(NameMeb, Email, UId);
                                    lstContactInDist.Add(ObjMem);
                                }
                                else
                                {

                                    WebMail_ContactObjectList ObjMem = new WebMail_ContactObjectList(NameMeb, Email);
                                    lstContactInDist.Add(ObjMem);
                                }
                            }
                            else
                            {
                                throw new WebAdmin_Import_Exception("Name or Email is Empty.These information is required.");
                            }


                        }
                        // TempHasListContact is passed by ref and grows with every member contact
                        // created, so later lines see those contacts. If a later member fails,
                        // contacts already stored for this line stay in the folder.
                        objDistlist = AddDistributionList(DisName, lstContactInDist, DomainXmlObj, MailFolder, ref TempHasListContact);
                        if (objDistlist == null)
                        {
                            throw new WebAdmin_Import_Exception("Distribution failed to be added");

                        }
                        if (objDistlist != null)
                        {
                            // The line counts as imported only if the store returns a non-empty
                            // id. An empty id is reported as an error for the line.
                            string itemID = MailFolder.AddItem(objDistlist);
                            if (!string.IsNullOrEmpty(itemID))
                            {
                                // Queues the LDAP copy on its own thread; the line counts as
                                // imported before that thread finishes.
                                AddDistributionListToLDAP(MailFolder, DomainXmlObj, objDistlist);
                                OK = OK + 1;
                            }
                            else
                            {
                                throw new WebAdmin_Import_Exception("Distribution failed to be added");
                            }
                        }

                    }
                    catch (WebAdmin_Import_Exception Ex)
                    {
                        int Line = iosList + 1;
                        ERROR = ERROR + 1;
                        ListInvalid = ListInvalid + Line + ",";
                        DetailError _error = new DetailError();
                        _error.KeyName = DisName;
                        _error.Line = Line.ToString();
                        _error.Order = ERROR.ToString();
                        _error.Reason = Ex.Message;
                        lserror.Add(_error);
                    }
                    catch (Exception Ex)
                    {
                        int Line = iosList + 1;
                        ERROR = ERROR + 1;
                        ListInvalid = ListInvalid + Line + ",";
                        DetailError _error = new DetailError();
                        _error.KeyName = DisName;
                        _error.Line = Line.ToString();
                        _error.Order = ERROR.ToString();
                        _error.Reason = Ex.Message;
                        lserror.Add(_error);
                    }
                    Thread.Sleep(10);
                    double percent = 1.0 * iosList / (Readline.Count - 1) * 95 + 5;
                    ExecutePerCentage(percent, ws);
                }
                // Group counters: td counts lines, tid imported lines and eid failed lines. This
                // is written only when the file exists, so a missing file leaves Error empty.
                Error = "tu=0" + "&td=" + MaxLine + "&tiu=0" + "&tid=" + OK
                    + "&eiu=0" + "&eid=" + ERROR + "&e=";
            }
            else
            {
                // The row is added through the field LsError, which is the same variable as
                // lserror, because ImportAddressBookWeb passes the field as the out argument.
                DetailError _error = new DetailError();
                _error.KeyName = "";
                _error.Reason = "File Not Exist";
                _error.Line = "";
                _error.Order = "0";
                LsError.Add(_error);
            }

            if (MaxLine == OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion ImportGroup

        /// <summary>
        /// COM entry point without progress reporting; it returns the same text as
        /// ImportAddressBookWeb.
        /// </summary>
        public string ImportAddressBook(string FullPathFile, bool IsPerson, string Node)
        {
            return ImportAddressBookWeb(FullPathFile, IsPerson, Node, null);
        }

        #region New Method

        /// <summary>
        /// Splits on '/' and rejects a segment that holds a forbidden character. With two or more
        /// segments an empty one also fails, so "a/b" passes while "/a", "a/" and "a//b" fail; a
        /// single segment, even an empty one, has only its characters checked.
        /// </summary>
        private static bool Check_ValidSymbol(string _Strfolder)
        {
            string tempForbid = @"\/:*?<>|" + Convert.ToChar('"').ToString();
            char[] Forbid = tempForbid.ToCharArray();
            string[] tempFolderName;

            int a = 0;
            bool isValid = true;

            tempFolderName = _Strfolder.Split('/');
            if (tempFolderName.Length == 1)
            {
                if (tempFolderName[0].IndexOfAny(Forbid) >= 0)
                {
                    isValid = false;
                }
            }
            else
            {
                a = 0;
                for (; a < tempFolderName.Length; a++)
                {
                    if (tempFolderName[a].IndexOfAny(Forbid) >= 0)
                    {
                        isValid = false;
                        break;
                    }
                    if (String.IsNullOrEmpty(tempFolderName[a]))
                    {
                        //Empty
                        isValid = false;
                        break;
                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Node is "folderPath/domain". Returns "Success" or one "line-key-reason" row per error.
        /// Any unexpected exception is added as an error row, and the result then comes from the
        /// errors gathered.
        /// </summary>
        public string ImportAddressBookWeb(string FullPathFile, bool IsPerson, string Node, WriteStatusDelegate ws)
        {
            try
            {
                string FolderPath = string.Empty;
                string DomainName = string.Empty;
                Error = string.Empty;
                // Reset to true for each call; ValidateConfigManager, reached through
                // IsExistDomain, may clear it, which is why it is tested only after the domain
                // lookup.
                InitialStorage = true;

                // For "Contacts/Team/dom" FolderPath becomes "Contacts/Team" and DomainName "dom";
                // a Node without '/' gives two empty strings, and the domain lookup then fails.
                AnalyseFolderPathAndDomainName(Node, out FolderPath, out DomainName);
                // Clears the list that GetErrorObj hands out, so rows from an earlier call on this
                // instance don't reach this result.
                ResetError();

                TorlaNorDomainXML DomainXmlObj = IsExistDomain(DomainName);
                ExecutePerCentage(1, ws);
                
                Trace.WriteLine("--Progress here--");
                // Tested before the domain result because a failed storage start also makes
                // GetDomain return null, and this reports the more specific cause.
                if (!InitialStorage)
                {
                    DetailError _err = new DetailError();
                    _err.Line = "";
                    _err.Reason = "Storage Engine ";
                    _err.KeyName = "";
                    _err.Order = "0";
                    LsError.Add(_err);
                    return GetListError();
                }
                if (DomainXmlObj == null)
                {
                    DetailError _err = new DetailError();
                    _err.Line = "";
                    _err.Reason = "Domain : " + DomainName + " Not Exist";
                    _err.KeyName = "";
                    _err.Order = "0";
                    LsError.Add(_err);
                    return GetListError();

                }
                // SysCreateFolder creates at most the deepest folder; a missing parent or an empty
                // segment makes it return null.
                ITorlaNorFolder SelectedFolder = SysCreateFolder(FolderPath, DomainXmlObj);

                if (SelectedFolder == null)
                {
                    DetailError _err = new DetailError();
                    _err.Line = "";
                    _err.Reason = "Folder : " + FolderPath + " Not Exist";
                    _err.KeyName = "";
                    _err.Order = "0";
                    LsError.Add(_err);
                    return GetListError();
                }

                // Error and LsError are passed as out arguments, so both fields take the
                // importer's results; the bool the importer returns is not used.
                if (IsPerson)
                {
                    Trace.WriteLine("Start Import User");
                    ImportUser(FullPathFile, SelectedFolder, DomainXmlObj, out Error, out LsError, ws);
                }
                else
                {
                    ImportGroup(FullPathFile, SelectedFolder, DomainXmlObj, out Error, out LsError, ws);
                }
            }
            catch (Exception ex)
            {
                // An unexpected failure becomes one row, and rows already in LsError stay in the
                // result.
                DetailError _err = new DetailError();
                _err.Line = "";
                _err.Reason = ex.Message;
                _err.KeyName = "";
                _err.Order = "0";
                LsError.Add(_err);
            }
            // "Success" only when no row was recorded, including rows from the LDAP helpers;
            // otherwise the rows come back as GetListError text.
            if (LsError.Count == 0)
            {
                return "Success";
            }
            else
            {
                return GetListError();
            }
        }
        
        /// <summary>
        /// Lets a host hand over its config manager and switch LDAP calls to the IPC manager. Call
        /// it before importing: ValidateConfigManager then skips loading the singleton, and
        /// progress reporting is enabled.
        /// </summary>
        public void InitalMailCofig(TorlaNorConfigManager Inm)
        {
            configManager = Inm;
            RemotingLdap = true;
        }
        #endregion New Method
        
        #region  New Method

        /// <summary>
        /// Queues AddDomain for the folder on a new thread and returns at once. The manager is
        /// resolved first on the calling thread, which can block for seconds while its getter
        /// retries. A null manager or any error inside the thread is swallowed; only a failure
        /// outside the thread, such as creating or starting it, is logged as "Ldap can't Start".
        /// </summary>
        private void AddFolderToLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain)
        {
            try
            {
                TorlaNorLDAPManager m = null;
                if (RemotingLdap)
                {
                    m = LDAPManagerRemoting;
                }
                else
                {
                    m = LDAPManager;
                }
                // The delegate captures f and domain; threads are not joined, so LDAP work may
                // finish after the import returns and in any order.
                ThreadStart start = delegate
                {
                    try
                    {
                        m.AddDomain(f, domain);
                    }
                    catch (Exception)
                    {
                    }
                };
                Thread thread = new Thread(start);
                thread.Start();
            }
            catch (Exception)
            {
                DetailError _err = new DetailError();
                _err.KeyName = "";
                _err.Reason = "Ldap can't Start";
                _err.Order = "";
                _err.Line = "";
                LsError.Add(_err);
            }
        }

        /// <summary>
        /// Same pattern as AddFolderToLDAP for a contact; the contact argument comes from an "as"
        /// cast, so it is null when the item isn't a TorlaNorContact.
        /// </summary>
        private void AddContactToLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorContact contact)
        {
            try
            {
                TorlaNorLDAPManager m = null;
                if (RemotingLdap)
                {
                    m = LDAPManagerRemoting;
                }
                else
                {
                    m = LDAPManager;
                }
                ThreadStart start = delegate
                {
                    try
                    {
                        m.AddContact(f, domain, contact);
                    }
                    catch (Exception)
                    {
                    }
                };
                Thread thread = new Thread(start);
                thread.Start();
            }
            catch (Exception)
            {
                DetailError _err = new DetailError();
                _err.KeyName = "";
                _err.Reason = "Ldap can't Start";
                _err.Order = "";
                _err.Line = "";
                LsError.Add(_err);
            }
        }

        /// <summary>
        /// Same pattern as AddFolderToLDAP for a distribution list.
        /// </summary>
        private void AddDistributionListToLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorDistList dlist)
        {
            try
            {
                TorlaNorLDAPManager m = null;
                if (RemotingLdap)
                {
                    m = LDAPManagerRemoting;
                }
                else
                {
                    m = LDAPManager;
                }
                ThreadStart start = delegate
                {
                    try
                    {
                        m.AddDistList(f, domain, dlist);
                    }
                    catch (Exception)
                    {
                    }
                };
                Thread thread = new Thread(start);
                thread.Start();
            }
            catch (Exception)
            {
                DetailError _err = new DetailError();
                _err.KeyName = "";
                _err.Reason = "Ldap can't Start";
                _err.Order = "";
                _err.Line = "";
                LsError.Add(_err);
            }
        }

        /// <summary>
        /// Gets the in-process singleton with two immediate reads of Instance. If neither returns a
        /// manager, it tries up to three more rounds, each after a one-second sleep, so a lasting
        /// failure costs about 3 seconds and yields null. Inside the retry loop only
        /// RemotingException is caught; any other exception propagates to the caller.
        /// </summary>
        private TorlaNorLDAPManager LDAPManager
        {
            get
            {
                // IsError is true on every path that reaches the check below, so the retry loop
                // runs whenever the first attempt didn't return.
                bool IsError = true;
                try
                {
                    TorlaNorLDAPManager LmNet11 = TorlaNorLDAPManager.Instance;
                    if (LmNet11 != null)
                    {
                        LmNet11.GetHashCode();
                        return LmNet11;
                    }
                    LmNet11 = TorlaNorLDAPManager.Instance;
                    if (LmNet11 != null)
                    {
                        LmNet11.GetHashCode();
                        return LmNet11;
                    }
                    throw new Exception("Can't Create LdapManager");
                }
                catch (Exception)
                {
                    IsError = true;
                }
                if (IsError)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        System.Threading.Thread.Sleep(1000);
                        try
                        {
                            TorlaNorLDAPManager Ld = TorlaNorLDAPManager.Instance;
                            if (Ld != null)
                            {
                                Ld.GetHashCode();
                                return Ld;
                            }
                            Ld = TorlaNorLDAPManager.Instance;
                            if (Ld != null)
                            {
                                Ld.GetHashCode();
                                return Ld;
                            }
                        }
                        catch (System.Runtime.Remoting.RemotingException)
                        {
                        }
                    }
                }
                return null;

            }
        }

        /// <summary>
        /// The service's manager, reached over IPC through its wrapper; the caller's process has
        /// registered the client channel (InitalMailCofig is given a remoted config manager). Same
        /// retries as LDAPManager.
        /// </summary>
        private TorlaNorLDAPManager LDAPManagerRemoting
        {
            get
            {
                // Up to four attempts, each connecting to the IPC wrapper and asking it for the
                // singleton, with a one-second sleep after each failed one, so it gives null after
                // about 4 seconds. Only RemotingException is caught; other failures propagate.
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        TorlaNorLDAPManagerWrapper wrapper = (TorlaNorLDAPManagerWrapper)Activator.GetObject(
                            typeof(TorlaNorLDAPManagerWrapper), "ipc://torlanor_server/TorlaNorLDAPManagerWrapper");
                        TorlaNorLDAPManager Ld = wrapper.GetSingletonLDAPManager();
                        if (Ld != null)
                        {
                            Ld.GetHashCode();
                            return Ld;
                        }
                    }
                    catch (System.Runtime.Remoting.RemotingException)
                    {
                    }
                    System.Threading.Thread.Sleep(1000);
                }
                return null;
            }
        }

        #endregion New Method

        #region  In Module TorlaNorImportAddressBook
        
        /// <summary>
        /// Splits on runs of whitespace. One word sets only first, two set first and last, and more
        /// put the inner words, joined with spaces, into middle: "A B C D" gives first "A", middle
        /// "B C", last "D". A leading space adds an empty part, so " A B" gives first "", middle
        /// "A", last "B"; unset parts stay null.
        /// </summary>
        private void GetNamesData(string fullname, out string first, out string middle, out string last)
        {
            first = null;
            middle = null;
            last = null;
            string[] names = System.Text.RegularExpressions.Regex.Split(fullname, @"\s+");

            if (null == names)
                return;
            if (names.Length < 1)
                return;

            first = names[0];

            if (names.Length == 2)
            {
                last = names[1];
                return;
            }

            if (names.Length > 2)
            {
                for (int i = 1; i < names.Length - 1; i++)
                {
                    if (i > 1)
                    {
                        middle += " " + names[i];
                    }
                    else
                    {
                        middle = names[i];
                    }
                }
                last = names[names.Length - 1];
            }
        }

        /// <summary>
        /// Only assembles a TorlaNorContact from the given parts and stores nothing; it returns the
        /// new contact unless the constructor or a setter throws, and that exception is rethrown.
        /// </summary>
        private TorlaNorContact AddContact(TorlaNorPersonalInfoContact pinfo, TorlaNorHomeInfo hinfo,
          TorlaNorBusinessInfo binfo, List<string> lstCategory)
        {
            TorlaNorContact contact = null;
            try
            {
                contact = new TorlaNorContact();
                contact.Categories = lstCategory;
                contact.PersonalInfo = pinfo;
                contact.HomeInfo = hinfo;
                contact.BusinessInfo = binfo;
                return contact;
            }
            catch (Exception ex)
            {
                contact = null;
                throw ex;
            }
        }

        /// <summary>
        /// Runs ValidateConfigManager first, so it is also what starts the storage engine. It
        /// returns null for an empty name, a missing config manager, a lookup that throws, or a
        /// domain that isn't a TorlaNorDomainXML.
        /// </summary>
        private TorlaNorDomainXML GetDomain(string name)
        {
            Trace.WriteLine("Inside Getdomain");
            ValidateConfigManager();
            if (null == configManager || string.IsNullOrEmpty(name))
                return null;
            try
            {
                return this.configManager.GetDomain(name) as TorlaNorDomainXML;
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Loads the config singleton on first use and starts its storage engine. Any failure
        /// clears configManager and marks storage as uninitialised, and the caller then reports
        /// "Storage Engine".
        /// </summary>
        private void ValidateConfigManager()
        {
            try
            {
                if (null == configManager)
                {
                    Trace.WriteLine("Config Manager is null ");
                    configManager = TorlaNorConfigManager.Instance;
                    // The engine is started only when the manager is loaded here; a manager given
                    // through InitalMailCofig is used as it is.
                    configManager.InitStorageEngine();
                    if (null != configManager)
                    {
                        int domainCount = configManager.NoOfDomains;
                        Trace.WriteLine("Number of Domain is " + domainCount.ToString());
                    }
                }
                else
                {
                    Trace.WriteLine("TorlaNorConfigManager has assigned ");
                }
            }
            catch (Exception ex)
            {
                InitialStorage = false;
                configManager = null;
                Trace.WriteLine("Error is in ValidConfigManager " + ex);
            }
        }

        /// <summary>
        /// Builds the list's members. A member with a UID is read from objFolder and passed to
        /// AddMember; the "as" cast gives null if that item isn't a TorlaNorContact. Any other
        /// member gets a new contact with just a name and an email, stored in objFolder, recorded
        /// in objDic, added to the list and queued for LDAP. Any failure is rethrown so ImportGroup
        /// logs the line, and contacts already stored stay.
        /// </summary>
        private TorlaNorDistList AddDistributionList(string distname, List<WebMail_ContactObjectList> ls, TorlaNorDomainXML objDomain,
      ITorlaNorFolder objFolder, ref Dictionary<EmailNameKey, string> objDic)
        {
            TorlaNorDistList LstDistList = null;

            try
            {
                LstDistList = new TorlaNorDistList();
                LstDistList.Name = distname;
                for (int i = 0; i < ls.Count; i++)
                {
                    if (!String.IsNullOrEmpty(ls[i].UID))
                    {
                        TorlaNorContact mgroup = objFolder.GetItem(ls[i].UID) as TorlaNorContact;
                        LstDistList.AddMember(mgroup);
                    }
                    else
                    {
                        List<string> lsEmail = new List<string>();
                        if (!string.IsNullOrEmpty(ls[i].Email))
                        {
                            lsEmail.Add(ls[i].Email);
                        }
                        string name = ls[i].Name;
                        string first = null;
                        string middle = null;
                        string last = null;
                        GetNamesData(name, out first, out middle, out last);
                        TorlaNorPersonName PersonName = new TorlaNorPersonName();
                        PersonName.NameFull = name;
                        // Unlike ImportUser, missing name parts are stored as null, and present
                        // parts are trimmed.
                        PersonName.NameFirst = string.IsNullOrEmpty(first) ? null : first.Trim();
                        PersonName.NameMiddle = string.IsNullOrEmpty(middle) ? null : middle.Trim();
                        PersonName.NameLast = string.IsNullOrEmpty(last) ? null : last.Trim();
                        TorlaNorPersonalInfoContact PersonInfo = new TorlaNorPersonalInfoContact();
                        PersonInfo.Name = PersonName;
                        PersonInfo.Emails = lsEmail;
                        TorlaNorHomeInfo hm = new TorlaNorHomeInfo();
                        TorlaNorPhysicalAddress adHome = new TorlaNorPhysicalAddress();
                        hm.Address = adHome;
                        TorlaNorBusinessInfo binf = new TorlaNorBusinessInfo();
                        TorlaNorPhysicalAddress adwork = new TorlaNorPhysicalAddress();
                        binf.Address = adwork;
                        List<String> LsCateGory = new List<string>();
                        TorlaNorContactBase AddedContact = AddContact(PersonInfo, hm, binf, LsCateGory);
                        if (AddedContact != null)
                        {
                            string itemID = objFolder.AddItem(AddedContact);
                            if (!string.IsNullOrEmpty(itemID))
                            {
                                // The member added to the list is the item read back by its new
                                // id, not the object built above.
                                AddedContact = objFolder.GetItem(itemID) as TorlaNorContactBase;
                                EmailNameKey Key = new EmailNameKey();
                                Key.Name = name.Trim();
                                Key.Email = ls[i].Email.Trim();
                                Key.Path = objFolder.Name.Trim();

                                // Dictionary.Add throws on an existing key, so two new members
                                // with the same name and email on one line fail that line after
                                // the first contact has been stored.
                                objDic.Add(Key, itemID);
                                LstDistList.AddMember(AddedContact);
                                AddContactToLDAP(objFolder, objDomain, AddedContact as TorlaNorContact);

                            }
                            else
                            {
                                throw new Exception("Failed to add contact : " + ls[i].Name);
                            }
                        }
                        else
                        {

                            throw new Exception("Failed to add contact : " + ls[i].Name);
                        }
                    }

                }
                return LstDistList;
            }
            catch (Exception ex)
            {
                LstDistList = null;
                throw ex;
            }
        }

        #endregion

        #region Method Used in ImportAddressBook
        /// <summary>
        /// Thin wrapper around GetDomain that also turns any exception into null.
        /// </summary>
        public TorlaNorDomainXML IsExistDomain(string DomainName)
        {
            try
            {
                Trace.WriteLine("Inside in Exist Domain");
                TorlaNorDomainXML DomainXmlObj = GetDomain(DomainName);
                if (DomainXmlObj == null)
                {
                    return null;
                }
                return DomainXmlObj;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks a folder up by full path without creating it; it returns null when the folder is
        /// missing or the lookup throws.
        /// </summary>
        public ITorlaNorFolder IsExistFolder(string FolderPath, TorlaNorDomainXML DomainXmlObj)
        {
            try
            {
                ITorlaNorFolder SelectedFolder = DomainXmlObj.GetFolder<TorlaNorContactBase>(FolderPath);
                if (SelectedFolder == null)
                {
                    Trace.WriteLine(FolderPath + " Folder is null ");
                    return null;
                }
                else
                {
                    Trace.WriteLine(SelectedFolder.Name + " Folder is OK ");
                    return SelectedFolder;
                }
            }
            catch (Exception)
            {
                Trace.WriteLine(FolderPath + " Folder is null exception");
                //Folder Mighty Not Exist
                return null;
            }
        }
        #endregion

        #region Node 

        /// <summary>
        /// Splits at the last '/': the part before it is the folder path and the part after it is
        /// the domain name. "A/B/dom" gives "A/B" and "dom", and "A/" gives "A" with an empty
        /// domain. Empty input, input without a slash, or null (whose exception is caught) leaves
        /// both empty.
        /// </summary>
        private void AnalyseFolderPathAndDomainName(string Analyzed, out string FullPath, out string DomainName)
        {
            FullPath = "";
            DomainName = "";
            try
            {
                char DL = '/';
                string FullStringPath = Analyzed;
                if (Analyzed == "")
                {
                    FullPath = "";
                    DomainName = "";
                }
                else
                {
                    int i = Analyzed.LastIndexOf(DL);
                    if (i < 0)
                    {
                        FullPath = "";
                        DomainName = "";
                    }
                    else
                    {
                        FullPath = FullStringPath.Substring(0, i);
                        DomainName = FullStringPath.Substring(i + 1, FullStringPath.Length - i - 1);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
        #region GetlistError

        private string GetListError()
        {
            StringBuilder _str = new StringBuilder();
            for (int i = 0; i < LsError.Count; i++)
            {
                string s = LsError[i].Line + "-" + LsError[i].KeyName + "-" + LsError[i].Reason + "\r\n";
                _str.Append(s);
            }
            return _str.ToString();
        }



        #endregion
        #region ResetError

        /// <summary>
        /// Called once per ImportAddressBookWeb call, before any work.
        /// </summary>
        private void ResetError()
        {
            LsError.Clear();

        }

        #endregion

        #region SysCreateFolder
        /// <summary>
        /// Builds the path from the last segment back to the first, so "x/y" is looked up as "y"
        /// and then "y/x". Every shorter prefix must already exist or the result is null, and only
        /// the full path is created when missing. Each folder reached is queued for LDAP, and any
        /// empty segment, including an empty FolderPath, returns null.
        /// </summary>
        private ITorlaNorFolder SysCreateFolder(string FolderPath, TorlaNorDomainXML obj)
        {
            string[] FolderSplit = FolderPath.Split('/');
            string TempFolderPath = string.Empty;
            for (int n = FolderSplit.Length - 1; n >= 0; n--)
            {
                if (FolderSplit[n] == "")
                {
                    return null;
                }
                if (n == FolderSplit.Length - 1)
                {
                    
                    TempFolderPath += FolderSplit[n];
                }
                else
                {
                    TempFolderPath = TempFolderPath + "/" + FolderSplit[n];
                }
                if (n == 0)
                {
                    ITorlaNorFolder ObjFolder = obj.GetFolder<TorlaNorContactBase>(TempFolderPath.Trim());
                    if (ObjFolder == null)
                    {
                        // If AddFolder returns null, that null is queued for LDAP and returned,
                        // and the caller then reports the folder as not existing.
                        ITorlaNorFolder AddFolder = obj.AddFolder<TorlaNorContactBase>(TempFolderPath.Trim());
                        AddFolderToLDAP(AddFolder, obj);
                        return AddFolder;
                    }
                    else
                    {
                        AddFolderToLDAP(ObjFolder, obj);
                        return ObjFolder;
                    }
                }
                else
                {
                    ITorlaNorFolder ObjFolder = obj.GetFolder<TorlaNorContactBase>(TempFolderPath.Trim());
                    if (ObjFolder == null)
                    {
                        return null;
                    }
                    else
                    {
                        AddFolderToLDAP(ObjFolder, obj);
                    }
                }
            }
            return null;
        }
        #endregion
        #region GetError Data
        /// <summary>
        /// Returns the live list itself; the next ImportAddressBookWeb call on this instance clears
        /// it through ResetError.
        /// </summary>
        public List<DetailError> GetErrorObj()
        {
            return LsError;
        }

        #endregion
        #region Delegate
        /// <summary>
        /// Progress callback type; it receives the importers' percentages only through
        /// ExecutePerCentage.
        /// </summary>
        public delegate void WriteStatusDelegate(double percentage);
        #endregion
    }

}
