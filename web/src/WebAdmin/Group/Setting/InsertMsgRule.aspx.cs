/*
 * Adds a new message rule to the session list "GroupMsgRules". The first load fills the condition
 * and action choices and clears state under the "Group" key, which is separate from the edit
 * page's "GroupEdit" key. Save builds a rule from the controls, appends it, and sends a
 * CloseAndRebind() script, or ShowError with the exception message on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.MessageRules;

public partial class WebAdmin_Group_Setting_InsertMsgRule :
    WebAdmin_MsgRuleDialog,
    System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            WebAdmin_Setting.LoadMessageRuleConditions(list1);
            WebAdmin_Setting.LoadMessageRuleActions(list2);
            ClearSessions("Group");
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        try
        {
            // Save the new the Group Message Rule
            if (Session["GroupMsgRules"] == null)
                throw new Exception(Resources.Translation.ExceptionMessageRuleFailedToAdd);

            List<TorlaNorMessageRule> list = Session["GroupMsgRules"] as List<TorlaNorMessageRule>;
            
            bool enabled = chkenabled.Checked;
            String name = txtname.Text;
            MessageRulePredicate predicate = GetPredicate(cbpred.SelectedIndex);
            List<ITorlaNorMessageRuleCondition> conditions = GetConditions("Group", selectedcon.Value);
            List<ITorlaNorMessageRuleAction> actions = GetActions("Group", selectedact.Value);
            TorlaNorMessageRule rule = new TorlaNorMessageRule(conditions, predicate, actions, name, enabled);
            // The new rule is appended, so it takes the last position in the list.
            list.Add(rule);
            Session["GroupMsgRules"] = list;

            RadAjaxManager1.ResponseScripts.Add(@"CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // Any failure, including a missing session list, reaches the browser as a formatted
            // ShowError call, and the dialog stays open.
            RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + WebAdmin_Utility.FormatMessage(ex.Message) + @""");");
        }
    }
}
