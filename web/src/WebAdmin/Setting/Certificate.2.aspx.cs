/*
 * Code-behind for a page that lists certificate entries in a RadGrid beside a RadTreeView and
 * deletes them. Page_Load fills the tree, then PreprocessRequest sets up buttons, menus and
 * toolbar items from the query string and session. Grid events pass to Pre* helpers.
 * RadAjaxManager1_AjaxRequest acts on a client argument string to delete, rebind, or lock and
 * unlock the toolbar. Across requests it shares the chklocked and chkShowAll values and toggles
 * RadAjaxMgr.Enabled, which RadGrid1_NeedDataSource turns off after every data fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using CertMgmnt;
using LDAPMgmnt;
using Microsoft.SqlServer.Server;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI.WebControls;
using System.Web.Services;
using Telerik.Web.UI;

public partial class WebAdmin_Setting_Certificate : System.Web.UI.Page
{
    void Page_Load(object sender, EventArgs e)
    {
        PopulateCustomNode(RadTreeView1.Nodes[0]);
        PreprocessRequest();
        // && binds tighter than ||, so the full binding runs when no node is selected, or when
        // enableau and adminrole are both "1". For example, a selected node with enableau "1" and
        // adminrole "0" takes the else branch.
        if (RadTreeView1.SelectedNode == null || enableau == "1" && adminrole == "1")
        {
            Populated_RadTreeNodeBinding(true);
        }
        else
        {   
            PopulatedRadTreeNodeBinding();
        }                 
    }           

    private void PreprocessRequest()
    {
        // A missing issuedTo parameter clears the textbox rather than keeping any earlier value.
        if (Request.QueryString["issuedTo"] != null)
            txtIssuedTo.Text = Request.QueryString["issuedTo"];
        else
            txtIssuedTo.Text = "";



        TableRow trow = new TableRow();
        TableCell tcell0 = new TableCell();

        // In dialog mode, btn becomes a client-side close button; the void(0) URL keeps the link
        // from navigating. Outside dialog mode, a header row is built from ImageButton1, with btn
        // right-aligned beside it only when CaptureUrlAdmin is in session.
        if (Request.QueryString["dialogmode"] != null && Request.QueryString["dialogmode"] == "1")
        {
            if (Session["CaptureUrlAdmin"] != null)
            {
                btn.NavigateUrl = "javascript:void(0)";
                btn.OnClientClick = "return CloseDialog();";
                btn.Text = GetGlobalResourceObject("Translation", "GeneralForceCapture").ToString();
                btn.Target = "";
            }
            else
            {
                btn.Visible = false;
            }
        }
        else
        {
            tcell0.Controls.Add(this.ImageButton1);
            trow.Cells.Add(tcell0);

            if (Session["CaptureUrlAdmin"] != null)
            { 
                TableCell tcell = new TableCell();
                tcell.HorizontalAlign = HorizontalAlign.Right;
                btn.Text = GetGlobalResourceObject("Translation", "GeneralForceCapture").ToString();
                btn.Target = "";
                tcell.Controls.Add(this.btn);

                trow.Cells.Add(tcell);
            }
            this.TableHeader.Rows.Add(trow);
            this.TableHeader.Visible = true;
            Menu_Single.Visible = false;
        }

        // Domain and user labels are filled only for a logged-in session user. btnIISA stays
        // available only when CaptureUrlAdmin is also set.
        if (Session["MembershipUser"] != null)
        {
            SettingUserInfo sui = (SettingUserInfo)Session["MembershipUser"];
            lblDomain.Text = sui.Domain;
            lblUser.Text = sui.UserName;
            lblloginfo.Visible = false;
            if (Session["CaptureUrlAdmin"] != null)
            {
                btnIISA.NavigateUrl = "javascript:void(0)";
                btnIISA.OnClientClick = "return IISAdministration();";
            }
            else
            {
                btnIISA.Visible = false;
            }
        }

        if (Session["MenuTypes"] != null)
        {
            // With CaptureUrlAdmin set, the login controls are hidden and the domain label and
            // IISA button are shown. Without it, every menu and both user labels are hidden.
            if (Session["CaptureUrlAdmin"] != null)
            {
                lblloginfo.Visible = false;
                btnlogin.Visible = false;
                tmpLoginLine.Visible = false;
                lblDomain.Visible = true;
                btnIISA.Visible = true;
            }
            else
            {
                if (Session["MenuTypes"] != null)
                {
                    Menu_ITA.Visible = false;
                    Menu_DA.Visible = false;
                    Menu_IISA.Visible = false;
                    Menu_CA.Visible = false;
                    Menu_Single.Visible = false;
                    lblDomain.Visible = false;
                    lblUser.Visible = false;
                } 
            }
        }

        // sinfo1=1 hides the toolbar, tree and menus. The grid is rebound here only on the first
        // GET, not on postbacks.
        if ((Request.QueryString["sinfo1"] != null) && (Request.QueryString["sinfo1"] == "1")) //hide toolbar
        {
            sinfo1.Visible = false;
            TreeTr.Visible = false;
            this.RadToolBar1.Enabled = false; 
            Menu_ITA.Visible = false;
            Menu_DA.Visible = false;
            Menu_IISA.Visible = false;
            Menu_CA.Visible = false;
            Menu_Single.Visible = false;
            RadToolBar1.Visible = false;

            if (!IsPostBack)
                this.RadGrid1.Rebind();

        }

        // A missing PageModifyMode counts as READONLY and disables every editing item.
        // RadAjaxManager1_AjaxRequest checks the Delete item's Enabled state, so this also blocks
        // a client-sent Delete.
        if (Request.QueryString["PageModifyMode"] == null || Request.QueryString["PageModifyMode"] == "READONLY")   
        {   
            this.RadToolBar1.Items.FindItemByValue("Delete").Enabled = false;  

            this.RadToolBar1.Items.FindItemByValue("Save").Enabled = false;
            this.RadToolBar1.Items.FindItemByValue("Import").Enabled = false;  
            this.RadToolBar1.Items.FindItemByValue("Generate").Enabled = false;
            this.RadToolBar1.Items.FindItemByValue("Multiselect").Enabled = false; 
             this.RadToolBar1.Items.FindItemByValue("Approve").Enabled = false; 
            this.RadToolBar1.Items.FindItemByValue("Deny").Enabled = false; 

        } 
        else
        {
            // hide in popup mode
            if (enableau != "1" && Request.QueryString["sinfo1"] == null)
            {
                // The edit link inside the tooltip is hidden in editable mode, but only when
                // enableau is not "1" and the page is not in sinfo1 mode.
                RadToolTip tt = (RadToolTip)sinfo1.FindControl("RadToolTip1");
                LinkButton lb = (LinkButton)tt.FindControl("lbEdit");
                lb.Visible = false;
            }
        }
    }

    protected void RadGrid1_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        PreRadGrid1_NeedDataSource(RadGrid1);
        // The Ajax manager is switched off after every data fetch. Handlers that need it on for a
        // rebind set Enabled = true just before calling Rebind.
        RadAjaxMgr.Enabled = false; 
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e) 
    {
        PreRadGrid1_DataBound(RadGrid1);
    }
    
        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Delete runs only when the toolbar item is enabled, which PreprocessRequest in Page_Load
        // has already decided.
        if (e.Argument == "Delete" && RadToolBar1.Items.FindItemByValue("Delete").Enabled)
        {
            Delete();
            RadAjaxMgr.Enabled = true;  
            RadGrid1.Rebind();
        }

        // Any argument that begins with "Sites" triggers a rebind with the Ajax manager on,
        // whatever follows the prefix.
        if (e.Argument.StartsWith("Sites"))
        {
            RadAjaxMgr.Enabled = true;  
            RadGrid1.Rebind();
        }

        if (e.Argument == "RebindGrid")
        {
            RadGrid1.Rebind();
        }

        if (e.Argument == "RebindAndNavigate")
        {
            GridFilterMenu menu = RadGrid1.FilterMenu;
            int i = 0;

            // The index moves on only when nothing is removed, because RemoveAt shifts later items
            // down. For example, [NoFilter, NoFilter, EqualTo] removes at 0 twice, then steps past
            // EqualTo.
            while (i < menu.Items.Count)
            {
                if (menu.Items[i].Text == "NoFilter")
                {
                    menu.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            // This jumps to the last page, for example index 4 when PageCount is 5. Sorting and
            // grouping are cleared so the rebind shows rows in unsorted order.
            RadGrid1.CurrentPageIndex = RadGrid1.PageCount - 1;
            RadGrid1.MasterTableView.SortExpressions.Clear();
            RadGrid1.MasterTableView.GroupByExpressions.Clear();
            RadGrid1.Rebind();
        }

        if (e.Argument == "DisableGrid")
        {            
            RadToolBar1.Items.FindItemByValue("Save").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Import").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Delete").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Generate").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Refresh").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Multiselect").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Approve").Enabled = false;
            RadToolBar1.Items.FindItemByValue("Deny").Enabled = false; 
            // Setting chklocked to "locked" records the disabled state so that a later EnableGrid
            // request keeps the toolbar locked.
            chklocked.Value = "locked";

        }

        if (e.Argument == "EnableGrid")
        {
            // Save is enabled first. In the locked case the checks below disable it again along
            // with the other editing items, so only an unlocked page ends up with Save enabled.
            RadToolBar1.Items.FindItemByValue("Save").Enabled = true;

            if (chklocked.Value == "locked")
            {
                if (RadToolBar1.Items.FindItemByValue("Save").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Save").Enabled = false;
                }

                if (RadToolBar1.Items.FindItemByValue("Import").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Import").Enabled = false;
                }

                if (RadToolBar1.Items.FindItemByValue("Delete").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Delete").Enabled = false;
                }

                if (RadToolBar1.Items.FindItemByValue("Generate").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Generate").Enabled = false;
                }

                if (RadToolBar1.Items.FindItemByValue("Multiselect").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Multiselect").Enabled = false;
                }
                if (RadToolBar1.Items.FindItemByValue("Approve").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Approve").Enabled = false;
                }
                if (RadToolBar1.Items.FindItemByValue("Deny").Enabled)
                {
                    RadToolBar1.Items.FindItemByValue("Deny").Enabled = false;
                }                
            }
                
            RadAjaxMgr.Enabled = true;
            RadGrid1.Rebind();
        }
    }

    /// <summary>
    /// Returns true as soon as RemoveAssociationAndDel reports true for a file, and then skips the
    /// remaining files. Returns false when there is nothing to delete or when every file returns
    /// false.
    /// </summary>
    public bool Delete()
    {
        // chkShowAll "0" means only the selected rows are deleted, so an empty selection ends the
        // method. With show-all on, the selection is ignored.
        if (RadGrid1.SelectedItems.Count == 0 && chkShowAll.Value == "0") return false;

        // When ajaxManager is empty, the Ajax manager is turned off and the master page's
        // RadAjaxPanel1 is refreshed through a response script.
        if (string.IsNullOrEmpty(ajaxManager))
        {
            RadAjaxMgr.Enabled = false;
            RadAjaxPanel RadAjaxPanel1 = (RadAjaxPanel)Page.Master.FindControl("RadAjaxPanel1");
            RadAjaxMgr.ResponseScripts.Add(RadAjaxPanel1.GetRefreshScript());
            RadAjaxPanel1.Rebind();
        }
        else
            RadAjaxMgr.Enabled = true;

        // Without a session user, LDAPConnectStr stays empty, so no LDAP_Config is created and
        // LoadAll receives an empty string.
        SettingUserInfo ocs = new SettingUserInfo();
        string LDAPConnectStr = "";
        if (Session["MembershipUser"] != null)
        {

            ocs = (SettingUserInfo)Session["MembershipUser"];
            LDAPConnectStr = ocs.LDAPConnectStr;
        }

        #region 刪除
        if (chkShowAll.Value == "0") //if !Show all
        {
            foreach (GridDataItem item in RadGrid1.SelectedItems)
            {
                // The file name comes from the grid's FileName data key, so FileName must be among
                // the grid's DataKeyNames.
                string FileName = ((GridDataItem)item).GetDataKeyValue("FileName").ToString();

                LDAP_Config LDAP = null;
                if (LDAPConnectStr != "" && FileName.IndexOf("$$LDAPSVRID") != -1)
                {
                    LDAP = new LDAP_Config(LDAPConnectStr);
                }

                bool bIsAssociateSite = RemoveAssociationAndDel(FileName);
                if (bIsAssociateSite) return true;
            }
        }
        else
        {
            //if show all, Get Item from Object Cache, if !chk cancle remove.
            Dictionary<string, CertObject> dict = CertConfig.LoadAll(LDAPConnectStr);


            // In show-all mode, every entry CertConfig.LoadAll returns is processed, not just the
            // grid's current page.
            foreach (KeyValuePair<string, CertObject> kv in dict)
            {
                string FileName = kv.Value.FileName;

                LDAP_Config LDAP = null;
                if (LDAPConnectStr != "" && FileName.IndexOf("$$LDAPSVRID") != -1)
                {
                    LDAP = new LDAP_Config(LDAPConnectStr);
                }

                bool bIsAssociateSite = RemoveAssociationAndDel(FileName);
                if (bIsAssociateSite) return true;

            }
        }
        #endregion

        return false;
    }

    /// <summary>
    /// Group changes are passed unchanged to the shared PreRadGrid1_GroupsChanging handler.
    /// </summary>
    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        PreRadGrid1_GroupsChanging(e);
    }
}
