/*
 * Builds address-book entries for a domain or one of its groups and hands user, alias, contact,
 * list, group and folder changes to the LDAP manager. Listing gathers users first and aliases
 * second, each as a name plus a name@domain address, and returns an empty or partial list rather
 * than throwing. CSV import dispatches to WebAdmin_ImportCsv for either contacts or distribution
 * lists. Each LDAP method reads WebAdmin_Config.LDAPManager on the caller's thread, starts a new
 * thread for the call and returns at once. Exceptions are swallowed, so callers learn nothing of
 * success, and writes from separate calls have no set order.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;

public class WebAdmin_AddressBook
{
    /// <summary>
    /// Users come first in the result and aliases are appended after them; an empty domain name, an
    /// unknown domain or an exception returns what has been gathered so far, which may be an empty
    /// list.
    /// </summary>
    public static List<WebMail_ContactObjectList> LoadUsersAndAliasesFromDomain(string domain)
    {
        List<WebMail_ContactObjectList> lsresults = new List<WebMail_ContactObjectList>();
        if (String.IsNullOrEmpty(domain)) return lsresults;
        try
        {
            TorlaNorDomainXML objDomain = WebAdmin_DomainXML.GetDomain(domain);
            if (objDomain == null) return lsresults;
            lsresults = GetAllUsersFromDomain(objDomain);
            List<WebMail_ContactObjectList> lsresults1 = GetAllAliasesFromDomain(objDomain);
            if (lsresults1 != null && lsresults1.Count > 0)
            {
                lsresults.AddRange(lsresults1);
            }
        }
        catch
        { }
        return lsresults;
    }
    /// <summary>
    /// Returns an empty list for a null domain; if the lookup or loop throws, users added before
    /// the exception are still returned.
    /// </summary>
    private static List<WebMail_ContactObjectList> GetAllUsersFromDomain(TorlaNorDomainXML objDomain)
    {
        List<WebMail_ContactObjectList> lsresults = new List<WebMail_ContactObjectList>();
        if (objDomain == null) return lsresults;
        try
        {
            // An empty string with a Beginning match is passed as the name filter, so the lookup
            // is not narrowed by account name.
            List<TorlaNorUser> users = objDomain.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
            if (users != null && users.Count > 0)
            {
                for (int i = 0; i < users.Count; i++)
                {
                    string strName = users[i].AccountName;
                    string strEmail = String.Format("{0}@{1}", users[i].AccountName, objDomain.DomainName);
                    if (String.IsNullOrEmpty(strName)) continue;
                    lsresults.Add(new WebMail_ContactObjectList(strName, strEmail));
                }
            }
        }
        catch
        { }
        return lsresults;
    }
    private static List<WebMail_ContactObjectList> GetAllAliasesFromDomain(TorlaNorDomainXML objDomain)
    {
        List<WebMail_ContactObjectList> lsresults = new List<WebMail_ContactObjectList>();
        if (objDomain == null) return lsresults;
        try
        {
            List<TorlaNorAlias> aliases = objDomain.GetAlias(TorlaNorDomainBase.GetAliasBy.AliasName, TorlaNorDomainBase.MatchingCondition.Beginning, "");
            if (aliases != null && aliases.Count > 0)
            {
                for (int i = 0; i < aliases.Count; i++)
                {
                    string strName = aliases[i].AliasName;
                    string strEmail = String.Format("{0}@{1}", aliases[i].AliasName, objDomain.DomainName);
                    if (String.IsNullOrEmpty(strName)) continue;
                    // Aliases use the five-argument constructor, while users use the two-argument
                    // one, so the two kinds of entry differ beyond name and address.
                    lsresults.Add(new WebMail_ContactObjectList(strName, strEmail, null, false, true));
                }
            }
        }
        catch
        { }
        return lsresults;
    }

    /// <summary>
    /// Same shape as the domain version, one level deeper: both the domain and the group hierarchy
    /// must be found, and either empty argument returns an empty list.
    /// </summary>
    public static List<WebMail_ContactObjectList> LoadUsersAndAliasesFromGroup(string domain, string groupName)
    {
        List<WebMail_ContactObjectList> lsresults = new List<WebMail_ContactObjectList>();
        if (String.IsNullOrEmpty(domain) || String.IsNullOrEmpty(groupName)) return lsresults;
        try
        {
            TorlaNorDomainXML objDomain = WebAdmin_DomainXML.GetDomain(domain);
            if (objDomain == null) return lsresults;
            TorlaNorGroupHierarchy objGroup = objDomain.GetGroupHierarchy(groupName);
            if (objGroup == null) return lsresults;
            lsresults = GetAllUsersFromGroup(objGroup);
            List<WebMail_ContactObjectList> lsresults1 = GetAllAliasesFromGroup(objGroup);
            if (lsresults1 != null && lsresults1.Count > 0)
            {
                lsresults.AddRange(lsresults1);
            }
        }
        catch
        { }
        return lsresults;
    }
    private static List<WebMail_ContactObjectList> GetAllUsersFromGroup(TorlaNorGroupHierarchy objGroup)
    {
        List<WebMail_ContactObjectList> lsresults = new List<WebMail_ContactObjectList>();
        if (objGroup == null) return lsresults;
        try
        {
            List<TorlaNorUser> users = objGroup.GetUsers();
            if (users != null && users.Count > 0)
            {
                for (int i = 0; i < users.Count; i++)
                {
                    string strName = users[i].AccountName;
                    // The domain part comes from the group's Domain object, not from the domain
                    // string given to LoadUsersAndAliasesFromGroup.
                    string strEmail = String.Format("{0}@{1}", users[i].AccountName, objGroup.Domain.DomainName);
                    if (String.IsNullOrEmpty(strName)) continue;
                    lsresults.Add(new WebMail_ContactObjectList(strName, strEmail));
                }
            }
        }
        catch
        { }
        return lsresults;
    }
    /// <summary>
    /// The group hierarchy is asked for its aliases directly, with no name filter.
    /// </summary>
    private static List<WebMail_ContactObjectList> GetAllAliasesFromGroup(TorlaNorGroupHierarchy objGroup)
    {
        List<WebMail_ContactObjectList> lsresults = new List<WebMail_ContactObjectList>();
        if (objGroup == null) return lsresults;
        try
        {
            List<TorlaNorAlias> aliases = objGroup.GetAliases();
            if (aliases != null && aliases.Count > 0)
            {
                for (int i = 0; i < aliases.Count; i++)
                {
                    string strName = aliases[i].AliasName;
                    string strEmail = String.Format("{0}@{1}", aliases[i].AliasName, objGroup.Domain.DomainName);
                    if (String.IsNullOrEmpty(strName)) continue;
                    lsresults.Add(new WebMail_ContactObjectList(strName, strEmail, null, false, true));
                }
            }
        }
        catch
        { }
        return lsresults;
    }

    /// <summary>
    /// importDistList chooses the importer; Error is assigned here but each importer assigns it
    /// again through its own out parameter.
    /// </summary>
    public static int ImportContactCSV(string strFile, bool importDistList, TorlaNorDomainXML objDomain, ITorlaNorFolder objFolder, out string Error, out List<DetailError> lserror)
    {
        Error = "";
        if (!importDistList)
        {
            return ImportContactCSV(strFile, objDomain, objFolder, out Error, out lserror);
        }
        return ImportDistListCSV(strFile, objDomain, objFolder, out Error, out lserror);
    }
    private static int ImportContactCSV(string strFile, TorlaNorDomainXML objDomain, ITorlaNorFolder objFolder, out string Error, out List<DetailError> lserror)
    {
        WebAdmin_ImportCsv.ImportUser(strFile, objFolder, objDomain, out Error, out lserror);
        // The contact path returns 0 whatever ImportUser reports, so outcomes must be read from
        // Error and lserror.
        return 0;
    }
    private static int ImportDistListCSV(string strFile, TorlaNorDomainXML objDomain, ITorlaNorFolder objFolder, out string Error, out List<DetailError> lserror)
    {
        int uid_File = 0;
        uid_File = WebAdmin_ImportCsv.ImportGroup(strFile, objFolder, objDomain, out Error, out lserror);
        return uid_File;
    }

    /// <summary>
    /// Each user gets its own thread, so for n users n LDAP writes run at once in no fixed order; a
    /// null list throws here because this overload has no try.
    /// </summary>
    public static void AddUserToLDAP(List<TorlaNorUser> ls, TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
    {
        for (int i = 0; i < ls.Count; i++)
        {
            AddUserToLDAP(ls[i], gh, domain);
        }
    }
    private static void AddUserToLDAP(TorlaNorUser user, TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
    {
        try
        {
            // The manager is read once on the calling thread and captured by the delegate, so the
            // write uses the instance current at call time.
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.AddUser(user, gh, domain);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            // Start returns at once and the thread is a foreground thread by default; the inner
            // catch discards LDAP failures, while the outer catch only covers creating and
            // starting the thread.
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same per-item thread fan-out as AddUserToLDAP, applied to aliases.
    /// </summary>
    public static void AddAliasToLDAP(List<TorlaNorAlias> ls, TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
    {
        for (int i = 0; i < ls.Count; i++)
        {
            AddAliasToLDAP(ls[i], gh, domain);
        }
    }
    private static void AddAliasToLDAP(TorlaNorAlias alias, TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.AddAlias(alias, gh, domain);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// A group hierarchy is added through the manager's AddDomain overload that takes a group, on
    /// one thread per call.
    /// </summary>
    public static void AddGroupToLDAP(TorlaNorGroupHierarchy gh, TorlaNorDomainBase domain)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.AddDomain(gh, domain);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Folders go through another AddDomain overload, again on a single thread per call.
    /// </summary>
    public static void AddFolderToLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.AddDomain(f, domain);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// level is passed to DeleteDomain unchanged; how it is read is left to the LDAP manager.
    /// </summary>
    public static void DeleteDomainInLDAP(string level, TorlaNorDomainBase domain)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.DeleteDomain(level, domain);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Names are resolved to users on the calling thread, one at a time; a name with no user is
    /// skipped, a lookup that throws is skipped without stopping the rest, and each found user gets
    /// its own deletion thread.
    /// </summary>
    public static void DeleteUserInLDAP(string level, List<string> ls, TorlaNorDomainBase domain)
    {
        try
        {
            for (int i = 0; i < ls.Count; i++)
            {
                try
                {
                    TorlaNorUser user = domain.GetUser(ls[i]);
                    if (user == null) continue;
                    DeleteUserInLDAP(level, user);
                }
                catch (Exception)
                {
                }
            }
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// level and user are captured when the thread is created; the loop in the public overload
    /// moves on before this deletion has necessarily started.
    /// </summary>
    private static void DeleteUserInLDAP(string level, TorlaNorUser user)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.DeleteUser(level, user);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Mirrors DeleteUserInLDAP for aliases: lookups run on the caller's thread, unknown or failing
    /// names are skipped, and each found alias is deleted on its own thread.
    /// </summary>
    public static void DeleteAliasInLDAP(string level, List<string> ls, TorlaNorDomainBase domain)
    {
        try
        {
            for (int i = 0; i < ls.Count; i++)
            {
                try
                {
                    TorlaNorAlias alias = domain.GetAlias(ls[i]);
                    if (alias == null) continue;
                    DeleteAliasInLDAP(level, alias);
                }
                catch (Exception)
                {
                }
            }
        }
        catch (Exception)
        {
        }
    }
    private static void DeleteAliasInLDAP(string level, TorlaNorAlias alias)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.DeleteAlias(level, alias);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The folder, domain and contact objects are shared with the new thread, so changes the caller
    /// makes to them after returning can be seen by the LDAP write.
    /// </summary>
    public static void AddContactToLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorContact contact)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.AddContact(f, domain, contact);
                }
                catch (Exception)
                {
                }

            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Edits run on their own thread like adds, so an edit issued right after AddContactToLDAP may
    /// reach LDAP before the add.
    /// </summary>
    public static void EditContactInLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorContact contact)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.EditContact(f, domain, contact);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// This thread does two stages in order: the contact is deleted, then each distribution list
    /// named in its MemberOf is updated.
    /// </summary>
    public static void DeleteContactInLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorContact contact)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.DeleteContact(f, domain, contact);
                    // MemberOf is read from the in-memory contact after DeleteContact returns, and
                    // each entry is used as a key for f.GetItem.
                    List<string> lsDN = contact.MemberOf;
                    if (lsDN != null)
                    {
                        for (int i = 0; i < lsDN.Count; i++)
                        {
                            try
                            {
                                // If the item is missing or not a TorlaNorDistList, the cast gives
                                // null and DeleteMember throws; the per-entry catch skips that
                                // list, so one bad entry does not stop the others.
                                TorlaNorDistList dlist = f.GetItem(lsDN[i]) as TorlaNorDistList;
                                dlist.DeleteMember(contact);
                                // Each changed list is sent to EditDistList on the same thread, so
                                // list updates follow the contact deletion.
                                lm.EditDistList(f, domain, dlist);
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
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Add, edit and delete of distribution lists each start one thread per call, so an edit
    /// started right after an add is not guaranteed to run after it.
    /// </summary>
    public static void AddDistributionListToLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorDistList dlist)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.AddDistList(f, domain, dlist);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }
    public static void EditDistributionListInLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorDistList dlist)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.EditDistList(f, domain, dlist);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }
    public static void DeleteDistributionListInLDAP(ITorlaNorFolder f, TorlaNorDomainBase domain, TorlaNorDistList dlist)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;
            System.Threading.ThreadStart ths = new System.Threading.ThreadStart(delegate()
            {
                try
                {
                    lm.DeleteDistList(f, domain, dlist);
                }
                catch (Exception)
                {
                }
            }
            );
            System.Threading.Thread th = new System.Threading.Thread(ths);
            th.Start();
        }
        catch (Exception)
        {
        }
    }
}
