/*
 * Returns the users or aliases of a named group hierarchy within a domain, either as a whole list
 * or as one page. Each method resolves the domain through WebAdmin_DomainXML.GetDomain, then the
 * group through GetGroupHierarchy, and asks the group for its members in the requested order. A
 * missing input or a failed lookup yields an empty list rather than an error. The overloads
 * without sort arguments default to ascending account name or alias name. The paged overloads also
 * return the full member count through totalCount, so callers can size a pager.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using static WebAdmin_Config;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// Summary description for GroupHierarchy
/// </summary>
public class WebAdmin_GroupHierarchy
{
	public static List<TorlaNorUser> LoadUsers(string domain, string groupName)
	{
        return LoadUsersSortBy(domain, groupName, TorlaNorUser.SortBy.AccountName, SortingDirection.Ascending);
	}

    public static List<TorlaNorUser> LoadUsers(string domain, string groupName, int index, int pageSize, out int totalCount)
    {
        return LoadUsersSortBy(domain, groupName, index, pageSize, out totalCount, TorlaNorUser.SortBy.AccountName, SortingDirection.Ascending);
    }

    public static List<TorlaNorUser> LoadUsersSortBy(string domain, string groupName, TorlaNorUser.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorUser> list = new List<TorlaNorUser>();

        // Only the domain is tested here. An empty groupName still reaches GetGroupHierarchy, and
        // its null result decides the outcome.
        if (string.IsNullOrEmpty(domain))
        {
            return list;
        }

        TorlaNorDomainXML domobj = WebAdmin_DomainXML.GetDomain(domain);

        if (domobj == null)
        {
            return list;
        }

        TorlaNorGroupHierarchy grpObj = domobj.GetGroupHierarchy(groupName);

        if (grpObj == null)
        {
            return list;
        }

        // The group's list is returned as it is, without paging or copying in this method.
        list = grpObj.GetUsers(sortBy, sortDir);

        return list;
    }

    public static List<TorlaNorUser> LoadUsersSortBy(string domain, string groupName, int index, int pageSize, out int totalCount, TorlaNorUser.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorUser> list = new List<TorlaNorUser>();
        // The out parameter must be assigned before any early return, so empty or failed lookups
        // report a count of zero.
        totalCount = 0;
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(groupName))
        {
            return list;
        }

        TorlaNorDomainXML domobj = WebAdmin_DomainXML.GetDomain(domain);

        if (domobj == null)
        {
            return list;
        }

        TorlaNorGroupHierarchy grpObj = domobj.GetGroupHierarchy(groupName);

        if (grpObj == null)
        {
            return list;
        }

        List<TorlaNorUser> tmpList = grpObj.GetUsers(sortBy, sortDir);
        totalCount = tmpList.Count;

        // Worked example with index counting pages from zero: 25 users, pageSize 10, index 2 gives
        // remainingItems 25 - 20 = 5 and pageCount 0. With index 1 the values are 15 and 1.
        int remainingItems = totalCount - (index * pageSize);
        int pageCount = remainingItems / pageSize;

        // A full page is taken while at least pageSize items remain; otherwise only the remainder
        // is taken. That makes the last page short, for example items 20 to 24 in the case above.
        int itemsToSelect = pageCount > 0 ? pageSize : remainingItems;

        // j starts at the first item of the requested page and advances with i, copying a
        // contiguous slice of the sorted list.
        for (int i = 0, j = index * pageSize; i < itemsToSelect; i++, j++)
        {
            list.Add(tmpList[j]);
        }

        return list;
    }

    public static List<TorlaNorAlias> LoadAliases(string domain, string groupName)
    {
        return LoadAliasesSortBy(domain, groupName, TorlaNorAlias.SortBy.AliasName, SortingDirection.Ascending);
    }

    public static List<TorlaNorAlias> LoadAliases(string domain, string groupName, int index, int pageSize, out int totalCount)
    {
        return LoadAliasesSortBy(domain, groupName, index, pageSize, out totalCount, TorlaNorAlias.SortBy.AliasName, SortingDirection.Ascending);
    }

    public static List<TorlaNorAlias> LoadAliasesSortBy(string domain, string groupName, TorlaNorAlias.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorAlias> list = new List<TorlaNorAlias>();

        // Unlike the user overload, this one also treats an empty groupName as no result before
        // any lookup.
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(groupName))
        {
            return list;
        }
        TorlaNorDomainXML domobj = WebAdmin_DomainXML.GetDomain(domain);

        if (domobj == null)
        {
            return list;
        }

        TorlaNorGroupHierarchy grpObj = domobj.GetGroupHierarchy(groupName);

        if (grpObj == null)
        {
            return list;
        }

        list = grpObj.GetAliases(sortBy, sortDir);

        return list;
    }

    public static List<TorlaNorAlias> LoadAliasesSortBy(string domain, string groupName, int index, int pageSize, out int totalCount, TorlaNorAlias.SortBy sortBy, SortingDirection sortDir)
    {
        List<TorlaNorAlias> list = new List<TorlaNorAlias>();
        totalCount = 0;
        if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(groupName))
        {
            return list;
        }
        
        TorlaNorDomainXML domobj = WebAdmin_DomainXML.GetDomain(domain);

        if (domobj == null)
        {
            return list;
        }

        TorlaNorGroupHierarchy grpObj = domobj.GetGroupHierarchy(groupName);

        if (grpObj == null)
        {
            return list;
        }

        List<TorlaNorAlias> tmpList = grpObj.GetAliases(sortBy, sortDir);
        totalCount = tmpList.Count;

        // The paging arithmetic matches the user overload. For example, 7 aliases with pageSize 3
        // and index 2 give remainingItems 1 and pageCount 0, so only alias 6 is copied.
        int remainingItems = totalCount - (index * pageSize);
        int pageCount = remainingItems / pageSize;

        int itemsToSelect = pageCount > 0 ? pageSize : remainingItems;

        for (int i = 0, j = index * pageSize; i < itemsToSelect; i++, j++)
        {
            list.Add(tmpList[j]);
        }

        return list;
    }
}
