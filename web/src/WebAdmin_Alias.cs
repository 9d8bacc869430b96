/*
 * Provides the web-admin operations on a domain's mail aliases: listing with optional paging and
 * sorting, lookup, create, edit, bulk delete, comparers and a grid-sort translator. Every
 * operation resolves the domain through WebAdmin_DomainXML.GetDomain, changes the returned object
 * in memory, then persists it with Save. Create, edit and delete mirror the change to LDAP on a
 * background thread only after Save succeeds, and LDAP errors are swallowed so they never change
 * the returned result. Create and edit undo their in-memory changes when a later step throws.
 */
#region Using

using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.LDAP;
using Telerik.Web.UI;

#endregion

#region WebAdmin_Alias

/// <summary>
/// WebAdmin_Alias
/// </summary>
public static class WebAdmin_Alias
{
    #region LoadAlias

    /// <summary>
    /// Matches all fields against an empty search text at the beginning, sorted by alias name
    /// ascending.
    /// </summary>
    public static List<TorlaNorAlias> LoadAliases(string domain)
    {
        return LoadAliasesSortBy(domain, TorlaNorDomainBase.GetAliasBy.AllFields, TorlaNorDomainBase.MatchingCondition.Beginning, "",
            TorlaNorAlias.SortBy.AliasName, SortingDirection.Ascending);
    }

    public static List<TorlaNorAlias> LoadAliases(string domain, int index, int pageSize, out int totalCount)
    {
        return LoadAliasesSortBy(domain, index, pageSize, out totalCount, TorlaNorAlias.SortBy.AliasName, SortingDirection.Ascending);
    }

    /// <summary>
    /// Loads the full sorted list and copies out one zero-based page. Example: 25 aliases, pageSize
    /// 10, index 1 gives remain 15, qout 1, count 10 and copies items 10 to 19. Index 2 gives
    /// remain 5, qout 0, count 5 and copies items 20 to 24.
    /// </summary>
    public static List<TorlaNorAlias> LoadAliasesSortBy(string domain, int index, int pageSize,
        out int totalCount, TorlaNorAlias.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorAlias> lsAliases = new List<TorlaNorAlias>();
        // totalCount reports the unpaged total for the caller's pager; it stays 0 for an empty or
        // unknown domain.
        totalCount = 0;

        if (string.IsNullOrEmpty(domain)) return lsAliases;

        TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
        if (md == null) return lsAliases;

        List<TorlaNorAlias> lstAliases = md.GetAlias(TorlaNorDomainBase.GetAliasBy.AllFields, TorlaNorDomainBase.MatchingCondition.Beginning, "",
            sortBy, sortDir);
        totalCount = lstAliases.Count;

        // remain counts items at or after the page start; a full page is taken only when at least
        // pageSize remain, otherwise just the remainder.
        int remain = totalCount - index * pageSize;
        int qout = remain / pageSize;
        int count = qout > 0 ? pageSize : remain;

        for (int i = 0, j = index * pageSize; i < count; i++, j++)
            lsAliases.Add(lstAliases[j]);

        return lsAliases;
    }

    /// <summary>
    /// Filter and sort are chosen by the caller; an empty or unknown domain gives an empty list,
    /// not null.
    /// </summary>
    public static List<TorlaNorAlias> LoadAliasesSortBy(string domain, TorlaNorDomainBase.GetAliasBy getAliasBy, TorlaNorDomainBase.MatchingCondition matchCondition, string searchText, TorlaNorAlias.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorAlias> lsAliases = new List<TorlaNorAlias>();
        if (string.IsNullOrEmpty(domain)) return lsAliases;

        TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
        if (md == null) return lsAliases;

        lsAliases = md.GetAlias(getAliasBy, matchCondition, searchText, sortBy, sortDir);

        return lsAliases;
    }

    // Compare torlanoralias by alias name
    public static int CompareByAliasName(TorlaNorAlias a1, TorlaNorAlias a2)
    {
        // Null aliases sort before non-null ones and two nulls are equal; names compare
        // case-insensitively, fitting List.Sort's Comparison delegate.
        if (a1 == null)
        {
            if (a2 == null)
                return 0;
            else
                return -1;
        }
        else
        {
            if (a2 == null)
                return 1;
            else
                return string.Compare(a1.AliasName, a2.AliasName, true);
        }
    }

    // Compare torlanoralias by desciption
    public static int CompareByDescription(TorlaNorAlias a1, TorlaNorAlias a2)
    {
        // Same null ordering as CompareByAliasName, comparing descriptions case-insensitively.
        if (a1 == null)
        {
            if (a2 == null)
                return 0;
            else
                return -1;
        }
        else
        {
            if (a2 == null)
                return 1;
            else
                return string.Compare(a1.Description, a2.Description, true);
        }
    }
    #endregion

    #region GetAlias
    public static TorlaNorAlias GetAlias(string domain, string alsname)
    {
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(alsname)) return null;

        TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
        if (md == null) return null;

        return md.GetAlias(alsname);
    }
    #endregion

    #region AddAlias
    /// <summary>
    /// Creates an alias with members ls and VisibleInternally set from vi, then saves the domain;
    /// returns true only when the save succeeds. Failures arrive as exceptions whose message goes
    /// to errormsg. The exception is when the domain refuses the alias: that returns false with
    /// errormsg left null.
    /// </summary>
    public static bool AddAlias(string domain, string alsname, List<string> ls, bool vi, string desc, out string errormsg)
    {
        errormsg = null;

        bool bAdded = false;

        TorlaNorDomainXML md = null;

        try
        {
            if (string.IsNullOrEmpty(domain)) throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            if (string.IsNullOrEmpty(alsname)) throw new Exception(Resources.Translation.ExceptionAliasRequiredName);
            if (WebAdmin_Utility.IsReservedName(alsname)) throw new Exception(string.Format(Resources.Translation.ExceptionAlias_AliasReserve, alsname));

            md = WebAdmin_DomainXML.GetDomain(domain);
            if (md == null) throw new Exception(Resources.Translation.ExceptionDomainNotFound);

            // alias OR emaildist exists
            if (md.GetAlias(alsname) != null) throw new Exception(Resources.Translation.ExceptionAliasAlreadyExist);

            // user exists
            if (md.GetUser(alsname) != null) throw new Exception(Resources.Translation.ExceptionAliasExistSameUser);

            TorlaNorAlias mnAlias = new TorlaNorAlias(alsname, ls, desc);
            mnAlias.VisibleInternally = vi;
            bAdded = md.AddAlias(mnAlias);

            // bAdded marks that the alias is now in the domain's memory, so the catch block knows
            // to remove it again.
            if (!bAdded) return false;

            bool b = md.Save();
            if (!b) throw new Exception(Resources.Translation.ExceptionSaveUnable);

            // LDAP is updated only after the save and on its own thread, so the directory cannot
            // delay or alter the result.
            AddAliasToLDAP(mnAlias);

            return b;
        }
        catch (Exception ex)
        {
            // Rolls back the in-memory add when Save or a later step threw; failures before
            // AddAlias have nothing to remove.
            if (bAdded && md != null)
                md.DeleteAlias(alsname);
            
            errormsg = ex.Message;
        }
        return false;
    }

    /// <summary>
    /// Starts a new thread that adds the alias through the configured LDAP manager; errors from
    /// starting the thread and from inside it are discarded.
    /// </summary>
    private static void AddAliasToLDAP(TorlaNorAlias alias)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ThreadStart ts = () =>
            {
                try
                {
                    lm.AddAlias(alias);
                }
                catch (Exception) { }
            };

            Thread thr = new Thread(ts);
            thr.Start();
        }
        catch (Exception) { }
    }
    #endregion

    #region EditAlias
    /// <summary>
    /// Updates description, visibility and optionally the members of an existing alias, then saves.
    /// ls is typed object: members are replaced only when changed is true and ls is a
    /// List&lt;string&gt;, otherwise they stay as they are. Returns true only when the save
    /// succeeds; otherwise errormsg holds the exception message.
    /// </summary>
    public static bool EditAlias(string domain, string alsname, object ls, bool changed, bool vi, string desc, out string errormsg)
    {
        errormsg = null;

        string oldDesc = null;
        bool oldVI = false;
        List<string> oldMembers = new List<string>();

        TorlaNorAlias mnAlias = null;

        try
        {
            if (string.IsNullOrEmpty(domain)) throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            if (string.IsNullOrEmpty(alsname)) throw new Exception(Resources.Translation.ExceptionAliasNotFound);

            if (WebAdmin_Utility.IsReservedName(alsname)) throw new Exception(string.Format(Resources.Translation.ExceptionAlias_AliasReserve, alsname));

            TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
            if (md == null) throw new Exception(Resources.Translation.ExceptionDomainNotFound);

            mnAlias = md.GetAlias(alsname);
            if (mnAlias == null) throw new Exception(Resources.Translation.ExceptionAliasNotFound);

            // Old values are captured before any change so the catch block can restore them;
            // members are copied only when they are about to be replaced.
            oldDesc = mnAlias.Description;
            oldVI = mnAlias.VisibleInternally;

            // changed with member list
            if (ls != null)
                if (changed && (ls is List<string>))
                    oldMembers.AddRange(mnAlias.GetMembers());

            mnAlias.Description = desc;
            mnAlias.VisibleInternally = vi;

            if (ls != null)
                if (changed && (ls is List<string>))
                    mnAlias.SetMembers(ls as List<string>);

            bool b = md.Save();
            if (!b) throw new Exception(Resources.Translation.ExceptionSaveUnable);

            EditAliasInLDAP(mnAlias);

            return b;
        }
        catch (Exception ex)
        {
            // Restores the in-memory alias when Save failed or threw, so it does not keep unsaved
            // edits. Members are restored under the same condition that replaced them.
            if (mnAlias != null)
            {
                mnAlias.Description = oldDesc;
                mnAlias.VisibleInternally = oldVI;

                // changed with member list
                if (ls != null)
                    if (changed && (ls is List<string>))
                        mnAlias.SetMembers(oldMembers);
            }
            errormsg = ex.Message;
        }
        return false;
    }

    /// <summary>
    /// Same background-thread pattern as AddAliasToLDAP, pushing the edited alias to LDAP.
    /// </summary>
    private static void EditAliasInLDAP(TorlaNorAlias alias)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ThreadStart ts = () =>
            {
                try
                {
                    lm.EditAlias(alias);
                }
                catch (Exception) { }
            };

            Thread thr = new Thread(ts);
            thr.Start();
        }
        catch (Exception) { }
    }
    #endregion

    #region DeleteAlias
    /// <summary>
    /// Deletes the named aliases in one call and saves once. count is how many requested names were
    /// deleted; for example, three names with one not deleted gives 2. Returns false when nothing
    /// was deleted, when Save fails or on any exception; count may then still be non-zero.
    /// </summary>
    public static bool DeleteAlias(string domain, List<string> ls, out int count)
    {
        count = 0;

        if (string.IsNullOrEmpty(domain) || ls.Count < 1) return false;

        try
        {
            TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
            if (md == null) return false;

            //
            // cache the group hierarchy here since later on we are going to delete alias
            //
            List<TorlaNorAlias> mnAliases = new List<TorlaNorAlias>();
            ReadOnlyCollection<TorlaNorGroupHierarchy> rgh = null;

            // Alias objects are fetched while they still exist in the domain, for the LDAP step
            // after deletion; unknown names are skipped. rgh ends up holding the group hierarchies
            // of the last alias found.
            for (int i = 0; i < ls.Count; i++)
            {
                TorlaNorAlias mn = md.GetAlias(ls[i]);
                if (mn != null)
                {
                    mnAliases.Add(mn);
                    rgh = mn.GroupHierarchies;
                }
            }

            List<string> lsDidNotDelete = new List<string>();
            md.DeleteAlias(ls, ref lsDidNotDelete);
            count = ls.Count - lsDidNotDelete.Count;
            if (count == 0) return false;

            bool b = md.Save();

            if (b)
                DeleteAliasInLDAP(mnAliases, rgh);

            return b;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// On a background thread, removes each alias from LDAP and then from every group hierarchy in
    /// rgh. Each call has its own try, so one failure does not stop the rest.
    /// </summary>
    private static void DeleteAliasInLDAP(List<TorlaNorAlias> ls, ReadOnlyCollection<TorlaNorGroupHierarchy> rgh)
    {
        try
        {
            TorlaNorLDAPManager lm = WebAdmin_Config.LDAPManager;

            ThreadStart ts = () =>
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    TorlaNorAlias mn = ls[i];
                    if (mn != null)
                    {
                        try
                        {
                            lm.DeleteAlias(mn);
                            
                            if (rgh != null)
                            {
                                for (int j = 0; j < rgh.Count; j++)
                                {
                                    try
                                    {
                                        lm.DeleteAlias(rgh[j].GroupHierarchyName, mn);
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                }
            };

            Thread thr = new Thread(ts);
            thr.Start();
        }
        catch (Exception) { }
    }
    #endregion

    #region SortHelper
    /// <summary>
    /// Translates a grid sort expression into alias sort field and direction. Only AliasName and
    /// Description are recognised. Any other field, or an order that is neither ascending nor
    /// descending, yields SortBy.None, ascending.
    /// </summary>
    public static void GetSortData(GridSortExpression exp, out TorlaNorAlias.SortBy sortBy, out SortingDirection sortDir)
    {
        sortBy = TorlaNorAlias.SortBy.None;
        sortDir = SortingDirection.Ascending;

        switch (exp.FieldName)
        {
            case "AliasName":
                if (exp.SortOrder == GridSortOrder.Ascending)
                {
                    sortBy = TorlaNorAlias.SortBy.AliasName;
                    sortDir = SortingDirection.Ascending;
                }
                else if (exp.SortOrder == GridSortOrder.Descending)
                {
                    sortBy = TorlaNorAlias.SortBy.AliasName;
                    sortDir = SortingDirection.Descending;
                }
                break;
            case "Description":
                if (exp.SortOrder == GridSortOrder.Ascending)
                {
                    sortBy = TorlaNorAlias.SortBy.Description;
                    sortDir = SortingDirection.Ascending;
                }
                else if (exp.SortOrder == GridSortOrder.Descending)
                {
                    sortBy = TorlaNorAlias.SortBy.Description;
                    sortDir = SortingDirection.Descending;
                }
                break;
            default:
                sortBy = TorlaNorAlias.SortBy.None;
                sortDir = SortingDirection.Ascending;
                break;
        }

    }

    #endregion
}

#endregion
