/*
 * Edits one message rule in the user's rule list, which is kept in session under "UserMsgRules"
 * and looked up with the impersonation parameter. On first load, the index from the query string
 * is stored in view state, the condition and action list boxes are filled, "UserEdit" is cleared
 * and the rule's values are copied into the controls. On save, a new rule built from the controls
 * and the hidden selection fields replaces the rule at that index. A client script then closes the
 * dialog or shows an error.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.MessageRules;

public class WebMail_Setting_EditMsgRule : WebMail_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Session key for the rule list; both SetData and SaveData read it along with the
    /// impersonation parameter.
    /// </summary>
    private const string UserMsgRules = "UserMsgRules";

    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadComboBox cbpred;
    protected RadListBox list1;
    protected RadListBox list2;
    protected CheckBox chkenabled;
    protected TextBox txtname;
    protected RequiredFieldValidator rulenameRequired;
    protected Button cmdsave;
    protected ValidationSummary vs;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlInputHidden selectedcon;
    protected HtmlInputHidden selectedact;
    protected HtmlForm form1;

    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string index = (Request.QueryString["index"]);
            // Keeping the index in view state lets the save postback target the same rule that was
            // loaded.
            ViewState["index"] = index;

            WebAdmin_Setting.LoadMessageRuleConditions(list1);
            WebAdmin_Setting.LoadMessageRuleActions(list2);
            // Runs before SetData, which passes the same "UserEdit" key to SetConditions and
            // SetActions.
            ClearSessions("UserEdit");

            SetData();
        }
    }

    private void SetData()
    {
        string impersonparam = GetImpersonateParam();

        // With no index or no rule list, the form stays empty and no error is shown.
        if (ViewState["index"] == null || WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, impersonparam) == null)
            return;

        try
        {
            List<TorlaNorMessageRule> msgrules = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, impersonparam);
            if (msgrules == null) return;

            string index = ViewState["index"].ToString();
            // A non-numeric or out-of-range index throws, and the empty catch below then leaves
            // the controls partly or wholly unfilled.
            int i = Convert.ToInt32(index);
            TorlaNorMessageRule msgrule = msgrules[i];

            if (msgrule == null)
                return;

            txtname.Text = msgrule.Name;
            chkenabled.Checked = msgrule.IsRuleEnabled;
            
            SetPredicate(msgrule.Predicate, cbpred);
            SetConditions("UserEdit", msgrule.Conditions, list1, impersonparam);
            SetActions("UserEdit", msgrule.Actions, list2, impersonparam);
        }
        catch (Exception)
        {
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        string impersonparam = GetImpersonateParam();

        // Same guard as in SetData, but here the failure is reported to the client through
        // ShowError.
        if (ViewState["index"] == null || WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, impersonparam) == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('The Message Rule failed to be updated.');");
            return;
        }

        try
        {
            List<TorlaNorMessageRule> msgrules = WebMail_Session.GetSessionRefType<List<TorlaNorMessageRule>>(UserMsgRules, impersonparam);
            string index = ViewState["index"].ToString();
            int i = Convert.ToInt32(index);
            // An out-of-range index throws here and reaches the catch, which shows the exception
            // message.
            TorlaNorMessageRule oldmsgrule = msgrules[i];

            if (oldmsgrule == null)
                throw new Exception("Message Rule not found.");

            bool enabled = chkenabled.Checked;
            string name = txtname.Text;
            MessageRulePredicate predicate = GetPredicate(cbpred.SelectedIndex);

            // The hidden fields carry the client-side selections, which GetConditions and
            // GetActions turn into rule objects under the "UserEdit" key.
            List<ITorlaNorMessageRuleCondition> conditions = GetConditions("UserEdit", selectedcon.Value, impersonparam);
            List<ITorlaNorMessageRuleAction> actions = GetActions("UserEdit", selectedact.Value, impersonparam);

            TorlaNorMessageRule msgrule = new TorlaNorMessageRule(conditions, predicate, actions, name, enabled);
            // The rule is replaced in the list object read from session, so its position and the
            // order of the other rules are kept.
            msgrules[i] = msgrule;

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception y)
        {
            // The exception text goes through FormatMessage before it is placed inside the
            // double-quoted ShowError argument.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(y.Message)));
        }
    }
}
