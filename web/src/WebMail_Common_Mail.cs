/*
 * Manages mail folders on a user account and turns mail address lists into display text. The
 * folder methods work on slash-separated paths, where the top-level name "Mail" stands for the
 * root, and hand each create, rename and delete to the account object. The address methods build
 * HTML or plain strings from address objects and can wrap each address in a link that opens the
 * compose page in a new window. The three-argument getEmailAddressTo builds a reply list that
 * drops the user's own address and the sender's, and it cleans entries with StripInvalidChars so
 * they can be joined with semicolons.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Net.Mail;
using System.Web;

using TaldaTec.TorlaNor.Config;

using Telerik.Web.UI;

public class WebMail_Common_Mail
{
    /// <summary>
    /// Picks the first free name in the order "New Folder", "New Folder (2)", "New Folder (3)" and
    /// so on under the parent, then creates it. For parent "Inbox" with "Inbox/New Folder" taken
    /// and "Inbox/New Folder (2)" free, it creates "Inbox/New Folder (2)". The chosen path is
    /// returned through strNewFolder even when creation fails. If 2 through 99999 are all taken,
    /// the loop ends on the last name tried and creation is still attempted with it.
    /// </summary>
    public static bool AddFolder(TorlaNorUser objAccount, string strParentName, out string strNewFolder)
    {
        strNewFolder = "New Folder";
        if (strParentName != "Mail")
        {
            strNewFolder = strParentName + @"/" + strNewFolder;
        }
        ITorlaNorFolder folder = objAccount.GetFolder<TorlaNorMailBase>(strNewFolder);
        if (folder != null)
        {
            for (int i = 2; i < 100000; ++i)
            {
                strNewFolder = string.Format("New Folder ({0})", i);
                if (strParentName != "Mail")
                {
                    strNewFolder = strParentName + @"/" + strNewFolder;
                }
                folder = objAccount.GetFolder<TorlaNorMailBase>(strNewFolder);
                if (folder == null)
                {
                    break;
                }
            }
        }
        // Success depends only on whether the account returns a folder object.
        ITorlaNorFolder objParentFolder = objAccount.AddFolder<TorlaNorMailBase>(strNewFolder);
        if (objParentFolder == null)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keeps the old parent prefix and swaps the last segment, so old "Inbox/Work" with new name
    /// "Jobs" becomes "Inbox/Jobs". A path with no slash is renamed at the top level. Empty input,
    /// a failed rename or any exception gives false and leaves strEditedFolder empty.
    /// </summary>
    public static bool RenameFolder(TorlaNorUser objAccount, string oldFolderPath, string newFolderName, out string strEditedFolder)
    {
        strEditedFolder = "";
        if (objAccount == null || string.IsNullOrEmpty(oldFolderPath) || string.IsNullOrEmpty(newFolderName))
        {
            return false;
        }
        try
        {
            // Assume rename in same folder.
            string strNewName = newFolderName;
            var nSeparatorPosition = oldFolderPath.LastIndexOf('/');
            if (nSeparatorPosition >= 0)
            {
                strNewName = oldFolderPath.Substring(0, nSeparatorPosition + 1) + newFolderName;
            }

            // If the rename is the same, do nothing.
            if (oldFolderPath.Equals(strNewName, StringComparison.OrdinalIgnoreCase))
            {
                // A change in case only, such as "Work" to "WORK", also ends here, so the account
                // is not asked to rename and the old path comes back with true.
                strEditedFolder = oldFolderPath;
                return true;
            }
            if (objAccount.RenameFolder<TorlaNorMailBase>(oldFolderPath, strNewName))
            {
                // The returned path is lower-cased to match the lower-cased node values that
                // UpdateTreeNode looks up.
                var strNewFolderPath = strNewName.ToLower();
                strEditedFolder = strNewFolderPath;
                return true;
            }
        }
        catch (Exception)
        {
            // Ignore  
        }
        return false;
    }
    public static bool DeleteFolder(TorlaNorUser objAccount, string folderPath)
    {
        if (string.IsNullOrEmpty(folderPath))
        {
            return false;
        }
        return objAccount.DeleteFolder<TorlaNorMailBase>(folderPath);
    }
    /// <summary>
    /// Looks the folder up by the node's value and deletes it only when the account does not mark
    /// it permanent.
    /// </summary>
    public static void DeleteTreeFolder(TorlaNorUser objAccount, RadTreeNode curNode)
    {
        ITorlaNorFolder obj = objAccount.GetFolder<TorlaNorMailBase>(curNode.Value);
        if (!obj.IsPermanent)
        {
            objAccount.DeleteFolder<TorlaNorMailBase>(curNode.Value);
        }
    }
    private static string GetLinkFromAddress(string address, string param)
    {
        if (string.IsNullOrEmpty(address))
        {
            return string.Empty;
        }
        // These two distribution-list addresses come back as plain text with no link.
        if (("mail@distribution.list".Equals(address, StringComparison.OrdinalIgnoreCase) == true) || ("mail@domain.distribution.list".Equals(address, StringComparison.OrdinalIgnoreCase) == true))
        {
            return address;
        }
        string w = "location=0,status=1,toolbar=0,scrollbars=yes,resizable=yes,width=790,height=670";
        string u;

        if (string.IsNullOrEmpty(param))
        {
            u = string.Format("window.open('Compose.aspx?to={0}', '_blank', '{1}');return false;", HttpContext.Current.Server.UrlEncode(address), w);
        }
        else
        {
            u = string.Format("window.open('Compose.aspx?{0}&to={1}&', '_blank', '{2}');return false;", param, HttpContext.Current.Server.UrlEncode(address), w);
        }
        string s2 = string.Format("<a href=\"javascript:;\" onclick=\"{0}\" class=\"hyperlink-open\">{1}</a>", u, HttpUtility.HtmlEncode(address));
        return s2;
    }
    public static string getEmailAddressFrom(TorlaNorMailAddress from)
    {
        return getEmailAddressFrom(from, false, null);
    }
    public static string getEmailAddressFrom(TorlaNorMailAddress from, bool convertToLink, string param)
    {
        if (from == null) return string.Empty;

        string address = convertToLink ? GetLinkFromAddress(from.Address, param) : from.Address;
        if (!string.IsNullOrEmpty(from.DisplayName))
            return string.Format("{0} &lt;{1}&gt;", HttpUtility.HtmlEncode(from.DisplayName), address);        
        else
            return address;
    }
    /// <summary>
    /// Joins entries with "; " and adds &lt;br /&gt; after every itemCount-th entry except the
    /// last. With itemCount 2 and four addresses, a break follows only the second entry. When
    /// replace is false and a display name exists, the raw name and address are used and
    /// convertToLink does not apply to that entry. An itemCount of zero throws
    /// DivideByZeroException for lists of two or more entries.
    /// </summary>
    public static string getEmailAddressTo(List<TorlaNorMailAddress> arrTo, bool replace, bool convertToLink, string param, int itemCount)
    {
        if (arrTo == null) return string.Empty;

        string sTo = "";
        StringBuilder sbTo = new StringBuilder();

        for (int i = 0; i < arrTo.Count; i++)
        {
            string address = convertToLink ? GetLinkFromAddress(arrTo[i].Address, param) : arrTo[i].Address;
            if (!string.IsNullOrEmpty(arrTo[i].DisplayName))
            {
                if (replace)
                {
                    sTo = HttpUtility.HtmlEncode(arrTo[i].DisplayName) + " &lt;" + address + "&gt;";
                }
                else
                {
                    sTo = arrTo[i].DisplayName + " <" + arrTo[i].Address + ">";
                }            
            }
            else
            {
                sTo = address;                
            }
            if (i == (arrTo.Count - 1))
            {
                sbTo.Append(sTo);
            }
            else
            {
                if ((i + 1) % itemCount == 0)
                {
                    sbTo.Append(sTo + ";<br />");
                }
                else
                {
                    sbTo.Append(sTo + "; ");
                }
            }
        }
        return sbTo.ToString();
    }
    public static string getEmailAddressTo(List<TorlaNorMailAddress> arrTo, bool replace)
    {
        return getEmailAddressTo(arrTo, replace, false, null);
    }
    /// <summary>
    /// Joins entries the same way as the paged overload but never adds line breaks, and it writes
    /// the brackets as numeric entities &amp;#060; and &amp;#062;.
    /// </summary>
    public static string getEmailAddressTo(List<TorlaNorMailAddress> arrTo, bool replace, bool convertToLink, string param)
    {
        if (arrTo == null) return string.Empty;

        string sTo = "";
        StringBuilder sbTo = new StringBuilder();

        for (int i = 0; i < arrTo.Count; i++)
        {
            string address = convertToLink ? GetLinkFromAddress(arrTo[i].Address, param) : arrTo[i].Address;
            if (!string.IsNullOrEmpty(arrTo[i].DisplayName))
            {
                if (replace)
                {
                    sTo = HttpUtility.HtmlEncode(arrTo[i].DisplayName) + " &#060;" + address + "&#062;";
                }
                else
                {
                    sTo = arrTo[i].DisplayName + " <" + arrTo[i].Address + ">";
                }
            }
            else
            {
                sTo = address;
            }
            if (i == (arrTo.Count - 1))
            {
                sbTo.Append(sTo);
            }
            else
            {
                sbTo.Append(sTo + "; ");
            }
        }
        return sbTo.ToString();
    }
    /// <summary>
    /// Leaves out every address that equals the login or the sender, ignoring case and the
    /// address's surrounding spaces. Each kept entry passes through StripInvalidChars and is then
    /// handed to WebMail_CommonFunctions.replaceString with the running result and ";". A one-entry
    /// list returns empty when that address is excluded.
    /// </summary>
    public static string getEmailAddressTo(List<TorlaNorMailAddress> arrTo, string username, string from)
    {
        if (arrTo == null) return string.Empty;

        string sTo = "";
        string strCur = "";
        // A null login or sender becomes empty, so the Equals calls below never run on null; an
        // empty value matches only a blank address.
        var strLogin = string.IsNullOrEmpty(username) ? string.Empty : username;
        var strFrom = string.IsNullOrEmpty(from) ? string.Empty : from;

        if (arrTo.Count == 1)
        {
            if (!string.IsNullOrEmpty(arrTo[0].DisplayName))
            {
                if (strLogin.Equals(arrTo[0].Address.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return strCur;
                }
                if (strFrom.Equals(arrTo[0].Address.Trim(), System.StringComparison.OrdinalIgnoreCase))
                {
                    return strCur;
                }
                strCur = StripInvalidChars(arrTo[0].DisplayName, true) + " <" + StripInvalidChars(arrTo[0].Address, false) + ">";
            }
            else
            {
                if (strLogin.Equals(arrTo[0].Address.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return strCur;
                }
                if (strFrom.Equals(arrTo[0].Address.Trim(), System.StringComparison.OrdinalIgnoreCase))
                {
                    return strCur;
                }
                strCur = StripInvalidChars(arrTo[0].Address, false);
            }
            return strCur;
        }
        for (int i = 0; i < arrTo.Count; i++)
        {
            if (!string.IsNullOrEmpty(arrTo[i].DisplayName))
            {
                if (strLogin.Equals(arrTo[i].Address.Trim(), StringComparison.OrdinalIgnoreCase) ||
                    strFrom.Equals(arrTo[i].Address.Trim(), System.StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                strCur = StripInvalidChars(arrTo[i].DisplayName, true) + " <" + StripInvalidChars(arrTo[i].Address, false) + ">";
            }
            else
            {
                if (strLogin.Equals(arrTo[i].Address.Trim(), StringComparison.OrdinalIgnoreCase) ||
                    strFrom.Equals(arrTo[i].Address.Trim(), System.StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                strCur = StripInvalidChars(arrTo[i].Address, false);
            }
            sTo = WebMail_CommonFunctions.replaceString(sTo, strCur, ";");
        }
        return sTo;
    }
    /// <summary>
    /// Finds the node by the lower-cased folder path and shows only the last path segment. Every
    /// folder except one named exactly "Sent Items" gets an unread count, so "Inbox/Work" with 3
    /// unread shows Work&amp;nbsp;(3) in an UnreadCount font tag.
    /// </summary>
    public static void UpdateTreeNode(RadTreeView tv, ITorlaNorFolder objFolder)
    {
        RadTreeNode n = tv.FindNodeByValue(objFolder.Name.ToLower());
        // Display only file name without path.
        string strText = null;
        if (objFolder.Name.IndexOf('/') >= 0)
        {
            string[] split = objFolder.Name.Split(new char[] { '/' });
            strText = split[split.Length - 1];
        }
        else
        {
            strText = objFolder.Name;
        }
        n.Text = strText;
        if ((objFolder).ItemsUnread > 0 && objFolder.Name != "Sent Items")
        {
            strText += "&nbsp;".ToString() + "<font class='UnreadCount'>(" + (objFolder).ItemsUnread + ")</font>";
        }
        n.Text = strText;
    }
    /// <summary>
    /// Always removes commas and semicolons. When b is false it also removes round, square and
    /// curly brackets, so addresses lose them while display names keep them. Null or empty input
    /// comes back unchanged.
    /// </summary>
    public static string StripInvalidChars(string s, bool b)
    {
        if (string.IsNullOrEmpty(s))
        {
            return s;
        }
        StringBuilder str = new StringBuilder(s);
        str.Replace(",", ""); str.Replace(";", ""); if (b)
        {
            return str.ToString();
        }
        str.Replace("(", ""); str.Replace(")", ""); str.Replace("[", ""); str.Replace("]", ""); str.Replace("{", ""); str.Replace("}", ""); return str.ToString();
    }
}
