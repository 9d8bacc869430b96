/*
 * Builds and renders the control tree for the LDAP server settings page of the web admin area, on
 * top of the WebAdmin_Domain_Setting_LDAPServer page class. FrameworkInitialize points the page at
 * a shared string resource, then __BuildControlTree calls nested builder methods: html, a head
 * with the title and a client script block, and a form holding the Telerik toolbar, the checkbox
 * container, the Ajax manager, the loading panel, the window manager and a hidden message field.
 * Each builder creates one control, stores named ones in the page field of the same name, sets
 * properties and adds children in document order. Render delegates write text only at render time,
 * so the head script can embed client IDs of controls that are built later inside the form. The
 * client script sends string arguments through RadAjaxManager1, whose AjaxRequest event is wired
 * to RadAjaxManager1_AjaxRequest and whose responses refresh the toolbar and the main container.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// webadmin_domain_setting_ldapserver_aspx
    /// </summary>
    public class webadmin_domain_setting_ldapserver_aspx : global::WebAdmin_Domain_Setting_LDAPServer, System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Stays false until the first constructed instance has filled __stringResource and
        /// __fileDependencies; every later instance sees true and reuses those static values
        /// instead of reading them again.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Handle returned by ReadStringResource. FrameworkInitialize hands it to
        /// SetStringResourcePointer at offset 0, and every WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl call below reads a slice of it by offset and length.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Wrapped form of the four dependency paths built in the constructor; FrameworkInitialize
        /// adds it to each instance so a change to any listed file invalidates the page.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path on every instance, and on the first construction only,
        /// loads the shared string resource and the dependency list into the static fields.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public webadmin_domain_setting_ldapserver_aspx() {
            string[] dependencies;
            // Instance property, so it is assigned on each construction and sits outside the
            // one-time block below.
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/Setting/LDAPServer.aspx";
            // One-time setup shared by all instances; the static flag is only flipped at the end,
            // after both static fields hold values.
            if ((global::ASP.webadmin_domain_setting_ldapserver_aspx.__initialized == false)) {
                global::ASP.webadmin_domain_setting_ldapserver_aspx.__stringResource = this.ReadStringResource();
                // Four entries: the page markup, its code-behind, and the SettingInfo user control
                // with its code-behind, which the page embeds as sinfo1.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Domain/Setting/LDAPServer.aspx";
                dependencies[1] = "~/WebAdmin/Domain/Setting/LDAPServer.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                // The raw path array is kept only in this local; the wrapped result is what
                // FrameworkInitialize passes to AddWrappedFileDependencies.
                global::ASP.webadmin_domain_setting_ldapserver_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last so that the flag never reads true while __stringResource or
                // __fileDependencies is still unset within this constructor.
                global::ASP.webadmin_domain_setting_ldapserver_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Creates the head's title element; it has no child controls, and its text comes from the
        /// render delegate attached below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.HtmlControls.HtmlTitle ctrl = @__ctrl;
            
            #line 234 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The title's content is produced during rendering by __Render__control4 instead of
            // being added as a literal child, so the localized text is looked up at render time
            // under the request's culture.
            ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            
            #line default
            
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the title text from the global resource class Translation under key
        /// LdapPgLblSvrLdapServerSetting; the object is cast to string, and writing a null string
        /// to the writer outputs nothing.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 234 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            __w.Write(((System.String)(GetGlobalResourceObject("Translation", "LdapPgLblSvrLdapServerSetting"))));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates RadScriptBlock1, the head's script container, whose whole body is written by
        /// __RenderRadScriptBlock1 rather than by child controls.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            
            #line 223 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The page field is assigned before any property is set, so code that later refers to
            // RadScriptBlock1 gets this same instance.
            this.RadScriptBlock1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 223 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "RadScriptBlock1";
            
            #line default
            
            #line hidden
            
            #line 223 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Rendering is deferred to the delegate, which needs client IDs of controls created
            // later by __BuildControlform1; by render time the whole tree exists, so those fields
            // are set.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits one continuous block of client script by alternating slices of the string
        /// resource, fixed script fragments and server values such as client IDs and localized
        /// messages. Every write continues the text of the previous one, so the order of calls is
        /// the order of the script; moving or dropping a call breaks the JavaScript syntax around
        /// it.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 224 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Writes 1072 bytes starting at offset 8235 of the string resource. The slices used in
            // this method are laid end to end: 8235+1072=9307, 9307+597=9904, 9904+693=10597,
            // 10597+365=10962, 10962+635=11597, 11597+839=12436, 12436+364=12800, 12800+273=13073,
            // which is where the prompt template slice begins, so changing one length shifts all
            // the later offsets.
            this.WriteUTF8ResourceString(@__w, 8235, 1072, true);
            
            #line default
            #line hidden
            
            #line 225 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // sinfo1 is cast to WebAdmin_Control_SettingInfo to reach ToolbarID; the fragment that
            // follows starts with a closing quote and parenthesis, so this ID ends up as the
            // quoted argument of a client-side $find call.
            __w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            
            #line default
            #line hidden
            // Closes the $find on the SettingInfo toolbar, reads whether its item at index 6 is
            // checked, then opens a second $find whose argument is the same toolbar ID, for the
            // variable lck1.
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            // Second copy of the SettingInfo toolbar ID; both lookups find the same client toolbar
            // object.
            __w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            
            #line 225 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Next resource slice, offset 9307 and length 597, continuing directly after the
            // previous one.
            this.WriteUTF8ResourceString(@__w, 9307, 597, true);
            
            #line default
            #line hidden
            
            #line 226 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Third insertion of the SettingInfo toolbar ID, again as a quoted $find argument.
            __w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            
            #line default
            #line hidden
            
            #line 226 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Reads whether the toolbar item at index 3 is checked; the script then calls
            // CheckSelected when c1 is true, and otherwise clears the changed flag and opens a
            // $find for the Ajax manager so it can send the SaveCurrent1 request.
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\r\n\t\tif (c1)\r\n\t\t\tCheckSelected();\r\n\r\n" +
            "\t\telse\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 237 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The Ajax manager is located on the client by its ClientID, not by its server ID,
            // because the rendered element ID is what $find matches.
            __w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            // Sends SaveCurrent1 through the Ajax manager, whose server side raises the
            // AjaxRequest event wired to RadAjaxManager1_AjaxRequest; then CheckLocked begins by
            // storing a localized message in LockSet.
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckLocked()\r\n\t{\r\n" +
            "        var LockSet = \'");
            
            #line 255 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Localized text from the Translation resources, placed inside a single-quoted
            // JavaScript string; the writer formats the returned object as text.
            __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingLockGrUs"));
            
            #line default
            #line hidden
            
            #line 255 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Closes LockSet and opens ProCeed, which receives the next localized message.
            __w.Write("\';\r\n        var ProCeed = \'");
            
            #line default
            #line hidden
            
            #line 256 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Localized prompt under key JavaGeneralDoYouWantProceed, used for ProCeed.
            __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            
            #line default
            #line hidden
            
            #line 256 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Closes ProCeed and opens Confirm for the next message.
            __w.Write("\';\r\n        var Confirm = \'");
            
            #line default
            #line hidden
            
            #line 257 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The same JavaGeneralConfirmtoApply key is also written into CheckSelected and into
            // the following function, each as its own local Confirm variable.
            __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
            
            #line 257 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Resource slice at offset 9904, length 693, continuing the CheckLocked function.
            this.WriteUTF8ResourceString(@__w, 9904, 693, true);
            
            #line default
            #line hidden
            
            #line 269 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // This Ajax call forwards the caller's arg unchanged, so the server handler receives
            // whatever value the surrounding script passes in.
            __w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            // Closes that function and the next, defines Trim, which strips leading and trailing
            // whitespace with a regular expression, so "  ldap  " becomes "ldap", and begins
            // CheckSelected, the function run when the index 3 toolbar item is checked.
            __w.Write("\").ajaxRequest(arg);\r\n\t\t}\r\n\t}\r\n\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\treturn stringToT" +
            "rim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r\n\t\tvar YouHaveSelect = \'");
            // Three localized messages are placed into the variables YouHaveSelect, PleaseSelect
            // and Confirm used by CheckSelected.
            __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingYouHaveSelected"));
            __w.Write("\';\r\n\t\tvar PleaseSelect = \'");
            __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingPleaseSelected"));
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line 269 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Resource slice at offset 10597, length 365, holding the rest of CheckSelected up to
            // the next message.
            this.WriteUTF8ResourceString(@__w, 10597, 365, true);
            
            #line default
            #line hidden
            
            #line 289 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Localized text under JavaDomainSettingAreYouSureApply, inserted into an open string
            // literal started at the end of the previous slice.
            __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingAreYouSureApply"));
            
            #line default
            #line hidden
            
            #line 289 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Closes that string and opens DoYouWant for the following message.
            __w.Write("\';\r\n\t\tvar DoYouWant = \'");
            
            #line default
            #line hidden
            
            #line 290 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Localized question under JavaDomainSettingDoYouWantSaveDomain.
            __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingDoYouWantSaveDomain"));
            
            #line default
            #line hidden
            
            #line 290 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // A further Confirm variable, local to the function being written here.
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            
            #line default
            #line hidden
            
            #line 291 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Same confirm text as in CheckLocked and CheckSelected, looked up again for this
            // function.
            __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
            
            #line 291 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // When the callback argument equals the string ok, the script clears changed and opens
            // a $find for the Ajax manager; other values fall past this branch.
            __w.Write("\';\r\n\t\t\r\n\t\tif (arg == \'ok\')\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 297 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Client ID of the Ajax manager, completing the $find opened by the previous fragment.
            __w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 297 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Resource slice at offset 10962, length 635, continuing after that $find.
            this.WriteUTF8ResourceString(@__w, 10962, 635, true);
            
            #line default
            #line hidden
            
            #line 309 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Another $find target; the next fragment sends the SaveAll argument through it.
            __w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 309 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Sends SaveAll, then defines ConfirmApplyCurrent, which only acts when its argument
            // is the boolean true: it clears changed and opens a $find for the Ajax manager.
            __w.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg)\r\n\t{\r\n" +
            "\t\tif (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 316 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Ajax manager client ID used inside ConfirmApplyCurrent.
            __w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            
            #line 316 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Resource slice at offset 11597, length 839, running up to the code that toggles the
            // checkbox and its label.
            this.WriteUTF8ResourceString(@__w, 11597, 839, true);
            
            #line default
            #line hidden
            
            #line 332 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // chk1's client ID, so the script can reach the checkbox with $get and disable it.
            __w.Write(this.chk1.ClientID);
            
            #line default
            #line hidden
            
            #line 332 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Sets the checkbox disabled and starts the matching $get for its label, so the two
            // are always toggled together in this branch.
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 333 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // lblchk1's client ID; the label is disabled alongside the checkbox.
            __w.Write(this.lblchk1.ClientID);
            
            #line default
            #line hidden
            
            #line 333 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // In the other branch the script re-enables the toolbar held in the variable toolbar,
            // then checks whether its item at index 0 is checked to decide whether the checkbox
            // and label become usable or stay disabled.
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolbar.get_" +
            "items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            
            #line default
            #line hidden
            
            #line 339 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Checkbox client ID for the enabling path, where the disabled attribute is removed.
            __w.Write(this.chk1.ClientID);
            
            #line default
            #line hidden
            
            #line 339 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Removing the attribute, rather than setting disabled to false, takes it out of the
            // markup entirely; the label follows.
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            
            #line default
            #line hidden
            
            #line 340 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Label client ID, enabled together with the checkbox.
            __w.Write(this.lblchk1.ClientID);
            
            #line default
            #line hidden
            
            #line 340 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Closes the enabling path and opens the else path, where the pair is disabled
            // instead.
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            
            #line default
            #line hidden
            
            #line 344 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Checkbox client ID for the disabling path.
            __w.Write(this.chk1.ClientID);
            
            #line default
            #line hidden
            
            #line 344 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Disables the checkbox and opens the $get for the label.
            __w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            
            #line default
            #line hidden
            
            #line 345 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Label client ID; the following slice continues right after its $get.
            __w.Write(this.lblchk1.ClientID);
            
            #line default
            #line hidden
            
            #line 345 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Resource slice at offset 12436, length 364, leading into a second enable or disable
            // pair.
            this.WriteUTF8ResourceString(@__w, 12436, 364, true);
            
            #line default
            #line hidden
            
            #line 360 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Checkbox client ID for the second enabling path.
            __w.Write(this.chk1.ClientID);
            
            #line default
            #line hidden
            
            #line 360 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Same removeAttribute pattern as above, followed by the label.
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 361 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Label client ID in the second enabling path.
            __w.Write(this.lblchk1.ClientID);
            
            #line default
            #line hidden
            
            #line 361 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Closes that path and opens the else path, which disables the pair.
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 366 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Checkbox client ID for the second disabling path.
            __w.Write(this.chk1.ClientID);
            
            #line default
            #line hidden
            
            #line 366 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Disables the checkbox and opens the $get for its label.
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 367 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Label client ID, disabled with the checkbox.
            __w.Write(this.lblchk1.ClientID);
            
            #line default
            #line hidden
            
            #line 367 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Closes the functions and starts pageLoad, which assigns the hidden input's client ID
            // to a global variable of the same name, so client script can find the element whose
            // value holds the localized warning.
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================" +
            "================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{" +
            "\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            
            #line default
            #line hidden
            
            #line 374 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Client ID of the hidden input built by
            // __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue, written between
            // double quotes.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            
            #line default
            #line hidden
            
            #line 374 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Last slice, offset 12800 and length 273, ending the script block; it ends at 13073,
            // the offset where the prompt template slice starts.
            this.WriteUTF8ResourceString(@__w, 12800, 273, true);
            
            #line default
            #line hidden
        }

#line default
#line hidden

        /// <summary>
        /// Builds the head element and adds its two children in render order: the title first, then
        /// the script block.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            do {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
                // Each child is fully configured by its builder before AddParsedSubObject attaches
                // it to the head.
                @__ctrl1 = this.@__BuildControl__control4();
                @__parser.AddParsedSubObject(@__ctrl1);
                Telerik.Web.UI.RadScriptBlock @__ctrl2;
                @__ctrl2 = this.@__BuildControlRadScriptBlock1();
                @__parser.AddParsedSubObject(@__ctrl2);
            } while (false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Describes a script that the script manager serves from the Scripts assembly, named by
        /// its resource name, rather than from a file path.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            
            #line 377 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Assembly = "Scripts";
            
            #line default
            #line hidden
            
            #line 377 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Scripts collection with the single Misc.js reference.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            
            #line 377 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the Telerik script manager scm, which the Ajax controls on this page need; it is
        /// the first child added to the form.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            
            #line 377 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.scm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 377 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "scm";
            
            #line default
            #line hidden
            
            #line 377 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Passes the manager's own Scripts collection so the reference is registered on this
            // instance.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the stylesheet manager, second child of the form; only its ID is set.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            
            #line 378 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.RadStyleSheetManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 378 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "RadStyleSheetManager1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the form decorator, which applies the skin's styling to standard form elements
        /// on the page.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            
            #line 379 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.RadFormDecorator1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 379 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // No SkinID is set, so the page's stylesheet theme applies its default skin for this
            // control type, and properties set afterwards override skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 379 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "RadFormDecorator1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar's Save button. Value is set to the fixed string Save while Text is
        /// localized, so code can tell the button apart by Value in any language; ValidationGroup
        /// gu limits validation on click to validators in that group.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            
            #line 387 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.SkinID = "Save";
            
            #line default
            #line hidden
            
            #line 387 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // SkinID is set before this call because the skin is chosen by SkinID; properties
            // assigned after it override what the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 387 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ValidationGroup = "gu";
            
            #line default
            #line hidden
            
            #line 387 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Value = "Save";
            
            #line default
            #line hidden
            
            #line 388 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Convert.ToString with the current culture turns the resource object into the
            // button's caption.
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 389 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "LdapPgLblSvrSaveSystemLdapServer"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Regenerate button with the Generate skin; it has no validation group, and its
        /// Text and ToolTip use the same resource key.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            
            #line 392 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.SkinID = "Generate";
            
            #line default
            #line hidden
            
            #line 392 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 392 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Value = "Regenerate";
            
            #line default
            #line hidden
            
            #line 393 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "LdapPgLblSvrRegenerate"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 394 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "LdapPgLblSvrRegenerate"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds Save first and Regenerate second, which makes Save item 0 and Regenerate item 1 in
        /// the toolbar's item list.
        /// </summary>
        private void @__BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            
            #line 386 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control9();
            
            #line 391 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Configures how the toolbar animates when it collapses: duration 200 with the OutQuint
        /// easing type.
        /// </summary>
        private void @__BuildControl__control10(Telerik.Web.UI.AnimationSettings @__ctrl) {
            
            #line 396 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Duration = 200;
            
            #line default
            #line hidden
            
            #line 397 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the main toolbar stoolmain, which the Ajax manager refreshes and covers with the
        /// loading panel during requests.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            
            #line 383 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.stoolmain = @__ctrl;
            
            #line default
            #line hidden
            
            #line 383 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 383 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "stoolmain";
            
            #line default
            #line hidden
            
            #line 385 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Names a client-side JavaScript function that the toolbar calls on button clicks; the
            // name must match a function in the page's script.
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            
            #line default
            #line hidden
            
            #line 383 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Stretches the toolbar across its table cell.
            @__ctrl.Attributes["style"] = "width: 100%;";
            
            #line default
            #line hidden
            
            #line 386 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Button items go into the toolbar's Items collection in the order set by
            // __BuildControl__control7.
            this.@__BuildControl__control7(@__ctrl.Items);
            
            #line default
            #line hidden
            
            #line 396 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Applies the animation settings to the toolbar's own CollapseAnimation object.
            this.@__BuildControl__control10(@__ctrl.CollapseAnimation);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates chk1, an HTML checkbox that the head script enables or disables by its client
        /// ID, paired with the label lblchk1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchk1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line 405 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.chk1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 405 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "chk1";
            
            #line default
            #line hidden
            
            #line 405 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The type attribute is written explicitly as checkbox on the input's attribute
            // collection.
            @__ctrl.Attributes["type"] = "checkbox";
            
            #line default
            #line hidden
            
            #line 406 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Clicking the box calls the client function ToggleCheck with the checkbox element as
            // argument.
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates lblchk1 as a label element whose text comes from a render delegate; the head
        /// script disables and enables it together with chk1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchk1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line 407 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.lblchk1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 407 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "lblchk1";
            
            #line default
            #line hidden
            
            #line 407 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The for attribute holds the plain server ID chk1 as written.
            @__ctrl.Attributes["for"] = "chk1";
            
            #line default
            #line hidden
            
            #line 408 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The label's text is written at render time by __Renderlblchk1 instead of being a
            // child control.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchk1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the label text from the Translation resource LdapPgLblSvrPublishPersonal, cast to
        /// string.
        /// </summary>
        private void @__Renderlblchk1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 408 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            __w.Write(((System.String)(GetGlobalResourceObject("Translation", "LdapPgLblSvrPublishPersonal"))));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates im1, an image with the Info skin; tt1 targets it by this server ID to show the
        /// SettingInfo tooltip.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            
            #line 409 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.im1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 409 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            
            #line 409 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Applied after SkinID so the Info skin is the one looked up.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 409 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "im1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates chk1_hiddeninp, a hidden input placed right after the checkbox inside
        /// maincontainer; only its ID and type are set here.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchk1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line 410 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.chk1_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 410 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "chk1_hiddeninp";
            
            #line default
            #line hidden
            
            #line 410 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Attributes["type"] = "hidden";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates sinfo1, the SettingInfo user control shown inside tt1; its ToolbarID is written
        /// several times into the head script.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 412 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.sinfo1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 412 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The user control is initialized against this page, by the cast call just above,
            // before its ID is assigned.
            @__ctrl.ID = "sinfo1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates tt1, a tooltip bound to im1 that holds the sinfo1 user control as its content.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.tt1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "tt1";
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // With IsClientID set to false below, this value is treated as a server ID and
            // resolved to the im1 control.
            @__ctrl.TargetControlID = "im1";
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The tooltip opens when im1 is clicked, not on hover.
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Appears centered above the image, positioned relative to that element, with no
            // animation.
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Tells the tooltip that TargetControlID is a server ID, which is why im1 is given as
            // written.
            @__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // No callout arrow is drawn; the tooltip hides when the pointer leaves the tooltip
            // itself.
            @__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            
            #line 411 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line default
            #line hidden
            // Tooltip content: whitespace literal, the sinfo1 control, whitespace literal, in that
            // order.
            do {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 413 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
                
                #line default
                #line hidden
                global::ASP.webadmin_control_settinginfo_ascx @__ctrl1;
                @__ctrl1 = this.@__BuildControlsinfo1();
                
                #line 413 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl1);
                
                #line default
                #line hidden
                
                #line 413 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
            } while (false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates currStatus, a checkbox that is not visible, so it renders nothing while Visible
        /// stays false.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox @__BuildControlcurrStatus() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            
            #line 415 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.currStatus = @__ctrl;
            
            #line default
            #line hidden
            
            #line 415 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 415 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "currStatus";
            
            #line default
            #line hidden
            
            #line 415 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates currErr, a literal that is not visible, so it renders nothing while Visible
        /// stays false.
        /// </summary>
        private System.Web.UI.WebControls.Literal @__BuildControlcurrErr() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            
            #line 416 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.currErr = @__ctrl;
            
            #line default
            #line hidden
            
            #line 416 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "currErr";
            
            #line default
            #line hidden
            
            #line 416 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates maincontainer, the div that the Ajax manager refreshes after each request;
        /// everything in it, including chk1, the label, the tooltip and the hidden controls, is
        /// re-rendered in those responses.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.maincontainer = @__ctrl;
            
            #line default
            #line hidden
            
            #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "maincontainer";
            
            #line default
            #line hidden
            // Children are added in display order, with whitespace literals between them to keep
            // the markup layout.
            do {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1;
                @__ctrl1 = this.@__BuildControlchk1();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl1);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
                @__ctrl2 = this.@__BuildControllblchk1();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl2);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
                System.Web.UI.WebControls.Image @__ctrl3;
                @__ctrl3 = this.@__BuildControlim1();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl3);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4;
                @__ctrl4 = this.@__BuildControlchk1_hiddeninp();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl4);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadToolTip @__ctrl5;
                @__ctrl5 = this.@__BuildControltt1();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl5);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
                System.Web.UI.WebControls.CheckBox @__ctrl6;
                @__ctrl6 = this.@__BuildControlcurrStatus();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl6);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
                
                #line default
                #line hidden
                System.Web.UI.WebControls.Literal @__ctrl7;
                @__ctrl7 = this.@__BuildControlcurrErr();
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl7);
                
                #line default
                #line hidden
                
                #line 404 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
            } while (false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Marks stoolmain for refresh on Ajax requests and assigns RadAjaxLoadingPanel1 to cover
        /// it while a request runs.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control14() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "stoolmain";
            // The loading panel is referenced by its ID string, so it must match the ID given in
            // __BuildControlRadAjaxLoadingPanel1.
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Marks maincontainer for refresh; no loading panel is set, so none is shown over it.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control15() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "maincontainer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the updated-controls list of the single Ajax setting with the toolbar first, then
        /// the container.
        /// </summary>
        private void @__BuildControl__control13(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control14();
            
            #line 420 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control15();
            
            #line 420 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// The Ajax setting's initiator is RadAjaxManager1 itself, so requests started with
        /// ajaxRequest in the client script refresh the listed controls.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control12() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            
            #line 421 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            
            #line default
            #line hidden
            this.@__BuildControl__control13(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Only one Ajax setting is registered on the manager.
        /// </summary>
        private void @__BuildControl__control11(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control12();
            
            #line 419 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates RadAjaxManager1, the endpoint for every ajaxRequest call in the head script.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            
            #line 417 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.RadAjaxManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 417 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 417 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "RadAjaxManager1";
            
            #line default
            #line hidden
            
            #line 417 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Inline mode renders the update panels that wrap refreshed controls as span elements
            // instead of div elements.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            
            #line default
            #line hidden
            // Configured through the manager's own AjaxSettings collection.
            this.@__BuildControl__control11(@__ctrl.AjaxSettings);
            
            #line 417 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Arguments sent from the client, such as SaveCurrent1 or SaveAll, reach the page
            // through this handler.
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the loading panel shown over stoolmain during Ajax requests; its content is only
        /// whitespace.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            
            #line 427 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.RadAjaxLoadingPanel1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 427 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 427 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            
            #line default
            #line hidden
            
            #line 427 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Skin transparency is enabled and the background image is placed at the top of the
            // covered area.
            @__ctrl.EnableSkinTransparency = true;
            
            #line default
            #line hidden
            
            #line 427 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            
            #line default
            #line hidden
            do {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 428 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
            } while (false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Template body for the window manager's prompt dialog: adds one literal built from the
        /// string resource to whatever container the template is instantiated in.
        /// </summary>
        private void @__BuildControl__control16(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 436 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Reads 799 bytes from offset 13073, the first offset after the head script's last
            // slice (12800+273=13073).
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13073, 799, true));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates LDAPDbDialog, a modal window that starts hidden and is titled from the
        /// Translation resource LdapPgLblSvrRegenerateLdapDatabase.
        /// </summary>
        private Telerik.Web.UI.RadWindow @__BuildControlLDAPDbDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.LDAPDbDialog = @__ctrl;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "LDAPDbDialog";
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Fixed size of 500 by 300 pixels, placed 120 pixels from the left.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Left = new System.Web.UI.WebControls.Unit(120D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Reloads its content each time it is shown and hides content until loading finishes.
            @__ctrl.ReloadOnShow = true;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ShowContentDuringLoad = false;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Not shown on page load, and also hidden by inline display:none until opened.
            @__ctrl.VisibleOnPageLoad = false;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Modal = true;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Attributes["style"] = "display:none;";
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Default window behaviors are allowed, but none are applied initially.
            @__ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            
            #line default
            #line hidden
            
            #line 435 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Starts with an empty address; no URL is set here.
            @__ctrl.NavigateUrl = "";
            
            #line default
            #line hidden
            
            #line 432 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Top is left empty, so only Left positions the window.
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            
            #line default
            #line hidden
            
            #line 434 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.VisibleStatusbar = false;
            
            #line default
            #line hidden
            
            #line 436 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Title = System.Convert.ToString(GetGlobalResourceObject("Translation", "LdapPgLblSvrRegenerateLdapDatabase"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private void @__BuildControl__control17(Telerik.Web.UI.WindowCollection @__ctrl) {
            Telerik.Web.UI.RadWindow @__ctrl1;
            @__ctrl1 = this.@__BuildControlLDAPDbDialog();
            
            #line 433 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the window manager Singleton, which holds LDAPDbDialog and provides the prompt
        /// template.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            
            #line 429 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.Singleton = @__ctrl;
            
            #line default
            #line hidden
            
            #line 429 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 430 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The template builder calls __BuildControl__control16 each time the prompt template
            // is instantiated.
            @__ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control16));
            
            #line default
            #line hidden
            
            #line 429 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "Singleton";
            
            #line default
            #line hidden
            
            #line 433 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // The dialog goes into the manager's Windows collection.
            this.@__BuildControl__control17(@__ctrl.Windows);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a hidden input whose value is a localized warning; pageLoad in the head script
        /// stores this input's client ID in a global variable of the same name.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line 444 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            
            #line default
            #line hidden
            
            #line 444 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Attributes["type"] = "hidden";
            
            #line default
            #line hidden
            
            #line 444 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            
            #line default
            #line hidden
            
            #line 444 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Name equals ID, so the posted form field has the same name as the control.
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            
            #line default
            #line hidden
            
            #line 444 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // Value is set from the Translation resource at build time, under the culture set by
            // InitializeCulture.
            @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1 and adds its children in document order: script manager, stylesheet
        /// manager, decorator, the toolbar inside a layout table, maincontainer, Ajax manager,
        /// loading panel, window manager and the hidden message field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            
            #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            this.form1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.ID = "form1";
            
            #line default
            #line hidden
            do {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadScriptManager @__ctrl1;
                // The script manager is the form's first control, ahead of the Telerik controls
                // that rely on it.
                @__ctrl1 = this.@__BuildControlscm();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl1);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
                @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl2);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadFormDecorator @__ctrl3;
                @__ctrl3 = this.@__BuildControlRadFormDecorator1();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl3);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                // Opening markup of a one-cell table that holds the toolbar; the matching closing
                // markup is added after the toolbar.
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowr" +
                        "ap=\"nowrap\" valign=\"top\">\r\n                "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadToolBar @__ctrl4;
                @__ctrl4 = this.@__BuildControlstoolmain();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl4);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
                @__ctrl5 = this.@__BuildControlmaincontainer();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl5);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadAjaxManager @__ctrl6;
                @__ctrl6 = this.@__BuildControlRadAjaxManager1();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl6);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl7;
                @__ctrl7 = this.@__BuildControlRadAjaxLoadingPanel1();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl7);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                Telerik.Web.UI.RadWindowManager @__ctrl8;
                @__ctrl8 = this.@__BuildControlSingleton();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl8);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl9;
                @__ctrl9 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl9);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
                
                #line default
                #line hidden
            } while (false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element: a whitespace literal, the head, the opening body markup, the
        /// form and the closing body markup.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            
            #line 219 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            
            #line default
            #line hidden
            do {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                
                #line 219 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
                @__ctrl1 = this.@__BuildControl__control3();
                
                #line 219 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl1);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
                
                #line default
                #line hidden
                System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
                @__ctrl2 = this.@__BuildControlform1();
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(@__ctrl2);
                
                #line default
                #line hidden
                
                #line 369 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
                
                #line default
                #line hidden
                
                #line 441 "WebAdmin/Domain/Setting/LDAPServer.aspx"
                // Sets the dir attribute from the TextDirection resource; attributes are written
                // at render time, so setting it after the children are added still applies.
                @__ctrl.Attributes["dir"] = System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
                
                #line default
                #line hidden
            } while (false);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole page: sets the culture, adds the DOCTYPE literal, then adds the html
        /// element tree.
        /// </summary>
        private void @__BuildControlTree(webadmin_domain_setting_ldapserver_aspx @__ctrl) {
            // Runs before any builder, because the builders look up localized resources that
            // depend on the page's culture.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 185 "WebAdmin/Domain/Setting/LDAPServer.aspx"
            // DOCTYPE literal declaring XHTML 1.0 Transitional, written ahead of the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://" +
                    "www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        #pragma warning disable 1998
        /// <summary>
        /// Page setup order: base setup, string resource, control tree, dependencies, input
        /// validation.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Has to come before the tree is built and rendered, because
            // CreateResourceBasedLiteralControl and WriteUTF8ResourceString read from this
            // resource by offset.
            base.SetStringResourcePointer(global::ASP.webadmin_domain_setting_ldapserver_aspx.__stringResource, 0);
            // Builds the page's control tree onto the page itself.
            this.@__BuildControlTree(this);
            // Adds the shared dependency list that the constructor prepared.
            this.AddWrappedFileDependencies(global::ASP.webadmin_domain_setting_ldapserver_aspx.__fileDependencies);
            // Request validation is enabled, so form, query string and cookie values are checked
            // when they are read.
            this.Request.ValidateInput();
        }
        #pragma warning restore 1998
        
        /// <summary>
        /// Returns a fixed number that the page framework uses as this page type's identity;
        /// changing it changes how the framework identifies the page.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1865257121;
        }
        
        /// <summary>
        /// Runs the standard page request handling of the base class.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
