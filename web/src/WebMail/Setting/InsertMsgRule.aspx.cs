/*
 * Adds one message rule to the rule list held in session for the current user, or for the
 * impersonated user. On first load, it fills the condition and action list boxes and calls
 * ClearSessions for "User". On save, it builds a rule from the form and the hidden selection
 * fields, appends it, and stores the list again. It then tells client script to close and rebind,
 * or to show an error.
 */
using System;
using System.Collections.Generic;
using TaldaTec.TorlaNor.MessageRules;

public class WebMail_Setting_InsertMsgRule : WebMail_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Session key of the rule list. Saving fails if nothing is stored under it.
    /// </summary>
    private const string UserMsgRules = "UserMsgRules";

    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected Telerik.Web.UI.RadComboBox cbpred;
    protected Telerik.Web.UI.RadListBox list1;
    protected Telerik.Web.UI.RadListBox list2;
    protected System.Web.UI.WebControls.CheckBox chkenabled;
    protected System.Web.UI.WebControls.TextBox txtname;
    protected System.Web.UI.WebControls.RequiredFieldValidator rulenameRequired;
    protected System.Web.UI.WebControls.Button cmdsave;
    protected System.Web.UI.WebControls.ValidationSummary vs;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlInputHidden selectedcon;
    protected System.Web.UI.HtmlControls.HtmlInputHidden selectedact;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e) {
        // Postbacks, including the save click, skip refilling the lists and clearing session
        // state.
        if (!IsPostBack) {
            WebAdmin_Setting.LoadMessageRuleConditions(list1);
            WebAdmin_Setting.LoadMessageRuleActions(list2);
            ClearSessions("User");
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e) {
        try {
            var impersonateParam = GetImpersonateParam();
            // Without a stored list there is nothing to append to. Throwing sends control to the
            // catch, which reports the message to the client.
            if ((WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, impersonateParam)) == null) {
                throw new Exception("The Message Rule failed to be added.");
            }
            var rl = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, impersonateParam);
            var en = chkenabled.Checked;
            var nm = txtname.Text;
            var p = GetPredicate(cbpred.SelectedIndex);
            // The hidden fields carry the client's selected conditions and actions. They are
            // resolved with the same impersonation parameter as the rule list.
            var cl = GetConditions("User", selectedcon.Value, impersonateParam);
            var al = GetActions("User", selectedact.Value, impersonateParam);
            var r = new TorlaNorMessageRule(cl, p, al, nm, en);
            rl.Add(r);
            // Stores the list under the same key and parameter so that later requests see the new
            // rule.
            WebMail_Session.SetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, rl, impersonateParam);
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        } catch (Exception ex) {
            // FormatMessage is applied to the exception text before it is embedded in the
            // ShowError script call.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
