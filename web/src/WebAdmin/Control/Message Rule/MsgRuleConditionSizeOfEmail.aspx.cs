/*
 * Edits a minimum and maximum email size stored as integers in the web session. The first load
 * shows both stored values. Save runs the "gu" validation group, turns the text boxes into
 * integers with empty meaning 0, stores both under keys built from the page's GetType() result,
 * and closes the dialog by script. Errors are shown by script while the dialog stays open.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionSizeOfEmail : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string pg_type = GetType();
        string impersonate = GetImpersonateParam();

        string minemailsizename = pg_type + "RuleConMinEmailSize";
        string maxemailsizename = pg_type + "RuleConMaxEmailSize";

        // SaveData builds the same keys, so any change here must be made there too.
        int minsize = WebMail_Session.GetSessionValueType<int>(
                minemailsizename,
                impersonate);
        int maxsize = WebMail_Session.GetSessionValueType<int>(
                maxemailsizename,
                impersonate);

        txtsizeofemailmin.Text = string.Format("{0}", minsize);
        txtsizeofemailmax.Text = string.Format("{0}", maxsize);
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            Validate("gu");
            // A failed validator, such as CheckMinValue, stops the save before any session write,
            // and no close script is sent.
            if (!IsValid) return;

            string pg_type = GetType();
            string impersonate = GetImpersonateParam();

            string minemailsizename = pg_type + "RuleConMinEmailSize";
            string maxemailsizename = pg_type + "RuleConMaxEmailSize";

            // Convert.ToInt32 throws on non-numeric or out-of-range text, and that exception lands
            // in the catch below.
            int minemailsize = string.IsNullOrEmpty(txtsizeofemailmin.Text) ? 0 : Convert.ToInt32(txtsizeofemailmin.Text);
            int maxemailsize = string.IsNullOrEmpty(txtsizeofemailmax.Text) ? 0 : Convert.ToInt32(txtsizeofemailmax.Text);

            WebMail_Session.SetSessionValueType<int>(
                minemailsizename,
                minemailsize,
                impersonate);
            WebMail_Session.SetSessionValueType<int>(
                maxemailsizename,
                maxemailsize,
                impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(10);");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(
                string.Format(
                    "ShowError(\"{0}\");", 
                    WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    protected void CheckMinValue(object source, ServerValidateEventArgs args)
    {
        // A result is set only when both boxes hold values: min 5 with max 10 passes, and min 10
        // with max 5 fails. Otherwise args.IsValid keeps the value it arrived with.
        if (txtsizeofemailmin.Value.HasValue && txtsizeofemailmax.Value.HasValue)
        {
            if (txtsizeofemailmin.Value <= txtsizeofemailmax.Value &&
                txtsizeofemailmin.Value.HasValue && txtsizeofemailmax.Value.HasValue)
                args.IsValid = true;
            else
                args.IsValid = false;
        }
    }
}
