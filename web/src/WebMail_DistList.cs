/*
 * Builds distribution lists from a set of chosen entries. Each entry without a UID is first saved
 * to the folder as a new contact. The code then keeps list membership in step between contacts,
 * folder attributes and the LDAP directory. The three AddDistributionList overloads share one loop
 * and differ only in how new contacts reach LDAP and whether a map of new ids is filled.
 * AssociateMembers and the UpdateContactMemberOf pair write each member's memberof ids back to the
 * folder. GetDistributionList and UpdateDistributionListMembers go the other way: from a contact
 * to its lists, and then taking the contact out of them. List changes sent to LDAP run on new
 * threads, so callers neither wait for them nor see their errors.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;

/// <summary>
/// Holds only static helpers and no fields, so every call works solely on the list, folder, user or
/// domain objects passed in.
/// </summary>
public class WebMail_DistList
{
    /// <summary>
    /// Returns the built list without adding it to objFolder; only the newly created contacts are
    /// stored here. The entries in ls are handled in order, and the first failure ends the whole
    /// call.
    /// </summary>
    public static TorlaNorDistList AddDistributionList(string distname, List<WebMail_ContactObjectList> ls, TorlaNorUser objAccount, ITorlaNorFolder objFolder, string param)
    {
        TorlaNorDistList obj = null;
        try
        {
            obj = new TorlaNorDistList();
            obj.Name = distname;
            // The domain setting is read once before the loop, so every new contact in this call
            // goes to LDAP with the same publish flag.
            bool _isPublished = objAccount.Domain.Settings.GetSettingField<bool>("LDAP Server Publish Personal Address Book").EffectiveValue;
            for (int i = 0; i < ls.Count; i++)
            {
                // An entry with a UID names an existing folder item, which joins the list as it
                // is: no contact is created and nothing is sent to LDAP for it.
                if (!string.IsNullOrEmpty(ls[i].UID))
                {
                    TorlaNorContact ob = objFolder.GetItem(ls[i].UID) as TorlaNorContact;
                    obj.AddMember(ob);
                    continue;
                }

                // The new contact gets at most one address, and an empty list when the entry has
                // no email.
                List<string> email = new List<string>();
                if (!string.IsNullOrEmpty(ls[i].Email)) email.Add(ls[i].Email);
                string fullName = ls[i].Name;
                string firstName = null; string middleName = null; string lastName = null;
                // GetNamesData splits the full name. Each part is trimmed, and an empty part
                // becomes null, so a missing middle name is stored as null rather than "".
                WebMail_Common_Contact.GetNamesData(fullName, out firstName, out middleName, out lastName);
                TorlaNorPersonName name = new TorlaNorPersonName();
                name.NameFull = fullName;
                name.NameFirst = string.IsNullOrEmpty(firstName) ? null : firstName.Trim();
                name.NameMiddle = string.IsNullOrEmpty(middleName) ? null : middleName.Trim();
                name.NameLast = string.IsNullOrEmpty(lastName) ? null : lastName.Trim();
                TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
                personalInfo.Name = name;
                personalInfo.Emails=email;
                // Home and work info get empty addresses, so the contact carries both sections
                // with no data in them.
                TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress homeAddr = new TorlaNorPhysicalAddress();
                homeInfo.Address = homeAddr;
                TorlaNorBusinessInfo workInfo = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress workAddr = new TorlaNorPhysicalAddress();
                workInfo.Address = workAddr;
                //Finally add the contact
                TorlaNorContactBase contact = WebMail_Common_Contact.AddContact(personalInfo, homeInfo, workInfo, new List<string>());
                if (contact != null)
                {
                    // AddItem returns the stored id, and an empty id counts as failure. The throw
                    // it leads to ends the loop, but contacts saved for earlier entries stay in
                    // the folder.
                    string _newid = objFolder.AddItem(contact);
                    if (!string.IsNullOrEmpty(_newid))
                    {
                        // The contact is read back by its new id, so the member added and the
                        // contact sent to LDAP are the stored version rather than the object built
                        // above.
                        contact = objFolder.GetItem(_newid) as TorlaNorContactBase;
                        obj.AddMember(contact);
                        WebMail_Common_Contact.AddContactToLDAP(objAccount, contact as TorlaNorContact, _isPublished);
                    }
                    else
                        throw new Exception(Resources.Translation.ExceptionContactFailedToAdd + " " + ls[i].Name);
                }
                else
                    throw new Exception(Resources.Translation.ExceptionContactFailedToAdd + " " + ls[i].Name);
            }
            return obj;
        }
        catch (Exception _ex)
        {
            // On any failure the caller gets no list; the exception is passed on after obj is
            // cleared.
            obj = null;
            throw _ex;
        }
    }

    /// <summary>
    /// Same loop as the overload above. Here new contacts go to LDAP through WebAdmin_AddressBook
    /// with the folder and domain, and no publish setting is read.
    /// </summary>
    public static TorlaNorDistList AddDistributionList(string distname, List<WebMail_ContactObjectList> ls, TorlaNorDomainXML objDomain, ITorlaNorFolder objFolder)
    {
        TorlaNorDistList obj = null;
        try
        {
            obj = new TorlaNorDistList();
            obj.Name = distname;
            for (int i = 0; i < ls.Count; i++)
            {
                if (!string.IsNullOrEmpty(ls[i].UID))
                {
                    TorlaNorContact ob = objFolder.GetItem(ls[i].UID) as TorlaNorContact;
                    obj.AddMember(ob);
                    continue;
                }

                List<string> email = new List<string>();
                if (!string.IsNullOrEmpty(ls[i].Email)) email.Add(ls[i].Email);
                string fullName = ls[i].Name;
                string firstName = null; string middleName = null; string lastName = null;
                WebMail_Common_Contact.GetNamesData(fullName, out firstName, out middleName, out lastName);
                TorlaNorPersonName name = new TorlaNorPersonName();
                name.NameFull = fullName;
                name.NameFirst = string.IsNullOrEmpty(firstName) ? null : firstName.Trim();
                name.NameMiddle = string.IsNullOrEmpty(middleName) ? null : middleName.Trim();
                name.NameLast = string.IsNullOrEmpty(lastName) ? null : lastName.Trim();
                TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
                personalInfo.Name = name;
                personalInfo.Emails = email;
                TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress homeAddr = new TorlaNorPhysicalAddress();
                homeInfo.Address = homeAddr;
                TorlaNorBusinessInfo workInfo = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress workAddr = new TorlaNorPhysicalAddress();
                workInfo.Address = workAddr;
                //Finally add the contact
                TorlaNorContactBase contact = WebMail_Common_Contact.AddContact(personalInfo, homeInfo, workInfo, new List<string>());
                if (contact != null)
                {
                    string _newid = objFolder.AddItem(contact);
                    if (!string.IsNullOrEmpty(_newid))
                    {
                        contact = objFolder.GetItem(_newid) as TorlaNorContactBase;
                        obj.AddMember(contact);
                        WebAdmin_AddressBook.AddContactToLDAP(objFolder, objDomain, contact as TorlaNorContact);
                    }
                    else
                        throw new Exception(Resources.Translation.ExceptionContactFailedToAdd + " " + ls[i].Name);
                }
                else
                    throw new Exception(Resources.Translation.ExceptionContactFailedToAdd + " " + ls[i].Name);

            }
            return obj;
        }
        catch (Exception _ex)
        {
            obj = null;
            throw _ex;
        }
    }

    /// <summary>
    /// Same loop again. It also records each new contact's id in objDic under its trimmed name,
    /// email and folder name, so the caller can find contacts created here by those values.
    /// </summary>
    public static TorlaNorDistList AddDistributionList(string distname, List<WebMail_ContactObjectList> ls, TorlaNorDomainXML objDomain, ITorlaNorFolder objFolder, ref Dictionary<EmailNameKey, string> objDic)
    {
        TorlaNorDistList obj = null;
        try
        {
            obj = new TorlaNorDistList();
            obj.Name = distname;
            for (int i = 0; i < ls.Count; i++)
            {
                if (!string.IsNullOrEmpty(ls[i].UID))
                {
                    TorlaNorContact ob = objFolder.GetItem(ls[i].UID) as TorlaNorContact;
                    obj.AddMember(ob);
                    continue;
                }

                List<string> email = new List<string>();
                if (!string.IsNullOrEmpty(ls[i].Email)) email.Add(ls[i].Email);
                string fullName = ls[i].Name;
                string firstName = null; string middleName = null; string lastName = null;
                WebMail_Common_Contact.GetNamesData(fullName, out firstName, out middleName, out lastName);
                TorlaNorPersonName name = new TorlaNorPersonName();
                name.NameFull = fullName;
                name.NameFirst = string.IsNullOrEmpty(firstName) ? null : firstName.Trim();
                name.NameMiddle = string.IsNullOrEmpty(middleName) ? null : middleName.Trim();
                name.NameLast = string.IsNullOrEmpty(lastName) ? null : lastName.Trim();
                TorlaNorPersonalInfoContact personalInfo = new TorlaNorPersonalInfoContact();
                personalInfo.Name = name;
                personalInfo.Emails = email;
                TorlaNorHomeInfo homeInfo = new TorlaNorHomeInfo();
                TorlaNorPhysicalAddress homeAddr = new TorlaNorPhysicalAddress();
                homeInfo.Address = homeAddr;
                TorlaNorBusinessInfo workInfo = new TorlaNorBusinessInfo();
                TorlaNorPhysicalAddress workAddr = new TorlaNorPhysicalAddress();
                workInfo.Address = workAddr;
                //Finally add the contact
                TorlaNorContactBase contact = WebMail_Common_Contact.AddContact(personalInfo, homeInfo, workInfo, new List<string>());
                if (contact != null)
                {
                    string _newid = objFolder.AddItem(contact);
                    if (!string.IsNullOrEmpty(_newid))
                    {
                        contact = objFolder.GetItem(_newid) as TorlaNorContactBase;
                        EmailNameKey _key = new EmailNameKey();
                        _key.Name = fullName.Trim();
                        // A missing email becomes an empty string, so keys for contacts without
                        // one still match on name and folder.
                        _key.Email = string.IsNullOrEmpty(ls[i].Email) ? string.Empty : ls[i].Email.Trim();
                        _key.Path = objFolder.Name.Trim();
                        // Dictionary.Add throws if an equal key is already present. That throw
                        // ends the whole call through the catch below, and it comes after the
                        // contact has already been saved but before it joins the list or reaches
                        // LDAP.
                        objDic.Add(_key, _newid);
                        obj.AddMember(contact);
                        WebAdmin_AddressBook.AddContactToLDAP(objFolder, objDomain, contact as TorlaNorContact);
                    }
                    else
                        throw new Exception(Resources.Translation.ExceptionContactFailedToAdd + " " + ls[i].Name);
                }
                else
                    throw new Exception(Resources.Translation.ExceptionContactFailedToAdd + " " + ls[i].Name);

            }
            return obj;
        }
        catch (Exception _ex)
        {
            obj = null;
            throw _ex;
        }
    }

    /// <summary>
    /// Returns as soon as the thread starts. Whether the LDAP add succeeded is never reported, and
    /// failures inside the thread are swallowed.
    /// </summary>
    public static void AddDistributionListToLDAP(TorlaNorUser user, TorlaNorDistList dlist)
    {
        try
        {
            TorlaNorLDAPManager mgr = WebAdmin_Config.LDAPManager;
            // The catch inside the delegate matters, because an unhandled exception on a plain
            // Thread would end the whole process rather than just this call.
            ThreadStart delegad = delegate()
            {
                try
                {
                    mgr.AddDistList(user, dlist);
                }
                catch (Exception) { }
            };
            Thread t = new Thread(delegad);
            t.Start();
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same fire-and-forget pattern as AddDistributionListToLDAP, but it sends an edit of an
    /// existing list.
    /// </summary>
    public static void EditDistributionListInLDAP(TorlaNorUser user, TorlaNorDistList dlist)
    {
        try
        {
            TorlaNorLDAPManager mgr = WebAdmin_Config.LDAPManager;
            ThreadStart delegad = delegate()
            {
                try
                {
                    mgr.EditDistList(user, dlist);
                }
                catch (Exception) { }
            };
            Thread t = new Thread(delegad);
            t.Start();
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Same fire-and-forget pattern again, removing the list from LDAP.
    /// </summary>
    public static void DeleteDistributionListInLDAP(TorlaNorUser user, TorlaNorDistList dlist)
    {
        try
        {
            TorlaNorLDAPManager mgr = WebAdmin_Config.LDAPManager;
            ThreadStart delegad = delegate()
            {
                try
                {
                    mgr.DeleteDistList(user, dlist);
                }
                catch (Exception) { }
            };
            Thread t = new Thread(delegad);
            t.Start();
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Records list uid on every contact member and saves each one at once through
    /// UpdateContactMemberOf; members that are not contacts are skipped. The uid is appended
    /// without checking, so running this twice for one list stores it twice.
    /// </summary>
    public static void AssociateMembers(TorlaNorDistList obj, string uid, ITorlaNorFolder objFolder)
    {
        if (obj == null || string.IsNullOrEmpty(uid)) return;
        ReadOnlyCollection<TorlaNorContactBase> members = obj.Members;
        if (members == null) return;
        for (int i = 0; i < members.Count; i++)
        {
            TorlaNorContact ctobj = members[i] as TorlaNorContact;
            if (ctobj != null)
            {
                // When MemberOf already exists, that list is changed in place and then assigned
                // back; a null one is replaced by a new list.
                List<string> lst = ctobj.MemberOf == null ? new List<string>() : ctobj.MemberOf;
                lst.Add(uid);
                ctobj.MemberOf = lst;
                UpdateContactMemberOf(ctobj, objFolder);
            }
        }
    }

    /// <summary>
    /// The reverse of AssociateMembers: it removes dlist.UID from each contact member and saves
    /// only the contacts that held it. Each member has its own try, so one failure does not stop
    /// the rest. A member whose MemberOf is null throws on Remove and is skipped.
    /// </summary>
    public static void UpdateContactMemberOf(TorlaNorDistList dlist, ITorlaNorFolder objFolder)
    {
        if (dlist == null) return;
        ReadOnlyCollection<TorlaNorContactBase> lstMembers = dlist.Members;
        if (lstMembers == null) return;
        for (int i = 0; i < lstMembers.Count; i++)
        {
            try
            {
                TorlaNorContact ctobj = lstMembers[i] as TorlaNorContact;
                if (ctobj == null) continue;
                List<string> lstMemOf = ctobj.MemberOf;
                // List.Remove drops only the first match, so a uid stored twice by
                // AssociateMembers leaves one copy behind.
                bool r = lstMemOf.Remove(dlist.UID);
                if (r)
                {
                    ctobj.MemberOf = lstMemOf;
                    UpdateContactMemberOf(ctobj, objFolder);
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Saves the contact's names and its memberof ids as folder attributes for that UID. Any error,
    /// including from the read-back, is swallowed, so the caller cannot tell whether the save
    /// worked.
    /// </summary>
    public static void UpdateContactMemberOf(TorlaNorContact ctobj, ITorlaNorFolder objFolder)
    {
        if (ctobj == null || objFolder == null) return;
        try
        {
            List<string> lst = new List<string>();
            NameValueCollection attr = new NameValueCollection();
            List<string> ctMemberOf = ctobj.MemberOf;
            lst.Add(ctobj.UID);
            attr.Add("psnl-nfirst", ctobj.PersonalInfo.Name.NameFirst);
            // The last-name attribute falls back to the first name. For example, a contact named
            // only "Ana" sends "Ana" for both attributes.
            attr.Add("psnl-nlast", string.IsNullOrEmpty(ctobj.PersonalInfo.Name.NameLast) ? ctobj.PersonalInfo.Name.NameFirst : ctobj.PersonalInfo.Name.NameLast);
            if (ctMemberOf != null && ctMemberOf.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                for (int l = 0; l < ctMemberOf.Count; l++)
                {
                    // The ids are joined with '#' and no leading or trailing separator, so
                    // ["A","B","C"] becomes "A#B#C".
                    if (l == 0) sb.Append(ctMemberOf[l]);
                    else sb.Append("#" + ctMemberOf[l]);
                }
                attr.Add("memberof", sb.ToString());
            }
            else attr.Add("memberof", "");
            objFolder.ChangeAttribute(lst, attr);
            TorlaNorContact test = objFolder.GetItem(ctobj.UID) as TorlaNorContact;
            List<string> testLst = test.MemberOf;
            int _c = testLst.Count;
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Turns a contact's memberof ids into list objects. It never returns null, and gives an empty
    /// list for a null contact or null MemberOf.
    /// </summary>
    public static List<TorlaNorDistList> GetDistributionList(TorlaNorContact contact, ITorlaNorFolder objFolder)
    {
        List<TorlaNorDistList> lstFinal = new List<TorlaNorDistList>();
        if (contact == null) return lstFinal;
        List<string> ls = contact.MemberOf;
        if (ls == null) return lstFinal;
        for (int i = 0; i < ls.Count; i++)
        {
            try
            {
                // Ids that do not resolve to a distribution list, or whose lookup throws, are left
                // out, so the result can be shorter than MemberOf.
                TorlaNorDistList o = objFolder.GetItem(ls[i]) as TorlaNorDistList;
                if (o == null) continue;
                lstFinal.Add(o);
            }
            catch (Exception) { }
        }
        return lstFinal;
    }

    /// <summary>
    /// Removes contact from each list in dls. Each list's name is written as both name attributes,
    /// and its remaining member UIDs go into psnl-notes. The in-memory list is then updated and its
    /// LDAP edit started in the background. A failure on one list is swallowed, and the next list
    /// is still processed.
    /// </summary>
    public static void UpdateDistributionListMembers(List<TorlaNorDistList> dls, TorlaNorContact contact, TorlaNorUser objAccount, ITorlaNorFolder objFolder)
    {
        if (dls == null || contact == null) return;
        for (int i = 0; i < dls.Count; i++)
        {
            try
            {
                TorlaNorDistList dl = dls[i];
                if(dl == null) continue;
                List<string> lst = new List<string>();
                NameValueCollection attr = new NameValueCollection();
                lst.Add(dl.UID);
                attr.Add("psnl-nfirst", dl.Name);
                attr.Add("psnl-nlast", dl.Name);
                ReadOnlyCollection<TorlaNorContactBase> members = dl.Members;
                if (members != null)
                {
                    StringBuilder sb = new StringBuilder();
                    // Every kept UID gets a trailing comma. For example, members X, C and Y with
                    // contact C give "X,Y,".
                    for (int j = 0; j < members.Count; j++)
                    {
                        // The UIDs are compared as exact, case-sensitive strings.
                        if(members[j].UID != contact.UID)
                            sb.Append(members[j].UID + ",");
                    }
                    // When Members is null, psnl-notes is left out of the change, and only the
                    // name attributes are written.
                    attr.Add("psnl-notes", sb.ToString());
                }
                // The folder gets the filtered UIDs before DeleteMember runs, so the stored notes
                // do not depend on what DeleteMember does.
                objFolder.ChangeAttribute(lst, attr);
                dl.DeleteMember(contact);
                EditDistributionListInLDAP(objAccount, dl);
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Same as the overload above, except the LDAP edit goes through WebAdmin_AddressBook with the
    /// folder and domain instead of the user account.
    /// </summary>
    public static void UpdateDistributionListMembers(List<TorlaNorDistList> dls, TorlaNorContact contact, TorlaNorDomainXML objDomain, ITorlaNorFolder objFolder)
    {
        if (dls == null || contact == null) return;
        for (int i = 0; i < dls.Count; i++)
        {
            try
            {
                TorlaNorDistList dl = dls[i];
                if (dl == null) continue;
                List<string> lst = new List<string>();
                NameValueCollection attr = new NameValueCollection();
                lst.Add(dl.UID);
                attr.Add("psnl-nfirst", dl.Name);
                attr.Add("psnl-nlast", dl.Name);
                ReadOnlyCollection<TorlaNorContactBase> members = dl.Members;
                if (members != null)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int j = 0; j < members.Count; j++)
                    {
                        if (members[j].UID != contact.UID)
                            sb.Append(members[j].UID + ",");
                    }
                    attr.Add("psnl-notes", sb.ToString());
                }
                objFolder.ChangeAttribute(lst, attr);
                dl.DeleteMember(contact);
                WebAdmin_AddressBook.EditDistributionListInLDAP(objFolder, objDomain, dl);
            }
            catch (Exception) { }
        }
    }
}
