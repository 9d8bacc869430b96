/*
 * Serves the web-mail contacts page: a side tree of mail and contact folders, a paged Telerik grid
 * listing the selected contact folder, a toolbar and a row context menu. Each request first loads
 * the signed-in user and the selected contact folder into the per-request fields objAccount and
 * objFolder, using session values that are stored together with the impersonation parameter. The
 * grid fetches its rows on demand in NeedDataSource, either one page of the folder summary or,
 * when the hidden search flag is set, search results that are merged, sorted and paged in memory.
 * AJAX arguments, toolbar clicks, tree clicks, node renames and row drags change session state or
 * the store, then rebind the grid or redirect to another web-mail page.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Resources;
using TaldaTec.TorlaNor.Config;
using static WebAdmin_Config;

public partial class WebMail_Contact : WebMail_Page
{
    #region Properties

    /// <summary>
    /// Gets Profile object from context.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        // Casts the context profile to the default ASP.NET profile type, so profile properties can
        // be reached with their types.
        get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
    }

    /// <summary>
    /// Gets Application Object
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        // Casts the running HttpApplication to the site's global application class, so its members
        // can be reached with their types.
        get { return (ASP.global_asax)base.Context.ApplicationInstance; }
    }

    #endregion

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // The controls are built only on the first GET. On postbacks and AJAX callbacks each
        // handler calls InitializeComponent itself, because the fields set here do not survive
        // into the next request.
        if (!Page.IsPostBack)
        {
            // Localizes the grid's text for the current culture before any columns or rows are
            // created.
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());

            // initialize user's mail accounts.
            if (!InitializeComponent())
            {
                return;
            }

            // Runs after InitializeComponent, so the header receives an account that has already
            // been loaded.
            InitHeader();

            // Loads the mail and contact folder lists that the tree builder below needs as input.
            if (!InitUserSession())
            {
                return;
            }

            // Rebuilds the whole side tree from both folder lists and wires each node to one of
            // the context menus. NodeClick and NodeEdit later use those context menu IDs to tell
            // mail nodes from contact nodes.
            WebMail_CommonFunctions.GenerateTreeView(objAccount, RadTreeViewSideNav, MainContextMenu, MainContextMenu2,
                                       RadTreeViewContextMenuContact,
                                       RadTreeViewContextMenuContact1, RadTreeViewContextMenuContact2, objMailAll,
                                       objContactAll);

            // Expands the contacts branch so the contact folders are visible when the page opens.
            // The tree builder is expected to create a node with this value, because a missing
            // node would make the next line throw.
            RadTreeNode parentNode = RadTreeViewSideNav.FindNodeByValue("Contacts");
            parentNode.Expanded = true;
            GenerateToolbar();
            GenerateGridContextMenu();

            // Reads the user's per-page setting through its effective value. A value of 0 means
            // unset and falls back to 50 rows, so a setting of 25 gives 25-row pages and 0 gives
            // 50. This replaces the 50 that InitFolder may have set.
            TorlaNorSettingField<ushort> settingField = objAccount.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
            ushort itemCount = settingField.EffectiveValue == 0 ? (ushort)50 : settingField.EffectiveValue;
            RadGrid1.PageSize = itemCount;
        }

    }

    #region Initialization

    /// <summary>
    /// Initialize header
    /// </summary>
    private void InitHeader()
    {
        // Redirect with endResponse set to true stops the request at this point, so anonymous
        // users never reach the header or the tree setup.
        if (!Request.IsAuthenticated)
        {
            Response.Redirect("~/Login.aspx", true);
        }
        // Fills the header with the identity name, the resolved user name and the loaded account.
        if (Page.User.Identity.IsAuthenticated)
        {
            // Initialize header
            header.InitWebMailHeader(Page.User.Identity.Name, GetUserName(), objAccount);
        }

    }

    /// <summary>
    /// Initialize controls
    /// </summary>
    /// <returns></returns>
    private bool InitializeComponent()
    {
        if (InitUser())
        {
            if (InitFolder())
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Initialize user
    /// </summary>
    /// <returns></returns>
    private bool InitUser()
    {
        // Looks up the account for the current user name. On success it is stored in objAccount,
        // which every folder operation, export and search on this page relies on.
        objAccount = ConfigManager.GetUser(GetUserName());

        if (objAccount != null)
        {
            return true;
        }

        // A missing account is an error, so this method either returns true or throws, and the
        // caller's false branch is not reached from here.
        throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
    }

    /// <summary>
    /// Initialize folder
    /// </summary>
    /// <returns></returns>
    private bool InitFolder()
    {
        if (objAccount != null)
        {
            // Every session read and write on this page passes this parameter, so the selected
            // folder, view and search count are kept apart for each impersonation context.
            string param = GetImpersonateParam();

            if (!Page.IsPostBack)
            {
                // On the first GET with neither a folder name nor a folder path in session, the
                // page falls back to the personal address book, shown in the Name view with 50
                // rows per page.
                if (string.IsNullOrEmpty(
                        WebMail_Session.GetSessionRefType<string>("SelectedContactFolderName", param)) &&
                    string.IsNullOrEmpty(
                        WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", param)))
                {
                    WebMail_Session.SetSessionRefType("SelectedContactFolderPath", "Personal Address Book", param);
                    WebMail_Session.SetSessionRefType("SelectedContactFolderName", "Personal Address Book", param);
                    WebMail_Session.SetSessionRefType("ContactView", "Name", param);
                    // The hidden fields carry node state to the client. The edited value holds the
                    // selected folder path in lower case, and the new-node value is cleared.
                    newNodeValue.Value = "";
                    editedNodeValue.Value = "Personal Address Book".ToLower();
                    RadGrid1.PageSize = 50;
                }
                else
                {
                    newNodeValue.Value = "";
                    editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", param).ToLower();
                }
            }

            // Opens the folder at the session path as a contact folder. Postbacks also reach this
            // line, so the grid always works on the folder saved in session.
            objFolder = objAccount.GetFolder<TorlaNorContactBase>(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", param));
            
            // An unknown path is reset to the personal address book in session before the
            // exception is raised, so the next request opens a folder that exists instead of
            // failing again on the same path.
            if (objFolder == null)
            {
                WebMail_Session.SetSessionRefType("SelectedContactFolderPath", "Personal Address Book", param);
                WebMail_Session.SetSessionRefType("SelectedContactFolderName", "Personal Address Book", param);
                WebMail_Session.SetSessionRefType("ContactView", "Name", param);
                newNodeValue.Value = "";
                editedNodeValue.Value = "Personal Address Book".ToLower();
                throw new Exception(string.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", param), GetUserName()));
            }

            // Updates the folder label from the session name on every successful initialization.
            SetFolderNameLabel();
            return true;
        }

        throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
    }

    #region Session variables

    /// <summary>
    /// AccountAll object
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Folder object
    /// </summary>
    private ITorlaNorFolder objFolder;
    /// <summary>
    /// Column object
    /// </summary>
    private NameValueCollection columns;
    /// <summary>
    /// Mail(only) folders
    /// </summary>
    private List<ITorlaNorFolder> objMailAll;
    /// <summary>
    /// Contact(only) folders
    /// </summary>
    private List<ITorlaNorFolder> objContactAll;
    /// <summary>
    /// Grouping flag
    /// </summary>
    private bool isGrouping;
    #endregion

    /// <summary>
    /// Initialize all sessions/cache
    /// </summary>
    /// <returns></returns>
    private bool InitUserSession()
    {
        // Both lists use FolderPermanencyType.Both. Mail folders are only needed to build the
        // tree, and contact folders are needed for the tree and for drag-and-drop refreshes.
        objMailAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both);

        objContactAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);

        // Returns true when at least one of the two lists could be loaded. Only the case where
        // both are null stops Page_Load before the tree is built.
        return objMailAll != null || objContactAll != null ? true : false;
    }

    #endregion

    #region ajax events

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Empty arguments are ignored. Each other branch re-runs initialization first, because
        // AJAX callbacks arrive without the fields set on an earlier request.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        
        // These argument strings match the values of the grid context menu items, so a menu click
        // on a row reaches the same delete, forward and export code as the toolbar.
        if (e.Argument == "DeleteContact")
        {
            if (!InitializeComponent())
            {
                return;
            }

            DeleteSelectedContacts();
        }
        else if (e.Argument == "RebindAndNavigate1")
        {
            if (!InitializeComponent())
            {
                return;
            }
            // A full current page suggests the new row belongs on the next page, so the index is
            // moved forward before rebinding. For example, with 50 rows per page and 50 rows shown
            // on page 0, the grid rebinds on page 1.
            if (RadGrid1.Items.Count == RadGrid1.PageSize)
            {
                RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
            }
            RadGrid1.Rebind();
        }
        else if (e.Argument == "Rebind1")
        {
            if (!InitializeComponent())
            {
                return;
            }
            RadGrid1.Rebind();
        }
        else if (e.Argument == "ForwardContact" || e.Argument == "Export to VCARD")
        {
            if (!InitializeComponent())
            {
                return;
            }

            // The argument is passed on unchanged. ExportVCard uses it only to decide whether the
            // client should open the exported files.
            ExportVCard(e.Argument);
        }
        else if (e.Argument.Contains("copyContactTo") || e.Argument.Contains("moveContactTo"))
        {
            if (!InitializeComponent())
            {
                return;
            }

            // Copy and move arguments arrive as "copyContactTo|path" or "moveContactTo|path".
            // Matching is done with Contains, so the target path follows the pipe.
            if (e.Argument.Contains("copyContactTo"))
            {
                CopySelectedContacts(e.Argument);
            }
            else
            {
                MoveSelectedContacts(e.Argument);
            }
        }
        else if (e.Argument == "SearchContact")
        {
            if (!InitializeComponent())
            {
                return;
            }

            SearchContact();
        }
        else
        {
            // Any other argument is treated as a folder command for PerformFolderOperation. That
            // needs only the user, not the current contact folder, which might be the folder about
            // to be deleted.
            if (!InitUser())
            {
                return;
            }

            string strFolderPath;
            // PerformFolderOperation reads the command, changes the folder tree and the store, and
            // returns the affected folder path through strFolderPath. The follow-up steps below
            // run only when it reports success.
            bool blnReturn = WebMail_CommonFunctions.PerformFolderOperation(e.Argument, RadTreeViewSideNav,
                                                                            objAccount, out strFolderPath);
            if (blnReturn)
            {
                editedNodeValue.Value = "";
                newNodeValue.Value = "";

                // A new folder is put into edit mode on the client at once, so the user can type
                // its name. The lowercased path is used to find the node.
                if (e.Argument.IndexOf("NewFolder", StringComparison.Ordinal) == 0)
                {
                    WebMail_Utility.StartNodeInEditMode(RadTreeViewSideNav.ClientID, Page, Page.GetType(),
                                                  strFolderPath.ToLower());
                }
                else if (e.Argument.Contains("DeleteFolder"))
                {
                    // Delete commands look like "DeleteFolder|path". The saved sort state for that
                    // path is dropped and the mail selection moves to its parent, so the mail page
                    // does not reopen a deleted folder.
                    string[] newCommands = e.Argument.Split('|');
                    if (newCommands != null && newCommands.Length == 2)
                    {
                        RemoveSortExpression(newCommands[1]);
                        SelectParentNode(newCommands[1], "mail");
                    }
                }
                else if (e.Argument.IndexOf("NewContactList", StringComparison.Ordinal) == 0)
                {
                    WebMail_Utility.StartNodeInEditMode(RadTreeViewSideNav.ClientID, Page, Page.GetType(),
                                                  strFolderPath.ToLower());
                }
                else if (e.Argument.Contains("DeleteContactList"))
                {
                    // The contact selection moves to the parent list before the label is refreshed
                    // and initialization runs again. This order makes InitializeComponent open the
                    // parent folder that is now in session, and the grid then rebinds on it.
                    string[] newCommands = e.Argument.Split('|');
                    if (newCommands != null && newCommands.Length == 2)
                    {
                        SelectParentNode(newCommands[1], "contact");
                        SetFolderNameLabel();

                        if (InitializeComponent())
                        {
                            RadGrid1.Rebind();
                        }
                    }
                }
            }
        }
    }

    #endregion

    #region GridControl - main control

    #region GridControl events

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Page fields are empty on every new request, so a callback that rebinds the grid without
        // running an initializing handler first has to load the account and folder here.
        if (objAccount == null && Page.IsPostBack)
        {
            if (!InitializeComponent())
            {
                return;
            }
        }

        string param = GetImpersonateParam();
        string folderPath = WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", param);

        // Without a folder the grid binds an empty table with the same columns and a row count of
        // 0, and it is reset to page 0 so no stale page index is kept.
        if (objFolder == null)
        {
            RadGrid1.VirtualItemCount = 0;
            columns = WebMail_ContactGrid.GetColumns();
            DataTable dt = WebMail_DataExtract.GetContactDataTable(new List<ITorlaNorFolderItem>(), columns,
                                                                   folderPath, Page.Theme);
            RadGrid1.CurrentPageIndex = 0;
            RadGrid1.DataSource = dt;
        }
        else
        {
            // The hidden isfindct flag picks the data path. Normal browsing pages on the server by
            // folder summary, while search results are built and paged in memory.
            if (!GetIsInSearchMode())
            {
                UseGetItemSummary(param);
            }
            else
            {
                UseFindItem(param);
            }
        }
    }

    private void UseGetItemSummary(string param)
    {
        // Setting VirtualItemCount to the folder total lets the grid draw pager links for all
        // pages while only one page of items is fetched.
        RadGrid1.VirtualItemCount = objFolder.ItemsCount;

        objFolder.SortBy = "fn";
        objFolder.SortDirection = SortingDirection.Ascending;
        // The summary is always sorted by the "fn" key in ascending order, whatever the grid's own
        // sort state is.
        int iNoOfPages = objFolder.GetNoOfPages(RadGrid1.PageSize);

        // Clamps a page index that is past the end, for example after deletions. With 120 items
        // and 50 per page there are 3 pages, so an index of 5 becomes 2, and an empty folder
        // resets the index to 0.
        if (iNoOfPages > 0 && RadGrid1.CurrentPageIndex >= iNoOfPages)
        {
            RadGrid1.CurrentPageIndex = iNoOfPages - 1;
        }
        else if (iNoOfPages == 0 && RadGrid1.CurrentPageIndex >= iNoOfPages)
        {
            RadGrid1.CurrentPageIndex = 0;
        }

        // Only the current page is requested from the folder, by page index and page size.
        List<ITorlaNorFolderItem> ls = objFolder.GetItemSummary(RadGrid1.CurrentPageIndex, RadGrid1.PageSize);

        columns = WebMail_ContactGrid.GetColumns();
        DataTable dt = WebMail_DataExtract.GetContactDataTable(ls, columns, objFolder.Name, Page.Theme);
        RadGrid1.DataSource = dt;
    }

    private void UseFindItem(string param)
    {
        // Search scope comes from the radio list. Index 0 means the current folder, 1 the current
        // folder and its subfolders, and 2 all contact folders. Any other index, such as -1 when
        // nothing is selected, falls back to 0.
        int iSelectedOption = RadioSearchOption.SelectedIndex >= 0 && RadioSearchOption.SelectedIndex <= 2
                                  ? RadioSearchOption.SelectedIndex
                                  : 0;

        List<string> srcFolder = null;
        List<WebMail_ContactField> srcAllFolders = null;
        List<WebMail_ContactField> filteredList = null;
        // A null search box is read as an empty string. Every search routine returns an empty list
        // for an empty query, so the grid then shows no rows.
        string search = string.IsNullOrEmpty(txtsearch.Text) ? "" : txtsearch.Text;
        int iTotalPageCount = 0;
        int iTotalItemsCount = 0;

        string sortBy = "fn";
        SortingDirection sortDirection = SortingDirection.Ascending;

        // A current-folder search gets raw item strings and lets GetFilteredList merge duplicates
        // and count them. That is why VirtualItemCount is set after the call, from its out count.
        if (iSelectedOption == 0)
        {
            srcFolder = SearchCurrentFolder(search);
            filteredList = GetFilteredList(srcFolder, RadGrid1.CurrentPageIndex, RadGrid1.PageSize, objFolder.Name,
                                           out iTotalItemsCount, sortBy, sortDirection, param);
            RadGrid1.VirtualItemCount = iTotalItemsCount;
            iTotalPageCount = WebMail_Utility.GetNoOfPages(RadGrid1.PageSize, iTotalItemsCount);
        }
        else if (iSelectedOption == 1)
        {
            // Multi-folder searches return contact fields that are already merged and sorted, so
            // the count can be set before the page is cut out of the list.
            srcAllFolders = SearchCurrentAndSubFolders(search, sortBy, sortDirection);
            RadGrid1.VirtualItemCount = srcAllFolders.Count;
            iTotalPageCount = WebMail_Utility.GetNoOfPages(RadGrid1.PageSize, srcAllFolders.Count);
            filteredList = GetFilteredList(srcAllFolders, RadGrid1.CurrentPageIndex, RadGrid1.PageSize, param);
        }
        else if (iSelectedOption == 2)
        {
            // Same as the subfolder scope, but the search starts from every contact folder of the
            // account.
            srcAllFolders = SearchAllFolders(search, sortBy, sortDirection);
            RadGrid1.VirtualItemCount = srcAllFolders.Count;
            iTotalPageCount = WebMail_Utility.GetNoOfPages(RadGrid1.PageSize, srcAllFolders.Count);
            filteredList = GetFilteredList(srcAllFolders, RadGrid1.CurrentPageIndex, RadGrid1.PageSize, param);
        }

        // Applies the same page clamp as the summary path, based on the page count of the search
        // results.
        if (iTotalPageCount > 0 && RadGrid1.CurrentPageIndex >= iTotalPageCount)
        {
            RadGrid1.CurrentPageIndex = iTotalPageCount - 1;
        }
        else if (iTotalPageCount == 0 && RadGrid1.CurrentPageIndex >= iTotalPageCount)
        {
            RadGrid1.CurrentPageIndex = 0;
        }

        // Search results use the second column set and a different table builder, which fills rows
        // from WebMail_ContactField objects. This set includes FolderPath, which PreRender shows
        // only in search mode.
        columns = WebMail_ContactGrid.GetColumns2();
        DataTable dt = WebMail_DataExtract.GetContactDatatable(filteredList, columns, Page.Theme);
        RadGrid1.DataSource = dt;
    }

    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            //Do not set tooltip for checkboxes and images
            foreach (TableCell tc in e.Item.Cells)
            {
              // Cells that are empty, hold only "&nbsp;" or contain an image get no tooltip, so
              // checkbox and icon columns are left as they are.
              if (!string.IsNullOrEmpty(tc.Text) && tc.Text != "&nbsp;" && !tc.Text.Contains("img"))
              {
                // The bound text columns are formatted as "<nobr>{0}</nobr>", so the tooltip
                // should show only the inner text. Plain cells without the tags use their full
                // text.
                int startIndex = tc.Text.IndexOf("<nobr>");
                int lastIndex = tc.Text.IndexOf("</nobr>");
                if (startIndex < 0 || lastIndex < 0 )
                {
                    tc.ToolTip = tc.Text;
                }
                else
                {
                    // The value 6 is the length of "<nobr>", which the format string puts at the
                    // start of the cell. For "<nobr>Ann Lee</nobr>" the closing tag starts at 13,
                    // so Substring(6, 7) gives "Ann Lee".
                    tc.ToolTip = tc.Text.Substring(6, lastIndex - 6);
                }  
              }
            }     
        }
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        // A grid with no rows must not keep selected indexes. A grid with rows always ends up with
        // at least the first row selected, so toolbar actions that need a selection have a row to
        // act on.
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
            {
                RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }

    protected void RadGrid1_ItemCreated(object sender, GridItemEventArgs e)
    {
        // Hides the pager's page-size editor, because the page size is fixed by the user setting
        // read in Page_Load.
        if (e.Item is GridPagerItem)
        {
            e.Item.FindControl("ChangePageSizeLabel").Visible = false;
            e.Item.FindControl("ChangePageSizeTextBox").Visible = false;
            e.Item.FindControl("ChangePageSizeLinkButton").Visible = false;
        }
    }

    protected void RadGrid1_RowDrop(object sender, GridDragDropEventArgs e)
    {
        try
        {
            // The client writes the destination folder path into this hidden field before the drop
            // posts back. It is read before initialization because InitializeComponent can throw,
            // and the catch block below would then handle the failure.
            string destFolderName = nodeValueHiddenField.Value;

            if (!InitializeComponent())
            {
                return;
            }

            ITorlaNorFolder destFolder = objAccount.GetFolder<TorlaNorContactBase>(destFolderName);

            if (destFolder == null)
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.GeneralLbSvrPleaseMoveMailItem + "');");
                return;
            }

            List<string> ls = new List<string>();
            // Each dragged row gives its ID data key. The whole list is moved in one MoveItem call
            // on the current folder.
            foreach (GridDataItem draggedItem in e.DraggedItems)
            {
                ls.Add(draggedItem.GetDataKeyValue("ID").ToString());
            }

            // The contact folder list is reloaded after the move and the tree is rebuilt from it.
            // This gives the tree the folders' state after the move.
            objFolder.MoveItem(ls, destFolder);

            destFolder = null;
            // Update Cache
            objContactAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
            // The tree builder also needs the mail folder list. objMailAll is filled only by
            // InitUserSession, which this handler does not call.
            WebMail_CommonFunctions.GenerateTreeView(objAccount, RadTreeViewSideNav, MainContextMenu, MainContextMenu2,
                                           RadTreeViewContextMenuContact,
                                           RadTreeViewContextMenuContact1, RadTreeViewContextMenuContact2, objMailAll,
                                           objContactAll);

            // The edited hidden field is set to the session folder path, as it is read from
            // session and without lowercasing.
            newNodeValue.Value = "";
            editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath",
                                                                        GetImpersonateParam());

            RadGrid1.Rebind();
        }
        catch (Exception)
        {
            // Any failure, including a failed initialization or an unknown folder, only adds a
            // client error message. The grid is left unchanged.
            RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.GeneralLbSvrPleaseMoveContacttem + "');");
        }

    }

    /// <summary>
    /// Hide main grid columns
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void RadGrid1_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        if (columns == null)
        {
            return;
        }
        // Keeping cells on one line works together with the nobr wrapper and the truncate CSS
        // class for each text column.
        e.Column.ItemStyle.Wrap = false;

        switch (e.Column.UniqueName)
        {
            case "ID":
                // The ID column stays in the row data because SelectedID and RowDrop read it as
                // the data key, but it is not shown.
                e.Column.Visible = false;
                break;
            case "IsContact":
                // The IsContact column is a narrow column of 25 pixels with no header text and no
                // sort icon.
                e.Column.HeaderStyle.Width = Unit.Pixel(25);
                e.Column.HeaderText = "";
                e.Column.ShowSortIcon = false;
                break;           
            case "NameFull":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    // Wraps the value in nobr tags. ItemDataBound removes the tags again when it
                    // sets the tooltip, so a change to this format must be made there too.
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["NameFull"];
                break;
            case "Company":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["Company"];
                break;
            case "Emails":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["Emails"];
                break;
            case "BusinessPhone":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["BusinessPhone"];
                break;
            case "BusinessFax":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["BusinessFax"];
                break;
            case "HomePhone":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["HomePhone"];
                break;
            case "Mobile":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["Mobile"];
                break;
            case "Categories":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["Categories"];
                break;
            case "FolderPath":
                if (e.Column is GridBoundColumn)
                {
                    GridBoundColumn bc = e.Column as GridBoundColumn;
                    bc.DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["FolderPath"];
                // FolderPath is hidden here by default. PreRender turns it back on when the grid
                // shows search results from several folders.
                e.Column.Visible = false;
                break;
        }
    }

    protected void RadGrid1_PreRender(object sender, EventArgs e)
    {
        // Hide Mail Folder Column when not searching
        RadGrid1.MasterTableView.GetColumnSafe("FolderPath").Visible = GetIsInSearchMode() ? true : false;
    }

    public bool ShouldApplySortFilterOrGroup()
    {
        // Returns true when a filter, a group-by expression, a sort expression or the isGrouping
        // field is present.
        return RadGrid1.MasterTableView.FilterExpression != "" ||
               (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || (isGrouping) ||
               (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
    #endregion

    #region RadToolbar events
    protected void mainToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
    {
        // Every toolbar action re-initializes the page first, because the account and folder
        // fields are empty on a postback.
        if (!InitializeComponent())
        {
            return;
        }

        // A view choice is saved in session before grouping is applied. For "By Location" and "By
        // Follow-up Flag" GetGroupByExpression returns null, so the session value changes but the
        // grid keeps its current grouping.
        if (e.Item.Value == "Name" || e.Item.Value == "By Category" || e.Item.Value == "By Company" ||
            e.Item.Value == "By Follow-up Flag" || e.Item.Value == "By Location")
        {
            WebMail_Session.SetSessionRefType("ContactView", e.Item.Value, GetImpersonateParam());

            // A non-empty expression replaces any earlier grouping, so the grid is grouped by one
            // field at a time.
            string strNewExp = GetGroupByExpression(e.Item.Value);

            if (!string.IsNullOrEmpty(strNewExp))
            {
                RadGrid1.MasterTableView.GroupByExpressions.Clear();
                RadGrid1.MasterTableView.GroupByExpressions.Add(strNewExp);
                RadGrid1.Rebind();
            }
        }
        else if (e.Item.Value == "Delete" || e.Item.Value == "Dele<u>t</u>e")
        {
           // Both the plain value and the marked-up value "Dele<u>t</u>e" are accepted.
           // GenerateToolbar gives the delete button the marked-up value.
           DeleteSelectedContacts();
        }
        else if (e.Item.Value == WebMail_Common_Contact.exportOutlook ||
                 e.Item.Value == WebMail_Common_Contact.exportIncrediMail ||
                 e.Item.Value == WebMail_Common_Contact.exportThunderbird ||
                 e.Item.Value == WebMail_Common_Contact.exportTorlanor ||
                 e.Item.Value == WebMail_Common_Contact.exportOutlookExpress)
        {
           // The CSV exports export the whole current folder in the chosen format, not only the
           // selected rows.
           ExportCSV(e.Item.Value);
        }
        else if (e.Item.Value == WebMail_Common_Contact.exportVCARD)
        {
            // The vCard export needs between 1 and 10 selected rows. For example, 3 selected rows
            // write three files, while 11 rows or 0 rows only show an error message.
            if (SelectedID.Count > 0 && SelectedID.Count <= 10)
            {
                ExportVCard("");
            }
            else if (SelectedID.Count > 10)
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.GeneralLbSvrThisFunctionNotAllow10Rows + "');");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + Resources.Translation.GeneralLbSvrPleaseSelectAtLeast1Row + "');");
            }

        }
    }
    #endregion

    #region RadTreeview - sidenav events

    protected void RadTreeViewSideNav_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        #region clear hidden fields
        // Clearing the hidden fields and leaving search mode makes any node click return the grid
        // to plain folder browsing.
        newNodeValue.Value = "";
        editedNodeValue.Value = "";
        SetSearchMode(false);

        #endregion

        string param = GetImpersonateParam();

        // Mail and summary nodes leave the contacts page. The main controls are hidden before the
        // redirect, and the impersonation parameter is added to the query string when it is
        // present.
        if (e.Node.Value == "Mail" || e.Node.Value == "Summary")
        {
            lblFolderName.Visible = false;
            txtsearch.Visible = false;
            RadGrid1.Visible = false;
            mainToolBar.Visible = false;

            if (string.IsNullOrEmpty(param))
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?type=summary");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?type=summary&" + param);
            }
        }
        else if (e.Node.ContextMenuID == "MainContextMenu2" || e.Node.ContextMenuID == "MainContextMenu")
        {
            string nodeText = e.Node.Value;

            // The node text is saved first as the mail folder name and may then be replaced by a
            // trimmed version.
            WebMail_Session.SetSessionRefType("SelectedFolderName", e.Node.Text, param);

            // Node text can carry markup after the name. Cutting one character before the "<" also
            // drops the separator, so "Inbox <b>(3)</b>" has "<" at index 6 and gives "Inbox".
            int index = e.Node.Text.IndexOf('<');
            if (index >= 0)
            {
                WebMail_Session.SetSessionRefType("SelectedFolderName", e.Node.Text.Substring(0, index - 1), param);
            }

            // The root mail node opens the Inbox. Any other mail node opens its own path, which is
            // stored as the node value.
            if (nodeText == "Mail")
            {
                WebMail_Session.SetSessionRefType("SelectedFolderPath", "Inbox", param);
                WebMail_Session.SetSessionRefType("SelectedFolderName", "Inbox", param);
            }
            else
            {
                WebMail_Session.SetSessionRefType("SelectedFolderPath", nodeText, param);
            }

            lblFolderName.Visible = false;
            txtsearch.Visible = false;
            RadGrid1.Visible = false;
            mainToolBar.Visible = false;

            if (string.IsNullOrEmpty(param))
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?" + param);
            }
        }
        else if (e.Node.ContextMenuID == "RadTreeViewContextMenuContact" ||
                 e.Node.ContextMenuID == "RadTreeViewContextMenuContact1" ||
                 e.Node.ContextMenuID == "RadTreeViewContextMenuContact2")
        {
            // Contact nodes keep the user on this page. The root "Contacts" node stands for the
            // personal address book, and other nodes use their value as the folder path.
            string nodeText = e.Node.Value;

            WebMail_Session.SetSessionRefType("SelectedContactFolderName", e.Node.Text, param);

            if (nodeText == "Contacts")
            {
                WebMail_Session.SetSessionRefType("SelectedContactFolderName", "Personal Address Book", param);
                WebMail_Session.SetSessionRefType("SelectedContactFolderPath", "Personal Address Book", param);
            }
            else
            {
                WebMail_Session.SetSessionRefType("SelectedContactFolderPath", nodeText, param);
            }

            SetFolderNameLabel();

            // Runs after the session has been updated, so InitFolder opens the folder that was
            // just clicked.
            if (!InitializeComponent())
            {
                return;
            }


            // The grid returns to the first page, because the old page index belongs to the
            // previous folder.
            RadGrid1.CurrentPageIndex = 0;
            GenerateToolbar();
            RadGrid1.Rebind();
        }
        else if (e.Node.Value == "Settings")
        {
            // do nothing
        }
            // restart page to show control
        else if (e.Node.ParentNode.Value == "Settings" || e.Node.ParentNode.Value == "UserInfo")
        {
           
            // Child nodes of the settings and user info branches redirect to the settings page.
            // The node value is saved in session as the settings page to open.
            lblFolderName.Visible = false;
            txtsearch.Visible = false;
            RadGrid1.Visible = false;
            mainToolBar.Visible = false;

            WebMail_Session.SetSessionRefType("SettingPage", e.Node.Value, param);

            if (string.IsNullOrEmpty(param))
            {
                RadAjaxManager1.Redirect("~/WebMail/Setting.aspx");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Setting.aspx?" + param);
            }

        }
    }

    protected void RadTreeViewSideNav_NodeEdit(object sender, RadTreeNodeEditEventArgs e)
    {
        // Only renames of a mail folder (MainContextMenu) or of a contact folder
        // (RadTreeViewContextMenuContact2) are handled. Edits of any other node make no change.
        RadTreeNode node = e.Node;

        // Rename conditions (contextmenuID value, treenode value, new text)
        // "MainContextMenu" - MailProperty
        // "RadTreeViewContextMenuContact2" - ContactProperty

        if (node.ContextMenuID == "MainContextMenu" || node.ContextMenuID == "RadTreeViewContextMenuContact2")
        {
            string nodePath = e.Node.Value;
            // The edited text arrives HTML-encoded and is decoded before it is validated and
            // stored as the folder name.
            string strDecode = WebMail_Utility.DecodeHtml(e.Text);

            string param = GetImpersonateParam();

            #region validate
            // A rejected name stops the rename and shows the validator's message through
            // FormatMessage, before any account lookup or store change is made.
            try
            {
                // validate folder name for valid paths, special characters etc
                WebMail_Utility.ValidateFolderName(strDecode);
            }
            catch (Exception ex)
            {
                RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");",
                                                                  WebAdmin_Utility.FormatMessage(ex.Message)));
                return;
            }
            if (!InitUser())
            {
                return;
            }
            #endregion

            if (node.ContextMenuID == "MainContextMenu")
            {
                newNodeValue.Value = "";
                string newNodePath;

                // RenameFolder returns the new path through newNodePath. The node value, its text,
                // its Name attribute and the child nodes are updated only when the rename
                // succeeds.
                if (WebMail_Common_Mail.RenameFolder(objAccount, nodePath, strDecode, out newNodePath))
                {
                    editedNodeValue.Value = "";
                    e.Node.Value = newNodePath;
                    // Any trailing "<font" markup is kept after the new name and joined with a
                    // non-breaking space. For example, "Old <font>(2)</font>" renamed to "New"
                    // becomes "New&nbsp;<font>(2)</font>".
                    if (e.Node.Text.IndexOf("<font") >= 0)
                    {
                        int iPosition = e.Node.Text.IndexOf("<font");
                        string strAppend = e.Node.Text.Substring(iPosition);
                        e.Node.Text = strDecode + ("&nbsp;").ToString() + strAppend;

                    }
                    else
                    {
                        e.Node.Text = strDecode;
                    }

                    e.Node.Attributes["Name"] = strDecode;
                    WebMail_CommonFunctions.UpdateChildNodes(e.Node, strDecode, e.Node.Level);
                }
            }
            else if (node.ContextMenuID == "RadTreeViewContextMenuContact2")
            {
                newNodeValue.Value = "";
                string newNodePath;
                // Contact folder nodes show the plain new name, with no extra markup.
                if (WebMail_Common_Contact.RenameFolder(objAccount, nodePath, strDecode, out newNodePath))
                {
                    editedNodeValue.Value = "";
                    e.Node.Value = newNodePath;
                    e.Node.Text = strDecode;
                    e.Node.Attributes["Name"] = strDecode;

                    // When the renamed folder is the one open in the grid, the session name, the
                    // lowercased path and the label follow the new name, so the next
                    // initialization still finds the folder.
                    if (nodePath.Equals(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath", param),
                                        StringComparison.OrdinalIgnoreCase))
                    {
                        WebMail_CommonFunctions.UpdateChildNodes(e.Node, strDecode, e.Node.Level);

                        WebMail_Session.SetSessionRefType("SelectedContactFolderName", strDecode, param);
                        WebMail_Session.SetSessionRefType("SelectedContactFolderPath", newNodePath.ToLower(), param);

                        SetFolderNameLabel();
                    }
                    else
                    {
                        WebMail_CommonFunctions.UpdateChildNodes(e.Node, strDecode, e.Node.Level);
                    }
                }
            }
        }
    }

    #endregion side nav
    
    #endregion Main Control

    #endregion Events

    #region Methods

    /// <summary>
    /// Generate Toolbar
    /// </summary>
    private void GenerateToolbar()
    {
        // The toolbar is cleared before it is rebuilt, so that NodeClick, which calls this again,
        // does not add a second set of buttons.
        mainToolBar.Items.Clear();

        //Toolbar - New
        RadToolBarDropDown mnuNew = new RadToolBarDropDown();
        mnuNew.Text = Resources.Translation.GeneralLbSvrNewFormat;
        mnuNew.AccessKey = "N";
        mainToolBar.Items.Add(mnuNew);

        RadToolBarButton mnuNew1 = new RadToolBarButton();
        mnuNew1.Text = Resources.Translation.GeneralLblSvContact;
        mnuNew1.ToolTip = Resources.Translation.GeneralLblSvContact;
        mnuNew1.Value = "Contact";
        // The New Contact and New Distribution List buttons do not post back, so they never reach
        // mainToolBar_ButtonClick.
        mnuNew1.PostBack = false;
        mnuNew.Buttons.Add(mnuNew1);

        RadToolBarButton mnuNew2 = new RadToolBarButton();
        mnuNew2.Text = Resources.Translation.GeneralLblSvDistributionList;
        mnuNew2.ToolTip = Resources.Translation.GeneralLblSvDistributionList;
        mnuNew2.Value = "Distribution List";
        mnuNew2.PostBack = false;
        mnuNew.Buttons.Add(mnuNew2);

        //Toolbar - Edit

        RadToolBarButton mnuEdit = new RadToolBarButton();
        mnuEdit.SkinID = "Edit";
        mnuEdit.AccessKey = "U";
        mnuEdit.Text = Resources.Translation.GeneralLblSvrEditFormat;
        mnuEdit.ToolTip = Resources.Translation.GeneralLblSvrEdit;
        mnuEdit.Value = "Edit";
        mnuEdit.CommandName = "Edit";
        mainToolBar.Items.Add(mnuEdit);

        //Toolbar - Delete

        RadToolBarButton mnuDelete = new RadToolBarButton();
        mnuDelete.SkinID = "Delete";
        mnuDelete.AccessKey = "T";
        mnuDelete.Text = Resources.Translation.GeneralLbSvrDeleteFormat;
        mnuDelete.ToolTip = Resources.Translation.GeneralLblSvrDelete;
        // This value has to match the string compared in mainToolBar_ButtonClick, including the
        // underline markup.
        mnuDelete.Value = "Dele<u>t</u>e";
        mnuDelete.CommandName = "Delete";
        mainToolBar.Items.Add(mnuDelete);

        // Toolbar - Refresh

        RadToolBarButton mnuRefresh = new RadToolBarButton();
        mnuRefresh.SkinID = "Refresh";
        mnuRefresh.Text = Resources.Translation.GeneralLblSvrRefresh;
        mnuRefresh.ToolTip = Resources.Translation.GeneralLblSvrRefresh;
        mnuRefresh.Value = "Refresh";
        mainToolBar.Items.Add(mnuRefresh);

        // Toolbar - blank

        RadToolBarButton empty1 = new RadToolBarButton();
        empty1.Height = 18;
        mainToolBar.Items.Add(empty1);

        // Toolbar - Options

        RadToolBarDropDown mnuOptions = new RadToolBarDropDown();
        mnuOptions.Text = Resources.Translation.GeneralLblSvrOptions;
        mainToolBar.Items.Add(mnuOptions);

        RadToolBarButton option1 = new RadToolBarButton();
        option1.Text = Resources.Translation.ImportPgImportVCARDFile;
        option1.ToolTip = Resources.Translation.ImportPgTlpImportVCARDFile;
        // Import and export values come from the shared constants in WebMail_Common_Contact, the
        // same constants that mainToolBar_ButtonClick compares against.
        option1.Value = WebMail_Common_Contact.importVCARD;
        mnuOptions.Buttons.Add(option1);

        RadToolBarButton option2 = new RadToolBarButton();
        option2.Text = Resources.Translation.GeneralLblSvrImportOutLook;
        option2.ToolTip = Resources.Translation.ImportPgImportContactInformationCSV;
        option2.Value = WebMail_Common_Contact.importOutlook;
        mnuOptions.Buttons.Add(option2);

        RadToolBarButton tbtnEmpty = new RadToolBarButton();
        tbtnEmpty.IsSeparator = true;
        mnuOptions.Buttons.Add(tbtnEmpty);

        RadToolBarButton option6 = new RadToolBarButton();
        // This button is added to the dropdown before its properties are set. Because it is a
        // reference, the text, tooltip and value still show up on the added item.
        mnuOptions.Buttons.Add(option6);
        option6.Text = Resources.Translation.GeneralLblSvrExportVCARDFile;
        option6.ToolTip = Resources.Translation.ImportPgExportContactVCARDFile;
        option6.Value = WebMail_Common_Contact.exportVCARD;

        RadToolBarButton option3 = new RadToolBarButton();
        option3.Text = Resources.Translation.GeneralLblSvrExportTorlaNor;
        option3.ToolTip = Resources.Translation.ImportPgImportContactFolderInformationCSV;
        option3.Value = WebMail_Common_Contact.exportTorlanor;
        mnuOptions.Buttons.Add(option3);

        RadToolBarButton option7 = new RadToolBarButton();
        option7.Text = Resources.Translation.GeneralLblSvrExportOutLookExpress;
        option7.ToolTip = Resources.Translation.ImportPgImportContactFolderInformationCSV;
        option7.Value = WebMail_Common_Contact.exportOutlookExpress;
        mnuOptions.Buttons.Add(option7);

        RadToolBarButton option4 = new RadToolBarButton();
        option4.Text = Resources.Translation.GeneralLblSvrExportOutLook;
        option4.ToolTip = Resources.Translation.ImportPgImportContactFolderInformationCSV;
        option4.Value = WebMail_Common_Contact.exportOutlook;
        mnuOptions.Buttons.Add(option4);

        RadToolBarButton option5 = new RadToolBarButton();
        option5.Text = Resources.Translation.GeneralLblSvrExportCSVDincrediFile;
        option5.ToolTip = Resources.Translation.ImportPgImportContactFolderInformationCSV;
        option5.Value = WebMail_Common_Contact.exportIncrediMail;
        mnuOptions.Buttons.Add(option5);

        RadToolBarButton option8 = new RadToolBarButton();
        option8.Text = Resources.Translation.GeneralLblSvrExportCSVThunderbird;
        option8.ToolTip = Resources.Translation.ImportPgImportContactFolderInformationCSV;
        option8.Value = WebMail_Common_Contact.exportThunderbird;
        mnuOptions.Buttons.Add(option8);

        RadToolBarButton tbtnEmpty1 = new RadToolBarButton();
        tbtnEmpty1.IsSeparator = true;
        mnuOptions.Buttons.Add(tbtnEmpty1);

        RadToolBarButton option9 = new RadToolBarButton();
        option9.Text = Resources.Translation.GeneralLblSvrSelectAll;
        option9.ToolTip = Resources.Translation.GeneralLblSvrSelectAll;
        // mainToolBar_ButtonClick has no branch for the Select All, Deselect All, Edit, Refresh,
        // import or search options values, so these values are only used on the client.
        option9.Value = "Select All";
        mnuOptions.Buttons.Add(option9);

        RadToolBarButton option10 = new RadToolBarButton();
        option10.Text = Resources.Translation.GeneralLblSvrDeSelectAll;
        option10.ToolTip = Resources.Translation.GeneralLblSvrDeSelectAll;
        option10.Value = "Deselect All";
        mnuOptions.Buttons.Add(option10);

        RadToolBarButton tbtnEmpty2 = new RadToolBarButton();
        tbtnEmpty2.IsSeparator = true;
        mainToolBar.Items.Add(tbtnEmpty2);

        //Toolbar - ArrangeBy

        RadToolBarDropDown mnuArrangeBy = new RadToolBarDropDown();
        mnuArrangeBy.Text = Resources.Translation.GeneralLblSvrView;
        mnuArrangeBy.SkinID = "View";
        mainToolBar.Items.Add(mnuArrangeBy);

        RadToolBarButton cbNamesList = new RadToolBarButton();
        cbNamesList.Text = Resources.Translation.GeneralLblSvrName;
        cbNamesList.Value = "Name";
        mnuArrangeBy.Buttons.Add(cbNamesList);

        RadToolBarButton cbCategoryList = new RadToolBarButton();
        cbCategoryList.Text = Resources.Translation.GeneralLblSvrByCategory;
        cbCategoryList.Value = "By Category";
        mnuArrangeBy.Buttons.Add(cbCategoryList);

        RadToolBarButton cbCompanyList = new RadToolBarButton();
        cbCompanyList.Text = Resources.Translation.GeneralLblSvrByCompany;
        cbCompanyList.Value = "By Company";
        mnuArrangeBy.Buttons.Add(cbCompanyList);

        RadToolBarButton cbLocationList = new RadToolBarButton();
        cbLocationList.Text = Resources.Translation.GeneralLblSvrByLocation;
        cbLocationList.Value = "By Location";
        mnuArrangeBy.Buttons.Add(cbLocationList);

        RadToolBarButton cbFollowupList = new RadToolBarButton();
        cbFollowupList.Text = Resources.Translation.GeneralLblSvrByFollow;
        cbFollowupList.Value = "By Follow-up Flag";
        mnuArrangeBy.Buttons.Add(cbFollowupList);

        // Toolbar - Find 

        RadToolBarButton tbtnEmpty3 = new RadToolBarButton();
        tbtnEmpty3.IsSeparator = true;
        mainToolBar.Items.Add(tbtnEmpty3);

        RadToolBarButton mnuSearchOptions = new RadToolBarButton();
        mnuSearchOptions.Text = Resources.Translation.GeneralLblSvrSearchOptions;
        // The search options button opens the search panel. The search then comes back as the
        // "SearchContact" AJAX argument.
        mnuSearchOptions.Value = "SearchOptions";
        mainToolBar.Items.Add(mnuSearchOptions);
    }

    /// <summary>
    /// Generate Context Menu
    /// </summary>
    private void GenerateGridContextMenu()
    {
        // The menu is cleared before it is rebuilt. Its item values are the arguments that the
        // AJAX handler matches, for example "DeleteContact", "ForwardContact" and "Export to
        // VCARD".
        RadContextMenu1.Items.Clear();

        string param = GetImpersonateParam();

        RadMenuItem mnuItemDetail = new RadMenuItem();
        // The value "OpenContact" is not one of the arguments the AJAX handler matches.
        mnuItemDetail.Value = "OpenContact";
        mnuItemDetail.Text = Resources.Translation.GeneralLblSvrOpenContact;

        RadMenuItem mnuItemDelete = new RadMenuItem();
        mnuItemDelete.Value = "DeleteContact";
        mnuItemDelete.Text = Resources.Translation.GeneralLblSvrDeleteContact;

        RadMenuItem mnuItemForward = new RadMenuItem();
        mnuItemForward.Value = "ForwardContact";
        mnuItemForward.Text = Resources.Translation.GeneralLblSvrForwardContact;

        RadMenuItem mnuItemEmail = new RadMenuItem();
        mnuItemEmail.Value = "EmailContact";
        mnuItemEmail.Text = Resources.Translation.GeneralLblSvrEmailContact;

        RadMenuItem mnuItemSep = new RadMenuItem();
        mnuItemSep.IsSeparator = true;

        RadMenuItem mnuItemForwardPropertiesInfo = new RadMenuItem();
        mnuItemForwardPropertiesInfo.Value = "Export to VCARD";
        mnuItemForwardPropertiesInfo.Text = Resources.Translation.GeneralLblSvrExportToVcard;

        RadContextMenu1.Items.Clear();   
        RadContextMenu1.Items.Add(mnuItemDetail);
        RadContextMenu1.Items.Add(mnuItemDelete);
        RadContextMenu1.Items.Add(mnuItemForward);
        RadContextMenu1.Items.Add(mnuItemEmail);

        RadMenuItem mnuItemSep1 = new RadMenuItem();
        mnuItemSep1.IsSeparator = true;
        RadContextMenu1.Items.Add(mnuItemSep1);

        RadMenuItem mnuItemCopyContactTo = new RadMenuItem();
        // The copy and move items carry the values "copyContact" and "moveContact". The AJAX
        // handler matches arguments that contain "copyContactTo" or "moveContactTo" followed by a
        // pipe and the target path.
        mnuItemCopyContactTo.Value = "copyContact";
        mnuItemCopyContactTo.Text = Resources.Translation.GeneralLblSvrCopyContactTo;

        RadMenuItem mnuItemMoveContactTo = new RadMenuItem();
        mnuItemMoveContactTo.Value = "moveContact";
        mnuItemMoveContactTo.Text = Resources.Translation.GeneralLblSvrMoveContactTo;

        RadContextMenu1.Items.Add(mnuItemCopyContactTo);
        RadContextMenu1.Items.Add(mnuItemMoveContactTo);

        RadContextMenu1.Items.Add(mnuItemSep);
        RadContextMenu1.Items.Add(mnuItemForwardPropertiesInfo);
    }

    /// <summary>
    /// Set Name of the selected Folder
    /// </summary>
    private void SetFolderNameLabel()
    {
        // The folder name is HTML-encoded because it is placed inside bold markup in the label
        // text, while the surrounding tags are written as literal HTML.
        lblFolderName.Text = "&nbsp;&nbsp;<b>" + HttpUtility.HtmlEncode(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderName", GetImpersonateParam())) +
                             "</b>";
    }

    /// <summary>
    /// Deletes seleted contact(s)
    /// </summary>
    /// <returns></returns>
    private void DeleteSelectedContacts()
    {
        // Nothing is deleted when no grid row is selected. SelectedID rebuilds the ID list from
        // the selected items each time it is read.
        if (RadGrid1.SelectedItems.Count < 1)
        {
            return;
        }

        bool isDelete = false;
        // Each ID is handled in its own try block. A failure on one ID is swallowed, and the
        // remaining IDs are still deleted.
        for (int i = 0; i < SelectedID.Count; i++)
        {
            try
            {
                // The item is fetched twice and cast to either a contact or a distribution list.
                // Exactly one cast is expected to succeed, and the list cast decides which cleanup
                // runs.
                TorlaNorContact objContact = objFolder.GetItem(SelectedID[i]) as TorlaNorContact;
                TorlaNorDistList list = objFolder.GetItem(SelectedID[i]) as TorlaNorDistList;

                List<TorlaNorDistList> distLists =new List<TorlaNorDistList>();

                // For a contact, the distribution lists that contain it are collected before
                // deletion, so their member lists can be updated after it is gone.
                if (list == null)
                {
                    distLists = WebMail_DistList.GetDistributionList(objContact, objFolder);
                }

                // The follow-up updates below run only when the store reports that the item was
                // deleted.
                bool blnReturn = objFolder.DeleteItem(SelectedID[i]);

                if (blnReturn)
                {
                    if (!isDelete)
                    {
                        isDelete = true;
                    }

                    // A deleted contact is removed from the lists that contained it and from the
                    // LDAP directory. A deleted list updates its members' member-of data and is
                    // removed from the directory.
                    if (list == null)
                    {
                        WebMail_DistList.UpdateDistributionListMembers(distLists, objContact, objAccount, objFolder);
                        WebMail_Common_Contact.DeleteContactInLDAP(objAccount, objContact, objFolder);
                    }
                    else
                    {
                        WebMail_DistList.UpdateContactMemberOf(list, objFolder);
                        WebMail_DistList.DeleteDistributionListInLDAP(objAccount, list);
                    }


                }
            }
            catch (Exception)
            {
            }
        }

        // The grid rebinds only if at least one item was deleted. When every deletion fails, the
        // view is left as it was.
        if (isDelete)
        {
            RadGrid1.Rebind();
        }
    }

    #endregion

    #region Method - Move/Copy/New/Delete Mail/Folders

    /// <summary>
    /// Remove sort expression after mail folder deleted
    /// </summary>
    /// <param name="key"></param>
    private void RemoveSortExpression(string key)
    {
        try
        {
            // The sort state is a session dictionary keyed by folder path. A missing dictionary or
            // a failed removal is swallowed.
            Dictionary<string, List<GridSortExpression>> dicfSortExpressions = WebMail_Session.GetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", GetImpersonateParam());
            dicfSortExpressions.Remove(key);
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Select node to parent node after folder is being deleted
    /// </summary>
    /// <param name="nodePath"></param>
    private void SelectParentNode(string nodePath, string type)
    {
        // A null or empty path changes nothing in session.
        if (string.IsNullOrEmpty(nodePath))
        {
            return;
        }

        string parentPath = null;
        string parentName = null;

        string param = GetImpersonateParam();

        // Paths use "/" as separator. For "Inbox/Work/Old" the parent path is "Inbox/Work" and the
        // parent name is "Work". A two-level path such as "Work/Old" gives "Work" for both.
        int index = nodePath.LastIndexOf('/');
        if (index >= 0)
        {
            parentPath = nodePath.Substring(0, index);


            int index2 = parentPath.LastIndexOf('/');

            if (index2 >= 0)
            {
                parentName = parentPath.Substring(index2 + 1);
            }
            else
            {
                parentName = parentPath;
            }
            if (type == "mail")
            {
                WebMail_Session.SetSessionRefType("SelectedFolderPath", parentPath, param);
                WebMail_Session.SetSessionRefType("SelectedFolderName", parentName, param);
            }
            else if (type == "contact")
            {
                WebMail_Session.SetSessionRefType("SelectedContactFolderPath", parentPath, param);
                WebMail_Session.SetSessionRefType("SelectedContactFolderName", parentName, param);
            }
        }
        else
        {
            // A top-level folder has no parent, so the selection goes to the default folder, which
            // is Inbox for mail and the personal address book for contacts.
            parentPath = nodePath;
            parentName = nodePath;

            if (type == "mail")
            {
                WebMail_Session.SetSessionRefType("SelectedFolderPath", "Inbox", param);
                WebMail_Session.SetSessionRefType("SelectedFolderName", "Inbox", param);
            }
            else if (type == "contact")
            {
                WebMail_Session.SetSessionRefType("SelectedContactFolderPath", "Personal Address Book", param);
                WebMail_Session.SetSessionRefType("SelectedContactFolderName", "Personal Address Book", param);
            }
        }
    }

    #endregion

    #region Sort Methods

    /// <summary>
    /// Get GroupByExpression
    /// </summary>
    private string GetGroupByExpression(string s)
    {
        // Returns a Telerik group-by expression for each supported view. Views with no expression
        // return null, and the caller then leaves the grid's grouping unchanged.
        if (string.IsNullOrEmpty(s))
        {
            return null;
        }

        // Each expression selects a column under an alias and groups by that same column, for
        // example "Company [Company] Group By Company".
        if (s == "Name")
        {
            return
                "NameFull [NameFull] Group By NameFull";
        }

        if (s == "By Category")
        {
            return
                "Categories [Categories] Group By Categories";
        }

        if (s == "By Company")
        {
            return "Company [Company] Group By Company";
        }

        if (s == "By Location")
        {
            return null;
        }

        if (s == "By Follow-up Flag")
        {
            return null;
        }

        return null;
    }

    /// <summary>
    /// Get selected ID list
    /// </summary>
    private List<string> SelectedID
    {
        get
        {
            // The list is built fresh from the grid's selected items each time the property is
            // read, so repeated reads in a loop rebuild it every time.
            List<string> ls = new List<string>();
            for (int i = 0; i < RadGrid1.SelectedItems.Count; i++)
            {
                GridItem item = RadGrid1.SelectedItems[i];
                // Looks up the "ID" data key for each selected item through the owning table view
                // and its item index.
                ls.Add(item.OwnerTableView.DataKeyValues[item.ItemIndex]["ID"].ToString());
            }
            return ls;
        }
    }

    #endregion Sort Methods

    #region Export Methods

    /// <summary>
    /// Export contact to CSV format
    /// </summary>
    private void ExportCSV(string strType)
    {
        try
        {
            string strFileName;
            // The export helper writes the file and returns a message. An empty message means
            // success, and the file name returned through strFileName is passed to the client to
            // open.
            string exportMsg = WebMail_Contact_Export.ExportCSV(objFolder, strType, out strFileName);

            if (string.IsNullOrEmpty(exportMsg))
            {
                // The file name is inserted into the script without URL-encoding, while
                // ExportVCard encodes its folder name before building the call.
                RadAjaxManager1.ResponseScripts.Add("OpenContactFile('" + strFileName + "');");
            }
            else
            {

                RadAjaxManager1.ResponseScripts.Add("DisplayError('" + exportMsg + "');");
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("DisplayError(\"{0}\");",
                                                              WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Export contact to VCard format
    /// </summary>
    private void ExportVCard(string strType)
    {
        try
        {
            // A new unique ID names a folder of its own for this export, so vCard files from
            // different exports go to different directories.
            string strFileName = TorlaNorUtils.GenerateUniqueID();

            // The directory path ends with a separator, because OpenSaveDialog builds each file
            // path by plain string concatenation.
            string strDefaultExportPath = WebMail_Utility.GetContactExportPath(true);
            string strPath = Path.Combine(strDefaultExportPath, strFileName) + Path.DirectorySeparatorChar;

            // The export folder is created when it does not exist yet.
            if (!Directory.Exists(strPath))
                Directory.CreateDirectory(strPath);

            // One file is written for each selected contact, and the loop index is used as the
            // file number.
            for (int i = 0; i < SelectedID.Count; i++)
            {
                TorlaNorContactBase objContact = objFolder.GetItem(SelectedID[i]) as TorlaNorContactBase;
                ExportVCardProcess(objContact, i, strPath);
            }
            string param = null;
            
            // For a forward, the files are only written and no script is built, so param is still
            // null when it is added. Other export triggers ask the client to open the folder's
            // files and pass the selected count.
            if (strType != "ForwardContact")
            {
                strFileName = HttpContext.Current.Server.UrlEncode(strFileName);
                param = "OpenMultipleFile('" + strFileName + "', " + SelectedID.Count + ");";
            }
            // Any exception in the export is swallowed, and the user then gets no message.
            RadAjaxManager1.ResponseScripts.Add(param);
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Export and Output as VCard file
    /// </summary>
    /// <param name="objContact"></param>
    /// <param name="iFileCount"></param>
    private void ExportVCardProcess(TorlaNorContactBase objContact, int iFileCount, string strPath)
    {
        // Contacts that cannot be converted to a vCard are skipped, but their index is still used
        // up. With three contacts where the second fails, export_0.vcf and export_2.vcf are
        // written.
        Thought.vCards.vCard vcard = WebMail_Contact_Export.GetVCard(objContact);
        if (vcard != null)
        {
            OpenSaveDialog(vcard, iFileCount,strPath);
        }
    }

    /// <summary>
    /// Writes VCard content to export_[iFileCount].vcf file.
    /// </summary>
    /// <param name="objCard"></param>
    private void OpenSaveDialog(Thought.vCards.vCard objCard, int iFileCount, string strPath)
    {
        // The file name has the form export_N.vcf. For example, N = 0 writes export_0.vcf into the
        // export folder.
        string strFileName = string.Format("export_{0}.vcf", iFileCount);
        WebMail_Class_vCard.WriteVCardContent(objCard, strPath + strFileName);
    }

    #endregion

    #region Copy/Move Methods
    private void CopySelectedContacts(string arg)
    {
        // An empty argument or an empty selection ends the copy at once.
        if (string.IsNullOrEmpty(arg))
            return;

        if (RadGrid1.SelectedItems.Count < 1)
            return;

        // The pipe must come after at least one character, and splitting must give exactly two
        // parts, the command and the target folder path.
        if (arg.IndexOf("|") > 0)
        {
            string[] newCommands = arg.Split('|');
            if (newCommands != null && newCommands.Length == 2)
            {
                // A copy into the folder that is already open is ignored. The comparison ignores
                // case because session paths can be stored in lower case.
                if (
                    newCommands[1].Equals(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath",
                                                                             GetImpersonateParam()),
                                          StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // The target folder is looked up by path as a contact folder.
                ITorlaNorFolder destFolder = objAccount.GetFolder<TorlaNorContactBase>(newCommands[1]);

                // Copying does not change the current folder, so the grid is not rebound, unlike
                // MoveSelectedContacts.
                objFolder.CopyItem (SelectedID, destFolder);

                destFolder = null;
            }
        }
    }

    private void MoveSelectedContacts(string arg)
    {
        if (string.IsNullOrEmpty(arg))
            return;

        if (RadGrid1.SelectedItems.Count < 1)
            return;

        if (arg.IndexOf("|") > 0)
        {
            string[] newCommands = arg.Split('|');
            if (newCommands != null && newCommands.Length == 2)
            {
                if (
                    newCommands[1].Equals(WebMail_Session.GetSessionRefType<string>("SelectedContactFolderPath",
                                                                             GetImpersonateParam()),
                                          StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                ITorlaNorFolder destFolder = objAccount.GetFolder<TorlaNorContactBase>(newCommands[1]);

                objFolder.MoveItem(SelectedID, destFolder);

                destFolder = null;

                // After a move the moved rows leave the current folder, so the grid is rebound.
                RadGrid1.Rebind();
            }

        }
    }

    #endregion Copy/Move Methods

    #region Search

    private void SearchContact()
    {
        // Search always starts on the first page, because the old page index belongs to a
        // different result set.
        SetSearchMode(true);
        RadGrid1.CurrentPageIndex = 0;
        RadGrid1.Rebind();
    }

    private void SetSearchMode(bool s)
    {
        if (s)
        {
            // The search state is kept in a hidden input, so it travels with each postback until a
            // tree click turns it off.
            isfindct.Value = "true";
        }
        else
        {
            isfindct.Value = "";
        }
    }

    private bool GetIsInSearchMode()
    {
        // Only the exact string "true" counts as search mode. An empty value or any other value
        // means normal browsing.
        if (isfindct.Value == "true")
            return true;
        return false;
    }

    /// <summary>
    /// Get filtered contact for searching
    /// </summary>
    private List<WebMail_ContactField> GetFilteredList(List<string> ls, int index, int pageSize, string folder,
                                                       out int totalCount, string sortBy, SortingDirection sortDir, string param)
    {
        // Merges raw search hits from a single folder, counts them, sorts them and returns one
        // page.
        List<WebMail_ContactField> resultList = new List<WebMail_ContactField>();
        List<WebMail_ContactField> newList = new List<WebMail_ContactField>();

        totalCount = 0;

        if (ls == null)
        {
            WebMail_Session.SetSessionValueType("SearchTotalCount2", 0, param);
            return resultList;
        }

        // The count starts at the raw number of hits and drops by one for each hit that is merged
        // into an existing contact.
        totalCount = ls.Count;
        int index2;

        for (int i = 0; i < ls.Count; i++)
        {
            // Each raw hit is parsed together with the folder name.
            WebMail_ContactField contact = new WebMail_ContactField(ls[i], folder);

            // Non-contact entries are always added as they are and are never merged.
            if (!contact.IsContact)
            {
                resultList.Add(contact);
                continue;
            }

            // A contact that appears more than once with the same ID is merged into the first
            // entry, and the e-mail addresses of the later hit are appended.
            index2 = resultList.FindIndex(e => e.ID == contact.ID);

            if (index2 >= 0)
            {
                totalCount = totalCount - 1;
                resultList[index2].AppendEmails(contact.Emails);
            }
            else
            {
                resultList.Add(contact);
            }
        }

        // The merged total is stored in session under SearchTotalCount2 before paging.
        WebMail_Session.SetSessionValueType("SearchTotalCount2", totalCount, param);

        // Sorting happens before paging, so each page is a slice of the whole sorted result.
        SortList(resultList, sortBy, sortDir);

        // 1) No paging needed.
        if (totalCount <= pageSize)
        {
            // When everything fits on one page, the full sorted list is returned and the page
            // index is not used.
            return resultList;
        }

        // 2) Total rows less than (current page index + 1)* page size
        int remaining = totalCount - index * pageSize;
        // Worked example: 120 rows, 50 per page, index 2 gives 20 remaining and m = 0, so rows 100
        // to 119 are taken. Index 1 gives 70 remaining and m = 1, so 50 rows are taken starting at
        // row 50.
        int m = remaining / pageSize;
        int rowCount = m > 0 ? pageSize : remaining;

        int t = 0;
        int r = index * pageSize;

        while (t < rowCount)
        {
            newList.Add(resultList[r]);
            t++;
            r++;
        }

        return newList;
    }

    /// <summary>
    /// Get filtered contact for searching
    /// </summary>
    private List<WebMail_ContactField> GetFilteredList(List<WebMail_ContactField> ls, int index, int pageSize,
                                                       string param)
    {
        // Pages a list that is already merged and sorted. It stores the total in session and
        // slices the list with the same arithmetic as the other overload.
        List<WebMail_ContactField> resultList = new List<WebMail_ContactField>();
        if (ls == null)
        {
            WebMail_Session.SetSessionValueType("SearchTotalCount2", 0, param);
            return resultList;
        }

        // Here the total is just the list size, because merging was done while the list was
        // collected.
        WebMail_Session.SetSessionValueType("SearchTotalCount2", ls.Count, param);

        // 1) No paging needed.
        if (ls.Count <= pageSize)
        {
            // The input list itself is returned when it fits on one page, so the caller receives
            // the same list instance and not a copy.
            return ls;
        }

        // 2) Total rows less than (current page index + 1)* page size
        int totalCount = ls.Count;
        int remaining = totalCount - index * pageSize;
        // For example, 75 results, 50 per page and index 1 give 25 remaining and m = 0, so the
        // page holds the last 25 rows.
        int m = remaining / pageSize;
        int rowCount = m > 0 ? pageSize : remaining;

        int t = 0;
        int r = index * pageSize;

        while (t < rowCount)
        {
            resultList.Add(ls[r]);
            t++;
            r++;
        }

        return resultList;

    }

    /// <summary>
    /// Search current folder
    /// </summary>
    /// <param name="searchQuery"></param>
    /// <returns></returns>
    private List<string> SearchCurrentFolder(string searchQuery)
    {
        List<string> resultList = new List<string>();
        // An empty query returns no hits without touching the store.
        if (string.IsNullOrEmpty(searchQuery))
        {
            return resultList;
        }

        objFolder.FindItem(searchQuery);
        // The raw string hits of the folder search are returned. A null result becomes an empty
        // list.
        resultList = objFolder.FindItem(searchQuery);

        return resultList ?? new List<string>();
    }

    /// <summary>
    /// Search only the current folder and subfolder
    /// </summary>
    /// <param name="searchQuery"></param>
    /// <returns></returns>
    private List<WebMail_ContactField> SearchCurrentAndSubFolders(string searchQuery, string sortBy, SortingDirection sortDir)
    {
        List<WebMail_ContactField> resultList = new List<WebMail_ContactField>();
        // Collects hits from the current folder and then from all of its subfolders into one list,
        // and sorts that list before returning it.
        if (string.IsNullOrEmpty (searchQuery))
        {
            return resultList;
        }

        // Each hit is parsed into a contact field tagged with the folder name.
        List<string> ls = objFolder.FindItem(searchQuery);

        if (ls != null)
        {
            for (int i = 0; i < ls.Count; i++)
            {
                WebMail_ContactField contact = new WebMail_ContactField(ls[i], objFolder.Name);

                if (!contact.IsContact)
                {
                    resultList.Add(contact);
                    continue;
                }
                

                // Within a folder, contacts are merged when both the ID and the folder path match,
                // so the same ID in different folders stays as separate rows.
                int index = resultList.FindIndex(
                    e => e.ID == contact.ID && e.FolderPath == contact.FolderPath);

                if (index >= 0)
                {
                    resultList[index].AppendEmails(contact.Emails);
                }
                else
                {
                    resultList.Add(contact);
                }
            }
        }

        // Subfolders are searched recursively and add their hits to the same result list.
        if (objFolder.Subfolders.Count > 0)
        {
            SearchSubFolders(objFolder.Subfolders, resultList, searchQuery);
        }

        // The list is sorted once, after all folders have been searched.
        SortList(resultList, sortBy, sortDir);

        return resultList ?? new List<WebMail_ContactField>();
    }

    /// <summary>
    /// Search all folders
    /// </summary>
    /// <param name="searchQuery"></param>
    /// <returns></returns>
    private List<WebMail_ContactField> SearchAllFolders(string searchQuery, string sortBy, SortingDirection sortDir)
    {
        List<WebMail_ContactField> resultList = new List<WebMail_ContactField>();
        if (string.IsNullOrEmpty(searchQuery))
        {
            return resultList;
        }

        // The full contact folder list is loaded again here, instead of the cached objContactAll
        // field.
        List<ITorlaNorFolder> allFolders = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);

        // Null entries in the folder list are skipped.
        for (int j = 0; j < allFolders.Count; j++)
        {
            if (allFolders[j] == null)
            {
                continue;
            }

            List<string> ls = allFolders[j].FindItem(searchQuery);

            if (ls != null)
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    WebMail_ContactField contact = new WebMail_ContactField(ls[i], allFolders[j].Name);

                    if (!contact.IsContact)
                    {
                        resultList.Add(contact);
                        continue;
                    }

                    // Merging uses both the ID and the folder path, the same rule as in the
                    // current-and-subfolder search.
                    int index = resultList.FindIndex(
                        e => e.ID == contact.ID && e.FolderPath == contact.FolderPath);
                    
                    if (index >= 0)
                    {
                        resultList[index].AppendEmails(contact.Emails);
                    }
                    else
                    {
                        resultList.Add(contact);
                    }
                }
            }

            // The subfolders of each folder are also searched.
            if (allFolders[j].Subfolders.Count > 0)
            {
                SearchSubFolders(allFolders[j].Subfolders, resultList, searchQuery);
            }
        }


        SortList(resultList, sortBy, sortDir);

        return resultList ?? new List<WebMail_ContactField>();

    }

    /// <summary>
    /// Recursive method - Search sub folders
    /// </summary>
    /// <param name="subFolders"></param>
    /// <param name="ls"></param>
    /// <param name="searchQuery"></param>
    private void SearchSubFolders(System.Collections.ObjectModel.ReadOnlyCollection<ITorlaNorFolder> subFolders, List<WebMail_ContactField> ls, string searchQuery)
    {
        // Walks the subfolder tree depth-first and adds the hits to the caller's list ls.
        for (int j = 0; j < subFolders.Count; j++)
        {
            List<string> ls1 = subFolders[j].FindItem(searchQuery);
            if (ls1 != null)
            {
                for (int i = 0; i < ls1.Count; i++)
                {
                    WebMail_ContactField contact = new WebMail_ContactField(ls1[i], subFolders[j].Name);

                    if (!contact.IsContact)
                    {
                        ls.Add(contact);
                        continue;
                    }

                    // Here a contact is merged with any earlier entry that has the same ID,
                    // without comparing the folder path.
                    int index = ls.FindIndex(
                        e => e.ID == contact.ID);

                    if (index >= 0)
                    {
                        ls[index].AppendEmails(contact.Emails);
                    }
                    else
                    {
                        ls.Add(contact);
                    }
                }
            }

            // Recursion goes down as long as a folder reports subfolders.
            if (subFolders[j].Subfolders.Count > 0)
            {
                SearchSubFolders(subFolders[j].Subfolders, ls, searchQuery);
            }
        }
    }

    /// <summary>
    /// Sort list of contacts (used only when using searching)
    /// </summary>
    /// <param name="ls"></param>
    /// <param name="sortBy"></param>
    /// <param name="sortDir"></param>
    private void SortList(List<WebMail_ContactField> ls, string sortBy, SortingDirection sortDir)
    {
        if (ls == null)
        {
            return;
        }

        // Only the "fn" key, in any letter case, sorts by full name. Any other key leaves the list
        // in the order it was collected.
        if ("fn".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortNameFull(ls, sortDir);
            return;
        }
    }

    /// <summary>
    /// Sort nameFull
    /// </summary>
    /// <param name="ls"></param>
    /// <param name="sortDir"></param>
    private void SortNameFull(List<WebMail_ContactField> ls, SortingDirection sortDir)
    {
        // Sorts the list in place with the ascending or descending full-name comparer of
        // WebMail_ContactField.
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_ContactField.CompareByNameFullAsc);
        }
        else
        {
            ls.Sort(WebMail_ContactField.CompareByNameFullDesc);
        }

    }
    #endregion
}
