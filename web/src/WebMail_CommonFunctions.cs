/*
 * Static helpers behind the webmail pages: building the side navigation tree and its context menus
 * from the user's mail and contact folders, rendering the folder summary as an HTML table, writing
 * CSV or plain text files, and formatting sizes, icons and addresses. GenerateTreeView builds the
 * whole tree, using GenerateMailTreeSubNode and GenerateContactTreeSubNode to recurse into
 * subfolders and GetSkinID to choose each node's icon skin. PerformFolderOperation and AjaxRequest
 * parse "Operation|folder" strings whose operation names match the Value of the context menu items
 * GenerateTreeView creates. They run the folder change through WebMail_Common_Mail or
 * WebMail_Common_Contact; PerformFolderOperation also patches the existing tree with AddTreeNode
 * or DeleteTreeNode instead of rebuilding it. Node Values hold lowercased folder names, and the
 * tree lookups and UpdateChildNodes depend on that.
 */
using TaldaTec.TorlaNor.Config;

using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using Telerik.Web.UI;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// Holds no state; every member is static and works only on the arguments passed in.
/// </summary>
public class WebMail_CommonFunctions
{
    /// <summary>
    /// Rebuilds the side navigation from scratch in this order: Summary, Mail with its folders,
    /// Contacts with its folders, then Settings with fixed child pages. It also refills the four
    /// context menus passed in. The menu controls are cleared and refilled on every call, so
    /// calling it again replaces their items rather than adding duplicates.
    /// </summary>
    public static void GenerateTreeView(TorlaNorUser objAccount, RadTreeView RadTreeViewSideNav, RadContextMenu RadTreeViewContextMenu, RadContextMenu RadTreeViewContextMenu2, RadContextMenu RadTreeViewContextMenuContact, RadContextMenu RadTreeViewContextMenuContact1, RadContextMenu RadTreeViewContextMenuContact2, List<ITorlaNorFolder> objMailAll, List<ITorlaNorFolder> objContactAll)
    {
        // Clearing first lets this run on every postback without duplicating the top-level nodes.
        RadTreeViewSideNav.Nodes.Clear();

        #region Summary
        RadTreeNode node99 = new RadTreeNode("Summary");
        node99.SkinID = WebMail_CommonFunctions.GetSkinID("Summary");
        node99.Text = Resources.Translation.GeneralLblSvrSummary;
        node99.Style.Add("cursor", "pointer");
        node99.ContextMenuID = "RadTreeViewContextMenuEmpty";
        node99.Value = "Summary";
        RadTreeViewSideNav.Nodes.Add(node99);
        #endregion

        RadTreeNode nodeMail = new RadTreeNode("Mail");
        nodeMail.Expanded = true;
        nodeMail.SkinID = WebMail_CommonFunctions.GetSkinID("Mail");
        nodeMail.Text = Resources.Translation.GeneralLblMail;
        nodeMail.Style.Add("cursor", "pointer");
        nodeMail.ContextMenuID = "MainContextMenu2";
        nodeMail.Value = "Mail";
        RadTreeViewSideNav.Nodes.Add(nodeMail);

        // Shared by the mail and contact loops below and reset on each pass.
        string text, name; int unreadCount;

        #region Mail category
        for (int i = 0; i < objMailAll.Count; ++i)
        {
            name = objMailAll[i].Name;
            // The folder name is HTML-encoded before the unread markup is appended, so the name
            // shows as literal text while the count's font tag is still rendered as HTML.
            text = HttpUtility.HtmlEncode(name);
            unreadCount = 0;

            // Sent Items and Drafts never show an unread count; their count stays 0, so the branch
            // below is skipped.
            if (name != "Sent Items" && name != "Drafts")
            {
                unreadCount = objMailAll[i].ItemsUnread;
            }

            if (unreadCount > 0)
            {
                // Example: an Inbox with 3 unread items gets the text "Inbox&nbsp;<font
                // class='UnreadCount'>(3)</font>".
                text += ("&nbsp;").ToString() + @"<font class='UnreadCount'>(" + unreadCount + ")</font>";
            }

            RadTreeNode child = new RadTreeNode(text);
            child.SkinID = WebMail_CommonFunctions.GetSkinID(name);
            child.Style.Add("cursor", "pointer");
            // Value is the lowercased name, and later FindNodeByValue lookups and UpdateChildNodes
            // work on that form. The "Name" attribute keeps the original casing for display.
            child.Value = name.ToLower();
            child.Attributes.Add("Name", name);

            // Permanent top-level folders get MainContextMenu2, and others get MainContextMenu.
            // Subfolders always get MainContextMenu (see GenerateMailTreeSubNode).
            if (objMailAll[i].IsPermanent)
            {
                child.ContextMenuID = "MainContextMenu2";
            }
            else
            {
                child.ContextMenuID = "MainContextMenu";
            }

            nodeMail.Nodes.Add(child);

            // Recursion happens only for folders with children, so a leaf folder adds exactly one
            // node.
            if (objMailAll[i].Subfolders.Count > 0)
            {
                GenerateMailTreeSubNode(objMailAll[i].Subfolders, child);
            }
        }
        #endregion

        #region Contact category
        // Unlike Mail, the Contacts node starts collapsed and has no pointer cursor style.
        RadTreeNode nodeContact = new RadTreeNode("Contacts");
        nodeContact.SkinID = WebMail_CommonFunctions.GetSkinID("Contacts");
        nodeContact.ContextMenuID = "RadTreeViewContextMenuContact";
        nodeContact.Value = "Contacts";
        nodeContact.Text = Resources.Translation.GeneralLblSvrContact;
        nodeContact.Expanded = false;
        RadTreeViewSideNav.Nodes.Add(nodeContact);

        // Contact folders carry no unread count; otherwise the node setup mirrors the mail loop.
        for (int i = 0; i < objContactAll.Count; ++i)
        {
            name = objContactAll[i].Name;
            text = HttpUtility.HtmlEncode(name);

            RadTreeNode child = new RadTreeNode(text);
            child.SkinID = WebMail_CommonFunctions.GetSkinID(name);
            child.Style.Add("cursor", "pointer");
            child.Value = name.ToLower();
            child.Attributes.Add("Name", name);

            if (objContactAll[i].IsPermanent)
            {
                child.ContextMenuID = "RadTreeViewContextMenuContact";
            }
            else
            {
                child.ContextMenuID = "RadTreeViewContextMenuContact2";
            }

            nodeContact.Nodes.Add(child);

            if (objContactAll[i].Subfolders.Count > 0)
            {
                GenerateContactTreeSubNode(objContactAll[i].Subfolders, child);
            }
        }
        #endregion

        #region MainContextMenus
        // The Value of each menu item below ("NewFolder", "DeleteFolder", "NewContactList",
        // "DeleteContactList") is the operation name that PerformFolderOperation and AjaxRequest
        // parse from the "Operation|folder" argument.
        RadTreeViewContextMenu.Items.Clear();

        RadMenuItem itemContextMenu6 = new RadMenuItem();
        itemContextMenu6.Value = "NewFolder";
        itemContextMenu6.Text = Resources.Translation.GeneralLblSvrNewFolder;
        itemContextMenu6.SkinID = GetSkinID("Add");
        RadTreeViewContextMenu.Items.Add(itemContextMenu6);

        RadMenuItem itemContextMenu7 = new RadMenuItem();
        itemContextMenu7.Value = "Rename";
        itemContextMenu7.Text = Resources.Translation.GeneralLblSvrReName;
        RadTreeViewContextMenu.Items.Add(itemContextMenu7);

        RadMenuItem itemContextMenu8 = new RadMenuItem();
        itemContextMenu8.Value = "DeleteFolder";
        itemContextMenu8.Text = Resources.Translation.GeneralLblDeleteFolder;
        itemContextMenu8.SkinID = GetSkinID("Delete");
        RadTreeViewContextMenu.Items.Add(itemContextMenu8);

        RadMenuItem itemContextMenu9 = new RadMenuItem();
        itemContextMenu9.Value = "EmptyFolder";
        itemContextMenu9.Text = Resources.Translation.GeneralLblSvrEmptyFolder;
        RadTreeViewContextMenu.Items.Add(itemContextMenu9);

        // The second mail menu offers only NewFolder and EmptyFolder, without Rename or Delete.
        RadTreeViewContextMenu2.Items.Clear();

        RadMenuItem itemContextMenu10 = new RadMenuItem();
        itemContextMenu10.Value = "NewFolder";
        itemContextMenu10.Text = Resources.Translation.GeneralLblSvrNewFolder;
        itemContextMenu10.SkinID = GetSkinID("Add");
        RadTreeViewContextMenu2.Items.Add(itemContextMenu10);

        RadMenuItem itemContextMenu11 = new RadMenuItem();
        itemContextMenu11.Value = "EmptyFolder";
        itemContextMenu11.Text = Resources.Translation.GeneralLblSvrEmptyFolder;
        RadTreeViewContextMenu2.Items.Add(itemContextMenu11);
        #endregion

        #region ContactContextMenus
        RadTreeViewContextMenuContact.Items.Clear();

        RadMenuItem itemContextMenu12 = new RadMenuItem();
        itemContextMenu12.Value = "NewContactList";
        itemContextMenu12.Text = Resources.Translation.GeneralLblSvrNewFolder;
        itemContextMenu12.SkinID = GetSkinID("Contacts");
        RadTreeViewContextMenuContact.Items.Add(itemContextMenu12);

        // The second contact menu adds rename and delete, while the first offers only creating a
        // new list.
        RadTreeViewContextMenuContact2.Items.Clear();

        RadMenuItem itemContextMenu13 = new RadMenuItem();
        itemContextMenu13.Value = "NewContactList";
        itemContextMenu13.Text = Resources.Translation.GeneralLblSvrNewFolder;
        itemContextMenu13.SkinID = GetSkinID("Contacts");
        RadTreeViewContextMenuContact2.Items.Add(itemContextMenu13);

        RadMenuItem itemContextMenu14 = new RadMenuItem();
        itemContextMenu14.Value = "RenameContactList";
        itemContextMenu14.Text = Resources.Translation.GeneralLbRenameFolder;
        RadTreeViewContextMenuContact2.Items.Add(itemContextMenu14);

        RadMenuItem itemContextMenu15 = new RadMenuItem();
        itemContextMenu15.Value = "DeleteContactList";
        itemContextMenu15.Text = Resources.Translation.GeneralLblDeleteFolder;
        itemContextMenu15.SkinID = GetSkinID("Delete");
        RadTreeViewContextMenuContact2.Items.Add(itemContextMenu15);
        #endregion

        #region Setting Pages
        // The Settings children below are fixed pages rather than folders, and each carries a
        // "help" attribute value.
        RadTreeNode node100 = new RadTreeNode("Settings");
        node100.SkinID = WebMail_CommonFunctions.GetSkinID("Settings");
        node100.ContextMenuID = "RadTreeViewContextMenuEmpty";
        node100.Value = "Settings";
        node100.Text = Resources.Translation.GeneralLblSvrSettings;
        node100.Expanded = false;
        RadTreeViewSideNav.Nodes.Add(node100);

        RadTreeNode node0 = new RadTreeNode();
        node0.Value = "Autoreply";
        node0.Text = Resources.Translation.GeneralLblSvrAutoReply;
        node0.SkinID = WebMail_CommonFunctions.GetSkinID("Autoreply");
        node0.Style.Add("cursor", "pointer");
        node0.Attributes.Add("help", "270");
        node100.Nodes.Add(node0);

        RadTreeNode node1 = new RadTreeNode();
        node1.Value = "Forwarding";
        node1.Text = Resources.Translation.GeneralLblSvrForwarding;
        node1.SkinID = WebMail_CommonFunctions.GetSkinID("Forwarding");
        node1.Style.Add("cursor", "pointer");
        node1.Attributes.Add("help", "226");
        node100.Nodes.Add(node1);

        RadTreeNode node2 = new RadTreeNode();
        node2.Value = "POP3Download";
        node2.Text = Resources.Translation.GeneralLblSvr__DownLoad;
        node2.SkinID = WebMail_CommonFunctions.GetSkinID("POP3Download");
        node2.Style.Add("cursor", "pointer");
        node2.Attributes.Add("help", "227");
        node100.Nodes.Add(node2);

        RadTreeNode node3 = new RadTreeNode();
        node3.Value = "Webmail";
        node3.Text = Resources.Translation.GeneralLblSvrWebMail;
        node3.SkinID = WebMail_CommonFunctions.GetSkinID("Webmail");
        node3.Style.Add("cursor", "pointer");
        node3.Attributes.Add("help", "281");
        node100.Nodes.Add(node3);

        RadTreeNode node4 = new RadTreeNode();
        node4.Value = "Blacklist";
        node4.Text = Resources.Translation.GeneralLblSvrBlackList;
        node4.SkinID = WebMail_CommonFunctions.GetSkinID("Blacklist");
        node4.Style.Add("cursor", "pointer");
        node4.Attributes.Add("help", "271");
        node100.Nodes.Add(node4);

        RadTreeNode node44 = new RadTreeNode();
        node44.Value = "Whitelist";
        node44.Text = Resources.Translation.GeneralLblSvrWhiteList;
        node44.SkinID = WebMail_CommonFunctions.GetSkinID("Whitelist");
        node44.Style.Add("cursor", "pointer");
        node44.Attributes.Add("help", "272");
        node100.Nodes.Add(node44);

        #region UserInfo
        RadTreeNode node5 = new RadTreeNode();
        node5.Value = "UserInfo";
        node5.Text = Resources.Translation.UserPageLblSvrUserInfo;
        node5.SkinID = WebMail_CommonFunctions.GetSkinID("UserInfo");
        node5.Style.Add("cursor", "pointer");
        node5.Attributes.Add("help", "223");
        node100.Nodes.Add(node5);

        #region userInfo sub
        // The three user-info sub-pages set their SkinID directly, because GetSkinID has no
        // entries for them and would return "Folder".
        RadTreeNode node51 = new RadTreeNode();
        node51.Value = "BusinessInfo";
        node51.Text = Resources.Translation.UserPageLblSvrBusinessInfo;
        node51.SkinID = "wmail_businessinfo";
        node51.Style.Add("cursor", "pointer");
        node51.Attributes.Add("help", "223");
        node5.Nodes.Add(node51);

        RadTreeNode node52 = new RadTreeNode();
        node52.Value = "HomeInfo";
        node52.Text = Resources.Translation.UserPageLblSvrHomeInfo;
        node52.SkinID = "wmail_homeinfo";
        node52.Style.Add("cursor", "pointer");
        node52.Attributes.Add("help", "223");
        node5.Nodes.Add(node52);

        RadTreeNode node53 = new RadTreeNode();
        node53.Value = "PersonalInfo";
        node53.Text = Resources.Translation.UserPageLblSvrPersonalInfo;
        node53.SkinID = "wmail_personalinfo";
        node53.Style.Add("cursor", "pointer");
        node53.Attributes.Add("help", "223");
        node5.Nodes.Add(node53);
        #endregion
        #endregion
        #endregion
    }

