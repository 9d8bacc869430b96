/*
 * Wraps the group policy operations of a domain's configuration object for the admin web pages:
 * listing (whole, filtered or one page at a time), single lookup, add, edit and delete, plus two
 * comparers and a mapping from a grid sort expression to sort settings. Each operation first
 * resolves the domain through WebAdmin_DomainXML.GetDomain and treats an empty domain name or a
 * null lookup as failure. Changes are made on that domain object in memory and persisted by its
 * Save call. Add and edit undo their in-memory changes when a later step throws.
 */
using System;
using System.Collections.Generic;
using System.Web;

using TaldaTec.TorlaNor.Config;

using Resources;

public static class WebAdmin_Group
{
    /// <summary>
    /// Sorts by name ascending and passes an empty search text with Beginning matching through to
    /// the filtered overload.
    /// </summary>
    public static List<TorlaNorGroupPolicy> LoadGroups(string domain)
    {
        return LoadGroupsSortBy(domain, TorlaNorDomainXML.GetGroupPolicyBy.GroupPolicyName, TorlaNorDomainXML.MatchingCondition.Beginning, "", TorlaNorGroupPolicy.SortBy.GroupPolicyName, SortingDirection.Ascending);
    }

    /// <summary>
    /// The page index is zero-based, and totalCount receives the size of the whole list, not the
    /// size of the returned page.
    /// </summary>
    public static List<TorlaNorGroupPolicy> LoadGroups(string domain, int index, int pageSize, out int totalCount)
    {
        return LoadGroupsSortBy(domain, index, pageSize, out totalCount, TorlaNorGroupPolicy.SortBy.GroupPolicyName, SortingDirection.Ascending);
    }

    public static List<TorlaNorGroupPolicy> LoadGroupsSortBy(string domain, int index, int pageSize, out int totalCount,
        TorlaNorGroupPolicy.SortBy sortBy, SortingDirection sortDir)
    {                               
        List<TorlaNorGroupPolicy> ret = new List<TorlaNorGroupPolicy>();
        // Set before the early returns so callers see zero when the domain is missing.
        totalCount = 0;

        if (string.IsNullOrEmpty(domain))
        {
            return ret;
        }
        TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
        if (md == null)
        {
            return ret;
        }

        // The full sorted list is fetched on every call and then sliced in memory below.
        List<TorlaNorGroupPolicy> allList = md.GetGroupPolicy(TorlaNorDomainXML.GetGroupPolicyBy.GroupPolicyName, TorlaNorDomainXML.MatchingCondition.Beginning, "", sortBy, sortDir);
        totalCount = allList.Count; 
        
        // Counts the items left from the page start. With 25 items and pageSize 10, index 1 gives
        // 15, loop 1 and a full page of 10 (items 10 to 19), while index 2 gives 5, loop 0 and the
        // last 5 items (20 to 24).
        int remainingPos = totalCount - index * pageSize;
        int loop = remainingPos / pageSize;
        // A page at or past the end gives a count of zero or less, so the while loop adds nothing
        // and an empty list comes back.
        int loop2 = (loop > 0) ? pageSize : remainingPos;

        int i = 0;
        int idx = index * pageSize;
        while (i < loop2)
        {
            ret.Add(allList[idx]);
            i++;
            idx++;
        }

        return ret;
    }

    public static List<TorlaNorGroupPolicy> LoadGroupsSortBy(string domain, TorlaNorDomainXML.GetGroupPolicyBy getGroupPolicyBy,
    TorlaNorDomainXML.MatchingCondition matchCondition, string searchText, TorlaNorGroupPolicy.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorGroupPolicy> ret = new List<TorlaNorGroupPolicy>();

        if (string.IsNullOrEmpty(domain))
        {
            return ret;
        }
        TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
        if (md == null)
        {
            return ret;
        }
        
        // Replaces the empty list with whatever the domain returns for these filters.
        ret = md.GetGroupPolicy(getGroupPolicyBy, matchCondition, searchText, sortBy, sortDir);
        return ret;
    }

    /// <summary>
    /// Matches the Comparison delegate shape. Nulls order before any policy, two nulls are equal,
    /// and otherwise names compare ignoring case.
    /// </summary>
    public static int CompareByGroupPolicyName(TorlaNorGroupPolicy g1, TorlaNorGroupPolicy g2)
    {
        if (g1 == null)
        {
            if (g2 == null)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (g2 == null)
            {
                return 1;
            }
        }

        return string.Compare(g1.GroupPolicyName, g2.GroupPolicyName, true);
    }

