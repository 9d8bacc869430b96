/*
 * Edits a message-rule subject condition kept in session through a dialog. On first load, a list
 * of subject strings and a boolean flag are read from two session keys and shown in a text box,
 * one per line, and a check box. On save, the text is split back into a list, both values are
 * written to the same keys, and a client script closes the window or shows the error.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Telerik.Web.UI;

public class WebAdmin_Setting_Message_Rule_MsgRuleConditionSubject : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState {
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected CheckBox chk;
    protected RadTextBox txt;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e) {
        // Postbacks skip this, so the user's edits are not overwritten by stored values.
        if (!IsPostBack) {
            SetData();
        }
    }
    private void SetData() {
        String type = GetType();
        String impersonateParam = GetImpersonateParam();
        // Keys are built from the type string plus fixed suffixes; SaveData builds them
        // identically, e.g. type "X" gives "XRuleConSubject" and "XRuleConSubjectCaseStive".
        String sessKeySubject = type + "RuleConSubject";
        String sessKeyStive = type + "RuleConSubjectCaseStive";

        List<string> subjects = WebMail_Session.GetSessionRefType<List<string>>(sessKeySubject, impersonateParam);
        bool stive = WebMail_Session.GetSessionValueType<bool>(sessKeyStive, impersonateParam);

        // With no stored list the text box stays empty, but the check box is still set.
        if (subjects != null) {
            this.txt.Text = WebAdmin_Setting.GetStringsByNewLine(subjects);
        }
        this.chk.Checked = stive;
    }
    protected void cmdsave_Click(object sender, EventArgs e) {
        this.SaveData();
    }
    private void SaveData() {
        try {
            string type = GetType();
            string impersonateParam = GetImpersonateParam();
            string sessKeySubject = type + "RuleConSubject";
            string sessKeyStive = type + "RuleConSubjectCaseStive";

            // Each line becomes one entry, and the list replaces the stored one.
            List<string> subjects = WebAdmin_Setting.GetStringListByNewLine(this.txt.Text);
            bool stive = this.chk.Checked;

            WebMail_Session.SetSessionRefType<List<string>>(sessKeySubject, subjects, impersonateParam);
            WebMail_Session.SetSessionValueType<bool>(sessKeyStive, stive, impersonateParam);

            // Reached only after both session writes succeed.
            this.RadAjaxManager1.ResponseScripts.Add("CloseWindow(4);");
        } catch (Exception f) {
            // The message is formatted before being embedded in a quoted script string.
            this.RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(f.Message)));
        }
    }
	protected System.Web.Profile.DefaultProfile Profile {
		get { return (System.Web.Profile.DefaultProfile) Context.Profile; }
	}
	protected new ASP.global_asax ApplicationInstance {
		get { return (ASP.global_asax) Context.ApplicationInstance; }
	}
}