    /// <summary>
    /// Adds one node for each contact subfolder under parentNode and recurses depth-first into
    /// deeper levels. It is public and can be called on its own.
    /// </summary>
    public static void GenerateContactTreeSubNode(System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> obj, RadTreeNode parentNode)
    {
        string text, name, displayName;

        for (int i = 0; i < obj.Count; ++i)
        {
            name = obj[i].Name;
            // The node text and the "Name" attribute use the result of
            // WebMail_Utility.GetFolderName. GetSkinID and Value use the full folder name.
            displayName = WebMail_Utility.GetFolderName(name);
            text = HttpUtility.HtmlEncode(displayName);

            RadTreeNode child = new RadTreeNode(text);
            child.SkinID = WebMail_CommonFunctions.GetSkinID(name);
            child.Style.Add("cursor", "pointer");
            // Every contact subfolder gets the same context menu, whether or not it is permanent.
            child.ContextMenuID = "RadTreeViewContextMenuContact2";
            child.Value = name.ToLower();
            child.Attributes.Add("Name", displayName);
            parentNode.Nodes.Add(child);

            if (obj[i].Subfolders.Count > 0)
            {
                GenerateContactTreeSubNode(obj[i].Subfolders, child);
            }
        }
    }

    /// <summary>
    /// Mail counterpart of GenerateContactTreeSubNode. It also appends the unread count. Unlike the
    /// top level, it has no Sent Items or Drafts exception and gives every node MainContextMenu.
    /// </summary>
    private static void GenerateMailTreeSubNode(System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> obj, RadTreeNode parentNode)
    {
        string text, name, displayName;
        int unreadCount;

        for (int i = 0; i < obj.Count; ++i)
        {
            name = obj[i].Name;
            // Read for every subfolder; the markup is added only when the count is above 0.
            unreadCount = obj[i].ItemsUnread;

            displayName = WebMail_Utility.GetFolderName(name);
            text = HttpUtility.HtmlEncode(displayName);

            if (unreadCount > 0)
            {
                text += ("&nbsp;").ToString() + @"<font class='UnreadCount'>(" + unreadCount + ")</font>";
            }

            RadTreeNode child = new RadTreeNode(text);
            child.SkinID = WebMail_CommonFunctions.GetSkinID(name);
            child.Style.Add("cursor", "pointer");
            child.ContextMenuID = "MainContextMenu";
            child.Value = name.ToLower();
            child.Attributes.Add("Name", displayName);
            parentNode.Nodes.Add(child);

            if (obj[i].Subfolders.Count > 0)
            {
                GenerateMailTreeSubNode(obj[i].Subfolders, child);
            }
        }
    }

