/*
 * Admin page for one mail domain's address books: a tree on the left and Telerik grids on the
 * right. On first load the domain is taken from the query string, checked against the signed-in
 * user, kept in ViewState, and used to build the tree. Later postbacks re-check the user against
 * that stored domain. Tree clicks, renames, row drops and AJAX commands learn the current node
 * from hidden fields (txtnodeval, txtnodecat, txtnodeview, nodeValueHiddenField) and load the
 * domain into the obj field through InitDomain before touching folders or groups. Changes are
 * saved with obj.Save and then passed to the WebAdmin_AddressBook LDAP helpers, and errors reach
 * the browser as ShowError script calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using TaldaTec.TorlaNor.Config;

using Telerik.Web.UI;

public partial class WebAdmin_AddressBooks : CommonPage
{
    #region Constants
    /// <summary>
    /// Skin applied to domain-folder nodes, both those built by LoadDomainLevelAddressBooks and
    /// LoadSubDomainLevelAddressBooks and those added by AddTreeNode.
    /// </summary>
    private const string AddressBookSkinID = "AddressBook";
    /// <summary>
    /// Skin shared by the global address book node and every group node, so groups look like
    /// children of the global book.
    /// </summary>
    private const string GlobalAddressBookSkinID = "GlobalAddressBook";
    #endregion
    #region Private Variables
    /// <summary>
    /// Set only by the matching GroupsChanging handler during the current request. A new page
    /// object is created for each request, so each flag starts false every time. Only the flags for
    /// grids 2 and 3 are read, by ShouldApplySortFilterOrGroup2/3 and RadGrid2_NeedDataSource.
    /// </summary>
    private bool isGrouping4;
    private bool isGrouping1;
    private bool isGrouping2;
    private bool isGrouping3;
    /// <summary>
    /// Domain object loaded by InitDomain from ViewState["domain"]. Page fields do not survive
    /// postbacks, so every handler that reads it must first call InitDomain, either directly or
    /// through InitializeComponent or LoadNodes.
    /// </summary>
    private TorlaNorDomainXML obj;
    /// <summary>
    /// Contact folder named by txtnodeval, set by InitFolder. RadGrid3 binding, contact deletion,
    /// drag-copy and export all read it, so InitFolder must run before them in the same request.
    /// </summary>
    private ITorlaNorFolder objFolder;
    /// <summary>
    /// Group hierarchy being changed. It is set by InitGroup, by the RowDrop handlers and by
    /// RenameGroup. The RowDrop catch blocks use it to undo adds when the save fails, which is why
    /// each of them clears it to null before trying.
    /// </summary>
    private TorlaNorGroupHierarchy objGroup;
    #endregion

    #region PageEvents
    /// <summary>
    /// First load: store the domain, validate the user, build the tree, translate the grid headers
    /// and show the global toolbar. Later postbacks only repeat the user check, so grid, tree and
    /// AJAX events do the rest.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the domain is read from ViewState and not from the query string, so every
        // later request works on the domain chosen when the page first loaded.
        if (IsPostBack && !WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, (string)ViewState["domain"]))
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            string domain = Request.QueryString["domain"];
            
            // Stored before validation so that InitDomain, which reads only ViewState, can find it
            // when LoadNodes runs below.
            ViewState["domain"] = domain;

            if (!WebAdmin_Utility.IsValidUser(Page.User.Identity.Name, domain))
            {
                Response.Redirect("~/Logout.aspx", true);
                return;
            }

            // LoadNodes calls InitDomain, so it depends on ViewState["domain"] having been set
            // above.
            LoadNodes(tv);

            // Column headers of all four grids are translated for the current culture only on
            // first load.
            TransalationTool.Transalate_Grid(RadGrid1, RadGrid2, RadGrid3, RadGrid4, GetCurrentCulture());

            // LoadNodes selects the global node on a first load, so the toolbar for the global
            // address book is the matching one to start with.
            GenerateToolBar1();
        }
    }
    #endregion

    #region Load Addressbook
    /// <summary>
    /// Loads the domain, then the folder named by txtnodeval. It returns false only when ViewState
    /// has no domain. A missing domain or folder throws, and the exception passes to the caller,
    /// whose catch shows it. InitFolder runs only after InitDomain succeeded, so obj is set when it
    /// runs.
    /// </summary>
    private bool InitializeComponent()
    {
        if (InitDomain())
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
    /// Returns false only when no domain is stored. An unknown domain name throws with a translated
    /// message, so callers that ignore the bool still stop at their catch.
    /// </summary>
    private bool InitDomain()
    {
        if (ViewState["domain"] == null)
        {
            return false;
        }
        try
        {
            // Replaces obj on every call, so a handler that calls InitDomain twice works on a
            // freshly fetched domain object the second time.
            obj = WebAdmin_DomainXML.GetDomain(ViewState["domain"].ToString());
            if (obj == null)
            {
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            }
            return true;
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Looks up txtnodeval as a contact folder on obj, so InitDomain must already have run. A
    /// folder that is not found throws a message that includes the requested path, so callers never
    /// see a false result.
    /// </summary>
    private bool InitFolder()
    {
        try
        {
            objFolder = obj.GetFolder<TorlaNorContactBase>(txtnodeval.Value);
            if (objFolder == null)
            {
                throw new Exception(String.Format(Resources.Translation.ExceptionFolderUnableToGet, txtnodeval.Value));
            }
            return true;
        }
        catch (Exception x)
        {
            throw x;
        }
    }
    /// <summary>
    /// Same as InitFolder, but for the group hierarchy named by txtnodeval. DeleteUsersAliases
    /// calls it so that objGroup is ready for the Process* delete methods.
    /// </summary>
    private bool InitGroup()
    {
        try
        {
            objGroup = obj.GetGroupHierarchy(txtnodeval.Value);
            if (objGroup == null)
            {
                throw new Exception(Resources.Translation.ExceptionGroupNotFound);
            }
            return true;
        }
        catch (Exception x)
        {
            throw x;
        }
    }
    #endregion
    #region Edit/Rename Folder
    /// <summary>
    /// Handles an inline rename in the tree. Domain folders are renamed through RenameFolder and
    /// groups through RenameGroup. On success the node's Value, Text and lookup attributes are
    /// updated on the server side as well.
    /// </summary>
    protected void tv_NodeEdit(object sender, RadTreeNodeEditEventArgs e)
    {
        RadTreeNode node = e.Node;

        // Only nodes that use tvContextMenu2 (folders and groups) can be renamed. The root uses
        // menu 1 and the global node uses menu 3, so edits on those are ignored.
        if (node.ContextMenuID != tvContextMenu2.ID)
        {
            return;
        }

        string oldNodeValue = e.Node.Value;
        // The edit text is HTML-decoded before ValidateFolderName checks it. An invalid name
        // throws, and the catch shows the error without any rename.
        string newNodeValue = WebMail_Utility.DecodeHtml(e.Text);

        bool isRename = false;

        try
        {
            WebMail_Utility.ValidateFolderName(newNodeValue);

            // RenameFolder and RenameGroup take obj as a parameter and return false when it is
            // null, so the domain is loaded first.
            InitDomain();

            string strEditedNode;

            // For a folder, RenameFolder returns the full new path. Value and Value1 take that
            // path so that FindNodeByAttribute("Value1") lookups keep working, while Text and Name
            // take only the new leaf name.
            if (e.Node.Category == WebMail_Common_Contact.DomainFolder)
            {
                if (RenameFolder(obj, oldNodeValue, newNodeValue, out strEditedNode))
                {
                    e.Node.Value = strEditedNode;
                    e.Node.Text = newNodeValue;
                    e.Node.Attributes["Name"] = newNodeValue;
                    e.Node.Attributes["Value1"] = e.Node.Value;

                    // When the renamed node is the selected one, txtnodeval moves to the new path,
                    // lowercased to match how node values are built. Later grid binds then read
                    // the renamed folder.
                    if (oldNodeValue.Equals(txtnodeval.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        txtnodeval.Value = strEditedNode.ToLower();
                        // Child node paths are rewritten from this node's level. Folders sit
                        // directly under the root node.
                        WebMail_CommonFunctions.UpdateChildNodes(e.Node, newNodeValue, e.Node.Level);
                    }
                    else
                    {
                        WebMail_CommonFunctions.UpdateChildNodes(e.Node, newNodeValue, e.Node.Level);
                    }

                    isRename = true;
                }
            }
            else if (e.Node.Category == WebMail_Common_Contact.Group)
            {
                // Group rename mirrors the folder branch but keeps the path in Value2, the
                // attribute used for group lookups.
                if (RenameGroup(obj, oldNodeValue, newNodeValue, out strEditedNode))
                {
                    e.Node.Value = strEditedNode;
                    e.Node.Text = newNodeValue;
                    e.Node.Attributes["Name"] = newNodeValue;
                    e.Node.Attributes["Value2"] = e.Node.Value;

                    if (oldNodeValue.Equals(txtnodeval.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        txtnodeval.Value = strEditedNode.ToLower();
                        // Group nodes hang under the global node, one level lower than top-level
                        // folders under the root, and Level - 1 is what is passed for them.
                        WebMail_CommonFunctions.UpdateChildNodes(e.Node, newNodeValue, e.Node.Level - 1);
                    }
                    else
                    {
                        WebMail_CommonFunctions.UpdateChildNodes(e.Node, newNodeValue, e.Node.Level - 1);
                    }
                    isRename = true;
                }
            }
            // After any successful rename, a translated note is shown through the same ShowError
            // popup used for errors.
            if (isRename)
            {
                string message = Resources.Translation.LdapPgNoteRegenerate;

                RadAjaxManager1.ResponseScripts.Add(
                    String.Format("ShowError(\"{0}\");", message));
            }
        }
        catch (Exception x)
        {
            // Every failure, including a name rejected by validation, ends here as a ShowError
            // call with the message formatted by FormatMessage.
            RadAjaxManager1.ResponseScripts.Add(
                    String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }
    #endregion

    #region Select Node
    /// <summary>
    /// Switches the toolbar and the visible grid to match the clicked node's category. For the
    /// global node and for groups, txtnodeview picks grid 4 (users and aliases), grid 1 (users) or
    /// grid 2 (aliases), with empty or unknown values falling back to grid 4. Domain folders always
    /// show grid 3. A click on the root matches no branch and changes nothing.
    /// </summary>
    protected void tv_NodeClick(object sender, RadTreeNodeEventArgs e)
    {
        // Global address book: grid 3 (contacts) is hidden, because only folders use it.
        if (e.Node.Category == WebMail_Common_Contact.GlobalAddressBook)
        {
            GenerateToolBar1();

            RadGrid3.Visible = false;

            if (String.IsNullOrEmpty(txtnodeview.Value) || txtnodeview.Value == "viewboth")
            {
                RadGrid1.Visible = false;
                RadGrid2.Visible = false;
                RadGrid4.Visible = true;
                // The page index is reset so a page number from the previously shown node is not
                // reused for a list of a different size.
                RadGrid4.CurrentPageIndex = 0;
                RadGrid4.Rebind();
            }
            else
            {
                if (txtnodeview.Value == "viewusers")
                {
                    RadGrid2.Visible = false;
                    RadGrid4.Visible = false;
                    RadGrid1.Visible = true;
                    RadGrid1.CurrentPageIndex = 0;
                    RadGrid1.Rebind();
                }
                else if (txtnodeview.Value == "viewaliases")
                {
                    RadGrid1.Visible = false;
                    RadGrid4.Visible = false;
                    RadGrid2.Visible = true;
                    RadGrid2.CurrentPageIndex = 0;
                    RadGrid2.Rebind();
                }
                else
                {
                    RadGrid1.Visible = false;
                    RadGrid2.Visible = false;
                    RadGrid4.Visible = true;
                    RadGrid4.CurrentPageIndex = 0;
                    RadGrid4.Rebind();
                }
            }
        }
        else if (e.Node.Category == WebMail_Common_Contact.Group)
        {
            // The group toolbar adds a Delete button. The global toolbar has none, which matches
            // DeleteUsersAliases, since that method only acts when the category is Group.
            GenerateToolBar2();

            RadGrid3.Visible = false;

            if (String.IsNullOrEmpty(txtnodeview.Value) || txtnodeview.Value == "viewboth")
            {
                RadGrid1.Visible = false;
                RadGrid2.Visible = false;
                RadGrid4.Visible = true;
                RadGrid4.CurrentPageIndex = 0;
                RadGrid4.Rebind();
            }
            else
            {
                if (txtnodeview.Value == "viewusers")
                {
                    RadGrid2.Visible = false;
                    RadGrid4.Visible = false;
                    RadGrid1.Visible = true;
                    RadGrid1.CurrentPageIndex = 0;
                    RadGrid1.Rebind();
                }
                else if (txtnodeview.Value == "viewaliases")
                {
                    RadGrid1.Visible = false;
                    RadGrid4.Visible = false;
                    RadGrid2.Visible = true;
                    RadGrid2.CurrentPageIndex = 0;
                    RadGrid2.Rebind();
                }
                else
                {
                    RadGrid1.Visible = false;
                    RadGrid2.Visible = false;
                    RadGrid4.Visible = true;
                    RadGrid4.CurrentPageIndex = 0;
                    RadGrid4.Rebind();
                }
            }
        }
        else if (e.Node.Category == WebMail_Common_Contact.DomainFolder)
        {
            // Domain folder: the three user and alias grids are hidden, and grid 3 starts on page
            // 0 with the folder's contacts.
            GenerateToolBar3();

            RadGrid1.Visible = false;
            RadGrid2.Visible = false;
            RadGrid4.Visible = false;

            RadGrid3.Visible = true;
            RadGrid3.CurrentPageIndex = 0;
            RadGrid3.Rebind();
        }
    }
    #endregion
    #region Grid Events
    #region RadGrid4
    /// <summary>
    /// Binds the combined user and alias list. An empty txtnodecat or the GlobalAddressBook
    /// category loads the whole domain; any other category loads the group named by txtnodeval.
    /// With no stored domain or a null result, an empty list is bound.
    /// </summary>
    protected void RadGrid4_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        List<WebMail_ContactObjectList> objList = null;

        if (ViewState["domain"] == null)
        {
            RadGrid4.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        {
            // An empty category counts as the global book, because the global node is the default
            // selection.
            if (String.IsNullOrEmpty(txtnodecat.Value) ||
                txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
            {
                objList = WebAdmin_AddressBook.LoadUsersAndAliasesFromDomain(ViewState["domain"].ToString());
            }
            else
            {
                objList = WebAdmin_AddressBook.LoadUsersAndAliasesFromGroup(ViewState["domain"].ToString(), txtnodeval.Value);
            }

            // A null load result is bound as an empty list, so the grid shows no rows instead of
            // failing.
            if (objList == null)
            {
                RadGrid4.DataSource = new List<WebMail_ContactObjectList>();
                return;
            }

            int itemCount = 0;

            List<WebMail_ContactObjectList> objFilteredList;
            int curPage = RadGrid4.CurrentPageIndex;
            int pageSize = RadGrid4.PageSize;


            // With a filter or sort active, the full list is bound with custom paging off so the
            // grid sorts, filters and pages it itself. For example, 35 entries with a sort bind
            // all 35 rows and VirtualItemCount is 35. Without a sort or filter, only one page is
            // bound and the total comes from itemCount.
            if (ShouldApplySortFilterOrGroup4())
            {
                RadGrid4.VirtualItemCount = objList.Count;
                RadGrid4.AllowCustomPaging = false;
                RadGrid4.DataSource = objList;
            }
            else
            {
                // GetPartialList cuts the page given by curPage and pageSize and reports the total
                // count through itemCount, which then sizes the grid's pager.
                objFilteredList = WebMail_ContactObjectList.GetPartialList(objList, curPage, pageSize, out itemCount);

                RadGrid4.VirtualItemCount = itemCount;
                RadGrid4.AllowCustomPaging = true;
                RadGrid4.DataSource = objFilteredList;
            }
        }
    }

    /// <summary>
    /// Marks that grouping changed in this request. An ungroup while on a page after the first
    /// clears the mark again.
    /// </summary>
    protected void RadGrid4_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping4 = true;

        // Only an ungroup on page 2 or later turns the flag back off. Any other group change keeps
        // it set.
        if (e.Action == GridGroupsChangingAction.Ungroup &&
            RadGrid4.CurrentPageIndex > 0)
        {
            isGrouping4 = false;
        }
    }

    /// <summary>
    /// True when a filter expression or any sort expression is present. Unlike grids 2 and 3,
    /// grouping is not checked here.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup4()
    {
        return (RadGrid4.MasterTableView.FilterExpression != "" || RadGrid4.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    /// Handles rows dragged from the combined grid onto a group node, which is named by
    /// nodeValueHiddenField. Each row's IsDomainDistributionList key marks it as an alias or a
    /// user, and names not found in the domain are skipped. The method throws before saving only
    /// when nothing could be added, and partial failures are reported after the save.
    /// </summary>
    protected void RadGrid4_RowDrop(object sender, GridDragDropEventArgs e)
    {
        string strAddMessage = null;
        string strAliasMessage = null;

        List<TorlaNorUser> objUserList = new List<TorlaNorUser>();
        List<TorlaNorAlias> objAliasList = new List<TorlaNorAlias>();

        // Cleared so the catch can tell whether a group was found before rolling back.
        objGroup = null;

        try
        {
            // The drop target comes from this hidden field, not from txtnodeval, so the drop can
            // go to a group other than the one currently shown.
            string nodeValue = nodeValueHiddenField.Value;

            if (!InitDomain())
            {
                return;
            }

            objGroup = obj.GetGroupHierarchy(nodeValue);
            if (objGroup == null)
            {
                RadAjaxManager1.ResponseScripts.Add(
                    "ShowError('" + Resources.Translation.ExceptionGroupNotFound + "');");
                return;
            }

            // Update relationships on the server.

            foreach (GridDataItem item in e.DraggedItems)
            {
                try
                {
                    // Rows whose keys cannot be read, or whose lookups throw, are skipped by the
                    // empty catch. The rest of the drop still goes ahead.
                    bool isAlias = Convert.ToBoolean(item.GetDataKeyValue("IsDomainDistributionList"));
                    string accountName = item.GetDataKeyValue("Name").ToString();

                    if (isAlias)
                    {
                        TorlaNorAlias objAlias = obj.GetAlias(accountName);
                        if (objAlias != null)
                        {
                            objAliasList.Add(objAlias);
                        }
                    }
                    else
                    {
                        TorlaNorUser objUser = obj.GetUser(accountName);
                        if (objUser != null)
                        {
                            objUserList.Add(objUser);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            
            // AddUser and AddAlias return false when any entry fails and fill these lists with the
            // entries that failed.
            List<TorlaNorUser> errorUserList = new List<TorlaNorUser>();
            List<TorlaNorAlias> errorAliasList = new List<TorlaNorAlias>();

            bool isUserAdded = false;
            bool isAliasAdded = false;

            // Users are added first. If every user failed and no aliases were dropped, nothing has
            // changed, so the method throws before Save.
            if (objUserList.Count > 0)
            {
                isUserAdded = objGroup.AddUser(objUserList, ref errorUserList);

                if (!isUserAdded)
                {
                    strAddMessage = String.Format(Resources.Translation.ExceptionUserTotalAdd, errorUserList.Count);
                    // For example, 3 users dropped, 3 rejected and no aliases: the
                    // ExceptionUserTotalAdd message is thrown and nothing is saved.
                    if ((objUserList.Count == errorUserList.Count) && (objAliasList.Count == 0))
                    {
                        throw new Exception(strAddMessage);
                    }
                }
            }

            // Aliases follow the same rule. If every alias and every user failed, both messages
            // are combined and thrown before Save. For example, 2 users and 1 alias all rejected
            // give "users message<br />alias message".
            if (objAliasList.Count > 0)
            {
                isAliasAdded = objGroup.AddAlias(objAliasList, ref errorAliasList);

                if (!isAliasAdded)
                {
                    strAliasMessage = String.Format(Resources.Translation.ExceptionAliasTotaAdd, errorAliasList.Count);
                    if ((objAliasList.Count == errorAliasList.Count) && (objUserList.Count == 0))
                    {
                        throw new Exception(strAliasMessage);
                    }

                    // This case covers drops where users were also present. If some user did
                    // succeed, the method continues to Save.
                    if ((objAliasList.Count == errorAliasList.Count) &&
                        (objUserList.Count == errorUserList.Count) && (objUserList.Count > 0))
                    {
                        throw new Exception(strAddMessage + "<br />" + strAliasMessage);
                    }
                }
            }

            // The save writes the whole domain. On failure, the specific save message is thrown,
            // and the catch recognises that exact text to undo the adds.
            bool isSaved = obj.Save();
            if (!isSaved)
            {
                throw new Exception(Resources.Translation.ExceptionGroupUnableToSave);
            }

            // The LDAP helpers run only after a successful save, and they receive the dropped
            // lists.
            WebAdmin_AddressBook.AddUserToLDAP(objUserList, objGroup, obj);
            WebAdmin_AddressBook.AddAliasToLDAP(objAliasList, objGroup, obj);

            // Partial failures surface only here, after the save and LDAP calls, so the successful
            // adds stay while the user still sees which count failed.
            if ((!string.IsNullOrEmpty(strAddMessage)) && (string.IsNullOrEmpty(strAliasMessage)))
            {
                throw new Exception(strAddMessage);
            }
            else if ((string.IsNullOrEmpty(strAddMessage)) && (!string.IsNullOrEmpty(strAliasMessage)))
            {
                throw new Exception(strAliasMessage);
            }
            else if ((!string.IsNullOrEmpty(strAddMessage)) && (!string.IsNullOrEmpty(strAliasMessage)))
            {
                throw new Exception(strAddMessage + "<br />" + strAliasMessage);
            }
        }
        catch (Exception x)
        {
            // Rollback runs only for the save-failure message: every dropped user and alias is
            // removed from the group object again. Other errors skip this step.
            if ((x.Message == Resources.Translation.ExceptionGroupUnableToSave) && (objGroup != null))
            {
                for (int index = 0; index < objUserList.Count; index++)
                {
                    objGroup.DeleteUser(objUserList[index].AccountName);
                }

                for (int index = 0; index < objAliasList.Count; index++)
                {
                    objGroup.DeleteAlias(objAliasList[index].AliasName);
                }
            }
            RadAjaxManager1.ResponseScripts.Add(
                String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }
    #endregion
    #region RadGrid1
    /// <summary>
    /// Binds the users grid for the domain or for the group named by txtnodeval, by one of three
    /// paths. A sort without a filter lets the loader sort and page. A filter (with or without a
    /// sort) loads every user so the grid filters them itself. With neither, the loader returns one
    /// page plus the total.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (ViewState["domain"] == null)
        {
            RadGrid1.DataSource = new List<TorlaNorUser>();
            return;
        }

        {
            List<TorlaNorUser> objUserList;
            int itemCount = 0;
            int curPage = RadGrid1.CurrentPageIndex;
            int pageSize = RadGrid1.PageSize;

            // Grouping is not checked for this grid, only filter and sort.
            if (ShouldApplySortFilterOrGroup1())
            {
                if (RadGrid1.MasterTableView.SortExpressions.Count > 0 && RadGrid1.MasterTableView.FilterExpression == "")
                {
                    TorlaNorUser.SortBy sortBy;
                    SortingDirection sortDirection;
                    // Only the first sort expression is used. GetSortData turns it into a sort
                    // field and direction, so a multi-column sort becomes a sort on its first
                    // column.
                    WebAdmin_Users.GetSortData(RadGrid1.MasterTableView.SortExpressions[0], out sortBy, out sortDirection);

                    if (String.IsNullOrEmpty(txtnodecat.Value) ||
                        txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
                    {
                        objUserList = WebAdmin_Users.LoadUsersSortBy(ViewState["domain"].ToString(), curPage, pageSize, out itemCount, sortBy, sortDirection);
                    }
                    else
                    {
                        objUserList = WebAdmin_GroupHierarchy.LoadUsersSortBy(ViewState["domain"].ToString(), txtnodeval.Value, curPage, pageSize, out itemCount, sortBy, sortDirection);
                    }

                    // With no filter, sorting is done by the loader for a single page, so custom
                    // paging stays on with the total from itemCount.
                    RadGrid1.VirtualItemCount = itemCount;
                    RadGrid1.AllowCustomPaging = true;
                    RadGrid1.DataSource = objUserList;
                    return;
                }
                else
                {
                    // A filter is active here, so every user is loaded, and VirtualItemCount
                    // becomes the full count with custom paging off.
                    if (String.IsNullOrEmpty(txtnodecat.Value) ||
                        txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
                    {
                        objUserList = WebAdmin_Users.LoadUsers(ViewState["domain"].ToString());
                    }
                    else
                    {
                        objUserList = WebAdmin_GroupHierarchy.LoadUsers(ViewState["domain"].ToString(), txtnodeval.Value);
                    }

                    RadGrid1.VirtualItemCount = objUserList.Count;
                    RadGrid1.AllowCustomPaging = false;
                    RadGrid1.DataSource = objUserList;
                    return;
                }
            }

            // No sort or filter: the loader returns just the current page and reports the total in
            // itemCount for the pager.
            if (String.IsNullOrEmpty(txtnodecat.Value) ||
                txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
            {
                objUserList = WebAdmin_Users.LoadUsers(
                    ViewState["domain"].ToString(), curPage, pageSize, out itemCount);
            }
            else
            {
                objUserList = WebAdmin_GroupHierarchy.LoadUsers(ViewState["domain"].ToString(), txtnodeval.Value, curPage, pageSize, out itemCount);
            }
            RadGrid1.VirtualItemCount = itemCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = objUserList;
        }
    }

    /// <summary>
    /// Same grouping mark as for grid 4. It is not read while binding this grid.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping1 = true;

        if (e.Action == GridGroupsChangingAction.Ungroup &&
            RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping1 = false;
        }
    }

    /// <summary>
    /// True when a filter or a sort is present. The loader-sorted branch in RadGrid1_NeedDataSource
    /// then decides between server and grid sorting.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup1()
    {
        return (RadGrid1.MasterTableView.FilterExpression != "" || RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    /// Handles users dragged from the users grid onto a group node. Rows are matched by the
    /// AccountName data key. There is no per-row catch, so a failure on any row ends the drop
    /// before the group changes. The method throws before saving only when every user was rejected.
    /// </summary>
    protected void RadGrid1_RowDrop(object sender, GridDragDropEventArgs e)
    {
        string strMessage = null;

        List<TorlaNorUser> objList = new List<TorlaNorUser>();
        objGroup = null;

        try
        {
            string nodeValue = nodeValueHiddenField.Value;

            if (!InitDomain())
            {
                return;
            }

            objGroup = obj.GetGroupHierarchy(nodeValue);
            if (objGroup == null)
            {
                RadAjaxManager1.ResponseScripts.Add(
                    "ShowError('" + Resources.Translation.ExceptionGroupNotFound + "');");
                return;
            }

            // Update relationships on the server.

            foreach (GridDataItem item in e.DraggedItems)
            {
                // The user is looked up in the domain by account name, and unknown names are
                // skipped silently.
                string accountName = item.GetDataKeyValue("AccountName").ToString();

                TorlaNorUser objUser = obj.GetUser(accountName);
                if (objUser != null)
                {
                    objList.Add(objUser);
                }
            }

            List<TorlaNorUser> errorList = new List<TorlaNorUser>();

            // errorList collects the users the group rejected. When all of them were rejected, the
            // method throws below before any save.
            bool isUserAdded = objGroup.AddUser(objList, ref errorList);
            if (!isUserAdded)
            {
                strMessage = String.Format(Resources.Translation.ExceptionUserTotalAdd, errorList.Count);
                // Example: 4 users dropped, 1 rejected. There is no throw here, the domain is
                // saved, and then the one-failure message is thrown after the LDAP call.
                if (objList.Count == errorList.Count)
                {
                    throw new Exception(strMessage);
                }
            }

            bool isSaved = obj.Save();
            if (!isSaved)
            {
                throw new Exception(Resources.Translation.ExceptionGroupUnableToSave);
            }

            WebAdmin_AddressBook.AddUserToLDAP(objList, objGroup, obj);

            // Reports partial failures only after the save and LDAP steps, so the successful adds
            // remain.
            if (errorList.Count > 0)
            {
                throw new Exception(strMessage);
            }
        }
        catch (Exception x)
        {
            // Undoes the adds only when the save itself failed, matched by its exact message text.
            if ((x.Message == Resources.Translation.ExceptionGroupUnableToSave) && (objGroup != null))
            {
                for (int index = 0; index < objList.Count; index++)
                {
                    objGroup.DeleteUser(objList[index].AccountName);
                }
            }
            RadAjaxManager1.ResponseScripts.Add(
                String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }
    #endregion
    #region RadGrid2
    /// <summary>
    /// Binds the aliases grid. It follows the same three paths as the users grid, but loader-side
    /// sorting is also refused while any grouping exists or grouping changed in this request.
    /// Grouping alone therefore forces the full-list path.
    /// </summary>
    protected void RadGrid2_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (ViewState["domain"] == null)
        {
            RadGrid2.DataSource = new List<TorlaNorAlias>();
            return;
        }

        {
            List<TorlaNorAlias> objAliasList;
            int itemCount = 0;
            int curPage = RadGrid2.CurrentPageIndex;
            int pageSize = RadGrid2.PageSize;

            if (ShouldApplySortFilterOrGroup2())
            {
                // Example: the user groups by a column. isGrouping2 is true for this request, so
                // this test fails and every alias is bound with custom paging off for the grid to
                // group.
                if (RadGrid2.MasterTableView.SortExpressions.Count > 0 && RadGrid2.MasterTableView.FilterExpression == "" &&
                    RadGrid2.MasterTableView.GroupByExpressions.Count == 0 && !isGrouping2)
                {
                    TorlaNorAlias.SortBy sortBy;
                    SortingDirection sortDirection;
                    WebAdmin_Alias.GetSortData(RadGrid2.MasterTableView.SortExpressions[0], out sortBy, out sortDirection);

                    if (String.IsNullOrEmpty(txtnodecat.Value) ||
                        txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
                    {
                        objAliasList = WebAdmin_Alias.LoadAliasesSortBy(ViewState["domain"].ToString(), curPage, pageSize, out itemCount, sortBy, sortDirection);
                    }
                    else
                    {
                        objAliasList = WebAdmin_GroupHierarchy.LoadAliasesSortBy(ViewState["domain"].ToString(), txtnodeval.Value, curPage, pageSize, out itemCount, sortBy, sortDirection);
                    }

                    RadGrid2.VirtualItemCount = itemCount;
                    RadGrid2.AllowCustomPaging = true;
                    RadGrid2.DataSource = objAliasList;
                    return;
                }
                else
                {
                    // Filter, grouping, or a sort combined with either of them: the full alias
                    // list is bound and the grid pages it.
                    if (String.IsNullOrEmpty(txtnodecat.Value) ||
                        txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
                    {
                        objAliasList = WebAdmin_Alias.LoadAliases(ViewState["domain"].ToString());
                    }
                    else
                    {
                        objAliasList = WebAdmin_GroupHierarchy.LoadAliases(ViewState["domain"].ToString(), txtnodeval.Value);
                    }

                    RadGrid2.VirtualItemCount = objAliasList.Count;
                    RadGrid2.AllowCustomPaging = false;
                    RadGrid2.DataSource = objAliasList;
                    return;
                }
            }

            if (String.IsNullOrEmpty(txtnodecat.Value) ||
                txtnodecat.Value == WebMail_Common_Contact.GlobalAddressBook)
            {
                objAliasList = WebAdmin_Alias.LoadAliases(
                    ViewState["domain"].ToString(), curPage, pageSize, out itemCount);
            }
            else
            {
                objAliasList = WebAdmin_GroupHierarchy.LoadAliases(ViewState["domain"].ToString(), txtnodeval.Value, curPage, pageSize, out itemCount);
            }
            RadGrid2.VirtualItemCount = itemCount;
            RadGrid2.AllowCustomPaging = true;
            RadGrid2.DataSource = objAliasList;
        }
    }

    /// <summary>
    /// Marks grouping for this request. RadGrid2_NeedDataSource and ShouldApplySortFilterOrGroup2
    /// read the mark later in the same request.
    /// </summary>
    protected void RadGrid2_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping2 = true;

        if (e.Action == GridGroupsChangingAction.Ungroup &&
            RadGrid2.CurrentPageIndex > 0)
        {
            isGrouping2 = false;
        }
    }

    /// <summary>
    /// True for a filter, any group-by expression, a grouping change in this request, or any sort.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup2()
    {
        return (RadGrid2.MasterTableView.FilterExpression != "" || RadGrid2.MasterTableView.GroupByExpressions.Count > 0 || isGrouping2 || RadGrid2.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    /// Handles aliases dragged onto a group node, matched by the AliasName data key. It follows the
    /// same add, save, LDAP and report order, with the same rollback on a failed save, as the users
    /// drop.
    /// </summary>
    protected void RadGrid2_RowDrop(object sender, GridDragDropEventArgs e)
    {
        string strMessage = null;

        List<TorlaNorAlias> objList = new List<TorlaNorAlias>();
        objGroup = null;

        try
        {
            string nodeValue = nodeValueHiddenField.Value;

            if (!InitDomain())
            {
                return;
            }

            objGroup = obj.GetGroupHierarchy(nodeValue);
            if (objGroup == null)
            {
                RadAjaxManager1.ResponseScripts.Add(
                    "ShowError('" + Resources.Translation.ExceptionGroupNotFound + "');");
                return;
            }

            // Update relationships on the server.

            foreach (GridDataItem item in e.DraggedItems)
            {
                // A row that lacks the key throws, and the whole drop goes to the catch before the
                // group changes.
                string aliasName = item.GetDataKeyValue("AliasName").ToString();

                TorlaNorAlias objAlias = obj.GetAlias(aliasName);
                if (objAlias != null)
                {
                    objList.Add(objAlias);
                }
            }

            List<TorlaNorAlias> errorList = new List<TorlaNorAlias>();

            // When every alias is rejected, the method throws before Save. Partial rejections are
            // saved and then reported below.
            bool isAliasAdded = objGroup.AddAlias(objList, ref errorList);
            if (!isAliasAdded)
            {
                strMessage = String.Format(Resources.Translation.ExceptionAliasTotaAdd, errorList.Count);
                if (objList.Count == errorList.Count)
                {
                    throw new Exception(strMessage);
                }
            }

            bool isSaved = obj.Save();
            if (!isSaved)
            {
                throw new Exception(Resources.Translation.ExceptionGroupUnableToSave);
            }

            WebAdmin_AddressBook.AddAliasToLDAP(objList, objGroup, obj);

            // Reaches the browser after the save, so the successful adds stay in place.
            if (errorList.Count > 0)
            {
                throw new Exception(strMessage);
            }
        }
        catch (Exception x)
        {
            if ((x.Message == Resources.Translation.ExceptionGroupUnableToSave) && (objGroup != null))
            {
                for (int index = 0; index < objList.Count; index++)
                {
                    objGroup.DeleteAlias(objList[index].AliasName);
                }
            }
            RadAjaxManager1.ResponseScripts.Add(
                String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }
    #endregion
    #region RadGrid3
    /// <summary>
    /// Binds contacts and distribution lists of the selected folder, one page at a time, from the
    /// folder itself. Items are sorted by a fixed key in ascending order. Each item becomes a
    /// WebMail_ContactField row, with full contact fields for contacts and only ID and name for
    /// distribution lists.
    /// </summary>
    protected void RadGrid3_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // On a first load IsPostBack is false, so nothing is loaded. objFolder stays null and an
        // empty grid is bound.
        if ((obj == null) && (IsPostBack))
        {
            if (!InitializeComponent())
            {
                return;
            }
        }

        if (objFolder == null)
        {
            RadGrid3.VirtualItemCount = 0;
            RadGrid3.DataSource = new List<WebMail_ContactField>();
            return;
        }

        // The folder sort is set in code on every bind, so grid sort settings do not reach this
        // data.
        objFolder.SortBy = "fn";
        objFolder.SortDirection = SortingDirection.Ascending;

        // The total comes from the folder, so the pager spans every item while only one page is
        // fetched below.
        RadGrid3.VirtualItemCount = objFolder.ItemsCount;

        List<ITorlaNorFolderItem> itemList = objFolder.GetItemSummary(RadGrid3.CurrentPageIndex, RadGrid3.PageSize);

        // A null page resets the count to 0, so the pager does not offer pages that cannot be
        // fetched.
        if (itemList == null)
        {
            RadGrid3.VirtualItemCount = 0;
            RadGrid3.DataSource = new List<WebMail_ContactField>();
            return;
        }

        List<WebMail_ContactField> lst = new List<WebMail_ContactField>();

        for (int index = 0; index < itemList.Count; index++)
        {
            // Both casts are tried on each item. An item is listed only when it is a
            // TorlaNorContactBase, and the distribution-list cast then selects the short row form.
            TorlaNorContactBase objItem = itemList[index] as TorlaNorContactBase;
            TorlaNorDistList objDist = itemList[index] as TorlaNorDistList;
            WebMail_ContactField objField = new WebMail_ContactField();

            if (objItem != null)
            {
                // Plain contact: name, company, emails, phones, mobile and categories are copied,
                // and IsContact is true so GetPic3 shows no list icon.
                if (objDist == null)
                {
                    objField.IsContact = true;
                    objField.ID = itemList[index].UID;
                    objField.NameFull = objItem.PersonalInfo.Name.NameFull;
                    objField.Company = objItem.BusinessInfo.Company;
                    objField.SetEmail(objItem.PersonalInfo.Emails);
                    objField.BusinessPhone = objItem.BusinessInfo.Phone;
                    objField.BusinessFax = objItem.BusinessInfo.Fax;
                    objField.HomePhone = objItem.HomeInfo.Phone;
                    objField.Mobile = objItem.PersonalInfo.Mobile;
                    objField.SetCategories(objItem.Categories);
                }
                else
                {
                    // Distribution list: only the UID and name are copied, and IsContact is false
                    // so GetPic3 adds the list icon.
                    objField.IsContact = false;
                    objField.ID = objDist.UID;
                    objField.NameFull = objDist.Name;
                }

                lst.Add(objField);
            }

        }

        RadGrid3.DataSource = lst;             
    }

    /// <summary>
    /// Marks grouping on the contacts grid for this request, and clears the mark on an ungroup from
    /// page 2 or later.
    /// </summary>
    protected void RadGrid3_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping3 = true;

        if (e.Action == GridGroupsChangingAction.Ungroup &&
            RadGrid3.CurrentPageIndex > 0)
        {
            isGrouping3 = false;
        }
    }

    /// <summary>
    /// Same test as for grid 2: filter, any group-by, a grouping change in this request, or any
    /// sort.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup3()
    {
        return (RadGrid3.MasterTableView.FilterExpression != "" || RadGrid3.MasterTableView.GroupByExpressions.Count > 0 || isGrouping3 || RadGrid3.MasterTableView.SortExpressions.Count > 0);
    }

    /// <summary>
    /// Copies contacts or distribution lists dragged from the selected folder (txtnodeval, through
    /// InitializeComponent) into the folder named by nodeValueHiddenField. Source items stay where
    /// they are. A target that is not a contact folder gets a message asking for a custom address
    /// book.
    /// </summary>
    protected void RadGrid3_RowDrop(object sender, GridDragDropEventArgs e)
    {
        try
        {
            string nodeValue = nodeValueHiddenField.Value;

            if (!InitializeComponent())
            {
                return;
            }

            // dest is null when the drop landed on a node that is not a contact folder, such as a
            // group.
            ITorlaNorFolder dest = obj.GetFolder<TorlaNorContactBase>(nodeValue);
            if (dest == null)
            {
                RadAjaxManager1.ResponseScripts.Add(
                    "ShowError('" + Resources.Translation.AddressBookPgPlsMoveToCustomAddress + "');");
                return;
            }

            foreach (GridDataItem item in e.DraggedItems)
            {
                string strDraggedID = item.GetDataKeyValue("ID").ToString();

                TorlaNorContactBase objItem = objFolder.GetItem(strDraggedID) as TorlaNorContactBase;
                TorlaNorDistList objDistList = objItem as TorlaNorDistList;
                TorlaNorContact objContact = objItem as TorlaNorContact;

                TorlaNorDistList objDistAdded = null;
                string strUID = null;

                // A distribution list is recreated in the target by name only, with an empty
                // member list, so its members are not copied.
                if (objDistList != null)
                {
                    // AddDistributionList builds the new list, and it is then added to dest. The
                    // LDAP helper runs only when AddItem returned a non-empty UID.
                    objDistAdded = WebMail_DistList.AddDistributionList(objDistList.Name,
                        new List<WebMail_ContactObjectList>(), obj, dest);
                    if (objDistAdded != null)
                    {
                        strUID = dest.AddItem(objDistAdded);
                        if (!string.IsNullOrEmpty(strUID))
                        {
                            WebAdmin_AddressBook.AddDistributionListToLDAP(dest, obj, objDistAdded);
                        }
                    }
                }
                else
                {
                    // MemberOf is cleared before the copy, so the new contact does not claim
                    // membership in lists of the source folder.
                    objContact.MemberOf = new List<string>();
                    strUID = dest.AddItem(objContact);
                    // A null or empty UID means the add did not happen, and the LDAP step is
                    // skipped.
                    if (!string.IsNullOrEmpty(strUID))
                    {
                        WebAdmin_AddressBook.AddContactToLDAP(dest, obj, objContact);
                    }
                }
            }

            dest = null;
        }
        catch (Exception x)
        {
            RadAjaxManager1.ResponseScripts.Add(
                String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }
    #endregion
    #endregion
    #region Ajax Events
    /// <summary>
    /// Handles commands sent by client script. Fixed names rebind grids, delete, or export. Any
    /// other text goes to the default case as a folder or group operation in the form
    /// command|value|level, handled by PerformFolderOperation.
    /// </summary>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument is ignored.
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        switch (e.Argument)
        {
            case "DeleteUsersAliases":
                DeleteUsersAliases();
                break;
            case "DeleteContact":
                DeleteContact();
                break;
            // Rebinds whichever user or alias grid matches txtnodeview. An unknown view value
            // rebinds nothing.
            case "Rebind1":
                if (String.IsNullOrEmpty(txtnodeview.Value) || txtnodeview.Value == "viewboth")
                {
                    RadGrid4.Rebind(); 
                }
                else
                {
                    if (txtnodeview.Value == "viewusers")
                    {
                        RadGrid1.Rebind(); 
                    }
                    else if (txtnodeview.Value == "viewaliases")
                    {
                        RadGrid2.Rebind(); 
                    }
                }
                break;
            // View switch: visibility changes and the grid rebinds, but the current page index is
            // kept, unlike a tree click, which resets it to 0.
            case "RebindViewBoth":

                RadGrid1.Visible = false;
                RadGrid2.Visible = false;
                RadGrid4.Visible = true;

                RadGrid4.Rebind(); 

                break;
            case "RebindViewUsers":

                RadGrid2.Visible = false;
                RadGrid4.Visible = false;
                RadGrid1.Visible = true;

                RadGrid1.Rebind(); 

                break;
            case "RebindViewAliases":

                RadGrid1.Visible = false;
                RadGrid4.Visible = false;
                RadGrid2.Visible = true;

                RadGrid2.Rebind(); 

                break;
            case "Rebind2":
                RadGrid3.Rebind(); 
                break;
            // When the current page is full, the grid moves one page ahead before rebinding. For
            // example, PageSize 10 with 10 rows on page 0 goes to page 1, while 7 rows stay on
            // page 0.
            case "RebindAndNavigate2":
                if (RadGrid3.Items.Count == RadGrid3.PageSize)
                {
                    RadGrid3.MasterTableView.CurrentPageIndex =
                        RadGrid3.MasterTableView.CurrentPageIndex + 1;
                }
                RadGrid3.Rebind();
                break;
            // Rebuilds the tree, which calls InitDomain and restores the selection from
            // txtnodeval, and then rebinds the contacts grid only if the selected folder still
            // exists. Errors are dropped silently.
            case "ReloadTreeAndGrid2":
                try
                {
                    LoadNodes(tv);
                    if (InitFolder())
                    {
                        RadGrid3.Rebind();
                    }
                }
                catch
                {
                }
                break;
            // "cont" exports contacts and "dist" exports distribution lists of the selected
            // folder. ExportContact does the work.
            case "ExpContact":
                ExportContact("cont");
                break;
            case "ExpDist":
                ExportContact("dist");
                break;
            // Folder and group commands: the domain is loaded first, because
            // PerformFolderOperation and its helpers read obj.
            default:
                try
                {
                    InitDomain();

                    string newFolder;

                    bool retval = PerformFolderOperation(e.Argument, tv, obj, out newFolder);

                    if (retval)
                    {
                        // IndexOf(...) == 0 is a prefix test on the command name. A new folder
                        // node is put into edit mode on the client, looked up by its lowercased
                        // path in Value1.
                        if (e.Argument.IndexOf("NewFolder", StringComparison.Ordinal) == 0)
                        {
                            StartNodeInEditMode(Page, Page.GetType(), newFolder.ToLower(), "Value1");
                        }
                        else if (e.Argument.IndexOf("DeleteFolder", StringComparison.Ordinal) == 0)
                        {
                            WebMail_Utility.RemoveNodeAtClient(tv.ClientID, Page, Page.GetType(), newFolder.ToLower());
                        }

                        // A new group node is opened for editing through its Value2 attribute, the
                        // attribute used for groups.
                        if (e.Argument.IndexOf("NewGroup", StringComparison.Ordinal) == 0)
                        {
                            StartNodeInEditMode(Page, Page.GetType(), newFolder.ToLower(), "Value2");
                        }
                    }
                }
                catch (Exception x)
                {
                    RadAjaxManager1.ResponseScripts.Add(
                        String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
                }
                break;
        }
    }
    #region Exports
    /// <summary>
    /// Loads the domain and the current folder, then runs the matching export. The export returns
    /// an error text and a file path. An empty error text means success and the client opens the
    /// path; any other text is shown with DisplayError. Exceptions are rethrown to the caller.
    /// </summary>
    private void ExportContact(string ExportedType)
    {
        try
        {
            string path = String.Empty;
            string exception = String.Empty;
            InitializeComponent();

            if (ExportedType == "cont")
            {
                WebAdmin_Export xp = new WebAdmin_Export();
                exception = xp.ExportCSVCont(objFolder, out path);
            }

            if (ExportedType == "dist")
            {
                WebAdmin_Export xp = new WebAdmin_Export();
                exception = xp.ExportCsvDist(objFolder, out path);
            }
            // Only an empty string counts as success. Any returned text is shown as the error
            // message.
            if (exception == "")
            {
                RadAjaxManager1.ResponseScripts.Add(
                  "OpenContactFile('" + path + "');");
            }
            else
            {
                RadAjaxManager1.ResponseScripts.Add(
                  "DisplayError('" + exception + "');");
            }
        }
        catch (Exception x)
        {
            throw x;
        }
    }
    #endregion
    #region DeleteUsersAliases
    /// <summary>
    /// Removes the selected users and/or aliases from the selected group. It acts only when the
    /// current category is Group. The first visible grid among 4, 1 and 2 decides which selection
    /// is used and which Process* method runs.
    /// </summary>
    private void DeleteUsersAliases()
    {
        try
        {
            // Members can be removed only from a group, so for the global node or any other
            // category this returns at once.
            if (txtnodecat.Value != WebMail_Common_Contact.Group)
            {
                return;
            }

            InitDomain();
            InitGroup();

            int count = 0;

            RadGrid grid = null;

            // The checks run in order 4, 1, 2. If none of these grids is visible, count stays 0
            // and the null grid is never touched.
            if (RadGrid4.Visible)
            {
                grid = RadGrid4;
                ProcessDeleteUsersAliases(RadGrid4, out count);
            }
            else if (RadGrid1.Visible)
            {
                grid = RadGrid1;
                ProcessDeleteUsers(RadGrid1, out count);
            }
            else if (RadGrid2.Visible)
            {
                grid = RadGrid2;
                ProcessDeleteAliases(RadGrid2, out count);
            }

            // When every row on the page was removed, the grid steps back a page so it does not
            // open on an empty page. For example, page 3 with 5 rows, all 5 removed, goes to page
            // 2. Page 0 stays 0.
            if (count > 0)
            {
                if (count == grid.Items.Count)
                {
                    if (grid.MasterTableView.CurrentPageIndex != 0)
                    {
                        grid.MasterTableView.CurrentPageIndex =
                            grid.MasterTableView.CurrentPageIndex - 1;
                    }
                    else
                    {
                        grid.MasterTableView.CurrentPageIndex = 0;        
                    }
                }
                grid.Rebind();
            }
        }
        catch (Exception x)
        {
            RadAjaxManager1.ResponseScripts.Add(
                String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }

    /// <summary>
    /// Splits the selected rows of the combined grid into user and alias names, removes them from
    /// objGroup, and saves only if at least one removal worked. LDAP removals follow a successful
    /// save. It then applies the same page step-back and rebind rule as DeleteUsersAliases.
    /// </summary>
    private void ProcessDeleteUsersAliases(RadGrid grid, out int count)
    {
        count = 0;

        List<string> userList = new List<string>();
        List<string> aliasList = new List<string>();

        int i;

        for (i = 0; i < grid.SelectedItems.Count; i++)
        {
            GridItem item = grid.SelectedItems[i];

            try
            {
                // Keys are read from the owning table view by item index. A row whose keys cannot
                // be read is skipped by the empty catch.
                bool isAlias = Convert.ToBoolean(item.OwnerTableView.DataKeyValues[item.ItemIndex]["IsDomainDistributionList"]);
                string accountName = item.OwnerTableView.DataKeyValues[item.ItemIndex]["Name"].ToString();

                if (isAlias)
                {
                    aliasList.Add(accountName);
                }
                else
                {
                    userList.Add(accountName);
                }
            }
            catch (Exception)
            {
            }
        }

        List<string> errorUserList = new List<string>();
        List<string> errorAliasList = new List<string>();

        if (userList.Count > 0)
        {
            objGroup.DeleteUser(userList, ref errorUserList);
        }

        if (aliasList.Count > 0)
        {
            objGroup.DeleteAlias(aliasList, ref errorAliasList);
        }

        // count is the number of removals that worked. For example, 3 users and 2 aliases with 1
        // user error gives (3 + 2) - (1 + 0) = 4.
        count = (userList.Count + aliasList.Count) - (errorUserList.Count + errorAliasList.Count);
        if (count == 0)
        {
            return;
        }
        
        // The LDAP helpers run only after the domain saves, and they receive the full requested
        // lists.
        bool isSaved = obj.Save();
        if (isSaved)
        {
            WebAdmin_AddressBook.DeleteUserInLDAP(objGroup.GroupHierarchyName, userList, obj);
            WebAdmin_AddressBook.DeleteAliasInLDAP(objGroup.GroupHierarchyName, aliasList, obj);
        }

        // If the whole page was emptied, the grid steps back a page before rebinding. For example,
        // page 1 with 4 rows and all 4 removed goes back to page 0.
        if (count > 0)
        {
            if (count == grid.Items.Count)
            {
                if (grid.MasterTableView.CurrentPageIndex != 0)
                {
                    grid.MasterTableView.CurrentPageIndex =
                        grid.MasterTableView.CurrentPageIndex - 1;
                }
                else
                {
                    grid.MasterTableView.CurrentPageIndex = 0;
                }
            }
            grid.Rebind();
        }
    }

    /// <summary>
    /// Removes the selected users of the users grid by AccountName. There is no per-row catch, so
    /// any row error reaches the caller's catch before anything is removed. count is requested
    /// minus failed, and Save and the LDAP step run only when it is above 0.
    /// </summary>
    private void ProcessDeleteUsers(RadGrid grid, out int count)
    {
        count = 0;

        List<string> userList = new List<string>();

        int i;

        for (i = 0; i < grid.SelectedItems.Count; i++)
        {
            GridItem item = grid.SelectedItems[i];
            const string key = "AccountName";
            userList.Add(item.OwnerTableView.DataKeyValues[item.ItemIndex][key].ToString());
        }

        List<string> errorUserList = new List<string>();

        // DeleteUser fills errorUserList with the names it could not remove.
        objGroup.DeleteUser(userList, ref errorUserList);

        count = (userList.Count) - (errorUserList.Count);
        if (count == 0)
        {
            return;
        }

        bool isSaved = obj.Save();
        if (isSaved)
        {
            WebAdmin_AddressBook.DeleteUserInLDAP(objGroup.GroupHierarchyName, userList, obj);
        }
    }

    /// <summary>
    /// Alias version of ProcessDeleteUsers, keyed by AliasName. It follows the same count, save and
    /// LDAP order.
    /// </summary>
    private void ProcessDeleteAliases(RadGrid grid, out int count)
    {
        count = 0;

        List<string> aliasList = new List<string>();

        int i;

        for (i = 0; i < grid.SelectedItems.Count; i++)
        {
            GridItem item = grid.SelectedItems[i];
            const string key = "AliasName";
            aliasList.Add(item.OwnerTableView.DataKeyValues[item.ItemIndex][key].ToString());
        }

        List<string> errorAliasList = new List<string>();

        objGroup.DeleteAlias(aliasList, ref errorAliasList);

        count = (aliasList.Count) - (errorAliasList.Count);
        if (count == 0)
        {
            return;
        }

        bool isSaved = obj.Save();
        if (isSaved)
        {
            WebAdmin_AddressBook.DeleteAliasInLDAP(objGroup.GroupHierarchyName, aliasList, obj);
        }
    }
    #endregion
    #region DeleteContact
    /// <summary>
    /// Deletes the contacts and distribution lists selected in grid 3 from the current folder. Each
    /// row runs in its own try, so one failure does not stop the others. Related lists or members
    /// are updated and LDAP entries removed after each successful delete. The grid rebinds once if
    /// anything was deleted.
    /// </summary>
    private void DeleteContact()
    {
        try
        {
            if (RadGrid3.SelectedItems.Count < 1)
            {
                return;
            }
            // Loads the domain and the folder. A missing folder throws here, and the outer catch
            // shows it.
            InitializeComponent();
            bool addContactVars = false;

            for (int i = 0; i < RadGrid3.SelectedItems.Count; i++)
            {
                try
                {
                    GridItem item = RadGrid3.SelectedItems[i];
                    string strDeleteID = item.OwnerTableView.DataKeyValues[item.ItemIndex]["ID"].ToString();

                    // The same ID is cast both ways. Exactly one cast gives a non-null result for
                    // a contact or a list.
                    TorlaNorContact objDeleteContact = objFolder.GetItem(strDeleteID) as TorlaNorContact;
                    TorlaNorDistList objDeleteDist = objFolder.GetItem(strDeleteID) as TorlaNorDistList;

                    List<TorlaNorDistList> objList = new List<TorlaNorDistList>();

                    // For a contact, the lists that contain it are collected before DeleteItem
                    // removes it and are updated after the delete.
                    if (objDeleteDist == null)
                    {
                        objList = WebMail_DistList.GetDistributionList(objDeleteContact, objFolder);
                    }

                    // Follow-up updates and LDAP removal happen only when the folder reports the
                    // item as deleted.
                    bool isDeleted = objFolder.DeleteItem(strDeleteID);

                    if (isDeleted)
                    {
                        if (!addContactVars)
                        {
                            addContactVars = true;
                        }
                        // Contact: it is removed from each list that held it, then removed from
                        // LDAP.
                        if (objDeleteDist == null)
                        {
                            WebMail_DistList.UpdateDistributionListMembers(objList, objDeleteContact, obj, objFolder);
                            
                            // Also remove the contact from LDAP.
                            WebAdmin_AddressBook.DeleteContactInLDAP(objFolder, obj, objDeleteContact);
                        }
                        else
                        {
                            // Distribution list: its members' MemberOf is updated, then the list
                            // is removed from LDAP.
                            WebMail_DistList.UpdateContactMemberOf(objDeleteDist, objFolder);
                            // Also remove the distribution list from LDAP.
                            WebAdmin_AddressBook.DeleteDistributionListInLDAP(objFolder, obj, objDeleteDist);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }

            // A single rebind after the loop, and only when at least one delete worked.
            if (addContactVars)
            {
                RadGrid3.Rebind();
            }
        }
        catch (Exception x)
        {
            RadAjaxManager1.ResponseScripts.Add(
                String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(x.Message)));
        }
    }
    #endregion
    /// <summary>
    /// Parses a pipe-separated command. values[0] is the command; values[1] is the parent node
    /// value for New* or the target for Delete*; values[2] is the parent's tree level for New*. It
    /// returns true only when both the store change and the tree change succeeded. strNewFolder
    /// then holds the new path or the deleted value, and an unknown command returns false.
    /// </summary>
    private bool PerformFolderOperation(string arg, RadTreeView tv,
        TorlaNorDomainXML objDomain, out string strNewFolder)
    {
        strNewFolder = null;

        if (String.IsNullOrEmpty(arg))
        {
            return false;
        }

        // Text without a pipe cannot carry a target, so it is rejected before Split.
        if (arg.IndexOf("|", StringComparison.Ordinal) <= -1)
        {
            return false;
        }

        // Example: "NewFolder|work|1" gives values ["NewFolder", "work", "1"], so AddFolder runs
        // with parent "work" at level 1.
        string[] values = arg.Split('|');

        switch (values[0])
        {
            // The folder is created first. The tree node is added only on success, under the
            // parent whose Value1 matches values[1].
            case "NewFolder":
                if (AddFolder(obj, values[1], values[2], out strNewFolder))
                {
                    return AddTreeNode(tv, values[1], strNewFolder, tvContextMenu2.ID);
                }
                break;
            // On success, strNewFolder returns the deleted path so the AJAX handler can remove the
            // node on the client as well.
            case "DeleteFolder":
                if (DeleteFolder(obj, values[1]))
                {
                    strNewFolder = values[1];
                    return DeleteTreeNode(tv, values[1], "Value1");
                }
                break;
            case "DeleteGroup":
                if (DeleteGroup(obj, values[1]))
                {
                    strNewFolder = values[1];
                    return DeleteTreeNode(tv, values[1], "Value2");
                }
                break;
            case "NewGroup":
                if (AddGroup(obj, values[1], values[2], out strNewFolder))
                {
                    return AddTreeNodeGroup(tv, values[1], strNewFolder, tvContextMenu2.ID);
                }
                break;
        }
        return false;
    }

    #region Add Folder/Group
    /// <summary>
    /// Creates a uniquely named folder "New Folder" under the parent, then calls the LDAP helper
    /// when creation worked. It returns whether the store created the folder. strNewFolder always
    /// returns the chosen path.
    /// </summary>
    private bool AddFolder(TorlaNorDomainXML obj, string strParentName, string strParentLevel, out string strNewFolder)
    {
        strNewFolder = "New Folder";

        ITorlaNorFolder objFolder;

        // Level 0 is the root node, so the folder is top-level. Any deeper parent prefixes its
        // path with a slash.
        int intParentLevel = Convert.ToInt32(strParentLevel);
        if (intParentLevel > 0)
        {
            strNewFolder = strParentName + "/" + strNewFolder;
        }

        objFolder = obj.GetFolder<TorlaNorContactBase>(strNewFolder);

        // When the base name is taken, numbered names are tried from 2 upwards until one is free.
        // For example, with parent "work" at level 1 and "work/New Folder" taken, the next try is
        // "work/New Folder (2)".
        if (objFolder != null)
        {
            for (int index = 2; index < 100000; index++)
            {
                strNewFolder = string.Format("New Folder ({0})", index);
                if (intParentLevel > 0)
                {
                    strNewFolder = strParentName + "/" + strNewFolder;
                }

                objFolder = obj.GetFolder<TorlaNorContactBase>(strNewFolder);
                if (objFolder == null)
                {
                    break;
                }
            }
        }

        // The folder is created under the chosen path. The LDAP helper runs only when a folder
        // object came back.
        ITorlaNorFolder objFolderNew = obj.AddFolder<TorlaNorContactBase>(strNewFolder);
        if (objFolderNew != null)
        {
            WebAdmin_AddressBook.AddFolderToLDAP(objFolderNew, obj);
        }

        if (objFolderNew == null)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Builds a folder tree node. Its text is the last path segment from GetFolderName, and its
    /// value is the lowercased full path, copied into Value1 for FindNodeByAttribute lookups.
    /// Returns false when the parent node cannot be found, even though the store already holds the
    /// folder.
    /// </summary>
    private static bool AddTreeNode(RadTreeView tv, string parentNodeValue, string newNodeValue, string contextMenuID)
    {
        string folderName = WebMail_Utility.GetFolderName(newNodeValue);

        RadTreeNode node = new RadTreeNode(folderName);
        node.SkinID = AddressBookSkinID;
        node.NavigateUrl = "javascript:;";
        node.Value = newNodeValue.ToLower();
        node.Attributes.Add("Name", folderName);
        node.ContextMenuID = contextMenuID;
        node.Category = WebMail_Common_Contact.DomainFolder;
        node.Attributes.Add("Value1", node.Value);

        // An empty parent value adds the node at the top of the tree.
        if (String.IsNullOrEmpty(parentNodeValue))
        {
            tv.Nodes.Add(node);
            return true;
        }
        // The parent is found by Value1, the attribute every folder node and the root carry.
        RadTreeNode nodeParent = tv.FindNodeByAttribute("Value1", parentNodeValue);
        if (nodeParent != null)
        {
            nodeParent.Nodes.Add(node);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Registers a startup script that, on client load, calls StartEditNode(attr, nodeValue) once.
    /// Both arguments are JavaScript-string-encoded before they are placed in the script.
    /// </summary>
    private void StartNodeInEditMode(System.Web.UI.Page page, System.Type type, string nodeValue, string attr)
    {
        string script = "Sys.Application.add_load(EditNode); function EditNode(){ " +
            "StartEditNode('" + HttpUtility.JavaScriptStringEncode(attr) + "', '" +
            HttpUtility.JavaScriptStringEncode(nodeValue) + "');";

        // The handler removes itself after running, so later partial-page loads do not put the
        // node into edit mode again.
        script += "Sys.Application.remove_load(EditNode);};";

        // The fixed key "nodeEdit" means only one such script is registered per request.
        ScriptManager.RegisterStartupScript(page, type, "nodeEdit", script, true);
    }

    /// <summary>
    /// Creates a uniquely named group under the parent, saves the domain, then calls the LDAP
    /// helper. Level 1 is the global node, so only parents deeper than 1 nest the group, and others
    /// go to the top level. The name is checked as a full path, but the group is created with just
    /// its leaf name, and the parent is passed separately.
    /// </summary>
    private bool AddGroup(TorlaNorDomainXML obj, string strParentName, string strParentLevel, out string strNewFolder)
    {
        strNewFolder = "New Folder";
        TorlaNorGroupHierarchy mGroup;
        string strTranslateNewFolder = "New Folder";

        int intParentLevel = Convert.ToInt32(strParentLevel);
        bool retVal = false;

        // Example: parent "sales" at level 2 checks "sales/New Folder". At level 1 (the global
        // node) the check is just "New Folder".
        if (intParentLevel > 1)
        {
            strNewFolder = strParentName + "/" + strNewFolder;
        }

        mGroup = obj.GetGroupHierarchy(strNewFolder);

        if (mGroup != null)
        {
            for (int index = 2; index < 100000; index++)
            {
                strNewFolder = string.Format("New Folder ({0})", index);

                // The leaf name is kept apart from the full path, because the new group object is
                // constructed with the leaf only. For example, "New Folder (2)" is added under
                // "sales" while strNewFolder is "sales/New Folder (2)".
                strTranslateNewFolder = strNewFolder;
                if (intParentLevel > 1)
                {
                    strNewFolder = strParentName + "/" + strNewFolder;
                }

                mGroup = obj.GetGroupHierarchy(strNewFolder);
                if (mGroup == null)
                {
                    break;
                }
            }
        }

        try
        {
            // Top-level groups are added without a parent name. Nested ones pass the parent path.
            TorlaNorGroupHierarchy objGroup = new TorlaNorGroupHierarchy(strTranslateNewFolder);
            if (intParentLevel < 2)
            {
                retVal = obj.AddGroupHierarchy(objGroup);
            }
            else
            {
                retVal = obj.AddGroupHierarchy(objGroup, strParentName);
            }

            if (!retVal)
            {
                return false;
            }

            bool isSaved = obj.Save();
            if (!isSaved)
            {
                throw new Exception(Resources.Translation.ExceptionSaveUnable);
            }

            WebAdmin_AddressBook.AddGroupToLDAP(objGroup, obj);

            return isSaved;
        }
        catch (Exception x)
        {
            // When the group was added but a later step threw, it is removed again by its full
            // path before the exception is rethrown.
            if (retVal && (obj != null))
            {
                obj.DeleteGroupHierarchy(strNewFolder);
            }
            throw x;
        }
    }

    /// <summary>
    /// Group version of AddTreeNode. It uses the group skin and category and stores the lowercased
    /// path in Value2. A parent with a matching Value2 must exist, such as the global node, whose
    /// Value2 LoadNodes sets; otherwise it returns false.
    /// </summary>
    private static bool AddTreeNodeGroup(RadTreeView tv, string parentNodeValue, string newNodeValue, string contextMenuID)
    {
        string folderName = WebMail_Utility.GetFolderName(newNodeValue);

        RadTreeNode node = new RadTreeNode(folderName);
        node.SkinID = GlobalAddressBookSkinID;
        node.NavigateUrl = "javascript:;";
        node.Value = newNodeValue.ToLower();
        node.Attributes.Add("Name", folderName);
        node.ContextMenuID = contextMenuID;
        node.Category = WebMail_Common_Contact.Group;
        node.Attributes.Add("Value2", node.Value);

        // Unlike AddTreeNode, there is no top-level case, so every group node needs a parent found
        // by Value2.
        RadTreeNode nodeParent = tv.FindNodeByAttribute("Value2", parentNodeValue);
        if (nodeParent != null)
        {
            nodeParent.Nodes.Add(node);
            return true;
        }
        return false;
    }    
    #endregion
    #region RenameFolder/RenameGroup

    /// <summary>
    /// Renames a folder by keeping its parent path and replacing the last segment. An unchanged
    /// path (ignoring case) counts as success without any store call. Any exception, or a false
    /// result from the store, returns false with strEditedFolder left empty.
    /// </summary>
    private bool RenameFolder(TorlaNorDomainXML obj, string oldFolderPath, string newFolderName, out string strEditedFolder)
    {
        strEditedFolder = "";
        if ((obj == null) || String.IsNullOrEmpty(oldFolderPath) ||
            String.IsNullOrEmpty(newFolderName))
        {
            return false;
        }
        try
        {
            // Example: "work/old" renamed to "new" becomes "work/new". A path with no slash, such
            // as "old", becomes just "new".
            string newFolderPath = newFolderName;
            int indexSlash = oldFolderPath.LastIndexOf('/');
            if (indexSlash >= 0)
            {
                newFolderPath = oldFolderPath.Substring(0, indexSlash + 1) + newFolderName;
            }

            // A case-only change, such as "Work" to "work", returns the old path and skips the
            // store.
            if (oldFolderPath.Equals(newFolderPath, StringComparison.OrdinalIgnoreCase))
            {
                strEditedFolder = oldFolderPath;
                return true;
            }

            if (obj.RenameFolder<TorlaNorContactBase>(oldFolderPath, newFolderPath))
            {
                strEditedFolder = newFolderPath;
                return true;
            }
        }
        catch (Exception)
        {

        }
        return false;
    }

    /// <summary>
    /// Renames a group by setting GroupHierarchyName on the group object and saving the domain. If
    /// the save fails after the name was set, the old name is put back. A group that is not found
    /// throws inside the try, and the method returns false with nothing changed.
    /// </summary>
    private bool RenameGroup(TorlaNorDomainXML obj, string oldFolderPath, string newFolderName, out string strEditedFolder)
    {
        strEditedFolder = "";
        bool isDirty = false;
        objGroup = null;

        if ((obj == null) || String.IsNullOrEmpty(oldFolderPath) ||
            String.IsNullOrEmpty(newFolderName))
        {
            return false;
        }

        try
        {
            string newFolderPath = newFolderName;
            int indexSlash = oldFolderPath.LastIndexOf('/');
            if (indexSlash >= 0)
            {
                newFolderPath = oldFolderPath.Substring(0, indexSlash + 1) + newFolderName;
            }

            if (oldFolderPath.Equals(newFolderPath, StringComparison.OrdinalIgnoreCase))
            {
                strEditedFolder = oldFolderPath;
                return true;
            }

            // A null group makes the next line throw. isDirty is still false then, so the catch
            // restores nothing.
            objGroup = obj.GetGroupHierarchy(oldFolderPath);
            objGroup.GroupHierarchyName = newFolderPath;
            strEditedFolder = newFolderPath;
            isDirty = true;

            bool isSaved = obj.Save();
            if (!isSaved)
            {
                throw new Exception(Resources.Translation.ExceptionSaveUnable);
            }

            return isSaved;
        }
        catch 
        {
            // Restores the in-memory name only when it had already been changed, so the group
            // object matches the stored domain again.
            if (isDirty && objGroup != null)
            {
                objGroup.GroupHierarchyName = oldFolderPath;
                strEditedFolder = oldFolderPath;
            }
        }
        return false;
    }
    #endregion
    #region Renove Folder
    /// <summary>
    /// Deletes a contact folder from the store and runs the LDAP removal only when the delete
    /// worked. It returns the store's result, and an empty path returns false.
    /// </summary>
    private bool DeleteFolder(TorlaNorDomainXML obj, string folderPath)
    {
        if (String.IsNullOrEmpty(folderPath))
        {
            return false;
        }

        bool isDeleted = obj.DeleteFolder<TorlaNorContactBase>(folderPath);
        if (isDeleted)
        {
            WebAdmin_AddressBook.DeleteDomainInLDAP(folderPath, obj);
        }

        return isDeleted;
    }
    /// <summary>
    /// Deletes a group hierarchy, saves the domain, and runs the LDAP removal only after a
    /// successful save. The save result is returned.
    /// </summary>
    private bool DeleteGroup(TorlaNorDomainXML obj, string folderPath)
    {
        if (String.IsNullOrEmpty(folderPath))
        {
            return false;
        }

        bool isDeleted = obj.DeleteGroupHierarchy(folderPath);
        if (!isDeleted)
        {
            return false;
        }

        // The LDAP step is skipped when the save fails, while the group stays removed from the
        // in-memory domain.
        bool isSaved = obj.Save();
        if (isSaved)
        {
            WebAdmin_AddressBook.DeleteDomainInLDAP(folderPath, obj);
        }

        return isSaved;
    }
    #endregion

    /// <summary>
    /// Removes a tree node found by attribute (Value1 for folders, Value2 for groups). A node that
    /// is not selected is simply removed. A selected one first hands the selection to a neighbour
    /// or its parent, updates the hidden fields, and shows the matching grid. Returns false only
    /// when no node matches.
    /// </summary>
    private bool DeleteTreeNode(RadTreeView tv, string nodeValue, string attr)
    {
        RadTreeNode node = tv.FindNodeByAttribute(attr, nodeValue);
        if (node != null)
        {
            // The node counts as selected only when both the value and the category match the
            // hidden fields.
            if (txtnodeval.Value == node.Value && txtnodecat.Value == node.Category)
            {
                RadTreeNode nodePrev = node.Prev;
                RadTreeNode nodeParent = node.ParentNode;

                if (nodeParent != null)
                {
                    // The node is the only child: the parent takes the selection. For example,
                    // deleting the single folder under the root selects the root.
                    if (nodeParent.Nodes.Count < 2)
                    {
                        nodeParent.Selected = true;
                        txtnodeval.Value = nodeParent.Value;
                        txtnodecat.Value = nodeParent.Category;
                        node.Remove();
                        // Any category other than a domain folder (a group, the global node or the
                        // root) shows the users grid.
                        if (txtnodecat.Value != WebMail_Common_Contact.DomainFolder)
                        {
                            RadGrid4.Visible = false;
                            RadGrid2.Visible = false;
                            RadGrid3.Visible = false;
                            RadGrid1.Visible = true;
                            RadGrid1.Rebind();
                        }
                        else
                        {
                            RadGrid1.Visible = false;
                            RadGrid2.Visible = false;
                            RadGrid3.Visible = true;

                            try
                            {
                                // InitFolder reads the new txtnodeval. If it fails, the error is
                                // ignored and grid 3 keeps its old data.
                                if (InitFolder())
                                {
                                    RadGrid3.Rebind();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // The first child has no previous sibling, so the next sibling takes the
                        // selection.
                        nodePrev = nodePrev ?? node.Next;
                        if (nodePrev != null)
                        {
                            nodePrev.Selected = true;
                            txtnodeval.Value = nodePrev.Value;
                            txtnodecat.Value = nodePrev.Category;
                            node.Remove();
                            if (txtnodecat.Value != WebMail_Common_Contact.DomainFolder)
                            {
                                RadGrid4.Visible = false;
                                RadGrid2.Visible = false;
                                RadGrid3.Visible = false;
                                RadGrid1.Visible = true;
                                RadGrid1.Rebind();
                            }
                            else
                            {
                                RadGrid1.Visible = false;
                                RadGrid2.Visible = false;
                                RadGrid3.Visible = true;

                                try
                                {
                                    if (InitFolder())
                                    {
                                        RadGrid3.Rebind();
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (nodePrev != null)
                    {
                        nodePrev.Selected = true;
                        txtnodeval.Value = nodePrev.Value;
                        txtnodecat.Value = nodePrev.Category;
                        node.Remove();
                        if (txtnodecat.Value != WebMail_Common_Contact.DomainFolder)
                        {
                            RadGrid4.Visible = false;
                            RadGrid2.Visible = false;
                            RadGrid3.Visible = false;
                            RadGrid1.Visible = true;
                            RadGrid1.Rebind();
                        }
                        else
                        {
                            RadGrid1.Visible = false;
                            RadGrid2.Visible = false;
                            RadGrid3.Visible = true;

                            try
                            {
                                if (InitFolder())
                                {
                                    RadGrid3.Rebind();
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                node.Remove();
            }
            return true;
        }

        return false;
    }


    #region Load Folders
    /// <summary>
    /// Rebuilds the whole tree: a root node with the global node as its first child, groups under
    /// the global node, and non-permanent contact folders under the root after it. On postbacks the
    /// folder selection and expansion are restored from the hidden fields. Loading errors are
    /// swallowed, so at least the root and global nodes appear.
    /// </summary>
    private void LoadNodes(RadTreeView tv)
    {
        tv.Nodes.Clear();

        RadTreeNode rootNode = new RadTreeNode("Address Book");
        rootNode.Text = Resources.Translation.AddressBookPgLblSvrNewAddressBook;
        rootNode.Value = WebMail_Common_Contact.DomainAddressBook;
        rootNode.ContextMenuID = tvContextMenu1.ID;
        rootNode.Category = WebMail_Common_Contact.DomainAddressBook;
        rootNode.Attributes.Add("Value1", rootNode.Value);

        RadTreeNode globalNode = new RadTreeNode("Global Address Book");
        globalNode.Text = Resources.Translation.GeneralLblGlobalAddressBook;
        globalNode.SkinID = GlobalAddressBookSkinID;
        globalNode.NavigateUrl = "javascript:;";
        globalNode.Value = WebMail_Common_Contact.GlobalAddressBook;
        globalNode.ContextMenuID = tvContextMenu3.ID;
        globalNode.Category = WebMail_Common_Contact.GlobalAddressBook;
        globalNode.Attributes.Add("Value2", globalNode.Value);

        // The global node is preselected only on first load. Later rebuilds keep the selection
        // restored by the folder loaders instead.
        if (!IsPostBack)
        {
            globalNode.Selected = true;
        }
        rootNode.Expanded = true;

        tv.Nodes.Add(rootNode);

        // The global node is added before the folders, so it stays the root's first child.
        rootNode.Nodes.Add(globalNode);

        // InitDomain loads obj, which both loaders need. A failure leaves a tree with just the
        // root and global nodes.
        try
        {
            InitDomain();
            LoadGroups(globalNode);
            LoadDomainLevelAddressBooks(rootNode);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Adds top-level groups under the given node. The node text is GroupHierarchyName, the Name
    /// attribute is ActualGroupHierarchyName, and the value and Value2 are the lowercased name.
    /// Children at this level are sorted by name in ascending order; deeper levels keep the order
    /// of Children.
    /// </summary>
    private void LoadGroups(RadTreeNode parentNode)
    {
        List<TorlaNorGroupHierarchy> objGroupHierarchy = obj.GetTopLevelGroupHierarchy();
        if (objGroupHierarchy == null)
        {
            return;
        }

        for (int index = 0; index < objGroupHierarchy.Count; index++)
        {
            RadTreeNode node = new RadTreeNode(objGroupHierarchy[index].GroupHierarchyName);

            node.SkinID = GlobalAddressBookSkinID;
            node.NavigateUrl = "javascript:;";
            node.Value = objGroupHierarchy[index].GroupHierarchyName.ToLower();
            // The displayed text and the Name attribute come from different properties on
            // top-level groups, while sub-groups use ActualGroupHierarchyName for both.
            node.Attributes.Add("Name", objGroupHierarchy[index].ActualGroupHierarchyName);
            node.ContextMenuID = tvContextMenu2.ID;
            node.Category = WebMail_Common_Contact.Group;
            node.Attributes.Add("Value2", node.Value);

            parentNode.Nodes.Add(node);

            // A group with no children gets no sub-nodes, and the recursion starts from the sorted
            // child list.
            if ((objGroupHierarchy[index].Children.Count > 0))
            {
                LoadSubGroups(node, objGroupHierarchy[index].GetChildren(TorlaNorGroupHierarchy.SortBy.GroupHierarchyName, SortingDirection.Ascending));
            }
        }
    }

    /// <summary>
    /// Recursively adds sub-groups in the order of Children, with the same value and Value2 scheme
    /// as top-level groups.
    /// </summary>
    private void LoadSubGroups(RadTreeNode parentNode, List<TorlaNorGroupHierarchy> ls)
    {
        for (int index = 0; index < ls.Count; index++)
        {
            RadTreeNode node = new RadTreeNode(ls[index].ActualGroupHierarchyName);
            node.SkinID = GlobalAddressBookSkinID;
            node.NavigateUrl = "javascript:;";
            node.Value = ls[index].GroupHierarchyName.ToLower();
            node.Attributes.Add("Name", ls[index].ActualGroupHierarchyName);
            node.ContextMenuID = tvContextMenu2.ID;
            node.Category = WebMail_Common_Contact.Group;
            node.Attributes.Add("Value2", node.Value);

            parentNode.Nodes.Add(node);

            if ((ls[index].Children.Count > 0))
            {
                LoadSubGroups(node, ls[index].Children);
            }
        }
    }

    /// <summary>
    /// Adds the domain's contact folders under the root, skipping permanent folders together with
    /// their subfolders. Each node's value is the lowercased folder name. The expanded and selected
    /// state is restored from txtnodeval and txtnodelevel. Errors end the loading silently, leaving
    /// the nodes added so far.
    /// </summary>
    private void LoadDomainLevelAddressBooks(RadTreeNode parentNode)
    {
        try
        {
            List<ITorlaNorFolder> objGroupHierarchy = obj.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
            if (objGroupHierarchy == null)
            {
                return;
            }

            for (int index = 0; index < objGroupHierarchy.Count; index++)
            {
                // Permanent folders never appear in the tree, and neither do the subfolders under
                // them.
                if (!objGroupHierarchy[index].IsPermanent)
                {
                    RadTreeNode node = new RadTreeNode(objGroupHierarchy[index].Name);
                    node.SkinID = AddressBookSkinID;
                    node.NavigateUrl = "javascript:;";
                    node.Value = objGroupHierarchy[index].Name.ToLower();
                    node.Attributes.Add("Name", objGroupHierarchy[index].Name);
                    node.ContextMenuID = tvContextMenu2.ID;
                    node.Category = WebMail_Common_Contact.DomainFolder;
                    node.Attributes.Add("Value1", node.Value);

                    parentNode.Nodes.Add(node);

                    // A txtnodelevel that is missing or not numeric leaves the level at 0, so no
                    // node expands.
                    int currentLevel = 0;
                    try
                    {
                        currentLevel = Convert.ToInt32(txtnodelevel.Value);
                    }
                    catch (Exception)
                    {
                    }

                    // Example: txtnodeval "work/clients" and txtnodelevel 2. Node "work" (level 1)
                    // is a prefix, differs, and 2 > 1, so it expands. Node "work/clients" matches
                    // exactly and is selected.
                    if (!String.IsNullOrEmpty(txtnodeval.Value))
                    {
                        // The node expands only when it is a proper prefix of the selected path
                        // and the saved level is deeper than its own level. An exact match falls
                        // through to selection.
                        if (txtnodeval.Value.IndexOf(node.Value) == 0 &&
                            txtnodeval.Value != node.Value && 
                            currentLevel > node.Level)
                        {
                            node.Expanded = true;
                        }
                        else
                        {
                            if (txtnodeval.Value == node.Value)
                            {
                                node.Selected = true;
                            }
                        }
                    }

                    if ((objGroupHierarchy[index].Subfolders.Count > 0))
                    {
                        LoadSubDomainLevelAddressBooks(node, objGroupHierarchy[index].Subfolders);
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Recursive subfolder loader. Its text is the last path segment, its value and Value1 are the
    /// lowercased full path, and it restores expansion and selection the same way as the top-level
    /// loader. There is no permanency check at this level.
    /// </summary>
    private void LoadSubDomainLevelAddressBooks(RadTreeNode parentNode, ReadOnlyCollection<ITorlaNorFolder> ls)
    {
        for (int index = 0; index < ls.Count; index++)
        {
            // Folder names here are full paths, so only the last segment is shown as the node text
            // and the Name attribute.
            string folderName = WebMail_Utility.GetFolderName(ls[index].Name);

            RadTreeNode node = new RadTreeNode(folderName);
            node.SkinID = AddressBookSkinID;
            node.NavigateUrl = "javascript:;";
            node.Value = ls[index].Name.ToLower();
            node.Attributes.Add("Name", folderName);
            node.ContextMenuID = tvContextMenu2.ID;
            node.Category = WebMail_Common_Contact.DomainFolder;
            node.Attributes.Add("Value1", node.Value);

            parentNode.Nodes.Add(node);


            int currentLevel = 0;
            try
            {
                currentLevel = Convert.ToInt32(txtnodelevel.Value);
            }
            catch (Exception)
            {
            }

            if (!String.IsNullOrEmpty(txtnodeval.Value))
            {
                if (txtnodeval.Value.IndexOf(node.Value) == 0 &&
                    txtnodeval.Value != node.Value &&
                    currentLevel > node.Level)
                {
                    node.Expanded = true;
                }
                else
                {
                    if (txtnodeval.Value == node.Value)
                    {
                        node.Selected = true;
                    }
                }
            }

            if ((ls[index].Subfolders.Count > 0))
            {
                LoadSubDomainLevelAddressBooks(node, ls[index].Subfolders);
            }
        }
    }
    #endregion
    #endregion

    #region Generate Contact ToolBar
    /// <summary>
    /// Toolbar for the global address book: a View dropdown (users and aliases, users, aliases) and
    /// Refresh. It has no Delete, because members can be removed only from groups. The items are
    /// cleared first so the toolbar is replaced, not added to.
    /// </summary>
    private void GenerateToolBar1()
    {
        stoolmain.Items.Clear();

        RadToolBarDropDown viewDropDown = new RadToolBarDropDown(Resources.Translation.GeneralLblSvrView);
        RadToolBarButton viewUsersAndAliasesButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrUserAlias);
        viewUsersAndAliasesButton.Value = "ViewBoth";

        RadToolBarButton viewUsersButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrUsers);
        viewUsersButton.Value = "ViewUsers";

        RadToolBarButton viewAliasesButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrAlias);
        viewAliasesButton.Value = "ViewAliases";

        viewDropDown.Buttons.Add(viewUsersAndAliasesButton);
        viewDropDown.Buttons.Add(viewUsersButton);
        viewDropDown.Buttons.Add(viewAliasesButton);

        RadToolBarButton refreshButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrRefresh);
        refreshButton.SkinID = "Refresh";
        refreshButton.Value = "Refresh1";
        
        stoolmain.Items.Add(viewDropDown);
        stoolmain.Items.Add(refreshButton);
    }

    /// <summary>
    /// Toolbar for a group: the same View dropdown and Refresh as the global toolbar, plus Delete.
    /// </summary>
    private void GenerateToolBar2()
    {
        stoolmain.Items.Clear();

        RadToolBarDropDown viewDropDown = new RadToolBarDropDown(Resources.Translation.GeneralLblSvrView);
        RadToolBarButton viewUsersAndAliasesButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrUserAlias);
        viewUsersAndAliasesButton.Value = "ViewBoth";

        RadToolBarButton viewUsersButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrUsers);
        viewUsersButton.Value = "ViewUsers";

        RadToolBarButton viewAliasesButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrAlias);
        viewAliasesButton.Value = "ViewAliases";

        viewDropDown.Buttons.Add(viewUsersAndAliasesButton);
        viewDropDown.Buttons.Add(viewUsersButton);
        viewDropDown.Buttons.Add(viewAliasesButton);

        RadToolBarButton deleteButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrDelete);
        deleteButton.SkinID = "Delete";
        // This value is the same text as the AJAX command handled by DeleteUsersAliases.
        deleteButton.Value = "DeleteUsersAliases";

        RadToolBarButton refreshButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrRefresh);
        refreshButton.SkinID = "Refresh";
        refreshButton.Value = "Refresh1";
        
        stoolmain.Items.Add(viewDropDown);
        stoolmain.Items.Add(deleteButton);
        stoolmain.Items.Add(refreshButton);
    }

    /// <summary>
    /// Toolbar for a domain folder, built in this order: New (contact, distribution list), Edit,
    /// Delete, Refresh, a separator, Import (vCard, CSV), a separator, and Export (contacts CSV,
    /// distribution lists CSV).
    /// </summary>
    private void GenerateToolBar3()
    {
        stoolmain.Items.Clear();

        RadToolBarDropDown newParentButton = new RadToolBarDropDown(Resources.Translation.GeneralLblSvNew);

        RadToolBarButton newContactButton = new RadToolBarButton(Resources.Translation.GeneralLblSvContact);
        newContactButton.Value = "NewContact";

        RadToolBarButton newDistListButton = new RadToolBarButton(Resources.Translation.GeneralLblSvDistributionList);
        newDistListButton.Value = "NewDistList";

        newParentButton.Buttons.Add(newContactButton);
        newParentButton.Buttons.Add(newDistListButton);

        RadToolBarButton editButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrEdit);
        editButton.SkinID = "Edit";
        editButton.Value = "EditContact";
        editButton.ToolTip = Resources.Translation.ContactPgLblSvrEditContact;

        RadToolBarButton deleteButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrDelete);
        deleteButton.SkinID = "Delete";
        deleteButton.Value = "DeleteContact";
        deleteButton.ToolTip = Resources.Translation.ContactPgLblDeleteContact;
        
        RadToolBarButton refreshButton = new RadToolBarButton(Resources.Translation.GeneralLblSvrRefresh);
        refreshButton.SkinID = "Refresh";
        // Refresh2 here, against Refresh1 on the user and alias toolbars, keeps the two refresh
        // targets apart.
        refreshButton.Value = "Refresh2";
        refreshButton.ToolTip = Resources.Translation.ContactPgLblRefreshContact;

        RadToolBarButton toolBarSeperator = new RadToolBarButton();
        toolBarSeperator.IsSeparator = true;

        RadToolBarDropDown newImportButton = new RadToolBarDropDown(Resources.Translation.GeneralLblSvrImport);

        RadToolBarButton newImportVcardButton = new RadToolBarButton(Resources.Translation.ImportPgImportVCARDFile);
        newImportVcardButton.Value = "ImportVCARD";
        newImportVcardButton.ToolTip = Resources.Translation.ImportPgTlpImportVCARDFile;

        RadToolBarButton newImportCsvButton = new RadToolBarButton(Resources.Translation.ImportPgImportFromCSVFile);
        newImportCsvButton.Value = "ImportCSV";
        newImportCsvButton.ToolTip = Resources.Translation.ImportPgImportNote1;
       
        RadToolBarDropDown newExportButton = new RadToolBarDropDown(Resources.Translation.GeneralLblSvExport);

        RadToolBarButton newExportCSVButton = new RadToolBarButton(Resources.Translation.ImportPgExportContactFromCSV);
        newExportCSVButton.Value = "ExpContactCsv";
        newExportCSVButton.ToolTip = Resources.Translation.ImportExportContactInformationCSV;

        RadToolBarButton newExportDIstCSVButton = new RadToolBarButton(Resources.Translation.ImportExportDistributionCSV);
        newExportDIstCSVButton.Value = "ExpDistCsv";
        newExportDIstCSVButton.ToolTip = Resources.Translation.ImportPgExportDistributionInformationCSV;

        RadToolBarButton toolBarSeperator1 = new RadToolBarButton();
        toolBarSeperator1.IsSeparator = true;

        newExportButton.Buttons.Add(newExportCSVButton);
        newExportButton.Buttons.Add(newExportDIstCSVButton);

        newImportButton.Buttons.Add(newImportVcardButton);
        newImportButton.Buttons.Add(newImportCsvButton);

        stoolmain.Items.Add(newParentButton);
        stoolmain.Items.Add(editButton);
        stoolmain.Items.Add(deleteButton);
        stoolmain.Items.Add(refreshButton);
        stoolmain.Items.Add(toolBarSeperator);
        stoolmain.Items.Add(newImportButton);
        stoolmain.Items.Add(toolBarSeperator1);
        stoolmain.Items.Add(newExportButton);
    }
    #endregion
    #region RadGrid Image Methods
    /// <summary>
    /// Header icon path inside the current theme's Images folder.
    /// </summary>
    protected string GetHeaderPic()
    {
        return "../App_Themes/" + Page.Theme + "/Images/normal-user.gif";
    }

    /// <summary>
    /// Picks the access-level icon. The data item's text is parsed as an AccessLevel name or
    /// number; system and domain admins get their own icons, and every other level gets the
    /// normal-user icon. A parse failure or a null item also gives the normal icon.
    /// </summary>
    protected string GetPic1(object dataItem)
    {
        try
        {
            TorlaNorUser.AccessLevel userAccessEnum = (TorlaNorUser.AccessLevel)System.Enum.Parse(typeof(TorlaNorUser.AccessLevel), dataItem.ToString());
            switch (userAccessEnum)
            {
                case TorlaNorUser.AccessLevel.SystemAdmin:
                    return "../App_Themes/" + Page.Theme + "/Images/system-administrator.gif";
                case TorlaNorUser.AccessLevel.DomainAdmin:
                    return "../App_Themes/" + Page.Theme + "/Images/domain-administrator.gif";
                default:
                    return "../App_Themes/" + Page.Theme + "/Images/normal-user.gif";
            }
        }
        catch (Exception)
        {
        }
        return "../App_Themes/" + Page.Theme + "/Images/normal-user.gif";
    }

    /// <summary>
    /// Turns an access level into display text. Enum.GetName gives null for a value outside the
    /// enum, and that null is passed on to WebAdmin_Utility.GetAccessName. An item of the wrong
    /// type makes GetName throw, and the NormalUser text is used instead.
    /// </summary>
    protected string GetAccessName(object dataItem)
    {
        try
        {
            string strAccess = null;
            // GetName takes the boxed value as it is, so the item must be an AccessLevel or its
            // underlying integer type.
            strAccess = System.Enum.GetName(typeof(TorlaNorUser.AccessLevel), dataItem);

            return WebAdmin_Utility.GetAccessName(strAccess);
        }
        catch (Exception)
        {
            return WebAdmin_Utility.GetAccessName(
                TorlaNorUser.AccessLevel.NormalUser.ToString());
        }
    }

    /// <summary>
    /// Maps a boolean shown as text to the Yes or No icon in the theme's WebAdmin images. Text that
    /// does not parse gives a blank image path that has no theme prefix.
    /// </summary>
    protected string GetPic2(object dataItem)
    {
        try
        {
            bool active = Convert.ToBoolean(dataItem.ToString());

            if (active)
            {
                return "../App_Themes/" + Page.Theme + "/Images/WebAdmin/Yes.gif";
            }

            return "../App_Themes/" + Page.Theme + "/Images/WebAdmin/No.gif";
        }
        catch (Exception)
        {
            // Unlike the other icons, this fallback path is relative to the page and not to the
            // theme.
            return "Images/blank.gif";
        }
    }

    /// <summary>
    /// Returns a short member preview for an alias: at most the first 3 members joined with ", ",
    /// cut to 50 characters with "..." appended. It returns null when there is no domain, the alias
    /// is unknown, or anything throws.
    /// </summary>
    protected string GetMembers(object dataItem)
    {
        StringBuilder result = new StringBuilder();
        int maxLength = 50;

        try
        {
            if (ViewState["domain"] == null)
            {
                return null;
            }

            TorlaNorAlias objAlias = WebAdmin_Alias.GetAlias(ViewState["domain"].ToString(), dataItem.ToString());
            if (objAlias == null)
            {
                return null;
            }

            // Example: members a@x, b@x, c@x, d@x give "a@x, b@x, c@x, " before trimming. Only
            // three are taken even though there are four.
            if (objAlias.GetMembers().Count > 3)
            {
                for (int index = 0; index < 3; index++)
                {
                    result.Append(objAlias.GetMembers()[index] + ", ");
                }
            }
            else
            {
                for (int index = 0; index < objAlias.GetMembers().Count; index++)
                {
                    result.Append(objAlias.GetMembers()[index] + ", ");
                }
            }

            // Drops the trailing ", ". An alias with no members leaves the builder empty, so
            // Remove throws and the catch returns null.
            result.Remove(result.Length - 2, 2);

            // Example: a 60-character preview keeps its first 50 characters and gets "...", giving
            // 53 in all.
            if (result.Length > maxLength)
            {
                return result.ToString().Substring(0, maxLength) + "...";
            }
            return result.ToString();
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// For the contacts grid: when IsContact is false the row is a distribution list, and full img
    /// markup is returned. Contacts get null, so no icon appears. Unparseable input also gives
    /// null.
    /// </summary>
    protected string GetPic3(object dataItem)
    {
        try
        {
            bool isContact = Convert.ToBoolean(dataItem.ToString());

            if (!isContact)
            {
                return "<img src=\"../App_Themes/" + Page.Theme + "/Images/WebMail/DistributionList.gif\" title=\"Distribution List\" />";
            }

            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// For the combined grid: a row whose IsDomainDistributionList is true gets the
    /// distribution-list image titled "Alias". Users, and input that does not parse, get null.
    /// </summary>
    protected string GetPic4(object dataItem)
    {
        try
        {
            bool isDistributionList = Convert.ToBoolean(dataItem.ToString());

            string strTlp =  null;
            if (isDistributionList)
            {
                strTlp = "Alias";
                return "<img src=\"../App_Themes/" + Page.Theme + "/Images/WebMail/DistributionList.gif\" title=\"" + strTlp + "\" />";
            }
            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }
    #endregion
}
