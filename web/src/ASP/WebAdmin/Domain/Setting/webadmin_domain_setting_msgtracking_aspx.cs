namespace ASP {
    using System;
    using System.Globalization;
    using System.Resources;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Security;
    using System.Web.Profile;
    
    
    /// <summary>
    /// Derives from the code-behind class, which declares the control fields assigned below and the
    /// RadAjaxManager1_AjaxRequest handler wired up later. It also implements IHttpHandler so the
    /// runtime can hand a request straight to an instance through ProcessRequest.
    /// </summary>
    public class webadmin_domain_setting_msgtracking_aspx : WebAdmin_Domain_Setting_MsgTracking, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the constructor has filled both cached fields below. Because it is
        /// static, the flag and the cache are shared by every request this class serves, not
        /// rebuilt per instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// The page's string resource, read once and set on each instance in FrameworkInitialize.
        /// The offset and length pairs passed to WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl all index into this one block, so they only mean
        /// something while it is in place.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths built in the constructor. FrameworkInitialize
        /// attaches it to every instance so the runtime can track those files for this page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Every request creates a new instance. The virtual path is set on each one, while the
        /// shared resource and dependency data are loaded through the static block, which normally
        /// runs only for the first instance.
        /// </summary>
        public webadmin_domain_setting_msgtracking_aspx() {
            string[] dependencies;
            // App-relative path of the markup this class renders; the runtime uses it to identify
            // the page, so it has to match the real location of MsgTracking.aspx.
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/Setting/MsgTracking.aspx";
            // Runs while the flag is still false; instances that find it true skip straight past
            // and reuse the static cache.
            if ((webadmin_domain_setting_msgtracking_aspx.@__initialized == false)) {
                // ReadStringResource returns the resource block that later WriteUTF8ResourceString
                // calls read their script and markup stretches from.
                webadmin_domain_setting_msgtracking_aspx.@__stringResource = this.ReadStringResource();
                // The four entries are the page markup, its code-behind, and the SettingInfo user
                // control with its own code-behind; a change to any of them makes the runtime
                // treat the page as out of date.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Domain/Setting/MsgTracking.aspx";
                dependencies[1] = "~/WebAdmin/Domain/Setting/MsgTracking.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                // GetWrappedFileDependencies turns the plain path array into the form
                // AddWrappedFileDependencies expects in FrameworkInitialize.
                webadmin_domain_setting_msgtracking_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, after both static fields are assigned, so an instance that reads true
                // finds the resource and dependency list already filled.
                webadmin_domain_setting_msgtracking_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the head's title element. Its text comes from the render delegate, not from a
        /// Text property, so the title is looked up again on each render in the current culture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            // SetRenderMethodDelegate replaces the control's normal rendering of its content with
            // __Render__control4.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // GetGlobalResourceObject returns an object; if the key has no entry the lookup gives
            // null, and writing a null object writes nothing, which leaves the title empty rather
            // than failing.
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMessageTracking"));
        }
        
        /// <summary>
        /// Builds the RadScriptBlock that holds the page's client script inside the head. Keeping
        /// the script inside this block lets the server-side expressions in it, such as ClientID
        /// and ToolbarID values, be written during rendering.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            // Stored in the inherited field, so code-behind can reach the script block by name.
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            // All of the block's content is written by __RenderRadScriptBlock1; nothing else is
            // added as a child.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the client script by interleaving literal JavaScript, stretches read from the
        /// string resource, translated strings and runtime ids. The order of the Write calls is the
        /// order of the script text, so moving one call breaks the JavaScript around it. Ids come
        /// from ClientID or ToolbarID at render time, so renamed or nested controls still match.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Opens the script with the global w and the global that pageLoad fills, then
            // ShowError, which shows a Telerik alert of 230 by 100 pixels with the given text.
            @__w.Write("\r\n    <script type=\"text/javascript\">\r\n    var w;\r\n    var ScriptScriptMisc_JavaGe" +
                    "neralSettingIfYouContinue;\r\n\r\n    function ShowError(arg)\r\n    {\r\n        radale" +
                    "rt(arg, 230, 100);\r\n    }\r\n\r\n    function CheckTrackStyle()\r\n    {\r\n        var o" +
                    "pt3 = $get(\"");
            // opt3 is a plain rendered input, so it is fetched with $get, a DOM lookup by id;
            // txtfolder is a Telerik client component, so it is fetched with $find, which returns
            // the component object with methods such as enable and disable.
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\");\r\n        var txtfolder = $find(\"");
            @__w.Write(this.txtfolder.ClientID);
            // Appends a stored stretch of the script, read from the string resource at the given
            // offset and length; the JavaScript written right after it continues inside the same
            // statement, so the two must stay adjacent.
            this.WriteUTF8ResourceString(@__w, 46265, 1944, true);
            // Each of the eight SettingInfo toolbars is now found by its ToolbarID, reading item 6
            // into cN and item 1 into lckN. The item indexes are fixed positions inside that
            // control's toolbar, so reordering its items would silently change what these flags
            // mean.
            @__w.Write(this.sinfo1.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            @__w.Write(this.sinfo1.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            @__w.Write(this.sinfo2.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck2 = $find(\"");
            @__w.Write(this.sinfo2.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            @__w.Write(this.sinfo3.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            @__w.Write(this.sinfo3.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            // The same two reads repeat for sinfo4 through sinfo8, always item 6 then item 1, so
            // the flag numbers follow the SettingInfo numbers exactly.
            @__w.Write(this.sinfo4.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck4 = $find(\"");
            @__w.Write(this.sinfo4.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            @__w.Write(this.sinfo5.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck5 = $find(\"");
            @__w.Write(this.sinfo5.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            @__w.Write(this.sinfo6.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck6 = $find(\"");
            @__w.Write(this.sinfo6.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c7 = $find(\"");
            @__w.Write(this.sinfo7.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck7 = $find(\"");
            @__w.Write(this.sinfo7.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c8 = $find(\"");
            @__w.Write(this.sinfo8.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck8 = $find(\"");
            @__w.Write(this.sinfo8.ToolbarID);
            // Another stored stretch ends this group of reads and opens the next statement, which
            // the following sinfo1 ToolbarID completes.
            this.WriteUTF8ResourceString(@__w, 48209, 290, true);
            // Second pass over the same eight toolbars, this time reading item 3 of each into the
            // cN variables used by the test below.
            @__w.Write(this.sinfo1.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            @__w.Write(this.sinfo2.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            @__w.Write(this.sinfo3.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            @__w.Write(this.sinfo4.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            @__w.Write(this.sinfo5.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            @__w.Write(this.sinfo6.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c7 = $find(\"");
            @__w.Write(this.sinfo7.ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c8 = $find(\"");
            @__w.Write(this.sinfo8.ToolbarID);
            // If item 3 is checked on any of the eight toolbars, CheckSelected takes over;
            // otherwise changed is cleared and SaveCurrent1 is posted at once. For example, with
            // only sinfo5's item 3 checked, c5 is true and CheckSelected runs; with none checked
            // the save request goes out without a prompt.
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\r\n\t\tif (c1 || c2 || c3 || c4 || " +
                    "c5 || c6 || c7 || c8)\r\n\t\t\tCheckSelected();\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tchanged" +
                    " = false;\r\n\t\t\t$find(\"");
            // The manager is found by its ClientID, so the call reaches it whatever id it renders
            // with; the argument string is what RadAjaxManager1_AjaxRequest receives on the
            // server.
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{" +
                    "\r\n\t    var LockSet = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingLockGrUs"));
            @__w.Write("\';\r\n\t    var ProCeed = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            @__w.Write("\';\r\n        var Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // A stored stretch finishes CheckLocked's body up to the point where the manager id is
            // needed to post the request with the value held in arg.
            this.WriteUTF8ResourceString(@__w, 48499, 701, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            // Trim strips leading and trailing whitespace with one global regex, so both ends are
            // handled in a single replace: "  a b  " becomes "a b", while inner spaces stay.
            @__w.Write("\").ajaxRequest(arg);\r\n\t\t}\r\n\t}\r\n\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\tretur" +
                    "n stringToTrim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r" +
                    "\n\t\tvar YouHaveSelect = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingYouHaveSelected"));
            @__w.Write("\';\r\n\t\tvar PleaseSelect = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingPleaseSelected"));
            @__w.Write("\';\r\n\t\tvar Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // A stored stretch carries CheckSelected's logic until the next translated message is
            // written into a further script variable.
            this.WriteUTF8ResourceString(@__w, 49200, 360, true);
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingAreYouSureApply"));
            @__w.Write("\';\r\n\t\tvar DoYouWant = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingDoYouWantSaveDomain"));
            @__w.Write("\';\r\n\t\tvar Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // Only the exact string "ok" takes this branch; changed is cleared before the request
            // is posted so the page no longer counts the edits as pending.
            @__w.Write("\';\r\n\r\n\t\tif (arg == \'ok\')\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            // A stored stretch carries the rest of this request call and the code up to the
            // SaveAll request that follows.
            this.WriteUTF8ResourceString(@__w, 49560, 626, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            // ConfirmApplyCurrent acts only when arg is the boolean true; any other value,
            // including the string "true", leaves the page untouched.
            @__w.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg)\r\n\t{" +
                    "\r\n\t\tif (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            // A stored stretch covers the rest of ConfirmApplyCurrent and opens the handler whose
            // remaining lines follow.
            this.WriteUTF8ResourceString(@__w, 50186, 839, true);
            // These lines close a handler begun in the stored stretch: on its first branch the
            // Enabled check box chken and its label are disabled; on the other, the passed toolbar
            // is re-enabled and both follow the checked state of that toolbar's item 0.
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\ti" +
                    "f (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"" +
                    "");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchken.ClientID);
            // LockSetting2 through LockSetting8 share one pattern: a checked lock item disables
            // the toolbar and that row's input; unchecking re-enables the toolbar but enables the
            // input only while the toolbar's item 0 is checked. LockSetting2 drives txtsend, a
            // RadTextBox, through its client enable and disable methods.
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting2(toolbar, toolba" +
                    "rItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolba" +
                    "r);\r\n\t\t\t$find(\"");
            @__w.Write(this.txtsend.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolba" +
                    "r.get_items().getItem(0).get_isChecked())\r\n\t\t\t    $find(\"");
            @__w.Write(this.txtsend.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t    $find(\"");
            @__w.Write(this.txtsend.ClientID);
            // LockSetting3 applies the same rule to the received-internal check box chkinint and
            // its label, switching the DOM disabled flag instead of calling component methods.
            @__w.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting3(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$ge" +
                    "t(\"");
            @__w.Write(this.chkinint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkinint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\ti" +
                    "f (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkinint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkinint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"" +
                    "");
            @__w.Write(this.chkinint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkinint.ClientID);
            // LockSetting4 applies it to chkinext and its label; the number in each function name
            // matches the row beside im4, in the same way as the toolbar numbers.
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting4(toolbar, toolba" +
                    "rItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolba" +
                    "r);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkinext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkinext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkinext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkinext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkinext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkinext.ClientID);
            // LockSetting5 applies it to chkoutint and its label.
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting5(toolbar, toolbarI" +
                    "tem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n" +
                    "\t\t\t$get(\"");
            @__w.Write(this.chkoutint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkoutint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif" +
                    " (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkoutint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkoutint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkoutint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkoutint.ClientID);
            // LockSetting6 applies it to chkoutext and its label.
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting6(toolbar, toolb" +
                    "arItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar)" +
                    ";\r\n\t\t\t$get(\"");
            @__w.Write(this.chkoutext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkoutext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolb" +
                    "ar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkoutext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkoutext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkoutext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkoutext.ClientID);
            // LockSetting7 handles a whole group: all three style radio buttons and their three
            // labels are disabled together when locked, so none of the choices can be changed
            // alone.
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting7(toolbar, toolbarI" +
                    "tem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t    {\r\n\t        DisableToolbar(to" +
                    "olbar);\r\n\t        $get(\"");
            @__w.Write(this.opt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.lblopt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.lblopt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.lblopt3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t    }\r\n\r\n\t    else\r\n\t    {\r\n\t        EnableToolbar" +
                    "(toolbar);\r\n\t        if (toolbar.get_items().getItem(0).get_isChecked())\r\n\t    " +
                    "    {\r\n\t            $get(\"");
            @__w.Write(this.opt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblopt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n                $get(\"");
            @__w.Write(this.lblopt2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n                $get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n                $get(\"");
            @__w.Write(this.lblopt3.ClientID);
            // A stored stretch sits between the enabling writes and the disabling writes; the six
            // writes after it set disabled on all three radios and labels.
            this.WriteUTF8ResourceString(@__w, 51025, 1260, true);
            @__w.Write(this.opt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t            $get(\"");
            @__w.Write(this.lblopt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t            $get(\"");
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t            $get(\"");
            @__w.Write(this.lblopt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t            $get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t            $get(\"");
            @__w.Write(this.lblopt3.ClientID);
            // LockSetting8 needs two conditions to enable txtfolder once unlocked: item 0 checked
            // and opt3 selected. For example, unlocked with item 0 checked but opt2 selected, the
            // folder box stays disabled, since a folder name only fits the third style.
            @__w.Write("\").disabled = true;\r\n            }\r\n\t    }\r\n\t}\r\n\r\n\tfunction LockSetting8(" +
                    "toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDi" +
                    "sableToolbar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(this.txtfolder.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolb" +
                    "ar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    if ($get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").checked)\r\n\t\t            $find(\"");
            @__w.Write(this.txtfolder.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\t        else\r\n\t\t            $find(\"");
            @__w.Write(this.txtfolder.ClientID);
            @__w.Write("\").disable();\r\n\t\t    }\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            @__w.Write(this.txtfolder.ClientID);
            // A stored stretch follows, after which chken and its label are enabled or disabled as
            // a pair.
            this.WriteUTF8ResourceString(@__w, 52285, 352, true);
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            // EnableSetting2 through EnableSetting8 mirror the lock functions without touching the
            // toolbar: the clicked item's own checked state alone decides whether the row is
            // usable. EnableSetting2 switches txtsend on or off.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting2(toolbar, toolbar" +
                    "Item)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(this.txtsend.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.txtsend.ClientID);
            // EnableSetting3 switches chkinint and its label, using removeAttribute to enable and
            // the disabled property to disable, as the lock functions do.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSetting3(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t    $get(\"");
            @__w.Write(this.chkinint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkinint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkinint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkinint.ClientID);
            // EnableSetting4 switches chkinext and its label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting4(toolbar, toolbarItem)" +
                    "\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t    $get(\"");
            @__w.Write(this.chkinext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkinext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkinext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkinext.ClientID);
            // EnableSetting5 switches chkoutint and its label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting5(toolbar, toolbarItem" +
                    ")\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkoutint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkoutint.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkoutint.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkoutint.ClientID);
            // EnableSetting6 switches chkoutext and its label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting6(toolbar, toolbarItem" +
                    ")\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkoutext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkoutext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkoutext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkoutext.ClientID);
            // EnableSetting7 switches all three style radios and their labels as one group.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting7(toolbar, toolbarIte" +
                    "m)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t    {\r\n\t        $get(\"");
            @__w.Write(this.opt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblopt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n            $get(\"");
            @__w.Write(this.lblopt2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n            $get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n            $get(\"");
            @__w.Write(this.lblopt3.ClientID);
            // A stored stretch sits between the enabling and disabling halves of EnableSetting7;
            // the writes after it disable the three radios and labels.
            this.WriteUTF8ResourceString(@__w, 52637, 1160, true);
            @__w.Write(this.opt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.lblopt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.opt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.lblopt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t        $get(\"");
            @__w.Write(this.lblopt3.ClientID);
            // EnableSetting8 keeps the same opt3 condition as LockSetting8: with the item checked,
            // txtfolder is enabled only if opt3 is selected, and with it unchecked the box is
            // always disabled.
            @__w.Write("\").disabled = true;\r\n\t    }\r\n\t}\r\n\r\n\tfunction EnableSetting8(toolbar, toolbarIt" +
                    "em)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tif ($get(\"");
            @__w.Write(this.opt3.ClientID);
            @__w.Write("\").checked)\r\n\t\t        $find(\"");
            @__w.Write(this.txtfolder.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            @__w.Write(this.txtfolder.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.txtfolder.ClientID);
            // pageLoad is called by the ASP.NET AJAX client library after every load, partial
            // updates included, and stores the hidden field's ClientID in the global, so other
            // script can fetch the translated message that field holds as its value.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\t/*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)" +
                    "\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On load, the part of the query string after the first "=" is shown as the Domains
            // node text in the parent window. For "?d=abc" the text is "abc"; for "?a=1&b=2" the
            // split gives ["a","1&b","2"], so "1&b" is used; without "=" it is undefined. The
            // parent window must provide SetNodeText and SetSelectedNode.
            @__w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n\t{\r\n\t\tvar s = window.location.sear" +
                    "ch.substr(1);\r\n\t\tvar arr = s.split(\"=\");\r\n\t\twindow.parent.SetNodeText(\"Domains" +
                    "\", arr[1]);\r\n\t\twindow.parent.SetSelectedNode(\"Domain Message Tracking\");\r\n\t}\r\n    " +
                    "</script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head: the title goes in first and the script block second, so the title
        /// precedes the script in the rendered head.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            // Children are added through IParserAccessor, the path the parser uses, so they end up
            // in the head's Controls collection in this order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            Telerik.Web.UI.RadScriptBlock @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl3);
            return @__ctrl;
        }
        
        /// <summary>
        /// Points the script manager at the embedded script resource Scripts.Scripts.Misc.js inside
        /// the Scripts assembly; if that assembly or resource name changes, the reference no longer
        /// finds the file.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Scripts collection with its one reference.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the RadScriptManager, which the AJAX controls and the $get and $find calls in the
        /// page script depend on; it is stored in the inherited field scm.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // Script references are added before the manager is returned, so they are in place
            // before the form adds the manager to the tree.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RadStyleSheetManager with only an ID; its field is stored for code-behind
        /// use.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RadFormDecorator. ApplyStyleSheetSkin runs before the ID is set and with no
        /// SkinID, so the theme's default skin for this control type is the one applied.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar's Save button. SkinID is set before ApplyStyleSheetSkin, so the
        /// theme's named Save skin is used; swapping the two lines would apply the default skin
        /// instead.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Save";
            // Text and tooltip come from the Translation resources; Convert.ToString turns a
            // missing (null) entry into an empty string, so the button renders blank rather than
            // throwing.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "MessageTrackingTplSaveDomain"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single Save button to the toolbar's Items collection, so it is item 0 of
        /// stoolmain.
        /// </summary>
        private void @__BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Collapse animation of the main toolbar: 200 milliseconds with the OutQuint easing.
        /// </summary>
        private void @__BuildControl__control9(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds the main toolbar stoolmain, stretched to full width. Its click handler is named
        /// by string and resolved in the browser, so the name must match a script function exactly.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.@__BuildControl__control7(@__ctrl.Items);
            this.@__BuildControl__control9(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Enabled check box chken as a plain HTML input. Its onclick passes the element
        /// itself to ToggleCheck, and the lock and enable functions switch it through its ClientID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchken() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chken = @__ctrl;
            @__ctrl.ID = "chken";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chken. The for value is the literal ID, which lines up with the rendered id
        /// only while the check box sits under no naming container other than the page.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchken() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchken = @__ctrl;
            @__ctrl.ID = "lblchken";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chken");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchken));
            return @__ctrl;
        }
        
        private void @__Renderlblchken(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Label text for chken, looked up on each render.
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"));
        }
        
        /// <summary>
        /// Info icon beside chken; tt1 targets it by the ID im1, so renaming it breaks that
        /// tooltip.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input paired with chken; it carries no value here, and whatever client script
        /// puts into it is posted with the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchken_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chken_hiddeninp = @__ctrl;
            @__ctrl.ID = "chken_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Span with the formlabel class holding the "send to" caption, written by its render
        /// delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }
        
        private void @__Render__control10(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLbSvrSendTo"));
        }
        
        /// <summary>
        /// Key-press handler for txtsend, named by string and resolved in the browser.
        /// </summary>
        private void @__BuildControl__control11(Telerik.Web.UI.InputClientEvents @__ctrl) {
            @__ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Builds txtsend, 300 pixels wide. The script enables and disables it through $find and
        /// its ClientID, so it must stay a client component and not become a plain input.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtsend() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtsend = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtsend";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(300);
            this.@__BuildControl__control11(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon beside txtsend; tt2 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Span with the formlabel class holding the heading for the four tracking check boxes.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLbSvrTrack"));
        }
        
        /// <summary>
        /// Received-internal check box. Like chken it is a plain input with the ToggleCheck
        /// onclick, and LockSetting3 and EnableSetting3 switch it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkinint() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkinint = @__ctrl;
            @__ctrl.ID = "chkinint";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chkinint, tied by the literal ID under the same naming rule as chken's label.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkinint() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkinint = @__ctrl;
            @__ctrl.ID = "lblchkinint";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkinint");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkinint));
            return @__ctrl;
        }
        
        private void @__Renderlblchkinint(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailReceivedInternal"));
        }
        
        /// <summary>
        /// Info icon for the chkinint row; tt3 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Received-external check box, switched by LockSetting4 and EnableSetting4.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkinext() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkinext = @__ctrl;
            @__ctrl.ID = "chkinext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chkinext.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkinext() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkinext = @__ctrl;
            @__ctrl.ID = "lblchkinext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkinext");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkinext));
            return @__ctrl;
        }
        
        private void @__Renderlblchkinext(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailReceivedExternal"));
        }
        
        /// <summary>
        /// Info icon for the chkinext row; tt4 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim4() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sent-internal check box, switched by LockSetting5 and EnableSetting5.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkoutint() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkoutint = @__ctrl;
            @__ctrl.ID = "chkoutint";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chkoutint.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkoutint() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkoutint = @__ctrl;
            @__ctrl.ID = "lblchkoutint";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkoutint");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkoutint));
            return @__ctrl;
        }
        
        private void @__Renderlblchkoutint(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSentInternal"));
        }
        
        /// <summary>
        /// Info icon for the chkoutint row; tt5 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim5() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im5 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sent-external check box, switched by LockSetting6 and EnableSetting6.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkoutext() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkoutext = @__ctrl;
            @__ctrl.ID = "chkoutext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chkoutext.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkoutext() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkoutext = @__ctrl;
            @__ctrl.ID = "lblchkoutext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkoutext");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkoutext));
            return @__ctrl;
        }
        
        private void @__Renderlblchkoutext(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSendExternal"));
        }
        
        /// <summary>
        /// Info icon for the chkoutext row; tt6 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim6() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im6 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden inputs for the four tracking check boxes; like chken_hiddeninp they start empty
        /// and are posted with the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkinint_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkinint_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkinint_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkinext_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkinext_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkinext_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkoutint_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkoutint_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkoutint_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkoutext_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkoutext_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkoutext_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image @__BuildControlim7() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im7 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Div holding the style caption and the im7 icon. im7 is added as a child so it takes part
        /// in the tree, but it is drawn by this div's render delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            System.Web.UI.WebControls.Image @__ctrl2;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl2 = this.@__BuildControlim7();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control13));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the caption, then renders Controls[0], which is im7 as the div's only child.
        /// Because the delegate replaces normal child rendering, any further child added to this
        /// div would not appear unless written here.
        /// </summary>
        private void @__Render__control13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t");
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrStyle"));
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
        }
        
        /// <summary>
        /// First style radio. All three share the GroupName select_style, so the browser keeps at
        /// most one of them selected; each calls chk_Click on click.
        /// </summary>
        private System.Web.UI.WebControls.RadioButton @__BuildControlopt1() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.opt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "opt1";
            @__ctrl.GroupName = "select_style";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "chk_Click();");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblopt1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblopt1 = @__ctrl;
            @__ctrl.ID = "lblopt1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "opt1");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblopt1));
            return @__ctrl;
        }
        
        private void @__Renderlblopt1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSendToInbox"));
        }
        
        /// <summary>
        /// Second style radio. Checked is set true here, so a fresh page shows this option selected
        /// until server code or the user changes it.
        /// </summary>
        private System.Web.UI.WebControls.RadioButton @__BuildControlopt2() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.opt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "opt2";
            @__ctrl.GroupName = "select_style";
            @__ctrl.Checked = true;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "chk_Click();");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblopt2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblopt2 = @__ctrl;
            @__ctrl.ID = "lblopt2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "opt2");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblopt2));
            return @__ctrl;
        }
        
        private void @__Renderlblopt2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSendMessageTracking"));
        }
        
        /// <summary>
        /// Third style radio. The script reads its checked state to decide whether txtfolder may be
        /// enabled.
        /// </summary>
        private System.Web.UI.WebControls.RadioButton @__BuildControlopt3() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.opt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "opt3";
            @__ctrl.GroupName = "select_style";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "chk_Click();");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblopt3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblopt3 = @__ctrl;
            @__ctrl.ID = "lblopt3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "opt3");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblopt3));
            return @__ctrl;
        }
        
        private void @__Renderlblopt3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailToFolder"));
        }
        
        /// <summary>
        /// Key-press handler for txtfolder, the same function name that txtsend uses.
        /// </summary>
        private void @__BuildControl__control14(Telerik.Web.UI.InputClientEvents @__ctrl) {
            @__ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Builds txtfolder, 200 pixels wide; it is only enabled by the script while opt3 is
        /// selected and its row is not locked.
        /// </summary>
        private Telerik.Web.UI.RadTextBox @__BuildControltxtfolder() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtfolder = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtfolder";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            this.@__BuildControl__control14(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon beside txtfolder; tt8 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim8() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im8 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds SettingInfo instance sinfo1. InitializeAsUserControl ties it to this page so it
        /// builds its own content; the script reads its ToolbarID into c1 and lck1.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip tt1. IsClientID is false, so TargetControlID "im1" is treated as a server
        /// ID and not as a rendered client id.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            // Opens on a click on the icon and closes when the pointer leaves the tooltip, with no
            // animation and no callout, placed above the icon and centered on it.
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // The tooltip's content is sinfo1, wrapped in whitespace literals, so the settings
            // toolbar the script reads lives inside this tooltip.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo2 is the SettingInfo instance whose ToolbarID feeds c2 and lck2.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo2";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt2 attaches to im2 beside txtsend and hosts sinfo2, with the same show and hide
        /// settings as tt1.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt2";
            @__ctrl.TargetControlID = "im2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo3 feeds c3 and lck3.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo3";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt3 attaches to im3 on the chkinint row and hosts sinfo3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt3";
            @__ctrl.TargetControlID = "im3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo3();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo4 feeds c4 and lck4.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo4() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo4";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt4 attaches to im4 on the chkinext row and hosts sinfo4.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt4() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt4";
            @__ctrl.TargetControlID = "im4";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo5 feeds c5 and lck5.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo5() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo5 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo5";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt5 attaches to im5 on the chkoutint row and hosts sinfo5.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt5() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt5";
            @__ctrl.TargetControlID = "im5";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo5();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo6 feeds c6 and lck6.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo6() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo6 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo6";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt6 attaches to im6 on the chkoutext row and hosts sinfo6.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt6() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt6";
            @__ctrl.TargetControlID = "im6";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo6();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo7 feeds c7 and lck7.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo7() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo7 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo7";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt7 attaches to im7 in the style caption div and hosts sinfo7.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt7() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt7";
            @__ctrl.TargetControlID = "im7";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo7();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo8 feeds c8 and lck8.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo8() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo8 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo8";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt8 attaches to im8 beside txtfolder and hosts sinfo8.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt8() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt8";
            @__ctrl.TargetControlID = "im8";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl2;
            @__ctrl2 = this.@__BuildControlsinfo8();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden status check box. Visible is false, so it is not rendered to the browser;
        /// code-behind can read or set it, or make it visible.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox @__BuildControlcurrStatus() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.currStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "currStatus";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Error literal, also built with Visible false, so it shows nothing until code makes it
        /// visible.
        /// </summary>
        private System.Web.UI.WebControls.Literal @__BuildControlcurrErr() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.currErr = @__ctrl;
            @__ctrl.ID = "currErr";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds maincontainer, the div that holds every setting row, its tooltips and the two
        /// status controls. Its ID is the one named in the AJAX setting, so all of this is
        /// re-rendered after each manager request.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.maincontainer = @__ctrl;
            @__ctrl.ID = "maincontainer";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Outer table, then chken with its label, icon and hidden input in the first cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<table class=\"form-area0\">\r\n\t\t\t<tr>\r\n\t\t\t\t<td>\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlchken();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControllblchken();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl5;
            @__ctrl5 = this.@__BuildControlchken_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl5);
            // A nested table indented 25 pixels holds the send-to caption, txtsend and im2.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<br /><br />\r\n\t\t\t\t\t<table style=\"margin-left: 25px;\">\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            Telerik.Web.UI.RadTextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControltxtsend();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl8;
            @__ctrl8 = this.@__BuildControlim2();
            @__parser.AddParsedSubObject(@__ctrl8);
            // After the send-to table come the tracking heading and a div indented 45 pixels that
            // holds the four check boxes, each with a label and an icon.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t\t<br />\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9;
            @__ctrl9 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<div style=\"margin-left: 45px;\">\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl10;
            @__ctrl10 = this.@__BuildControlchkinint();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11;
            @__ctrl11 = this.@__BuildControllblchkinint();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl12;
            @__ctrl12 = this.@__BuildControlim3();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl13;
            @__ctrl13 = this.@__BuildControlchkinext();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl14;
            @__ctrl14 = this.@__BuildControllblchkinext();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl15;
            @__ctrl15 = this.@__BuildControlim4();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl16;
            @__ctrl16 = this.@__BuildControlchkoutint();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl17;
            @__ctrl17 = this.@__BuildControllblchkoutint();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl18;
            @__ctrl18 = this.@__BuildControlim5();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl19;
            @__ctrl19 = this.@__BuildControlchkoutext();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl20;
            @__ctrl20 = this.@__BuildControllblchkoutext();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl21;
            @__ctrl21 = this.@__BuildControlim6();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            // The four hidden inputs follow the last check box inside the same div.
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl22;
            @__ctrl22 = this.@__BuildControlchkinint_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl23;
            @__ctrl23 = this.@__BuildControlchkinext_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl24;
            @__ctrl24 = this.@__BuildControlchkoutint_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl25;
            @__ctrl25 = this.@__BuildControlchkoutext_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl25);
            // The style caption div comes next, then a table indented 45 pixels with one row per
            // style radio; the third row also holds txtfolder and im8.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t<br />\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl26;
            @__ctrl26 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<table style=\"margin-left: 45px;\">\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.RadioButton @__ctrl27;
            @__ctrl27 = this.@__BuildControlopt1();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl28;
            @__ctrl28 = this.@__BuildControllblopt1();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.RadioButton @__ctrl29;
            @__ctrl29 = this.@__BuildControlopt2();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl30;
            @__ctrl30 = this.@__BuildControllblopt2();
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.RadioButton @__ctrl31;
            @__ctrl31 = this.@__BuildControlopt3();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl32;
            @__ctrl32 = this.@__BuildControllblopt3();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            Telerik.Web.UI.RadTextBox @__ctrl33;
            @__ctrl33 = this.@__BuildControltxtfolder();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl34;
            @__ctrl34 = this.@__BuildControlim8();
            @__parser.AddParsedSubObject(@__ctrl34);
            // The eight tooltips are added after the table but inside maincontainer, so their
            // SettingInfo toolbars are re-rendered with it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl35;
            @__ctrl35 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl36;
            @__ctrl36 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl37;
            @__ctrl37 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl38;
            @__ctrl38 = this.@__BuildControltt4();
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl39;
            @__ctrl39 = this.@__BuildControltt5();
            @__parser.AddParsedSubObject(@__ctrl39);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl40;
            @__ctrl40 = this.@__BuildControltt6();
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl41;
            @__ctrl41 = this.@__BuildControltt7();
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl42;
            @__ctrl42 = this.@__BuildControltt8();
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            // The two hidden status controls close the container.
            System.Web.UI.WebControls.CheckBox @__ctrl43;
            @__ctrl43 = this.@__BuildControlcurrStatus();
            @__parser.AddParsedSubObject(@__ctrl43);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.WebControls.Literal @__ctrl44;
            @__ctrl44 = this.@__BuildControlcurrErr();
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// First updated control: stoolmain, shown with RadAjaxLoadingPanel1 while a request runs.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control18() {
            return new Telerik.Web.UI.AjaxUpdatedControl("stoolmain", "RadAjaxLoadingPanel1");
        }
        
        /// <summary>
        /// Second updated control: maincontainer, named without a loading panel.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control19() {
            return new Telerik.Web.UI.AjaxUpdatedControl("maincontainer");
        }
        
        /// <summary>
        /// Both updated controls go into one AjaxSetting, so every request from the manager
        /// refreshes the toolbar and the settings area together.
        /// </summary>
        private void @__BuildControl__control17(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// AjaxControlID is the manager itself, so this setting covers the ajaxRequest calls made
        /// by the script; controls outside the two listed are not refreshed by them.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control16() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control17(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control15(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds RadAjaxManager1, which receives the script's SaveCurrent1, SaveAll and other
        /// request strings.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline makes the wrapping panels render as span elements rather than div elements,
            // so the updated controls keep their place in the surrounding layout.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control15(@__ctrl.AjaxSettings);
            // The AjaxRequest event is wired to the inherited RadAjaxManager1_AjaxRequest, which
            // gets the argument string passed to ajaxRequest in the browser.
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel shown over stoolmain during requests, with its skin's transparency on and
        /// its background image centered.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of the window manager's prompt dialog, read as one literal from the string
        /// resource at the given offset and length.
        /// </summary>
        private void @__BuildControl__control20(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(53797, 799, true));
        }
        
        /// <summary>
        /// Localized button and command captions for Telerik windows, each through
        /// Convert.ToString, so a missing entry becomes an empty caption.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control21() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the RadWindowManager stored as Singleton; the radalert call in ShowError needs a
        /// window manager on the page to open its dialog.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // CompiledTemplateBuilder wraps __BuildControl__control20, so the prompt content is
            // built into a fresh container each time the template is used.
            @__ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control20);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control21();
            @__ctrl.Localization = @__ctrl2;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field holding the translated message whose ClientID pageLoad stores in the
        /// matching script global.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // ID and Name are both set, so the field posts under this name and the script can find
            // it by its ClientID.
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            // The message is stored as the field's value, so client script reads it from the DOM
            // and not from a script literal.
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1 with its children in a fixed order: script manager, style sheet manager and
        /// form decorator first, then the main toolbar table, maincontainer, the AJAX manager,
        /// loading panel, window manager and hidden field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl2;
            // The script manager is the first child of the form, so it exists before any control
            // that registers client script with it.
            @__ctrl2 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadFormDecorator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadToolBar @__ctrl5;
            @__ctrl5 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6;
            @__ctrl6 = this.@__BuildControlmaincontainer();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadAjaxManager @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl8;
            @__ctrl8 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl9;
            @__ctrl9 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl10;
            @__ctrl10 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element holding the head and body; the body tag with class admin is
        /// plain literal text around form1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the full tree under the page: scroll position is kept across postbacks, the
        /// culture is set, then the doctype literal and the html element are added.
        /// </summary>
        private void @__BuildControlTree(webadmin_domain_setting_msgtracking_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // InitializeCulture runs before any builder below, because they call
            // GetGlobalResourceObject; running it later would fetch translations in the wrong
            // culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.o" +
                        "rg/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
        }
        
        /// <summary>
        /// Order matters here: the string resource must be set before the tree is built and
        /// rendered, since the resource-based literal and the script's stored stretches read from
        /// it; dependencies are attached after the build.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Points this instance at the cached resource block so the offset and length pairs
            // used in rendering resolve against it.
            this.SetStringResourcePointer(webadmin_domain_setting_msgtracking_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_domain_setting_msgtracking_aspx.@__fileDependencies);
            // ValidateInput turns on request validation, so form, query string and cookie values
            // are checked for dangerous content when they are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number for this page type; it depends only on the type, never on the
        /// instance.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1717583770;
        }
        
        /// <summary>
        /// Hands the request to the Page base class, which runs the page life cycle and calls
        /// FrameworkInitialize.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
