/*
 * Edits one entry of the message rule list held in the DomainMsgRules session slot, chosen by the
 * index query parameter. On the first load the index is copied to ViewState, the condition and
 * action lists are filled, the DomainEdit session data is cleared, and SetData copies the rule
 * into the form. Saving builds a new rule from the form and the two hidden fields, replaces the
 * list entry in place, and answers with CloseAndRebind or ShowError script through
 * RadAjaxManager1.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.MessageRules;


   public class WebAdmin_Domain_Setting_EditMsgRule : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
    {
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

        protected void Page_Load(object sender, EventArgs e)
        {
         // Only the first request reads the query string; postbacks take the index from ViewState.
         if (!IsPostBack) {
             string index = Request.QueryString["index"];
             ViewState["index"] = index;
             WebAdmin_Setting.LoadMessageRuleConditions(list1);
             WebAdmin_Setting.LoadMessageRuleActions(list2);
             // Clearing comes before SetData, which passes the same DomainEdit key to
             // SetConditions and SetActions.
             ClearSessions("DomainEdit");
             SetData();
          }
        }
        


        /// <summary>
        /// Copies the chosen rule into the form: index "2" loads rules[2]; a non-numeric index
        /// throws FormatException and index 5 on a list of three throws
        /// ArgumentOutOfRangeException, and the empty catch then leaves the form as Page_Load
        /// filled it.
        /// </summary>
        private void SetData() {
            if (ViewState["index"] == null) {
                return;
            }

            try{

            List<TorlaNorMessageRule> rules = Session["DomainMsgRules"] as List<TorlaNorMessageRule>;
            if (rules == null) {
                return;
            }

            string pindex = ViewState["index"].ToString();
            int index = Convert.ToInt32(pindex);

            TorlaNorMessageRule rule = rules[index];
            if (rule == null) {
                return;
            }

            txtname.Text = rule.Name;
           chkenabled.Checked = rule.IsRuleEnabled;
            SetPredicate(rule.Predicate, cbpred);
            SetConditions("DomainEdit", rule.Conditions, list1);
            SetActions("DomainEdit", rule.Actions, list2);


            }
            catch (Exception) {
   
            }
        }


        protected void cmdsave_Click(object sender, EventArgs e) {
            SaveData();
        }


        private void SaveData() {

            // Without an index or a rule list there is nothing to update, so the error is shown at
            // once.
            if (ViewState["index"] == null || Session["DomainMsgRules"] == null) {
                RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");",Resources.Translation.ExceptionMessageRuleFailedToUpdate));
                return;
            }

            try {


            List<TorlaNorMessageRule> rules = Session["DomainMsgRules"] as List<TorlaNorMessageRule>;
            string pindex = ViewState["index"].ToString();
            int index = Convert.ToInt32(pindex);

            // A bad index throws here, and the catch below reports it as an error script.
            TorlaNorMessageRule rule = rules[index];
            if (rule == null) {
                throw new Exception(Resources.Translation.ExceptionMessageRuleNotFound);
            }

            bool enableStatus = chkenabled.Checked;
        string name  = txtname.Text;
           MessageRulePredicate predicate = GetPredicate(cbpred.SelectedIndex);

           // Conditions and actions are rebuilt from the hidden fields selectedcon and
           // selectedact, not from the list boxes.
           List<ITorlaNorMessageRuleCondition> conditions = GetConditions("DomainEdit", selectedcon.Value);
           List<ITorlaNorMessageRuleAction> actions = GetActions("DomainEdit", selectedact.Value);
          
          // The entry is replaced with a new rule object rather than modified, so the other rules
          // keep their positions in the session list.
          TorlaNorMessageRule newRule = new TorlaNorMessageRule(conditions, predicate, actions, name, enableStatus);
          rules[index] = newRule;
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");


            }
            catch (Exception exc) {
                  // Any failure in the steps above reaches the client as a ShowError call, with
                  // the exception text passed through FormatMessage first.
                  RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(exc.Message)));
            }


        }


    }
