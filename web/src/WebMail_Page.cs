using System;
using System.Web;

/// <summary>
/// Base of the WebMail pages and message-rule dialogs. An administrator opens another user's
/// mailbox with "domain=..&amp;acc=.." in the query (the impersonation parameter); the pages pass it
/// on to WebMail_Session and to their links, and act on that user.
/// </summary>
public class WebMail_Page : CommonPage
{
    /// <summary>"domain={domain}&amp;acc={account}" (URL-encoded) when both are in the query, else null.</summary>
    public string GetImpersonateParam()
    {
        return GetImpersonateParam(Context);
    }

    private static string GetImpersonateParam(HttpContext context)
    {
        string account = context.Request.QueryString["acc"];
        string domain = context.Request.QueryString["domain"];
        if (String.IsNullOrEmpty(account) || String.IsNullOrEmpty(domain))
            return null;
        return String.Format("domain={0}&acc={1}", context.Server.UrlEncode(domain), context.Server.UrlEncode(account));
    }

    /// <summary>The user the page acts on: the impersonated account@domain, or the signed-in user.</summary>
    public string GetUserName()
    {
        return GetUserName(GetImpersonateParam());
    }

    public static string GetUserName(HttpContext context)
    {
        return GetUserName(GetImpersonateParam(context));
    }

    /// <summary>account@domain from an impersonation parameter; the signed-in user when it is empty.</summary>
    public static string GetUserName(string param)
    {
        if (!String.IsNullOrEmpty(param))
        {
            System.Collections.Specialized.NameValueCollection values = HttpUtility.ParseQueryString(param);
            string account = values["acc"];
            string domain = values["domain"];
            if (!String.IsNullOrEmpty(account) && !String.IsNullOrEmpty(domain))
                return account.IndexOf('@') >= 0 ? account : account + "@" + domain;
        }
        return HttpContext.Current.User.Identity.Name;
    }

    /// <summary>The mail folder of the request ("fpath", else the folder last selected): as is when raw, else URL-encoded.</summary>
    public string GetMailFolder(bool raw)
    {
        return GetFolder(SessionKey.SelectedFolderPath, raw);
    }

    /// <summary>The contact folder of the request ("fpath", else the contact folder last selected).</summary>
    public string GetContactFolder(bool raw)
    {
        return GetFolder(SessionKey.SelectedContactFolderPath, raw);
    }

    private string GetFolder(string sessionKey, bool raw)
    {
        string folder = GetFolderPath(Request.QueryString["fpath"], sessionKey, GetImpersonateParam());
        if (folder == null || raw)
            return folder;
        return Server.UrlEncode(folder);
    }

    /// <summary>The contact folder a page script names (URL-encoded), else the one last selected.</summary>
    public static string GetContactFolderPath(string folderenc, string param)
    {
        return GetFolderPath(HttpUtility.UrlDecode(folderenc ?? ""), SessionKey.SelectedContactFolderPath, param);
    }

    /// <summary>The mail folder a page script names (URL-encoded), else the one last selected.</summary>
    public static string GetMailFolderPath(string folderenc, string param)
    {
        return GetFolderPath(HttpUtility.UrlDecode(folderenc ?? ""), SessionKey.SelectedFolderPath, param);
    }

    private static string GetFolderPath(string folder, string sessionKey, string param)
    {
        if (String.IsNullOrEmpty(folder))
            folder = WebMail_Session.GetSessionRefType<string>(sessionKey, param);
        return folder;
    }
}
