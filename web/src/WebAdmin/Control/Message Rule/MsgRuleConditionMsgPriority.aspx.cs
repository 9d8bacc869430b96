/*
 * Dialog for choosing a message-priority rule condition. On first load it reads a MailPriority
 * from the session and selects the matching combo item. The session key is the string from
 * base.GetType() plus a fixed suffix, used with the impersonation parameter. On save it maps the
 * selected index back to a MailPriority and stores it under the same key. It then sends a client
 * script that closes the window, or one that shows the error.
 */
using System;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionMsgPriority 
    : WebAdmin_MsgRuleDialog
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

    protected Telerik.Web.UI.RadScriptManager scm;

    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

    protected Telerik.Web.UI.RadComboBox cbpriority;

    protected System.Web.UI.WebControls.Button cmdsave;

    protected System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;

    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

    protected Telerik.Web.UI.RadWindowManager Singleton;

    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The session value is applied only on the first request, so a postback keeps the user's
        // current choice instead of resetting it.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string type = base.GetType();
        string impParam = base.GetImpersonateParam();
        string sessionName = type + "RuleConMailPriority";

        MailPriority priority = WebMail_Session.GetSessionValueType <MailPriority>(sessionName, impParam);

        // Combo items are taken as Normal=0, High=1, Low=2, and this switch must stay in step with
        // the one in SaveData. Any other stored value, including Normal, selects index 0.
        switch (priority)
        {
            case MailPriority.High:
                cbpriority.SelectedIndex = 1;
                break;
            case MailPriority.Low:
                cbpriority.SelectedIndex = 2;
                break;
            default:
                cbpriority.SelectedIndex = 0;
                break;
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
            // Normal is kept for index 0 and for any index the switch doesn't list, such as -1
            // when nothing is selected.
            MailPriority priority = MailPriority.Normal;
            switch (cbpriority.SelectedIndex)
            {
                case 1:
                    priority = MailPriority.High;
                    break;
                case 2:
                    priority = MailPriority.Low;
                    break;
            }

            string type = base.GetType();
            string impParam = base.GetImpersonateParam();
            // This must be built exactly as in SetData, or the dialog would not reload the value
            // it saved.
            string sessionName = type + "RuleConMailPriority";

            WebMail_Session.SetSessionValueType<MailPriority>(sessionName, priority,impParam);
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(11);");
        }
        catch (Exception ex)
        {
            // Any exception is sent to the client through ShowError with the formatted message,
            // and no CloseWindow script is added.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }
}
