/*
 * Static helpers for the webmail contact pages. They create, rename and delete contact folders on
 * a user account, and build contact objects from form parts or from mapped CSV columns. They queue
 * LDAP publishing, editing and deletion on new threads. They also gather contacts, distribution
 * lists, domain users and aliases into display lists. Folder searches go through FindItem, whose
 * result strings are split on ':', ',' and '<'; the same parsing feeds the address lists, the
 * distribution-list expansion and the known-address check. Most methods swallow exceptions and
 * return an empty list, false or nothing, so callers see failure only as missing data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Threading;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using Telerik.Web.UI;

/// <summary>
/// No instance state is kept. The string fields below are public, static and not readonly, so any
/// assignment to one changes it for every caller in the application domain.
/// </summary>
public class WebMail_Common_Contact
{
    /// <summary>
    /// Captions for the export choices, kept as run-time fields rather than constants.
    /// </summary>
    public static string exportTorlanor = "Export to CSV file(TorlaNor!)";
    public static string exportOutlook = "Export to CSV file(Outlook)";
    public static string exportOutlookExpress = "Export to CSV file(Outlook Express, Windows Mail, Gmail and others)";
    public static string exportIncrediMail = "Export to CSV file(IncrediMail)";
    public static string exportThunderbird = "Export to CSV file(Thunderbird)";
    public static string exportVCARD = "Export to selected contacts to VCARD (.vcf)";

    /// <summary>
    /// Captions for the import choices; the second one covers every CSV layout that the column
    /// mapping in CreateMailContact is fed from.
    /// </summary>
    public static string importTorlanor = "Import from CSV file(TorlaNor!)";
    public static string importOutlook = "Import from CSV file(TorlaNor!, Outlook, Outlook Express, Windows Mail, IncrediMail, Thunderbird, Gmail and Yahoo! Mail)";
    public static string importVCARD = "Import a VCARD file (.vcf)";

    /// <summary>
    /// Key strings whose values equal their own field names.
    /// </summary>
    public static string DomainList = "DomainList";
    public static string UserList = "UserList";
    public static string AliasList = "AliasList";
    public static string GlobalAddressBook = "GlobalAddressBook";
    public static string Group = "Group";
    public static string DomainAddressBook = "DomainAddressBook";
    public static string DomainFolder = "DomainFolder";
   	public static string PersonalContactFolder = "PersonalContactFolder";
      
    /// <summary>
    /// Creates a contact folder and returns its path through strNewFolder. The base name is "New
    /// Contact list". If that is taken, it tries "New Contact list (2)", "(3)" and so on until
    /// GetFolder returns null. For example, with parent "Work" where "Work/New Contact list" and
    /// "Work/New Contact list (2)" exist, the result is "Work/New Contact list (3)". It returns
    /// false only when the store's AddFolder returns null.
    /// </summary>
    public static bool AddFolder(TorlaNorUser objAccount, string strParentName, out string strNewFolder)
    {
        strNewFolder = "New Contact list";

        // "Contacts" stands for the root: its children get bare names, while any other parent is
        // prefixed with a '/' separator.
        if (strParentName != "Contacts")
        {
            strNewFolder = strParentName + "/" + strNewFolder;
        }
        ITorlaNorFolder test1 = objAccount.GetFolder<TorlaNorContactBase>(strNewFolder);
        if (test1 != null)
        {
            // Probing runs up to 99999. If every candidate exists, the last name tried is still
            // passed to AddFolder below.
            for (int i = 2; i < 100000; i++)
            {
                strNewFolder = String.Format("New Contact list ({0})", i);

                if (strParentName != "Contacts")
                {
                    strNewFolder = strParentName + "/" + strNewFolder;
                }
                test1 = objAccount.GetFolder<TorlaNorContactBase>(strNewFolder);
                if (test1 == null)
                {
                    break;
                }
            }
        }
        ITorlaNorFolder test = objAccount.AddFolder<TorlaNorContactBase>(strNewFolder);
        if (test == null)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Renames only the last path segment. The part of oldFolderPath up to and including its final
    /// '/' is kept, and newFolderName is appended to it. For example, "Work/Clients" with
    /// "Partners" becomes "Work/Partners", and a top-level "Clients" becomes "Partners". A null
    /// account, an empty path or an empty name, or any exception, returns false with
    /// strEditedFolder left as "".
    /// </summary>
    public static bool RenameFolder(TorlaNorUser objAccount, string oldFolderPath, string newFolderName, out string strEditedFolder)
    {
        strEditedFolder = "";

        if (objAccount == null || String.IsNullOrEmpty(oldFolderPath) || String.IsNullOrEmpty(newFolderName))
        {
            return false;
        }

        try
        {
            string newFolderPath = newFolderName;

            int i = oldFolderPath.LastIndexOf('/');
            if (i >= 0)
            {
                newFolderPath = oldFolderPath.Substring(0, i + 1) + newFolderName;
            }

            // The comparison ignores case. A rename that only changes letter case is reported as
            // done without calling the store, and strEditedFolder keeps the old spelling.
            if (oldFolderPath.Equals(newFolderPath, StringComparison.OrdinalIgnoreCase))
            {
                strEditedFolder = oldFolderPath;
                return true;
            }

            if (objAccount.RenameFolder<TorlaNorContactBase>(oldFolderPath, newFolderPath))
            {
                strEditedFolder = newFolderPath;
                return true;
            }
        }
        catch (Exception)
        {
        }

        return false;
    }

    /// <summary>
    /// Returns the store's own result. An empty path is rejected before objAccount is touched.
    /// </summary>
    public static bool DeleteFolder(TorlaNorUser objAccount, string folderPath)
    {
        if (String.IsNullOrEmpty(folderPath))
        {
            return false;
        }

        return objAccount.DeleteFolder<TorlaNorContactBase>(folderPath);
    }

    /// <summary>
    /// Adds a tree node and creates the matching folder. The free-name search checks top-level
    /// names only, with no parent prefix, and the folder is created at top level under that name.
    /// When curNode has a parent, the node is placed under that parent, beside curNode; otherwise
    /// it goes under curNode itself. Any exception is swallowed, so the caller gets no signal.
    /// </summary>
    public static void NewTreeFolder(TorlaNorUser objAccount, RadTreeNode curNode)
    {
        try
        {
            string NewFolderName = "New Contact list";
            ITorlaNorFolder curFolder;
            curFolder = objAccount.GetFolder<TorlaNorContactBase>(NewFolderName);
            if (curFolder != null)
            {
                for (int i = 2; i < 100000; i++)
                {
                    NewFolderName = "New Contact list (" + i + ")";
                    curFolder = objAccount.GetFolder<TorlaNorContactBase>(NewFolderName);
                    if (curFolder == null)
                    {
                        // Pushing i to the bound ends the loop after this pass, keeping the first
                        // free name.
                        i = 100000;
                    }
                }
            }
            String NewFolder;
            if (curNode.ParentNode == null)
            {
                NewFolder = String.Format(NewFolderName, curNode.Nodes.Count + 1);
            }
            else
            {
                NewFolder = String.Format(NewFolderName, curNode.ParentNode.Nodes.Count);
                // From here on curNode is the node that receives the child and gets expanded.
                curNode = curNode.ParentNode;
            }
            RadTreeNode child = new RadTreeNode(NewFolder);
            child.SkinID = WebMail_CommonFunctions.GetSkinID("Contacts");

            // This is the same menu GenerateTreeViewContact gives non-permanent folders, so a new
            // folder offers the same actions as other user folders.
            child.ContextMenuID = "RadTreeViewContextMenuContact2";
            curNode.Nodes.Add(child);
            curNode.Expanded = true;
            // The folder is created after the node is added. If AddFolder throws, the node stays
            // in the tree, because the catch does not remove it.
            objAccount.AddFolder<TorlaNorContactBase>(NewFolderName);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Looks the folder up by node value (its path) and deletes it only when it is not permanent. A
    /// lookup returning null throws here.
    /// </summary>
    public static void DeleteTreeFolder(TorlaNorUser objAccount, RadTreeNode curNode)
    {
        ITorlaNorFolder curFolder = objAccount.GetFolder<TorlaNorContactBase>(curNode.Value);
        if (!curFolder.IsPermanent)
        {
            objAccount.DeleteFolder<TorlaNorContactBase>(curNode.Value);
        }
    }

    /// <summary>
    /// Appends one item per /countries/country node of the country XML resource: the node text is
    /// the label and its value attribute is the value. It selects the item whose value equals
    /// strDropDownCountry with a case-sensitive match. Items are added, not replaced, so a second
    /// call duplicates the list. A node without a value attribute throws out of this method.
    /// </summary>
    public static void LoadCountry(RadComboBox dropDown, string strDropDownCountry)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(Resources.Translation.country);
        XmlNodeList xmlNodes = xmlDoc.SelectNodes("/countries/country");

        bool countrySelected = false;

        foreach (XmlNode node in xmlNodes)
        {
            RadComboBoxItem dropDownItem = new RadComboBoxItem();
            dropDownItem.Text = node.InnerText;
            dropDownItem.Value = node.Attributes["value"].Value;
            if (node.Attributes["value"].Value == strDropDownCountry)
            {
                dropDownItem.Selected = true;
                countrySelected = true;
            }
            dropDown.Items.Add(dropDownItem);
        }
        // When nothing matched, the given string is appended as an extra selected item, so a
        // stored value missing from the list still shows. A null or empty input also takes this
        // path.
        if (!countrySelected)
        {
            RadComboBoxItem dropDownItem = new RadComboBoxItem();
            dropDownItem.Text = strDropDownCountry;
            dropDownItem.Value = strDropDownCountry;
            dropDownItem.Selected = true;
            dropDown.Items.Add(dropDownItem);
        }
    }

    /// <summary>
    /// Adds one pre-checked item per category. Only Value is set, so each item displays its value
    /// as its text.
    /// </summary>
    public static void displayCategories(List<string> objCategory, CheckBoxList CheckBoxListCategory)
    {
        for (int count = 0; count < objCategory.Count; count++)
        {
            ListItem category = new ListItem();
            category.Value = objCategory[count].ToString();
            category.Selected = true;

            CheckBoxListCategory.Items.Add(category);
        }
    }

    /// <summary>
    /// Uses ordinal, case-sensitive string equality, so addresses that differ only in letter case
    /// count as different. A null list throws.
    /// </summary>
    public static bool isEmailExist(List<string> lstEmail, string newEmail)
    {
        for (int count = 0; count < lstEmail.Count; count++)
        {

            if (lstEmail[count] == newEmail)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Assembles a new contact from the given parts and returns it. Nothing here saves it to a
    /// folder; the caller must do that.
    /// </summary>
    public static TorlaNorContact AddContact(TorlaNorPersonalInfoContact pinfo,
        TorlaNorHomeInfo hinfo, TorlaNorBusinessInfo binfo,
        List<string> lstCategory)
    {
        TorlaNorContact addContact = null;
        try
        {
            addContact = new TorlaNorContact();
            addContact.Categories = lstCategory;
            addContact.PersonalInfo = pinfo;
            addContact.HomeInfo = hinfo;
            addContact.BusinessInfo = binfo;

            return addContact;
        }
        catch (Exception ex)
        {
            addContact = null;
            throw ex;
        }
    }

    // for add new contact in LDAP

    #region AddContactToLDAP
    public static void AddContactToLDAP(TorlaNorUser user, TorlaNorContact contact, bool publish)
    {
        try
        {
            if (!publish)
            {
                return;
            }

            // The manager is read on the calling thread before the thread starts. The delegate
            // then captures lm, user and contact, so changes made to those objects after this call
            // can still affect what is sent.
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            ThreadStart th = new ThreadStart(delegate()
            {
                try
                {
                    lm.AddContact(user, contact);
                }
                catch (Exception)
                {
                }
            });
            Thread tr = new Thread(th);
            tr.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Publishes each item in turn on one background thread. An item that is not a TorlaNorContact
    /// is passed on as null, and a failure on one item does not stop the rest.
    /// </summary>
    public static void AddContactToLDAP(TorlaNorUser user, List<ITorlaNorFolderItem> ls, bool publish)
    {
        try
        {
            if (!publish)
            {
                return;
            }
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            ThreadStart th = new ThreadStart(
                delegate()
                {
                    // The list is read on the new thread while it runs, so changes the caller
                    // makes to ls after this returns can race with the loop.
                    for (int i = 0; i < ls.Count; i++)
                    {
                        try
                        {
                            lm.AddContact(user, ls[i] as TorlaNorContact);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            );
            Thread tr = new Thread(th);
            tr.Start();
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region "Edit Contact"

    /// <summary>
    /// Swaps categories and the three info parts on an existing contact in memory and returns true;
    /// nothing is saved here. A null contact throws with the translated not-found message. On any
    /// exception, the catch restores the values saved at the start and rethrows. Categories are
    /// restored only if they were non-null beforehand.
    /// </summary>
    public static bool EditContact(TorlaNorContactBase contact,
        TorlaNorPersonalInfoContact pinfo, TorlaNorHomeInfo hinfo, TorlaNorBusinessInfo binfo, List<string> lstCategory)
    {
        TorlaNorPersonalInfoContact savedPInfo = null;
        TorlaNorHomeInfo savedHInfo = null;
        TorlaNorBusinessInfo savedBInfo = null;
        List<string> lstSavedCategory = null;

        try
        {
            if (contact == null)
            {
                throw new Exception(Resources.Translation.ExceptionContactNotFound);
            }

            if (contact.Categories != null)
            {
                // A copy is taken so that the restore uses the old entries even if the original
                // list object is later changed through another reference.
                lstSavedCategory = new List<string>(contact.Categories);
            }

            savedPInfo = contact.PersonalInfo;
            savedHInfo = contact.HomeInfo;
            savedBInfo = contact.BusinessInfo;

            contact.Categories = lstCategory;
            contact.PersonalInfo = pinfo;
            contact.HomeInfo = hinfo;
            contact.BusinessInfo = binfo;

            return true;
        }
        catch (Exception ex)
        {
            if (contact != null)
            {
                if (lstSavedCategory != null)
                {
                    contact.Categories = lstSavedCategory;
                }
                contact.PersonalInfo = savedPInfo;
                contact.HomeInfo = savedHInfo;
                contact.BusinessInfo = savedBInfo;
            }

            throw ex;
        }

    }

    /// <summary>
    /// Same pattern as AddContactToLDAP, but without a publish flag: it always starts a thread that
    /// calls EditContact and discards any error.
    /// </summary>
    public static void EditContactInLDAP(TorlaNorUser user, TorlaNorContact contact)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            ThreadStart th = new ThreadStart(delegate()
            {
                try
                {
                    lm.EditContact(user, contact);
                }
                catch (Exception)
                {
                }
            });
            Thread tr = new Thread(th);
            tr.Start();
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region "Delete Contact"
    /// <summary>
    /// On a new thread, it removes the contact from LDAP, then handles each entry of
    /// contact.MemberOf. Each entry is loaded from folder as a distribution list, the contact is
    /// removed from its members, and the edited list is sent to LDAP. Each list has its own try, so
    /// a missing item or one that is not a list is skipped and the others go on. If the first LDAP
    /// delete throws, no list is touched.
    /// </summary>
    public static void DeleteContactInLDAP(TorlaNorUser user, TorlaNorContact contact, ITorlaNorFolder folder)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            ThreadStart th = new ThreadStart(delegate()
            {
                try
                {
                    lm.DeleteContact(user, contact);

                    var memberOf = contact.MemberOf;
                    if (memberOf != null)
                    {
                        for (int i = 0; i < memberOf.Count; i++)
                        {
                            try
                            {
                                TorlaNorDistList dl = folder.GetItem(memberOf[i]) as TorlaNorDistList;
                                dl.DeleteMember(contact);
                                lm.EditDistList(user, dl);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            });
            Thread tr = new Thread(th);
            tr.Start();
        }
        catch (Exception)
        {
        }
    }
    #endregion

    /// <summary>
    /// Builds an unsaved contact from one parsed CSV row. lstMapIndex maps a fixed slot to a column
    /// of lstData. The slots are: 0 first, 1 last, 2 middle, 3 full name, 4 display-as, 5 title, 6
    /// suffix. Slots 7, 32 and 33 are emails. Slots 8 to 12 are home street, city, postal code,
    /// state and country; 13 home phone, 14 home fax, 15 mobile, 16 home website. Slots 17 to 21
    /// are the business address in the same order. 22 is business website, 23 phone, 24 fax, 25
    /// pager, 26 company, 27 job title, 28 department, 29 office, 30 notes, 31 categories, 34 other
    /// phone and 35 IM.
    /// </summary>
    public static TorlaNorContactBase CreateMailContact(string[] lstData, List<int> lstMapIndex)
    {
        TorlaNorContact addContact = new TorlaNorContact();

        List<string> lstCategory = new List<string>();
        // The categories cell is split on ';' and empty pieces are dropped, so "A;;B;" gives A and
        // B.
        if (GetFromMapIndex(lstData, lstMapIndex, 31) != "")
        {
            string[] categorys = GetFromMapIndex(lstData, lstMapIndex, 31).Split(';');
            
            for (int countC = 0; countC < categorys.Length; countC++)
            {
                if (categorys[countC] != "")
                {
                    lstCategory.Add(categorys[countC]);
                }
            }
        }

        // Up to three addresses, taken in slot order 7, 32, 33. Empty cells are skipped, and
        // duplicates are not removed.
        List<string> lstEmail = new List<string>();

        if (GetFromMapIndex(lstData, lstMapIndex, 7) != "")
        {
            lstEmail.Add(GetFromMapIndex(lstData, lstMapIndex, 7));
        }

        if (GetFromMapIndex(lstData, lstMapIndex, 32) != "")
        {
            lstEmail.Add(GetFromMapIndex(lstData, lstMapIndex, 32));
        }


        if (GetFromMapIndex(lstData, lstMapIndex, 33) != "")
        {
            lstEmail.Add(GetFromMapIndex(lstData, lstMapIndex, 33));
        }


        TorlaNorPersonName name = new TorlaNorPersonName();
        TorlaNorPersonalInfoContact personalInfoContact = new TorlaNorPersonalInfoContact();
        personalInfoContact.Name = name;

        TorlaNorPhysicalAddress homeAddress = new TorlaNorPhysicalAddress();
        TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
        homeInfo.Address = homeAddress;

        TorlaNorBusinessInfo businessInfo = new TorlaNorBusinessInfo();
        TorlaNorPhysicalAddress businessAddress = new TorlaNorPhysicalAddress();
        businessInfo.Address = businessAddress;

        name.NameFull = GetFromMapIndex(lstData, lstMapIndex, 3);
        name.NameFirst = GetFromMapIndex(lstData, lstMapIndex, 0);
        name.NameMiddle = GetFromMapIndex(lstData, lstMapIndex, 2);
        name.NameLast = GetFromMapIndex(lstData, lstMapIndex, 1);
        name.NameSuffix = GetFromMapIndex(lstData, lstMapIndex, 6);
        name.NameTitle = GetFromMapIndex(lstData, lstMapIndex, 5);

        personalInfoContact.IMAddress = GetFromMapIndex(lstData, lstMapIndex, 35);
        personalInfoContact.Mobile = GetFromMapIndex(lstData, lstMapIndex, 15);
        personalInfoContact.OtherPhone = GetFromMapIndex(lstData, lstMapIndex, 34);
        
        personalInfoContact.Notes = GetFromMapIndex(lstData, lstMapIndex, 30);
        personalInfoContact.DisplayAs = GetFromMapIndex(lstData, lstMapIndex, 4);
        personalInfoContact.Name = name;
        personalInfoContact.Emails = lstEmail;

        homeAddress.Street = GetFromMapIndex(lstData, lstMapIndex, 8);
        homeAddress.City = GetFromMapIndex(lstData, lstMapIndex, 9);
        homeAddress.State = GetFromMapIndex(lstData, lstMapIndex, 11);
        homeAddress.PostalCode = GetFromMapIndex(lstData, lstMapIndex, 10);
        homeAddress.Country = GetFromMapIndex(lstData, lstMapIndex, 12);

        homeInfo.Address = homeAddress;
        homeInfo.Phone = GetFromMapIndex(lstData, lstMapIndex, 13);
        homeInfo.Fax = GetFromMapIndex(lstData, lstMapIndex, 14);
        homeInfo.Website = GetFromMapIndex(lstData, lstMapIndex, 16) ;

        businessAddress.Street = GetFromMapIndex(lstData, lstMapIndex, 17);
        businessAddress.City = GetFromMapIndex(lstData, lstMapIndex, 18);
        businessAddress.State = GetFromMapIndex(lstData, lstMapIndex, 20);
        businessAddress.PostalCode = GetFromMapIndex(lstData, lstMapIndex, 19);
        businessAddress.Country = GetFromMapIndex(lstData, lstMapIndex, 21);

        businessInfo.Address = businessAddress;
        businessInfo.JobTitle = GetFromMapIndex(lstData, lstMapIndex, 27);
        businessInfo.Department = GetFromMapIndex(lstData, lstMapIndex, 28);
        businessInfo.Office = GetFromMapIndex(lstData, lstMapIndex, 29);
        businessInfo.Company = GetFromMapIndex(lstData, lstMapIndex, 26);
        businessInfo.Phone = GetFromMapIndex(lstData, lstMapIndex, 23);
        businessInfo.Fax = GetFromMapIndex(lstData, lstMapIndex, 24);
        businessInfo.Pager = GetFromMapIndex(lstData, lstMapIndex, 25);
        businessInfo.Website = GetFromMapIndex(lstData, lstMapIndex, 22);


        // Display-as falls back to the full name, then to getDisplayAs. For example, first "Ann"
        // and last "Lee" give "Lee, Ann".
        if (String.IsNullOrEmpty(personalInfoContact.DisplayAs))
        {
            if (!String.IsNullOrEmpty(personalInfoContact.Name.NameFull))
            {
                personalInfoContact.DisplayAs = personalInfoContact.Name.NameFull;
            }
            else
            {
                personalInfoContact.DisplayAs = getDisplayAs(personalInfoContact.Name.NameFirst, personalInfoContact.Name.NameMiddle, personalInfoContact.Name.NameLast);
            }
        }

        // The full name is filled from display-as, so a row with only a display name still gets a
        // full name to split below.
        if (String.IsNullOrEmpty(personalInfoContact.Name.NameFull) &&
            !String.IsNullOrEmpty(personalInfoContact.DisplayAs))
        {
            personalInfoContact.Name.NameFull = personalInfoContact.DisplayAs;
        }

        // The full name is split into parts only when first, middle and last are all empty, so
        // explicit name columns always win.
        if (String.IsNullOrEmpty(personalInfoContact.Name.NameFirst) &&
            String.IsNullOrEmpty(personalInfoContact.Name.NameMiddle) &&
            String.IsNullOrEmpty(personalInfoContact.Name.NameLast) &&
            !String.IsNullOrEmpty(personalInfoContact.Name.NameFull))
        {
            // Splitting on runs of whitespace. A leading space in the cell yields an empty first
            // token.
            string[] strArr = Regex.Split(personalInfoContact.Name.NameFull, @"\s+");

            // A leading title is recognised only by exact, case-sensitive match against this set.
            // For example, "Dr. Ann Marie Lee" gives title "Dr.", first "Ann", middle "Marie" and
            // last "Lee". "Mr. Smith" gives title and first name only, and a lone "Dr" sets only
            // the title.
            if (strArr[0] == "Mr." || strArr[0] == "Mr" || strArr[0] == "Mrs." || strArr[0] == "Mrs" || strArr[0] == "Miss"
                || strArr[0] == "Ms." || strArr[0] == "Ms" || strArr[0] == "Prof." || strArr[0] == "Prof" || strArr[0] == "Dr." || strArr[0] == "Dr")
            {
                personalInfoContact.Name.NameTitle = strArr[0];
                if (strArr.Length > 1)
                {
                    personalInfoContact.Name.NameFirst = strArr[1];
                    if (strArr.Length == 3)
                    {
                        personalInfoContact.Name.NameLast = strArr[2];
                    }
                    else if (strArr.Length > 3)
                    {
                        // Middle tokens are joined with single spaces, so "Prof. A B C D" gives
                        // first A, middle "B C" and last D.
                        for (int i = 2; i < strArr.Length - 1; i++)
                        {
                            if (i > 2)
                            {
                                personalInfoContact.Name.NameMiddle = personalInfoContact.Name.NameMiddle + " " + strArr[i];
                            }
                            else
                            {
                                personalInfoContact.Name.NameMiddle = strArr[i];
                            }
                        }
                        personalInfoContact.Name.NameLast = strArr[strArr.Length - 1];
                    }
                }
            }
            else
            {
                // Without a title, the first token is the first name and the last token the last
                // name. For example, "A B C D" gives first A, middle "B C" and last D, and a
                // single token sets only the first name.
                personalInfoContact.Name.NameFirst = strArr[0];
                if (strArr.Length == 2)
                {
                    personalInfoContact.Name.NameLast = strArr[1];
                }
                else if (strArr.Length > 2)
                {
                    for (int i = 1; i < strArr.Length - 1; i++)
                    {
                        if (i > 1)
                        {
                            personalInfoContact.Name.NameMiddle = personalInfoContact.Name.NameMiddle + " " + strArr[i];
                        }
                        else
                        {
                            personalInfoContact.Name.NameMiddle = strArr[i];
                        }
                    }
                    personalInfoContact.Name.NameLast = strArr[strArr.Length - 1];
                }
            }
        }

        // Last resort for a nameless row: the first email becomes both full and first name. With
        // no email either, the fixed placeholder text is used, so the contact never has an empty
        // full name.
        if (String.IsNullOrEmpty(personalInfoContact.Name.NameFull))
        {
            if (personalInfoContact.Emails != null && personalInfoContact.Emails.Count > 0)
            {
                personalInfoContact.Name.NameFull = personalInfoContact.Emails[0];
                personalInfoContact.Name.NameFirst = personalInfoContact.Emails[0];
            }
            else
            {
                personalInfoContact.Name.NameFull = "PLEASE ENTER A NAME";
                personalInfoContact.Name.NameFirst = "PLEASE ENTER A NAME";
            }
        }

        addContact.Categories = lstCategory;
        addContact.PersonalInfo = personalInfoContact;
        addContact.HomeInfo = homeInfo;
        addContact.BusinessInfo = businessInfo;

        return addContact;
    }

    /// <summary>
    /// Reads column lsmap[idx] of buff and relies on the catch as its bounds check. It returns ""
    /// when idx is outside lsmap, when the mapped column is outside buff (a negative mapping or a
    /// short row) or when either list is null. A null cell comes back as null, not "".
    /// </summary>
    private static string GetFromMapIndex(string[] buff, List<int> lsmap, int idx)
    {
        try
        {
            return buff[lsmap[idx]];
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// Produces "Last, First Middle", leaving out missing parts. For example, ("Ann", "Marie",
    /// "Lee") gives "Lee, Ann Marie", ("Ann", null, null) gives "Ann", and (null, "Marie", "Lee")
    /// gives "Lee Marie". It returns null when all three are empty.
    /// </summary>
    public static string getDisplayAs(string NameFirst, string NameMiddle, string NameLast)
    {
        string displayas = null;
        if (!String.IsNullOrEmpty(NameLast))
        {
            displayas = NameLast;
        }

        if (!String.IsNullOrEmpty(NameFirst))
        {
            if (String.IsNullOrEmpty(displayas))
            {
                displayas = NameFirst;
            }
            else
            {
                displayas = displayas + ", " + NameFirst + "";
            }
        }

        if (!String.IsNullOrEmpty(NameMiddle))
        {
            if (String.IsNullOrEmpty(displayas))
            {
                displayas = NameMiddle;
            }
            else
            {
                displayas = displayas + " " + NameMiddle + "";
            }
        }

        return displayas;
    }

    /// <summary>
    /// Passes the running text through replaceString once per part, in the order street, postal
    /// code, city, state, country, with the separator given for each part. How a part and its
    /// separator are joined, and what happens to empty parts, is decided by replaceString.
    /// </summary>
    public static string getAddress(string City, string Country,
        string PostalCode, string State, string Street)
    {
        string address = "";
        address = WebMail_CommonFunctions.replaceString(address, Street, "");
        address = WebMail_CommonFunctions.replaceString(address, PostalCode, "\r\n");
        address = WebMail_CommonFunctions.replaceString(address, City, " ");
        address = WebMail_CommonFunctions.replaceString(address, State, " ");
        address = WebMail_CommonFunctions.replaceString(address, Country, "\r\n");
        return address;
    }

    /// <summary>
    /// Makes sure the domain folder and its account subfolder exist under strContactPath. The path
    /// is built by plain concatenation, so strContactPath must already end with a separator. Errors
    /// are swallowed, so the caller cannot tell whether the folders exist afterwards.
    /// </summary>
    public static void checkUserContactFolder(string strContactPath, string domainName, string accountName)
    {
        try
        {
            if (!Directory.Exists(strContactPath + domainName))
            {
                Directory.CreateDirectory(strContactPath + domainName);
            }
            if (!Directory.Exists(strContactPath + domainName + "/" + accountName))
            {
                Directory.CreateDirectory(strContactPath + domainName + "/" + accountName);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Splits "Name &lt;addr&gt;" into [address, name]: "Name &lt;addr&gt;" gives ["addr", "Name
    /// "]. The name keeps its trailing space, which callers trim. Without '&lt;', the whole string
    /// is the address and the name is "". Only the text between the first and second '&lt;' becomes
    /// the address, and a null input throws.
    /// </summary>
    public static string[] getEmailArray(string strEmail)
    {
        string[] model = new string[2];

        if (strEmail.IndexOf("<") < 0)
        {
            model[0] = strEmail;
            model[1] = "";
        }
        else
        {
            string[] sarr = strEmail.Split('<');
            // Every '>' in that piece is removed, not only the closing one.
            model[0] = sarr[1].Replace(">", "");
            model[1] = sarr[0];
        }

        return model;
    }

    /// <summary>
    /// Appends one entry to ls for each FindItem result string that has a '&lt;' and no ','; other
    /// strings are skipped. Each string is split on ':' with empty pieces dropped. Piece 0 becomes
    /// the third constructor argument. Piece 1 goes through getEmailArray to get the address and
    /// the trimmed name, each turned to null when empty. Pieces after the second are ignored. An
    /// exception ends the scan but keeps what was already added.
    /// </summary>
    private static void GetAllContactsFromFolder(ITorlaNorFolder folder, List<WebMail_ContactObjectList> ls, string searchText)
    {
        if (folder == null)
        {
            return;
        }

        try
        {
            // Get information of contacts inside folder
            if (String.IsNullOrEmpty(searchText))
            {
                // FindItem is never given an empty or null string; both become two double-quote
                // characters.
                searchText = "\"\"";
            }
            var sl = folder.FindItem(searchText);
            if (sl == null)
            {
                return;
            }

            for (int i = 0; i < sl.Count; i++)
            {
                string s = sl[i];
                string[] arr = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (arr != null && arr.Length > 1)
                {
                    string name = arr[0];
                    string email = arr[1];

                    if (s.IndexOf(',') < 0 && s.IndexOf('<') >= 0)
                    {
                        string[] uArr = getEmailArray(email);

                        string e = (String.IsNullOrEmpty(uArr[0]) ? null : uArr[0]);
                        string n = (String.IsNullOrEmpty(uArr[1]) ? null : uArr[1].Trim());

                        ls.Add(new WebMail_ContactObjectList(n, e, name));
                    }
                }

            }
        }
        catch
        {
        }

    }

    /// <summary>
    /// Like GetAllContactsFromFolder, but it also keeps strings without '&lt;' or with ',',
    /// treating them as distribution lists. Such entries carry the marker address chosen by isDLAB,
    /// and IsInContactList treats both marker values as known. With no ',': a '&lt;' gives a
    /// contact, otherwise a list named by piece 1. With a ',': if piece 1 has one, the list is
    /// named by piece 1's text before its first ','; otherwise the string is parsed as a contact.
    /// </summary>
    private static void GetAllContactsAndDistListFromFolder(ITorlaNorFolder folder, List<WebMail_ContactObjectList> ls, string searchText, bool isDLAB)
    {
        if (folder == null)
        {
            return;
        }

        try
        {
            // The two marker values are the exact strings IsInContactList checks, so a list picked
            // from these results always passes that check.
            string suffixMail = (isDLAB ? "mail@domain.distribution.list" : "mail@distribution.list");

            // Get information of contacts and dist list inside folder
            if (String.IsNullOrEmpty(searchText))
            {
                searchText = "\"\"";
            }
            var sl = folder.FindItem(searchText);
            if (sl == null)
            {
                return;
            }

            for (int i = 0; i < sl.Count; i++)
            {
                string s = sl[i];
                string[] arr = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (arr != null && arr.Length > 1)
                {
                    string name = arr[0];
                    string email = arr[1];

                    if (s.IndexOf(',') < 0)
                    {
                        if (s.IndexOf('<') >= 0)
                        {
                            string[] uArr = getEmailArray(email);

                            string e = (String.IsNullOrEmpty(uArr[0]) ? null : uArr[0]);
                            string n = (String.IsNullOrEmpty(uArr[1]) ? null : uArr[1].Trim());

                            ls.Add(new WebMail_ContactObjectList(n, e, name));
                        }
                        else
                        {
                            ls.Add(new WebMail_ContactObjectList(email, suffixMail, name,!isDLAB, isDLAB));
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(email) && email.IndexOf(',') >= 0)
                        {
                            // For example, a string "x:Team,m1" has piece 1 "Team,m1", which gives
                            // a list entry named "Team".
                            string[] memarr = email.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            if (memarr != null && memarr.Length > 0)
                            {
                                string e = memarr[0];
                                ls.Add(new WebMail_ContactObjectList(e, suffixMail, name, !isDLAB, isDLAB));
                            }
                        }
                        else
                        {
                            string[] uArr = getEmailArray(email);

                            string e = (String.IsNullOrEmpty(uArr[0]) ? null : uArr[0]);
                            string n = (String.IsNullOrEmpty(uArr[1]) ? null : uArr[1].Trim());

                            ls.Add(new WebMail_ContactObjectList(n, e, name));
                        }
                    }
                }
            }
        }
        catch
        {
        }

    }

    /// <summary>
    /// Returns only contacts, not lists, from a domain-level folder. It returns an empty list on
    /// null or empty input, on a missing folder or on any error.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllContactsFromFolder(TorlaNorDomainXML obj, string selectedFolder)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (obj == null || String.IsNullOrEmpty(selectedFolder))
        {
            return ls;
        }

        try
        {
            // Get information of contacts inside folder
            ITorlaNorFolder folder = obj.GetFolder<TorlaNorContactBase>(selectedFolder);
            GetAllContactsFromFolder(folder, ls, "");
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Lists users first, then internally visible aliases. The private helpers catch their own
    /// errors, so a failure in one part still returns what the other part found.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllUsersAndAliasesFromDomain(string domain)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (String.IsNullOrEmpty(domain))
        {
            return ls;
        }

        try
        {
            // Get users of domain
            TorlaNorDomainXML objDomain = WebAdmin_DomainXML.GetDomain(domain);
            if (objDomain == null)
            {
                return ls;
            }

            ls = GetAllUsersFromDomain(objDomain);

            var ls2 = GetAllAliasesFromDomain(objDomain);
            if (ls2 != null && ls2.Count > 0)
            {
                ls.AddRange(ls2);
            }
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Looks the domain up by name and delegates to the private overload. It returns an empty list
    /// when the domain is missing.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllUsersFromDomain(string domain)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (String.IsNullOrEmpty(domain))
        {
            return ls;
        }

        try
        {
            // Get users of domain
            TorlaNorDomainXML objDomain = WebAdmin_DomainXML.GetDomain(domain);
            if (objDomain == null)
            {
                return ls;
            }

            ls = GetAllUsersFromDomain(objDomain);
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Lists every account as a display name plus "account@domain". The name is FullName, or
    /// AccountName when FullName is null or only whitespace; for example, account A in domain D
    /// gives name A and address A@D. Accounts with an empty AccountName are skipped. Department is
    /// copied when BusinessInfo is present.
    /// </summary>
    private static List<WebMail_ContactObjectList> GetAllUsersFromDomain(TorlaNorDomainXML objDomain)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (objDomain == null)
        {
            return ls;
        }

        try
        {
            // Get users of domain
            var users = objDomain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
            if (users != null && users.Count > 0)
            {
                for (int i = 0; i < users.Count; i++)
                {
                    string uName = users[i].FullName;
                    if (uName == null)
                    {
                        uName = users[i].AccountName;
                    }
                    else if (uName.Trim().Length == 0)
                    {
                        uName = users[i].AccountName;
                    }

                    string uEmail = String.Format("{0}@{1}", users[i].AccountName, objDomain.DomainName);
                    WebMail_ContactObjectList m = null;
                    if (String.IsNullOrEmpty(uName) && !String.IsNullOrEmpty(users[i].AccountName))
                    {
                        m = new WebMail_ContactObjectList(uEmail, uEmail);
                        m.Department = (users[i].BusinessInfo == null ? null : users[i].BusinessInfo.Department);
                        ls.Add(m);
                    }
                    else if (!String.IsNullOrEmpty(uName) && !String.IsNullOrEmpty(users[i].AccountName))
                    {
                        m = new WebMail_ContactObjectList(uName, uEmail);
                        m.Department = (users[i].BusinessInfo == null ? null : users[i].BusinessInfo.Department);
                        ls.Add(m);
                    }
                }
            }
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Looks the domain up by name and delegates to the private overload. It returns an empty list
    /// when the domain is missing.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllAliasesFromDomain(string domain)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (String.IsNullOrEmpty(domain))
        {
            return ls;
        }

        try
        {
            // Get all aliases in domain and alias [all internal in domain] is shown
            TorlaNorDomainXML objDomain = WebAdmin_DomainXML.GetDomain(domain);
            if (objDomain == null)
            {
                return ls;
            }

            ls = GetAllAliasesFromDomain(objDomain);
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Lists only aliases that are VisibleInternally and have a non-empty name, as the name plus
    /// "alias@domain". The third constructor argument is null, and the flags are false and true.
    /// </summary>
    private static List<WebMail_ContactObjectList> GetAllAliasesFromDomain(TorlaNorDomainXML objDomain)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (objDomain == null)
        {
            return ls;
        }

        try
        {
            // Get all aliases in domain and alias [all internal in domain] is shown
            var aliases = objDomain.GetAlias(TorlaNorDomainBase.GetAliasBy.AliasName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
            if (aliases != null && aliases.Count > 0)
            {
                for (int i = 0; i < aliases.Count; i++)
                {
                    // If configured to publish in Global address list
                    if (aliases[i].VisibleInternally)
                    {
                        string alias = aliases[i].AliasName;
                        string aliasemail = String.Format("{0}@{1}", aliases[i].AliasName, objDomain.DomainName);

                        if (!String.IsNullOrEmpty(alias))
                        {
                            ls.Add(new WebMail_ContactObjectList(alias, aliasemail, null, false, true));
                        }
                    }
                }
            }
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Lists the group's users first, then its internally visible aliases. It returns an empty list
    /// when the domain or the group is not found.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllUsersAndAliasesFromGroup(string domain, string groupName)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (String.IsNullOrEmpty(domain) || String.IsNullOrEmpty(groupName))
        {
            return ls;
        }

        try
        {
            // Get users of group
            TorlaNorDomainXML objDomain = WebAdmin_DomainXML.GetDomain(domain);
            if (objDomain == null)
            {
                return ls;
            }

            TorlaNorGroupHierarchy objGroup = objDomain.GetGroupHierarchy(groupName);
            if (objGroup == null)
            {
                return ls;
            }

            ls = GetAllUsersFromGroup(objGroup);
            var ls2 = GetAllAliasesFromGroup(objGroup);

            if (ls2 != null && ls2.Count > 0)
            {
                ls.AddRange(ls2);
            }
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Same naming and skipping rules as the domain version. The address uses the domain the group
    /// belongs to.
    /// </summary>
    private static List<WebMail_ContactObjectList> GetAllUsersFromGroup(TorlaNorGroupHierarchy objGroup)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (objGroup == null)
        {
            return ls;
        }

        try
        {
            // Get users of group
            var users = objGroup.GetUsers();
            if (users != null & users.Count > 0)
            {
                for (int i = 0; i < users.Count; i++)
                {
                    string uName = users[i].FullName;
                    if (uName == null)
                    {
                        uName = users[i].AccountName;
                    }
                    else if (uName.Trim().Length == 0)
                    {
                        uName = users[i].AccountName;
                    }

                    string uEmail = String.Format("{0}@{1}", users[i].AccountName, objGroup.Domain.DomainName);
                    WebMail_ContactObjectList m = null;
                    if (String.IsNullOrEmpty(uName) && !String.IsNullOrEmpty(users[i].AccountName))
                    {
                        m = new WebMail_ContactObjectList(uEmail, uEmail);
                        m.Department = (users[i].BusinessInfo == null ? null : users[i].BusinessInfo.Department);
                        ls.Add(m);
                    }
                    else if (!String.IsNullOrEmpty(uName) && !String.IsNullOrEmpty(users[i].AccountName))
                    {
                        m = new WebMail_ContactObjectList(uName, uEmail);
                        m.Department = (users[i].BusinessInfo == null ? null : users[i].BusinessInfo.Department);
                        ls.Add(m);
                    }
                }
            }
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Same filter as the domain alias list: only aliases that are VisibleInternally and have a
    /// non-empty name are listed.
    /// </summary>
    private static List<WebMail_ContactObjectList> GetAllAliasesFromGroup(TorlaNorGroupHierarchy objGroup)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (objGroup == null)
        {
            return ls;
        }

        try
        {
            // Get all aliases in group and alias [all internal in group] is shown
            var aliases = objGroup.GetAliases();
            if (aliases != null && aliases.Count > 0)
            {
                for (int i = 0; i < aliases.Count; i++)
                {
                    // If configured to publish in Global address list
                    if (aliases[i].VisibleInternally)
                    {
                        string alias = aliases[i].AliasName;
                        string aliasemail = String.Format("{0}@{1}", aliases[i].AliasName, objGroup.Domain.DomainName);

                        if (!String.IsNullOrEmpty(alias))
                        {
                            ls.Add(new WebMail_ContactObjectList(alias, aliasemail, null, false, true));
                        }
                    }
                }
            }
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Domain folders pass isDLAB true, so list entries get the domain marker address and the flags
    /// false and true.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllContactsAndDistListFromFolder(
        TorlaNorDomainBase obj, string selectedFolder, string searchText)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (obj == null || String.IsNullOrEmpty(selectedFolder))
        {
            return ls;
        }

        try
        {
            // Get information of contacts and dist list inside folder
            ITorlaNorFolder folder = obj.GetFolder<TorlaNorContactBase>(selectedFolder);
            GetAllContactsAndDistListFromFolder(folder, ls, searchText, true);
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// User folders pass isDLAB false, so list entries get the personal marker address and the
    /// flags true and false.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllContactsAndDistListFromFolder(
        TorlaNorUser obj, string selectedFolder, string searchText)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (obj == null || String.IsNullOrEmpty(selectedFolder))
        {
            return ls;
        }

        try
        {
            // Get information of contacts and dist list inside folder
            ITorlaNorFolder folder = obj.GetFolder<TorlaNorContactBase>(selectedFolder);
            GetAllContactsAndDistListFromFolder(folder, ls, searchText, false);
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// The folder path is read from the session key "SelectedContactFolderPath" through
    /// GetSessionRefType with param. Only contacts are returned, not lists.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetAllContactsFromCurrentFolder(TorlaNorUser obj, string param)
    {
        List<WebMail_ContactObjectList> ls = new List<WebMail_ContactObjectList>();
        if (obj == null)
        {
            return ls;
        }

        try
        {
            // Get information of contacts inside folder
            ITorlaNorFolder folder =
                 obj.GetFolder<TorlaNorContactBase>(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath",
                 param));
            GetAllContactsFromFolder(folder, ls, "");
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Walks every permanent contact folder of the user, and through SearchSubFolders all of its
    /// descendants, reading each folder's full item summary from 0 to ItemsCount. A failure inside
    /// one top-level folder drops the rest of that folder and its subfolders, but the other folders
    /// are still read.
    /// </summary>
    public static List<WebMail_ContactObject> GetAllContacts(TorlaNorUser obj)
    {
        List<WebMail_ContactObject> ls = new List<WebMail_ContactObject>();
        if (obj == null)
        {
            return ls;
        }

        try
        {
            var li = obj.GetFolderNames
                (TorlaNorFoldersManager.FolderItemType.Contact,
                    TorlaNorFoldersManager.FolderPermanencyType.Permanent);

            for (int i = 0; i < li.Count; i++)
            {
                if (li[i] != null)
                {
                    try
                    {
                        var ll = li[i].GetItemSummary(0, li[i].ItemsCount);
                        if (ll == null)
                        {
                            continue;
                        }
                        for (int j = 0; j < ll.Count; j++)
                        {
                            // The list test comes first, so an item that casts to TorlaNorDistList
                            // always takes the list branch.
                            TorlaNorContactBase ci = ll[j] as TorlaNorContactBase;
                            TorlaNorDistList dl = ll[j] as TorlaNorDistList;
                            if (dl != null)
                            {
                                List<string> eArr = new List<string>();
                                if (dl.Members == null)
                                {
                                    // A list without members still appears, with an empty address
                                    // list, so it can be chosen by name.
                                    ls.Add(new WebMail_ContactObject(dl.Name, eArr, ll[j].UID, true));
                                }
                                else
                                {
                                    for (int z = 0; z < dl.Members.Count; z++)
                                    {
                                        // Member addresses are appended in member order, and
                                        // duplicates across members are kept.
                                        eArr.AddRange(dl.Members[z].PersonalInfo.Emails);
                                    }
                                    ls.Add(new WebMail_ContactObject(dl.Name, eArr, ll[j].UID, true));
                                }
                            }
                            else
                            {
                                if (ci.PersonalInfo != null)
                                {
                                    if (ci.PersonalInfo.Name != null)
                                    {
                                        // A contact is listed only if it has at least one email.
                                        // Its name is NameFull, or null when Name is missing.
                                        if (ci.PersonalInfo.Emails != null && ci.PersonalInfo.Emails.Count > 0)
                                        {
                                            ls.Add(new WebMail_ContactObject(ci.PersonalInfo.Name.NameFull,
                                                ci.PersonalInfo.Emails, ll[j].UID));
                                        }
                                    }
                                    else
                                    {
                                        if (ci.PersonalInfo.Emails != null && ci.PersonalInfo.Emails.Count > 0)
                                        {
                                            ls.Add(new WebMail_ContactObject(null,
                                                ci.PersonalInfo.Emails, ll[j].UID));
                                        }
                                    }
                                }
                            }
                        }

                        // Subfolders are visited only after every item of this folder has been
                        // read without error.
                        if (li[i].Subfolders.Count > 0)
                        {
                            SearchSubFolders(li[i].Subfolders, ls);
                        }
                    }
                    catch
                    {
                    }

                }
            }
        }
        catch
        {
            //do nothing
        }

        return ls;
    }

    /// <summary>
    /// Depth-first walk with the same item rules as GetAllContacts. Results accumulate in ls, so
    /// order follows the folder tree.
    /// </summary>
    public static void SearchSubFolders(System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> subFolders, List<WebMail_ContactObject> ls)
    {
        for (int i = 0; i < subFolders.Count; i++)
        {
            try
            {
                int numOfRows = subFolders[i].ItemsCount;
                var ll = subFolders[i].GetItemSummary(0, numOfRows);
                if (ll == null)
                {
                    continue;
                }
                for (int j = 0; j < ll.Count; j++)
                {
                    TorlaNorContactBase ci = ll[j] as TorlaNorContactBase;
                    TorlaNorDistList dl = ll[j] as TorlaNorDistList;
                    if (dl != null)
                    {
                        var eArr = new List<string>();
                        if (dl.Members == null)
                        {
                            ls.Add(new WebMail_ContactObject(dl.Name, eArr, ll[j].UID, true));
                        }
                        else
                        {
                            for (int z = 0; z < dl.Members.Count; z++)
                            {
                                eArr.AddRange(dl.Members[z].PersonalInfo.Emails);
                            }
                            ls.Add(new WebMail_ContactObject(dl.Name, eArr, ll[j].UID, true));
                        }
                        // A list is finished here, so it never reaches the contact handling below.
                        continue;
                    }

                    if (ci.PersonalInfo != null)
                    {
                        if (ci.PersonalInfo.Name != null)
                        {
                            if (ci.PersonalInfo.Emails != null && ci.PersonalInfo.Emails.Count > 0)
                            {
                                ls.Add(new WebMail_ContactObject(ci.PersonalInfo.Name.NameFull,
                                    ci.PersonalInfo.Emails, ll[j].UID));
                            }
                        }
                        else
                        {
                            if (ci.PersonalInfo.Emails != null && ci.PersonalInfo.Emails.Count > 0)
                            {
                                ls.Add(new WebMail_ContactObject(null,
                                    ci.PersonalInfo.Emails, ll[j].UID));
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // The recursion sits outside the try, so a folder whose items fail to load still has
            // its subfolders searched.
            if (subFolders[i].Subfolders.Count > 0)
            {
                SearchSubFolders(subFolders[i].Subfolders, ls);
            }
        }
    }

    /// <summary>
    /// Rebuilds the tree from scratch with one root node per folder. The node's value is the folder
    /// name, which DeleteTreeFolder later uses as the lookup path. Child nodes for subfolders are
    /// built by GenerateContactTreeSubNode.
    /// </summary>
    public static void GenerateTreeViewContact(TorlaNorUser user, RadTreeView tv, List<ITorlaNorFolder> objContactAll)
    {
        tv.Nodes.Clear();
        for (int i = 0; i < objContactAll.Count; i++)
        {
            RadTreeNode strNode = new RadTreeNode(objContactAll[i].Name);
            strNode.SkinID = WebMail_CommonFunctions.GetSkinID(objContactAll[i].Name);
            strNode.Style.Add("cursor",  "pointer");
            strNode.Value = objContactAll[i].Name;

            // The folder named "Personal Address Book", in any letter case, starts selected.
            if ("Personal Address Book".Equals(strNode.Value, StringComparison.OrdinalIgnoreCase))
            {
                strNode.Selected = true ;
            }

            // Permanent folders get the first menu, and all others get the "2" menu that
            // NewTreeFolder also uses.
            if (objContactAll[i].IsPermanent)
            {
                strNode.ContextMenuID = "RadTreeViewContextMenuContact";
            }
            else
            {
                strNode.ContextMenuID = "RadTreeViewContextMenuContact2";
            }
            tv.Nodes.Add(strNode);
            if (objContactAll[i].Subfolders.Count > 0)
            {
                WebMail_CommonFunctions.GenerateContactTreeSubNode(objContactAll[i].Subfolders, strNode);
            }
        }
    }

    #region Names
    /// <summary>
    /// Splits a name on whitespace. The first token is the first name; when there are two or more
    /// tokens, the last token is the last name and the tokens in between, joined by single spaces,
    /// form the middle name. For example, "A B C D" gives first A, middle "B C" and last D. A
    /// single token sets only first. Titles are not recognised here, unlike in CreateMailContact,
    /// and a null fullname throws from Regex.Split.
    /// </summary>
    public static void GetNamesData(string fullname, out string first, out string middle, out string last)
    {
        first = null;
        middle = null;
        last = null;

        string[] nArr =Regex.Split(fullname, @"\s+");
        if(nArr == null)
        {
            return;
        }

        if (nArr.Length < 1)
        {
            return;
        }
        
        first = nArr[0];
        if (nArr.Length == 2)
        {
            last = nArr[1];
            return;
        }

        if (nArr.Length > 2)
        {
            for (int k = 1; k < nArr.Length - 1; k++)
            {
                if (k > 1)
                {
                    middle = middle + " " + nArr[k];
                }
                else
                {
                    middle = nArr[k];
                }
            }
            last = nArr[nArr.Length - 1];
        }
}
    #endregion

    #region Emails from Distribution List
    /// <summary>
    /// Accepts "List" or "List (folder/path)". Without a path, every permanent folder and subfolder
    /// is searched. With a path, only that folder is searched; for example, "Team (Work/Projects)"
    /// looks for "Team" in "Work/Projects". A folder that is not found yields an empty list,
    /// because the resulting error is caught in GetEmailsFromFolder.
    /// </summary>
    public static List<string> GetEmailsFromDistributionList(string name, TorlaNorUser o)
    {
        List<string> ls = new List<string>();
        if (String.IsNullOrEmpty(name) || o == null)
        {
            return ls;
        }

        string n = name.Trim();
        if (n.IndexOf('(') < 0)
        {
            return FindEmailsFromDistList(n, o);
        }

        string[] disArr = GetDistributionListNameAndFolderPath(n);
        if (String.IsNullOrEmpty(disArr[1]))
        {
            return FindEmailsFromDistList(disArr[0], o);
        }

        ITorlaNorFolder curF = o.GetFolder<TorlaNorContactBase>(disArr[1]);
        GetEmailsFromFolder(curF, ls, disArr[0]);
        return ls;
    }

    /// <summary>
    /// Only the "List (path)" form is accepted, and the folder is looked up on the user's domain
    /// rather than on the user. A name without '(' or with an empty path returns an empty list.
    /// </summary>
    public static List<string> GetEmailsFromDomainDistributionList(string name, TorlaNorUser o)
    {
        List<string> ls = new List<string>();
        if (String.IsNullOrEmpty(name) || o == null)
        {
            return ls;
        }

        TorlaNorDomainBase d = o.Domain;
        if (d == null)
        {
            return ls;
        }

        string n = name.Trim();
        if (n.IndexOf('(') < 0)
        {
            return ls;
        }

        string[] disArr = GetDistributionListNameAndFolderPath(n);
        if (String.IsNullOrEmpty(disArr[1]))
        {
            return ls;
        }

        ITorlaNorFolder curF = d.GetFolder<TorlaNorContactBase>(disArr[1]);
        GetEmailsFromFolder(curF, ls, disArr[0]);
        return ls;
    }

    /// <summary>
    /// Searches all permanent contact folders of the user and their subfolders for the named list.
    /// </summary>
    private static List<string> FindEmailsFromDistList(string name, TorlaNorUser o)
    {
        List<string> ls = new List<string>();
        if (String.IsNullOrEmpty(name) || o == null)
        {
            return ls;
        }

        try
        {
            var folders = o.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact,
                                TorlaNorFoldersManager.FolderPermanencyType.Permanent);
            GetEmailsFromFolders(folders, ls, name);
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Same search as the user overload, but over the domain's permanent contact folders.
    /// </summary>
    private static List<string> FindEmailsFromDistList(string name, TorlaNorDomainBase o)
    {
        List<string> ls = new List<string>();
        if (String.IsNullOrEmpty(name) || o == null)
        {
            return ls;
        }

        try
        {
            var folders = o.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact,
                                TorlaNorFoldersManager.FolderPermanencyType.Permanent);
            GetEmailsFromFolders(folders, ls, name);
        }
        catch
        {
        }

        return ls;
    }

    /// <summary>
    /// Depth-first walk in which results accumulate in ls. A list name found in several folders
    /// adds emails from each folder where it matches. An exception ends the walk at the level where
    /// it occurs.
    /// </summary>
    private static void GetEmailsFromFolders(IList<ITorlaNorFolder> folders, List<string> ls, string name)
    {
        try
        {
            // Get contacts in folders
            for (int i = 0; i < folders.Count; i++)
            {
                GetEmailsFromFolder(folders[i], ls, name);

                // Get contacts in subfolders
                var subFolders = folders[i].Subfolders;
                if (subFolders != null && subFolders.Count > 0)
                {
                    GetEmailsFromFolders(subFolders, ls, name);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Scans FindItem results that contain ','. Piece 1, after splitting on ':', is cut at its
    /// first ',' and compared with name, ignoring case. On the first match, pieces 2 onward go to
    /// GetEmailsFromString and the scan stops. For example, "x:Team,y:m1,z:m2" splits into x,
    /// "Team,y", "m1,z" and m2; "Team" matches, and m1 and m2 are added.
    /// </summary>
    private static void GetEmailsFromFolder(ITorlaNorFolder folder, List<string> ls, string name)
    {
        try
        {
            // Get information of contacts and dist list inside folder
            var sl = folder.FindItem(name);
            if (sl == null)
            {
                return;
            }

            for (int i = 0; i < sl.Count; i++)
            {
                string s = sl[i];
                string[] arr = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                if (arr != null && arr.Length > 1)
                {
                    string email = arr[1];

                    if (s.IndexOf(',') >= 0)
                    {
                        if (!String.IsNullOrEmpty(email) && email.IndexOf(',') >= 0)
                        {
                            string[] memarr = email.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                            if (memarr != null && memarr.Length > 0)
                            {
                                string e = memarr[0];
                                if (name.Equals(e, StringComparison.OrdinalIgnoreCase))
                                {
                                    GetEmailsFromString(arr, ls);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }
    #endregion

    #region Functions - private
    /// <summary>
    /// Returns [name, path]. The name is the text before the first '(', trimmed. The path is the
    /// text between the first and second '(', with every ')' removed, then trimmed. For example,
    /// "Team (Work/Projects)" gives ["Team", "Work/Projects"]. A '(' inside the path cuts it at
    /// that point.
    /// </summary>
    private static string[] GetDistributionListNameAndFolderPath(string s)
    {
        string[] model = new string[2];

        if (s.IndexOf("(") < 0)
        {
            model[0] = s;
            model[1] = "";
        }
        else
        {
            string[] sarr = s.Split('(');
            model[0] = sarr[0].Trim();
            model[1] = sarr[1].Replace(")", "").Trim();
        }

        return model;
    }

    /// <summary>
    /// Each piece from index 2 onward adds one address: the text before its first ',' when it has
    /// one, or the whole piece otherwise.
    /// </summary>
    private static void GetEmailsFromString(string[] arr, List<string> ls)
    {
        try
        {
            for (int i = 2; i < arr.Length; i++)
            {
                string email = arr[i];
                if (!String.IsNullOrEmpty(email) && email.IndexOf(',') >= 0)
                {
                    string[] earr = email.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (earr != null && earr.Length > 0)
                    {
                        ls.Add(earr[0]);
                    }
                }
                else
                {
                    ls.Add(email);
                }
            }
        }
        catch
        {
        }
    }
    #endregion

    #region Email in Contact List
    /// <summary>
    /// Decides whether email is already known. It returns true for a null or empty email, for
    /// either list marker, and for any domain account or alias address (case-insensitive).
    /// Otherwise it returns true on the first non-empty FindItem(email) result in the user's
    /// permanent contact folders or their subfolders; what counts as a match is up to FindItem. Any
    /// error returns false.
    /// </summary>
    public static bool IsInContactList(TorlaNorUser objAccount, string name, string email)
    {
        if (String.IsNullOrEmpty(email))
        {
            return true;
        }

        // These are the marker addresses GetAllContactsAndDistListFromFolder gives list entries,
        // so a chosen list always counts as known.
        if ("mail@distribution.list".Equals(email, StringComparison.OrdinalIgnoreCase) ||
            "mail@domain.distribution.list".Equals(email, StringComparison.OrdinalIgnoreCase))  // For distribution list
        {
            return true;
        }

        try
        {
            // The null check comes after the email checks, so a null account still returns true
            // for an empty email or a marker.
            if (objAccount == null)
            {
                return false;
            }

            if (IsInternalUser(objAccount, email))
            {
                return true;
            }

            if (IsInAlias(objAccount.Domain, email))
            {
                return true;
            }

            // If the email isn't internal and in aliases, then check it in contact list
            // Start searching contacts in folders
            var folders = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact,
                TorlaNorFoldersManager.FolderPermanencyType.Permanent);
            for (int i = 0; i < folders.Count; i++)
            {
                if (folders[i] != null)
                {
                    try
                    {
                        var lc = folders[i].FindItem(email);
                        if (lc != null && lc.Count > 0)
                        {
                            return true;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // A folder whose search threw is still descended into.
                    if (folders[i].Subfolders.Count > 0)
                    {
                        if (IsInContactList(folders[i].Subfolders, email))
                        {
                            return true;
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }

        return false;
    }

    /// <summary>
    /// Depth-first search that stops at the first subfolder with a match. An error in one folder is
    /// ignored, and its children are still searched.
    /// </summary>
    private static bool IsInContactList(System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> subFolders, string email)
    {
        for (int i = 0; i < subFolders.Count; i++)
        {
            try
            {
                var lc = subFolders[i].FindItem(email);
                if (lc != null && lc.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            if (subFolders[i].Subfolders.Count > 0)
            {
                if (IsInContactList(subFolders[i].Subfolders, email))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Builds "account@domain" for each user from the same query GetAllUsersFromDomain uses, and
    /// compares with email ignoring case. Null entries in the user list are skipped.
    /// </summary>
    private static bool IsInternalUser(TorlaNorUser objAccount, string email)
    {
        if (objAccount == null || String.IsNullOrEmpty(email))
        {
            return false;
        }

        string domain = objAccount.Domain.DomainName;
        if (String.IsNullOrEmpty(domain))
        {
            return false;
        }
        var users = objAccount.Domain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
        if (users != null && users.Count > 0)
        {
            return users.Exists(delegate(TorlaNorUser u)
            {
                if (u == null)
                {
                    return false;
                }
                string uEmail = String.Format("{0}@{1}", u.AccountName, domain);

                return email.Equals(uEmail, StringComparison.OrdinalIgnoreCase);
            });
        }

        return false;
    }

    /// <summary>
    /// Unlike the alias lists, this does not check VisibleInternally, so an alias hidden from the
    /// address lists still counts as known.
    /// </summary>
    private static bool IsInAlias(TorlaNorDomainBase obj, string email)
    {
        if (obj == null || String.IsNullOrEmpty(email))
        {
            return false;
        }

        string domain = obj.DomainName;
        if (String.IsNullOrEmpty(domain))
        {
            return false;
        }
        var aliases = obj.GetAlias(TorlaNorDomainBase.GetAliasBy.AliasName, TorlaNorDomainBase.MatchingCondition.Anywhere, "");
        if (aliases != null && aliases.Count > 0)
        {
            return aliases.Exists(delegate(TorlaNorAlias u)
            {
                if (u == null)
                {
                    return false;
                }
                string uEmail = String.Format("{0}@{1}", u.AliasName, domain);

                return email.Equals(uEmail, StringComparison.OrdinalIgnoreCase);
            });
        }

        return false;
    }
    #endregion
}