    /// <summary>
    /// Maps a folder or page name to a skin ID, ignoring case. Any name not listed falls through to
    /// "Folder". Several IDs differ from their input: "Deleted Items" gives "DeletedItems" and
    /// "Settings" gives "Setting".
    /// </summary>
    public static string GetSkinID(string strFolderName)
    {
        string strSkinId = @"Folder";

        if ("Summary".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Summary";
        }

        if ("Mail".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Mail";
        }

        if ("Inbox".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Inbox";
        }

        if ("Drafts".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Drafts";
        }

        if ("Deleted Items".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "DeletedItems";
        }

        if ("Outbox".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Outbox";
        }

        if ("Sent Items".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "SentItems";
        }

        if ("Junk".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Junk";
        }

        if ("Settings".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Setting";
        }

        if ("Autoreply".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_autoreply";
        }

        if ("Forwarding".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_forwarding";
        }

        if ("POP3Download".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_POP3Download";
        }

        if ("Webmail".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_webmail";
        }

        if ("Blacklist".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_blacklist";
        }

        if ("Whitelist".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_whitelist";
        }

        if ("MsgRule".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_MsgRules";
        }

        if ("UserInfo".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "wmail_userinfo";
        }

        if ("Contacts".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "Contacts";
        }

        if ("Personal Address Book".Equals(strFolderName, StringComparison.OrdinalIgnoreCase))
        {
            return "AddressBook";
        }

        return strSkinId;
    }

