/*
 * Code-behind for an admin landing page. On load it puts the session's working domain into a
 * static hidden field and adds a localized suffix to the page title. If the session has no working
 * domain, an account of type 0 gets the first domain returned by "domain_get_list_page" and the
 * browser reloads; any other account is sent to the login page. Tree node clicks load the node's
 * URL into the content pane and set a tooltip chosen by the node's SkinID. Context menu clicks
 * redirect to section pages unless the master page's "Settings" menu item exists and is hidden.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using Telerik.Web.UI;
using System.Security.Cryptography;

public partial class WebAdmin_Default : AuthenticatedPageBase
{
    public WebAdmin_Default()
    {
    }

    /// <summary>
    /// Runs before Load, so the culture is already set when Load and the click handlers read global
    /// resources.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        InitializeCulture();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        WorkingDomainField.Value = WorkingDomain;
        // The fixed ID and static client ID mode give client script an element id of exactly
        // "WorkingDomain", whatever the naming container.
        WorkingDomainField.ID = "WorkingDomain";
        WorkingDomainField.ClientIDMode = ClientIDMode.Static;
        DomainsHolder.Controls.Add(WorkingDomainField);

        PageTitle.Controls.Add(new LiteralControl(" - " + GetGlobalResourceObject("TranslationCommon", "PageTitle.Text") + " - TorlaNor! 5"));

        // A missing or empty working domain starts the selection below; the hidden field above has
        // already been filled with whatever value was there.
        if ((Session["WorkingDomain"] == null) || (Session["WorkingDomain"] ==""))
        {
            if (CurrentUserAccount.AccountType == 0)//system administrator
            {
                System.Collections.Hashtable parameters = new System.Collections.Hashtable();

                parameters.Add("@domain_name", "");
                parameters.Add("@record_cnt", 0);
                // The procedure is called with an empty domain name and a zero record count, and a
                // DataSet is requested.
                DBAccess dbAccess = new DBAccess(AbstractBusinessLogic.DBConnectionType.MAILSERVER, "domain_get_list_page", "DomainService", parameters, DBAccess.DBReturnType.DataSet);

                dbAccess.Execute();

                DataSet dsData = (DataSet)dbAccess.ReturnObject;

                // With a null result, no tables or no rows, the session stays empty and no script
                // is written, so the page renders with no working domain.
                if (dsData != null && dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count > 0)
                {
                    // The first row's domain_name becomes the working domain. The reload is needed
                    // because this request has already copied the old empty value into the hidden
                    // field; the next request copies the new one.
                    Session["WorkingDomain"] = ((DataRow)dsData.Tables[0].Rows[0])["domain_name"].ToString();
                    //force refresh
                    Response.Write("<script type='text/javascript'>window.location.href = window.location.href;</script>");
                }
            }
            else
            {
                // Redirect(string) ends the response, so nothing after this line runs for such
                // users.
                Response.Redirect("~/Login.aspx");
            }
        }
    }

    protected void RadSplitter1_AjaxSettingCreated(object sender, Telerik.Web.UI.RadSplitterAjaxSettingCreatedEventArgs e)
    {
    }
    
    protected void RadTreeView1_NodeClick(object sender, RadTreeViewEventArgs e)
    {        
        // The cast expects the selected node to be a NavigationServersNode. If no node is
        // selected, the handler does nothing.
        NavigationServersNode currentNode = (NavigationServersNode)RadTreeView1.SelectedNode;
        if (currentNode != null)
        {
            // An empty NavigateUrl keeps the page already in the content pane.
            if (currentNode.NavigateUrl != "")
            {
                contentPane.ContentUrl = currentNode.NavigateUrl;
            }

            // For the four known SkinIDs the tooltip joins two resource strings with a space. Any
            // other SkinID, including a null one, gets "Help: " followed by the node's HelpID.
            if (String.Compare(RadTreeView1.SelectedNode.SkinID, "Domains") == 0)
            {
                RadTreeView1.SelectedNode.ToolTip = GetGlobalResourceObject("Translation", "ToolTipLblDomainDblNeedConfig") + " " + GetGlobalResourceObject("Translation", "GeneralLblSvrDomainSetting");               
            }
            else if (String.Compare(RadTreeView1.SelectedNode.SkinID, "Users") == 0)
            {
                RadTreeView1.SelectedNode.ToolTip = GetGlobalResourceObject("Translation", "ToolTipLblUsersDblNeedConfig") + " " + GetGlobalResourceObject("Translation", "GeneralLblSvrUserSetting");
            }
            else if (String.Compare(RadTreeView1.SelectedNode.SkinID, "Aliases") == 0)
            {
                RadTreeView1.SelectedNode.ToolTip = GetGlobalResourceObject("Translation", "ToolTipLblAliasDblNeedConfig") + " " + GetGlobalResourceObject("Translation", "GeneralLblSvrUserSetting");
            }
            else if (String.Compare(RadTreeView1.SelectedNode.SkinID, "GroupPolicies") == 0)
            {
                RadTreeView1.SelectedNode.ToolTip = GetGlobalResourceObject("Translation", "ToolTipLblGroupPolicyDblNeedConfig") + " " + GetGlobalResourceObject("Translation", "GeneralLblSvrGroupSetting");
            }
            else
            {
                RadTreeView1.SelectedNode.ToolTip = "Help: " + currentNode.HelpID;
            }
        }
    }

    protected void RadTreeView1_ContextMenuItemClick(object sender, RadTreeViewContextMenuEventArgs e)
    {
        // check whether user can click 
        if (((RadMenu)((MasterPageBase)Master).FindControl("RadMenu1")).GetItemByValue("Settings") != null)
        {
            // If no "Settings" item exists, the click goes ahead; only an item that exists and is
            // hidden blocks it.
            if (!((RadMenu)((MasterPageBase)Master).FindControl("RadMenu1")).GetItemByValue("Settings").Visible)
            {
                return;
            }
        }
        // Menu values not listed here fall to the default case and do nothing.
        switch (e.MenuItem.Value)
        {
            // Both activity entries clear the CurrentActivitiesQueues session value before
            // returning to Default.aspx.
            case "Activities Menu":
                {
                    HttpContext.Current.Session["CurrentActivitiesQueues"] = "";
                    Response.Redirect("~/WebAdmin/Default.aspx");                    
                }
                break;
            case "Search Logs":
                {
                    HttpContext.Current.Session["CurrentActivitiesQueues"] = "";
                    Response.Redirect("~/WebAdmin/Default.aspx");                    
                }
                break;
            case "Domains Menu":
                Response.Redirect("~/WebAdmin/DomainsPage.aspx");                
                break;
            case "Users Menu":
                Response.Redirect("~/WebAdmin/UsersPage.aspx");                
                break;
            case "Aliases Menu":
                Response.Redirect("~/WebAdmin/AliasesPage.aspx");                
                break;
            case "Group Policies Menu":
                Response.Redirect("~/WebAdmin/GroupPoliciesPage.aspx");                
                break;
            default:
                break;
        }
    }
}
