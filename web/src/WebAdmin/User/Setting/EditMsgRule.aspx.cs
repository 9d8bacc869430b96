/*
 * Edits one message rule kept in the session list "UserMsgRules", chosen by the "index"
 * query-string value. On first load the index is kept in view state, the condition and action list
 * boxes are filled, ClearSessions runs for "UserEdit", and the rule's values are copied into the
 * form. On save, a new rule built from the form replaces the list entry at that index, and a
 * client script either closes the dialog and rebinds or shows an error.
 */
using System;
using System.Collections.Generic;
using System.Web.SessionState;

using TaldaTec.TorlaNor.MessageRules;
using Resources;

public partial class WebAdmin_User_Setting_EditMsgRule : WebAdmin_MsgRuleDialog
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {

            string index = Request.QueryString["index"];

            // The query string is read only on first load, so view state carries the index to
            // SaveData on later postbacks.
            ViewState["index"] = index;

            //Fill out RuleWizard ListBoxes
            WebAdmin_Setting.LoadMessageRuleConditions(list1);
            WebAdmin_Setting.LoadMessageRuleActions(list2);

            //Clear session variables
            ClearSessions("UserEdit");

            SetData();

        }
    }

    private void SetData()
    {
        if (ViewState["index"] == null)
            return;

        // A non-numeric or out-of-range index throws and is swallowed here, leaving the form empty
        // or only partly filled.
        try
        {
            List<TorlaNorMessageRule> rules = Session["UserMsgRules"] as List<TorlaNorMessageRule>;

            if (rules == null)
                return;

            string srule = ViewState["index"].ToString();

            // For example "?index=2" selects rules[2], the third rule in the list.
            int rule = Convert.ToInt32(srule);

            TorlaNorMessageRule mr = rules[rule];

            if (mr == null)
                return;

            txtname.Text = mr.Name;
            chkenabled.Checked = mr.IsRuleEnabled;

            //Set Predicate and Conditions and Actions values
            SetPredicate(mr.Predicate, cbpred);
            SetConditions("UserEdit", mr.Conditions, list1);
            SetActions("UserEdit", mr.Actions, list2);
        }
        catch (Exception) { }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        if (ViewState["index"] == null || Session["UserMsgRules"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", Translation.ExceptionMessageRuleFailedToUpdate));
            return;
        }

        try
        {
            List<TorlaNorMessageRule> rules = Session["UserMsgRules"] as List<TorlaNorMessageRule>;

            string srule = ViewState["index"].ToString();
            int rule = Convert.ToInt32(srule);

            // An out-of-range index throws before this null check and also ends in the catch
            // below.
            if (rules[rule] == null)
                throw new Exception(Translation.ExceptionMessageRuleNotFound);

            //User Entered values
            bool enabled = chkenabled.Checked;
            string name = txtname.Text;
            MessageRulePredicate predicate = GetPredicate(cbpred.SelectedIndex);
            List<ITorlaNorMessageRuleCondition> conditions = GetConditions("UserEdit", selectedcon.Value);
            List<ITorlaNorMessageRuleAction> actions = GetActions("UserEdit", selectedact.Value);

            //Create New Rule
            TorlaNorMessageRule mr = new TorlaNorMessageRule(conditions, predicate, actions, name, enabled);

            //Update the list
            rules[rule] = mr;

            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");

        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }

    }
}
