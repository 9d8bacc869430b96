/*
 * Shows and edits the signed-in user's blacklist, a list of strings held in the "Blacklist User"
 * setting field. On the first load, SetData applies the setting's locked and visible flags to the
 * grid and toolbar. It also copies the effective value into a session list stored under the
 * UserBlacklist key plus the impersonation parameter. The grid's NeedDataSource reads only that
 * session list, and pages it by hand unless a sort, filter or group is active. Client AJAX
 * requests delete selected rows from the session copy, reload it from the setting, rebind, or save
 * it back, with the previous value restored if the save fails.
 */
#pragma warning disable 1591

namespace ASP {
    #line 1 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 33 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    using System.Drawing;
    
    #line 32 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 34 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using System.Web.Profile;
    
    #line default
    #line hidden
    using System.Web.SessionState;
    using System.Web.UI;
    
    #line 35 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 30 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using TaldaTec.TorlaNor.Config;
    
    #line default
    #line hidden
    
    #line 27 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"

    
    #line default
    #line hidden
    
    #line 36 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using Telerik.Web.UI;
    
    #line default
    #line hidden
    
    #line 28 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using static WebAdmin_Config;
    
    #line default
    #line hidden
    
    #line 29 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"

    
    #line default
    #line hidden
    using ASP;
    
    #line 37 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using ASP;
    
    #line default
    #line hidden
    
    #line 31 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
    using Resources;
    
    #line default
    #line hidden
    
    
    #line 464 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx"
    // Page code for the blacklist settings screen; the protected fields are the page's server
    // controls, and UserBlacklist names the session entry that holds the working copy of the list
    // between requests.
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    
    #line 362 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx"
    public class WebMail_Setting_Blacklist : WebMail_Page, System.Web.SessionState.IRequiresSessionState {
        
        protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
        
        protected global::Telerik.Web.UI.RadScriptManager scm;
        
        protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
        
        protected global::Telerik.Web.UI.RadToolBar stoolmain;
        
        protected global::System.Web.UI.WebControls.Image immain;
        
        protected global::Telerik.Web.UI.RadGrid RadGrid1;
        
        protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
        
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
        
        protected global::Telerik.Web.UI.RadWindow BlacklistDialog;
        
        protected global::Telerik.Web.UI.RadWindowManager Singleton;
        
        protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
        
        protected global::ASP.webmail_control_settinginfo_ascx sinfo1;
        
        protected global::Telerik.Web.UI.RadToolTip ttmain;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>
        /// Set by RadGrid1_GroupsChanging during the current request so
        /// ShouldApplySortFilterOrGroup sees a grouping change before GroupByExpressions reflects
        /// it; as an instance field it starts false on every request.
        /// </summary>
        private bool isGrouping;
        /// <summary>
        /// Session key for the editable copy of the blacklist; every read and write also passes the
        /// impersonation parameter, so each impersonated user gets a separate entry.
        /// </summary>
        private string UserBlacklist = "UserBlacklist";
        
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line 110 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Translation and loading run only on the first request; postbacks leave the session list
        /// alone, so deletions not yet saved survive rebinds.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e) {
            if ((!this.IsPostBack)) {
                TransalationTool.Transalate_Grid(RadGrid1, GetCurrentCulture());
                SetData();
            }
        }
        
        #line 117 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Clears the session list to null before the user lookup, so if the user is missing or the
        /// setting is hidden, NeedDataSource finds null and binds an empty grid instead of a stale
        /// list.
        /// </summary>
        private void SetData() {
            string imParam = GetImpersonateParam();
            WebMail_Session.SetSessionRefType<string>("SettingPage", "Blacklist", imParam);
            WebMail_Session.SetSessionRefType<List<string>>(UserBlacklist, null, imParam);
            TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(this.Page.User.Identity.Name);
            if ((user == null)) {
                RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
                return;
            }
            TorlaNorSettingFieldStringList stringlist = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User");
            sinfo1.SetSetting<System.Collections.Generic.List<string>>(stringlist);
            sinfo1.EnableInheriting = false;
            // A locked setting disables the grid, and the first toolbar item is enabled only when
            // the setting is both visible and unlocked.
            RadGrid1.Enabled = ((stringlist.Locked == false));
            RadGrid1.Visible = stringlist.Visible;
            immain.Visible = stringlist.Visible;
            stoolmain.Visible = stringlist.Visible;
            stoolmain.Items[0].Enabled = ((stringlist.Visible && stringlist.Locked == false));
            if ((stringlist.Visible == false)) {
                return;
            }
            // Stores a new list built from EffectiveValue, so deletions made in the session copy
            // change nothing in the setting until SaveCurrent writes them back.
            List<string> lt = new List<string>(stringlist.EffectiveValue);
            WebMail_Session.SetSessionRefType<List<string>>(UserBlacklist, lt, imParam);
            RadGrid1.Rebind();
        }
        
