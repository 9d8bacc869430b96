/*
 * Builds a Telerik tree of the signed-in account's mail folders under a bold header node naming
 * the account owner, and marks one folder as selected. Page_Load requires a username and password
 * in session, fetches the folders, and builds the tree only on the first request. The chosen
 * folder's index is kept in Session["WM_SEL_FDR"] between requests, so later rebuilds select the
 * same position. An AJAX "Reload" request and the context menu's "Delete" item both rebuild the
 * tree through LoadFolderTree.
 */
using System;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using ALTALIX;
using Telerik.Web.UI;

public partial class WebMail_ContactList1 : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {

            // Attaches the context menu on every request, postbacks included, not only on the
            // first load.
            tv.ContextMenus.Add(RadContextMenu1);

            // The non-short-circuit | checks both values, and either one missing sends the user to
            // the error page with error_id 4.
            if(Session["username"] == null | Session["password"] == null)
                Response.Redirect("https://"+ Request.ServerVariables["HTTP_HOST"] +"/error.aspx?error_id=4");

            Session["username"] = Session["username"];
            Session["password"] = Session["password"];

            // The session password goes through Utility.EncryptString before the folder lookup,
            // and LoadFolderTree and DeleteContact repeat the same step.
            var MD5 = Utility.EncryptString((Context.Session["password"]).ToString());
            var sMessage = new Message();

            sMessage.GetFoldersByAcct((Context.Session["username"]).ToString(), MD5);

            if (!IsPostBack)
            {
                LoadFolderTree(Request.QueryString["name"]);
            }
        
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.TraceError(ex.ToString());
            notes.Text = "An error occurred while loading the page.";
        }

    }
    #region Methods
    private void LoadFolderTree(string strFolderIndex)
    {
        string strFolderEncoded;
        string folderText;
        RadTreeNode folderHeader;
        string foldername;

        var MD5 = Utility.EncryptString((Context.Session["password"]).ToString());
        var sMessage = new Message();
        var temp = sMessage.GetFoldersByAcct((Context.Session["username"]).ToString(), MD5);
        // A null result passes the cast and is handled by the null check below; an array of any
        // other type would throw here.
        var mailFolder = (Struct_EmailFolder[])temp;
        tv.Nodes.Clear();
        // The header text depends on the session "table" value: first and last name, otherwise the
        // full legal name, otherwise the access email.
        if (Session["table"] == "fa_userInfo")
            folderHeader = new RadTreeNode(Session["firstName"] + " " + Session["lastName"], string.Empty);
        else if (Session["table"] == "fa_entityInfo")
            folderHeader = new RadTreeNode(Session["fullLegalName"].ToString(), string.Empty);
        else
            folderHeader = new RadTreeNode(Session["access_email"].ToString(), string.Empty);
        folderHeader.Font.Bold = true;
        folderHeader.SelectedCssClass = "";
        folderHeader.Visible = true;
        tv.Nodes.Add(folderHeader);
        if(mailFolder != null)
        {
            for (int i = 0; i < mailFolder.Length; i++)
            {
                // The folder name is Base64-encoded and then URL-encoded into the node's
                // javascript link, together with index i, for the client-side folder_selected
                // call.
                strFolderEncoded = Utility.EncodeTo64(mailFolder[i].Folder_Name);

                folderText = mailFolder[i].Folder_Name;

                if (string.IsNullOrEmpty(strFolderIndex))
                {
                    strFolderIndex = mailFolder[i].Folder_Name;
                }
                // Create tree items
                var rootTreeItem = new RadTreeNode(folderText, "javascript:folder_selected('" + Server.UrlEncode(strFolderEncoded) + "', '" + i + "')");

                folderHeader.Nodes.Add(rootTreeItem);

                // With no stored selection, the folder named "inbox" in any letter case is
                // selected and its index is saved for later rebuilds.
                if (Session["WM_SEL_FDR"] == null)
                {
                    if (folderText.ToLower() == "inbox")
                    {
                        foldername = rootTreeItem.Text;
                        rootTreeItem.Selected = true;
                        //Catch current tree item
                        Session["WM_SEL_FDR"] = i;
                        LoadContact(foldername);
                    }
                }
                else
                {
                    // The header is created fresh, so Nodes.Count - 1 equals i; a stored 2 selects
                    // the third folder, and a stored index past the last folder selects none.
                    if (Convert.ToInt32(Session["WM_SEL_FDR"]) == folderHeader.Nodes.Count - 1)
                    {
                        //Catch current tree item
                        Session["WM_SEL_FDR"] = i;
                        foldername = rootTreeItem.Text;
                        rootTreeItem.Selected = true;
                        LoadContact(foldername);
                    }
                }
            }
        }
    }
    private void LoadContact(string foldername)
    {
        foldername = foldername.Trim();
    }
    #endregion
    #region events
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        try
        {
            switch (e.Argument)
            {
                //Reload current folder
                case "Reload":
                    // A rebuild keeps the folder selected earlier because the stored index is
                    // still in session.
                    LoadFolderTree(Request.QueryString["name"]);
                    break;
            }
        }
        catch (Exception ex)
        {

        }
    }
    protected void RadGrid1_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {

    }
    #endregion
    #region context menu managament
    protected void RadContextMenu1_ItemClick(object sender, RadMenuEventArgs e)
    {
        try
        {
            switch (e.Item.Value)
            {
                #region case: Delete
                // Only "Delete" is handled; other item values do nothing.
                case "Delete":
                    DeleteContact();
                    break;
                #endregion
            }
        }
        catch (Exception ex)
        {
        }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Fetches the account's folders again, then rebuilds the tree from the query-string folder
    /// name.
    /// </summary>
    private void DeleteContact()
    {
        try
        {
            var MD5 = Utility.EncryptString((Context.Session["password"]).ToString());
            var sMessage = new Message();
            sMessage.GetFoldersByAcct((Context.Session["username"]).ToString(), MD5);

            LoadFolderTree(Request.QueryString["name"]);
        }
        catch (Exception ex)
        {
        }
    }
    #endregion
}
