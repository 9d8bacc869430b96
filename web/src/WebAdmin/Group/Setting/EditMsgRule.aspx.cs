/*
 * Edits one message rule held in the session list "GroupMsgRules" at the position given by the
 * "index" query value. On the first load, the page fills the condition and action lists and shows
 * that rule's current values. On save, it builds a new rule from the controls and replaces the
 * list entry at the same position. The result goes back to the browser as a CloseAndRebind() or
 * ShowError(...) script.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.MessageRules;

public partial class WebAdmin_Group_Setting_EditMsgRule :
    WebAdmin_MsgRuleDialog,
    System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The query value is read only on the first request and kept in ViewState, so the save
        // postback still knows which rule it is editing.
        if (!IsPostBack)
        {
            String index = Request.QueryString["index"];
            ViewState["index"] = index;

            WebAdmin_Setting.LoadMessageRuleConditions(list1);
            WebAdmin_Setting.LoadMessageRuleActions(list2);
            // This runs before SetData, so any state kept under the "GroupEdit" key is reset
            // before the rule's conditions and actions are set under that same key.
            ClearSessions("GroupEdit");
            SetData();
        }
    }

    private void SetData()
    {
        if (ViewState["index"] == null)
            return;

        // Every failure here is swallowed and leaves the form partly or fully blank. Examples are
        // a non-numeric index or index "5" when the list holds three rules.
        try
        {
            List<TorlaNorMessageRule> list = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;
            if (list == null)
                return;

            String indexStr = ViewState["index"].ToString();
            Int32 index = Convert.ToInt32(indexStr);
            TorlaNorMessageRule rule = list[index];
            if (rule == null)
                return;

            txtname.Text = rule.Name;
            chkenabled.Checked = rule.IsRuleEnabled;
            SetPredicate(rule.Predicate, cbpred);
            SetConditions("GroupEdit", rule.Conditions, list1);
            SetActions("GroupEdit", rule.Actions, list2);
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
        // With no index or no rule list in the session there is nothing to replace, so only an
        // error script is sent.
        if (ViewState["index"] == null || Session["GroupMsgRules"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + Resources.Translation.ExceptionMessageRuleFailedToUpdate + @""");");
            return;
        }

        try
        {
            List<TorlaNorMessageRule> list = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;

            String indexStr = ViewState["index"].ToString();
            Int32 index = Convert.ToInt32(indexStr);
            // An out-of-range index throws here, and the catch below turns its message into a
            // ShowError script.
            if (list[index] == null)
                throw new Exception(Resources.Translation.ExceptionMessageRuleNotFound);
            
            bool enabled = chkenabled.Checked;
            String name = txtname.Text;
            MessageRulePredicate predicate = GetPredicate(cbpred.SelectedIndex);
            List<ITorlaNorMessageRuleCondition> conditions = GetConditions("GroupEdit", selectedcon.Value);
            List<ITorlaNorMessageRuleAction> actions = GetActions("GroupEdit", selectedact.Value);
            TorlaNorMessageRule rule = new TorlaNorMessageRule(conditions, predicate, actions, name, enabled);
            
            // The entry is replaced inside the list object held by the session, so the session
            // needs no reassignment.
            list[index] = rule;
            RadAjaxManager1.ResponseScripts.Add(@"CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + WebAdmin_Utility.FormatMessage(ex.Message) + @""");");
        }
    }
}
