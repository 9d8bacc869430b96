/*
 * Builds and renders the domain antispam settings page as a handler derived from
 * WebAdmin_Domain_Setting_Antispam. FrameworkInitialize points each instance at a shared string
 * resource, then __BuildControlTree builds the tree from the top down: an html element holding a
 * head (title and script block) and a form (toolbar, enable area, Purge and Scan tabs, AJAX
 * manager, window manager and hidden fields). Each builder creates one control, stores it in the
 * page field of the same name, sets its properties and adds its children in markup order. The head
 * script reads nine SettingInfo toolbars and sends AJAX requests through RadAjaxManager1, which
 * RadAjaxManager1_AjaxRequest handles on the server.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// Takes the page fields and the RadAjaxManager1_AjaxRequest handler from
    /// WebAdmin_Domain_Setting_Antispam and adds the tree building and rendering on top. Because it
    /// implements IHttpHandler, the runtime can pass a request for this page straight to
    /// ProcessRequest. Fields such as sinfo1, chken or txtdaystokeep are not declared here; they
    /// are only assigned, so their declarations and types must stay in step with the builders
    /// below.
    /// </summary>
    public class webadmin_domain_setting_antispam_aspx : global::WebAdmin_Domain_Setting_Antispam, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so one value is shared by every instance of the page. The constructor sets it
        /// only after the string resource and the dependency list have been filled, and later
        /// constructions then skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object that ReadStringResource returned. FrameworkInitialize passes it to
        /// SetStringResourcePointer with offset 0, and the WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl calls in this class read their offset and length spans
        /// out of it. For example, the script block's first span starts at offset 1188 and is 2205
        /// long.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths. It is built once in the constructor and
        /// attached to each instance in FrameworkInitialize through AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance, but reads the string resource and builds
        /// the dependency list only on the first construction, guarded by __initialized. The flag
        /// is written last, so both static fields are filled before the flag can read true.
        /// </summary>
        public webadmin_domain_setting_antispam_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/Setting/Antispam.aspx";
            if ((webadmin_domain_setting_antispam_aspx.@__initialized == false)) {
                webadmin_domain_setting_antispam_aspx.@__stringResource = this.ReadStringResource();
                // Four entries: the page markup, its code file, and the SettingInfo user control's
                // markup and code. The SettingInfo entries are here because this page embeds nine
                // SettingInfo instances. The array size must equal the number of paths assigned
                // below, or an index assignment throws.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Domain/Setting/Antispam.aspx";
                dependencies[1] = "~/WebAdmin/Domain/Setting/Antispam.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                webadmin_domain_setting_antispam_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                webadmin_domain_setting_antispam_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the page title with no child controls. Its text comes from a render delegate, so
        /// the translated title is looked up at render time rather than while the tree is built.
        /// </summary>
        private HtmlTitle @__BuildControl__control4() {
            HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgTitleSvrSetting entry of the Translation global resource as the
        /// title text. HtmlTextWriter.Write outputs the value as it is, without HTML encoding, and
        /// a missing entry writes nothing.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgTitleSvrSetting"));
        }
        
        /// <summary>
        /// Creates the container for the page's inline JavaScript and stores it in RadScriptBlock1.
        /// It uses a render delegate because the script text mixes fixed pieces with client IDs and
        /// translations that are known only at render time.
        /// </summary>
        private RadScriptBlock @__BuildControlRadScriptBlock1() {
            RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the page script by alternating string-resource spans, fixed JavaScript fragments,
        /// translated texts and client IDs of controls in this tree. Each ClientID write sits
        /// between text that leaves a quoted argument open and text that starts with the closing
        /// quote, so the pieces must stay paired. If one write is moved or dropped, the script that
        /// reaches the browser no longer parses.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(@__w, 1188, 2205, true);
            // The cast to WebAdmin_Control_SettingInfo exposes ToolbarID, the client ID of the
            // toolbar inside that user control. $find uses it to look up the toolbar's client
            // object, so c1 and lck1 are read from sinfo1's toolbar.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            // Item 6 feeds c1 and item 1 feeds lck1, and the same pair of reads repeats for sinfo2
            // through sinfo9, one SettingInfo per variable number. These numbers are item
            // positions in SettingInfo's toolbar, so reordering that toolbar changes what these
            // variables read.
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo3)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo3)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo4)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo4)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo5)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo5)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo6)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck6 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo6)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c7 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo7)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck7 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo7)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c8 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo8)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck8 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo8)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c9 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo9)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck9 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo9)).ToolbarID);
            // Second resource span, at offset 3393 with length 310. It sits between the last
            // toolbar read of the first run and a second run over the same nine toolbars.
            this.WriteUTF8ResourceString(@__w, 3393, 310, true);
            // The second run reads item 3 of each of the nine toolbars into c1 through c9.
            // Together these nine values decide between CheckSelected and an immediate
            // SaveCurrent1 request.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo2)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo3)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo4)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo5)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo6)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c7 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo7)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c8 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo8)).ToolbarID);
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\tvar c9 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo9)).ToolbarID);
            // If any of the nine flags is true, CheckSelected() runs instead of saving; for
            // example, if only sinfo4's item 3 is checked, c4 is true and that alone routes to
            // CheckSelected. Only when all nine are false is changed cleared and SaveCurrent1 sent
            // through RadAjaxManager1's client object.
            @__w.Write("\").get_items().getItem(3).get_isChecked();\r\n\r\n\t\tif (c1 || c2 || c3 || c4 || c5 || c6 || c7 || c8 || c9)\r\n\t\t\tCheckSelected();\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            // RadAjaxManager1 is cast to RadAjaxControl only to read its ClientID. The string
            // given to ajaxRequest reaches RadAjaxManager1_AjaxRequest on the server as the
            // request argument, so SaveCurrent1, SaveAll and the arg values are the contract
            // between this script and that handler.
            @__w.Write(((global::Telerik.Web.UI.RadAjaxControl)(this.RadAjaxManager1)).ClientID);
            // The translated LockSet and Confirm texts are written unescaped between single
            // quotes. A translation used here must therefore contain no single quote or line
            // break, or the script literal ends early. The same applies to every translated string
            // this method writes into the script.
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{\r\n\t    var LockSet = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            @__w.Write("\';\r\n\t    var Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // Span at offset 3703, length 587. It is followed by an ajaxRequest call that passes
            // the script variable arg to the server unchanged.
            this.WriteUTF8ResourceString(@__w, 3703, 587, true);
            @__w.Write(((global::Telerik.Web.UI.RadAjaxControl)(this.RadAjaxManager1)).ClientID);
            // Trim removes leading and trailing whitespace with one regular expression: "  abc d "
            // becomes "abc d", and inner spaces are kept.
            @__w.Write("\").ajaxRequest(arg);\r\n\t\t}\r\n\t}\r\n\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\treturn stringToTrim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r\n\t\tvar YouHaveSelect = \'");
            // CheckSelected first places three translated prompts in YouHaveSelect, PleaseSelect
            // and Confirm. The span at offset 4290 (length 360) then continues the function.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingYouHaveSelected"));
            @__w.Write("\';\r\n        var PleaseSelect = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingPleaseSelected"));
            @__w.Write("\';\r\n        var Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(@__w, 4290, 360, true);
            // Two more prompts follow, again quoted with single quotes, so the same no-quote rule
            // applies to these translations.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingAreYouSureApply"));
            @__w.Write("\';\r\n\t\tvar DoYouWant = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingDoYouWantSaveDomain"));
            @__w.Write("\';\r\n\t\tvar Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // When arg equals 'ok', changed is cleared and a request on RadAjaxManager1 begins;
            // the span at offset 4650 (length 635) continues that call.
            @__w.Write("\';\r\n\r\n\t\tif (arg == \'ok\')\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadAjaxControl)(this.RadAjaxManager1)).ClientID);
            this.WriteUTF8ResourceString(@__w, 4650, 635, true);
            @__w.Write(((global::Telerik.Web.UI.RadAjaxControl)(this.RadAjaxManager1)).ClientID);
            // The SaveAll request closes the function. ConfirmApplyCurrent then starts: a true
            // argument clears changed and starts another request on RadAjaxManager1.
            @__w.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg)\r\n\t{\r\n\t\tif (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadAjaxControl)(this.RadAjaxManager1)).ClientID);
            // Span at offset 5285, length 839. After it, chken and its label are set disabled. The
            // else branch re-enables the toolbar, then re-enables chken only if item 0 of that
            // toolbar is checked and otherwise leaves both disabled.
            this.WriteUTF8ResourceString(@__w, 5285, 839, true);
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchken.ClientID);
            // LockSetting2 through LockSetting9 share one shape. If the clicked toolbar item is
            // checked, they disable the toolbar and the setting's inputs; if not, they enable the
            // toolbar again. The number pairs with: 2 chkpurgeen, 3 chkpurgelogen, 4
            // txtdaystokeep, 5 chkscan1, 6 chkscan2, 7 chkscan3, 8 txtscanmaxsize, and 9 chksd1 to
            // chksd5.
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting2(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$get(\"");
            // Plain HTML inputs are found with $get by ClientID and switched through the DOM
            // disabled property. The matching label gets the same property.
            @__w.Write(this.chkpurgeen.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgeen.ClientID);
            // When unlocking, LockSetting2 re-enables chkpurgeen and its label without condition,
            // whereas LockSetting5 to LockSetting8 first check toolbar item 0.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkpurgeen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgeen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting3(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkpurgelogen.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgelogen.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkpurgelogen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgelogen.ClientID);
            // txtdaystokeep is a RadNumericTextBox, which has a client component, so it is found
            // with $find and switched with disable() and enable() instead of the DOM property.
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting4(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtdaystokeep)).ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtdaystokeep)).ClientID);
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting5(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan1.ClientID);
            // When unlocking, chkscan1 and its label are re-enabled only if item 0 of the same
            // toolbar is checked. With item 0 unchecked they stay disabled, even though the
            // toolbar itself is enabled again.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkscan1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkscan1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkscan1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkscan1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting6(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan2.ClientID);
            // LockSetting6 applies the same item 0 rule to chkscan2 and its label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkscan2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkscan2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkscan2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkscan2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting7(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan3.ClientID);
            // LockSetting7 applies the same item 0 rule to chkscan3 and its label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkscan3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkscan3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            @__w.Write(this.chkscan3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            @__w.Write(this.lblchkscan3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting8(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtscanmaxsize)).ClientID);
            // For txtscanmaxsize the rule is the same in client-component form: when unlocking,
            // enable() runs if toolbar item 0 is checked and disable() runs otherwise.
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t    $find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtscanmaxsize)).ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t    $find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtscanmaxsize)).ClientID);
            // LockSetting9 acts on five checkboxes and their five labels at once, chksd1 to
            // chksd5. This includes chksd1 and chksd2, which the Scan view renders inside a div
            // hidden with display:none.
            @__w.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting9(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd4.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd4.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd5.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd5.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd4.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd4.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd5.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd5.ClientID);
            // The span at offset 6124 (length 370) ends LockSetting9's unlock branch and opens a
            // function whose two branches, written next, either remove disabled from chken and its
            // label or set both disabled.
            this.WriteUTF8ResourceString(@__w, 6124, 370, true);
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            // EnableSetting2 to EnableSetting9 use the LockSetting numbering but follow only the
            // clicked item's state: checked enables the setting's inputs, unchecked disables them.
            // None of them touches the toolbar itself.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting2(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t    $get(\"");
            @__w.Write(this.chkpurgeen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgeen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkpurgeen.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgeen.ClientID);
            // EnableSetting3 applies the same rule to chkpurgelogen and its label.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting3(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t    $get(\"");
            @__w.Write(this.chkpurgelogen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgelogen.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkpurgelogen.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkpurgelogen.ClientID);
            // EnableSetting4 uses the RadNumericTextBox client API on txtdaystokeep: a checked
            // item calls enable() and an unchecked one calls disable().
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting4(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t    $find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtdaystokeep)).ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtdaystokeep)).ClientID);
            // EnableSetting5 to EnableSetting7 handle chkscan1, chkscan2 and chkscan3 in turn,
            // each together with its label.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSetting5(toolbar, toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting6(toolbar, toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting7(toolbar, toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkscan3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkscan3.ClientID);
            // EnableSetting8 does for txtscanmaxsize what EnableSetting4 does for the days field.
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting8(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtscanmaxsize)).ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(((global::Telerik.Web.UI.RadNumericTextBox)(this.txtscanmaxsize)).ClientID);
            // EnableSetting9 switches the same ten elements as LockSetting9, chksd1 to chksd5 and
            // their labels, all in one direction at once.
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSetting9(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd3.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd4.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd4.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd5.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd5.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd3.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd4.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd4.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.chksd5.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksd5.ClientID);
            // After the span at offset 6494 (length 334), the ClientID of the hidden field holding
            // the JavaGeneralSettingIfYouContinue text is written as a double-quoted string. This
            // lets the script find that field and read its value.
            this.WriteUTF8ResourceString(@__w, 6494, 334, true);
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On load, the script takes the query string without its leading ?, splits it on = and
            // passes the second piece to the parent frame's SetNodeText for the Domains node, then
            // selects the Domain Antispam node. For ?d=x, arr[1] is x. For ?a=1&b=2 it is 1&b,
            // because only = is split on. With no query string, arr[1] is undefined. The page
            // assumes a parent window that defines both functions.
            @__w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n\t{\r\n\t\tvar s = window.location.search.substr(1);\r\n\t\tvar arr = s.split(\"=\");\r\n\t\twindow.parent.SetNodeText(\"Domains\", arr[1]);\r\n\t\twindow.parent.SetSelectedNode(\"Domain Antispam\");\r\n\t}\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head with id head. The title is added before the script block, so it renders
        /// first. Both are added through IParserAccessor.AddParsedSubObject, the same path parsed
        /// markup children take.
        /// </summary>
        private HtmlHead @__BuildControl__control3() {
            HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            HtmlTitle @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            RadScriptBlock @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// References a script embedded in the assembly named Scripts under the resource name
        /// Scripts.Scripts.Misc.js. The script manager then emits a reference to it in the page.
        /// Client functions named in this page's event attributes, such as ToggleCheck,
        /// radtxt_KeyPress and stoolmain_ClientButtonClicked, must exist on the client when their
        /// events fire.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that single reference to the script manager's Scripts collection.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// RadScriptManager stored in scm. The form adds it first, ahead of every Telerik control
        /// that registers client script with it.
        /// </summary>
        private RadScriptManager @__BuildControlscm() {
            RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Stylesheet manager with no further settings, stored in RadStyleSheetManager1.
        /// </summary>
        private RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// ApplyStyleSheetSkin is called right after creation here and in the other skinnable
        /// builders. Properties set afterwards in the builder therefore override any value the
        /// theme's stylesheet skin supplies.
        /// </summary>
        private RadFormDecorator @__BuildControlRadFormDecorator1() {
            RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The only toolbar button. SkinID Save is assigned before ApplyStyleSheetSkin because the
        /// skin is chosen by that ID. Its Value "Save" is what a client click handler can identify
        /// it by. The text and tooltip are translations converted to strings with the current
        /// culture, so a missing entry gives an empty string.
        /// </summary>
        private RadToolBarButton @__BuildControl__control8() {
            RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Save";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntispamPgLblSaveDomainAntispam"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the toolbar's Items collection with that one Save button.
        /// </summary>
        private void @__BuildControl__control7(RadToolBarItemCollection @__ctrl) {
            RadToolBarButton @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Collapse animation for the toolbar: 200 ms with OutQuint easing.
        /// </summary>
        private void @__BuildControl__control9(AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Full-width main toolbar whose button clicks go to the client function
        /// stoolmain_ClientButtonClicked. It is the only AJAX-updated control that shows
        /// RadAjaxLoadingPanel1 while a request runs.
        /// </summary>
        private RadToolBar @__BuildControlstoolmain() {
            RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            @__ctrl.Attributes["style"] = "width: 100%;";
            this.@__BuildControl__control7(@__ctrl.Items);
            this.@__BuildControl__control9(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Master enable checkbox. Like every checkbox on this page it is typed checkbox and calls
        /// ToggleCheck(this) on click. The script disables or re-enables it by ClientID, depending
        /// on toolbar state.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchken() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chken = @__ctrl;
            @__ctrl.ID = "chken";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label element for chken. Its for attribute holds the server ID, so it links to the
        /// checkbox only while the checkbox renders with that same id. Its text comes from a render
        /// delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchken() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchken = @__ctrl;
            @__ctrl.ID = "lblchken";
            @__ctrl.Attributes["for"] = "chken";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchken));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgLblEnableSpam translation as the label text, unencoded.
        /// </summary>
        private void @__Renderlblchken(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgLblEnableSpam"));
        }
        
        /// <summary>
        /// Info icon with the Info skin. tt1 targets it by the server ID im1, so renaming the image
        /// requires changing tt1's TargetControlID as well.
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
        /// Hidden input beside chken. It lives inside container1, so an AJAX response that
        /// refreshes container1 replaces it together with the checkbox.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchken_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chken_hiddeninp = @__ctrl;
            @__ctrl.ID = "chken_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// First SettingInfo user control. InitializeAsUserControl attaches it to the page before
        /// its ID and tooltip are set. All nine SettingInfo instances get the same
        /// GeneralLblSvrDomainApply tooltip and differ only by ID and by the tooltip that hosts
        /// them.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip that opens when im1 is clicked and contains sinfo1, so that SettingInfo's
        /// toolbar appears in the popup. IsClientID false means TargetControlID is a server ID,
        /// resolved on the server. The popup sits top-centre on the element, has no callout or
        /// animation, and hides when the pointer leaves it. tt2 to tt9 repeat these settings for
        /// im2 to im9 and sinfo2 to sinfo9.
        /// </summary>
        private RadToolTip @__BuildControltt1() {
            RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literals surround the user control, the same way the text between tags
            // becomes literal children.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Enable area: chken, its label, im1, the hidden input, a horizontal rule and tt1, inside
        /// div container1 with class form-area0. RadAjaxManager1's AJAX setting refreshes this div
        /// as one unit.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlcontainer1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.container1 = @__ctrl;
            @__ctrl.ID = "container1";
            @__ctrl.Attributes["class"] = "form-area0";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1 = this.@__BuildControlchken();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControllblchken();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.WebControls.Image @__ctrl3 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = this.@__BuildControlchken_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<hr />\r\n\t\t"));
            RadToolTip @__ctrl5 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Purge tab, first in the strip and marked Selected. This agrees with the strip's
        /// SelectedIndex 0 and the multipage's SelectedIndex 0, so the page opens on PageViewPurge.
        /// </summary>
        private RadTab @__BuildControl__control11() {
            RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Purge";
            @__ctrl.Selected = true;
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPurge"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Scan tab. As the second tab, it shows the second page view, PageViewScan.
        /// </summary>
        private RadTab @__BuildControl__control12() {
            RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Scan";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrScan"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the tabs in the order Purge, then Scan. Tabs switch page views by position, so this
        /// order must match the order in which RadMultiPage1 adds its views.
        /// </summary>
        private void @__BuildControl__control10(RadTabCollection @__ctrl) {
            RadTab @__ctrl1 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl1);
            RadTab @__ctrl2 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Tab strip linked to RadMultiPage1 by ID. Its SelectedIndex 0 must point at the same view
        /// as the multipage's SelectedIndex, or the tab and the visible view disagree on the first
        /// render.
        /// </summary>
        private RadTabStrip @__BuildControlRadTabStrip1() {
            RadTabStrip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTabStrip();
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadTabStrip1";
            @__ctrl.SelectedIndex = 0;
            @__ctrl.MultiPageID = "RadMultiPage1";
            this.@__BuildControl__control10(@__ctrl.Tabs);
            return @__ctrl;
        }
        
        /// <summary>
        /// Purge enable checkbox, switched by LockSetting2 and EnableSetting2 through its ClientID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkpurgeen() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkpurgeen = @__ctrl;
            @__ctrl.ID = "chkpurgeen";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for chkpurgeen; its for attribute uses the server ID, as with chken's label.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkpurgeen() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkpurgeen = @__ctrl;
            @__ctrl.ID = "lblchkpurgeen";
            @__ctrl.Attributes["for"] = "chkpurgeen";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkpurgeen));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgLblEnablePurgeQuarantined translation as the label text.
        /// </summary>
        private void @__Renderlblchkpurgeen(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgLblEnablePurgeQuarantined"));
        }
        
        /// <summary>
        /// Info icon targeted by tt2, whose content is sinfo2.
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
        /// Hidden input for the purge row, placed in the same table cell as chkpurgeen.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkpurgeen_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkpurgeen_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkpurgeen_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Purge logging checkbox, switched by LockSetting3 and EnableSetting3.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkpurgelogen() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkpurgelogen = @__ctrl;
            @__ctrl.ID = "chkpurgelogen";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkpurgelogen() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkpurgelogen = @__ctrl;
            @__ctrl.ID = "lblchkpurgelogen";
            @__ctrl.Attributes["for"] = "chkpurgelogen";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkpurgelogen));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgLblEnablePurgeLogging translation as the label text.
        /// </summary>
        private void @__Renderlblchkpurgelogen(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgLblEnablePurgeLogging"));
        }
        
        /// <summary>
        /// Info icon targeted by tt3, whose content is sinfo3.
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
        /// Hidden input for the purge logging row, in the same cell as chkpurgelogen.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkpurgelogen_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkpurgelogen_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkpurgelogen_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Span with class formlabel that heads the days row. Its text comes at render time from
        /// AntispamPgLblPurgeOlderThan.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control13));
            return @__ctrl;
        }
        
        private void @__Render__control13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgLblPurgeOlderThan"));
        }
        
        /// <summary>
        /// Key presses in the field call the client function radtxt_KeyPress. txtscanmaxsize is
        /// wired to the same handler.
        /// </summary>
        private void @__BuildControl__control14(InputClientEvents @__ctrl) {
            @__ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Days field, 195 px wide. MinValue 0 keeps negative values out, and DecimalDigits 0
        /// displays the value as a whole number. LockSetting4 and EnableSetting4 enable or disable
        /// it through $find.
        /// </summary>
        private RadNumericTextBox @__BuildControltxtdaystokeep() {
            RadNumericTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadNumericTextBox();
            this.txtdaystokeep = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtdaystokeep";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(195);
            @__ctrl.MinValue = 0D;
            @__ctrl.Type = Telerik.Web.UI.NumericType.Number;
            @__ctrl.NumberFormat.DecimalDigits = 0;
            this.@__BuildControl__control14(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Units text shown right after the days field, from the LoginPgLblSvrDays translation.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "normal-text";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control15));
            return @__ctrl;
        }
        
        private void @__Render__control15(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "LoginPgLblSvrDays"));
        }
        
        /// <summary>
        /// Info icon for the days row, targeted by tt4.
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
        /// Second SettingInfo, hosted in tt2. Its ToolbarID supplies c2 and lck2 in the page
        /// script.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo2() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo2 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo2";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im2 wrapping sinfo2, with the same display settings as tt1.
        /// </summary>
        private RadToolTip @__BuildControltt2() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Third SettingInfo, hosted in tt3. Its toolbar supplies c3 and lck3.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo3() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo3 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo3";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im3 wrapping sinfo3.
        /// </summary>
        private RadToolTip @__BuildControltt3() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fourth SettingInfo, hosted in tt4. Its toolbar supplies c4 and lck4 and is the toolbar
        /// LockSetting4 acts on.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo4() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo4 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo4";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im4 wrapping sinfo4.
        /// </summary>
        private RadToolTip @__BuildControltt4() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Purge view: a three-row table built from LiteralControl markup placed between the real
        /// controls. The rows hold chkpurgeen, chkpurgelogen and the days field, and tt2 to tt4
        /// follow the table. Unlike PageViewScan it has no render delegate, so its children render
        /// in the order they are added, and the table tags live in the literals.
        /// </summary>
        private RadPageView @__BuildControlPageViewPurge() {
            RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewPurge = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewPurge";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1 = this.@__BuildControlchkpurgeen();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControllblchkpurgeen();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t                    "));
            System.Web.UI.WebControls.Image @__ctrl3 = this.@__BuildControlim2();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = this.@__BuildControlchkpurgeen_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl5 = this.@__BuildControlchkpurgelogen();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6 = this.@__BuildControllblchkpurgelogen();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image @__ctrl7 = this.@__BuildControlim3();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8 = this.@__BuildControlchkpurgelogen_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            // The days box and its units span are added one after the other with no literal
            // between them, so they render side by side.
            RadNumericTextBox @__ctrl10 = this.@__BuildControltxtdaystokeep();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t        "));
            System.Web.UI.WebControls.Image @__ctrl12 = this.@__BuildControlim4();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
            RadToolTip @__ctrl13 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            RadToolTip @__ctrl14 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            RadToolTip @__ctrl15 = this.@__BuildControltt4();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// First Scan option checkbox, driven by LockSetting5 and EnableSetting5.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkscan1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkscan1 = @__ctrl;
            @__ctrl.ID = "chkscan1";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkscan1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkscan1 = @__ctrl;
            @__ctrl.ID = "lblchkscan1";
            @__ctrl.Attributes["for"] = "chkscan1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkscan1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgBlockRussianMail translation as the label text.
        /// </summary>
        private void @__Renderlblchkscan1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgBlockRussianMail"));
        }
        
        /// <summary>
        /// Info icon targeted by tt5, whose content is sinfo5.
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
        /// Hidden input for the first Scan option. It is index 3 of the Scan view's children.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkscan1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkscan1_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkscan1_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second Scan option checkbox, driven by LockSetting6 and EnableSetting6.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkscan2() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkscan2 = @__ctrl;
            @__ctrl.ID = "chkscan2";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkscan2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkscan2 = @__ctrl;
            @__ctrl.ID = "lblchkscan2";
            @__ctrl.Attributes["for"] = "chkscan2";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkscan2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgBlockChineseJapanese translation as the label text.
        /// </summary>
        private void @__Renderlblchkscan2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgBlockChineseJapanese"));
        }
        
        /// <summary>
        /// Info icon targeted by tt6, whose content is sinfo6.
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
        /// Hidden input for the second Scan option, at index 7.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkscan2_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkscan2_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkscan2_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third Scan option checkbox, driven by LockSetting7 and EnableSetting7.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkscan3() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkscan3 = @__ctrl;
            @__ctrl.ID = "chkscan3";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkscan3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkscan3 = @__ctrl;
            @__ctrl.ID = "lblchkscan3";
            @__ctrl.Attributes["for"] = "chkscan3";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkscan3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgNotificationBounce translation as the label text.
        /// </summary>
        private void @__Renderlblchkscan3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgNotificationBounce"));
        }
        
        /// <summary>
        /// Info icon targeted by tt7, whose content is sinfo7.
        /// </summary>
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
        /// Hidden input for the third Scan option, at index 11.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkscan3_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkscan3_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkscan3_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the maximum scan size field, at index 12 of the Scan view.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control16));
            return @__ctrl;
        }
        
        private void @__Render__control16(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgMaximumScan"));
        }
        
        private void @__BuildControl__control17(InputClientEvents @__ctrl) {
            @__ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Maximum scan size field, with the same width, lower limit of 0 and whole-number format
        /// as the days field. PageViewScan writes the GeneralLblSvrKB text after it. LockSetting8
        /// and EnableSetting8 switch it on the client.
        /// </summary>
        private RadNumericTextBox @__BuildControltxtscanmaxsize() {
            RadNumericTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadNumericTextBox();
            this.txtscanmaxsize = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtscanmaxsize";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(195);
            @__ctrl.MinValue = 0D;
            @__ctrl.Type = Telerik.Web.UI.NumericType.Number;
            @__ctrl.NumberFormat.DecimalDigits = 0;
            this.@__BuildControl__control17(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon for the size row, targeted by tt8, whose content is sinfo8.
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
        /// Note paragraph with class note-text showing the AntispamPgNote1 translation, at index
        /// 15.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("p");
            @__ctrl.Attributes["class"] = "note-text";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control18));
            return @__ctrl;
        }
        
        private void @__Render__control18(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgNote1"));
        }
        
        private System.Web.UI.WebControls.Image @__BuildControlim9() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im9 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im9";
            return @__ctrl;
        }
        
        /// <summary>
        /// Div whose only child is im9. Its render delegate writes the translated text and then
        /// renders Controls[0], so im9 must stay the first child of this div.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.Attributes["class"] = "formlabel";
            System.Web.UI.WebControls.Image @__ctrl1 = this.@__BuildControlim9();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control19));
            return @__ctrl;
        }
        
        /// <summary>
        /// Places the AntispamPgScanFollowingMail text before the icon, with the whitespace
        /// literals keeping the markup's layout.
        /// </summary>
        private void @__Render__control19(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t                ");
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgScanFollowingMail"));
            @__w.Write("\r\n\t\t\t                ");
            // Controls[0] is im9, the only child added in __BuildControl__control19.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t            ");
        }
        
        /// <summary>
        /// chksd4 is built before chksd1 to chksd3 because the Scan view adds its children in
        /// display order and its render method picks them by position. chksd4 appears first in the
        /// visible list.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchksd4() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksd4 = @__ctrl;
            @__ctrl.ID = "chksd4";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchksd4() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksd4 = @__ctrl;
            @__ctrl.ID = "lblchksd4";
            @__ctrl.Attributes["for"] = "chksd4";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchksd4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgInComeNonTrustedIp translation as the label text.
        /// </summary>
        private void @__Renderlblchksd4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgInComeNonTrustedIp"));
        }
        
        /// <summary>
        /// Text for the View link after chksd4. PageViewScan wraps it in an anchor that calls
        /// OpenTrustedIP().
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspan1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.span1 = @__ctrl;
            @__ctrl.ID = "span1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderspan1));
            return @__ctrl;
        }
        
        private void @__Renderspan1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrView"));
        }
        
        /// <summary>
        /// chksd5, second in the visible list; LockSetting9 and EnableSetting9 switch it along with
        /// the other four.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchksd5() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksd5 = @__ctrl;
            @__ctrl.ID = "chksd5";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchksd5() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksd5 = @__ctrl;
            @__ctrl.ID = "lblchksd5";
            @__ctrl.Attributes["for"] = "chksd5";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchksd5));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the AntispamPgInComeTrustedIp translation as the label text.
        /// </summary>
        private void @__Renderlblchksd5(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgInComeTrustedIp"));
        }
        
        /// <summary>
        /// Second View link text, wrapped in the same OpenTrustedIP() anchor.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspan2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.span2 = @__ctrl;
            @__ctrl.ID = "span2";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderspan2));
            return @__ctrl;
        }
        
        private void @__Renderspan2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrView"));
        }
        
        /// <summary>
        /// chksd3, third in the visible list and the last option shown.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchksd3() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksd3 = @__ctrl;
            @__ctrl.ID = "chksd3";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchksd3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksd3 = @__ctrl;
            @__ctrl.ID = "lblchksd3";
            @__ctrl.Attributes["for"] = "chksd3";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchksd3));
            return @__ctrl;
        }
        
        private void @__Renderlblchksd3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamPgOutgoingMail"));
        }
        
        /// <summary>
        /// chksd1, rendered inside the hidden div of the Scan view but still switched by
        /// LockSetting9 and EnableSetting9.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchksd1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksd1 = @__ctrl;
            @__ctrl.ID = "chksd1";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchksd1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksd1 = @__ctrl;
            @__ctrl.ID = "lblchksd1";
            @__ctrl.Attributes["for"] = "chksd1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchksd1));
            return @__ctrl;
        }
        
        private void @__Renderlblchksd1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamInComMailFromExternal"));
        }
        
        /// <summary>
        /// chksd2, hidden together with chksd1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchksd2() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksd2 = @__ctrl;
            @__ctrl.ID = "chksd2";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchksd2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksd2 = @__ctrl;
            @__ctrl.ID = "lblchksd2";
            @__ctrl.Attributes["for"] = "chksd2";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchksd2));
            return @__ctrl;
        }
        
        private void @__Renderlblchksd2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispamInComMailFromInternal"));
        }
        
        /// <summary>
        /// The five chksd hidden inputs are added as one block after the options, at indices 29 to
        /// 33 of the Scan view. They are not placed next to their checkboxes.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchksd1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksd1_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksd1_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchksd2_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksd2_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksd2_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchksd3_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksd3_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksd3_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchksd4_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksd4_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksd4_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchksd5_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksd5_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksd5_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fifth SettingInfo, hosted in tt5. Its toolbar supplies c5 and lck5.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo5() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo5 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo5";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im5 wrapping sinfo5.
        /// </summary>
        private RadToolTip @__BuildControltt5() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Sixth SettingInfo, hosted in tt6. Its toolbar supplies c6 and lck6.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo6() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo6 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo6";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im6 wrapping sinfo6.
        /// </summary>
        private RadToolTip @__BuildControltt6() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Seventh SettingInfo, hosted in tt7. Its toolbar supplies c7 and lck7.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo7() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo7 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo7";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im7 wrapping sinfo7.
        /// </summary>
        private RadToolTip @__BuildControltt7() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Eighth SettingInfo, hosted in tt8. Its toolbar supplies c8 and lck8.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo8() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo8 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo8";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im8 wrapping sinfo8.
        /// </summary>
        private RadToolTip @__BuildControltt8() {
            RadToolTip @__ctrl;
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo8();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Ninth SettingInfo, hosted in tt9. Its toolbar supplies c9 and lck9 and is the one
        /// LockSetting9 disables.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo9() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo9 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo9";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip on im9, the icon inside the div that heads the chksd options. It wraps sinfo9.
        /// </summary>
        private RadToolTip @__BuildControltt9() {
            RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt9";
            @__ctrl.TargetControlID = "im9";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo9();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the Scan view's 39 children in a fixed order and renders them through
        /// __RenderPageViewScan, which places each child by index. Index map: 0-3 chkscan1 group,
        /// 4-7 chkscan2 group, 8-11 chkscan3 group, 12 size label, 13 txtscanmaxsize, 14 im8, 15
        /// note, 16 the div with im9, 17-28 the chksd checkboxes, labels and links, 29-33 hidden
        /// inputs, 34-38 tt5 to tt9. Inserting or moving a child shifts every later index.
        /// </summary>
        private RadPageView @__BuildControlPageViewScan() {
            RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewScan = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewScan";
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1 = this.@__BuildControlchkscan1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControllblchkscan1();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.Image @__ctrl3 = this.@__BuildControlim5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = this.@__BuildControlchkscan1_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl5 = this.@__BuildControlchkscan2();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6 = this.@__BuildControllblchkscan2();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.Image @__ctrl7 = this.@__BuildControlim6();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8 = this.@__BuildControlchkscan2_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl9 = this.@__BuildControlchkscan3();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10 = this.@__BuildControllblchkscan3();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.WebControls.Image @__ctrl11 = this.@__BuildControlim7();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12 = this.@__BuildControlchkscan3_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl13 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl13);
            RadNumericTextBox @__ctrl14 = this.@__BuildControltxtscanmaxsize();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.WebControls.Image @__ctrl15 = this.@__BuildControlim8();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl16 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl17 = this.@__BuildControl__control19();
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl18 = this.@__BuildControlchksd4();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl19 = this.@__BuildControllblchksd4();
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl20 = this.@__BuildControlspan1();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl21 = this.@__BuildControlchksd5();
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl22 = this.@__BuildControllblchksd5();
            @__parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl23 = this.@__BuildControlspan2();
            @__parser.AddParsedSubObject(@__ctrl23);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl24 = this.@__BuildControlchksd3();
            @__parser.AddParsedSubObject(@__ctrl24);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl25 = this.@__BuildControllblchksd3();
            @__parser.AddParsedSubObject(@__ctrl25);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl26 = this.@__BuildControlchksd1();
            @__parser.AddParsedSubObject(@__ctrl26);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl27 = this.@__BuildControllblchksd1();
            @__parser.AddParsedSubObject(@__ctrl27);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl28 = this.@__BuildControlchksd2();
            @__parser.AddParsedSubObject(@__ctrl28);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl29 = this.@__BuildControllblchksd2();
            @__parser.AddParsedSubObject(@__ctrl29);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl30 = this.@__BuildControlchksd1_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl30);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl31 = this.@__BuildControlchksd2_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl31);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl32 = this.@__BuildControlchksd3_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl32);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl33 = this.@__BuildControlchksd4_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl33);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl34 = this.@__BuildControlchksd5_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl34);
            RadToolTip @__ctrl35 = this.@__BuildControltt5();
            @__parser.AddParsedSubObject(@__ctrl35);
            RadToolTip @__ctrl36 = this.@__BuildControltt6();
            @__parser.AddParsedSubObject(@__ctrl36);
            RadToolTip @__ctrl37 = this.@__BuildControltt7();
            @__parser.AddParsedSubObject(@__ctrl37);
            RadToolTip @__ctrl38 = this.@__BuildControltt8();
            @__parser.AddParsedSubObject(@__ctrl38);
            RadToolTip @__ctrl39 = this.@__BuildControltt9();
            @__parser.AddParsedSubObject(@__ctrl39);
            // The render delegate replaces normal child rendering. A child added above but not
            // referenced by index in __RenderPageViewScan is not written out.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderPageViewScan));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the Scan table markup and renders each child by position. For example,
        /// Controls[13] is txtscanmaxsize, the fourteenth control added. It is followed by the
        /// GeneralLblSvrKB text and then Controls[14], im8.
        /// </summary>
        private void @__RenderPageViewScan(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n                        ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n                        ");
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n                        ");
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n                        ");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[7].RenderControl(@__w);
            @__w.Write("</td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[8].RenderControl(@__w);
            @__w.Write("\r\n                        ");
            parameterContainer.Controls[9].RenderControl(@__w);
            @__w.Write("\r\n                        ");
            parameterContainer.Controls[10].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[11].RenderControl(@__w);
            // Span at offset 6828, length 296, between the third option row and the size label.
            this.WriteUTF8ResourceString(@__w, 6828, 296, true);
            parameterContainer.Controls[12].RenderControl(@__w);
            @__w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[13].RenderControl(@__w);
            @__w.Write("<span class=\"normal-text\">");
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrKB"));
            @__w.Write("</span>\r\n\t\t\t\t        ");
            parameterContainer.Controls[14].RenderControl(@__w);
            @__w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[15].RenderControl(@__w);
            // Span at offset 7124, length 312, between the note paragraph and the div holding im9.
            this.WriteUTF8ResourceString(@__w, 7124, 312, true);
            parameterContainer.Controls[16].RenderControl(@__w);
            // Options block indented 30 px. chksd4, chksd5 and chksd3 render visibly, each
            // followed by its label.
            @__w.Write("\r\n\t\t\t\t        <div style=\"margin: 10px 0px 10px 30px;\">\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[17].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t            ");
            parameterContainer.Controls[18].RenderControl(@__w);
            // The View anchor calls OpenTrustedIP() and returns false, so the javascript:; href
            // does not act. Both View links open the same function.
            @__w.Write("<a href=\"javascript:;\" onclick=\"OpenTrustedIP();return false;\" class=\"hyperlink\">");
            parameterContainer.Controls[19].RenderControl(@__w);
            @__w.Write("</a><br />\r\n\t\t\t\t            ");
            parameterContainer.Controls[20].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t            ");
            parameterContainer.Controls[21].RenderControl(@__w);
            @__w.Write("<a href=\"javascript:;\" onclick=\"OpenTrustedIP();return false;\" class=\"hyperlink\">");
            parameterContainer.Controls[22].RenderControl(@__w);
            @__w.Write("</a><br />\r\n\t\t\t\t\t        ");
            parameterContainer.Controls[23].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t        ");
            parameterContainer.Controls[24].RenderControl(@__w);
            // chksd1, chksd2 and their labels render inside a display:none div. They stay in the
            // DOM and are still switched by LockSetting9 and EnableSetting9, but they are not
            // shown.
            @__w.Write("\r\n\t\t\t\t\t\t\t<div style=\"display: none;\">\r\n\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[25].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[26].RenderControl(@__w);
            @__w.Write("<br />\r\n\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[27].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t\t");
            parameterContainer.Controls[28].RenderControl(@__w);
            @__w.Write("<br />\r\n\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t");
            // Indices 29 to 33 are the five chksd hidden inputs, written after the hidden div.
            parameterContainer.Controls[29].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t        ");
            parameterContainer.Controls[30].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t        ");
            parameterContainer.Controls[31].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[32].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[33].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t        </div>\r\n\t\t\t        </td>\r\n\t\t        </tr>\r\n            </table>\r\n            ");
            // Indices 34 to 38 are tt5 to tt9, written after the table in the same way the Purge
            // view places tt2 to tt4.
            parameterContainer.Controls[34].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[35].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[36].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[37].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[38].RenderControl(@__w);
            @__w.Write("\r\n        ");
        }
        
        /// <summary>
        /// Holds the Purge and Scan views in tab order, with SelectedIndex 0 showing Purge first.
        /// The whole multipage is an AJAX-updated target, so one AJAX response re-renders both
        /// views, including their tooltips and SettingInfo toolbars.
        /// </summary>
        private RadMultiPage @__BuildControlRadMultiPage1() {
            RadMultiPage @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMultiPage();
            this.RadMultiPage1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadMultiPage1";
            @__ctrl.SelectedIndex = 0;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            RadPageView @__ctrl1 = this.@__BuildControlPageViewPurge();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            RadPageView @__ctrl2 = this.@__BuildControlPageViewScan();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// stoolmain is refreshed by AJAX responses and shows RadAjaxLoadingPanel1 over itself
        /// while the request runs. It is the only updated control given a loading panel.
        /// </summary>
        private AjaxUpdatedControl @__BuildControl__control23() {
            AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "stoolmain";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// container1, the enable area, is refreshed without a loading panel.
        /// </summary>
        private AjaxUpdatedControl @__BuildControl__control24() {
            AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "container1";
            return @__ctrl;
        }
        
        private AjaxUpdatedControl @__BuildControl__control25() {
            AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadMultiPage1";
            return @__ctrl;
        }
        
        private AjaxUpdatedControl @__BuildControl__control26() {
            AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "currStatus";
            return @__ctrl;
        }
        
        private AjaxUpdatedControl @__BuildControl__control27() {
            AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "currErr";
            return @__ctrl;
        }
        
        /// <summary>
        /// Five targets are refreshed on each AJAX request RadAjaxManager1 starts: the toolbar, the
        /// enable area, the multipage, currStatus and currErr. A control outside this list is not
        /// re-rendered by those requests, even if the server changes it.
        /// </summary>
        private void @__BuildControl__control22(AjaxUpdatedControlsCollection @__ctrl) {
            AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl1);
            AjaxUpdatedControl @__ctrl2 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl2);
            AjaxUpdatedControl @__ctrl3 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl3);
            AjaxUpdatedControl @__ctrl4 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl4);
            AjaxUpdatedControl @__ctrl5 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// The initiator is RadAjaxManager1 itself, so these updates apply to requests raised
        /// through its client ajaxRequest call. That call carries SaveCurrent1, SaveAll and the arg
        /// values from the page script.
        /// </summary>
        private AjaxSetting @__BuildControl__control21() {
            AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control22(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control20(AjaxSettingsCollection @__ctrl) {
            AjaxSetting @__ctrl1 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// UpdatePanelsRenderMode Inline makes the updated-control wrappers render inline rather
        /// than as blocks. AjaxRequest is wired to RadAjaxManager1_AjaxRequest from the base class,
        /// the server end of the ajaxRequest calls written in the script.
        /// </summary>
        private RadAjaxManager @__BuildControlRadAjaxManager1() {
            RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control20(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel with skin transparency and a centred background. Its only content is
        /// whitespace, and it is shown over stoolmain during AJAX requests.
        /// </summary>
        private RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            RadAjaxLoadingPanel @__ctrl;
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
        /// Builds the window manager's prompt template from a single resource span (offset 7436,
        /// length 799) as a literal. It runs each time the template is instantiated, not when the
        /// tree is built.
        /// </summary>
        private void @__BuildControl__control28(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7436, 799, true));
        }
        
        /// <summary>
        /// Translated captions for the window buttons and commands. Each value passes through
        /// Convert.ToString with the current culture, so a missing resource entry becomes an empty
        /// caption rather than null.
        /// </summary>
        private RadWindowLocalization @__BuildControl__control29() {
            RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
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
        /// RadWindowManager stored in Singleton, with the prompt template and translated
        /// localization attached.
        /// </summary>
        private RadWindowManager @__BuildControlSingleton() {
            RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control28));
            @__ctrl.ID = "Singleton";
            RadWindowLocalization @__ctrl1 = this.@__BuildControl__control29();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-side checkbox that is not rendered while Visible is false. Because it is an
        /// AJAX-updated target, a change the server makes to it during an AJAX request is sent back
        /// in that response.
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
        /// Literal with the same arrangement as currStatus: hidden by default and refreshed by AJAX
        /// responses.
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
        /// Hidden input whose value is the translated JavaGeneralSettingIfYouContinue text. Name is
        /// set to the same string as the ID, and the page script locates the element by the
        /// ClientID written into it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Form contents in render order: script manager, stylesheet manager, form decorator, the
        /// toolbar table, container1, tab strip, multipage, AJAX manager, loading panel, window
        /// manager, currStatus, currErr and the hidden text field. The script manager must precede
        /// the Telerik controls that register scripts with it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadScriptManager @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadStyleSheetManager @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadFormDecorator @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            RadToolBar @__ctrl4 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n\t</table>\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.@__BuildControlcontainer1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadTabStrip @__ctrl6 = this.@__BuildControlRadTabStrip1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadMultiPage @__ctrl7 = this.@__BuildControlRadMultiPage1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            RadAjaxManager @__ctrl8 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            RadAjaxLoadingPanel @__ctrl9 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadWindowManager @__ctrl10 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.CheckBox @__ctrl11 = this.@__BuildControlcurrStatus();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.WebControls.Literal @__ctrl12 = this.@__BuildControlcurrErr();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl13 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root html element. Its dir attribute comes from the TextDirection translation, so the
        /// layout direction follows the current culture's resource, and an empty value gives an
        /// empty dir attribute.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            HtmlHead @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            @__ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Turns on keeping the scroll position across postbacks, then calls InitializeCulture
        /// before any builder runs. The builders' resource lookups then resolve against the culture
        /// set at that point.
        /// </summary>
        private void @__BuildControlTree(webadmin_domain_setting_antispam_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype is a literal child placed ahead of the html element, so it is the first
            // thing the page writes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// The order of these calls matters. Base initialization runs first, and the string
        /// resource pointer is set before anything can read a span. The tree is then built and the
        /// file dependencies attached. Last, ValidateInput turns on request validation for form,
        /// query string and cookie values read after this point.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webadmin_domain_setting_antispam_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_domain_setting_antispam_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number for this page type; it is not computed from the instance.
        /// </summary>
        public override int GetTypeHashCode() {
            return 752273792;
        }
        
        /// <summary>
        /// Hands the request to the base page pipeline, which runs FrameworkInitialize, the page
        /// lifecycle and rendering for this instance.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
