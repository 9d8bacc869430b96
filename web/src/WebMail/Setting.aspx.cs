/*
 * Code-behind for the webmail settings page. On the first request it loads the signed-in user's
 * account, fills the mail and contact folder lists, builds the side navigation tree from them, and
 * loads the settings subpage remembered in session into the content pane. Later requests come from
 * the tree: AJAX folder operations, node clicks and inline renames. These update session keys for
 * the selected folder and redirect to the mail or contact pages. Every session read and write
 * passes the impersonation parameter, and folder work needs objAccount, which InitializeComponent
 * sets first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebMail_Setting : WebMail_Page
{
    #region Class Variables

    /// <summary>
    /// Account of the current user, reloaded by InitializeComponent on each request that needs it,
    /// because fields do not survive between requests.
    /// </summary>
    TorlaNorUser objAccount;

    /// <summary>
    /// Mail and contact folder lists, filled by InitUserSession and used only to build the tree on
    /// the first load.
    /// </summary>
    private List<ITorlaNorFolder> objMailAll;
    private List<ITorlaNorFolder> objContactAll;

    #endregion

    #region Functions

    /// <summary>
    /// Postbacks skip all of this, so the tree and content pane are built once and then kept by the
    /// controls' own state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!InitializeComponent())
                return;

            // Captured once, so the session lookups and the content URL below all use the same
            // impersonation context.
            string impersonateParam = GetImpersonateParam();

            // The header gets objAccount, so InitializeComponent has to run before this call.
            InitHeader();
            if (!InitUserSession())
                return;

            // generate the folder/contact list
            WebMail_CommonFunctions.GenerateTreeView(this.objAccount, this.RadTreeViewSideNav,
                this.MainContextMenu, this.MainContextMenu2, this.RadTreeViewContextMenuContact,
                this.RadTreeViewContextMenuContact1, this.RadTreeViewContextMenuContact2,
                objMailAll, objContactAll);

            RadTreeNode nodeSetting = RadTreeViewSideNav.FindNodeByValue("Settings");
            nodeSetting.Expanded = true;

            // The stored subpage name defaults to Autoreply, and that default is written back to
            // session. It is then read again, so SelectNode and the URL always see a non-empty
            // value.
            string settingPageValue = WebMail_Session.GetSessionRefType<string>("SettingPage", impersonateParam);
            if (String.IsNullOrEmpty(settingPageValue))
            {
                WebMail_Session.SetSessionRefType<string>("SettingPage", "Autoreply", impersonateParam);
            }
            SelectNode(WebMail_Session.GetSessionRefType<string>("SettingPage", impersonateParam));
            if (String.IsNullOrEmpty(impersonateParam))
            {
                // The subpage name becomes the file name. For example, "Autoreply" gives
                // "~/WebMail/Setting/Autoreply.aspx", and with an impersonation parameter it
                // becomes "...Autoreply.aspx?" followed by that parameter.
                RadPane2.ContentUrl = "~/WebMail/Setting/" + WebMail_Session.GetSessionRefType<string>("SettingPage", impersonateParam) + ".aspx";
            }
            else
            {
                RadPane2.ContentUrl = "~/WebMail/Setting/" + WebMail_Session.GetSessionRefType<string>("SettingPage", impersonateParam) + ".aspx?" + impersonateParam; 
            }
        }
    }

    private void InitHeader()
    {
        // Redirect with endResponse true stops the request here, so nothing after this line runs
        // for anonymous users.
        if (!Request.IsAuthenticated)
        {
            Response.Redirect("~/Login.aspx", true);
        }

        if (Page.User.Identity.IsAuthenticated)
        {
            header.InitWebMailHeader(Page.User.Identity.Name, GetUserName(), this.objAccount);
        }
    }

    /// <summary>
    /// Returns true when the user is found and throws a translated exception otherwise. The hidden
    /// fields that track new and edited nodes are cleared only on the first load.
    /// </summary>
    private bool InitializeComponent()
    {
        this.objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (null != objAccount)
        {
            if (!IsPostBack)
            {
                this.newNodeValue.Value = "";
                this.editedNodeValue.Value = "";
            }
            return true;
        }
        else
        {
            throw new Exception(String.Format(Resources.Translation.ExceptionUserNotExistInSystem, this.GetUserName()));
        }
    }

    private bool InitUserSession()
    {
        // Initialize Mail Folders
        objMailAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both);

        // Initialize Contact Folders
        objContactAll =
            objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact,
                                      TorlaNorFoldersManager.FolderPermanencyType.Both);

        // Counts as success when at least one of the two lists was returned.
        return (null != objMailAll || null != objContactAll);
    }

    #endregion

    #region Event Handler

    /// <summary>
    /// Perform a folder operation requested from the client
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument carries no operation, so nothing is done and the account is not
        // loaded.
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        if (!InitializeComponent())
            return;

        //Parse event argu to retrieve which button was clicked
        string newFolderPath;
        // The argument text chooses the operation. For a new folder or contact list, newFolderPath
        // receives the created path, which is then opened for inline naming on the client.
        bool result = WebMail_CommonFunctions.PerformFolderOperation(e.Argument, this.RadTreeViewSideNav, this.objAccount, out newFolderPath);
        if (result)
        {
            this.editedNodeValue.Value = "";
            this.newNodeValue.Value = "";

            // New operations must appear at the start of the argument, while delete operations
            // match anywhere in it. A delete argument has the form "DeleteFolder|path", so the
            // split yields two parts and the second is the deleted path.
            if (e.Argument.IndexOf("NewFolder", StringComparison.Ordinal) == 0)
            {
                WebMail_Utility.StartNodeInEditMode(RadTreeViewSideNav.ClientID, this.Page, this.Page.GetType(), newFolderPath.ToLower());
            }
            else if (e.Argument.Contains("DeleteFolder"))
            {
                string[] nodeValue = e.Argument.Split('|');
                if (null != nodeValue && nodeValue.Length == 2)
                {
                    // The deleted folder's saved grid sort is dropped before the selection moves
                    // to its parent.
                    RemoveSortExpression(nodeValue[1]);
                    this.SelectParentNode(nodeValue[1], "mail");
                }
            }
            else if (e.Argument.IndexOf("NewContactList", StringComparison.Ordinal) == 0)
            {
                WebMail_Utility.StartNodeInEditMode(RadTreeViewSideNav.ClientID, this.Page, this.Page.GetType(), newFolderPath.ToLower());
            }
            else if (e.Argument.Contains("DeleteContactList"))
            {
                string[] nodeValue = e.Argument.Split('|');
                if (null != nodeValue && nodeValue.Length == 2)
                {
                    SelectParentNode(nodeValue[1], "contact");
                }
            }
        }
    }

    protected void RadTreeViewSideNav_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        newNodeValue.Value = "";
        editedNodeValue.Value = "";
        string impersonateParam = GetImpersonateParam();

        // Nodes are matched by their visible text here, but by context menu ID in the branches
        // below. The ID shows whether a node is a mail folder or a contact folder.
        if (e.Node.Text == "Mail" || e.Node.Text == "Summary")
        {
            if (String.IsNullOrEmpty(impersonateParam))
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?type=summary");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?type=summary&" + impersonateParam);
            }
        }
        else if (e.Node.ContextMenuID == "MainContextMenu2" || e.Node.ContextMenuID == "MainContextMenu")
        {
            string selectedNodeValue = e.Node.Value;
            WebMail_Session.SetSessionRefType<string>("SelectedFolderName", e.Node.Text, impersonateParam);

            // Node text may carry trailing markup starting at '<'. The stored name keeps only the
            // text before the character that precedes '<', so "Inbox <font>" becomes "Inbox".
            int indexOfStartFont = e.Node.Text.IndexOf('<');
            if (indexOfStartFont >= 0)
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", e.Node.Text.Substring(0, indexOfStartFont - 1), impersonateParam);
            }
            // The root mail node has the value "Mail" rather than a folder path, so it maps to the
            // Inbox.
            if (selectedNodeValue == "Mail")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", "Inbox", impersonateParam);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", "Inbox", impersonateParam);
            }
            else
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", selectedNodeValue, impersonateParam);
            }

            if (String.IsNullOrEmpty(impersonateParam))
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?" + impersonateParam);
            }
        }
        else if (e.Node.ContextMenuID == "RadTreeViewContextMenuContact" || e.Node.ContextMenuID == "RadTreeViewContextMenuContact1" || e.Node.ContextMenuID == "RadTreeViewContextMenuContact2")
        {

            string selectedNodeValue = e.Node.Value;
            WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", e.Node.Text, impersonateParam);

            int indexOfStartFont = e.Node.Text.IndexOf('<');
            if (indexOfStartFont >= 0)
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", e.Node.Text.Substring(0, indexOfStartFont - 1), impersonateParam);
            }
            // The root contact node maps to the Personal Address Book in the same way.
            if (selectedNodeValue == "Contacts")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", "Personal Address Book", impersonateParam);
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", "Personal Address Book", impersonateParam);
            }
            else
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", selectedNodeValue, impersonateParam);
            }
            if (String.IsNullOrEmpty(impersonateParam))
            {
                RadAjaxManager1.Redirect("~/WebMail/Contact.aspx");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Contact.aspx?" + impersonateParam);
            }
        }
    }

    protected void RadTreeViewSideNav_NodeEdit(object sender, RadTreeNodeEditEventArgs e)
    {
        RadTreeNode node = e.Node;
        // Only nodes with these two menus can be renamed: MainContextMenu for mail folders and
        // RadTreeViewContextMenuContact2 for contact folders. Edits on any other node are ignored.
        if (node.ContextMenuID != "MainContextMenu" && node.ContextMenuID != "RadTreeViewContextMenuContact2")
        {
            return;
        }
        string selectedNodeValue = e.Node.Value;
        // The edited text arrives HTML-encoded, so it is decoded before validation and before it
        // is used as the folder name.
        string newNodeText = WebMail_Utility.DecodeHtml(e.Text);
        try
        {
            WebMail_Utility.ValidateFolderName(newNodeText);
        }
        catch (Exception ex)
        {
            // A name that fails validation is reported through the client-side DisplayError
            // script, and the folder is not renamed.
            RadAjaxManager1.ResponseScripts.Add(
                            string.Format("DisplayError(\"{0}\");",
                                          WebAdmin_Utility.FormatMessage(ex.Message)));
            return;
        }
        if (!InitializeComponent())
            return;

        if (node.ContextMenuID == "MainContextMenu")
        {
            this.newNodeValue.Value = "";
            // Edit Mail Folder Name
            string newValuePath;
            // The tree is changed only when the rename succeeds. The node value becomes the new
            // path that RenameFolder returns.
            if (WebMail_Common_Mail.RenameFolder(this.objAccount, selectedNodeValue, newNodeText, out newValuePath))
            {
                this.editedNodeValue.Value = "";
                // Update the Tree view
                e.Node.Value = newValuePath;

                // Trailing markup from "<font" onward is kept. For example,
                // "Work&nbsp;<font>(3)</font>" renamed to "Jobs" becomes
                // "Jobs&nbsp;<font>(3)</font>", while the Name attribute stores just "Jobs".
                if (e.Node.Text.IndexOf("<font") >= 0)
                {
                    int lengthStartFontItem = e.Node.Text.IndexOf("<font");
                    string strFontItem = e.Node.Text.Substring(lengthStartFontItem);

                    e.Node.Text = newNodeText + "&nbsp;" + strFontItem;
                }
                else
                {
                    e.Node.Text = newNodeText;
                }
                e.Node.Attributes["Name"] = newNodeText;



                // Update child nodes
                WebMail_CommonFunctions.UpdateChildNodes(e.Node, newNodeText, e.Node.Level);
            }
        }
        else if (node.ContextMenuID == "RadTreeViewContextMenuContact2")
        {
            // Edit Contact Folder Name
            this.newNodeValue.Value = "";
            string newValuePath;
            if (WebMail_Common_Contact.RenameFolder(this.objAccount, selectedNodeValue, newNodeText, out newValuePath))
            {
                this.editedNodeValue.Value = "";
                // Update the Tree view
                e.Node.Value = newValuePath;
                // Contact folder text is replaced whole, because no trailing markup is kept here.
                e.Node.Text = newNodeText;
                e.Node.Attributes["Name"] = newNodeText;

                // Update child nodes
                WebMail_CommonFunctions.UpdateChildNodes(e.Node, newNodeText, e.Node.Level);
            }
        }
    }

    /// <summary>
    /// After a delete, the session selection moves to the parent path. For "Inbox/Work/Old", the
    /// path becomes "Inbox/Work" and the name becomes "Work".
    /// </summary>
    private void SelectParentNode(string nodePath, string nodeType)
    {
        if (String.IsNullOrEmpty(nodePath))
        {
            return;
        }

        string parentNodeValue = null;
        string parentNodeText = null;
        string impersonateParam = GetImpersonateParam();

        // Location of "/"
        int indexOfSeperator = nodePath.LastIndexOf('/');
        // A top-level path such as "Work" has no separator, so the selection falls back to the
        // Inbox or the Personal Address Book, depending on nodeType.
        if (indexOfSeperator >= 0)
        {
            parentNodeValue = nodePath.Substring(0, indexOfSeperator);
            // The parent's display name is its last path segment, or the whole parent path when
            // the parent is itself at the top level.
            int indexOfParentNodeSeperator = parentNodeValue.LastIndexOf('/');
            if (indexOfParentNodeSeperator >= 0)
            {
                parentNodeText = parentNodeValue.Substring(indexOfParentNodeSeperator + 1);
            }
            else
            {
                parentNodeText = parentNodeValue;
            }

            if (nodeType == "mail")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", parentNodeValue, impersonateParam);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", parentNodeText, impersonateParam);
            }
            else if (nodeType == "contact")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", parentNodeValue, impersonateParam);
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", parentNodeText, impersonateParam);
            }
        }
        else
        {
            parentNodeValue = nodePath;
            parentNodeText = nodePath;

            if (nodeType == "mail")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", "Inbox", impersonateParam);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", "Inbox", impersonateParam);
            }
            else if (nodeType == "contact")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", "Personal Address Book", impersonateParam);
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", "Personal Address Book", impersonateParam);
            }
        }
    }

    /// <summary>
    /// Selects the node whose value matches s, searching nested nodes, and expands its ancestors so
    /// the node is visible.
    /// </summary>
    private void SelectNode(string s)
    {
        if (String.IsNullOrEmpty(s))
        {
            return;
        }

        RadTreeNode node = this.RadTreeViewSideNav.FindNodeByValue(s, true);
        if (null != node)
        {
            node.Selected = true;
            RadTreeNode parentNode = node.ParentNode;
            // Walks upward and expands each ancestor, stopping after expanding one at level 0. For
            // a node at level 3, its ancestors at levels 2, 1 and 0 are expanded in turn.
            do
            {
                if (null != parentNode)
                {
                    parentNode.Expanded = true;
                }
                if (null == parentNode || parentNode.Level < 1)
                {
                    break;
                }
                parentNode = parentNode.ParentNode;
            } while (parentNode != null);
        }
    }

    /// <summary>
    /// Removes the deleted folder's entry from the per-folder sort dictionary kept in session.
    /// </summary>
    private void RemoveSortExpression(string key)
    {
        // Any failure while reading or updating the dictionary is ignored, so deleting a folder is
        // never interrupted by this step.
        try
        {
            Dictionary<string, List<GridSortExpression>> dic = WebMail_Session.GetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", GetImpersonateParam());
            dic.Remove(key);
        }
        catch (Exception)
        {
        }
    }
    #endregion

}
