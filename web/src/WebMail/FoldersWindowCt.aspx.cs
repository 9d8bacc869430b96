/*
 * On the first request, looks up the signed-in user's account and fills the tree control tv with
 * that user's mail folders, recursing into subfolders to any depth. Top-level nodes show the
 * folder's Name as is, while subfolder nodes show text derived by WebMail_Utility.GetFolderName.
 * Every node's value is the lowercased full name, and its skin comes from GetSkinID.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using Thought.vCards;
using System.Collections.ObjectModel;
using static TaldaTec.TorlaNor.Config.TorlaNorFoldersManager;

public partial class WebMail_FoldersWindowCt : WebMail_Page
{
    TorlaNorUser objAccount;
    private List<ITorlaNorFolder> objContactAll;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // The tree is built only on the initial request, so a postback does not add the folders a
        // second time.
        if (!IsPostBack)
        {
            LoadFolders();
        }
    }    

    private void LoadFolders()
    {
        // InitUser either returns true or throws, so an unknown user ends the request with that
        // exception rather than leaving an empty tree.
        if (!InitUser()) return;

        objContactAll = objAccount.GetFolderNames(FolderItemType.Mail, FolderPermanencyType.Both);
        if (objContactAll == null) return;
        {
            string _FolderName;
            for (int i = 0; i < objContactAll.Count; i++)
            {
                _FolderName = objContactAll[i].Name;
                RadTreeNode node = new RadTreeNode(_FolderName);
                node.SkinID = WebMail_CommonFunctions.GetSkinID(objContactAll[i].Name);
                // The value is the lowercased full name, so a folder named "Inbox" gets the value
                // "inbox" while its text keeps the original case.
                node.Value = objContactAll[i].Name.ToLower();
                tv.Nodes.Add(node);
                if (objContactAll[i].Subfolders.Count > 0)
                    LoadSubFolders(objContactAll[i].Subfolders, node);
            }
        }

    }

    private void LoadSubFolders(ReadOnlyCollection<ITorlaNorFolder> obj, RadTreeNode parentNode)
    {
        {
            string _FolderName;
            for (int i = 0; i < obj.Count; i++)
            {
                // Unlike top-level nodes, subfolders take their display text from GetFolderName
                // applied to the full name, while their value still uses the full name.
                _FolderName = WebMail_Utility.GetFolderName(obj[i].Name);
                RadTreeNode node = new RadTreeNode(_FolderName);
                node.SkinID = WebMail_CommonFunctions.GetSkinID(obj[i].Name);
                node.Value = obj[i].Name.ToLower();
                parentNode.Nodes.Add(node);
                if (obj[i].Subfolders.Count > 0)
                    LoadSubFolders(obj[i].Subfolders, node);
            }
        }
    }

    private bool InitUser()
    {
        // The account is kept in objAccount, which LoadFolders reads right after this call
        // returns.
        objAccount = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (objAccount != null)
            return true;
        throw new Exception(string.Format(Resources.Translation.ExceptionUserNotExistInSystem, GetUserName()));
    }
}
