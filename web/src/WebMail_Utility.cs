/*
 * Supplies page helpers for the mail pages: registering startup scripts, turning plain text into
 * HTML with clickable links, and finding or clearing per-user working folders. Each per-user path
 * starts from WebAdmin_Config.GetUserDirectory, taken either from the signed-in user in the
 * current HTTP context or from an explicit user and base directory. The explicit form lets cleanup
 * run off the request thread. Link conversion writes anchors with bracket placeholders,
 * HTML-encodes the text, and then turns the placeholders back into markup, so only the generated
 * tags survive the encoding.
 */
using System;
using System.IO;
using System.Web;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.UI;

using Telerik.Web.UI;

public static class WebMail_Utility
{
    private static Regex RegexUrlPattern = new Regex(@"(?<!<(.*?)([\""']*)(http(s)?://|www.)*)((http(s)?://|www.)([\w-./?%&_+@#=:?@;~]*)?)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    /// <summary>
    /// Matches the same URL shape without the lookbehind; NormalizeToHTML uses it through
    /// ResolveLinksInPlainText.
    /// </summary>
    private static Regex RegexUrlPattern2 = new Regex(@"((http(s)?://|www.)([\w-./?%&_+@#=:?@;~]*)?)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
    private const string urlpattern = @"(?<!<(.*?)([\""']*)(http(s)?://|www.)*)((http(s)?://|www.)([\w-./?%&_+@#=:?@;~]*)?)";
    private const string urlpattern2 = @"((http(s)?://|www.)([\w-./?%&_+@#=:?@;~]*)?)";

    /// <summary>
    /// Calls the client ShowError once after client load, with the message run through
    /// WebAdmin_Utility.FormatMessage. The handler removes itself so later partial postbacks do not
    /// repeat it. RunScript registers under the same type and key "script", so a second
    /// registration with that type and key in one request is ignored.
    /// </summary>
    public static void ShowError(Page page, String e)
    {
        string scriptString = String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(e));
        scriptString = "<script language='javascript'>function f(){" + scriptString + " Sys.Application.remove_load(f);}; Sys.Application.add_load(f);</script>";
        ScriptManager.RegisterStartupScript(page, page.GetType(), "script", scriptString, false);
    }
    /// <summary>
    /// Runs caller-supplied script once after client load with the same self-removing wrapper; e is
    /// inserted as given.
    /// </summary>
    public static void RunScript(Page page, String e)
    {
        string scriptString = "<script language='javascript'>function f(){" + e + " Sys.Application.remove_load(f);}; Sys.Application.add_load(f);</script>";
        ScriptManager.RegisterStartupScript(page, page.GetType(), "script", scriptString, false);
    }
    /// <summary>
    /// Puts the node with the given value into edit mode once on client load, finding the tree by
    /// clientID with $find. nodeValue is placed inside single quotes as given. The final true
    /// argument makes ScriptManager add the script tags.
    /// </summary>
    public static void StartNodeInEditMode(string clientID, Page page, Type type, String nodeValue)
    {
        string scriptString = "Sys.Application.add_load(EditNode); function EditNode(){ ";
        scriptString = scriptString + "var tree = $find(\"" + clientID + "\");";
        scriptString = scriptString + "var node = tree.findNodeByValue('" + nodeValue + "');";

        scriptString += "if (node != null) node.startEdit();";
        scriptString += "Sys.Application.remove_load(EditNode);};";

        ScriptManager.RegisterStartupScript(page, type, "nodeEdit", scriptString, true);
    }
    /// <summary>
    /// Removes the node between trackChanges and commitChanges so the tree's client state records
    /// the removal for the server.
    /// </summary>
    public static void RemoveNodeAtClient(string clientID, Page page, Type type, String nodeValue)
    {
        string scriptString = "Sys.Application.add_load(RemoveNode); function RemoveNode(){ ";
        scriptString = scriptString + "var tree = $find(\"" + clientID + "\");";
        scriptString = scriptString + "var node = tree.findNodeByValue('" + nodeValue + "');";

        scriptString += "tree.trackChanges();";
        scriptString += "if (node != null) node.get_parent().get_nodes().remove(node);";
        scriptString += "tree.commitChanges();";
        scriptString += "Sys.Application.remove_load(RemoveNode);};";

        ScriptManager.RegisterStartupScript(page, type, "nodeRemove", scriptString, true);
    }
    public static string NormalizeToHTML(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return null;
        }
        string encodedString = ResolveLinksInPlainText(s);
        encodedString = HttpUtility.HtmlEncode(encodedString);
        // \r\n is replaced before \n so a Windows line ending gives one <br /> rather than two.
        encodedString = encodedString.Replace("\r\n", "<br />").Replace("\n", "<br />");
        encodedString = encodedString.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;");
        
        encodedString = DecodeHTMLLink(encodedString);
        return encodedString;
    }
    private static string ResolveLinksInPlainText(string input)
    {
        input = RegexUrlPattern2.Replace(input, new MatchEvaluator(MatchLink));
        return input;
    }
    private static string ResolveLinksInHTML(string input)
    {
        input = RegexUrlPattern2.Replace(input, new MatchEvaluator(MatchLinkWithHTMLChar));
        return input;
    }
    public static string ResolveLinks(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return null;
        }
        return input;
    }
    private static string EncodeHTMLLink(string s)
    {
        if (s.IndexOf("www", StringComparison.OrdinalIgnoreCase) == 0)
        {
            return string.Format("[pk:lt]a href=[pk:dquot]http://{0}[pk:dquot] target=[pk:dquot]_blank[pk:dquot][pk:gt]{1}[pk:lt]/a[pk:gt]", s, s);
        }
        return string.Format("[pk:lt]a href=[pk:dquot]{0}[pk:dquot] target=[pk:dquot]_blank[pk:dquot][pk:gt]{1}[pk:lt]/a[pk:gt]", s, s);
    }
    /// <summary>
    /// Must run after HTML encoding; if it ran before, the restored tags would be encoded to
    /// &amp;lt; and &amp;gt;.
    /// </summary>
    private static string DecodeHTMLLink(string s)
    {
        s = s.Replace("[pk:lt]", "<");
        s = s.Replace("[pk:gt]", ">");
        s = s.Replace("[pk:dquot]", "\"");
        return s;
    }
    /// <summary>
    /// Captures[0] is the whole match, so the entire URL becomes the link.
    /// </summary>
    private static string MatchLink(Match m)
    {
        return EncodeHTMLLink(m.Captures[0].Value);
    }
    private static string MatchLinkWithHTMLChar(Match m)
    {
        string str1 = m.Captures[0].Value;
        string str2 = HttpUtility.HtmlDecode(str1);
        string str3 = RegexUrlPattern.Replace(str2, new MatchEvaluator(MatchLinkWithoutHTMLChar));
        int lastIndex = str3.LastIndexOf('*');
        string URL = str3.Substring(0, lastIndex);
        if (URL.Length < str1.Length)
        {
            string str4 = str1.Substring(lastIndex); 
            return string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a>{2}", URL, URL, str4);
        }

        return string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a>", URL, URL);
    }
    private static string MatchLinkWithoutHTMLChar(Match m)
    {
        return m.Captures[0].Value + "*"; 
    }
    public static string ReplaceWithHyperLink(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return null;
        }
        string pattern = @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?|([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
        Regex regex = new Regex(pattern);
        MatchCollection mc = regex.Matches(input);

        foreach (Match match in mc)
        {
            string url = match.Value;
            string replacement;
            if (!url.StartsWith("http"))
                replacement = string.Format("<a href=\"http://{0}\" target=\"_blank\">{1}</a>", url, url);
            else
                replacement = string.Format("<a href=\"{0}\" target=\"_blank\">{1}</a>", url, url);
            input = input.Replace(url, replacement);
        }

        return input;
    }
    /// <summary>
    /// Returns the signed-in user's attachment path ending in a separator. With createDir false
    /// nothing is created, and the path is returned whether or not it exists; the cleanup methods
    /// depend on this so they don't create the folders they are about to delete. The download,
    /// contact export and contact import getters follow the same pattern.
    /// </summary>
    public static string GetAttachmentPath(bool createDir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(HttpContext.Current.User.Identity.Name);
        if (!Directory.Exists(userDirectory))
        {
            if (createDir)
            {
                Directory.CreateDirectory(userDirectory);
            }
        }
        string path = Path.Combine(userDirectory, "attachment") + Path.DirectorySeparatorChar;
        if (!Directory.Exists(path))
        {
            if (createDir)
            {
                Directory.CreateDirectory(path);
            }
        }
        return path;
    }
    /// <summary>
    /// Takes the user and base directory explicitly and never touches the file system, so the
    /// threads started by CleanUpFolders can use it without an HttpContext.
    /// </summary>
    public static string GetAttachmentPath(string currentUser, string dir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(currentUser, dir);
        string path = Path.Combine(userDirectory, "attachment") + Path.DirectorySeparatorChar;
        return path;
    }
    public static string GetDownloadPath(bool createDir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(HttpContext.Current.User.Identity.Name);
        if (!Directory.Exists(userDirectory))
        {
            if (createDir)
            {
                Directory.CreateDirectory(userDirectory);
            }
        }
        string path = Path.Combine(userDirectory, "download") + Path.DirectorySeparatorChar;
        if (!Directory.Exists(path))
        {
            if (createDir)
            {
                Directory.CreateDirectory(path);
            }
        }
        return path;
    }
    public static string GetDownloadPath(string currentUser, string dir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(currentUser, dir);
        string path = Path.Combine(userDirectory, "download") + Path.DirectorySeparatorChar;

        return path;
    }
    public static string GetWinmailSavePath(bool createDir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(HttpContext.Current.User.Identity.Name);
        if (!Directory.Exists(userDirectory))
        {
            if (createDir)
            {
                Directory.CreateDirectory(userDirectory);
            }
        }
        // Joins the subfolder with a literal backslash instead of Path.Combine, giving a path that
        // ends in \winmail_dat\.
        string path = userDirectory + @"\winmail_dat\";
        if (!Directory.Exists(path))
        {
            if (createDir)
            {
                Directory.CreateDirectory(path);
            }
        }
        return path;
    }
    public static string GetWinmailSavePath(string currentUser, string dir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(currentUser, dir);
        string path = userDirectory + @"\winmail_dat\";
        return path;
    }
    /// <summary>
    /// Creates a new subfolder named by a generated unique id inside the download folder, creating
    /// the download folder first if needed, so each call gets its own folder. The returned path has
    /// no trailing separator.
    /// </summary>
    public static string GetDownloadAllPath()
    {
        string downloadPath = GetDownloadPath(true);
        string uniqueId = TaldaTec.TorlaNor.Config.TorlaNorUtils.GenerateUniqueID();
        string path = string.Format(@"{0}{1}", downloadPath, uniqueId);
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        return path;
    }
    public static string GetContactExportPath(bool createDir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(HttpContext.Current.User.Identity.Name);
        if (!Directory.Exists(userDirectory))
        {
            if (createDir)
            {
                Directory.CreateDirectory(userDirectory);
            }
        }
        string path = Path.Combine(userDirectory, "contactExport") + Path.DirectorySeparatorChar;
        if (!Directory.Exists(path))
        {
            if (createDir)
            {
                Directory.CreateDirectory(path);
            }
        }
        return path;
    }
    public static string GetContactExportPath(string currentUser, string dir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(currentUser, dir);
        string path = Path.Combine(userDirectory, "contactExport") + Path.DirectorySeparatorChar;
        
        return path;
    }
    public static string GetContactImportPath(bool createDir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(HttpContext.Current.User.Identity.Name);
        if (!Directory.Exists(userDirectory))
        {
            if (createDir)
            {
                Directory.CreateDirectory(userDirectory);
            }
        }
        string path = Path.Combine(userDirectory, "contactImport") + Path.DirectorySeparatorChar;
        if (!Directory.Exists(path))
        {
            if (createDir)
            {
                Directory.CreateDirectory(path);
            }
        }
        return path;
    }
    public static string GetContactImportPath(string currentUser, string dir)
    {
        string userDirectory = WebAdmin_Config.GetUserDirectory(currentUser, dir);
        string path = Path.Combine(userDirectory, "contactImport") + Path.DirectorySeparatorChar;

        return path;
    }
    /// <summary>
    /// Deletes the attachment folder and its contents. Any failure, including a missing HTTP
    /// context or a file in use, is swallowed so the caller always continues.
    /// </summary>
    public static void CleanUpAttachments()
    {
        try
        {
            string attachmentPath = GetAttachmentPath(false);
            if (Directory.Exists(attachmentPath))
            {
                Directory.Delete(attachmentPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpAttachments(string currentUser, string dir)
    {
        try
        {
            string attachmentPath = GetAttachmentPath(currentUser, dir);
            if (Directory.Exists(attachmentPath))
            {
                Directory.Delete(attachmentPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpDownloads()
    {
        try
        {
            string downloadPath = GetDownloadPath(false);
            if (Directory.Exists(downloadPath))
            {
                Directory.Delete(downloadPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpDownloads(string currentUser, string dir)
    {
        try
        {
            string downloadPath = GetDownloadPath(currentUser, dir);
            if (Directory.Exists(downloadPath))
            {
                Directory.Delete(downloadPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpContactExports()
    {
        try
        {
            string contactExportPath = GetContactExportPath(false);
            if (Directory.Exists(contactExportPath))
            {
                Directory.Delete(contactExportPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpContactExports(string currentUser, string dir)
    {
        try
        {
            string contactExportPath = GetContactExportPath(currentUser, dir);
            if (Directory.Exists(contactExportPath))
            {
                Directory.Delete(contactExportPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpContactImports()
    {
        try
        {
            string contactImportPath = GetContactImportPath(false);
            if (Directory.Exists(contactImportPath))
            {
                Directory.Delete(contactImportPath, true);
            }
        }
        catch
        {
        }
    }
    public static void CleanUpContactImports(string currentUser, string dir)
    {
        try
        {
            string contactImportPath = GetContactImportPath(currentUser, dir);
            if (Directory.Exists(contactImportPath))
            {
                Directory.Delete(contactImportPath, true);
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Keeps the winmail_dat folder and deletes only subfolders last accessed more than 90 days
    /// before now. Each deletion has its own try, so one locked folder does not stop the others.
    /// </summary>
    public static void CleanUpWinmails()
    {
        try
        {
            string winmailPath = GetWinmailSavePath(false);
            if (!Directory.Exists(winmailPath))
            {
                return;
            }
            DirectoryInfo objDir = new DirectoryInfo(winmailPath);
            DirectoryInfo[] subDir = objDir.GetDirectories();
            if (subDir != null && subDir.Length > 0)
            {
                for (int i = 0; i < subDir.Length; i++)
                {
                    if (subDir[i].LastAccessTime < (DateTime.Now.Subtract(TimeSpan.FromDays(90))))
                    {
                        try
                        {
                            Directory.Delete(subDir[i].FullName, true);
                        }
                        catch
                        {
                        }
                    }
                }
            }            
        }
        catch
        {
        }
    }
    public static void CleanUpWinmails(string currentUser, string dir)
    {
        try
        {
            string winmailPath = GetWinmailSavePath(currentUser, dir);
            if (!Directory.Exists(winmailPath))
            {
                return;
            }
            DirectoryInfo objDir = new DirectoryInfo(winmailPath);
            DirectoryInfo[] subDir = objDir.GetDirectories();
            if (subDir != null && subDir.Length > 0)
            {
                for (int i = 0; i < subDir.Length; i++)
                {
                    if (subDir[i].LastAccessTime < (DateTime.Now.Subtract(TimeSpan.FromDays(90))))
                    {
                        try
                        {
                            Directory.Delete(subDir[i].FullName, true);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        catch
        {
        }
    }
    public static void CleanUpFolders()
    {
        CleanUpAttachments();
        CleanUpDownloads();
        CleanUpContactExports();
        CleanUpContactImports();
        CleanUpWinmails();
    }
    /// <summary>
    /// Starts one thread per cleanup and returns without joining them, so the cleanups may still be
    /// running after the call. They are foreground threads, so the process stays alive until they
    /// finish.
    /// </summary>
    public static void CleanUpFolders(string currentUser, string dir)
    {
        try
        {
            ThreadStart td01Start = new ThreadStart(delegate { CleanUpAttachments(currentUser, dir); });
            ThreadStart td02Start = new ThreadStart(delegate { CleanUpDownloads(currentUser, dir); });
            ThreadStart td03Start = new ThreadStart(delegate { CleanUpContactExports(currentUser, dir); });
            ThreadStart td04Start = new ThreadStart(delegate { CleanUpContactImports(currentUser, dir); });
            ThreadStart td05Start = new ThreadStart(delegate { CleanUpWinmails(currentUser, dir); });

            Thread td01 = new Thread(td01Start);
            Thread td02 = new Thread(td02Start);
            Thread td03 = new Thread(td03Start);
            Thread td04 = new Thread(td04Start);
            Thread td05 = new Thread(td05Start);

            td01.Start();
            td02.Start();
            td03.Start();
            td04.Start();
            td05.Start();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Resolves a URL-encoded name to a file in the signed-in user's download folder. It returns
    /// null if the name is empty, the folder is missing, the decoded path resolves outside the
    /// folder (for example through ..\), or the file does not exist.
    /// </summary>
    public static string GetEmlFilePath(string emlFile)
    {
        if (string.IsNullOrEmpty(emlFile))
        {
            return null;
        }
        string downloadPath = GetDownloadPath(false);
        if (!Directory.Exists(downloadPath))
        {
            return null;
        }
        // Decoding comes before the containment check so encoded dots and separators are judged in
        // their final form.
        string path = downloadPath + HttpContext.Current.Server.UrlDecode(emlFile);
        if (!IsPathUnderFolder(path, downloadPath))
        {
            return null;
        }
        if (!File.Exists(path))
        {
            return null;
        }
        return path;
    }
    private static bool IsPathUnderFolder(string path, string folder)
    {
        try
        {
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Checks containment twice: the decoded folder must lie under the export directory, and the
    /// combined file path must lie under that folder. Only folder is URL-decoded. If file is
    /// absolute, Path.Combine returns it alone, and the second check rejects it unless it is in
    /// that folder.
    /// </summary>
    public static string GetContactExportFilePath(string file, string folder)
    {
        if (string.IsNullOrEmpty(file) || string.IsNullOrEmpty(folder))
        {
            return null;
        }
        string contactExportPath = GetContactExportPath(false);
        if (!Directory.Exists(contactExportPath))
        {
            return null;
        }
        string path = contactExportPath + HttpContext.Current.Server.UrlDecode(folder);
        if (!IsPathUnderFolder(path, contactExportPath))
        {
            return null;
        }
        if (!Directory.Exists(path))
        {
            return null;
        }
        string fullFilePath = Path.Combine(path, file);
        if (!IsPathUnderFolder(fullFilePath, path))
        {
            return null;
        }
        if (!File.Exists(fullFilePath))
        {
            return null;
        }
        return fullFilePath;
    }
    /// <summary>
    /// Codes 1 to 9 name a sort column; 0 and codes above 9 fall back to "Received", the same as
    /// code 6.
    /// </summary>
    public static string GetSortField(byte i)
    {
        switch (i)
        {
            case 1:
                return "Priority";
            case 2:
                return "Attachment";
            case 3:
                return "Flagged";
            case 4:
                return "From";
            case 5:
                return "Subject";
            case 6:
                return "Received";
            case 7:
                return "Size";
            case 8:
                return "Sent";
            case 9:
                return "To";
            default:
                return "Received";
        }
    }
    /// <summary>
    /// Returns the text after the last slash, so "Inbox/Work/Old" gives "Old" and a trailing slash
    /// gives an empty string. Null, empty or slash-free input comes back unchanged.
    /// </summary>
    public static string GetFolderName(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return path;
        }
        if (path.IndexOf('/') < 0)
        {
            return path;
        }
        string[] tmp = path.Split(new char[] { '/' });
        return tmp[tmp.Length - 1];
    }
    /// <summary>
    /// Rounds up: 25 items at 10 per page gives t=2 and m=5, so 3 pages. 20 items gives 2 and 0
    /// items gives 0. A page size below 1 returns -1 instead of dividing by zero.
    /// </summary>
    public static int GetNoOfPages(int itemsPerPage, int count)
    {
        if (itemsPerPage < 1)
        {
            return (-1);
        }
        int t = count / itemsPerPage;
        int m = count % itemsPerPage;

        if (m == 0)
        {
            return t;
        }
        else
        {
            return t + 1;
        }
    }
    public static string DecodeHtml(string val)
    {
        string strOutput = HttpUtility.HtmlDecode(val);
        return strOutput;
    }
    /// <summary>
    /// Throws a translated exception when s contains any character from
    /// Path.GetInvalidFileNameChars, so a name with / or \ is rejected; null or empty input passes.
    /// </summary>
    public static void ValidateFolderName(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return;
        }
        char[] invalidChars = Path.GetInvalidFileNameChars();
        string invalidCharString = new string(invalidChars);
        bool bContainsInvalidChar = false;
        for (int i = 0; i < invalidChars.Length; i++)
        {
            if (s.IndexOf(invalidChars[i]) >= 0)
            {
                bContainsInvalidChar = true;
                break;
            }
        }
        if (bContainsInvalidChar)
        {
            throw new Exception(Resources.Translation.ExceptionImpUserContact_InvalidFolderFormat);
        }
    }
    /// <summary>
    /// Asks for a full reload when a delete leaves the page at half its size or less while more
    /// items exist than fit on one page, or when the page count went down. With page size 20, 20
    /// rows, 11 deleted and 45 items, 9 &lt;= 10 and 45 &gt; 20, so the result is true. Integer
    /// division makes a page size of 21 compare against 10.
    /// </summary>
    public static bool IsReloadNeeded(int initPageCount, int newPageCount, int tableRowCount, int deleteCount, int gridPageSize, int itemsCount)
    {
        if ((tableRowCount - deleteCount) <= (gridPageSize / 2) && itemsCount > gridPageSize)
        {
            return true;
        }
        if (initPageCount > newPageCount)
        {
            return true;
        }
        return false;
    }
}
