/*
 * Edits the ordered list of message rules kept in one domain's "Message Rule Domain" setting, and
 * can copy that setting to other domains. On the first request the domain name comes from the
 * query string and is kept in ViewState. The working copy of the rules lives in
 * Session["DomainMsgRules"]; the list box is rebound from it, and reordering and deletion change
 * it before anything is saved. Ajax requests carry a command string that picks a list command, a
 * save of the current domain, or a save of the current domain plus named domains or every other
 * configured domain. Each save snapshots the setting's lock, visibility and value, applies the
 * settings control's choices and writes the rules, rolling the snapshot back when writing fails;
 * the current domain's result reaches the reporting code through currStatus and currErr.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.SessionState;
    using Telerik.Web.UI;
    using TaldaTec.TorlaNor.Config;
    using TaldaTec.TorlaNor.MessageRules;
    
    
    public partial class WebAdmin_Domain_Setting_MsgRule : CommonPage, System.Web.SessionState.IRequiresSessionState {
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
        /// stoolmain control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadToolBar stoolmain;
        
        /// <summary>
        /// immain control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Image immain;
        
        /// <summary>
        /// lst1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadListBox lst1;
        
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
        /// RuleDialog control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadWindow RuleDialog;
        
        /// <summary>
        /// Singleton control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadWindowManager Singleton;
        
        /// <summary>
        /// RadContextMenu1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
        
        /// <summary>
        /// sinfo1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::ASP.webadmin_control_settinginfo_ascx sinfo1;
        
        /// <summary>
        /// ttmain control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadToolTip ttmain;
        
        /// <summary>
        /// chklocked control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked;
        
        /// <summary>
        /// currStatus control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox currStatus;
        
        /// <summary>
        /// currErr control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Literal currErr;
        
        /// <summary>
        /// ScriptScriptMisc_JavaGeneralSettingIfYouContinue control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
        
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
            // Setup runs only on the first request; postbacks and Ajax calls rely on the ViewState
            // and Session values stored here.
            if ((IsPostBack == false)) {
                string dom = Request.QueryString["domain"];
                // The domain is copied into ViewState so that later postbacks use the domain this
                // page was opened for, not the query string.
                this.ViewState["domain"] = (string)dom;
                bool isdomainadmin;
                // The user must be valid for this domain. Redirect with endResponse true ends the
                // request, so the code below runs only for a valid user.
                if ((WebAdmin_Utility.IsValidUser(this.Page.User.Identity.Name, dom, out isdomainadmin) == false)) {
                    Response.Redirect("~/Logout.aspx", true);
                }
                // Kept for SetData, which hides the Apply choice from domain administrators.
                this.ViewState["isdomainadmin"] = (bool)isdomainadmin;
                TransalationTool.Transalate_ListBox(lst1, base.GetCurrentCulture());
                // SetData fills the session list and binds lst1 from it, so the page opens showing
                // the stored rules.
                this.SetData();
            }
        }
        
        /// <summary>
        /// Loads the domain's stored rule setting, configures the settings control and lock state
        /// from it, puts a copy of the rules into the session and rebinds the list. It is called on
        /// first load and again at the end of most Ajax commands.
        /// </summary>
        private void SetData() {
            // The old session list is dropped first, so that an early return below leaves no rules
            // from an earlier load in the session.
            this.Session["DomainMsgRules"] = (null);
            if (((this.ViewState["domain"] == null) 
                        || (this.ViewState["isdomainadmin"] == null))) {
                return;
            }
            TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(this.ViewState["domain"].ToString());
            if ((dom == null)) {
                return;
            }
            bool isdomainadmin = (bool)this.ViewState["isdomainadmin"];
            // The setting name must match the one used by every save and refresh method below, or
            // they would edit a different field.
            TorlaNorSettingField<List<TorlaNorMessageRule>> fields = dom.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Domain");
            sinfo1.SetSetting<List<TorlaNorMessageRule>>(fields);
            sinfo1.EnableInheriting = false;
            // Domain administrators get no Apply option, so they cannot push this setting to other
            // domains through sinfo1.
            sinfo1.EnableApply = !isdomainadmin;
            // Whether the lock option is offered depends on the setting field and the signed-in
            // user, as decided by WebAdmin_Utility.CanAccessLock.
            sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<List<TorlaNorMessageRule>>(fields, this.Page.User.Identity.Name);
            // A locked setting disables the list. The hidden chklocked input carries the same
            // state to the page as "locked", or as an empty value when unlocked.
            lst1.Enabled = !fields.Locked;
            chklocked.Value = (fields.Locked ? "locked" : null);
            // A new list is built from EffectiveValue, so reordering and deleting in the session
            // list do not change the field's list until a save assigns it. The rule objects
            // themselves are shared with the field.
            List<TorlaNorMessageRule> rules = new List<TorlaNorMessageRule>(fields.EffectiveValue);
            this.Session["DomainMsgRules"] = (rules);
            this.ReloadList();
        }
        
        /// <summary>
        /// Rebinds lst1 from the session list without touching stored settings. An empty or missing
        /// session list leaves the list box as it is.
        /// </summary>
        private void ReloadList() {
            if ((this.Session["DomainMsgRules"] == null)) {
                return;
            }
            List<TorlaNorMessageRule> rules = (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>);
            List<WebAdmin_MsgRuleField> ls = new List<WebAdmin_MsgRuleField>();
            // Each row records its position in the session list. For example, rules [X, Y] give
            // rows (X, index 0) and (Y, index 1), so a selected item's value maps straight back to
            // ls[index].
            for (int i = 0; (i < rules.Count); i++) {
                string name = rules[i].Name;
                bool isenabled = rules[i].IsRuleEnabled;
                ls.Add(new WebAdmin_MsgRuleField((bool)isenabled, (string)name, (int)i));
            }
            // Index serves as both key and value, which DeleteData reads back through item.Value.
            this.lst1.DataKeyField = "Index";
            this.lst1.DataTextField = "RuleName";
            this.lst1.DataValueField = "Index";
            this.lst1.DataSource = ls;
            this.lst1.DataBind();
        }
        
        /// <summary>
        /// RadAjaxManager1_AjaxRequest event.
        /// </summary>
        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e) {
            // Dispatches on the client's argument: fixed list commands return early, a
            // comma-separated argument names several domains, and any other argument except
            // SaveAll and SaveCurrent* is treated as one domain name. Save paths then report
            // through response scripts and end with SetData, except SaveCurrent2.
            if (string.IsNullOrEmpty(e.Argument)) {
                return;
            }
            switch (e.Argument) {
                case "Delete":
                    this.DeleteData();
                    return;
                // DisableList and EnableList change only the controls and the hidden lock flag,
                // not the stored setting.
                case "DisableList":
                    lst1.Enabled = false;
                    chklocked.Value = ("locked");
                    sinfo1.EnableInheriting = false;
                    sinfo1.EnableVisible = false;
                    sinfo1.EnableApply = false;
                    sinfo1.EnableSetToDefault = false;
                    return;
                case "EnableList":
                    lst1.Enabled = true;
                    chklocked.Value = ("");
                    sinfo1.EnableInheriting = false;
                    sinfo1.EnableVisible = true;
                    sinfo1.EnableApply = true;
                    sinfo1.EnableSetToDefault = true;
                    return;
                // ReloadList keeps unsaved session edits, while RefreshList first replaces them
                // with the stored rules.
                case "ReloadList":
                    this.ReloadList();
                    return;
                case "RefreshList":
                    this.RefreshData();
                    this.ReloadList();
                    return;
            }
            // A domain name cannot itself hold a comma here, so any comma marks a list such as
            // "a.com,b.com" for a multi-domain save.
            if (e.Argument.Contains(",")) {
                this.SaveSelectedMsgRulesAjax(e.Argument);
            }
            else {
                // Any argument not matched so far, and not SaveAll or SaveCurrent*, is taken to be
                // a single domain name.
                if (((e.Argument != "SaveAll") 
                            && (e.Argument.Contains("SaveCurrent") == false))) {
                    // When currStatus is already checked, the current domain is not saved again in
                    // this request; the single-domain report then reads that status.
                    if ((currStatus.Checked == false)) {
                        SaveMsgRules();
                    }
                    this.SaveMsgRulesAjax(e.Argument);
                }
            }
            // The current domain is saved before the others, so currStatus and currErr hold its
            // result when SaveAllMsgRulesAjax builds its message.
            if ((e.Argument == "SaveAll")) {
                SaveMsgRules();
                this.SaveAllMsgRulesAjax();
            }
            // currStatus is reset after a successful report, so the next request starts with an
            // unchecked status.
            if ((e.Argument == "SaveCurrent1")) {
                SaveMsgRules();
                if ((currStatus.Checked == true)) {
                    currStatus.Checked = (false);
                    this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                }
                else {
                    this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "\");");
                }
            }
            // SaveCurrent2 saves silently and skips the SetData reload that every other save path
            // reaches.
            if ((e.Argument == "SaveCurrent2")) {
                SaveMsgRules();
                return;
            }
            // Reloads from the stored setting after a save, so the list shows what was actually
            // written, or the rolled-back value.
            this.SetData();
        }
        
        /// <summary>
        /// Removes the selected rows from the session list and rebinds the list only if something
        /// was removed.
        /// </summary>
        private void DeleteData() {
            if ((this.Session["DomainMsgRules"] == null)) {
                return;
            }
            int nrofselected = 0;
            List<TorlaNorMessageRule> ls = (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>);
            for (int i = 0; (i < lst1.SelectedItems.Count); i++) {
                RadListBoxItem item = lst1.SelectedItems[i];
                int index = Convert.ToInt32(item.Value);
                // Each earlier removal shifts later rules down by one, so index - i is the current
                // position. For example, with values 1 and 3 selected in [A,B,C,D], B goes at 1 -
                // 0 and D at 3 - 1, leaving [A,C]. This relies on SelectedItems coming in
                // ascending index order.
                ls.RemoveAt((index - i));
                nrofselected = (nrofselected + 1);
            }
            if ((nrofselected > 0)) {
                this.Session["DomainMsgRules"] = (ls);
                this.ReloadList();
            }
        }
        
        /// <summary>
        /// Replaces the session list with a fresh copy of the stored rules, discarding unsaved
        /// edits. It does not rebind lst1; the caller does that.
        /// </summary>
        private void RefreshData() {
            if ((this.ViewState["domain"] == null)) {
                return;
            }
            TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(this.ViewState["domain"].ToString());
            if ((dom == null)) {
                return;
            }
            TorlaNorSettingField<List<TorlaNorMessageRule>> fields = dom.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Domain");
            // The previous list object is emptied before it is replaced, so any other reference to
            // it also sees no rules.
            if ((this.Session["DomainMsgRules"] != null)) {
                (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>).Clear();
            }
            List<TorlaNorMessageRule> rules = new List<TorlaNorMessageRule>(fields.EffectiveValue);
            this.Session["DomainMsgRules"] = (rules);
        }
        
        /// <summary>
        /// Saves the current domain and reports through currStatus (true on success) and currErr
        /// (the message on failure) instead of a return value, because the Ajax paths read those
        /// controls to build their messages.
        /// </summary>
        private void SaveMsgRules() {
            if ((this.ViewState["domain"] == null)) {
                currStatus.Checked = false;
                currErr.Text = Resources.Translation.ExceptionDomainNotFound;
                return;
            }
            TorlaNorDomainXML dom = WebAdmin_DomainXML.GetDomain(this.ViewState["domain"].ToString());
            if ((dom == null)) {
                currStatus.Checked = false;
                currErr.Text = Resources.Translation.ExceptionDomainNotFound;
                return;
            }
            TorlaNorSettingField<List<TorlaNorMessageRule>> s = dom.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Domain");
            // Lock state, visibility and a copy of the effective rules are captured before
            // ChangeSetting modifies the field, so RestoreSetting can put them back.
            List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(s.EffectiveValue.Count);
            bool s_locked = s.Locked;
            bool s_visible = s.Visible;
            string s_lockedby = s.LockedBy;
            try {
                tmp.AddRange(s.EffectiveValue);
                // ChangeSetting applies the default, visibility, rule values and locking chosen in
                // sinfo1 to the in-memory field; SaveMessageRule then writes the domain's rules.
                ChangeSetting(s, sinfo1);
                bool success = dom.Settings.SaveMessageRule();
                if (success) {
                    currStatus.Checked = true;
                    currErr.Text = null;
                }
                else {
                    // A failed write is turned into an exception, so it shares the catch path that
                    // rolls the field back and records the message.
                    throw new Exception(Resources.Translation.ExceptionFileOperation);
                }
            }
            catch (Exception err) {
                // Rollback happens before the status is set, so the in-memory setting matches what
                // is stored when the failure is reported.
                RestoreSetting(s, s_locked, s_visible, s_lockedby, tmp);
                currStatus.Checked = false;
                currErr.Text = err.Message;
            }
            finally {
                tmp.Clear();
            }
        }
        
        /// <summary>
        /// Applies the current edits to the domain with the given name for the multi-domain paths.
        /// It returns false for an empty name, an invalid user, an unknown domain or a failed
        /// write. It returns true without writing anything when sinfo1's Apply box is unchecked.
        /// </summary>
        private bool SaveMsgRules(string dom) {
            if (string.IsNullOrEmpty(dom)) {
                return false;
            }
            bool isdomainadmin;
            // Each target domain is checked against the signed-in user on its own, so a list of
            // names may partly fail.
            if ((WebAdmin_Utility.IsValidUser(this.Page.User.Identity.Name, dom, out isdomainadmin) == false)) {
                return false;
            }
            TorlaNorDomainXML d = WebAdmin_DomainXML.GetDomain(dom);
            if ((d == null)) {
                return false;
            }
            TorlaNorSettingField<List<TorlaNorMessageRule>> s = d.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Domain");
            List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(s.EffectiveValue.Count);
            bool s_locked = s.Locked;
            bool s_visible = s.Visible;
            string s_lockedby = s.LockedBy;
            // With Apply unchecked nothing is changed or saved, and the domain still counts as a
            // success.
            if (sinfo1.ApplyChecked) {
                try {
                    tmp.AddRange(s.EffectiveValue);
                    if (sinfo1.ApplyChecked) {
                        ChangeSetting(s, sinfo1);
                    }
                    bool success = d.Settings.SaveMessageRule();
                    if (success) {
                        return true;
                    }
                    throw new Exception();
                }
                catch (Exception) {
                    RestoreSetting(s, s_locked, s_visible, s_lockedby, tmp);
                }
                finally {
                    tmp.Clear();
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Same save-and-rollback sequence as the string overload, but for a domain object from the
        /// configuration manager. Only domains that are TorlaNorDomainXML can be saved; any other
        /// kind returns false.
        /// </summary>
        private bool SaveMsgRules(TorlaNorDomainBase dom) {
            if ((dom == null)) {
                return false;
            }
            bool isdomainadmin;
            if ((WebAdmin_Utility.IsValidUser(this.Page.User.Identity.Name, dom.DomainName, out isdomainadmin) == false)) {
                return false;
            }
            // The as cast yields null for any other domain type, which counts as a failure and
            // puts the domain in the caller's fail list.
            TorlaNorDomainXML d = (dom as TorlaNorDomainXML);
            if ((d == null)) {
                return false;
            }
            TorlaNorSettingField<List<TorlaNorMessageRule>> s = d.Settings.GetSettingField<List<TorlaNorMessageRule>>("Message Rule Domain");
            List<TorlaNorMessageRule> tmp = new List<TorlaNorMessageRule>(s.EffectiveValue.Count);
            bool s_locked = s.Locked;
            bool s_visible = s.Visible;
            string s_lockedby = s.LockedBy;
            if (sinfo1.ApplyChecked) {
                try {
                    tmp.AddRange(s.EffectiveValue);
                    if (sinfo1.ApplyChecked) {
                        ChangeSetting(s, sinfo1);
                    }
                    bool success = d.Settings.SaveMessageRule();
                    if (success) {
                        return true;
                    }
                    throw new Exception();
                }
                catch (Exception) {
                    RestoreSetting(s, s_locked, s_visible, s_lockedby, tmp);
                }
                finally {
                    tmp.Clear();
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Saves to every configured domain except the current one. count receives the successes,
        /// allcount the number of domains tried, and fs the names that failed. It returns true only
        /// when all tried domains succeed.
        /// </summary>
        private bool SaveAllMsgRules(out int count, out int allcount, List<string> fs) {
            count = 0;
            allcount = 0;
            TorlaNorConfigManager c = WebAdmin_Config.ConfigManager;
            if (((c == null) 
                        || (fs == null))) {
                return false;
            }
            // The caller's list is cleared first, so fs holds only this run's failures.
            fs.Clear();
            ReadOnlyCollection<TorlaNorDomainBase> dls = c.GetDomain();
            int dlscount = dls.Count;
            for (int i = 0; (i < dls.Count); i++) {
                // The current domain was already saved by SaveMsgRules(), so it is skipped and
                // left out of the total, compared without regard to case.
                if (((this.ViewState["domain"] != null) 
                            && dls[i].DomainName.Equals(this.ViewState["domain"].ToString(), StringComparison.OrdinalIgnoreCase))) {
                    dlscount--;
                    continue;
                }
                // For example, with 5 configured domains, one of them current, dlscount becomes 4.
                // If 3 saves succeed, the result is false with count 3, allcount 4 and one name in
                // fs.
                if (SaveMsgRules(dls[i])) {
                    count = (count + 1);
                    continue;
                }
                fs.Add(dls[i].DomainName);
            }
            allcount = dlscount;
            if ((count == dlscount)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Saves one named domain and reports four outcomes by combining that result with
        /// currStatus, the current domain's result.
        /// </summary>
        private void SaveMsgRulesAjax(string dom) {
            if (SaveMsgRules(dom)) {
                if (currStatus.Checked) {
                    this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                    return;
                }
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
                return;
            }
            // From here on the named domain failed; the message depends only on whether the
            // current domain succeeded.
            if (currStatus.Checked) {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + Resources.Translation.ErrMsgSelectedDomainUpdatedFailed + "\");");
                return;
            }
            this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgUpdatedFailed + "\");");
        }
        
        /// <summary>
        /// Saves each comma-separated domain name and reports, listing failures through
        /// BuildFailList.
        /// </summary>
        private void SaveSelectedMsgRulesAjax(string arg) {
            int count = 0;
            // Split keeps empty entries, so "a.com," gives "a.com" and "". The empty name fails in
            // SaveMsgRules(string) and is added to failList.
            string[] domlst = arg.Split(",".ToCharArray());
            List<string> failList = new List<string>();
            for (int i = 0; (i < domlst.Length); i++) {
                if (SaveMsgRules(domlst[i])) {
                    count = (count + 1);
                } else {
                    failList.Add(domlst[i]);
                }
            }
            // All named domains succeeded only when the success count equals the number of split
            // entries.
            if ((count == domlst.Length)) {
                if (currStatus.Checked) {
                    this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                }
                else {
                    this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + Resources.Translation.SucMsgSelectedDomainUpdated + "\");");
                }
                return;
            }

            // At least one named domain failed; the fail list is appended to the message about the
            // current domain.
            if (currStatus.Checked) {
                this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(failList, "domain(s)") + "\");");
                return;
            }
            this.RadAjaxManager1.ResponseScripts.Add("ShowMsgInLookup(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + currErr.Text + "<br/>" + WebAdmin_Utility.BuildFailList(failList, "domain(s)") + "\");");
        }
        
        /// <summary>
        /// Runs the all-domains save and shows one of four messages through ShowError, built from
        /// the overall result and currStatus.
        /// </summary>
        private void SaveAllMsgRulesAjax() {
            int successcount;
            int alldomcount;
            List<string> failList = new List<string>();
            // SaveAllMsgRules clears and fills failList, so the lists built below show only this
            // run's failures.
            if (SaveAllMsgRules(out successcount, out alldomcount, failList)) {
                if (currStatus.Checked) {
                    currStatus.Checked = (false);
                    this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
                }
                else {
                    this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + Resources.Translation.SucMsgAllDomain + "\");");
                }
                return;
            }
            // currStatus is reset whenever it was checked, so the next request starts with an
            // unchecked status.
            if (currStatus.Checked) {
                currStatus.Checked = (false);
                this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgCrtDomainUpdated + "<br/>" + WebAdmin_Utility.BuildFailList(failList, "domain(s)") + "\");");
                return;
            }
            this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.ErrMsgCrtDomainUpdatedFailed + "<br/>" + Resources.Translation.ErrMsgError + " " + WebAdmin_Utility.FormatMessage(currErr.Text) + "<br/>" + WebAdmin_Utility.BuildFailList(failList, "domain(s)") + "\");");
        }
        
        /// <summary>
        /// Applies sinfo1's choices to the in-memory field. Default and visibility are taken only
        /// while the field is unlocked, and the session rule list becomes the value only when
        /// overriding or inheriting is chosen and the session list exists.
        /// </summary>
        private void ChangeSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, WebAdmin_Control_SettingInfo sinfo) {
            try {
                // This first pass updates the field while it is still unlocked, before DoLocking
                // may lock it.
                if ((s.Locked == false)) {
                    if (sinfo.DefaultChecked) {
                        s.SetDefaultProperties();
                        s.SetDefault(new List<TorlaNorMessageRule>());
                    }
                    else {
                        s.Visible = sinfo.visible;
                        if (sinfo.OverridingOrInheriting) {
                            if ((this.Session["DomainMsgRules"] != null)) {
                                List<TorlaNorMessageRule> ls = (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>);
                                this.ApplyRuleEnabled(ls);
                                s.SettingValue = ls;
                            }
                        }
                    }
                }
                // DoLocking may lock or unlock the field according to sinfo1. The second pass
                // repeats the update so that a field unlocked here also receives the new values.
                sinfo.DoLocking<List<TorlaNorMessageRule>>(s);
                if ((s.Locked == false)) {
                    if (sinfo.DefaultChecked) {
                        s.SetDefaultProperties();
                        s.SetDefault(new List<TorlaNorMessageRule>());
                    }
                    else {
                        s.Visible = sinfo.visible;
                        if (sinfo.OverridingOrInheriting) {
                            if ((this.Session["DomainMsgRules"] != null)) {
                                List<TorlaNorMessageRule> ls = (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>);
                                // ApplyRuleEnabled copies each row's checkbox into the session
                                // rules before they become the setting value.
                                this.ApplyRuleEnabled(ls);
                                s.SettingValue = ls;
                            }
                        }
                    }
                }
            }
            catch (Exception err) {
                throw err;
            }
        }
        
        /// <summary>
        /// Restores a field after a failed save to the lock state, visibility and rules captured
        /// before ChangeSetting. Every exception is swallowed, so a failed rollback does not
        /// replace the save error already being reported.
        /// </summary>
        private void RestoreSetting(TorlaNorSettingField<List<TorlaNorMessageRule>> s, bool locked, bool visible, string lockedby, List<TorlaNorMessageRule> tmp) {
            try {
                string s_user = this.Page.User.Identity.Name;
                // Was locked but ChangeSetting unlocked it: the old values are restored while the
                // field is open, then it is locked again under the original locker's name.
                if ((locked && (s.Locked == false))) {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                    // lock it back, lock it by orig name
                    WebAdmin_Utility.Lock<List<TorlaNorMessageRule>>(s, lockedby);
                }
                // Was unlocked but is now locked: it is unlocked as the current user, and the
                // values are restored only if the unlock took effect.
                if (((locked == false) 
                            && s.Locked)) {
                    WebAdmin_Utility.Unlock<List<TorlaNorMessageRule>>(s, s_user);
                    if ((s.Locked == false)) {
                        s.Visible = visible;
                        s.SettingValue = tmp;
                    }
                }
                // Was unlocked and still is, which includes the case just unlocked above:
                // visibility and rules are set back.
                if (((locked == false) 
                            && (s.Locked == false))) {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            catch {
            }
        }
        
        /// <summary>
        /// lst1_Reordering event.
        /// </summary>
        protected void lst1_Reordering(object sender, RadListBoxReorderingEventArgs e) {
            // Mirrors a client-side reorder in the session list, so later saves keep the new
            // order. Without a session list the reorder is cancelled, so the list box and session
            // cannot drift apart.
            if ((this.Session["DomainMsgRules"] == null)) {
                e.Cancel = (true);
                return;
            }
            List<TorlaNorMessageRule> ls = (this.Session["DomainMsgRules"] as List<TorlaNorMessageRule>);
            // Move up by one: items are handled top to bottom, each swapped with its upper
            // neighbour. For example, [A,B,C] with B selected gives [B,A,C].
            if ((e.Offset == -1)) {
                for (int i = 0; (i < e.Items.Count); i++) {
                    int intindex = e.Items[i].Index;
                    TorlaNorMessageRule rulesrc = ls[intindex];
                    // The top rule cannot move up, so it is left in place.
                    if ((intindex > 0)) {
                        int desindex = (intindex + e.Offset);
                        TorlaNorMessageRule ruledes = ls[desindex];
                        ls[desindex] = rulesrc;
                        ls[intindex] = ruledes;
                    }
                }
            }
            else {
                // Move down by one: items are handled bottom to top so that adjacent selected
                // rules do not swap with each other.
                if ((e.Offset == 1)) {
                    for (int i = (e.Items.Count - 1); (i >= 0); i--) {
                        int intindex = e.Items[i].Index;
                        TorlaNorMessageRule rulesrc = ls[intindex];
                        // The last row cannot move down; the bound is taken from lst1's item
                        // count, which matches the session list length.
                        if ((intindex < (lst1.Items.Count - 1))) {
                            int desindex = (intindex + e.Offset);
                            TorlaNorMessageRule ruledes = ls[desindex];
                            ls[desindex] = rulesrc;
                            ls[intindex] = ruledes;
                        }
                    }
                }
                else {
                    // Larger moves remove and reinsert each rule. Moving up handles items top to
                    // bottom, and moving down handles them bottom to top.
                    if ((e.Offset < -1)) {
                        for (int i = 0; (i < e.Items.Count); i++) {
                            int intindex = e.Items[i].Index;
                            TorlaNorMessageRule rulesrc = ls[intindex];
                            ls.RemoveAt(intindex);
                            // For example, in [A,B,C,D], moving D by -2 removes it to give
                            // [A,B,C], then inserts it at 1, giving [A,D,B,C].
                            ls.Insert((intindex + e.Offset), rulesrc);
                        }
                    }
                    else {
                        if ((e.Offset > 1)) {
                            // For example, in [A,B,C,D], moving A by 2 removes it to give [B,C,D],
                            // then inserts it at 2, giving [B,C,A,D].
                            for (int i = (e.Items.Count - 1); (i >= 0); i--) {
                                int intindex = e.Items[i].Index;
                                TorlaNorMessageRule rulesrc = ls[intindex];
                                ls.RemoveAt(intindex);
                                ls.Insert((intindex + e.Offset), rulesrc);
                            }
                        }
                    }
                }
            }
            this.Session["DomainMsgRules"] = (ls);
        }
        
        /// <summary>
        /// Copies each row's "chkenabled" checkbox into IsRuleEnabled on the rule at the same
        /// position. The rows must match the session list in order and count, since row i is read
        /// for rule i.
        /// </summary>
        private void ApplyRuleEnabled(List<TorlaNorMessageRule> ls) {
            if ((ls == null)) {
                return;
            }
            for (int i = 0; (i < ls.Count); i++) {
                // Because the session list shares its rule objects with the list taken from the
                // setting field, this also changes those rules before any save.
                CheckBox chk = (this.lst1.Items[i].FindControl("chkenabled") as CheckBox);
                ls[i].IsRuleEnabled = chk.Checked;
            }
        }
    }
}
