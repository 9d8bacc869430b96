/*
 * Defines the string keys that pages use to store state in the ASP.NET session, plus helpers that
 * read and write session values, optionally tied to another user. SessionKey only names the keys.
 * WebMail_Session builds the real slot name from a key plus a user name, which
 * WebMail_Page.GetUserName derives from a request parameter. When that name matches the signed-in
 * identity the suffix is dropped, so a user's own values and values addressed to them by name
 * share one slot. A value is found only when the getter is called with the same key and param as
 * the setter.
 */
using System;
using System.Web;

/// <summary>
/// Summary description for SessionKey
/// </summary>
public class SessionKey
{
    //Current Folder Name and Path
    public const string SelectedFolderPath = "SelectedFolderPath";
    public const string SelectedFolderName = "SelectedFolderName";

    //ContactWindow Selected Folder Name and Path
    public const string SelectedContactFolderPath = "SelectedContactFolderPath";
    public const string SelectedContactFolderName = "SelectedContactFolderName";

    //Current Message MailID
    public const string SelectedMailID = "SelectedMailID";

    //Mailbox Sortby and sorting Direction
    public const string SortBy = "SortBy";
    public const string SortDirection = "SortDirection";

    public const string SettingPage = "SettingPage";

    public const string Subject = "Subject";

    //WebAdmin - import file 
    public const string ImportFile = "ImportFile";
    //WebAdmin - remember the last view into radcontactswindow
    public const string ContactView = "ContactView";

    public const string SearchTotalCount = "SearchTotalCount";
    public const string SearchTotalCount2 = "SearchTotalCount2";

    public const string FolderSortExpressions = "FolderSortExpressions";

    public const string ListMapIndex = "ListMapIndex";
    public const string ListFieldMap = "ListFieldMap";

    public const string ContactList = "ContactList";

    //Match the mailbox To, Cc, Bcc fields to the new composewindow fields
    public const string MailFrom = "MailFrom";
    public const string MailTo = "MailTo";
    public const string MailCC = "MailCC";
    public const string MailBCC = "MailBCC";
    public const string MailRecp = "MailRecp";


    //Constructor
    public SessionKey() { }
}

public class WebMail_Session 
{
    // Keys of the message-rule dialogs' values that WebAdmin_MsgRuleDialog has no key for.
    public const string RuleConFromMember = "RuleConFromMember";
    public const string RuleConSecuritySubject = "RuleConSecuritySubject";
    public const string RuleConSize = "RuleConSize";

    //dic[key] = value
    public static void SetSessionRefType<T>(string sessionKey, T value, string param) where T:class
    {
        // An empty or null sessionKey stores nothing and raises no error, so a caller gets no sign
        // that the write was skipped.
        if (!string.IsNullOrEmpty(sessionKey))
        {
            if (String.IsNullOrEmpty(param))
            {
                HttpContext.Current.Session[sessionKey] = value;
            }
            else
            {
                string username = WebMail_Page.GetUserName(param);
                if (username == HttpContext.Current.User.Identity.Name)
                {
                    // Setting the name to null makes the concatenation below yield sessionKey
                    // alone, because appending a null string adds nothing. For example, key
                    // "SortBy" stays "SortBy" for the signed-in user and becomes "SortByu2" for
                    // user u2.
                    username = null;
                }
                HttpContext.Current.Session[sessionKey + username] = value;
            }
        }
    }
    /// <summary>
    /// The slot rules match SetSessionRefType. The struct is boxed into the session, so a later
    /// read must ask for exactly the same T to unbox it.
    /// </summary>
    public static void SetSessionValueType<T>(string sessionKey, T value, string param) where T:struct
    {
        if (!string.IsNullOrEmpty(sessionKey))
        {
            if (String.IsNullOrEmpty(param))
            {
                HttpContext.Current.Session[sessionKey] = value;
            }
            else
            {
                string username = WebMail_Page.GetUserName(param);
                if (username == HttpContext.Current.User.Identity.Name)
                {
                    username = null;
                }
                HttpContext.Current.Session[sessionKey + username] = value;
            }
        }
    }

    /// <summary>
    /// Returns null for an empty key, for a missing slot, and for a stored value that is not a T,
    /// because the as cast yields null instead of throwing.
    /// </summary>
    public static T GetSessionRefType<T>(string sessionKey, string param) where T:class
    {
        if (string.IsNullOrEmpty(sessionKey))
        {
            return null;
        }

        if(string.IsNullOrEmpty(param))
        {
            return HttpContext.Current.Session[sessionKey] as T;
        }

        string username = WebMail_Page.GetUserName(param);
        if (username == HttpContext.Current.User.Identity.Name)
        {
            username = null;
        }
        return HttpContext.Current.Session[sessionKey + username] as T;
    }

    public static T GetSessionValueType<T>(string sessionKey, string param) where T:struct
    {
        if (string.IsNullOrEmpty(sessionKey))
        {
            return default(T);
        }

        // Checking for null first avoids unboxing a missing slot, which would throw. A missing
        // value comes back as default(T), for example 0 for int, so a stored zero and an absent
        // value look alike.
        if (string.IsNullOrEmpty(param) && HttpContext.Current.Session[sessionKey] == null)
        {
            return default(T);
        }

        if (string.IsNullOrEmpty(param))
        {
            // Direct unboxing throws InvalidCastException when the slot holds another type, for
            // example an int read back as long.
            return (T)HttpContext.Current.Session[sessionKey];
        }

        string username = WebMail_Page.GetUserName(param);
        if (username == HttpContext.Current.User.Identity.Name)
        {
            username = null;
        }

        // The same missing-slot guard is repeated for the per-user key, which may differ from the
        // plain key checked above.
        if (HttpContext.Current.Session[sessionKey + username] == null)
        {
            return default(T);
        }

        return (T)HttpContext.Current.Session[sessionKey + username];
    }
}
