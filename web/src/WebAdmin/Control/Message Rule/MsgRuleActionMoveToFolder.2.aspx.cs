/*
 * Lets a user edit a move-to-folder message rule action that lives in session state rather than
 * being saved directly. On the first request, SetData copies the stored user and folder names into
 * the text boxes. On save, SaveData validates the input and updates or creates the session entity.
 * It then marks the entity as a move-to-folder action and writes it back under the same key.
 * Finally it sends a CloseWindow(0) script, or a ShowError script if any step threw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;


public partial class WebAdmin_Setting_Message_Rule_MsgRuleActionMoveToFolder : WebAdmin_MsgRuleDialog
{
    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling the boxes only on the first request keeps a postback from overwriting what the
        // user typed with the stored values.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    #endregion

    #region Methods

    private void SetData()
    {
        string sType = this.GetType().ToString();
        string sImpersonateParam = WebAdmin_Setting.GetImpersonateParam();
        // SaveData builds this key the same way, so both methods must stay in step.
        string sDataType = sType + "_MessageRuleActions";

        WebMail_DataStructure.MessageRuleActions oEntity =
            WebMail_Session.GetSessionRefType<WebMail_DataStructure.MessageRuleActions>(sDataType, sImpersonateParam);
        // When nothing is stored, the boxes keep their markup defaults.
        if (oEntity != null)
        {
            txtuser.Text = oEntity.MoveToUserName;
            txtfolder.Text = oEntity.MoveToFolderName;
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            // An empty user name is allowed, and only a non-empty one must pass the receiver
            // format check.
            if (!string.IsNullOrEmpty(txtuser.Text.Trim()) &&
                !WebAdmin_Setting_Admin_SubmitAccount.CheckReceiverFormat(txtuser.Text.Trim()))
                throw new Exception(GetGlobalResourceObject("Translation", "ExceptionInvalidUserFormat").ToString());

            // The check trims and upper-cases the folder name, so " Inbox " is rejected.
            if (txtfolder.Text.Trim().ToUpper() == "INBOX")
                throw new Exception(GetGlobalResourceObject("Translation", "MessageRuleMoveToInBox").ToString());
                          
            string sType = this.GetType().ToString();
            string sImpersonateParam = WebAdmin_Setting.GetImpersonateParam();
            string sDataType = sType + "_MessageRuleActions";

            WebMail_DataStructure.MessageRuleActions oEntity =
                WebMail_Session.GetSessionRefType<WebMail_DataStructure.MessageRuleActions>(sDataType, sImpersonateParam);

            // A new entity is made when none is stored, so the first save works.
            if (oEntity == null)
            {
                oEntity = new HiWebMailClientService.WebMail_DataStructure.MessageRuleActions();
            }
            oEntity.ActType = HiWebMailClientService.WebMail_DataStructure.MMessageRuleActions.ACTIONTYPE_MOVETOFOLDER;
            oEntity.MoveToUserName = txtuser.Text.Trim();
            oEntity.MoveToFolderName = txtfolder.Text.Trim();
            WebMail_Session.SetSessionRefType<WebMail_DataStructure.MessageRuleActions>(sDataType, oEntity, sImpersonateParam);

            // This script runs only when every step above succeeded, because any throw jumps to
            // the catch.
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(0);");
        }
        catch (Exception ex)
        {
            // The message goes through FormatMessage before it is placed inside the quoted script
            // argument.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Setting.FormatMessage(ex.Message)));
        }
    }

    #endregion

}
