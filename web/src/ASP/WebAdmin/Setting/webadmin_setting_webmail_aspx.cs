/*
 * Builds and renders the webmail settings page. The constructor sets the page path and, on first
 * use only, loads the string resource and the file dependency list into static fields that all
 * instances share. The builder methods create the head with its title and script block, the script
 * and style sheet managers, the form decorator and a Save toolbar button, and the named controls
 * are kept in page fields. The script block's render method writes client script that, when a save
 * is asked for, checks the lock state of every settings toolbar on the selected tab before it
 * sends an AJAX save request. That script also defines lock handlers that disable or enable a
 * toolbar together with the input it controls.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///webadmin_setting_webmail_aspx 的类文件节
    ///</summary>
    public partial class webadmin_setting_webmail_aspx : global::WebAdmin_Setting_Webmail, System.Web.IHttpHandler {
        /// <summary>
        /// Set to true after the first constructor finishes the shared setup, so later instances
        /// skip rereading the string resource and rebuilding the dependency list. It is static, so
        /// one flag serves every instance in the application domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the value ReadStringResource returned during the first construction; every
        /// instance of the page type shares it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths, built once in the constructor from the local
        /// array.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        ///构造一个新的 webadmin_setting_webmail_aspx 实例。
        ///</summary>
        public webadmin_setting_webmail_aspx() {
            // Set on every instance, outside the one-time block, so each page object carries its
            // own app-relative path.
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/Webmail.aspx";
            // Only the first successful construction runs this block. The flag is set last, so if
            // reading the resource or wrapping the dependencies throws, the flag stays false and
            // the next instance tries again.
            if ((global::ASP.webadmin_setting_webmail_aspx.@__initialized == false)) {
                global::ASP.webadmin_setting_webmail_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Four slots hold the markup and code-behind of this page, then the markup and
                // code-behind of the SettingInfo user control it hosts. The array size must match
                // the number of slots filled below.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/Webmail.aspx";
                dependencies[1] = "~/WebAdmin/Setting/Webmail.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_setting_webmail_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_setting_webmail_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the title with no text of its own. Its content comes from the render delegate,
        /// so the text is looked up when the page renders, not when the control is built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the title from the Translation global resource under key WebMailPgLblSvrSetting,
        /// writing whatever object the lookup returns.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "WebMailPgLblSvrSetting"));
        }
        
        /// <summary>
        /// Creates the script block, keeps it in RadScriptBlock1, and attaches the render method
        /// that writes the page's client script.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the client script by interleaving fixed text with the client IDs of server
        /// controls, so the script can find those controls with $find or $get in the browser. Fixed
        /// passages come from string literals or from slices of the page's string resource given as
        /// offset and length; the first call, for example, writes a block of 1347 starting at
        /// offset 18357. These pairs must stay in step with that resource.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(@__w, 18357, 1347, true);
            // The tab strip's ID completes a $find call. The script then reads the index of the
            // selected tab and switches on it, with one case for each index from 0 to 4.
            @__w.Write(this.RadTabStrip1.ClientID);
            @__w.Write("\").get_selectedTab().get_index();\r\n\r\n\t\tswitch (idx)\r\n\t\t{\r\n\t\t\tcase 0:\r\n\t\t\t\tvar" +
                    " a1 = $find(\"");
            // Tab 0 reads the four sinfogen toolbars. For each toolbar, the checked state of item
            // 6 goes into aN and that of item 1 goes into alckN. Every group below reads the same
            // two item indexes.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck1 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar a2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar a3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen3)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen3)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar a4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen4)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfogen4)).ToolbarID);
            // CheckLocked runs instead of a save when any toolbar has item 1 checked and item 6
            // unchecked; a1 false with alck1 true is enough, for example. Otherwise the script
            // clears changed and sends an AJAX request with the argument SaveCurrent1 through
            // RadAjaxManager1.
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!a1 && alck1) || (!a2 && al" +
                    "ck2) || (!a3 && alck3) || (!a4 && alck4))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t" +
                    "{\r\n\t\t\t\t\tchanged = false;\r\n\t\t\t\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 1:\r\n\t\t\t\tvar " +
                    "b1 = $find(\"");
            // Tab 1 covers ten toolbars, sinforead1 to sinforead10, with the same two reads for
            // each. Its test and the start of its else branch sit in the resource block written
            // after the tenth toolbar.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck1 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead3)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead3)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead4)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead4)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead5)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead5)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b6 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead6)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck6 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead6)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b7 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead7)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck7 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead7)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b8 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead8)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck8 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead8)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b9 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead9)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck9 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead9)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b10 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead10)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck10 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforead10)).ToolbarID);
            this.WriteUTF8ResourceString(@__w, 19704, 314, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            // Every case sends the same SaveCurrent1 argument; the tab index is not part of the
            // request text.
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 2:\r\n\t\t\t\tvar " +
                    "c1 = $find(\"");
            // Tab 2 reads only two toolbars, sinfosend1 and sinfosend2, and applies the same test
            // as the other tabs.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfosend1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar clck1 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfosend1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar c2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfosend2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar clck2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfosend2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!c1 && clck1) || (!c2 && cl" +
                    "ck2))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r\n\t\t\t\t\tchanged = false;\r\n\t\t\t" +
                    "\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 3:\r\n\t\t\t\tvar" +
                    " d2 = $find(\"");
            // Tab 3 starts at sinfocomp2, so its variables run from d2 to d5 and the test joins
            // four pairs.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar d3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp3)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp3)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar d4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp4)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck4 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp4)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar d5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp5)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck5 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfocomp5)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!d2 && dlck2) || (!d3 && dl" +
                    "ck3) || (!d4 && dlck4) || (!d5 && dlck5))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse\r\n\t\t" +
                    "\t\t{\r\n\t\t\t\t\tchanged = false;\r\n\t\t\t\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 4:\r\n\t\t\t\tvar" +
                    " e1 = $find(\"");
            // Tab 4 reads two sinforr toolbars together with sinfomisc1, and sinfomisc1 is read as
            // e3.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforr1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar elck1 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforr1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar e2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforr2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar elck2 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinforr2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar e3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfomisc1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar elck3 = $find(\"");
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfomisc1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!e1 && elck1) || (!e2 && e" +
                    "lck2) || (!e3 && elck3))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r\n\t\t\t\t\tch" +
                    "anged = false;\r\n\t\t\t\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            // The switch has no default case, so a selected index outside 0 to 4 sends no request
            // and does not call CheckLocked.
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction C" +
                    "heckLocked()\r\n\t{\r\n\t\tvar LockSet = \'");
            // CheckLocked takes its three messages from the Translation resource at render time
            // and places them directly into single-quoted script strings, so they follow the
            // culture of the request.
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingLockSetDoGrUs"));
            @__w.Write("\';\r\n\t\tvar ProCeed = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            @__w.Write("\';\r\n\t\tvar Confirm = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(@__w, 20018, 391, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 20409, 1153, true);
            @__w.Write(this.RadioInitOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 21562, 897, true);
            // The lock handlers share one shape. When the toolbar item passed in is checked,
            // DisableToolbar runs and the linked input is disabled. Otherwise EnableToolbar runs
            // and the input is enabled again, so the input follows the lock state.
            @__w.Write(this.DropDownTimezone.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(\"" +
                    "");
            @__w.Write(this.DropDownTimezone.ClientID);
            // Handlers for Telerik inputs, such as these drop-downs, use $find with the control's
            // disable and enable methods. Handlers for plain check boxes further down use $get
            // with the DOM disabled property instead.
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingGen3(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t    if (toolbarItem.get_isChecked())\r\n\t    {\r\n\t        DisableToolbar(toolbar);\r\n" +
                    "\t        $find(\"");
            @__w.Write(this.DropDownTheme.ClientID);
            @__w.Write("\").disable();\r\n\t    }\r\n\r\n\t    else\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$fin" +
                    "d(\"");
            @__w.Write(this.DropDownTheme.ClientID);
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingGen4(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t    if (toolbarItem.get_isChecked())\r\n\t    {\r\n\t        DisableToolbar(toolbar);\r\n" +
                    "\t        $find(\"");
            @__w.Write(this.DropDownLanguage.ClientID);
            @__w.Write("\").disable();\r\n\t    }\r\n\r\n\t    else\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$fin" +
                    "d(\"");
            @__w.Write(this.DropDownLanguage.ClientID);
            this.WriteUTF8ResourceString(@__w, 22459, 979, true);
            @__w.Write(this.DropDownPageCount.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownPageCount.ClientID);
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead2(toolbar, toolbarItem" +
                    ")\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find" +
                    "(\"");
            // The sort folder and sort direction drop-downs each have their own handler, named
            // LockSettingRead2 and LockSettingRead3, using the same $find pattern.
            @__w.Write(this.DropDownSortFolder.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            @__w.Write(this.DropDownSortFolder.ClientID);
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead3(toolbar, toolbarItem)\r\n" +
                    "\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find" +
                    "(\"");
            @__w.Write(this.DropDownSortDir.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(\"" +
                    "");
            @__w.Write(this.DropDownSortDir.ClientID);
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead4(toolbar, toolbarItem)\r\n\t{\r" +
                    "\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(this.DropDownCheckMailFreq.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            @__w.Write(this.DropDownCheckMailFreq.ClientID);
            @__w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead5(toolbar, toolbarItem)\r\n\t" +
                    "{\r\n\t\tvar rd = $get(\"");
            @__w.Write(this.RadioAlertOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 23438, 836, true);
            @__w.Write(this.RadioPaneOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 24274, 897, true);
            // For check boxes, both the box and its label are disabled. Enabling them again
            // removes the disabled attribute rather than setting it to false.
            @__w.Write(this.chkautopre.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkautopre.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$" +
                    "get(\"");
            @__w.Write(this.chkautopre.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkautopre.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead8(toolba" +
                    "r, toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(to" +
                    "olbar);\r\n\t\t\t$get(\"");
            // LockSettingRead8, LockSettingRead9 and LockSettingRead10 repeat the check box
            // pattern for the plain text, image display and text display boxes and their labels.
            @__w.Write(this.chkplaintext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkplaintext.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$g" +
                    "et(\"");
            @__w.Write(this.chkplaintext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkplaintext.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead9(toolbar," +
                    " toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);" +
                    "\r\n\t\t\t$get(\"");
            @__w.Write(this.chkdispimg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdispimg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(" +
                    "\"");
            @__w.Write(this.chkdispimg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdispimg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead10(toolbar," +
                    " toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);" +
                    "\r\n\t\t\t$get(\"");
            @__w.Write(this.chkdisptxt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdisptxt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(" +
                    "\"");
            @__w.Write(this.chkdisptxt.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkdisptxt.ClientID);
            this.WriteUTF8ResourceString(@__w, 25171, 394, true);
            // The two send option boxes follow the same pattern. Their handler for chksendoption2
            // is named LockSettingSend2.
            @__w.Write(this.chksendoption1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$g" +
                    "et(\"");
            @__w.Write(this.chksendoption1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingSend2(toolbar, to" +
                    "olbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r" +
                    "\n\t\t\t$get(\"");
            @__w.Write(this.chksendoption2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt2.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get" +
                    "(\"");
            @__w.Write(this.chksendoption2.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchksendopt2.ClientID);
            this.WriteUTF8ResourceString(@__w, 25565, 486, true);
            @__w.Write(this.RadioFormatOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 26051, 837, true);
            @__w.Write(this.RadioFwdOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 26888, 896, true);
            @__w.Write(this.chkincmsg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkincmsg.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$ge" +
                    "t(\"");
            @__w.Write(this.chkincmsg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkincmsg.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingComp5(toolbar" +
                    ", toolbarItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolba" +
                    "r);\r\n\t\t\t$find(\"");
            // The autosave box is a Telerik input, so its handler, LockSettingComp5, uses $find
            // with disable and enable, as the drop-downs do.
            @__w.Write(this.txtautosave.ClientID);
            @__w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            @__w.Write(this.txtautosave.ClientID);
            this.WriteUTF8ResourceString(@__w, 27784, 312, true);
            @__w.Write(this.RadioActionOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 28096, 897, true);
            // The read receipt box and its label are locked together in the same way as the other
            // check boxes.
            @__w.Write(this.chkreqreceipt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkreqreceipt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$" +
                    "get(\"");
            @__w.Write(this.chkreqreceipt.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkreqreceipt.ClientID);
            this.WriteUTF8ResourceString(@__w, 28993, 281, true);
            @__w.Write(this.RadioDeleteOption.ClientID);
            this.WriteUTF8ResourceString(@__w, 29274, 943, true);
            // This client ID lands inside a double-quoted script string, which the literal that
            // follows closes.
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // When the window loads, the page asks its parent window to select the System Webmail
            // node. This needs a parent window that defines SetSelectedNode.
            @__w.Write("\";\r\n\t}\r\n\r\n    window.onload = function()\r\n    {\r\n        window.parent.SetSele" +
                    "ctedNode(\"System Webmail\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head with the title first and the script block second, adding both through
        /// the parser interface so they become child controls in that order.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Points at the script Scripts.Scripts.Misc.js, embedded in the assembly named Scripts.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Scripts collection with one reference.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Creates the script manager, keeps it in scm and registers the misc script before
        /// returning, so the reference is already there when the caller adds the manager to the
        /// page.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the style sheet manager and keeps it in RadStyleSheetManager1. It sets no
        /// properties beyond its ID.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            // Applies the theme skin before the ID is set. No SkinID is given, so the default skin
            // for this control type applies.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Save toolbar button. No field holds it, so it can be reached only through the
        /// collection the caller adds it to.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            // SkinID must be set before ApplyStyleSheetSkin, because that call chooses the skin by
            // this ID.
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this);
            // Value stays the fixed string Save in every language, while Text and ToolTip come
            // from the Translation resource and change with the culture.
            @__ctrl.Value = "Save";
            // Convert.ToString turns the resource object into a string using the current culture.
            // A resource lookup that returns null gives an empty string.
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailSystemSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
    }
}
#pragma warning restore 1591
