/// <summary>
/// Lets an administrator edit a list of CC addresses for a message rule condition as
/// newline-separated text, keeping it in a session slot. On first load, SetData reads the list and
/// fills the text box. On save, SaveData parses the text back into a list, stores it under the same
/// key, and queues a client script that either closes the window or shows the error.
/// </summary>
public class WebAdmin_Setting_Message_Rule_MsgRuleConditionCcAddr : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState {
    
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    
    protected Telerik.Web.UI.RadScriptManager scm;
    
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    
    protected Telerik.Web.UI.RadTextBox txt;
    
    protected System.Web.UI.WebControls.Button cmdsave;
    
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    
    protected Telerik.Web.UI.RadWindowManager Singleton;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e) {
        // Loads data on first request only, so postbacks keep the user's edited text.
        if ((this.IsPostBack == false)) {
            this.SetData();
        }
    }
    
    private void SetData() {
        string typeString = this.GetType().ToString();
        string impersonateParam = this.GetImpersonateParam();
        // The key joins the runtime type name with a fixed suffix; SaveData builds it the same
        // way, so both methods reach the same slot.
        string sessionRefId = (typeString + "RuleConCCAddr");
        System.Collections.Generic.List<string> value = WebMail_Session.GetSessionRefType<System.Collections.Generic.List<string>>(sessionRefId, impersonateParam);
        // A null value means nothing is stored yet, and the text box stays empty.
        if ((value != null)) {
            this.txt.Text = WebAdmin_Setting.GetStringsByNewLine(value);
        }
    }
    
    protected void cmdsave_Click(object sender, System.EventArgs e) {
        this.SaveData();
    }
    
    private void SaveData() {
        try {
            string typeString = this.GetType().ToString();
            string impersonateParam = this.GetImpersonateParam();
            string sessionRefId = (typeString + "RuleConCCAddr");
            System.Collections.Generic.List<string> value = WebAdmin_Setting.GetStringListByNewLine(this.txt.Text);
            WebMail_Session.SetSessionRefType<System.Collections.Generic.List<string>>(sessionRefId, value, impersonateParam);
            this.RadAjaxManager1.ResponseScripts.Add("CloseWindow(2);");
        }
        catch (System.Exception exc) {
            // The exception message goes through FormatMessage before being placed inside the
            // double-quoted ShowError call.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(exc.Message)));
        }
    }
}
