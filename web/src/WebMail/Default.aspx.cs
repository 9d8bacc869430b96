/*
 * Code-behind for the webmail main page. On first load it resolves the signed-in account and the
 * selected mail folder from session, builds the folder tree, toolbar and grid context menu, copies
 * per-user settings into ViewState and hidden fields, and restores the folder's saved sort. The
 * grid is filled one page at a time, either from the folder store or, when the isfindmail hidden
 * field says search mode is on, from a search over one folder, a folder with its subfolders, or
 * every mail folder. State that must outlive a request is kept in session under keys such as
 * SelectedFolderPath, SelectedMailID, SortBy, SortDirection and FolderSortExpressions, each
 * qualified by the impersonation parameter. Fields are rebuilt on every request, so each handler
 * calls InitializeComponent or InitUser before touching objAccount or objFolder, and then mutates
 * folders, reloads tree nodes or rebinds the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;

using TaldaTec.TorlaNor.Config;


using Telerik.Web.UI;

public partial class WebMail_Default : WebMail_Page
{
    /// <summary>
    /// Account of the user named by GetUserName, set by InitUser. It is null at the start of every
    /// request, so each handler that reads settings, folders or the tree must populate it first.
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Folder named by the session's SelectedFolderPath, set by InitFolder. NeedDataSource binds an
    /// empty table instead of reading mail while it is null.
    /// </summary>
    private ITorlaNorFolder objFolder;
    /// <summary>
    /// Header texts keyed by column name, filled when the grid's data source is built.
    /// ColumnCreated returns at once while it is null, so headers are only customised on binds that
    /// ran NeedDataSource in this request.
    /// </summary>
    private System.Collections.Specialized.NameValueCollection columns;
    /// <summary>
    /// Mail and contact folder lists that InitUserSession loads and GenerateTreeView turns into the
    /// side tree.
    /// </summary>
    private List<ITorlaNorFolder> objMailAll, objContactAll;
    /// <summary>
    /// Extra flag read by ShouldApplySortFilterOrGroup alongside the grid's own filter, group and
    /// sort state.
    /// </summary>
    private bool isGrouping = false;

    /// <summary>
    /// Strongly typed view of the request's profile, obtained by casting Context.Profile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// Strongly typed view of the running application object, obtained by casting
    /// Context.ApplicationInstance.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    
    /// <summary>
    /// First loads build the whole page; postbacks only undo the Trident padding class. The order
    /// of the first-load steps matters: the header needs objAccount from InitializeComponent, the
    /// tree needs the lists from InitUserSession, and RestoreSortExpression falls back on
    /// GetSortField and GetSortDir, which read the ViewState values that ReadSettings writes just
    /// before it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Hidden on every request so an error shown by an earlier request does not linger.
        lblerror.Visible = false;
        if (!IsPostBack)
        {
            string user = Page.User.Identity.Name;
            string path = WebAdmin_Config.TorlaNorServiceDirectory;
            TransalationTool.Transalate_Grid(this.RadGrid1, GetCurrentCulture());
            
            // InitUser and InitFolder return true or throw, so a missing user or folder ends this
            // request with an exception rather than through this early return.
            if (!InitializeComponent())
            {
                return;
            }
            
            InitHeader();
            // Clearing the selected mail makes RadGrid1_DataBound select the first row of the
            // first bind.
            WebMail_Session.SetSessionRefType<string>("SelectedMailID", null, GetImpersonateParam());
            string type = Request.QueryString["type"];
            // The summary view asks LoadMessage for the preview URL with no mail, then
            // DoDisplaySummary hides the grid, toolbar and preview pane and renders the account
            // summary instead.
            if (type == "summary")
            {
                LoadMessage(null, null);
                DoDisplaySummary();
            }
            else
            {
                string agent = Request.UserAgent;
                // Browsers whose user agent contains "trident" in any case get the NoPaddingGrid
                // class for this first render; the postback branch below removes it again.
                if (!String.IsNullOrEmpty(agent) && agent.IndexOf("trident", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    RadGrid1.CssClass = "NoPaddingGrid";
                }
                RadGrid1.Visible = true;
            }

            // Returns false only when both the mail and the contact folder lists came back null.
            if (!InitUserSession())
            {
                return;
            }

            //generate tree view
            WebMail_CommonFunctions.GenerateTreeView(objAccount, this.RadTreeViewSideNav, MainContextMenu, MainContextMenu2, RadTreeViewContextMenuContact, RadTreeViewContextMenuContact1, RadTreeViewContextMenuContact2, objMailAll, objContactAll);
            // The summary view has no mail list, so it gets no toolbar.
            if (type != "summary")
            {
                GenerateToolbar();
            }
            GenerateGridContextMenu();
            // Emptied before RestoreSortExpression adds the folder's saved expressions, so they
            // are not appended on top of whatever the markup declared.
            this.RadGrid1.MasterTableView.SortExpressions.Clear();

            //read settings...
            ReadSettings();

            // Set datetime
            SetDatePickerToCurrentDate();

            //restore sort expression
            RestoreSortExpression();
        }
        else
        {
            // The Trident padding class is meant for the first render only, so any postback strips
            // it.
            if (!String.IsNullOrEmpty(RadGrid1.CssClass) && RadGrid1.CssClass.IndexOf("NoPaddingGrid") >= 0)
            {
                RadGrid1.CssClass = null;
            }
        }
    }

    /// <summary>
    /// Unauthenticated requests are redirected to the login page with endResponse true, which stops
    /// the rest of the page. The header is then initialised with objAccount, so InitializeComponent
    /// must have run before this.
    /// </summary>
    private void InitHeader()
    {
        if (!Request.IsAuthenticated)
            Response.Redirect("~/Login.aspx", true);

        if (Page.User.Identity.IsAuthenticated)
        {
            header.InitWebMailHeader(Page.User.Identity.Name, this.GetUserName(), objAccount);
        }
    }

    #region Method using TorlaNor.Config Library
    /// <summary>
    /// User first, folder second: InitFolder looks the folder up on objAccount. Returns true on
    /// success; failures in either step surface as exceptions.
    /// </summary>
    private bool InitializeComponent()
    {
        lblerror.Visible = false;
        if (InitUser())
        {
            if (InitFolder())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Initialize objAccount
    /// </summary>
    private bool InitUser()
    {
        // Reset here as well because handlers call InitUser on its own without
        // InitializeComponent.
        lblerror.Visible = false;
        // A null result is treated as a hard error with a translated message naming the user.
        objAccount = WebAdmin_Config.ConfigManager.GetUser(this.GetUserName());
        if (objAccount != null)
        {
            return true;
        }
        else
        {
            throw new Exception(String.Format(Resources.Translation.ExceptionUserNotExistInSystem, this.GetUserName()));
        }
    }

    /// <summary>
    /// Initialize Current Folder
    /// </summary>
    private bool InitFolder()
    {
        // On first load, a session with neither folder name nor path falls back to Inbox. The
        // hidden newNodeValue is emptied and editedNodeValue gets the lowercased selected path,
        // for example "Sent Items" becomes "sent items". On postbacks the session path is used as
        // it is.
        if (objAccount != null)
        {
            string impersonate = GetImpersonateParam();
            if (!IsPostBack)
            {
                if (String.IsNullOrEmpty(WebMail_Session.GetSessionRefType<string>("SelectedFolderName", impersonate)) && String.IsNullOrEmpty(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate)))
                {
                    WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", "Inbox", impersonate);
                    WebMail_Session.SetSessionRefType<string>("SelectedFolderName", "Inbox", impersonate);
                    this.newNodeValue.Value = "";
                    this.editedNodeValue.Value = "Inbox".ToLower();
                }
                else
                {
                    this.newNodeValue.Value = "";
                    this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower();
                }
            }
            // The session path is looked up on every call, so a path that vanished between
            // requests is caught here.
            objFolder = objAccount.GetFolder<TorlaNorMailBase>(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate));
            
            // Before throwing, the session and hidden fields are pointed back at Inbox, so the
            // next request starts from a folder that is expected to exist instead of failing again
            // on the same path.
            if (objFolder == null)
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", "Inbox", impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", "Inbox", impersonate);
                this.newNodeValue.Value = "";
                this.editedNodeValue.Value = "Inbox".ToLower();
                throw new Exception(String.Format(Resources.Translation.ExceptionFolderUnableGetUser, WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate), this.GetUserName()));                
            }
            SetFolderNameLabel();
            return true;
        }
        else
        {
            throw new Exception(String.Format(Resources.Translation.ExceptionUserNotExistInSystem, this.GetUserName()));
        }
    }

    /// <summary>
    /// Loads every mail folder and every contact folder, permanent and non-permanent alike, for the
    /// tree. Succeeds when at least one of the two lists is non-null.
    /// </summary>
    private bool InitUserSession()
    {
        objMailAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both);
        objContactAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);

        if (objMailAll != null || objContactAll != null)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    #endregion

    /// <summary>
    /// Read Settings
    /// </summary>
    private void ReadSettings()
    {
        // Page index starts at 0; RadGrid1_DataBound compares the grid's current page with this to
        // notice page changes.
        ViewState["pageIndex"] = 0;
        // Each setting is read by name from the account and used through EffectiveValue, so a
        // default from the settings store applies when the user has set nothing.
        TorlaNorSettingField<ushort> fReadMsgPerPage = objAccount.Settings.GetSettingField<ushort>("Webmail Read Msg Per Page");
        TorlaNorSettingField<byte> fReadPrePaneLocation = objAccount.Settings.GetSettingField<byte>("Webmail Read Pre Pane Location");
        TorlaNorSettingField<byte> fReadCheckFre = objAccount.Settings.GetSettingField<byte>("Webmail Read Check Fre");
        TorlaNorSettingField<bool> fReadAutoPre = objAccount.Settings.GetSettingField<bool>("Webmail Read Auto Pre");
        TorlaNorSettingField<byte> fReadAlert = objAccount.Settings.GetSettingField<byte>("Webmail Read Alert");
        TorlaNorSettingField<byte> fSortField = objAccount.Settings.GetSettingField<byte>("Webmail Read Sort Field");
        TorlaNorSettingField<bool> fSortDir = objAccount.Settings.GetSettingField<bool>("Webmail Read Sort Dir");
        TorlaNorSettingField<byte> fTimeZone = objAccount.Settings.GetSettingField<byte>("Webmail Gen TimeZone");
        TorlaNorSettingField<byte> fReceipt = objAccount.Settings.GetSettingField<byte>("Webmail RRcpt Action");

        // Preview pane location: 1 shows it beside the grid (vertical split), 2 shows it below
        // (horizontal split), 3 hides it and gives the grid the full width. Any other value leaves
        // the splitter as the markup declares it.
        switch (fReadPrePaneLocation.EffectiveValue)
        {

            case 1:
                {
                    RadPane4.Visible = true;
                    RadSplitter2.Orientation = Orientation.Vertical;
                    break;
                }
            case 2:
                {
                    RadPane4.Visible = true;
                    RadSplitter2.Orientation = Orientation.Horizontal;
                    break;
                }
            case 3:
                {
                    RadPane4.Visible = false;
                    RadPane3.Width = Unit.Percentage(100);
                    break;
                }
        }

        // Zero messages per page means unset and becomes 50 rows; any other value is used as is.
        ushort max = fReadMsgPerPage.EffectiveValue == 0 ? (ushort)50 : fReadMsgPerPage.EffectiveValue;
        this.RadGrid1.PageSize = max;
        // Pane visibility is kept in ViewState because RadTreeViewSideNav_NodeClick restores it
        // from there after a folder change.
        this.ViewState["pageSize"] = this.RadGrid1.PageSize;
        this.ViewState["pane4Visible"] = RadPane4.Visible;
        // Check frequency is stored in minutes and handed to the page in milliseconds: 5 gives 5 *
        // 60 * 1000 = 300000. Values below 1 fall back to "300000"; the largest byte, 255, gives
        // 15300000, which fits in an int.
        this.checkfre.Value = fReadCheckFre.EffectiveValue < 1 ? "300000" : String.Format("{0}", fReadCheckFre.EffectiveValue * 60 * 1000);
        // Auto preview is "true" when on and null when off, so the hidden field is empty rather
        // than "false".
        this.autopre.Value = fReadAutoPre.EffectiveValue ? "true" : null;
        // Values below 1 fall back to "3" for the read alert and "2" for the read receipt action;
        // other values are passed on as their decimal text.
        this.readalert.Value = fReadAlert.EffectiveValue < 1 ? "3" : String.Format("{0}", fReadAlert.EffectiveValue);
        this.readreceipt.Value = fReceipt.EffectiveValue < 1 ? "2" : String.Format("{0}", fReceipt.EffectiveValue);
        // Sort field and direction from settings are the defaults that GetSortField and GetSortDir
        // return when a folder has no saved sort; true means ascending.
        this.ViewState["sortField"] = WebMail_Utility.GetSortField(fSortField.EffectiveValue);
        this.ViewState["sortDir"] = fSortDir.EffectiveValue;
        // The time zone is kept as an index into TorlaNorTimeZoneInfo.GetTimeZones(), not as an
        // offset.
        ViewState["timezone"] = fTimeZone.EffectiveValue;
        if (Page.Request.QueryString["type"] == "summary")
        {
            RadPane4.Visible = false;    // do not show read/pre pane because it is useless
        }
    }

    #region Events
    /// <summary>
    /// Dispatches on the Ajax argument string. Exact names are tested first, then the
    /// "ReloadTreeAndGrid," prefix with a row index, and anything left over is handed to
    /// PerformFolderOperation as a folder command. Each branch initialises only what it needs
    /// before acting, because fields start empty on every request.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument carries no command and is ignored.
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }
            
        string impersonate = GetImpersonateParam();

        // DELETE ALL RADGRID ITEMS IN CURRENT FOLDER
        if (e.Argument == "DeleteAll")
        {
            // Clearing a folder needs objFolder, so the full user and folder initialisation runs
            // first.
            if (!InitializeComponent())
            {
                return;
            }
            this.DeleteAllMails();
            return;
        }

        // REBUILD TREE
        if (e.Argument == "RebuildTree")
        {
            // Rebuilding the tree needs the account and both folder lists but not a current
            // folder.
            if (!InitUser())
            {
                return;
            }
            this.newNodeValue.Value = "";
            this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower();
            if (!InitUserSession())
            {
                return;
            }
            WebMail_CommonFunctions.GenerateTreeView(objAccount, this.RadTreeViewSideNav, MainContextMenu, MainContextMenu2, RadTreeViewContextMenuContact, RadTreeViewContextMenuContact1, RadTreeViewContextMenuContact2, objMailAll, objContactAll);

            RadGrid1.Rebind();
            // After a rebind with rows, exactly one row is selected: the first.
            if (RadGrid1.Items.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
                RadGrid1.SelectedIndexes.Add(0);
            }

            return;
        }

        // RELOAD TREE
        if (e.Argument == "ReloadTree")
        {
            // Refreshes only the current folder's tree node (its counts and label) without
            // touching the grid.
            if (!InitializeComponent())
            {
                return;
            }
            this.newNodeValue.Value = "";
            this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower();
            WebMail_Common_Mail.UpdateTreeNode(this.RadTreeViewSideNav, objFolder);
            return;
        }


        // Exact match only; an argument carrying a row index is handled by the
        // "ReloadTreeAndGrid," branch further down.
        if (e.Argument == "ReloadTreeAndGrid")
        {
            if (!InitializeComponent())
            {
                return;
            }
            //use normal mode because search data is no longer valid
            SetSearchMode(false);

            this.newNodeValue.Value = "";
            this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower();
            WebMail_Common_Mail.UpdateTreeNode(this.RadTreeViewSideNav, objFolder);

            RadGrid1.Rebind();
            if (RadGrid1.Items.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
                RadGrid1.SelectedIndexes.Add(0);
            }
            return;
        }

        //auto reload tree and grid if not in search mode
        if (e.Argument == "AutoReloadTreeAndGrid")
        {
            if (!InitializeComponent())
            {
                return;
            }

            if (GetIsInSearchMode())
            {
                return;
            }

            this.newNodeValue.Value = "";
            this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower();
            WebMail_Common_Mail.UpdateTreeNode(this.RadTreeViewSideNav, objFolder);

            RadGrid1.Rebind();
            if (RadGrid1.Items.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
                RadGrid1.SelectedIndexes.Add(0);
            }
            return;
        }

        // Argument form "ReloadTreeAndGrid,<row index>". The row is selected when it exists on the
        // current page; otherwise the last row is, or none on an empty page. Example: 20 rows and
        // index 25 selects row 19. A missing or non-numeric index throws inside the try and is
        // ignored, leaving the selection as the rebind set it.
        if (e.Argument.StartsWith("ReloadTreeAndGrid,"))
        {
            if (!InitializeComponent())
            {
                return;
            }
            this.newNodeValue.Value = "";
            this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower();
            WebMail_Common_Mail.UpdateTreeNode(this.RadTreeViewSideNav, objFolder);

            RadGrid1.Rebind();

            string[] args = e.Argument.Split(',');
            try
            {
                int index = Convert.ToInt32(args[1]); // get index
                if (index <= RadGrid1.Items.Count - 1)
                {
                    RadGrid1.SelectedIndexes.Clear();
                    RadGrid1.SelectedIndexes.Add(index);
                }
                else
                {
                    RadGrid1.SelectedIndexes.Clear();
                    if (RadGrid1.Items.Count > 0)
                    {
                        RadGrid1.SelectedIndexes.Add(RadGrid1.Items.Count - 1);
                    }
                }
            }
            catch (Exception) { }

            return;
        }

        // Switches to search mode and rebinds from the search form; see SearchMail.
        if (e.Argument == "SearchMail")
        {
            if (!InitializeComponent())
            {
                return;
            }
            SearchMail();
            return;
        }

        // Every other argument is a folder operation, which needs only the account.
        if (!InitUser())
        {
            return;
        }

        string reload;
        // PerformFolderOperation reports success and returns in reload the key of the node it
        // touched, which the NewFolder and NewContactList branches put into edit mode.
        bool success = WebMail_CommonFunctions.PerformFolderOperation(e.Argument, this.RadTreeViewSideNav, objAccount, out reload);

        if (success)
        {
            this.editedNodeValue.Value = "";
            this.newNodeValue.Value = "";
            // An argument starting with "NewFolder" opens the new node in rename mode, using its
            // lowercased key.
            if (e.Argument.IndexOf("NewFolder", StringComparison.Ordinal) == 0)
            {
                WebMail_Utility.StartNodeInEditMode(this.RadTreeViewSideNav.ClientID, Page, Page.GetType(), reload.ToLower());
            }
            else if (e.Argument.Contains("DeleteFolder"))
            {
                string[] deleteFolderArgs = e.Argument.Split('|');
                if (deleteFolderArgs != null && deleteFolderArgs.Length == 2)
                {
                    //change active folder path
                    this.RemoveSortExpression(deleteFolderArgs[1]);
                    // Must run before InitializeComponent so that InitFolder opens the parent path
                    // now stored in session.
                    SelectParentNode(deleteFolderArgs[1], "mail");
                    SetFolderNameLabel();
                    if (InitializeComponent())
                    {
                        RadGrid1.Rebind();
                    }
                }
            }
            else if (e.Argument.IndexOf("NewContactList", StringComparison.Ordinal) == 0)
            {
                WebMail_Utility.StartNodeInEditMode(this.RadTreeViewSideNav.ClientID, Page, Page.GetType(), reload.ToLower());
            }
            else if (e.Argument.Contains("DeleteContactList"))
            {
                // A deleted contact list moves the contact selection to its parent; the mail grid
                // is left alone.
                string[] deleteFolderArgs = e.Argument.Split('|');
                if (deleteFolderArgs != null && deleteFolderArgs.Length == 2)
                {
                    //change active folder path
                    SelectParentNode(deleteFolderArgs[1], "contact");
                }
            }
        }
    }

    /// <summary>
    /// Fields are empty on postbacks, so the account and folder are loaded here when no earlier
    /// handler did it in this request. With no folder the grid gets an empty table on page 0;
    /// otherwise the isfindmail field picks the folder listing or the search results.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        if (objAccount == null && IsPostBack)
        {
            if(!InitializeComponent()){ return; }
        }

        string impersonate = GetImpersonateParam();
        string folderPath = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate);

        if (objFolder == null)
        {
            RadGrid1.VirtualItemCount = 0;
            columns = WebMail_MailGrid.GetColumns(impersonate);
            // An empty item list still produces a table with the configured columns, so the grid
            // renders headers and no rows.
            DataTable dtm = WebMail_DataExtract.GetMailDatatable(new List<ITorlaNorFolderItem>(), columns, folderPath, GetTimeZone());
            RadGrid1.CurrentPageIndex = 0;
            RadGrid1.DataSource = dtm;
            return;
        }

        if (!GetIsInSearchMode())
        {
            UseGetItemSummary(impersonate);
        }
        else
        {
            UseFindItem(impersonate);
        }
    }

    /// <summary>
    /// Decides which row is selected after each bind. With rows and no selected mail in session the
    /// first row is chosen. With no rows the session selection is cleared. Otherwise a page change
    /// since the last bind selects the first row, or the last row when the hidden command fields
    /// say the user pressed Prev; without a page change the first row is selected.
    /// </summary>
    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        string impersonate = GetImpersonateParam();

        //select the first item if not previously selected
        if (RadGrid1.Items.Count > 0 && WebMail_Session.GetSessionRefType<string>("SelectedMailID", impersonate) == null)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
            {
                RadGrid1.SelectedIndexes.Clear();
            }
            RadGrid1.SelectedIndexes.Add(0);
            return;
        }
        else if (RadGrid1.Items.Count < 1)
        {
            WebMail_Session.SetSessionRefType<string>("SelectedMailID", null, GetImpersonateParam());
        }
        else if (RadGrid1.Items.Count > 0)
        {
            // ViewState pageIndex holds the page seen at the previous bind; it is set to 0 by
            // ReadSettings and by folder clicks.
            if ((int)this.ViewState["pageIndex"] != RadGrid1.CurrentPageIndex)
            {
                this.ViewState["pageIndex"] = RadGrid1.CurrentPageIndex;
                int index = 0;
                if (RadGrid1.SelectedIndexes.Count > 0)
                {
                    RadGrid1.SelectedIndexes.Clear();
                }
                // Moving back a page lands on the row just above where the user was: with 50 rows
                // per page, Prev from page 2 to page 1 selects row index 49.
                if (this.radGridCmdName.Value == "Page" && this.radGridCmdArg.Value == "Prev")
                {
                    index = RadGrid1.Items.Count - 1;
                }
                RadGrid1.SelectedIndexes.Add(index);
            }
            else
            {
                if (RadGrid1.SelectedIndexes.Count > 0)
                {
                    RadGrid1.SelectedIndexes.Clear();
                }
                RadGrid1.SelectedIndexes.Add(0);
            }
        }
    }

    /// <summary>
    /// Formats each data row after binding. Unread rows turn bold except in the folder named
    /// exactly "Sent Items". In search mode the folder column shows the decoded folder path and the
    /// row tooltip names it. The cell setters then rewrite individual cells, and the From or To
    /// column is rebuilt to suit the folder and the preview pane layout.
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            string impersonate = GetImpersonateParam();
            // The data source was set by NeedDataSource in this same request, so the table's
            // column order matches the grid's generated columns.
            DataTable dt = this.RadGrid1.DataSource as DataTable;
            if ((bool)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["Unread"] && WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate) != "Sent Items")
            {
                e.Item.Font.Bold = true;
            }
            if (GetIsInSearchMode())
            {
                string folderPath = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["FolderPath"].ToString();
                string folderName = Server.UrlDecode(folderPath);
                e.Item.ToolTip = String.Format(Resources.Translation.ExceptionMailIsLoacated, folderName);
                int colid = dt.Columns.IndexOf("FolderPath");
                // Each grid row has two cells before the data columns, so a DataTable column index
                // is shifted by two to reach its cell; every cell setter below uses the same
                // offset.
                colid = colid + 2;
                e.Item.Cells[colid].Text = folderName;
            }

            SetPriority(dt, e);
            SetIcon(dt, e);
            SetFlagged(dt, e);
            SetHasAttachments(dt, e);
            SetSize(dt, e);
            SetReceiveDateTime(dt, e);
            SetSubject(dt, e);

            // Folders whose path starts with "Sent Items" or "Drafts", in any case, show
            // recipients instead of senders. With the preview pane on the right the sender or
            // recipient cell also carries the subject, because ColumnCreated hides the Subject
            // column in that layout.
            if (WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate) != null)
            {
                string currFol = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate);
                if (currFol.IndexOf("Sent Items", StringComparison.OrdinalIgnoreCase) != 0 && currFol.IndexOf("Drafts", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    if (RadSplitter2.Orientation == Orientation.Vertical && RadPane4.Visible == true)
                    {
                        ReOrganizeFromAndSubject(dt, e);
                    }
                    else
                    {
                        ReOrganizeFrom(dt, e);
                    }
                }
                else
                {
                   if (RadSplitter2.Orientation == Orientation.Vertical && RadPane4.Visible == true)
                    {
                        ReOrganizeToAndSubject(dt, e);
                    }
                    else
                    {
                        ReOrganizeTo(dt, e);
                    }

                }
            }
            else
            {
                if (RadSplitter2.Orientation == Orientation.Vertical && RadPane4.Visible == true)
                {
                    ReOrganizeFromAndSubject(dt, e);
                }
                else
                {
                    ReOrganizeFrom(dt, e);
                }

            }
        }
    }

    /// <summary>
    /// A row click on a mail that is already read is cancelled here and needs no server work. For
    /// an unread mail the ID is stored as the selection before UpdateMessage, which only marks the
    /// mail read while a selection is set, and the rebind then drops the bold style.
    /// </summary>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "RowClick")
        {
            if (e.Item is GridDataItem)
            {
                e.Item.Selected = true;
                bool unread = (bool)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["Unread"];
                if (!unread)
                {
                    e.Canceled = true;
                    return;
                }
                if (!InitializeComponent())
                {
                    return;
                }
                string mailID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"].ToString();
                WebMail_Session.SetSessionRefType<string>("SelectedMailID", mailID, GetImpersonateParam());
                UpdateMessage(mailID);
                RadGrid1.Rebind();
            }
        }
    }

    /// <summary>
    /// The pager's page-size controls are hidden, so the page size stays the one taken from the
    /// user's settings.
    /// </summary>
    protected void RadGrid1_ItemCreated(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridPagerItem)
        {
            e.Item.FindControl("ChangePageSizeLabel").Visible = false;
            e.Item.FindControl("ChangePageSizeTextBox").Visible = false;
            e.Item.FindControl("ChangePageSizeLinkButton").Visible = false;
        }
    }

    /// <summary>
    /// Translates a grid sort click into the session SortBy and SortDirection that the folder store
    /// and the search sorter use. Grid field names become store names: Icon to Unread,
    /// HasAttachments to Attachment, ReceiveDateTime to Received, SendDateTime to Sent, anything
    /// else unchanged. Clearing the sort restores the configured defaults and drops the folder's
    /// saved sort instead of saving it.
    /// </summary>
    protected void RadGrid1_SortCommand(object sender, GridSortCommandEventArgs e)
    {
        //disable sorting if search mode is current folder and field is folder path
        int searchoption = RadioSearchOption.SelectedIndex >= 0 && RadioSearchOption.SelectedIndex <= 2 ? RadioSearchOption.SelectedIndex : 0;
        // A current-folder search tags every result with the same folder, so sorting by folder
        // path is refused there.
        if (GetIsInSearchMode() && searchoption == 0 &&
            "FolderPath".Equals(e.CommandArgument.ToString()))
        {
            e.Canceled = true;
            return;
        }

        bool refresh = true;
        string impersonate = GetImpersonateParam();

        switch (e.NewSortOrder)
        {
            case GridSortOrder.None:
                WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), impersonate);
                WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), impersonate);
                refresh = false;
                RemoveSortExpression(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate));
                break;

            case GridSortOrder.Ascending:
                WebMail_Session.SetSessionRefType<string>("SortDirection", SortingDirection.Ascending.ToString(), impersonate);
                if ("Icon".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Unread", impersonate);
                }
                else if ("HasAttachments".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Attachment", impersonate);
                }
                else if ("ReceiveDateTime".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Received", impersonate);
                }
                else if ("SendDateTime".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Sent", impersonate);
                }
                else
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", e.CommandArgument.ToString(), impersonate);
                }
                break;

            case GridSortOrder.Descending:
                WebMail_Session.SetSessionRefType<string>("SortDirection", SortingDirection.Descending.ToString(), impersonate);
                if ("Icon".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Unread", impersonate);
                }
                else if ("HasAttachments".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Attachment", impersonate);
                }
                else if ("ReceiveDateTime".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Received", impersonate);
                }
                else if ("SendDateTime".Equals(e.CommandArgument.ToString()))
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", "Sent", impersonate);
                }
                else
                {
                    WebMail_Session.SetSessionRefType<string>("SortBy", e.CommandArgument.ToString(), impersonate);
                }
                break;
        }

        // Only ascending or descending sorts are saved for the current folder; a cleared sort was
        // already removed above.
        if (refresh)
        {
            SaveSortExpression();
        }

        e.Item.OwnerTableView.Rebind();
    }

    /// <summary>
    /// Adjusts each generated column once headers are known. Icon-sized columns are 33 pixels wide,
    /// reduced by 10 for IE 8 and 9 and by 24 for other IE user agents, so 33 becomes 23 or 9. With
    /// the preview pane on the right the sender and recipient columns widen from 20 to 45 percent
    /// and the Subject column is hidden, since the subject is merged into those cells.
    /// </summary>
    protected void RadGrid1_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        if (columns == null)
        {
            return;
        }
        string agent = Request.UserAgent;
        int ie9Space = 0;
        if (!String.IsNullOrEmpty(agent) && agent.IndexOf("MSIE", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            ie9Space = agent.IndexOf("MSIE 8", StringComparison.OrdinalIgnoreCase) >= 0 || agent.IndexOf("MSIE 9", StringComparison.OrdinalIgnoreCase) >= 0 ? 10 : 24;
        }
        e.Column.ItemStyle.Wrap = false;
        bool readAndPrePaneRight = RadSplitter2.Orientation == Orientation.Vertical && RadPane4.Visible ? true : false;

        switch (e.Column.UniqueName)
        {
            // ID and Unread are kept as data but never shown.
            case "ID":
                e.Column.Visible = false;
                break;

            case "Unread":
                e.Column.Visible = false;
                break;

            case "Priority":
                e.Column.HeaderStyle.Width = Unit.Pixel(33 - ie9Space);
                e.Column.HeaderImageUrl = "~/App_Themes/Common/blank16.gif";
                e.Column.HeaderStyle.CssClass = "rgHeader rgHeaderPriority";
                break;

            case "Icon":
                e.Column.HeaderStyle.Width = Unit.Pixel(33 - ie9Space);
                e.Column.HeaderImageUrl = "~/App_Themes/Common/blank16.gif";
                e.Column.HeaderStyle.CssClass = "rgHeader rgHeaderEnvelope";
                break;

            case "Flagged":
                e.Column.HeaderStyle.Width = Unit.Pixel(33 - ie9Space);
                e.Column.HeaderImageUrl = "~/App_Themes/Common/blank16.gif";
                e.Column.HeaderStyle.CssClass = "rgHeader rgHeaderFollowup";
                break;

            case "HasAttachments":
                e.Column.HeaderStyle.Width = Unit.Pixel(33 - ie9Space);
                e.Column.HeaderImageUrl = "~/App_Themes/Common/blank16.gif";
                e.Column.HeaderStyle.CssClass = "rgHeader rgHeaderAttachment";
                break;

            case "From":
                if (e.Column is GridBoundColumn)
                {
                    ((GridBoundColumn)e.Column).DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.HeaderStyle.Width = readAndPrePaneRight ? Unit.Percentage(45) : Unit.Percentage(20);
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["From"];
                break;

            case "To":
                if (e.Column is GridBoundColumn)
                {
                    ((GridBoundColumn)e.Column).DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.HeaderStyle.Width = readAndPrePaneRight ? Unit.Percentage(45) : Unit.Percentage(20);
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["To"];
                break;

            case "Subject":
                if (e.Column is GridBoundColumn)
                {
                    ((GridBoundColumn)e.Column).DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["Subject"];
                e.Column.Visible = readAndPrePaneRight ? false : true;
                break;

            case "ReceiveDateTime":
                if (e.Column is GridBoundColumn)
                {
                    ((GridBoundColumn)e.Column).DataFormatString = "<nobr>{0:dd/MM/yyyy h:mm tt}</nobr>";
                    e.Column.HeaderStyle.Width = Unit.Percentage(18);
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["ReceiveDateTime"];
                break;

            case "SendDateTime":
                if (e.Column is GridBoundColumn)
                {
                    ((GridBoundColumn)e.Column).DataFormatString = "<nobr>{0:dd/MM/yyyy h:mm tt}</nobr>";
                    e.Column.HeaderStyle.Width = Unit.Percentage(18);
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["SendDateTime"];
                break;

            case "Size":
                if (e.Column is GridBoundColumn)
                {
                    e.Column.HeaderStyle.Width = Unit.Percentage(12);
                }
                e.Column.HeaderText = columns["Size"];
                break;

            case "FolderPath":
                if (e.Column is GridBoundColumn)
                {
                    ((GridBoundColumn)e.Column).DataFormatString = "<nobr>{0}</nobr>";
                    e.Column.ItemStyle.CssClass = "truncate";
                }
                e.Column.HeaderText = columns["FolderPath"];
                // Hidden at creation; RadGrid1_PreRender shows it again only in search mode.
                e.Column.Visible = false; //to ensure FolderPath column does not display data on GridHeader
                break;
        }
    }

    /// <summary>
    /// Runs on every render, so the folder column follows the current search mode even on binds
    /// where ColumnCreated did not run.
    /// </summary>
    protected void RadGrid1_PreRender(object sender, EventArgs e)
    {
        //to ensure FolderPath column does not display data on GridHeader
        RadGrid1.MasterTableView.GetColumnSafe("FolderPath").Visible = GetIsInSearchMode() ? true : false;
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
    }

    /// <summary>
    /// True as soon as the grid has a filter, any group-by or sort expression, or isGrouping is
    /// set.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return this.RadGrid1.MasterTableView.FilterExpression != "" || this.RadGrid1.MasterTableView.GroupByExpressions.Count > 0 || this.isGrouping || this.RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }

    /// <summary>
    /// Only two toolbar values do server work: sign-out and deleting every message in the folder.
    /// The compose and reply values listed first return before any initialisation, and other values
    /// do nothing here.
    /// </summary>
    protected void mainToolBar_ButtonClick(object sender, RadToolBarEventArgs e)
    {
        if (e.Item.Value == "<u>N</u>ew" || e.Item.Value == "<u>R</u>eply" || e.Item.Value == "Reply to A<u>l</u>l" || e.Item.Value == "<u>F</u>orward")
        {
            return;
        }
        if (!InitializeComponent())
        {
            return;
        }
        // Sign-out still runs after InitializeComponent, so a missing user or folder raises an
        // exception before the redirect.
        if (e.Item.Value == "Sign <u>o</u>ut")
        {
            Response.Redirect("~/Logout.aspx");
            return;
        }
        if (e.Item.Value == "Delete all messages in this folder")
        {
            DeleteAllMails();
            return;
        }
    }
    #endregion

    /// <summary>
    /// Handles a click on any side tree node and always leaves search mode. Summary nodes redirect
    /// to the summary view; mail folder nodes switch the current folder, either by redirecting away
    /// from the summary view or by refreshing the grid in place; contact nodes and settings
    /// children redirect to their own pages. The impersonation parameter is appended to every
    /// redirect so it survives the page change.
    /// </summary>
    protected void RadTreeViewSideNav_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        this.newNodeValue.Value = "";
        this.editedNodeValue.Value = "";
        SetSearchMode(false);
        string impersonate = GetImpersonateParam();
        if (e.Node.Value == "Mail" || e.Node.Value == "Summary")
        {
            // Saves the grid sort under the folder that is still current before leaving the page.
            SaveSortExpression();

            RadSplitter2.Visible = false;
            mainToolBar.Visible = false;

            if (String.IsNullOrEmpty(impersonate))
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?type=summary");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Default.aspx?type=summary" + "&" + impersonate);
            }
        }
        else if (e.Node.ContextMenuID == "MainContextMenu2" || e.Node.ContextMenuID == "MainContextMenu")
        {
            ViewState["pageIndex"] = 0;
            if(Request.QueryString["type"] != "summary")
            {
                // Restores the preview pane unless ReadSettings recorded it as hidden; the summary
                // view keeps it hidden.
                RadPane4.Visible = (this.ViewState["pane4Visible"] != null && !(bool)this.ViewState["pane4Visible"]) ? false : true;
            }

            if (Request.QueryString["type"] != "summary")
            {
                // Runs while the session still names the old folder, so the old folder's sort is
                // saved before the path changes below.
                SaveSortExpression();
            }
            string folderValue = e.Node.Value;


            WebMail_Session.SetSessionRefType<string>("SelectedFolderName", e.Node.Text, impersonate);
            // Node text may carry markup after the name; the name is cut one character before the
            // first '<'. Example: "Inbox <b>3</b>" has '<' at 6, so Substring(0, 5) gives "Inbox".
            int markup = e.Node.Text.IndexOf('<');
            if (markup >= 0)
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", e.Node.Text.Substring(0, markup - 1), impersonate);
            }

            // The "Mail" root node stands for the Inbox.
            if (folderValue == "Mail")  // Mail
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", "Inbox", impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", "Inbox", impersonate);
            }
            else
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", folderValue, impersonate);  // Save Folder Path to Session
            }

            // Any type query (such as the summary view) leads back to the plain mail page by
            // redirect; otherwise the folder is swapped in place.
            if (!String.IsNullOrEmpty(Request.QueryString["type"]))
            {
                RadSplitter2.Visible = false;
                mainToolBar.Visible = false;

                if (String.IsNullOrEmpty(impersonate))
                {
                    RadAjaxManager1.Redirect("~/WebMail/Default.aspx");
                }
                else
                {
                    RadAjaxManager1.Redirect("~/WebMail/Default.aspx" + "?" + impersonate);
                }
            }
            else
            {
                SetFolderNameLabel();
                if (!InitializeComponent())
                {
                    return;
                }
                // Refresh Node To Get Updated Folder Info
                WebMail_Common_Mail.UpdateTreeNode(this.RadTreeViewSideNav, objFolder);

                //reset currentpageindex
                RadGrid1.CurrentPageIndex = 0;
                //reset selected mail id
                WebMail_Session.SetSessionRefType<string>("SelectedMailID", null, impersonate);
                // In-place switch: page 0, no selected mail, and a fresh toolbar because the Junk
                // button depends on the folder. The new folder's saved sort is restored onto a
                // cleared sort list before the rebind reads it.
                if (!InitUserSession())
                {
                    return;
                }

                GenerateToolbar();
                GenerateGridContextMenu();
                this.RadGrid1.MasterTableView.SortExpressions.Clear();
                RestoreSortExpression();
                RadGrid1.Rebind();
            }
            return;
        }
        else if (e.Node.ContextMenuID == "RadTreeViewContextMenuContact" || e.Node.ContextMenuID == "RadTreeViewContextMenuContact1" || e.Node.ContextMenuID == "RadTreeViewContextMenuContact2")
        {
            string folderValue = e.Node.Value;

            WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", e.Node.Text, impersonate);
            int markup = e.Node.Text.IndexOf('<');
            if (markup >= 0)
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", e.Node.Text.Substring(0, markup - 1), impersonate);
            }

            // The "Contacts" root node stands for the Personal Address Book, whose name and path
            // are the same string.
            if (folderValue == "Contacts")  // Contact
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", "Personal Address Book", impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", "Personal Address Book", impersonate);
            }
            else
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", folderValue, impersonate);  // Save Folder Path to Session
            }
            // Saves the mail grid's sort under the current mail folder before leaving for the
            // contact page.
            SaveSortExpression();
            RadSplitter2.Visible = false;
            mainToolBar.Visible = false;

            if (String.IsNullOrEmpty(impersonate))
            {
                RadAjaxManager1.Redirect("~/WebMail/Contact.aspx");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Contact.aspx" + "?" + impersonate);
            }
            return;
        }
        else if (e.Node.Value == "Settings")
        {
            return;
        }
        else if (e.Node.ParentNode.Value == "Settings" || e.Node.ParentNode.Value == "UserInfo")
        {
            RadSplitter2.Visible = false;
            mainToolBar.Visible = false;
            WebMail_Session.SetSessionRefType<string>("SettingPage", e.Node.Value, impersonate);

            if (String.IsNullOrEmpty(impersonate))
            {
                RadAjaxManager1.Redirect("~/WebMail/Setting.aspx");
            }
            else
            {
                RadAjaxManager1.Redirect("~/WebMail/Setting.aspx" + "?" + impersonate);
            }
            return;
        }
    }

    /// <summary>
    /// Renames a node edited in the tree. Only mail folders (MainContextMenu) and contact lists
    /// (RadTreeViewContextMenuContact2) can be renamed; other nodes are ignored. The new text is
    /// HTML-decoded and validated first, and a validation failure is sent to the browser as a
    /// DisplayError call with the formatted message.
    /// </summary>
    protected void RadTreeViewSideNav_NodeEdit(object sender, RadTreeNodeEditEventArgs e)
    {
        RadTreeNode item = e.Node;
        if (item.ContextMenuID != "MainContextMenu" && item.ContextMenuID != "RadTreeViewContextMenuContact2")
        {
            return;
        }
        string key = e.Node.Value;
        string folderText = WebMail_Utility.DecodeHtml(e.Text);

        string impersonate = GetImpersonateParam();

        try
        {
            WebMail_Utility.ValidateFolderName(folderText);
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("DisplayError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
            return;
        }

        if (!InitUser())
        {
            return;
        }

        if (item.ContextMenuID == "MainContextMenu")  // Folder, Parent can only be Root
        {
            string newKey;
            this.newNodeValue.Value = "";
            // On success the store returns the new key, which becomes the node value so later
            // clicks open the renamed folder.
            if (WebMail_Common_Mail.RenameFolder(objAccount, key, folderText, out newKey))
            {
                this.editedNodeValue.Value = "";

                e.Node.Value = newKey;

                // Any "<font" suffix on the label is kept after the new name, separated by a
                // non-breaking space.
                if (e.Node.Text.IndexOf("<font") >= 0)
                {
                    int i = e.Node.Text.IndexOf("<font");
                    string remain = e.Node.Text.Substring(i);
                    e.Node.Text = folderText + "&nbsp;".ToString() + remain;
                }
                else
                {
                    e.Node.Text = folderText;
                }
                e.Node.Attributes["Name"] = folderText;

                // Renaming the current folder moves its saved sort: the old key is dropped, the
                // session path changes to the new lowercased key, and the grid's sort is saved
                // under it. InitFolder then reopens the folder under the new path before the grid
                // is rebound.
                if(key.Equals(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate), StringComparison.OrdinalIgnoreCase))
                {
                    RemoveSortExpression(key);
                    WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", newKey.ToLower(), impersonate);
                    SaveSortExpression();
                    WebMail_CommonFunctions.UpdateChildNodes(e.Node, folderText, e.Node.Level);
                    if (InitFolder())
                    {
                        WebMail_Session.SetSessionRefType<string>("SelectedMailID", null, impersonate);
                        RadGrid1.Rebind();
                    }
                }
                else
                {
                    WebMail_CommonFunctions.UpdateChildNodes(e.Node, folderText, e.Node.Level);
                }

                // Makes sure a row is selected when the grid has rows after the rename.
                if (RadGrid1.Items.Count > 0 && RadGrid1.SelectedIndexes.Count < 1)
                {
                    RadGrid1.SelectedIndexes.Add(0);
                }
            }
        }
        else if (item.ContextMenuID == "RadTreeViewContextMenuContact2")  // Contact List, Parent can only be Inbox
        {
            string newKey;
            this.newNodeValue.Value = "";
            if (WebMail_Common_Contact.RenameFolder(objAccount, key, folderText, out newKey))
            {
                this.editedNodeValue.Value = "";

                e.Node.Value = newKey;
                e.Node.Text = folderText;
                e.Node.Attributes["Name"] = folderText;

                WebMail_CommonFunctions.UpdateChildNodes(e.Node, folderText, e.Node.Level);
            }
        }
    }

    /// <summary>
    /// Turns the page into the summary view: toolbar, grid and preview pane are hidden, and
    /// GetSummaryPage writes the account summary into lblFolderName, which is made visible again.
    /// </summary>
    protected void DoDisplaySummary()
    {
        mainToolBar.Visible = false;
        RadGrid1.Visible = false;

        this.editedNodeValue.Value = "Summary";
        WebMail_CommonFunctions.GetSummaryPage(objAccount, lblFolderName);
        RadPane4.Visible = false;    // do not show read/pre pane because it is useless
        tt2.Style.Add("display", "none");
        lblFolderName.Visible = true;
    }

    /// <summary>
    /// Marks one mail in the current folder as read. The change is written only when the item
    /// exists, is unread, and a selected mail ID is in session. Exceptions from the check or the
    /// store are swallowed, so a failure leaves the mail unread without an error on the page.
    /// </summary>
    private void UpdateMessage(string mailID)
    {
        TorlaNorMailBase mail = objFolder.GetItem(mailID) as TorlaNorMailBase;

        try
        {
            if (mail != null && mail.Unread == true && WebMail_Session.GetSessionRefType<string>("SelectedMailID", GetImpersonateParam()) != null)
            {
                // Mark as Read in the store: the item is built from its stored record, and its Unread keeps nothing
                objFolder.ChangeAttribute(new List<string> { mailID }, new System.Collections.Specialized.NameValueCollection { { TorlaNorMailBase.Attributes.Unread, TorlaNorMailBase.Attributes.NotSet } });
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Empties the current folder. Only when Clear reports success are the tree node and grid
    /// refreshed and a client-side LoadMessage(null, null) call queued to reset the preview; on
    /// failure nothing on the page changes.
    /// </summary>
    private void DeleteAllMails()
    {
        bool success = objFolder.Clear();

        if (success)
        {
            this.newNodeValue.Value = "";
            this.editedNodeValue.Value = WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", GetImpersonateParam()).ToLower();
            WebMail_Common_Mail.UpdateTreeNode(this.RadTreeViewSideNav, objFolder);
            RadGrid1.Rebind();
            RadAjaxManager1.ResponseScripts.Add("LoadMessage(null, null);");
        }
    }

    /// <summary>
    /// Hides the folder label; the grid header text is produced on the client side.
    /// </summary>
    private void SetFolderNameLabel()
    {
        //render radgrid1 header in js code through ajax events such as onloadingpanel
        this.lblFolderName.Visible = false;
    }

    /// <summary>
    /// Select the parent node given the nodePath (which represents the child node path) if it exist after a folder deletion.
    /// If the parentnode does not exist, select inbox.
    /// </summary>
    private void SelectParentNode(string nodePath, string type)
    {
        // An empty path leaves the selection unchanged.
        if (String.IsNullOrEmpty(nodePath))
        {
            return;
        }

        string parentNodePath = null, parentNodeName = null;
        string impersonate = GetImpersonateParam();

        // The parent is everything before the last '/'. Example: "Inbox/Work/Old" gives parent
        // path "Inbox/Work" and name "Work"; a top-level path with no '/' falls back to Inbox for
        // mail or the Personal Address Book for contacts. Mail selections also restore the new
        // folder's saved sort; unknown types change nothing.
        int i = nodePath.LastIndexOf('/');
        if (i >= 0)
        {
            parentNodePath = nodePath.Substring(0, i);

            int j = parentNodePath.LastIndexOf('/');
            if (j >= 0)
            {
                parentNodeName = parentNodePath.Substring(j + 1);
            }
            else
            {
                parentNodeName = parentNodePath;
            }

            if (type == "mail")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", parentNodePath, impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", parentNodeName, impersonate);
                RestoreSortExpression();
                return;
            }
            else if (type == "contact")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", parentNodePath, impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", parentNodeName, impersonate);
                return;
            }
        }
        else
        {
            parentNodePath = nodePath;
            parentNodeName = nodePath;
            if (type == "mail")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedFolderPath", "Inbox", impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedFolderName", "Inbox", impersonate);
                RestoreSortExpression();
                return;
            }
            else if (type == "contact")
            {
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderPath", "Personal Address Book", impersonate);
                WebMail_Session.SetSessionRefType<string>("SelectedContactFolderName", "Personal Address Book", impersonate);
                return;
            }
        }
    }

    /// <summary>
    /// IDs of the selected grid rows, read from each row's data keys in the order of SelectedItems.
    /// </summary>
    private List<string> SelectedID
    {
        get
        {
            List<string> ls = new List<string>();
            for (int i = 0; i < this.RadGrid1.SelectedItems.Count; i++)
            {
                GridItem item = this.RadGrid1.SelectedItems[i];
                ls.Add(item.OwnerTableView.DataKeyValues[item.ItemIndex]["ID"].ToString());
            }
            return ls;
        }
    }

    /// <summary>
    /// Points the preview pane at the empty preview page. Only a call without both a mail ID and a
    /// folder builds the URL "Open.aspx?pv=1", with the impersonation parameter added after
    /// '&amp;'; a call with both just hides the tt2 element. The URL is loaded only when the
    /// preview pane is visible, and exceptions are swallowed.
    /// </summary>
    private void LoadMessage(string mailID, string folder)
    {
        try
        {
            string url = null;
            string impersonate = GetImpersonateParam();
            impersonate = String.IsNullOrEmpty(impersonate) ? null : "&" + impersonate;
            if (String.IsNullOrEmpty(mailID) || String.IsNullOrEmpty(folder))
            {
                url = "Open.aspx?pv=1" + impersonate;
            }
            else
            {
                tt2.Style.Add("display", "none");
                return;
            }
            RadPane pane4 = RadSplitter2.GetPaneById("RadPane4"); 

            //showing pane4 only if pane4 visible
            if (pane4.Visible)
            {
                tt2.Style.Add("display", "block");
                pane4.ContentUrl = url;
            }
            else
            {
                tt2.Style.Add("display", "none");
            }
        }
        catch (Exception) { }
    }

    #region Persist Sort Expression
    /// <summary>
    /// Stores the grid's current sort expressions for the current folder in a session dictionary
    /// keyed by the lowercased folder path. A grid with no sort stores an empty list, which
    /// RestoreSortExpression treats as use-the-defaults. No folder in session means nothing is
    /// saved, and exceptions are swallowed.
    /// </summary>
    private void SaveSortExpression()
    {
        try
        {
            string impersonate = GetImpersonateParam();
            if (String.IsNullOrEmpty(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate)))
            {
                return;
            }
            Dictionary<string, List<GridSortExpression>> sortExpressions = WebMail_Session.GetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", impersonate);
            if (sortExpressions == null)
            {
                sortExpressions = new Dictionary<string, List<GridSortExpression>>();
            }
            List<GridSortExpression> sortExps;
            // An existing entry is emptied and refilled in place, so the same list object stays in
            // the dictionary.
            if (sortExpressions.TryGetValue(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower(), out sortExps))
            {
                sortExps.Clear();
                if (this.RadGrid1.MasterTableView.SortExpressions.Count > 0)
                {
                    foreach (GridSortExpression sort in this.RadGrid1.MasterTableView.SortExpressions)
                    {
                        sortExps.Add(sort);
                    }
                }
                sortExpressions[WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower()] = sortExps;
                WebMail_Session.SetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", sortExpressions, impersonate);
            }
            else
            {
                sortExps = new List<GridSortExpression>();
                if (this.RadGrid1.MasterTableView.SortExpressions.Count > 0)
                {
                    foreach (GridSortExpression sort in this.RadGrid1.MasterTableView.SortExpressions)
                    {
                        sortExps.Add(sort);
                    }
                }
                sortExpressions.Add(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower(), sortExps);
                WebMail_Session.SetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", sortExpressions, impersonate);
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Adds the current folder's saved sort expressions to the grid and derives the session SortBy
    /// and SortDirection from the first of them, mapping grid names to store names as
    /// RadGrid1_SortCommand does. No saved entry, an empty entry, a None order or any exception
    /// falls back to GetSortField and GetSortDir. Callers clear the grid's sort list first so
    /// expressions are not added twice.
    /// </summary>
    private void RestoreSortExpression()
    {
        string impersonate = GetImpersonateParam();
        try
        {
            Dictionary<string, List<GridSortExpression>> sortExpressions = WebMail_Session.GetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", impersonate);
            if (sortExpressions == null)
            {
                sortExpressions = new Dictionary<string, List<GridSortExpression>>();
            }
            List<GridSortExpression> sortExps;
            if (sortExpressions.TryGetValue(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).ToLower(), out sortExps))
            {
                foreach (GridSortExpression sort in sortExps)
                {
                    this.RadGrid1.MasterTableView.SortExpressions.AddSortExpression(sort);
                }
                if (this.RadGrid1.MasterTableView.SortExpressions.Count > 0)
                {
                    switch (this.RadGrid1.MasterTableView.SortExpressions[0].SortOrder)
                    {
                        case GridSortOrder.None:
                            {
                                WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), impersonate);
                                WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), impersonate);
                                break;
                            }

                        case GridSortOrder.Ascending:
                            {
                                WebMail_Session.SetSessionRefType<string>("SortDirection", SortingDirection.Ascending.ToString(), impersonate);
                                if ("Icon".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Unread", impersonate);
                                }
                                else if ("HasAttachments".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Attachment", impersonate);
                                }
                                else if ("ReceiveDateTime".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Received", impersonate);
                                }
                                else if ("SendDateTime".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Sent", impersonate);
                                }
                                else
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", this.RadGrid1.MasterTableView.SortExpressions[0].FieldName, impersonate);
                                }
                                break;
                            }
                        case GridSortOrder.Descending:
                            {
                                WebMail_Session.SetSessionRefType<string>("SortDirection", SortingDirection.Descending.ToString(), impersonate);
                                if ("Icon".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Unread", impersonate);
                                }
                                else if ("HasAttachments".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Attachment", impersonate);
                                }
                                else if ("ReceiveDateTime".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Received", impersonate);
                                }
                                else if ("SendDateTime".Equals(this.RadGrid1.MasterTableView.SortExpressions[0].FieldName))
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", "Sent", impersonate);
                                }
                                else
                                {
                                    WebMail_Session.SetSessionRefType<string>("SortBy", this.RadGrid1.MasterTableView.SortExpressions[0].FieldName, impersonate);
                                }
                                break;
                            }
                    }
                }
                else
                {
                    WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), impersonate);
                    WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), impersonate);
                }
            }
            else
            {
                WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), impersonate);
                WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), impersonate);
            }
        }
        catch (Exception)
        {
            WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), impersonate);
            WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), impersonate);
        }
    }

    /// <summary>
    /// Drops the saved sort for a folder key, compared exactly as given. When no dictionary is in
    /// session the null dereference is caught, so the call has no effect.
    /// </summary>
    private void RemoveSortExpression(string key)
    {
        try
        {
            Dictionary<string, List<GridSortExpression>> sortExpressions = WebMail_Session.GetSessionRefType<Dictionary<string, List<GridSortExpression>>>("FolderSortExpressions", GetImpersonateParam());
            sortExpressions.Remove(key);
        }
        catch (Exception) { }
    }
    #endregion

    #region Generate Toolbar

    /// <summary>
    /// Rebuilds the main toolbar from scratch each time it is called, so buttons never accumulate.
    /// Buttons with PostBack false act only in the browser. The folder whose path equals "Junk" in
    /// any case gets a Not Junk button in place of the Junk button, which is why the toolbar is
    /// regenerated after every folder switch.
    /// </summary>
    private void GenerateToolbar()
    {
        mainToolBar.Items.Clear();
        string impersonate = GetImpersonateParam();
        //1. New
        RadToolBarButton buttonFile = new RadToolBarButton("New");
        buttonFile.SkinID = "New";
        buttonFile.AccessKey = "N";
        buttonFile.Value = "New";
        buttonFile.Text = Resources.Translation.GeneralLbSvrNewFormat;
        buttonFile.ToolTip = Resources.Translation.GeneralLbSvrNewWriteMessage;
        buttonFile.PostBack = false;
        mainToolBar.Items.Add(buttonFile);

        //2. Reply
        RadToolBarButton buttonEdit = new RadToolBarButton("Reply");
        buttonEdit.SkinID = "Reply";
        buttonEdit.AccessKey = "R";
        buttonEdit.Value = "Reply";
        buttonEdit.Text = Resources.Translation.GeneralLblSvrReplyFormat;
        buttonEdit.ToolTip = Resources.Translation.GeneralLblSvrReplyKey;
        buttonEdit.PostBack = false;
        mainToolBar.Items.Add(buttonEdit);

        //2.1 Reply To All
        RadToolBarButton buttonReplyAll = new RadToolBarButton("ReplyAll");
        buttonReplyAll.SkinID = "ReplyToAll";
        buttonReplyAll.AccessKey = "L";
        buttonReplyAll.Value = "Reply To All";
        buttonReplyAll.Text = Resources.Translation.GeneralLblSvrReplyToAllFormat;
        buttonReplyAll.ToolTip = Resources.Translation.GeneralLblSvrReplyToAllKey;
        buttonReplyAll.PostBack = false;
        mainToolBar.Items.Add(buttonReplyAll);

        //3. Forward
        RadToolBarDropDown buttonForward = new RadToolBarDropDown("Forward");
        buttonForward.Text = Resources.Translation.GeneralLbSvrForward;
        buttonForward.SkinID = "Forward";
        mainToolBar.Items.Add(buttonForward);

        RadToolBarButton buttonFwd = new RadToolBarButton("Forward");
        buttonFwd.AccessKey = "F";
        buttonFwd.Value = "Forward";
        buttonFwd.Text = Resources.Translation.GeneralLblSvrForwardFormat;
        buttonFwd.PostBack = false;
        buttonFwd.ToolTip = Resources.Translation.GeneralLblSvrForwardKey;
        buttonForward.Buttons.Add(buttonFwd);

        RadToolBarButton buttonFwdAttach = new RadToolBarButton("ForwardAttach");
        buttonFwdAttach.Value = "Forward As Attachment";
        buttonFwdAttach.Text = Resources.Translation.GeneralLblSvrForwardAsAttachment;
        buttonFwdAttach.PostBack = false;
        buttonFwdAttach.ToolTip = Resources.Translation.GeneralLblSvrForwardAsAttachment;
        buttonForward.Buttons.Add(buttonFwdAttach);

        //4. Refresh
        RadToolBarButton buttonRefresh = new RadToolBarButton("Refresh");
        buttonRefresh.SkinID = "Refresh";
        buttonRefresh.Value = "Refresh";
        buttonRefresh.Text = Resources.Translation.GeneralLblSvrRefresh;
        buttonRefresh.ToolTip = Resources.Translation.GeneralLblSvrRefresh;
        mainToolBar.Items.Add(buttonRefresh);

        if ("Junk".Equals(WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate), StringComparison.OrdinalIgnoreCase))
        {
            RadToolBarButton buttonNoJunk = new RadToolBarButton("Not Junk");
            buttonNoJunk.SkinID = "NotJunk";
            buttonNoJunk.Value = "Not Junk";
            buttonNoJunk.Text = Resources.Translation.GeneralLbSvrNotJunk;
            buttonNoJunk.ToolTip = Resources.Translation.GeneralLbSvrNotJunk;
            mainToolBar.Items.Add(buttonNoJunk);
        }
        else
        {
            RadToolBarButton buttonJunk = new RadToolBarButton("Junk");
            buttonJunk.SkinID = "Junk";
            buttonJunk.Value = "Junk";
            buttonJunk.Text = Resources.Translation.GeneralLbSvrJunk;
            buttonJunk.ToolTip = Resources.Translation.GeneralLbSvrJunkKey;
            mainToolBar.Items.Add(buttonJunk);
        }

        //5. Delete 
        RadToolBarButton buttonDelete = new RadToolBarButton("Delete");
        buttonDelete.SkinID = "Delete";
        buttonDelete.AccessKey = "T";
        buttonDelete.Value = "Delete";
        buttonDelete.Text = Resources.Translation.GeneralLbSvrDeleteFormat;
        buttonDelete.ToolTip = Resources.Translation.GeneralLblSvrDel;
        buttonDelete.CommandName = "Delete";
        mainToolBar.Items.Add(buttonDelete);

        //6. Followup
        RadToolBarButton flagButton = new RadToolBarButton("Followup");
        flagButton.SkinID = "FollowUp";
        flagButton.AccessKey = "U";
        flagButton.Value = "Followup";
        flagButton.Text = Resources.Translation.GeneralLbSvrFollwupFormat;
        flagButton.ToolTip = Resources.Translation.GeneralLbSvrFollwup;
        flagButton.CommandName = "Followup";
        mainToolBar.Items.Add(flagButton);

        //7. Move To Folder
        RadToolBarButton buttonMove = new RadToolBarButton("Move");
        buttonMove.SkinID = "Move";
        buttonMove.Text = Resources.Translation.GeneralLbSvrMoveToFolder;
        buttonMove.Value = "Move to Folder...";
        buttonMove.ToolTip = Resources.Translation.GeneralLbSvrMoveKey;
        mainToolBar.Items.Add(buttonMove);

        //8. Actions
        RadToolBarDropDown buttonActions = new RadToolBarDropDown("Actions");
        buttonActions.Text = Resources.Translation.GeneralLbSvrActions;
        buttonActions.SkinID = "Actions";
        mainToolBar.Items.Add(buttonActions);

        //8.1 Search mail
        RadToolBarButton buttonSearch = new RadToolBarButton("Search mail");
        buttonSearch.Value = "Search mail";
        buttonSearch.ToolTip = Resources.Translation.GeneralLbSvrSearchYourMail;
        buttonSearch.Text = Resources.Translation.GeneralLbSvrSearchMail;
        buttonActions.Buttons.Add(buttonSearch);

        //8.2 Delete all messages in page
        RadToolBarButton buttonDeletePage = new RadToolBarButton("DeletePage");
        buttonDeletePage.Value = "Delete all messages in this page";
        buttonDeletePage.Text = Resources.Translation.GeneralLbSvrDeleteAllMessagePage;
        buttonActions.Buttons.Add(buttonDeletePage);

        //8.3 Delete all messages in this folder
        RadToolBarButton buttonDeleteAll = new RadToolBarButton("DeleteAll");
        buttonDeleteAll.Value = "Delete all messages in this folder";
        buttonDeleteAll.Text = Resources.Translation.GeneralLbSvrDeleteAllMessageFolder;
        buttonActions.Buttons.Add(buttonDeleteAll);

        //--separator--
        RadToolBarButton buttonActionSeparator = new RadToolBarButton();
        buttonActionSeparator.IsSeparator = true;
        buttonActions.Buttons.Add(buttonActionSeparator);

        //8.4 Mark as unread
        RadToolBarButton buttonMarkUnread = new RadToolBarButton("Mark as unread");
        buttonMarkUnread.Value = "Mark as unread";
        buttonMarkUnread.Text = Resources.Translation.GeneralLbSvrMarkAsUnread;
        buttonMarkUnread.ToolTip = Resources.Translation.GeneralLbSvrMarkAsUnreadKey;
        buttonActions.Buttons.Add(buttonMarkUnread);

        //9. Show the toolbar
        if (!mainToolBar.Visible)
        {
            mainToolBar.Visible = true;
        }
    }
    #endregion

    #region Generate Grid Context Menu
    /// <summary>
    /// Rebuilds the grid's right-click menu from scratch. Items are added in a fixed order: open,
    /// reply group, forward group, follow-up, delete, move, then mark unread and mark read, with
    /// separators between groups. Each item's Value is the action string the menu reports when
    /// clicked.
    /// </summary>
    private void GenerateGridContextMenu()
    {
        this.RadGrid_ContextMenu.Items.Clear();
        string impersonate = GetImpersonateParam();

        RadMenuItem menuOpen = new RadMenuItem();
        RadMenuItem sep1 = new RadMenuItem();
        RadMenuItem menuReply = new RadMenuItem();
        RadMenuItem menuReAll = new RadMenuItem();
        RadMenuItem sep2 = new RadMenuItem();
        RadMenuItem menuForward = new RadMenuItem();
        RadMenuItem menuForwardasAttach = new RadMenuItem();
        RadMenuItem menuFlag = new RadMenuItem();
        RadMenuItem menuDelete = new RadMenuItem();

        menuOpen.Text = Resources.Translation.GeneralLbSvrOpen;
        menuOpen.Value = "Open";
        menuOpen.SkinID = "Read";
        menuOpen.ToolTip = Resources.Translation.GeneralLbSvrOpenKey;
        sep1.IsSeparator = true;

        menuReply.Text = Resources.Translation.GeneralLblSvrReply;
        menuReply.Value = "Reply";
        menuReply.SkinID = "Reply";
        menuReply.ToolTip = Resources.Translation.GeneralLblSvrReplyKey;

        menuReAll.Text = Resources.Translation.GeneralLbSvrReplytoAll;
        menuReAll.Value = "Reply to All";
        menuReAll.SkinID = "ReplyToAll";
        menuReAll.ToolTip = Resources.Translation.GeneralLblSvrReplyToAllKey;

        sep2.IsSeparator = true;

        menuForward.Text = Resources.Translation.GeneralLbSvrForward;
        menuForward.Value = "Forward";
        menuForward.SkinID = "Forward";
        menuForward.ToolTip = Resources.Translation.GeneralLblSvrForwardKey;

        menuForwardasAttach.Text = Resources.Translation.GeneralLblSvrForwardAsAttachment;
        menuForwardasAttach.Value = "Forward As Attachment";
        menuForwardasAttach.SkinID = "Forward";

        menuFlag.Text = Resources.Translation.GeneralLbSvrFollwup;
        menuFlag.Value = "Followup";
        menuFlag.SkinID = "FollowUp";

        menuDelete.Text = Resources.Translation.GeneralLblSvrDelete;
        menuDelete.Value = "Delete";
        menuDelete.SkinID = "Delete";
        menuDelete.ToolTip = Resources.Translation.GeneralLblSvrDel;

        this.RadGrid_ContextMenu.Items.Add(menuOpen);
        this.RadGrid_ContextMenu.Items.Add(sep1);
        this.RadGrid_ContextMenu.Items.Add(menuReply);
        this.RadGrid_ContextMenu.Items.Add(menuReAll);
        this.RadGrid_ContextMenu.Items.Add(sep2);
        this.RadGrid_ContextMenu.Items.Add(menuForward);
        this.RadGrid_ContextMenu.Items.Add(menuForwardasAttach);
        this.RadGrid_ContextMenu.Items.Add(menuFlag);
        this.RadGrid_ContextMenu.Items.Add(menuDelete);


        RadMenuItem menuMove = new RadMenuItem();
        menuMove.Text = Resources.Translation.GeneralLbSvrMoveToFolder;
        menuMove.Value = "Move to Folder...";
        this.RadGrid_ContextMenu.Items.Add(menuMove);

        RadMenuItem menuSep = new RadMenuItem();
        menuSep.IsSeparator = true;
        this.RadGrid_ContextMenu.Items.Add(menuSep);

        RadMenuItem menuMarkUnread = new RadMenuItem();
        menuMarkUnread.Text = Resources.Translation.GeneralLbSvrMarkAsUnread;
        menuMarkUnread.Value = "Mark as unread";
        menuMarkUnread.SkinID = "Unread";
        menuMarkUnread.ToolTip = Resources.Translation.GeneralLbSvrMarkAsUnreadKey;
        this.RadGrid_ContextMenu.Items.Add(menuMarkUnread);

        RadMenuItem menuMarkRead = new RadMenuItem();
        menuMarkRead.Text = Resources.Translation.GeneralLbSvrMarkAsRead;
        menuMarkRead.Value = "Mark as read";
        menuMarkRead.SkinID = "Read";
        menuMarkRead.ToolTip = Resources.Translation.GeneralLbSvrMarkAsReadKey;
        this.RadGrid_ContextMenu.Items.Add(menuMarkRead);
    }
    #endregion

    #region ColumnCreated Events

    /// <summary>
    /// Replaces the raw priority value in its cell with the markup WebMail_DataExtract.GetPriority
    /// produces for it.
    /// </summary>
    private void SetPriority(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("Priority");
        colid = colid + 2;
        e.Item.Cells[colid].Text = WebMail_DataExtract.GetPriority(DataBinder.Eval(e.Item.DataItem, "Priority"));
    }

    /// <summary>
    /// Replaces the raw status value in the Icon cell with the markup GetMailStatus produces.
    /// </summary>
    private void SetIcon(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("Icon");
        colid = colid + 2;
        e.Item.Cells[colid].Text = WebMail_DataExtract.GetMailStatus(DataBinder.Eval(e.Item.DataItem, "Icon"));
    }

    /// <summary>
    /// The flag markup is built from the flag value together with the row's mail ID, row index and
    /// folder path taken from the grid's data keys.
    /// </summary>
    private void SetFlagged(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("Flagged");
        colid = colid + 2;
        string mailID = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["ID"].ToString();
        string folderPath = e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["FolderPath"].ToString();
        e.Item.Cells[colid].Text = WebMail_DataExtract.GetFlagged(DataBinder.Eval(e.Item.DataItem, "Flagged"), mailID, e.Item.ItemIndex, folderPath);
    }

    /// <summary>
    /// Replaces the raw attachment value with the markup GetHasAttachments produces.
    /// </summary>
    private void SetHasAttachments(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("HasAttachments");
        colid = colid + 2;
        e.Item.Cells[colid].Text = WebMail_DataExtract.GetHasAttachments(DataBinder.Eval(e.Item.DataItem, "HasAttachments"));
    }

    /// <summary>
    /// Replaces the raw size value with the text GetSizeText produces.
    /// </summary>
    private void SetSize(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("Size");
        colid = colid + 2;
        e.Item.Cells[colid].Text = WebMail_DataExtract.GetSizeText(DataBinder.Eval(e.Item.DataItem, "Size"));
    }

    /// <summary>
    /// Mails received on today's date, judged in the user's time zone, show only the time, for
    /// example "9:05 AM"; older mails keep the full date format set in ColumnCreated. The value is
    /// read from the bound table by row index, which matches because the table holds only the
    /// current page. Tables without this column are skipped.
    /// </summary>
    private void SetReceiveDateTime(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("ReceiveDateTime");
        if (colid < 0)
        {
            return;
        }
        colid = colid + 2;
        DateTime temp = (DateTime)dt.Rows[e.Item.ItemIndex]["ReceiveDateTime"];
        DateTime current = WebAdmin_Setting.GetDateTimeIn(DateTime.Now, GetTimeZone());
        DateTime date = current.Date;
        if ((date.Year == temp.Date.Year) && (date.Month == temp.Date.Month) && (date.Day == temp.Date.Day))
        {
            e.Item.Cells[colid].Text = String.Format("<nobr>{0:h':'mm tt}</nobr>", temp);
        }
    }

    /// <summary>
    /// The subject is HTML-encoded before being wrapped in nobr, so markup in a subject is shown as
    /// text. Tables without this column are skipped.
    /// </summary>
    private void SetSubject(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("Subject");
        if (colid < 0)
        {
            return;
        }
        colid = colid + 2;
        e.Item.Cells[colid].Text = String.Format("<nobr>{0}</nobr>", HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "Subject", "{0}")));
    }

    /// <summary>
    /// When getEmailArray splits the text into exactly two parts with a non-empty second part, the
    /// trimmed second part is shown; any other result, or an exception, returns the text unchanged.
    /// </summary>
    private string GetFrom(object dataItem)
    {
        string stFrom = dataItem.ToString();
        try
        {
            string[] toArr = WebMail_Common_Contact.getEmailArray(stFrom);
            if (toArr != null && toArr.Length == 2 && !String.IsNullOrEmpty(toArr[1]))
            {
                return toArr[1].Trim();
            }
        }
        catch (Exception) { }

        return stFrom;
    }

    #endregion

    #region Get & Save Config

    /// <summary>
    /// Default sort field for the current folder. With no stored setting, folders whose path starts
    /// with "Sent Items" or "Drafts" (any case) sort by "Sent" and all others by "Received". A
    /// stored "Received" is turned into "Sent" in those folders; any other stored field is used as
    /// is. Example: "Drafts/Old" with setting "Received" gives "Sent".
    /// </summary>
    private string GetSortField()
    {
        string impersonate = GetImpersonateParam();
        if (ViewState["sortField"] == null)
        {
            if (WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).IndexOf("Sent Items", StringComparison.OrdinalIgnoreCase) == 0 ||
                WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).IndexOf("Drafts", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return "Sent";
            }
            else
            {
                return "Received";
            }
        }
        else
        {
            string settingType = ViewState["sortField"].ToString();
            if (WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).IndexOf("Sent Items", StringComparison.OrdinalIgnoreCase) == 0 ||
                WebMail_Session.GetSessionRefType<string>("SelectedFolderPath", impersonate).IndexOf("Drafts", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if ("Received".Equals(settingType))
                {
                    return "Sent";
                }
                else
                {
                    return settingType;
                }
            }
            else
            {
                return settingType;
            }
        }
    }

    /// <summary>
    /// The settings flag true means ascending; false or no stored value means descending.
    /// </summary>
    private string GetSortDir()
    {
        if (ViewState["sortDir"] == null)
        {
            return SortingDirection.Descending.ToString();
        }
        else
        {
            bool sortDir = (bool)ViewState["sortDir"];
            if (!sortDir)
            {
                return SortingDirection.Descending.ToString();
            }
            else
            {
                return SortingDirection.Ascending.ToString();
            }
        }
    }

    /// <summary>
    /// Returns the time zone index from ViewState when settings were read. Otherwise it searches
    /// the time zone list for the server's standard time zone name and returns its position, or 0
    /// when it is not found or the position does not fit in a byte.
    /// </summary>
    private byte GetTimeZone()
    {
        byte retval;
        if (ViewState["timezone"] == null)
        {
            List<TorlaNorTimeZoneInfo> tzs = TorlaNorTimeZoneInfo.GetTimeZones();
            int index = tzs.FindIndex(delegate(TorlaNorTimeZoneInfo info)
                {
                    return info.StandardName == TimeZone.CurrentTimeZone.StandardName;
                });
            if (index < 0)
            {
                return 0;
            }

            try
            {
                retval = Convert.ToByte(index);
            }
            catch (Exception)
            {
                retval = 0;
            }
        }
        else
        {
            return (byte)ViewState["timezone"];
        }

        return retval;
    }
    #endregion

    #region SearchMail
    /// <summary>
    /// Search results start on page 0; the rebind runs NeedDataSource, which sees search mode and
    /// calls UseFindItem, and the first result is selected.
    /// </summary>
    private void SearchMail()
    {
        SetSearchMode(true);
        RadGrid1.CurrentPageIndex = 0;
        RadGrid1.Rebind();
        if (RadGrid1.Items.Count > 0)
        {
            RadGrid1.SelectedIndexes.Clear();
            RadGrid1.SelectedIndexes.Add(0);
        }
    }

    /// <summary>
    /// Loads one page of the current folder from the store. VirtualItemCount is the folder's total
    /// item count, so the pager offers every page while only the current one is fetched.
    /// </summary>
    private void UseGetItemSummary(string param)
    {
        RadGrid1.VirtualItemCount = objFolder.ItemsCount;
        string sortby = WebMail_Session.GetSessionRefType<string>("SortBy", param);
        // Empty SortBy and SortDirection in session are replaced by the defaults before the folder
        // is asked to sort.
        if (String.IsNullOrEmpty(sortby) && String.IsNullOrEmpty(WebMail_Session.GetSessionRefType<string>("SortDirection", param)))
        {
            WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), param);
            WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), param);
        }
        //folderpath is not a sortable field, thus set it to defaults
        if ("FolderPath".Equals(sortby, StringComparison.OrdinalIgnoreCase))
        {
            WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), param);
            WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), param);
        }

        objFolder.SortBy = WebMail_Session.GetSessionRefType<string>("SortBy", param);

        if (WebMail_Session.GetSessionRefType<string>("SortDirection", param) == SortingDirection.Ascending.ToString())
        {
            objFolder.SortDirection = SortingDirection.Ascending;
        }
        else
        {
            objFolder.SortDirection = SortingDirection.Descending;
        }

        // Clamps the page index to the folder's page count. Example: 120 mails at 50 per page is 3
        // pages, so a stale index of 5 becomes 2; an empty folder gives 0 pages and index 0.
        int pages = objFolder.GetNoOfPages(RadGrid1.PageSize);
        if (pages > 0 && RadGrid1.CurrentPageIndex >= pages)
        {
            RadGrid1.CurrentPageIndex = pages - 1;
        }
        else if (pages == 0 && RadGrid1.CurrentPageIndex >= pages)
        {
            RadGrid1.CurrentPageIndex = 0;
        }
        List<ITorlaNorFolderItem> mails = objFolder.GetItemSummary(RadGrid1.CurrentPageIndex, RadGrid1.PageSize);

        columns = WebMail_MailGrid.GetColumns(param);
        DataTable dtm = WebMail_DataExtract.GetMailDatatable(mails, columns, objFolder.Name, GetTimeZone());
        RadGrid1.DataSource = dtm;
    }

    /// <summary>
    /// Fills the grid with search results. Option 0 searches the current folder and gets bare IDs,
    /// which GetFilteredList tags with the folder name, sorts and pages. Options 1 and 2 gather
    /// results from nested folders or all mail folders already sorted, and GetFilteredList only
    /// pages them. VirtualItemCount is set to the full result count so paging works over the whole
    /// result set.
    /// </summary>
    private void UseFindItem(string param)
    {
        int searchoption = RadioSearchOption.SelectedIndex >= 0 && RadioSearchOption.SelectedIndex <= 2 ? RadioSearchOption.SelectedIndex : 0;
        List<string> ls = null;
        List<WebMail_MailField> results = null, mails = null;
        string searchQuery = GetSearchQuery();
        int pages = 0;

        if (String.IsNullOrEmpty(WebMail_Session.GetSessionRefType<string>("SortBy", param)) && String.IsNullOrEmpty(WebMail_Session.GetSessionRefType<string>("SortDirection", param)))
        {
            WebMail_Session.SetSessionRefType<string>("SortBy", GetSortField(), param);
            WebMail_Session.SetSessionRefType<string>("SortDirection", GetSortDir(), param);
        }
        string sortby = WebMail_Session.GetSessionRefType<string>("SortBy", param);
        SortingDirection sortdir;

        if (WebMail_Session.GetSessionRefType<string>("SortDirection", param) == SortingDirection.Ascending.ToString())
        {
            sortdir = SortingDirection.Ascending;
        }
        else
        {
            sortdir = SortingDirection.Descending;
        }

        if (searchoption == 0)
        {
            ls = SearchCurrentFolder(searchQuery);
            RadGrid1.VirtualItemCount = ls.Count;
            pages = WebMail_Utility.GetNoOfPages(RadGrid1.PageSize, ls.Count);
            results = GetFilteredList(ls, RadGrid1.CurrentPageIndex, RadGrid1.PageSize, objFolder.Name, sortby, sortdir, param);
        }
        else if (searchoption == 1)
        {
            mails = SearchCurrentAndSubFolders(searchQuery, sortby, sortdir);
            RadGrid1.VirtualItemCount = mails.Count;
            pages = WebMail_Utility.GetNoOfPages(RadGrid1.PageSize, mails.Count);
            results = GetFilteredList(mails, RadGrid1.CurrentPageIndex, RadGrid1.PageSize, param);
        }
        else if (searchoption == 2)
        {
            mails = SearchAllFolders(searchQuery, sortby, sortdir);
            RadGrid1.VirtualItemCount = mails.Count;
            pages = WebMail_Utility.GetNoOfPages(RadGrid1.PageSize, mails.Count);
            results = GetFilteredList(mails, RadGrid1.CurrentPageIndex, RadGrid1.PageSize, param);
        }
        if (pages > 0 && RadGrid1.CurrentPageIndex >= pages)
        {
            RadGrid1.CurrentPageIndex = pages - 1;
        }
        else if (pages == 0 && RadGrid1.CurrentPageIndex >= pages)
        {
            RadGrid1.CurrentPageIndex = 0;
        }

        columns = WebMail_MailGrid.GetColumns(param);
        // This overload takes no folder name because each result carries the folder it was found
        // in.
        DataTable dt = WebMail_DataExtract.GetMailDatatable(results, columns, GetTimeZone());
        RadGrid1.DataSource = dt;
    }

    /// <summary>
    /// Builds the search query as one "Field,value" line per criterion, joined with CRLF, in the
    /// order From, To, Subject, Body, then dates. Date option 0 adds a range covering the last 30
    /// days, option 1 the last 7 days, both ending today in the user's time zone, so these options
    /// produce a query even with no text fields filled. Any other option uses the pickers: the
    /// first picker gives DateOlder, the second DateNewer. Example: From "ann" with option 1 gives
    /// "From,ann", "DateNewer,&lt;week ago&gt;", "DateOlder,&lt;today&gt;".
    /// </summary>
    private string GetSearchQuery()
    {
        StringBuilder sbSearch = new StringBuilder();
        if (!String.IsNullOrEmpty(txtfrom.Text))
        {
            sbSearch.Append("From," + txtfrom.Text);
        }
        if (!String.IsNullOrEmpty(txtto.Text))
        {
            if (sbSearch.Length > 0)
            {
                sbSearch.Append("\r\nTo," + txtto.Text);
            }
            else
            {
                sbSearch.Append("To," + txtto.Text);
            }
        }
        if (!String.IsNullOrEmpty(txtsub.Text))
        {
            if (sbSearch.Length > 0)
            {
                sbSearch.Append("\r\nSubject," + txtsub.Text);
            }
            else
            {
                sbSearch.Append("Subject," + txtsub.Text);
            }
        }
        if (!String.IsNullOrEmpty(txtbody.Text))
        {
            if (sbSearch.Length > 0)
            {
                sbSearch.Append("\r\nBody," + txtbody.Text);
            }
            else
            {
                sbSearch.Append("Body," + txtbody.Text);
            }
        }

        if (RadioDateOption.SelectedIndex == 0)
        {
            byte timezone = GetTimeZone();
            DateTime current = WebAdmin_Setting.GetDateTimeIn(DateTime.Now, timezone);
            DateTime lastmonth = current.Subtract(new TimeSpan(30, 0, 0, 0));
            if (sbSearch.Length > 0)
            {
                // Dates are written as four-digit year, two-digit month and two-digit day
                // separated by '-', so March becomes "03".
                sbSearch.Append("\r\nDateNewer," + String.Format("{0:D4}-{1:D2}-{2:D2}", lastmonth.Year, lastmonth.Month, lastmonth.Day));
                sbSearch.Append("\r\nDateOlder," + String.Format("{0:D4}-{1:D2}-{2:D2}", current.Year, current.Month, current.Day));
            }
            else
            {
                sbSearch.Append("DateNewer," + String.Format("{0:D4}-{1:D2}-{2:D2}", lastmonth.Year, lastmonth.Month, lastmonth.Day));
                sbSearch.Append("\r\nDateOlder," + String.Format("{0:D4}-{1:D2}-{2:D2}", current.Year, current.Month, current.Day));
            }
        }
        else if (RadioDateOption.SelectedIndex == 1)
        {
            byte timezone = GetTimeZone();
            DateTime current = WebAdmin_Setting.GetDateTimeIn(DateTime.Now, timezone);
            DateTime lastweek = current.Subtract(new TimeSpan(7, 0, 0, 0));
            if (sbSearch.Length > 0)
            {
                sbSearch.Append("\r\nDateNewer," + String.Format("{0:D4}-{1:D2}-{2:D2}", lastweek.Year, lastweek.Month, lastweek.Day));
                sbSearch.Append("\r\nDateOlder," + String.Format("{0:D4}-{1:D2}-{2:D2}", current.Year, current.Month, current.Day));
            }
            else
            {
                sbSearch.Append("DateNewer," + String.Format("{0:D4}-{1:D2}-{2:D2}", lastweek.Year, lastweek.Month, lastweek.Day));
                sbSearch.Append("\r\nDateOlder," + String.Format("{0:D4}-{1:D2}-{2:D2}", current.Year, current.Month, current.Day));
            }
        }
        else
        {
            if (RadDatePicker1.SelectedDate != null)
            {
                if (sbSearch.Length > 0)
                {
                    sbSearch.Append("\r\nDateOlder," + String.Format("{0:D4}-{1:D2}-{2:D2}", RadDatePicker1.SelectedDate.Value.Year, RadDatePicker1.SelectedDate.Value.Month, RadDatePicker1.SelectedDate.Value.Day));
                }
                else
                {
                    sbSearch.Append("DateOlder," + String.Format("{0:D4}-{1:D2}-{2:D2}", RadDatePicker1.SelectedDate.Value.Year, RadDatePicker1.SelectedDate.Value.Month, RadDatePicker1.SelectedDate.Value.Day));
                }
            }
            if (RadDatePicker2.SelectedDate != null)
            {
                if (sbSearch.Length > 0)
                {
                    sbSearch.Append("\r\nDateNewer," + String.Format("{0:D4}-{1:D2}-{2:D2}", RadDatePicker2.SelectedDate.Value.Year, RadDatePicker2.SelectedDate.Value.Month, RadDatePicker2.SelectedDate.Value.Day));
                }
                else
                {
                    sbSearch.Append("DateNewer," + String.Format("{0:D4}-{1:D2}-{2:D2}", RadDatePicker2.SelectedDate.Value.Year, RadDatePicker2.SelectedDate.Value.Month, RadDatePicker2.SelectedDate.Value.Day));
                }
            }
        }

        return sbSearch.ToString();
    }

    /// <summary>
    /// Turns bare IDs from one folder into result fields tagged with that folder, records the total
    /// in session as SearchTotalCount, sorts them, and returns the requested page. A null list
    /// records 0 and returns an empty list. When everything fits in one page the whole sorted list
    /// is returned whatever the index.
    /// </summary>
    private List<WebMail_MailField> GetFilteredList(List<string> ls, int index, int pageSize, string folder, string sortBy, SortingDirection sortDir, string param)
    {
        List<WebMail_MailField> retval = new List<WebMail_MailField>();
        List<WebMail_MailField> mails = new List<WebMail_MailField>();
        if (ls == null)
        {
            WebMail_Session.SetSessionValueType<int>("SearchTotalCount", 0, param);
            return retval;
        }

        WebMail_Session.SetSessionValueType<int>("SearchTotalCount", ls.Count, param);
        for (int i = 0; i < ls.Count; i++)
        {
            retval.Add(new WebMail_MailField(ls[i], folder));
        }

        SortList(retval, sortBy, sortDir);

        if (retval.Count <= pageSize)
        {
            return retval;
        }

        int count = ls.Count;
        // Page slice: tmp is how many items remain from the page start; a full page is taken when
        // at least pageSize remain, otherwise the remainder. Example: 120 items, page size 50,
        // index 1 gives tmp 70 and items 50..99; index 2 gives tmp 20 and items 100..119.
        int tmp = count - ((index) * pageSize);
        int k = tmp / pageSize;
        int items = k > 0 ? pageSize : tmp;

        int j = 0;
        int actual = (index) * pageSize;
        while (j < items)
        {
            mails.Add(retval[actual]);
            j++;
            actual++;
        }
        return mails;
    }

    /// <summary>
    /// Same paging and SearchTotalCount bookkeeping as the other overload, without sorting, because
    /// these lists arrive sorted.
    /// </summary>
    private List<WebMail_MailField> GetFilteredList(List<WebMail_MailField> ls, int index, int pageSize, string param)
    {
        List<WebMail_MailField> retval = new List<WebMail_MailField>();
        if (ls == null)
        {
            WebMail_Session.SetSessionValueType<int>("SearchTotalCount", 0, param);
            return retval;
        }

        WebMail_Session.SetSessionValueType<int>("SearchTotalCount", ls.Count, param);
        if (ls.Count <= pageSize)
        {
            return ls;
        }

        int count = ls.Count;
        int tmp = count - ((index) * pageSize);
        int k = tmp / pageSize;
        int items = k > 0 ? pageSize : tmp;

        int j = 0;
        int actual = (index) * pageSize;
        while (j < items)
        {
            retval.Add(ls[actual]);
            j++;
            actual++;
        }
        return retval;
    }

    /// <summary>
    /// An empty query returns an empty list without asking the store, and a null result from
    /// FindItem becomes an empty list.
    /// </summary>
    private List<string> SearchCurrentFolder(string searchQuery)
    {
        List<string> ls = new List<string>();
        if (String.IsNullOrEmpty(searchQuery))
        {
            return ls;
        }

        ls = objFolder.FindItem(searchQuery);
        if (ls != null)
        {
            return ls;
        }
        return new List<string>();
    }

    /// <summary>
    /// Results from the current folder come first, tagged with its name, then every nested
    /// subfolder is searched depth-first; the combined list is sorted once at the end. An empty
    /// query returns an empty list.
    /// </summary>
    private List<WebMail_MailField> SearchCurrentAndSubFolders(string searchQuery, string sortBy, SortingDirection sortDir)
    {
        List<WebMail_MailField> retval = new List<WebMail_MailField>();
        if (String.IsNullOrEmpty(searchQuery))
        {
            return retval;
        }

        List<string> ls = objFolder.FindItem(searchQuery);
        if (ls != null)
        {
            for (int i = 0; i < ls.Count; i++)
            {
                retval.Add(new WebMail_MailField(ls[i], objFolder.Name));
            }
        }

        if (objFolder.Subfolders.Count > 0)
        {
            SearchSubFolders(this.objFolder.Subfolders, retval, searchQuery);
        }

        SortList(retval, sortBy, sortDir);
        return retval;
    }

    /// <summary>
    /// Searches every mail folder returned by the account, skipping null entries, together with
    /// each folder's nested subfolders, then sorts the combined list once. An empty query returns
    /// an empty list.
    /// </summary>
    private List<WebMail_MailField> SearchAllFolders(string searchQuery, string sortBy, SortingDirection sortDir)
    {
        List<WebMail_MailField> retval = new List<WebMail_MailField>();
        if (String.IsNullOrEmpty(searchQuery))
        {
            return retval;
        }

        List<ITorlaNorFolder> folders = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both);

        for (int j = 0; j < folders.Count; j++)
        {
            if (folders[j] == null)
            {
                continue;
            }
            List<string> ls = folders[j].FindItem(searchQuery);
            if (ls != null)
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    retval.Add(new WebMail_MailField(ls[i], folders[j].Name));
                }
            }

            if (folders[j].Subfolders.Count > 0)
            {
                SearchSubFolders(folders[j].Subfolders, retval, searchQuery);
            }
        }

        SortList(retval, sortBy, sortDir);
        return retval;
    }

    /// <summary>
    /// Depth-first walk that appends each subfolder's matches, tagged with that subfolder's name,
    /// to the shared list before descending into its own subfolders.
    /// </summary>
    private void SearchSubFolders(ReadOnlyCollection<ITorlaNorFolder> subFolders, List<WebMail_MailField> ls, string searchQuery)
    {
        for (int i = 0; i < subFolders.Count; i++)
        {
            List<string> ls2 = subFolders[i].FindItem(searchQuery);
            if (ls2 != null)
            {
                for (int j = 0; j < ls2.Count; j++)
                {
                    ls.Add(new WebMail_MailField(ls2[j], subFolders[i].Name));
                }
            }

            if (subFolders[i].Subfolders.Count > 0)
            {
                SearchSubFolders(subFolders[i].Subfolders, ls, searchQuery);
            }
        }
    }

    /// <summary>
    /// Search mode lives in the isfindmail hidden field, "true" when on and empty when off, so it
    /// round-trips through postbacks without server-side state.
    /// </summary>
    private void SetSearchMode(bool s)
    {
        if (s)
        {
            isfindmail.Value = "true";
        }
        else
        {
            isfindmail.Value = "";
        }
    }

    private bool GetIsInSearchMode()
    {
        // Any value other than exactly "true" counts as normal mode.
        string s = isfindmail.Value;
        if (s == "true")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both date pickers start at the current date and time in the user's time zone.
    /// </summary>
    private void SetDatePickerToCurrentDate()
    {
        byte timezone = GetTimeZone();
        DateTime current = WebAdmin_Setting.GetDateTimeIn(DateTime.Now, timezone);
        RadDatePicker1.SelectedDate = current;
        RadDatePicker2.SelectedDate = current;
    }

    /// <summary>
    /// Used when the preview pane is on the right: the sender cell shows the sender, a
    /// "&lt;br/&gt;" line break, then the subject, each HTML-encoded; an empty subject leaves the
    /// sender alone. Every other text cell gets a tooltip as described below, where "&lt;br/&gt;"
    /// splits lines that are joined with ": ", so "Ann&lt;br/&gt;Lunch" gives the tooltip "Ann:
    /// Lunch".
    /// </summary>
    private void ReOrganizeFromAndSubject(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("From");
        dt.Columns.IndexOf("Subject");
        if (colid >= 0)
        {
            colid = colid + 2;
            string sub = DataBinder.Eval(e.Item.DataItem, "Subject", "{0}");
            if (String.IsNullOrEmpty(sub))
            {
                e.Item.Cells[colid].Text = HttpUtility.HtmlEncode(GetFrom(DataBinder.Eval(e.Item.DataItem, "From", "{0}")));
            }
            else
            {
                e.Item.Cells[colid].Text = HttpUtility.HtmlEncode(GetFrom(DataBinder.Eval(e.Item.DataItem, "From", "{0}"))) + "<br/>" + HttpUtility.HtmlEncode(sub);
            }
        }
        foreach (TableCell cell in e.Item.Cells)
        {
            // Empty cells, "&nbsp;" cells and image cells get no tooltip. For the others, the
            // tooltip is the decoded text, taken from inside <nobr> when that wrapper is present.
            if (!String.IsNullOrEmpty(cell.Text) && cell.Text != "&nbsp;" && !cell.Text.Contains("img"))
            {
                int nobrIdx = cell.Text.IndexOf("<nobr>");
                int nobrIdxEnd = cell.Text.IndexOf("</nobr>");
                string removeBreakString = null;
                if (nobrIdx < 0 || nobrIdxEnd < 0)
                {
                    // Decoding runs before the split, so an encoded "<br/>" inside the text also
                    // becomes a line break in the tooltip.
                    removeBreakString =  HttpUtility.HtmlDecode(cell.Text);
                    string[] lines = removeBreakString.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines == null)
                    {
                        cell.ToolTip = removeBreakString;
                    }
                    else
                    {
                        cell.ToolTip = lines.Length > 1 ? String.Join(": ", lines) : removeBreakString;
                    }
                }
                else
                {
                    removeBreakString = HttpUtility.HtmlDecode(cell.Text.Substring("<nobr>".Length, nobrIdxEnd - "<nobr>".Length));
                    string[] lines = removeBreakString.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines == null)
                    {
                        cell.ToolTip = removeBreakString;
                    }
                    else
                    {
                        cell.ToolTip = lines.Length > 1 ? String.Join(": ", lines) : removeBreakString;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recipient counterpart of ReOrganizeFromAndSubject for sent and draft folders: the To cell
    /// shows the encoded recipients, a line break and the encoded subject, and tooltips are built
    /// the same way. Unlike the sender version the recipient text is not passed through GetFrom.
    /// </summary>
    private void ReOrganizeToAndSubject(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("To");
        dt.Columns.IndexOf("Subject");
        if (colid >= 0)
        {
            colid = colid + 2;
            string sub = DataBinder.Eval(e.Item.DataItem, "Subject", "{0}");
            if (String.IsNullOrEmpty(sub))
            {
                e.Item.Cells[colid].Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "To", "{0}"));
            }
            else
            {
                e.Item.Cells[colid].Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "To", "{0}")) + "<br/>" + HttpUtility.HtmlEncode(sub);
            }
        }

        foreach (TableCell cell in e.Item.Cells)
        {
            if (!String.IsNullOrEmpty(cell.Text) && cell.Text != "&nbsp;" && !cell.Text.Contains("img"))
            {
                int nobrIdx = cell.Text.IndexOf("<nobr>");
                int nobrIdxEnd = cell.Text.IndexOf("</nobr>");
                string removeBreakString = null;
                if (nobrIdx < 0 || nobrIdxEnd < 0)
                {
                    removeBreakString = HttpUtility.HtmlDecode(cell.Text);
                    string[] lines = removeBreakString.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines == null)
                    {
                        cell.ToolTip = removeBreakString;
                    }
                    else
                    {
                        cell.ToolTip = lines.Length > 1 ? String.Join(": ", lines) : removeBreakString;
                    }
                }
                else
                {
                    removeBreakString = HttpUtility.HtmlDecode(cell.Text.Substring("<nobr>".Length, nobrIdxEnd - "<nobr>".Length));
                    string[] lines = removeBreakString.Split(new string[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines == null)
                    {
                        cell.ToolTip = removeBreakString;
                    }
                    else
                    {
                        cell.ToolTip = lines.Length > 1 ? String.Join(": ", lines) : removeBreakString;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sender cell without the subject: the text from GetFrom is HTML-encoded into the cell. Each
    /// other text cell's tooltip is its decoded text, taken from inside nobr when that wrapper is
    /// present.
    /// </summary>
    private void ReOrganizeFrom(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("From");
        if (colid >= 0)
        {
            colid = colid + 2;
            e.Item.Cells[colid].Text = HttpUtility.HtmlEncode(GetFrom(DataBinder.Eval(e.Item.DataItem, "From")));
        }

        foreach (TableCell cell in e.Item.Cells)
        {
            if (!String.IsNullOrEmpty(cell.Text) && cell.Text != "&nbsp;" && !cell.Text.Contains("img"))
            {
                int nobrIdx = cell.Text.IndexOf("<nobr>");
                int nobrIdxEnd = cell.Text.IndexOf("</nobr>");
                if (nobrIdx < 0 || nobrIdxEnd < 0)
                {
                    cell.ToolTip = HttpUtility.HtmlDecode(cell.Text);
                }
                else
                {
                    cell.ToolTip = HttpUtility.HtmlDecode(cell.Text.Substring("<nobr>".Length, nobrIdxEnd - "<nobr>".Length));
                }
            }
        }
    }

    /// <summary>
    /// Recipient cell without the subject: the To value is HTML-encoded into the cell, and tooltips
    /// are built as in ReOrganizeFrom.
    /// </summary>
    private void ReOrganizeTo(DataTable dt, GridItemEventArgs e)
    {
        int colid = dt.Columns.IndexOf("To");
        if (colid >= 0)
        {
            colid = colid + 2;
            e.Item.Cells[colid].Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "To", "{0}"));
        }

        foreach (TableCell cell in e.Item.Cells)
        {
            if (!String.IsNullOrEmpty(cell.Text) && cell.Text != "&nbsp;" && !cell.Text.Contains("img"))
            {
                int nobrIdx = cell.Text.IndexOf("<nobr>");
                int nobrIdxEnd = cell.Text.IndexOf("</nobr>");
                if (nobrIdx < 0 || nobrIdxEnd < 0)
                {
                    cell.ToolTip = HttpUtility.HtmlDecode(cell.Text);
                }
                else
                {
                    cell.ToolTip = HttpUtility.HtmlDecode(cell.Text.Substring("<nobr>".Length, nobrIdxEnd - "<nobr>".Length));
                }
            }

        }
    }
    #endregion

    #region SortMessages

    /// <summary>
    /// Chooses a comparer pair by the session sort name, compared case-insensitively. Names are the
    /// store names set by the sort handlers, such as "Received" or "Attachment"; any unknown name,
    /// like an empty string, leaves the list in its current order. A null list is ignored.
    /// </summary>
    private void SortList(List<WebMail_MailField> ls, string sortBy, SortingDirection sortDir)
    {
        if (ls == null)
        {
            return;
        }
        if ("Priority".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortPriority(ls, sortDir);
        }
        else if ("Unread".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortUnread(ls, sortDir);
        }
        else if ("Flagged".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortFlagged(ls, sortDir);
        }
        else if ("Attachment".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortAttachment(ls, sortDir);
        }
        else if ("From".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortFrom(ls, sortDir);
        }
        else if ("To".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortTo(ls, sortDir);
        }
        else if ("Subject".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortSubject(ls, sortDir);
        }
        else if ("Received".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortReceived(ls, sortDir);
        }
        else if ("Sent".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortSent(ls, sortDir);
        }
        else if ("Size".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortSize(ls, sortDir);
        }
        else if ("FolderPath".Equals(sortBy, StringComparison.OrdinalIgnoreCase))
        {
            SortFolderPath(ls, sortDir);
        }
    }

    /// <summary>
    /// Each Sort helper sorts the list in place with the ascending or descending comparer from
    /// WebMail_MailField. List.Sort is not stable, so mails with equal keys may change relative
    /// order between binds.
    /// </summary>
    private void SortPriority(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByPriorityAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByPriorityDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by unread state, using the matching WebMail_MailField comparer.
    /// </summary>
    private void SortUnread(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByUnreadAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByUnreadDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by follow-up flag, using the matching WebMail_MailField comparer.
    /// </summary>
    private void SortFlagged(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByFlaggedAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByFlaggedDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by attachment presence, using the matching WebMail_MailField
    /// comparer.
    /// </summary>
    private void SortAttachment(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByAttachmentAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByAttachmentDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by sender, using the matching WebMail_MailField comparer.
    /// </summary>
    private void SortFrom(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByFromAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByFromDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by recipients, using the matching WebMail_MailField comparer.
    /// </summary>
    private void SortTo(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByToAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByToDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by subject, using the matching WebMail_MailField comparer.
    /// </summary>
    private void SortSubject(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareBySubjectAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareBySubjectDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by received time, using the matching WebMail_MailField comparer;
    /// this is the usual default for folders other than sent items and drafts.
    /// </summary>
    private void SortReceived(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByReceivedAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByReceivedDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by sent time, the default for folders starting with "Sent Items" or
    /// "Drafts".
    /// </summary>
    private void SortSent(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareBySentAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareBySentDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by size, using the matching WebMail_MailField comparer.
    /// </summary>
    private void SortSize(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareBySizeAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareBySizeDesc);
        }
    }

    /// <summary>
    /// Ascending or descending by folder path; only reachable from the multi-folder searches, since
    /// the single-folder search refuses this sort in RadGrid1_SortCommand.
    /// </summary>
    private void SortFolderPath(List<WebMail_MailField> ls, SortingDirection sortDir)
    {
        if (sortDir == SortingDirection.Ascending)
        {
            ls.Sort(WebMail_MailField.CompareByFolderPathAsc);
        }
        else
        {
            ls.Sort(WebMail_MailField.CompareByFolderPathDesc);
        }
    }
    #endregion
}
