/*
 * Builds one domain message rule from the dialog's inputs and appends it to a rule list kept in
 * session state. On the first request the page fills the condition and action list boxes and calls
 * ClearSessions with "Domain". On save it reads the enabled flag, the name, the predicate index
 * and the two hidden inputs. Inherited helpers turn these into a predicate, conditions and
 * actions, and a new TorlaNorMessageRule is added to the list stored under "DomainMsgRules". That
 * list must already be in session before save is clicked. Outcomes reach the browser only as
 * client scripts queued on RadAjaxManager1, one for success and one carrying the error text.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.SessionState;
    using System.Xml.Serialization;
    using Telerik.Web.UI;
    using TaldaTec.TorlaNor.Config;
    using TaldaTec.TorlaNor.MessageRules;
    
    
    public partial class WebAdmin_Domain_Setting_InsertMsgRule : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// RadScriptBlock1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
        
        /// <summary>
        /// scm control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadScriptManager scm;
        
        /// <summary>
        /// RadStyleSheetManager1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
        
        /// <summary>
        /// RadFormDecorator1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
        
        /// <summary>
        /// cbpred control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadComboBox cbpred;
        
        /// <summary>
        /// list1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadListBox list1;
        
        /// <summary>
        /// Span1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span1;
        
        /// <summary>
        /// list2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadListBox list2;
        
        /// <summary>
        /// chkenabled control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkenabled;
        
        /// <summary>
        /// txtname control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtname;
        
        /// <summary>
        /// rulenameRequired control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rulenameRequired;
        
        /// <summary>
        /// cmdsave control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button cmdsave;
        
        /// <summary>
        /// vs control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ValidationSummary vs;
        
        /// <summary>
        /// RadAjaxManager1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
        
        /// <summary>
        /// RadAjaxLoadingPanel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        
        /// <summary>
        /// Singleton control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadWindowManager Singleton;
        
        /// <summary>
        /// selectedcon control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden selectedcon;
        
        /// <summary>
        /// selectedact control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden selectedact;
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Page Load event.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            // Runs only on the first request, so a postback from the save button does not reload
            // the list boxes or repeat the session clearing.
            if ((IsPostBack == false)) {
                // Static helpers on WebAdmin_Setting fill list1 with the available conditions and
                // list2 with the available actions.
                WebAdmin_Setting.LoadMessageRuleConditions(this.list1);
                WebAdmin_Setting.LoadMessageRuleActions(this.list2);
                // Uses the same "Domain" scope string that cmdsave_Click later passes to
                // GetConditions and GetActions.
                this.ClearSessions("Domain");
            }
        }
        
        /// <summary>
        /// cmdsave_Click event.
        /// </summary>
        protected void cmdsave_Click(object sender, System.EventArgs e) {
            // Every failure below ends in the catch block, so the client always gets exactly one
            // script, either the success call or the error call. Failures include the missing
            // session list, a cast that yields null, and any exception from the helpers or the
            // rule constructor.
            try {
                // The rule list must already be in session under this key. A missing list is
                // reported with the localized add-failed message; no new empty list is created
                // here.
                if ((this.Session["DomainMsgRules"] == null)) {
                    throw new Exception(Resources.Translation.ExceptionMessageRuleFailedToAdd);
                }
                // The as cast gives null if the session holds a value of another type. The Add
                // call further down then throws, and that also lands in the catch.
                List<TorlaNorMessageRule> listrules = (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>);
                bool enabled = this.chkenabled.Checked;
                string rulename = this.txtname.Text;
                // The raw combo index is passed through unchanged, so the mapping from position to
                // MessageRulePredicate lives in GetPredicate and has to follow the item order of
                // cbpred.
                MessageRulePredicate predicate = this.GetPredicate(this.cbpred.SelectedIndex);
                // Both hidden inputs carry the client's selection as a plain string. GetConditions
                // and GetActions turn those strings into objects, each scoped by "Domain".
                List<ITorlaNorMessageRuleCondition> conds = this.GetConditions("Domain", this.selectedcon.Value);
                List<ITorlaNorMessageRuleAction> actions = this.GetActions("Domain", this.selectedact.Value);
                // Argument order is conditions, predicate, actions, name, enabled flag.
                TorlaNorMessageRule torlanorrule = new TorlaNorMessageRule(conds, predicate, actions, rulename, enabled);
                // The new rule is appended after all existing rules in the list. The next line
                // writes the same list back under the same session key.
                listrules.Add(torlanorrule);
                this.Session["DomainMsgRules"] = (listrules);
                // Queued for the browser to run when the AJAX response arrives. This handler
                // writes only to the session list and persists nothing else.
                this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
            }
            catch (Exception ex) {
                // The exception text passes through WebAdmin_Utility.FormatMessage before it is
                // placed inside a double-quoted JavaScript string argument to ShowError.
                this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
            }
        }
    }
}