    /// <summary>
    /// Renders a table with one row per permanent mail folder (unread count, size, item count),
    /// followed by account-wide totals. It assigns the HTML to the label's Text.
    /// </summary>
    public static void GetSummaryPage(TorlaNorUser objAccount, Label lbl)
    {
        // Only permanent mail folders are listed, but the totals further down come from
        // account-wide calls for all mail.
        List<ITorlaNorFolder> objMail = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Permanent);

        System.Text.StringBuilder strtable = new System.Text.StringBuilder();
        strtable.Append(@"<table class=""SummaryTable"">");

        strtable.Append("<tr>");
        // The date uses the server's current time and culture long date format.
        strtable.Append(@"<td></td><td colspan=4><b>" + DateTime.Now.ToLongDateString() + @"</b></td>");
        strtable.Append("</tr>");

        strtable.Append(@"<tr class=""SummaryHeader"">");
        strtable.Append(@"<td colspan=2></td><td>" + Resources.Translation.GeneralLblSvrUnread + "</td><td>" + Resources.Translation.GeneralLblSvrUsed + "</td><td>" + Resources.Translation.GeneralLblSvrNoOfMails + "</td>");
        strtable.Append("</tr>");


        for (int i = 0; i < objMail.Count; ++i)
        {
            strtable.Append("<tr>");
            // Only the folder name is HTML-encoded; the numbers come straight from the folder.
            // Sizes go through GetSizeText, so they are wrapped in nobr tags.
            strtable.Append(@"<td>&nbsp;</td><td>" + HttpUtility.HtmlEncode(objMail[i].Name) + @"</td><td class=""SummaryData"">" + objMail[i].ItemsUnread + @"</td><td class=""SummaryData"">" + GetSizeText(objMail[i].SizeInBytes) + @"</td><td class=""SummaryData"">" + objMail[i].ItemsCount + "</td>");
            strtable.Append("</tr>");
        }

