/// <summary>
/// Builds a new message rule from the dialog's inputs and appends it to a rule list held in session
/// under "SystemMsgRules". On the first request, the condition and action list boxes are filled and
/// ClearSessions is called with the "System" scope. On save, the enabled flag, the name, the
/// predicate from the combo index, and the conditions and actions named in two hidden fields are
/// combined into one rule. The dialog then closes through client script. Any exception, including a
/// missing session list, is sent to the browser as a ShowError call instead.
/// </summary>
public class WebAdmin_Setting_InsertMsgRule : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState {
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
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
        // Runs only on the first request, so postbacks keep what the user selected in the lists.
        if ((base.IsPostBack == false)) {
            WebAdmin_Setting.LoadMessageRuleConditions(this.list1);
            WebAdmin_Setting.LoadMessageRuleActions(this.list2);
            this.ClearSessions("System");
        }
    }
    protected void cmdsave_Click(object sender, System.EventArgs e) {
        try {
            // Saving needs the session list to be set up before the dialog opens; without it, the
            // save fails with a translated message.
            if ((this.Session["SystemMsgRules"] == null)) {
                throw new System.Exception(Resources.Translation.ExceptionMessageRuleFailedToAdd);
            }
            // If the session holds some other type, the cast yields null and the later Add throws,
            // which the catch reports.
            System.Collections.Generic.List<TaldaTec.TorlaNor.MessageRules.TorlaNorMessageRule> rulesessions = this.Session["SystemMsgRules"] as System.Collections.Generic.List<TaldaTec.TorlaNor.MessageRules.TorlaNorMessageRule>;
            bool enabled = this.chkenabled.Checked;
            string name = this.txtname.Text;
            TaldaTec.TorlaNor.MessageRules.MessageRulePredicate pred = this.GetPredicate(this.cbpred.SelectedIndex);
            // The hidden fields carry the client-side selections, which GetConditions and
            // GetActions resolve in the "System" scope.
            System.Collections.Generic.List<TaldaTec.TorlaNor.MessageRules.ITorlaNorMessageRuleCondition> conditions = this.GetConditions("System", this.selectedcon.Value);
            System.Collections.Generic.List<TaldaTec.TorlaNor.MessageRules.ITorlaNorMessageRuleAction> actions = this.GetActions("System", this.selectedact.Value);
            TaldaTec.TorlaNor.MessageRules.TorlaNorMessageRule rule = new TaldaTec.TorlaNor.MessageRules.TorlaNorMessageRule(conditions, pred, actions, name, enabled);
            rulesessions.Add(rule);
            this.Session["SystemMsgRules"] = rulesessions;
            this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (System.Exception ex) {
            // The message goes through FormatMessage before being placed inside the quoted script
            // argument.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
}
