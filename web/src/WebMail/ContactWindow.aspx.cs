/*
 * Builds a tree of address-book sources inside a combo box and fills a Telerik grid with the
 * contacts of the node the user picks. On the first request, Page_Load adds two root nodes: the
 * user's own domain and the personal contacts node. It then preselects the domain node and copies
 * its text, value and category into the combo item and into txtnodeval and txtnodecat. Deeper tree
 * levels are created only when a node is expanded, through a server-side callback handled by
 * tvcb1_NodeExpand, which branches on the node's category. The grid's NeedDataSource calls
 * LoadData, which reads txtnodeval, txtnodecat and txtnodegpname to choose which list to fetch,
 * then pages it in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Permissions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using static WebAdmin_Config;
using Telerik.Web.UI;

public partial class WebMail_ContactWindow : WebMail_Page
{
    /// <summary>
    /// Skin for personal and domain contact folder nodes.
    /// </summary>
    private const string AddressBookSkinID = "AddressBook";
    /// <summary>
    /// Skin for the Global Address Book node and for group nodes under it.
    /// </summary>
    private const string GlobalAddressBookSkinID = "GlobalAddressBook";
    /// <summary>
    /// Set anew by every InitUser call; null until that succeeds. LoadRootNodes and several
    /// LoadData branches dereference it, so InitUser must run first.
    /// </summary>
    private TorlaNorUser objAccount;
    /// <summary>
    /// Filled while expanding a personal contacts node; used only within that request.
    /// </summary>
    private List<ITorlaNorFolder> objContactAll;
    /// <summary>
    /// Filled while expanding a domain node; a new page instance per request means it starts as
    /// null on each callback.
    /// </summary>
    private List<ITorlaNorFolder> objDomainContactAll;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Grid translation and tree building run only on the first request; postbacks and
        // callbacks skip them.
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
            if (InitUser()) 
            { 
                // The tree sits in the template of the combo box's first item, so it has to be
                // found through FindControl; if it is not found, no nodes are loaded.
                RadTreeView tv1 = cb1.Items[0].FindControl("tvcb1") as RadTreeView;
                if (tv1 != null)
                {
                   
                   // With ServerSideCallBack no child nodes are created now; tvcb1_NodeExpand adds
                   // them when the user expands a node.
                   LoadRootNodes(tv1, TreeNodeExpandMode.ServerSideCallBack);
                    
                    
                   if (tv1.Nodes.Count > 0)
                   {
                       
                       
                       string _Value = objAccount.Domain.DomainName; //Initial Node Value
                       // The domain root node's Value is the domain name, so a recursive search by
                       // that name finds the node LoadRootNodes just added.
                       RadTreeNode _node = tv1.Nodes.FindNodeByValue(_Value, true);
                        if (_node != null)
                        {
                            
                            _node.Selected = true;
                            // The combo item's Text and Value both take the node's Text, while the
                            // node's Value and Category go to the fields LoadData reads. With
                            // category DomainList, the first grid load lists users and aliases of
                            // the user's own domain.
                            cb1.Items[0].Text = _node.Text;
                            cb1.Items[0].Value = _node.Text;
                            txtnodeval.Value = _node.Value;
                            txtnodecat.Value = _node.Category;
                            
                        
                        }
                    }
                }
            }
        }

    }
    
    
    
    
    /// <summary>
    /// Chooses the list from the selected node's category, value and group name, then binds all of
    /// it or one page. Example: category UserList with value equal to the user's own domain calls
    /// GetAllUsersFromDomain. Any category not matched, such as the personal contacts root node,
    /// leaves contacts null and produces an empty grid.
    /// </summary>
    private void LoadData()
    {
        List<WebMail_ContactObjectList> contacts = null;
    
       
         
        string _currentValue = txtnodeval.Value;
        string _currentCategory = txtnodecat.Value;
        // Holds the folder or group name for the DomainFolder and Group categories; the other
        // categories ignore it.
        string _currentGroup = txtnodegpname.Value;
        

        // For personal folders the node value is the folder name, as set by LoadMyContactNodes.
        if (_currentCategory == WebMail_Common_Contact.PersonalContactFolder)

        {
            if (!InitUser()) return;
            if (objAccount != null)
            {
                contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(objAccount, _currentValue, "\"\"");
            }
        }
        else if (_currentCategory == WebMail_Common_Contact.DomainFolder)
        {
            
            if (!InitUser()) return;
            // Domain folders are read only when the node value matches the user's own domain,
            // ignoring case; any other domain gives null and an empty grid.
            TorlaNorDomainXML domain = objAccount.Domain.DomainName.Equals(_currentValue, StringComparison.OrdinalIgnoreCase) ? WebAdmin_DomainXML.GetDomain(_currentValue) : null;
            if (domain != null)
            {
                contacts = WebMail_Common_Contact.GetAllContactsAndDistListFromFolder(domain, _currentGroup, "\"\"");
            }
        }
        else if (!InitUser() || !objAccount.Domain.DomainName.Equals(_currentValue, StringComparison.OrdinalIgnoreCase))
        {
            contacts = null; // users, aliases and groups of the user's own domain only, the one the tree shows
        }
        else if (_currentCategory == WebMail_Common_Contact.DomainList || _currentCategory == WebMail_Common_Contact.GlobalAddressBook)
        {
            contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromDomain(_currentValue);
        }
        else if (_currentCategory == WebMail_Common_Contact.UserList)
        {
            contacts = WebMail_Common_Contact.GetAllUsersFromDomain(_currentValue);
        }
        else if (_currentCategory == WebMail_Common_Contact.AliasList)
        {
            contacts = WebMail_Common_Contact.GetAllAliasesFromDomain(_currentValue);
        }
        else if (_currentCategory == WebMail_Common_Contact.Group)
        {
            contacts = WebMail_Common_Contact.GetAllUsersAndAliasesFromGroup(_currentValue, _currentGroup);
        }



        
      
        // A null result is replaced by an empty list, so the grid renders with no rows instead of
        // having no data source.
        if (contacts == null)
        {
            RadGrid1.DataSource = new List<WebMail_ContactObjectList>();
            return;
        }

        int totalContacts;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;

        // With a filter or sort active, the grid receives the whole list and does its own paging,
        // so sorting and filtering cover every item and not only the current page.
        if (ShouldApplySortFilterOrGroup())
        {
            RadGrid1.VirtualItemCount = contacts.Count;
            RadGrid1.AllowCustomPaging = false;
            RadGrid1.DataSource = contacts;
        }

        else
        {
            // Only the slice for the current page is bound. The full count goes into
            // VirtualItemCount so the pager still shows every page. Example: if 95 contacts are
            // reported with a page size of 10, the pager offers 10 pages.
            List<WebMail_ContactObjectList> contactsPartial = WebMail_ContactObjectList.GetPartialList(contacts, pageIndex, pageSize, out totalContacts);
            RadGrid1.VirtualItemCount = totalContacts;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = contactsPartial;
        }
    }


     
   /// <summary>
   /// Handles string commands sent from the client. The checks are independent ifs; an empty
   /// argument returns early and an unknown one does nothing.
   /// </summary>
   protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
   {


        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        if (e.Argument == "RebindGrid")
        {
            RadGrid1.Rebind();
        }

        if (e.Argument == "RebindGrid1")
        {
            // Going back to the first page keeps a page index left from an earlier, longer list
            // from pointing past the end of the new one.
            RadGrid1.CurrentPageIndex = 0;
            RadGrid1.Rebind();
        }
        if (e.Argument == "ResetRebindGrid")
        {
            // Clearing the filter lets LoadData go back to custom paging when no sort is set
            // either.
            RadGrid1.MasterTableView.FilterExpression = "";
            RadGrid1.Rebind();
        }
   }


    /// <summary>
    /// The grid raises this whenever it needs data, for example on Rebind, a page change or a sort.
    /// Each time, the list is fetched again from the store.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        LoadData();
    }

    /// <summary>
    /// True when the filter text is not empty or when at least one sort expression exists; LoadData
    /// uses it to pick between full binding and slice binding.
    /// </summary>
    public bool ShouldApplySortFilterOrGroup()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" || (RadGrid1.MasterTableView.SortExpressions.Count > 0);
    }
  
    
    
   
   
    /// <summary>
    /// Loads the account for the current user name on every call and replaces objAccount. Returns
    /// false when no account is found.
    /// </summary>
    private bool InitUser()
    {
        objAccount = ConfigManager.GetUser(GetUserName());
        if (objAccount != null) return true;
        return false;
    }




    /// <summary>
    /// Returns an image tag for items whose flag reads false, and null for items whose flag reads
    /// true. The tooltip depends on the selected category: folder categories say distribution list,
    /// all others say alias. Example: "False" under category UserList gives the image with the
    /// alias label. Any failure, such as a null item or text that is not a boolean, also returns
    /// null.
    /// </summary>
    protected string GetPic(Object dataItem)
    {
        try
        {
            bool b1 = Convert.ToBoolean(dataItem.ToString());
            string _currentCategory = txtnodecat.Value;
            string contactType = null;
            if (!b1)
            {
                if (_currentCategory == WebMail_Common_Contact.DomainFolder || _currentCategory == WebMail_Common_Contact.PersonalContactFolder)
                {
                    contactType = Resources.Translation.GeneralLblSvDistributionList;
                }
                else
                {
                    contactType = Resources.Translation.GeneralLblSvr_Alias;
                }
                    return "<img src=\"../App_Themes/" + this.Page.Theme + "/Images/WebMail/DistributionList.gif\" title=\"" + contactType + "\" />";
            }
            else
            {
                return null;

            }
        }
        catch (Exception)
        {
            return null;
        }
    }
  
  
    
    
    /// <summary>
    /// Adds child nodes to the expanded node according to its category. Each child reuses the
    /// node's ExpandMode, so deeper levels also load on demand. A missing domain, folder or
    /// subfolder list returns early, and any exception is swallowed, leaving the node without
    /// children.
    /// </summary>
    protected void tvcb1_NodeExpand(object sender, RadTreeNodeEventArgs e)
    {
        string _category = e.Node.Category;

        try
        {
            if (_category == WebMail_Common_Contact.DomainList)
            {
                string _value = e.Node.Value;
                TorlaNorDomainXML _domain = WebAdmin_DomainXML.GetDomain(_value);
                if (_domain != null)
                {
                    // If the domain is not found, objDomainContactAll stays null, and only the
                    // Global Address Book node is added.
                    objDomainContactAll = _domain.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
                }
                LoadDefaultDomainNodes(e.Node, e.Node.ExpandMode,objDomainContactAll);
               



            }
            else if (_category == WebMail_Common_Contact.GlobalAddressBook)
            {
                LoadDomainGroupNodes(e.Node, e.Node.ExpandMode);
            }
            else if (_category == WebMail_Common_Contact.Group)
            {
                    // The group to expand is named by the node's GroupName attribute, set in
                    // LoadDomainGroupNodes or LoadDomainSubGroupNodes.
                    LoadDomainSubGroupNodes(e.Node, e.Node.ExpandMode);
            }
            else if (_category == WebMail_Common_Contact.DomainAddressBook)
            {
                string _value = e.Node.Value;
                TorlaNorDomainXML _domain = WebAdmin_DomainXML.GetDomain(_value);
                if (_domain == null) return;
                objDomainContactAll = _domain.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
                if (objDomainContactAll == null) return;
                LoadDomainContactNodes(e.Node, e.Node.ExpandMode, objDomainContactAll);
            }
            else if (_category == WebMail_Common_Contact.DomainFolder)
            {
                string _value = e.Node.Value;
                TorlaNorDomainXML _domain = WebAdmin_DomainXML.GetDomain(_value);
                if (_domain == null) return;
                // GroupName holds the folder's full Name, which is the key GetFolder receives; the
                // displayed text may be shortened.
                ITorlaNorFolder subf = _domain.GetFolder<TorlaNorContactBase>(e.Node.Attributes["GroupName"]);
                if (subf == null) return;
                ReadOnlyCollection<ITorlaNorFolder> _subfolders = subf.Subfolders;
                if (_subfolders == null) return;
                LoadDomainSubContactNodes(e.Node, e.Node.ExpandMode, _subfolders);
            }
            else if (_category == "My Contacts")
            {
                if (!InitUser()) return;
                objContactAll = objAccount.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Contact, TorlaNorFoldersManager.FolderPermanencyType.Both);
                if (objContactAll == null) return;
                LoadMyContactNodes(e.Node, e.Node.ExpandMode, objContactAll);
            }
            else if (_category == WebMail_Common_Contact.PersonalContactFolder)
            {
                if (!InitUser()) return;
                // Personal folder nodes keep the folder's full name in Value, which is used here
                // for the lookup.
                ITorlaNorFolder subf = objAccount.GetFolder<TorlaNorContactBase>(e.Node.Value);
                if (subf == null) return;
                ReadOnlyCollection<ITorlaNorFolder> _subfolders = subf.Subfolders;
                if (_subfolders == null) return;
                LoadMySubContactNodes(e.Node, e.Node.ExpandMode, _subfolders);
            }
        }
        catch (Exception)
        {
            
        }

    }
   
    /// <summary>
    /// Needs objAccount to be loaded, because it reads the domain name from it. The personal
    /// contacts node shows translated text, but its Value and Category stay the literal that
    /// tvcb1_NodeExpand matches.
    /// </summary>
    private void LoadRootNodes(RadTreeView tv, TreeNodeExpandMode expandMode)
    {
        
        RadTreeNode RootNode = new RadTreeNode(objAccount.Domain.DomainName);
        RootNode.SkinID = "Domains";
        RootNode.NavigateUrl = "javascript:;";
        RootNode.Value = objAccount.Domain.DomainName;
        RootNode.Category = WebMail_Common_Contact.DomainList;
        RootNode.ExpandMode = expandMode;


        RadTreeNode ContactNode = new RadTreeNode("My Contacts");
        ContactNode.Value = "My Contacts";
        ContactNode.Text = Resources.Translation.GenerallblMyContact;
        ContactNode.Category = "My Contacts";
        ContactNode.ExpandMode = expandMode;

        tv.Nodes.Add(RootNode);
        tv.Nodes.Add(ContactNode);
    }
    /// <summary>
    /// Adds the Global Address Book node, then the domain's contact folders as its siblings under
    /// the same domain node. The new node copies the parent's Value, the domain name, which later
    /// expansion and LoadData use. An exception is swallowed, so the children may be only partly
    /// added.
    /// </summary>
    private void LoadDefaultDomainNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode, List<ITorlaNorFolder> objDomainContactAll)
    {
        try
        {
            RadTreeNode DomainDefaultNode = new RadTreeNode("Global Address Book");

            DomainDefaultNode.SkinID = GlobalAddressBookSkinID;
            DomainDefaultNode.NavigateUrl = "javascript:;";
            DomainDefaultNode.Value = parentNode.Value;
            DomainDefaultNode.Text = Resources.Translation.GeneralLblGlobalAddressBook;
            DomainDefaultNode.Category = WebMail_Common_Contact.GlobalAddressBook;
            DomainDefaultNode.ExpandMode = expandMode;
            parentNode.Nodes.Add(DomainDefaultNode);
            
            LoadDomainContactNodes(parentNode, expandMode, objDomainContactAll);
        }
        catch
        {
        }
    }


    /// <summary>
    /// Adds one node per domain except excludeDomain, compared ignoring case. Each node gets the
    /// DomainList category, so expanding it follows the same path as the root domain node.
    /// </summary>
    private void LoadDomainNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode, string excludeDomain)
    {
        try
        {
            ReadOnlyCollection<TorlaNorDomainBase> domains = WebAdmin_DomainXML.LoadDomains();

            for (int i = 0; i < domains.Count; i++)
            {
                if (!domains[i].DomainName.Equals(excludeDomain, StringComparison.OrdinalIgnoreCase))
                {

                    RadTreeNode DomainNode = new RadTreeNode(domains[i].DomainName);

                    DomainNode.SkinID = "Domains";
                    DomainNode.NavigateUrl = "javascript:;";
                    DomainNode.Value = domains[i].DomainName;
                    DomainNode.Category = WebMail_Common_Contact.DomainList;
                    DomainNode.ExpandMode = expandMode;
                    parentNode.Nodes.Add(DomainNode);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Adds Users and Aliases nodes, then one node per top-level group. All of them carry the
    /// domain name as Value; group nodes also carry the group name in GroupName, which LoadData
    /// reads through txtnodegpname.
    /// </summary>
    private void LoadDomainGroupNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode)
    {
        try
        {
            string _domainName = parentNode.Value;
            
            
            RadTreeNode DomainUserNode = new RadTreeNode("Users");
            DomainUserNode.SkinID = "Users";
            DomainUserNode.NavigateUrl = "javascript:;";
            DomainUserNode.Value = _domainName;
            DomainUserNode.Text = Resources.Translation.GeneralLblSvrUsers;
            // Users and Aliases never get the callback expand mode, so expanding them does not
            // reach tvcb1_NodeExpand.
            DomainUserNode.Category = WebMail_Common_Contact.UserList;


            RadTreeNode DomainAliasNode = new RadTreeNode("Aliases");
            DomainAliasNode.SkinID = "Aliases";
            DomainAliasNode.NavigateUrl = "javascript:;";
            DomainAliasNode.Value = _domainName;
            DomainAliasNode.Text = Resources.Translation.GeneralLblSvrAlias;
            DomainAliasNode.Category = WebMail_Common_Contact.AliasList;

            parentNode.Nodes.Add(DomainUserNode);
            parentNode.Nodes.Add(DomainAliasNode);
            

            TorlaNorDomainXML _domain = WebAdmin_DomainXML.GetDomain(_domainName);
            // If the domain is not found, the exception is caught here, and only the Users and
            // Aliases nodes added above remain.
            List<TorlaNorGroupHierarchy> _groupHierarchies = _domain.GetTopLevelGroupHierarchy();

            

            for (int i = 0; i < _groupHierarchies.Count; i++)
            {
                RadTreeNode GroupNode = new RadTreeNode(_groupHierarchies[i].GroupHierarchyName);
                GroupNode.SkinID = GlobalAddressBookSkinID;
                GroupNode.NavigateUrl = "javascript:;";
                GroupNode.Value = _domainName;
                GroupNode.Category = WebMail_Common_Contact.Group;
                GroupNode.Attributes.Add("GroupName", _groupHierarchies[i].GroupHierarchyName);
                // Only groups that have children get an expand mode, so leaf groups never trigger
                // a callback.
                if (_groupHierarchies[i].Children.Count > 0)
                {
                    GroupNode.ExpandMode = expandMode;
                }

                parentNode.Nodes.Add(GroupNode);

            }
            

            
        }

        catch
        {
        }
    }

    private void LoadDomainSubGroupNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode)
    {
        try
        {
            
            string _domainName = parentNode.Value;
            TorlaNorDomainXML _domain = WebAdmin_DomainXML.GetDomain(_domainName);
            string _groupName = parentNode.Attributes["GroupName"];
            TorlaNorGroupHierarchy _currentHierarchy = _domain.GetGroupHierarchy(_groupName);

            List<TorlaNorGroupHierarchy> tmp = _currentHierarchy.Children;
            // Child groups are sorted by name before their nodes are added.
            tmp.Sort(TorlaNorGroupHierarchy.CompareByGroupHierarchyName);


            for (int i = 0; i < tmp.Count; i++)
            {
                // The node shows ActualGroupHierarchyName, while GroupName keeps
                // GroupHierarchyName, which GetGroupHierarchy receives on the next expansion.
                RadTreeNode SubGroupNode = new RadTreeNode(tmp[i].ActualGroupHierarchyName);
                SubGroupNode.SkinID = GlobalAddressBookSkinID;
                SubGroupNode.NavigateUrl = "javascript:;";
                SubGroupNode.Value = _domainName;
                SubGroupNode.Category = WebMail_Common_Contact.Group;
                SubGroupNode.Attributes.Add("GroupName", tmp[i].GroupHierarchyName);
               
                if (tmp[i].Children.Count > 0) SubGroupNode.ExpandMode = expandMode;
                
               

                parentNode.Nodes.Add(SubGroupNode);

            }

        }

        catch
        {
        }
    }

    private void LoadDomainContactNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode, List<ITorlaNorFolder> objDomainContactAll)
    {
        try
        {
            if (objDomainContactAll != null)
            {
                for (int i = 0; i < objDomainContactAll.Count; i++)
                {
                    // Only non-permanent domain folders become nodes. Each node keeps the domain
                    // name as Value and the folder name in GroupName.
                    if (objDomainContactAll[i].IsPermanent == false)
                    {
                        RadTreeNode DomainNode = new RadTreeNode(objDomainContactAll[i].Name);
                        DomainNode.SkinID = AddressBookSkinID;
                        DomainNode.NavigateUrl = "javascript:;";
                        DomainNode.Value = parentNode.Value;
                        DomainNode.Category = WebMail_Common_Contact.DomainFolder;
                        DomainNode.Attributes.Add("GroupName", objDomainContactAll[i].Name);
                        if (objDomainContactAll[i].Subfolders.Count > 0) DomainNode.ExpandMode = expandMode;
                        parentNode.Nodes.Add(DomainNode);
                    }
                }
            }
        }
        catch
        {
        }
    }
    private void LoadDomainSubContactNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode, ReadOnlyCollection<ITorlaNorFolder> obj)
    {
        try
        {
            if (obj != null)
            {
                for (int i = 0; i < obj.Count; i++)
                {
                    // The text is shortened through GetFolderName, while GroupName keeps the full
                    // Name for the GetFolder lookup.
                    RadTreeNode DomainNode = new RadTreeNode(WebMail_Utility.GetFolderName(obj[i].Name));
                    DomainNode.SkinID = AddressBookSkinID;
                    DomainNode.NavigateUrl = "javascript:;";
                    DomainNode.Value = parentNode.Value;
                    DomainNode.Category = WebMail_Common_Contact.DomainFolder;
                    DomainNode.Attributes.Add("GroupName", obj[i].Name);
                    if (obj[i].Subfolders.Count > 0) DomainNode.ExpandMode = expandMode;
                    parentNode.Nodes.Add(DomainNode);
                }
            }
        }
        catch
        {
        }
    }

    private void LoadMyContactNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode, List<ITorlaNorFolder> objContactAll)
    {
        try
        {
            if (objContactAll != null)
            {
                for (int i = 0; i < objContactAll.Count; i++)
                {
                    // Unlike the domain folders, personal folders are listed whether or not they
                    // are permanent.
                    RadTreeNode MyContactNode = new RadTreeNode(objContactAll[i].Name);
                    MyContactNode.SkinID = AddressBookSkinID;
                    MyContactNode.NavigateUrl = "javascript:;";
                    MyContactNode.Value = objContactAll[i].Name;
                    MyContactNode.Category = WebMail_Common_Contact.PersonalContactFolder;
                    if (objContactAll[i].Subfolders.Count > 0) MyContactNode.ExpandMode = expandMode;
                    parentNode.Nodes.Add(MyContactNode);
                }
            }
        }
        catch
        {
        }
    }
    private void LoadMySubContactNodes(RadTreeNode parentNode, TreeNodeExpandMode expandMode, ReadOnlyCollection<ITorlaNorFolder> obj)
    {
        try
        {
            if (obj != null)
            {
                for (int i = 0; i < obj.Count; i++)
                {
                    // The text is shortened, while Value keeps the full Name that tvcb1_NodeExpand
                    // and LoadData pass on to look up the folder.
                    RadTreeNode MyContactNode = new RadTreeNode(WebMail_Utility.GetFolderName(obj[i].Name));
                    MyContactNode.SkinID = AddressBookSkinID;
                    MyContactNode.NavigateUrl = "javascript:;";
                    MyContactNode.Value = obj[i].Name;
                    MyContactNode.Category = WebMail_Common_Contact.PersonalContactFolder;
                    if (obj[i].Subfolders.Count > 0) MyContactNode.ExpandMode = expandMode;
                    parentNode.Nodes.Add(MyContactNode);
                }
            }
        }
        catch
        {
        }
    }

}