        strtable.Append("<tr>");
        strtable.Append(@"<td colspan=5><br /><hr /></td>");
        strtable.Append("</tr>");

        strtable.Append("<tr>");
        strtable.Append(@"<td></td><td colspan=4>" + Resources.Translation.SumaryPgTotalSpaceUse + " " + GetSizeText(objAccount.GetSizeInBytes(TorlaNorFoldersManager.FolderItemType.Mail)) + "</td>");
        strtable.Append("</tr>");

        strtable.Append("<tr>");
        strtable.Append(@"<td></td><td colspan=4>" + Resources.Translation.SumaryPgTotalOfMail + " " + objAccount.GetItemsCount(TorlaNorFoldersManager.FolderItemType.Mail) + "</td>");
        strtable.Append("</tr>");

        strtable.Append("</table>");

        lbl.Text = strtable.ToString();
    }

    /// <summary>
    /// Writes the DataTable as comma-separated text: a header line, then one line per row. It
    /// returns "" on success or the exception message on any failure, so callers must check for a
    /// non-empty string rather than catch.
    /// </summary>
    public static string CreateCSVFile(DataTable dt, string strFilePath)
    {
        string strRtnMsg;

        try
        {
            // Passing false to StreamWriter overwrites any existing file at the path instead of
            // appending.
            StreamWriter sw = new StreamWriter(strFilePath, false);

            //First we will write the headers.
            int iColCount = dt.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dt.Columns[i]);
                // A comma goes between columns but never after the last one, for headers and data
                // alike.
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                }
            }

            sw.Write(sw.NewLine);

            // Now write all the rows.		
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    // A DBNull value writes nothing, leaving an empty field between its commas.
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        // A value is quoted only when it contains a comma after its first
                        // character. For example, "Smith, J" is written as "\"Smith, J\"".
                        if (dr[i].ToString().IndexOf(',') > 0)
                        {
                            sw.Write("\"" + dr[i].ToString() + "\"");
                        }
                        else
                        {
                            sw.Write(dr[i].ToString());
                        }
                    }

                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }

                sw.Write(sw.NewLine);
            }

            sw.Close();
            strRtnMsg = "";
        }
        catch (Exception ex)
        {
            strRtnMsg = ex.Message;
        }

        return strRtnMsg;
    }

    /// <summary>
    /// Writes each list entry on its own line, overwriting the file. Like CreateCSVFile, it returns
    /// "" on success or the exception message on failure.
    /// </summary>
    public static string CreateFile(List<string> lst, string strFilePath)
    {
        string strRtnMsg;
        try
        {
            StreamWriter sw = new StreamWriter(strFilePath, false);
            for (int i = 0; i < lst.Count; i++)
            {
                sw.Write(lst[i].ToString());
                sw.Write(sw.NewLine);
            }
            sw.Close();
            strRtnMsg = "";
        }
        catch (Exception ex)
        {
            strRtnMsg = ex.Message;
        }

        return strRtnMsg;
    }

    /// <summary>
    /// Parses "Operation|folder" (for example "NewFolder|inbox"), runs the backend change, then
    /// mirrors it in the tree. It returns true only when both the backend call and the tree update
    /// succeed. An empty argument, one without a pipe, or an unknown operation returns false.
    /// strNewFolder is set only by the two add operations.
    /// </summary>
    public static bool PerformFolderOperation(string arg, RadTreeView tv, TorlaNorUser objAccount, out string strNewFolder)
    {
        strNewFolder = null;
        if (string.IsNullOrEmpty(arg))
        {
            return false;
        }

        if (arg.IndexOf("|") < 0)
        {
            return false;
        }

        string[] str = arg.Split('|');
        switch (str[0])
        {
            case "NewFolder":
                // For an add, str[1] is the parent folder. The backend reports the created
                // folder's name through strNewFolder, and that name becomes the new node's Value.
                if (WebMail_Common_Mail.AddFolder(objAccount, str[1], out strNewFolder))
                {
                    return AddTreeNode(tv, str[1], strNewFolder, "MainContextMenu");
                }
                break;
            case "NewContactList":
                if (WebMail_Common_Contact.AddFolder(objAccount, str[1], out strNewFolder))
                {
                    return AddTreeNode(tv, str[1], strNewFolder, "RadTreeViewContextMenuContact2");
                }
                break;
            case "DeleteFolder":
                // For a delete, str[1] is both the folder to remove and the tree Value to find.
                if (WebMail_Common_Mail.DeleteFolder(objAccount, str[1]))
                {
                    return DeleteTreeNode(tv, str[1]);
                }
                break;
            case "DeleteContactList":
                if (WebMail_Common_Contact.DeleteFolder(objAccount, str[1]))
                {
                    return DeleteTreeNode(tv, str[1]);
                }
                break;
            default:
                break;
        }

        return false;
    }

    /// <summary>
    /// Adds a node under the first node anywhere in the tree whose Value is parentNodeValue, then
    /// expands that parent so the new folder is visible. It returns false, adding nothing, when no
    /// such parent is found.
    /// </summary>
    private static bool AddTreeNode(RadTreeView tv, string parentNodeValue, string newNodeValue, string contextMenuID)
    {
        string text = WebMail_Utility.GetFolderName(newNodeValue);
        RadTreeNode parent = tv.FindNodeByValue(parentNodeValue, true);
        if (parent != null)
        {
            RadTreeNode child = new RadTreeNode(HttpUtility.HtmlEncode(text));
            child.SkinID = GetSkinID(text);
            child.Style.Add("cursor", "pointer");
            child.ContextMenuID = contextMenuID;
            // Lowercased to match how GenerateTreeView stores Values, so later lookups by value
            // find this node.
            child.Value = newNodeValue.ToLower();
            child.Attributes.Add("Name", text);
            parent.Nodes.Add(child);
            parent.Expanded = true;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Removes the first node anywhere in the tree whose Value matches. It returns false when none
    /// matches.
    /// </summary>
    private static bool DeleteTreeNode(RadTreeView tv, string nodeValue)
    {
        RadTreeNode node = tv.FindNodeByValue(nodeValue, true);
        if (node != null)
        {
            node.Remove();
            return true;
        }

        return false;
    }

    /// <summary>
    /// update the tree node value for child nodes when parent node gets renamed
    /// </summary>
    /// <param name="node"></param>
    /// <param name="newFolderName"></param>
    /// <param name="level"></param>
    public static void UpdateChildNodes(RadTreeNode node, string newFolderName, int level)
    {
        // Walks every descendant of node. In each Value, split on '/', it replaces segment level-1
        // with newFolderName and lowercases every segment. Example: level 2, newFolderName "Work",
        // child Value "inbox/old/sub" gives "inbox/work/sub". Values with fewer than level
        // segments are left unchanged, but their children are still visited.
        if (node.Nodes.Count > 0)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                RadTreeNode child = node.Nodes[i];
                string[] childValueArr = child.Value.Split('/');
                if (childValueArr != null && childValueArr.Length >= level)
                {
                    childValueArr[level - 1] = newFolderName;
                    string childNewValue = "";
                    for (int j = 0; j < childValueArr.Length; j++)
                    {
                        if (j < childValueArr.Length - 1)
                        {
                            childNewValue += childValueArr[j].ToLower() + "/";
                        }
                        else
                        {
                            childNewValue += childValueArr[j].ToLower();
                        }
                    }
                    child.Value = childNewValue;
                }

                if (child.Nodes.Count > 0)
                {
                    // The same level is passed down, because every descendant's path holds the
                    // renamed folder at the same position.
                    UpdateChildNodes(child, newFolderName, level);
                }
            }
        }
    }

    /// <summary>
    /// Runs a folder change for an AJAX request without touching the tree and returns a code. It
    /// returns 0 when there is nothing to do (a bare "NewContactList", or no pipe after the first
    /// character), 1 when a known operation was dispatched, and 2 for an unknown operation. A 1 is
    /// returned whatever the backend call reports, so it does not mean success.
    /// </summary>
    public static int AjaxRequest(AjaxRequestEventArgs e, TorlaNorUser objAccount, ITorlaNorFolder objFolder,
        RadTreeView RadTreeViewSideNav, RadContextMenu RadTreeViewContextMenu,
        RadContextMenu RadTreeViewContextMenu2, RadContextMenu RadTreeViewContextMenuContact,
        RadContextMenu RadTreeViewContextMenuContact1, RadContextMenu RadTreeViewContextMenuContact2,
        List<ITorlaNorFolder> objMailAll, List<ITorlaNorFolder> objContactAll, out string strNewFolder)
    {
        strNewFolder = null;
        // A bare "NewContactList" with no folder part is answered with 0 before any parsing.
        if (e.Argument == "NewContactList")
        {
            return 0;
        }
        else
        {
            // This requires the pipe at index 1 or later; a pipe at index 0 falls through to
            // return 0.
            if (e.Argument.IndexOf("|") > 0)
            {
                string[] str = e.Argument.Split('|');
                if (str[0] == "NewFolder")
                {
                    WebMail_Common_Mail.AddFolder(objAccount, str[1], out strNewFolder);
                    return 1;
                }
                else if (str[0] == "NewContactList")
                {
                    WebMail_Common_Contact.AddFolder(objAccount, str[1], out strNewFolder);
                    return 1;
                }
                else if (str[0] == "DeleteFolder")
                {
                    WebMail_Common_Mail.DeleteFolder(objAccount, str[1]);
                    return 1;
                }
                else if (str[0] == "DeleteContactList")
                {
                    WebMail_Common_Contact.DeleteFolder(objAccount, str[1]);
                    return 1;
                }
                else
                {
                    return 2;
                }
            }

            return 0;
        }
    }

    /// <summary>
    /// Appends 99 entries, "str - 1" through "str - 99", to the list passed in and returns that
    /// same instance.
    /// </summary>
    public static List<string> addToList(List<string> lst, string str)
    {
        for (int i = 1; i < 100; i++)
        {
            lst.Add(str + " - " + i);
        }
        return lst;
    }

    /// <summary>
    /// Returns the first child of top-level node iNode whose Text is exactly "Drafts". If none
    /// matches, it returns a new node that is not attached to the tree. An iNode outside the
    /// top-level range throws.
    /// </summary>
    public static RadTreeNode getCurrentNode(string nodeName, int iNode, RadTreeView sideNav)
    {
        RadTreeNode currNode = new RadTreeNode();
        for (int i = 0; i < sideNav.Nodes[iNode].Nodes.Count; i++)
        {
            if (sideNav.Nodes[iNode].Nodes[i].Text == "Drafts")
            {
                return sideNav.Nodes[iNode].Nodes[i];
            }
        }
        return currNode;
    }

    /// <summary>
    /// Returns str unchanged. A null input throws inside the try and comes back as "".
    /// </summary>
    public static string returnString(string str)
    {
        try
        {
            return str.ToString();
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Joins with the delimiter only when there is existing text. For example, ("a", "b", ";")
    /// gives "a;b" and ("", "b", ";") gives "b".
    /// </summary>
    public static string replaceString(string strOld, string strNew, string strDelimiter)
    {
        if (strOld != "")
            return strOld + strDelimiter + strNew;
        else
            return strNew;
    }

    /// <summary>
    /// Both quote characters become backticks, then each backslash is doubled. For example, a'b\c
    /// becomes a`b\\c.
    /// </summary>
    public static string filterSpecialChar(string str)
    {
        str = str.Replace('\'', '`');
        str = str.Replace('\"', '`');
        str = str.Replace(@"\", @"\\");
        return str;
    }

    /// <summary>
    /// Random.Next excludes the upper bound, so the result is in the range min to max-1.
    /// </summary>
    public static int RandomNumber(int min, int max)
    {
        Random random = new Random();
        return random.Next(min, max);
    }

    /// <summary>
    /// Returns false for null or empty input and true for the two fixed distribution-list
    /// addresses, ignoring case. Any other input must match the pattern ignoring case: local part,
    /// "@", domain, then a dot and a 2 to 4 letter ending.
    /// </summary>
    public static bool IsValidEmail(string email)
    {        
        string strRegex = @"^[A-Z0-9._%&+-='*/^~?{}]+@[A-Z0-9.-]+\.[A-Z]{2,4}$";

        Regex re = new Regex(strRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);

        bool ret = false;
        if (string.IsNullOrEmpty(email))
        {
            ret = false;
        }
        else
        {
            if ("mail@distribution.list".Equals(email, StringComparison.OrdinalIgnoreCase))
            {
                //group distribution list. mail@distribution.list
                return true;
            }

            if ("mail@domain.distribution.list".Equals(email, StringComparison.OrdinalIgnoreCase))
            {
                //group distribution list. mail@domain.distribution.list
                return true;
            }

            ret = re.IsMatch(email);
        }

        return ret;
    }

    /// <summary>
    /// Converts bytes to whole KB or MB, with halves rounded away from zero, and returns "value
    /// unit". Example: 1536 with "KB" is 1.5, which gives "2 KB". Any other type string leaves size
    /// at 0, so 5000 with "GB" gives "0 GB".
    /// </summary>
    public static string ConvertSize(double bytes, string type)
    {
        double size = 0;
        try
        {
            switch (type)
            {
                case "KB":
                    size = Math.Round(bytes / 1024, 0, MidpointRounding.AwayFromZero);
                    break;
                case "MB":
                    size = Math.Round(bytes / 1024 / 1024, 0, MidpointRounding.AwayFromZero);
                    break;
            }
        }
        catch (Exception)
        {
        }

        return string.Format("{0} {1}", size, type); 
    }

    /// <summary>
    /// Values under 1024 bytes, including 0, are shown as "1 KB"; values under 1 MB in KB, and
    /// everything else in MB. The result is wrapped in nobr tags so the number and unit stay on one
    /// line. Example: 3145728 bytes gives "&lt;nobr&gt;3 MB&lt;/nobr&gt;".
    /// </summary>
    public static string GetSizeText(ulong size)
    {
        try
        {
            string strtype = null;
            if (size < 1024)
                return "<nobr>1 KB</nobr>";
            else if (size < 1048576)
                strtype = "KB";
            else
                strtype = "MB";

            return "<nobr>" + ConvertSize(size, strtype) + "</nobr>";
        }
        catch (Exception)
        {
            return "0";
        }
    }

    /// <summary>
    /// Builds a size string from the whole part and the first two fractional digits, cut off rather
    /// than rounded. Unit labels come from the translation resources. Anything under 1024 bytes
    /// shows as "1" plus the KB label.
    /// </summary>
    public static string GetFileSize(ulong byteCount)
    {
        String size = "0" + Resources.Translation.GeneralLblSvrGeneralBytes;
        ulong decimalCount;
        string kB = Resources.Translation.GeneralLblSvrKB;
        string MB = Resources.Translation.GeneralLblSvrMB;
        string GB = Resources.Translation.GeneralLblSvrGB;

        // 1073741824 is 1024^3, the byte count of one GB.
        if (byteCount >= 1073741824)
        {
            //Gigabyte
            decimalCount = ((byteCount % 1073741824) * 1000000000) / (1073741824);
            if (decimalCount > 0)
            {
                size = string.Format("{0:##.##}", byteCount / 1073741824
                   + "." + decimalCount.ToString().PadLeft(9, '0').Substring(0, 2)) + " " + GB;
            }
            else
                size = string.Format("{0:##.##}", byteCount / 1073741824) + " " + GB;

        }
        else if (byteCount >= 1048576) //Megabyte
        {
            // Example: 1572864 bytes leaves a remainder of 524288. That scales to 500000, so the
            // result is "1.50" followed by the MB label. An exact 2097152 has decimalCount 0 and
            // takes the else branch.
            decimalCount = ((byteCount % 1048576) * 1000000) / (1048576);
            if (decimalCount > 0)
            {
                size = string.Format("{0:##.##}", byteCount / 1048576
                   + "." + decimalCount.ToString().PadLeft(6, '0').Substring(0, 2)) + " " + MB;
            }
            else
                size = string.Format("{0:##.##}", byteCount / 1048576) + " " + MB;
        }
        else if (byteCount >= 1024) //Kilobyte
        {
            // Kilobytes use integer division, so any fraction is dropped: 1536 bytes shows as 1
            // with the KB label.
            size = string.Format("{0:##.##}", byteCount / 1024) + " " + kB;
        }
        else
        {
            size = "1 " + kB;
        }

        return size;
    }


    /// <summary>
    /// Maps a file extension to an icon under the WebMail images folder, falling back to file.gif.
    /// Matching is case-sensitive, so ".DOC" gets the default icon. "Save As" is the one input that
    /// returns a path under the WebAdmin images instead.
    /// </summary>
    public static string GetImageURL(string strExt)
    {
        string imageURL = "file.gif";
        switch (strExt)
        {
            case ".doc":
            case ".rtf":
                imageURL = "doc.gif";
                break;
            case ".zip":
                imageURL = "attach1.gif";
                break;
            case "Save As":
                {
                    return "../App_Themes/Default/Images/WebAdmin/Save.gif";
                }
        }
        return "../App_Themes/Default/Images/WebMail/" + imageURL;
    }
}
