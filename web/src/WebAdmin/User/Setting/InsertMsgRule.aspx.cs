using System;
using System.Collections.Generic;
using System.Web.Profile;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.MessageRules;

public partial class WebAdmin_User_Setting_InsertMsgRule : WebAdmin_MsgRuleDialog
{
    /// <summary>
    /// Loads the set of conditions and actions.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Lists are filled once; on postback their state comes from view state.
        if (!IsPostBack)
        {
            WebAdmin_Setting.LoadMessageRuleConditions(list1);
            WebAdmin_Setting.LoadMessageRuleActions(list2);
            // Runs only on the first load, so postbacks keep the user's current picks.
            ClearSessions("User");
        }
    }

    /// <summary>
    /// Adds the new message rule. This only takes effect after saving all message rules.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="global::System.EventArgs"/> instance containing the event data.</param>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        try
        {
            if (Session["UserMsgRules"] == null)
                throw new Exception(Resources.Translation.ExceptionMessageRuleFailedToAdd);

            // The null check above only guarantees a value exists; if it is not a
            // List<TorlaNorMessageRule>, the cast yields null and Add throws, which the catch
            // reports as an error.
            List<TorlaNorMessageRule> rules = Session["UserMsgRules"] as List<TorlaNorMessageRule>;
            bool enabled = chkenabled.Checked;
            string name = txtname.Text;
            MessageRulePredicate predicate = GetPredicate(cbpred.SelectedIndex);
            List<ITorlaNorMessageRuleCondition> conditions = GetConditions("User", selectedcon.Value);
            List<ITorlaNorMessageRuleAction> actions = GetActions("User", selectedact.Value);

            TorlaNorMessageRule rule = new TorlaNorMessageRule(conditions, predicate, actions, name, enabled);
            rules.Add(rule);
            // The rule is only added to the pending session list, so it takes effect only after
            // all message rules are saved.
            Session["UserMsgRules"] = rules;

            // close the dialog and refresh the grid
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // Any failure, including the missing session list, leaves the dialog open and shows
            // the message through the client ShowError script instead of closing it.
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #region Properties

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }
    #endregion
}