    /// <summary>
    /// Uses the same null ordering as CompareByGroupPolicyName but compares Description, ignoring
    /// case.
    /// </summary>
    public static int CompareByDescription(TorlaNorGroupPolicy g1, TorlaNorGroupPolicy g2)
    {
        if (g1 == null)
        {
            if (g2 == null)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (g2 == null)
            {
                return 1;
            }
        }

        return string.Compare(g1.Description, g2.Description, true);
    }

    /// <summary>
    /// Returns null for an empty argument or an unknown domain, and otherwise leaves the lookup to
    /// the domain object.
    /// </summary>
    public static TorlaNorGroupPolicy GetGroupPolicy(string domain, string gpname)
    {
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(gpname))
        {
            return null;
        }

        TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
        if (md == null)
        {            
            return null;
        }

        return md.GetGroupPolicy(gpname);
    }

    /// <summary>
    /// str[0] becomes the description, and str[1], when given, goes to the domain's two-argument
    /// AddGroupPolicy. Returns true only when the policy was added and the domain saved; errormsg
    /// can still be set on success when some users could not be added.
    /// </summary>
    public static bool AddGroupPolicy(string domain, string gpname, List<TorlaNorUser> userList, out string errormsg, params string[] str)
    {
        errormsg = null;
        // Tracks whether the domain accepted the policy, so the catch block knows whether there is
        // anything to roll back.
        bool added = false;
        TorlaNorDomainXML md = null;
        try
        {
            if (string.IsNullOrEmpty(domain))
            {
                throw new Exception(Translation.ExceptionDomainNotFound);
            }

            if (string.IsNullOrEmpty(gpname))
            {
                throw new Exception(Translation.ExceptionGroupPolicyRequiredName);
            }

            md = WebAdmin_DomainXML.GetDomain(domain);
            if (md == null)
            {
                throw new Exception(Translation.ExceptionDomainNotFound);
            }

            TorlaNorGroupPolicy gp = new TorlaNorGroupPolicy(gpname);
            gp.Description = str[0];
            if (str.Length > 1)
            {
                added = md.AddGroupPolicy(gp, str[1]);
            }
            else
            {
                added = md.AddGroupPolicy(gp);
            }

            // A refusal by the domain returns false without an error message and without saving.
            if (added == false)
            {
                return false;
            }

            // add user
            if (userList != null)
            {
                List<TorlaNorUser> failAddedList = new List<TorlaNorUser>();
                // Users go onto the policy object that was already added. A failure here only
                // records a count in errormsg and does not stop the save.
                bool bres = gp.AddUser(userList, ref failAddedList);
                if (bres == false)
                {
                    errormsg = string.Format(Translation.ErrMsgUsersFailAdded, failAddedList.Count);
                }
            }

            bool res = md.Save();
            if (res == false)
            {
                // Throwing sends control to the catch block, which removes the newly added policy
                // again.
                throw new Exception(Translation.ExceptionSaveUnable);
            }
            
            return res;
        }
        catch (Exception ex)
        {
            if (added && md != null)
            {
                // Rollback removes the new policy from the in-memory domain with the flag set to
                // true, and no Save follows it here.
                md.DeleteGroupPolicy(gpname, true);
            }
            errormsg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// Users are replaced only when changed is true and userList is a List&lt;TorlaNorUser&gt;; any
    /// other object leaves the members as they are. On failure the in-memory policy gets back its
    /// description and, where replaced, its users. That restore is not saved.
    /// </summary>
    public static bool EditGroupPolicy(string domain, string gpname, object userList, bool changed, string desc, out string errormsg)
    {
        errormsg = null;
        string origDesc = null;
        // Holds a snapshot of the current members, filled only when they are about to be replaced,
        // so the catch block can put them back.
        List<TorlaNorUser> origUserList = new List<TorlaNorUser>();
        TorlaNorGroupPolicy gp = null;

        try
        {
            if (string.IsNullOrEmpty(domain))
            {
                throw new Exception(Translation.ExceptionDomainNotFound);
            }

            if (string.IsNullOrEmpty(gpname))
            {
                throw new Exception(Translation.ExceptionGroupPolicyNotFound);
            }

            TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
            if (md == null)
            {
                throw new Exception(Translation.ExceptionDomainNotFound);
            }

            // The policy is looked up again through GetGroupPolicy, which repeats the domain
            // lookup, while the Save below is called on md from the first lookup.
            gp = GetGroupPolicy(domain, gpname);
            if (gp == null)
            {
                throw new Exception(Translation.ExceptionGroupPolicyNotFound);
            }

            origDesc = gp.Description;

            if (userList != null)
            {
                if (changed && userList is List<TorlaNorUser>)
                {
                    origUserList.AddRange(gp.GetUsers());
                }
            }

            gp.Description = desc;

            if (userList != null)
            {
                if (changed && userList is List<TorlaNorUser>)
                {
                    
                    List<TorlaNorUser> users = userList as List<TorlaNorUser>;

                    // Copied into a separate list before DeleteAllUsers runs, and this copy is the
                    // list that gets added.
                    List<TorlaNorUser> tupleList = new List<TorlaNorUser>(users.Count);
                    tupleList.AddRange(users);

                    // delete user
                    gp.DeleteAllUsers();

                    // add user
                    List<TorlaNorUser> failAddedList = new List<TorlaNorUser>();
                    // A partial failure only records the count in errormsg; the save still happens
                    // and true can be returned.
                    bool bres = gp.AddUser(tupleList, ref failAddedList);
                    if (bres == false)
                    {
                        errormsg = string.Format(Translation.ErrMsgUsersFailAdded, failAddedList.Count);
                    }
                }
            }

            bool res = md.Save();
            if (res == false)
            {
                throw new Exception(Translation.ExceptionSaveUnable);
            }
            
            return res;
        }
        catch (Exception ex)
        {
            // gp stays null if the failure came before the policy was found, and then there is
            // nothing to restore.
            if (gp != null)
            {
                gp.Description = origDesc;
                                
                if (userList != null)
                {
                    if (changed && userList is List<TorlaNorUser>)
                    {
                        gp.DeleteAllUsers();
                        List<TorlaNorUser> failAddedList = new List<TorlaNorUser>();
                        // The result of re-adding the original members is not checked or reported.
                        gp.AddUser(origUserList, ref failAddedList);
                    }
                }
            }
            errormsg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// count is the number of names the domain reported as deleted, and a single Save follows only
    /// when it is above zero. An empty list, an unknown domain, no deletions, a failed save or any
    /// exception gives false, and after an exception count keeps the deletions made so far.
    /// </summary>
    public static bool DeleteGroupPolicy(string domain, List<string> ls, bool deleteChild, out int count)
    {
        count = 0;
        if (string.IsNullOrEmpty(domain) || ls.Count < 1)
        {
            return false;
        }

        try
        {
            TorlaNorDomainXML md = WebAdmin_DomainXML.GetDomain(domain);
            if (md == null)
            {
                return false;
            }

            for (int i = 0; i < ls.Count; i++)
            {
                if (md.DeleteGroupPolicy(ls[i], deleteChild))
                {
                    count++;
                }
            }

            if (count == 0)
            {
                return false;
            }

            bool res = md.Save();

            return res;
        }
        catch (Exception)
        {
        }

        return false;
    }

    /// <summary>
    /// Maps a grid sort column to policy sort settings. An unknown column name, or a known column
    /// whose order is neither Ascending nor Descending, leaves the default SortBy value and
    /// Ascending.
    /// </summary>
    public static void GetSortData(Telerik.Web.UI.GridSortExpression exp, out TorlaNorGroupPolicy.SortBy sortBy, out SortingDirection sortDir)
    {
        sortBy = default(TorlaNorGroupPolicy.SortBy);
        sortDir = SortingDirection.Ascending;

        switch (exp.FieldName)
        {
            case "GroupPolicyName":
                if (exp.SortOrder == Telerik.Web.UI.GridSortOrder.Ascending)
                {
                    sortBy = TorlaNorGroupPolicy.SortBy.GroupPolicyName;
                    sortDir = SortingDirection.Ascending;
                }
                else if (exp.SortOrder == Telerik.Web.UI.GridSortOrder.Descending)
                {
                    sortBy = TorlaNorGroupPolicy.SortBy.GroupPolicyName;
                    sortDir = SortingDirection.Descending;
                }
                break;
            case "Description":
                if (exp.SortOrder == Telerik.Web.UI.GridSortOrder.Ascending)
                {
                    sortBy = TorlaNorGroupPolicy.SortBy.Description;
                    sortDir = SortingDirection.Ascending;
                }
                else if (exp.SortOrder == Telerik.Web.UI.GridSortOrder.Descending)
                {
                    sortBy = TorlaNorGroupPolicy.SortBy.Description;
                    sortDir = SortingDirection.Descending;
                }
                break;
            default:
                sortBy = default(TorlaNorGroupPolicy.SortBy);
                sortDir = SortingDirection.Ascending;
                break;
        }
    }
}
