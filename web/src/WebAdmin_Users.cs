/*
 * Provides static helpers over the domain configuration store for user administration: listing,
 * paging and searching users, fetching one, adding one or many, editing and deleting them, plus
 * name comparers and a mapping from grid sort expressions. Each add, edit and delete looks up the
 * domain through WebAdmin_DomainXML.GetDomain, changes the domain object in memory and calls Save,
 * and only after a successful Save hands the change to the LDAP manager on a background thread.
 * Add and edit undo their in-memory change when a later step fails and report the message through
 * errormsg instead of throwing. LDAP work runs without waiting and with its exceptions swallowed,
 * so callers never learn its outcome.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Security.Principal;

using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using Resources;      //<-- Using "Resources" namespace here

public static class WebAdmin_Users
{
    #region Load Users

    /// <summary>
    /// Loads all users from the domain.
    /// </summary>
    /// <param name="domain">Selected domain name.</param>
    /// <returns>List&lt;TorlaNorUser&gt; object.</returns>
    public static List<TorlaNorUser> LoadUsers(string domain)
    {
        // Passes an empty search text with a Beginning match on account name straight to the
        // domain's GetUser and sorts ascending by account name.
        return LoadUsersSortBy(domain, TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "", TorlaNorUser.SortBy.AccountName, SortingDirection.Ascending);
    }

    /// <summary>
    /// Loads all users, starting from specified index with specified page size.
    /// </summary>
    /// <param name="domain">The selected domain.</param>
    /// <param name="index">The starting index to begin reading the user list.</param>
    /// <param name="pageSize">The required size of list returned.</param>
    /// <param name="totalCount">Out User List count.</param>
    /// <returns>List&lt;TorlaNorUser&gt; object.</returns>
    public static List<TorlaNorUser> LoadUsers(string domain, int index, int pageSize, out int totalCount)
    {
        return LoadUsersSortBy(domain, index, pageSize, out totalCount, TorlaNorUser.SortBy.AccountName, SortingDirection.Ascending);
    }

    /// <summary>
    /// Loads all users from the domain sort by the specified sort by and direction.
    /// </summary>
    /// <param name="domain">The selected domain.</param>
    /// <param name="index">The starting index to begin reading the user list.</param>
    /// <param name="pageSize">The required size of list returned.</param>
    /// <param name="totalCount">Out User List count.</param>
    /// <param name="sortBy"> Sort By.</param>
    /// <param name="sortDir">Sort Direction.</param>
    /// <returns>List&lt;TorlaNorUser&gt; object.</returns>
    public static List<TorlaNorUser> LoadUsersSortBy(string domain, int index, int pageSize, out int totalCount, TorlaNorUser.SortBy sortBy, SortingDirection sortDir)
    {
        // totalCount is the full match count of the domain, not the page size; it stays 0 and the
        // list stays empty for an empty or unknown domain.
        List<TorlaNorUser> list = new List<TorlaNorUser>();
        totalCount = 0;

        if (string.IsNullOrEmpty(domain))
            return list;

        TorlaNorDomainXML objDom = WebAdmin_DomainXML.GetDomain(domain);
        if (objDom == null)
            return list;

        // The whole sorted list is fetched on every call; paging then copies one slice of it in
        // memory.
        List<TorlaNorUser> users = objDom.GetUser(TorlaNorDomainBase.GetUserBy.AccountName, TorlaNorDomainBase.MatchingCondition.Beginning, "", sortBy, sortDir);
        totalCount = users.Count;

        // index is a zero-based page number, so the page starts at index * pageSize. With 250
        // users and pageSize 100: index 0 gives Remaining 250, integer 2, count 100 (users 0-99);
        // index 2 gives Remaining 50, integer 0, count 50 (users 200-249); index 3 gives Remaining
        // -50, the loop never runs and the page is empty.
        int Remaining = totalCount - (index * pageSize);
        int integer = Remaining / pageSize;
        int count = (integer > 0) ? pageSize : Remaining;

        for (int i = 0, start = index * pageSize; i < count; ++i, ++start)
            list.Add(users[start]);

        return list;
    }

    /// <summary>
    /// Loads all users from the domain sort by the specified sort by and direction.
    /// </summary>
    /// <param name="domain">The selected domain.</param>
    /// <param name="getUserBy">Which criteria to be used.</param>
    /// <param name="matchCondition">Matching condition.</param>
    /// <param name="searchText">Text to be searched for.</param>
    /// <param name="sortBy"> Sort By.</param>
    /// <param name="sortDir">Sort Direction.</param>
    /// <returns>List&lt;TorlaNorUser&gt; object.</returns>
    public static List<TorlaNorUser> LoadUsersSortBy(string domain, TorlaNorDomainBase.GetUserBy getUserBy, TorlaNorDomainBase.MatchingCondition matchCondition, string searchText, TorlaNorUser.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorUser> list = new List<TorlaNorUser>();

        if (string.IsNullOrEmpty(domain))
            return list;

        TorlaNorDomainXML objDom = WebAdmin_DomainXML.GetDomain(domain);
        if (objDom == null)
            return list;

        // Unlike the paged overload, this gives back the list the domain produced, with no count
        // and no slicing.
        list = objDom.GetUser(getUserBy, matchCondition, searchText, sortBy, sortDir);
        return list;
    }
    #endregion

    #region Compare Function

    /// <summary>
    /// Comparison methods for List.Sort: a null user sorts before any non-null user and two nulls
    /// are equal; otherwise names compare case-insensitively under the current culture, so "smith"
    /// and "Smith" give 0. The other three comparers follow the same pattern on their own name
    /// field.
    /// </summary>
    public static int CompareByAccountName(TorlaNorUser u1, TorlaNorUser u2)
    {
        if (u1 == null)
        {
            if (u2 == null)
                return 0;
            return -1;
        }
        if (u2 == null)
            return 1;

        return string.Compare(u1.AccountName, u2.AccountName, true);
    }
    public static int CompareByFirstName(TorlaNorUser u1, TorlaNorUser u2)
    {
        if (u1 == null)
        {
            if (u2 == null)
                return 0;
            return -1;
        }
        if (u2 == null)
            return 1;

        return string.Compare(u1.FirstName, u2.FirstName, true);
    }
    public static int CompareByMiddleName(TorlaNorUser u1, TorlaNorUser u2)
    {
        if (u1 == null)
        {
            if (u2 == null)
                return 0;
            return -1;
        }
        if (u2 == null)
            return 1;

        return string.Compare(u1.MiddleName, u2.MiddleName, true);
    }
    public static int CompareByLastName(TorlaNorUser u1, TorlaNorUser u2)
    {
        if (u1 == null)
        {
            if (u2 == null)
                return 0;
            return -1;
        }
        if (u2 == null)
            return 1;

        return string.Compare(u1.LastName, u2.LastName, true);
    }

    #endregion

    /// <summary>
    /// Returns null for an empty domain or account name and for an unknown domain; otherwise it
    /// returns the domain's lookup result, which may itself be null.
    /// </summary>
    public static TorlaNorUser GetUser(string domain, string accname)
    {
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(accname))
            return null;

        TorlaNorDomainXML domai = WebAdmin_DomainXML.GetDomain(domain);
        if (domai == null)
            return null;

        //Returns a user, based on the username.
        return domai.GetUser(accname);
    }

    /// <summary>
    /// str carries password, first, middle and last name at positions 0 to 3; fewer than four
    /// entries throw inside the try and come back as errormsg. The checks run before anything
    /// changes, so the first failing one decides the message.
    /// </summary>
    public static bool AddUser(string domain, string accname,
                               bool canSetPermission, IIdentity identity, string accessLevel, 
                               out string errormsg, params string[] str)
    {
        errormsg = null;
        bool addUser = false;
        TorlaNorDomainXML objDom = null;

        try
        {
            if (string.IsNullOrEmpty(domain))
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);

            if (string.IsNullOrEmpty(accname))
                throw new Exception(Resources.Translation.ExceptionUserAccountNameRequire);

            if (WebAdmin_Utility.IsReservedName(accname))
                throw new Exception(string.Format(Resources.Translation.ExceptionUser_AccountReserve, accname));

            objDom = WebAdmin_DomainXML.GetDomain(domain);

            if (objDom == null)
                throw new Exception(Translation.ExceptionDomainNotFound);

            // An account may not share its name with an existing alias in the same domain.
            if (objDom.GetAlias(accname) != null)
                throw new Exception(Resources.Translation.ExceptionAliasWithTheSameNameAlreadyExist);

            TorlaNorUser user = new TorlaNorUser(accname);
            user.Password = str[0];
            user.FirstName = str[1];
            user.MiddleName = str[2];
            user.LastName = str[3];

            //Adds a user to the account
            addUser = objDom.AddUser(user);

            // A refusal from the domain returns false with errormsg still null; nothing was added,
            // so nothing is rolled back.
            if (!addUser)
                return false;

            // Permission is set after the user is in the domain but before Save, so a failed
            // change throws and the catch removes the user again.
            if (canSetPermission)
            {
                if (!string.IsNullOrEmpty(accessLevel))
                {
                    if (user.PermissionLevel != WebAdmin_Utility.GetExactAccessLevel(accessLevel))
                    {
                        //Throw if user cannot change permission level
                        if (!user.SetPermissionLevel(identity, WebAdmin_Utility.GetExactAccessLevel(accessLevel)))
                            throw new Exception(Translation.ExceptionUserUnableToChangePermission);
                    }
                }
            }

            //Saves changes to xml file.
            bool saved = objDom.Save();
            if (!saved)
                throw new Exception(Translation.ExceptionSaveUnable);

            // Notify LDAP
            AddUserToLDAP(user);

            return saved;
        }
        catch (Exception ex)
        {
            // addUser turns true only once the domain has accepted the user, so failures in
            // validation or in objDom.AddUser leave the domain untouched, while later failures
            // (permission, Save) delete the user from the domain object.
            if (addUser && objDom != null)
                objDom.DeleteUser(accname);

            errormsg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// ls holds the users to add; lm is the list of account names the catch deletes when Save fails
    /// after users went in.
    /// </summary>
    public static bool AddUsers(string domain, int initialCount, List<TorlaNorUser> ls, List<string> lm, out string errormsg)
    {
        errormsg = null;
        bool addUser = false;
        TorlaNorDomainXML objDom = null;
        List<TorlaNorUser> failedAdd = new List<TorlaNorUser>();

        try
        {
            if (string.IsNullOrEmpty(domain))
                throw new Exception(Translation.ExceptionDomainNotFound);

            if (ls == null)
                throw new Exception(Translation.ExceptionUserListAreRequired);

            objDom = WebAdmin_DomainXML.GetDomain(domain);

            if (objDom == null)
                throw new Exception(Translation.ExceptionDomainNotFound);

            addUser = objDom.AddUser(ls, ref failedAdd);

            // A partial failure does not stop the method: accepted users are still saved, the
            // whole ls list is then passed to LDAP, errormsg is built from failedAdd.Count and
            // ls.Count with the failed names after a line break, and the return is false.
            if (!addUser)
            {
                //Show info list of users that are not added
                errormsg = string.Format(Translation.ExceptionUser01FailedAdd, failedAdd.Count, ls.Count);
                if (failedAdd.Count > 0)
                    errormsg += "<br/>" + WebAdmin_Utility.BuildFailList(failedAdd);
            }

            //Saves changes to the xml file.
            bool saved = objDom.Save();
            if (!saved)
                throw new Exception(Translation.ExceptionSaveUnable);

            // Notify LDAP
            AddUsersToLDAP(ls);

            return (addUser && saved);
        }
        catch (Exception ex)
        {
            // Rollback needs both a successful bulk add and the caller's lm list; names that
            // cannot be deleted are collected in failedDelete and then dropped.
            if (addUser && objDom != null && lm != null)
            {
                //Delete only the successfully added (if save unsuccessful)
                List<string> failedDelete = new List<string>();
                objDom.DeleteUser(lm, ref failedDelete);
            }

            errormsg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// The LDAP manager is read on the calling thread and captured by the delegate; the new thread
    /// is not joined, so the method returns at once and every error, even one from reading the
    /// manager, is swallowed.
    /// </summary>
    public static void AddUserToLDAP(TorlaNorUser user)
    {
        ThreadStart ts;
        Thread t;

        //Add user to LDAP via a new thread to prevent bottle neck and speed up operation
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ts = delegate()
            {
                try
                {
                    lm.AddUser(user);
                }
                catch (Exception ex) { }
            };
            t = new Thread(ts);
            t.Start();
        }
        catch (Exception ex) { }
    }
    /// <summary>
    /// Sends the users one at a time on a single background thread; each AddUser call has its own
    /// catch, so one failure does not skip the rest. The thread reads ls after the caller has moved
    /// on, so later changes to that list can affect what is sent.
    /// </summary>
    private static void AddUsersToLDAP(List<TorlaNorUser> ls)
    {
        ThreadStart ts;
        Thread t;

        //Add user to LDAP via a new thread to prevent bottle neck and speed up operation
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ts = delegate()
            {
                try
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        try
                        {
                            lm.AddUser(ls[i]);
                        }
                        catch (Exception ex) { }
                    }
                }
                catch (Exception ex) { }
            };
            t = new Thread(ts);
            t.Start();
        }
        catch (Exception ex) { }
    }

    /// <summary>
    /// Uses the same str layout as AddUser. The old names, and with canSetPermission the old
    /// permission level, are kept in locals so the catch can pass them to RestoreUserInfo.
    /// </summary>
    public static bool EditUser(string domain, string accname,
                                bool canSetPermission, IIdentity identity, string accessLevel,
                                out string errormsg, params string[] str)
    {
        errormsg = null;
        string u_firstName = null;
        string u_middleName = null;
        string u_lastName = null;
        TorlaNorUser.AccessLevel u_acclevel = default(TorlaNorUser.AccessLevel);
        TorlaNorUser user = null;

        try
        {
            if (string.IsNullOrEmpty(domain))
                throw new Exception(Translation.ExceptionDomainNotFound);

            if (string.IsNullOrEmpty(accname))
                throw new Exception(Translation.ExceptionUserNotFound);

            // Reserved names are rejected for edits too, so such an account cannot be changed
            // here.
            if (WebAdmin_Utility.IsReservedName(accname))
                throw new Exception(string.Format(Resources.Translation.ExceptionUser_AccountReserve, accname));

            TorlaNorDomainXML objDom = WebAdmin_DomainXML.GetDomain(domain);
            if (objDom == null)
                throw new Exception(Translation.ExceptionDomainNotFound);

            //Return the exact match if found.
            user = objDom.GetUser(accname);
            if (user == null)
                throw new Exception(Translation.ExceptionUserNotFound);

            //Backup the info (when save unsuccessful)
            u_firstName = user.FirstName;
            u_middleName = user.MiddleName;
            u_lastName = user.LastName;

            if (canSetPermission)
            {
                u_acclevel = user.PermissionLevel;

                if (!string.IsNullOrEmpty(accessLevel))
                {
                    //Set the appropriate permission.
                    if (user.PermissionLevel != WebAdmin_Utility.GetExactAccessLevel(accessLevel))
                    {
                        if (!user.SetPermissionLevel(identity, WebAdmin_Utility.GetExactAccessLevel(accessLevel)))
                            throw new Exception(Translation.ExceptionUserUnableToChangePermission);
                    }
                }
            }

            // An empty first entry or the fixed asterisk string keeps the current password; any
            // other value replaces it. The three names are always overwritten, so null or empty
            // values clear them.
            if (!string.IsNullOrEmpty(str[0]) && str[0] != "**********")
                user.Password = str[0];
            user.FirstName = str[1];
            user.MiddleName = str[2];
            user.LastName = str[3];

            //Saves the change to xml file.
            bool saved = objDom.Save();
            if (!saved)
                throw new Exception(Translation.ExceptionSaveUnable);

            // Notify LDAP
            EditUserInLDAP(user);

            return saved;
        }
        catch (Exception ex)
        {
            // If the failure came before the user was found, user is still null and
            // RestoreUserInfo does nothing.
            RestoreUserInfo(user, canSetPermission, identity, u_firstName, u_middleName, u_lastName, u_acclevel);

            errormsg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// Notifies the LDAP - neglect for any fail (e.g IISAPPPOOL user don't have domain rights...)
    /// </summary>
    public static void EditUserInLDAP(TorlaNorUser user)
    {
        // Same background-thread pattern as AddUserToLDAP, calling the manager's EditUser.
        ThreadStart ts;
        Thread t;

        //Notify LDAP via a new thread to prevent bottle neck and speed up operation
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ts = delegate()
            {
                try
                {
                    lm.EditUser(user);
                }
                catch (Exception ex) { }
            };
            t = new Thread(ts);
            t.Start();
        }
        catch (Exception ex) { }
    }

    /// <summary>
    /// Returns false without a lookup for an empty domain or an empty list. Save runs only when at
    /// least one name was deleted, and LDAP is told only when Save succeeds. Any exception returns
    /// false with count left as already set.
    /// </summary>
    public static bool DeleteUser(string domain, List<string> ls, out int count)
    {
        count = 0;

        if (string.IsNullOrEmpty(domain) || ls.Count < 1)
            return false;
        
        try 
	    {
            TorlaNorDomainXML objDom = WebAdmin_DomainXML.GetDomain(domain);
	        if (objDom == null)
	            return false;

	        List<TorlaNorUser> users = new List<TorlaNorUser>();
	        ReadOnlyCollection<TorlaNorAlias> aliases = null;
	        ReadOnlyCollection<TorlaNorGroupHierarchy> groups = null;
	        // Users are looked up before deletion because their aliases and groups are needed for
	        // LDAP afterwards. aliases and groups are overwritten for each found user, so after
	        // the loop they hold those of the last existing name in ls, and DeleteUserInLDAP
	        // applies them to every user.
	        for (int i = 0; i < ls.Count; i++)
	        {
	            TorlaNorUser user = objDom.GetUser(ls[i]);
	            if (user != null)
	            {
	                users.Add(user);
	                aliases = user.Aliases;
	                groups = user.GroupHierarchies;
	            }
	        }

	        List<string> failedDeletes = new List<string>();
	        //Deletes users based on user's name and domain.
            objDom.DeleteUser(ls, ref failedDeletes);
	
	        //Info: Failed deletes may mean accessKey user or unexisting name
	        count = ls.Count - failedDeletes.Count;
	        
	        if (count == 0)
	            return false;             //All deletes is fail!
	            
	        //No Save() when no deletes have been done!
	        bool saved = objDom.Save();
            if (saved)
            {
                // Notify LDAP
                DeleteUserInLDAP(users, aliases, groups);
            }

            return saved;
	    }
	    catch (Exception ex)
	    {
	    }

        return false;
    }

    /// <summary>
    /// On one background thread, removes each user from LDAP, then edits every alias in ra and
    /// removes that user from every group hierarchy in rgh by name. If lm.DeleteUser throws for a
    /// user, that user's alias and group steps are skipped; a failing single alias or group call is
    /// ignored and the loop goes on.
    /// </summary>
    private static void DeleteUserInLDAP(List<TorlaNorUser> ls, ReadOnlyCollection<TorlaNorAlias> ra, ReadOnlyCollection<TorlaNorGroupHierarchy> rgh)
    {
        ThreadStart ts;
        Thread t;

        //Notify LDAP via a new thread to prevent bottle neck and speed up operation
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ts = delegate()
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    TorlaNorUser user = ls[i];
                    if (user != null)
                    {
                        try
                        {
                            lm.DeleteUser(user);

                            //Edit alias (if any)
                            if (ra != null)
                            {
                                for (int k = 0; k < ra.Count; k++)
                                {
                                    try
                                    {
                                        lm.EditAlias(ra[k]);
                                    }
                                    catch (Exception ex) { }
                                }
                            }

                            //Edit groups (if any)
                            if (rgh != null)
                            {
                                for (int k = 0; k < rgh.Count; k++)
                                {
                                    try
                                    {
                                        lm.DeleteUser(rgh[k].GroupHierarchyName, user);
                                    }
                                    catch (Exception ex) { }
                                }
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
            };
            t = new Thread(ts);
            t.Start();
        }
        catch (Exception ex) { }
    }

    /// <summary>
    /// Restores the permission only under canSetPermission, the same condition under which EditUser
    /// saved acclevel; any failure there is swallowed, and the finally block still writes the three
    /// saved names back.
    /// </summary>
    private static void RestoreUserInfo(TorlaNorUser user, bool canSetPermission, 
                                        IIdentity identity, string fname, string midname, string lname, TorlaNorUser.AccessLevel acclevel)
    {
        try
        {
            if (user == null)
                return;

            if (canSetPermission)
            {
                //Restore permission
                if (user.PermissionLevel != acclevel)
                {
                    if (!user.SetPermissionLevel(identity, acclevel))
                        throw new Exception(Translation.ExceptionUserUnableToChangePermission);
                }
            }
        }
        catch (Exception ex)
        {
        }
        finally
        {
            //Restore info
            if (user != null)
            {
                user.FirstName = fname;
                user.MiddleName = midname;
                user.LastName = lname;
            }
        }
    }

    /// <summary>
    /// Builds a user object without adding it to a domain or saving it. Permission goes through
    /// GetAccessLevel rather than GetExactAccessLevel, and a refused or failing change is ignored,
    /// leaving the level the new object started with. null comes back only when creating or filling
    /// the user throws.
    /// </summary>
    public static TorlaNorUser GetTorlaNorUser(string accname, string pwd, string firstname, string middlename, string lastname, 
                                             string accessLevel, IIdentity identity, bool canSetPermission)
    {
        try
        {
            TorlaNorUser user = new TorlaNorUser(accname);
            user.Password = pwd;
            user.FirstName = firstname;
            user.MiddleName = middlename;
            user.LastName = lastname;

            if (canSetPermission)
            {
                if (!string.IsNullOrEmpty(accessLevel))
                {
                    if (user.PermissionLevel != WebAdmin_Utility.GetAccessLevel(accessLevel))
                    {
                        try
                        {
                            user.SetPermissionLevel(identity, WebAdmin_Utility.GetAccessLevel(accessLevel));
                        }
                        catch (Exception ex) {}
                    }
                }
            }

            return user;
        }
        catch (Exception ex)
        {
        }

        return null;
    }

    /// <summary>
    /// Column order for export; names match TorlaNorUser properties.
    /// </summary>
    public static string[] ExportFields = new string[] { "AccountName", "Password", "FirstName", "MiddleName", "LastName", "PermissionLevel" };

    /// <summary>
    /// Maps a grid sort expression onto the domain's sort options. Unknown field names, and sort
    /// orders other than Ascending or Descending, leave default(SortBy) and Ascending; for example
    /// FieldName "LastName" with Descending gives LastName, Descending.
    /// </summary>
    public static void GetSortData(GridSortExpression exp, out TorlaNorUser.SortBy sortBy, out SortingDirection sortDir)
    {
        sortBy = default(TorlaNorUser.SortBy);
        sortDir = SortingDirection.Ascending;

        switch (exp.FieldName)
        {
            case "AccountName":
                {
                    if (exp.SortOrder == GridSortOrder.Ascending)
                    {
                        sortBy = TorlaNorUser.SortBy.AccountName;
                        sortDir = SortingDirection.Ascending;
                    }
                    else if (exp.SortOrder == GridSortOrder.Descending)
                    {
                        sortBy = TorlaNorUser.SortBy.AccountName;
                        sortDir = SortingDirection.Descending;
                    }
                    return;
                }
            case "FirstName":
                {
                    if (exp.SortOrder == GridSortOrder.Ascending)
                    {
                        sortBy = TorlaNorUser.SortBy.FirstName;
                        sortDir = SortingDirection.Ascending;
                    }
                    else if (exp.SortOrder == GridSortOrder.Descending)
                    {
                        sortBy = TorlaNorUser.SortBy.FirstName;
                        sortDir = SortingDirection.Descending;
                    }
                    return;
                }
            case "MiddleName":
                {
                    if (exp.SortOrder == GridSortOrder.Ascending)
                    {
                        sortBy = TorlaNorUser.SortBy.MiddleName;
                        sortDir = SortingDirection.Ascending;
                    }
                    else if (exp.SortOrder == GridSortOrder.Descending)
                    {
                        sortBy = TorlaNorUser.SortBy.MiddleName;
                        sortDir = SortingDirection.Descending;
                    }
                    return;
                }
            case "LastName":
                {
                    if (exp.SortOrder == GridSortOrder.Ascending)
                    {
                        sortBy = TorlaNorUser.SortBy.LastName;
                        sortDir = SortingDirection.Ascending;
                    }
                    else if (exp.SortOrder == GridSortOrder.Descending)
                    {
                        sortBy = TorlaNorUser.SortBy.LastName;
                        sortDir = SortingDirection.Descending;
                    }
                    return;
                }
        }
    }
}
