/*
 * Holds one row of a webmail contact listing: a plain contact, a distribution list, or a domain
 * distribution list, with a display name, email, id and department. The static helpers return one
 * name-sorted page of such rows and give null-safe, case-insensitive comparers. GetPartialList
 * changes the list it is given: it sorts it in place and then empties it.
 */
using System;
using System.Collections.Generic;

public class WebMail_ContactObjectList
{
    private int index = 0;
    private string name = null;
    private string email = null;
    private string uid = null;
    private string department = null;
    private bool isdistributionlist = false;
    private bool isdomaindistributionlist = false;

    public WebMail_ContactObjectList()
    { }

    public WebMail_ContactObjectList( string n, string em )
        : this( n, em, null )
    {
    }

    /// <summary>
    /// The index is set after the chained constructor runs, and the flags stay false.
    /// </summary>
    public WebMail_ContactObjectList( int idx, string n, string em )
        : this( n, em, null)
    {
        index = idx;
    }

    public WebMail_ContactObjectList( string n, string em, string id )
        : this( n, em, id, false, false )  
    {
    }

    /// <summary>
    /// Department is set by no constructor; it is only assigned through its setter.
    /// </summary>
    public WebMail_ContactObjectList( string n, string em, string id, bool i, bool idomain )
    {
        name = n;
        email = em;
        uid = id;
        isdistributionlist = i;
        isdomaindistributionlist = idomain;
    }
    public int Index
    {
        get { return index; }
        set { index = value; }
    }
    public string Name
    {
        get { return name; }
    }
    public string Email
    {
        get { return email; }
    }
    /// <summary>
    /// Puts a backslash before each apostrophe, e.g. "o'neil@x" becomes "o\'neil@x"; null or empty
    /// is returned unchanged.
    /// </summary>
    public string EscapedEmail
    {
        get
        {
            if( string.IsNullOrEmpty( email ) )
                return email;

            string escaped = email;
            escaped = escaped.Replace( "'", "\\'" );
            return escaped;
        }
    }
    public string UID
    {
        get { return uid; }
    }
    public string Department
    {
        get { return department; }
        set { department = value; }
    }
    public bool IsDistributionList
    {
        get { return isdistributionlist; }
    }
    public bool IsDomainDistributionList
    {
        get { return isdomaindistributionlist; }
    }
    /// <summary>
    /// True only when neither list flag is set.
    /// </summary>
    public bool IsContact
    {
        get { return !IsDistributionList && !IsDomainDistributionList; }
    }
    /// <summary>
    /// Uses the same zero-based paging as the domain listing. Example: 5 items, pageSize 2, index 2
    /// gives diffIndex 1, count 1, and only the fifth item. There is no try, so a pageSize of 0
    /// throws DivideByZeroException to the caller.
    /// </summary>
    public static List<WebMail_ContactObjectList> GetPartialList( List<WebMail_ContactObjectList> tmp, int index, int pageSize, out int totalCount )
    {
        List<WebMail_ContactObjectList> retList = new List<WebMail_ContactObjectList>();
        totalCount = 0;

        if( tmp == null )
            return retList;

        totalCount = tmp.Count;

        int diffIndex = totalCount - ( index * pageSize );
        int temp = diffIndex / pageSize;
        int count = temp > 0 ? pageSize : diffIndex;
        // Sorts the caller's list in place, so the page is taken in name order.
        tmp.Sort( CompareByName );
        for( int i = 0, j = index * pageSize; i < count; i++, j++ )
        {
            retList.Add( tmp[j] );
        }
        // Empties the caller's list after copying the page; only the returned list keeps the
        // entries.
        tmp.Clear();

        return retList;
    }
    /// <summary>
    /// Nulls sort first; names compare case-insensitively, and a null name sorts before any string.
    /// </summary>
    public static int CompareByName( WebMail_ContactObjectList c1, WebMail_ContactObjectList c2 )
    {
        if( c1 == null )
        {
            if( c2 == null )
                return 0;
            else
                return -1;
        }
        else if( c2 == null )
            return 1;

        return String.Compare( c1.Name, c2.Name, true );
    }
    public static int CompareByEmail( WebMail_ContactObjectList c1, WebMail_ContactObjectList c2 )
    {
        if( c1 == null )
        {
            if( c2 == null )
            return 0;
        else
                return -1;
        }
        else if( c2 == null )
            return 1;

        return String.Compare( c1.Email, c2.Email, true );
    }
    /// <summary>
    /// Department can be null, because no constructor sets it; String.Compare puts null departments
    /// first.
    /// </summary>
    public static int CompareByDepartment( WebMail_ContactObjectList c1, WebMail_ContactObjectList c2 )
    {
        if( c1 == null )
        {
            if( c2 == null )
                return 0;
            else
                return -1;
        }
        else if( c2 == null )
            return 1;

        return String.Compare( c1.Department, c2.Department, true );
    }
}