        #line 156 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Example with 23 entries and PageSize 10: on page 0, tmp is 23, gridMax is 2 and itemNmb
        /// is 10, giving rows 0 to 9; on page 2, tmp is 3, gridMax is 0 and itemNmb is 3, giving
        /// rows 20 to 22. When exactly 10 entries remain, gridMax is 1 and a full page is taken.
        /// </summary>
        protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {
            string imParam = GetImpersonateParam();
            if ((WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam) == null)) {
                this.RadGrid1.DataSource = new List<WebAdmin_StringWrapper>();
                return;
            }
            List<string> blacklist = WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam);
            int blacklistCount = blacklist.Count;
            int currentPageIndex = RadGrid1.CurrentPageIndex;
            int pageSize = RadGrid1.PageSize;
            int tmp = (blacklistCount - (currentPageIndex * pageSize));
            int gridMax = (tmp / pageSize);
            int itemNmb = ((gridMax > 0) ? pageSize : tmp);
            // With a sort, filter or group active, the whole list is handed over with custom
            // paging off, so the grid sorts, filters and pages every entry itself. Otherwise only
            // the current page's slice is built, and VirtualItemCount tells the pager the total.
            if (this.ShouldApplySortFilterOrGroup()) {
                List<WebAdmin_StringWrapper> stringWrappers = new List<WebAdmin_StringWrapper>((blacklistCount));
                for (int i = 0; (i < blacklist.Count); i++) {
                    stringWrappers.Add(new WebAdmin_StringWrapper(blacklist[i]));
                }
                this.RadGrid1.VirtualItemCount = blacklistCount;
                this.RadGrid1.AllowCustomPaging = false;
                this.RadGrid1.DataSource = stringWrappers;
            }
            else {
                List<WebAdmin_StringWrapper> stringWrappers = new List<WebAdmin_StringWrapper>((itemNmb));
                for (int i = 0; (i < itemNmb); i++) {
                    stringWrappers.Add(new WebAdmin_StringWrapper(blacklist[((currentPageIndex * pageSize) 
                                        + i)]));
                }
                this.RadGrid1.VirtualItemCount = blacklistCount;
                this.RadGrid1.AllowCustomPaging = true;
                this.RadGrid1.DataSource = stringWrappers;
            }
        }
        
        #line 209 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Keeps exactly this rule after each bind: an empty grid has its selection cleared, and a
        /// non-empty grid with nothing selected gets its first row selected, so Delete has a row to
        /// act on.
        /// </summary>
        protected void RadGrid1_DataBound(object sender, System.EventArgs e) {
            if ((RadGrid1.Items.Count < 1)) {
                if ((RadGrid1.SelectedIndexes.Count > 0)) {
                    RadGrid1.SelectedIndexes.Clear();
                }
            }
            else {
                if ((RadGrid1.SelectedIndexes.Count < 1)) {
                    RadGrid1.SelectedIndexes.Add(0);
                }
            }
        }
        
        #line 223 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Marks grouping as in progress so the next bind passes the full list. The exception is
        /// ungrouping while past the first page, which leaves the flag false.
        /// </summary>
        protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e) {
            isGrouping = true;
            if (((e.Action == GridGroupsChangingAction.Ungroup) 
                        && (RadGrid1.CurrentPageIndex > 0))) {
                isGrouping = false;
            }
        }
        
        #line 229 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// True when any of these holds: a non-empty filter expression, a group-by expression, a
        /// grouping change in this request, or a sort expression.
        /// </summary>
        public bool ShouldApplySortFilterOrGroup() {
            return ((RadGrid1.MasterTableView.FilterExpression != "") 
                        || ((RadGrid1.MasterTableView.GroupByExpressions.Count > 0) 
                        || (isGrouping 
                        || (RadGrid1.MasterTableView.SortExpressions.Count > 0))));
        }
        
        #line 232 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Delete and the rebind commands are handled from session state without a user lookup. Any
        /// other argument looks the user up and reports an error script if it is missing. Only
        /// "SaveCurrent" goes on to save and then reload through SetData; other arguments do
        /// nothing further.
        /// </summary>
        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e) {
            if (String.IsNullOrEmpty(e.Argument)) {
                return;
            }
            switch (e.Argument) {
                case "Delete":
                    DeleteData();
                    return;
                case "RebindAndNavigate":
                    // When the current page holds a full PageSize of rows, the grid moves forward
                    // one page before rebinding; a page with fewer rows stays where it is.
                    if ((RadGrid1.Items.Count == RadGrid1.PageSize)) {
                        RadGrid1.MasterTableView.CurrentPageIndex = (RadGrid1.MasterTableView.CurrentPageIndex + 1);
                    }
                    RadGrid1.Rebind();
                    return;
                case "Rebind":
                    RadGrid1.Rebind();
                    return;
                case "RebindGrid":
                    RefreshData();
                    RadGrid1.Rebind();
                    return;
            }
            TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(this.Page.User.Identity.Name);
            if ((user == null)) {
                RadAjaxManager1.ResponseScripts.Add("ShowError(\'"
                            + (Translation.ExceptionUserNotFound + "\');"));
                return;
            }
            if ((e.Argument == "SaveCurrent")) {
                SaveBlacklist(user);
                SetData();
            }
        }
        
        #line 285 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Removes the StringValue data key of each selected row from the session list. List.Remove
        /// drops only the first matching occurrence, so each selected row removes one entry, and
        /// indxDel counts the removals that succeeded. The change stays in session until
        /// SaveCurrent.
        /// </summary>
        private void DeleteData() {
            string imParam = GetImpersonateParam();
            if ((WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam) == null)) {
                return;
            }
            int indxDel = 0;
            List<string> blackList = WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam);
            for (int i = 0; (i < RadGrid1.SelectedItems.Count); i++) {
                GridItem item = RadGrid1.SelectedItems[i];
                bool rmved = blackList.Remove(item.OwnerTableView.DataKeyValues[item.ItemIndex]["StringValue"].ToString());
                if (rmved) {
                    indxDel++;
                }
            }
            if ((indxDel > 0)) {
                // If every row on the page was removed, the grid steps back one page, so with 3
                // rows on page 2 all deleted it shows page 1. On page 0 it stays at 0.
                if ((indxDel == RadGrid1.Items.Count)) {
                    if ((RadGrid1.MasterTableView.CurrentPageIndex != 0)) {
                        RadGrid1.MasterTableView.CurrentPageIndex = (RadGrid1.MasterTableView.CurrentPageIndex - 1);
                    }
                    else {
                        RadGrid1.MasterTableView.CurrentPageIndex = 0;
                    }
                }
                // The session list is written back and the grid rebound only when at least one
                // entry was removed.
                WebMail_Session.SetSessionRefType<List<string>>(UserBlacklist, blackList, imParam);
                RadGrid1.Rebind();
            }
        }
        
        #line 309 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Throws away unsaved session edits by emptying the current session list and storing a
        /// fresh copy of the setting's effective value. If the user is not found, the session list
        /// is left unchanged.
        /// </summary>
        private void RefreshData() {
            TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(this.Page.User.Identity.Name);
            if ((user == null)) {
                return;
            }
            string imParam = GetImpersonateParam();
            TorlaNorSettingFieldStringList blackList = user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User");
            if ((WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam) != null)) {
                WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam).Clear();
            }
            List<string> lt = new List<string>(blackList.EffectiveValue);
            WebMail_Session.SetSessionRefType<List<string>>(UserBlacklist, lt, imParam);
        }
        
        #line 379 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// tmp is a snapshot of the effective value taken before ChangeSetting runs. A false result
        /// from SaveBlacklist is turned into an exception, so failures both inside and outside the
        /// save share one catch path. That path puts the snapshot back and sends the message to the
        /// client's ShowError script, which also carries the success text.
        /// </summary>
        private void SaveBlacklist(TorlaNorUser user) {
            List<string> tmp;
            TorlaNorSettingFieldStringList blackList = user.Settings.GetSettingField<System.Collections.Generic.List<string>, TorlaNorSettingFieldStringList>("Blacklist User");
            tmp = new List<string>(blackList.EffectiveValue.Count);
            try {
                tmp.AddRange(blackList.EffectiveValue);
                ChangeSetting(blackList, sinfo1);
                bool result = user.Settings.SaveBlacklist();
                if (result) {
                    this.RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
                }
                else {
                    throw new Exception(Translation.ErrMsgUpdatedFailed);
                }
            }
            catch (Exception ex) {
                RestoreSetting(blackList, tmp);
                RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
            }
        }
        
        #line 412 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// A locked setting is left untouched. When the default box is checked, the default
        /// properties are reset and the default becomes an empty list. Otherwise the session list
        /// becomes the setting value, but only if the field is overriding or inheriting and the
        /// session list exists.
        /// </summary>
        private void ChangeSetting(TorlaNorSettingFieldStringList s, WebMail_Control_SettingInfo sinfo) {
            try {
                if ((s.Locked == false)) {
                    if (sinfo.DefaultChecked) {
                        s.SetDefaultProperties();
                        s.SetDefault(new List<string>());
                    }
                    else {
                        string imParam = GetImpersonateParam();
                        if ((s.OverridingOrInheriting && (WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam) != null))) {
                            List<string> blackList = WebMail_Session.GetSessionRefType<List<string>>(UserBlacklist, imParam);
                            s.SettingValue = blackList;
                        }
                    }
                }
            }
            catch (System.Exception e) {
                throw e;
            }
        }
        
        #line 444 "C:\Program Files (x86)\InternetNow\TorlaNor\webmail\Setting\Blacklist.aspx.cs"
        /// <summary>
        /// Puts the snapshot back under the same unlocked and overriding-or-inheriting conditions
        /// that ChangeSetting checks. Any exception is swallowed so that SaveBlacklist's catch
        /// block still goes on to send the error message.
        /// </summary>
        private void RestoreSetting(TorlaNorSettingFieldStringList s, List<string> tmp) {
            try {
                if (((s.Locked == false) 
                            && s.OverridingOrInheriting)) {
                    s.SettingValue = tmp;
                }
            }
            catch {
            }
        }
    }
}

#pragma warning restore 1591
