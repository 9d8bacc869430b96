/*
 * Builds and serves an admin page with three address-book checkboxes, Generate, Cancel and Close
 * buttons, and script variables holding translated status and confirmation messages. The
 * constructor loads a shared string resource and file-dependency list once per type, and
 * FrameworkInitialize hands both to the page before __BuildControlTree assembles the control tree.
 * That tree is an html element holding a head (title plus script block) and a form (script,
 * stylesheet, decorator, AJAX and window managers, labels and buttons), with static markup placed
 * between them as literal controls. Text in the title, labels and script block comes from render
 * delegates, so the translated strings are looked up when the page renders rather than when the
 * tree is built. The buttons only call client-side functions, and nothing in this class reads the
 * checkbox state.
 */
namespace ASP {
    using System;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.Profile;
    
    
    /// <summary>
    /// Derives from the page's code-behind class WebAdmin_Setting_GenerateLDAPDb and also acts as
    /// the HTTP handler. Fields such as RadScriptBlock1, scm, cmdgen and lblchkgen1 are assigned
    /// here but not declared, so they must come from that base class, which lets its code reach the
    /// built controls.
    /// </summary>
    public class webadmin_setting_generateldapdb_aspx : global::WebAdmin_Setting_GenerateLDAPDb, System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Shared by every instance of the page type. It starts false, and the first constructor to
        /// run sets it to true after filling the two static fields below, so later instances skip
        /// the loading step.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the block of static page text returned by ReadStringResource. FrameworkInitialize
        /// passes it to SetStringResourcePointer, and later WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl read slices of it by offset and length. It must be set
        /// before any of those calls.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped dependency list built from the page markup file and its code file.
        /// FrameworkInitialize adds it to each request's page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path on every instance. Only while the static flag is still
        /// false does it also read the string resource and build the dependency list.
        /// </summary>
        public webadmin_setting_generateldapdb_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/GenerateLDAPDb.aspx";
            if ((webadmin_setting_generateldapdb_aspx.@__initialized == false)) {
                webadmin_setting_generateldapdb_aspx.@__stringResource = this.ReadStringResource();
                // Two entries, listed in this order: the .aspx markup and its .aspx.cs code file.
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Setting/GenerateLDAPDb.aspx";
                dependencies[1] = "~/WebAdmin/Setting/GenerateLDAPDb.aspx.cs";
                webadmin_setting_generateldapdb_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last, so in a single thread the string resource and dependencies
                // are already stored by the time later constructors see true and skip the loading.
                webadmin_setting_generateldapdb_aspx.@__initialized = true;
            }
        }

        #line 1 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
        
        /// <summary>
        /// Builds the title element. It gets no ID and no field, so it can only be reached through
        /// the head's Controls collection. Its text is not a child control; it is written by the
        /// render delegate set below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            
            #line 4 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            
            #line 4 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Once a render delegate is set, the delegate writes the element's content in place of
            // child controls. This defers the resource lookup to render time.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

            
            #line 4 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Looks up the key in the global "Translation" resources for the current UI culture.
            // If the key is missing, the cast yields null, and writing a null string through the
            // text writer outputs nothing.
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "LdapPgTitleSvrRegenerateLdapDatabase"))));
        }

        #line default
        #line hidden

        #line 5 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
        
        /// <summary>
        /// Builds the script block placed in the head and stores it in RadScriptBlock1 with the ID
        /// "RadScriptBlock1". Its whole body comes from the delegate set below.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            
            #line 7 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            
            #line 5 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "RadScriptBlock1";
            
            #line 5 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the script block by alternating static chunks from the string resource with
        /// translated strings. Each fixed string such as "';\r\n        var DoYouWish = '" closes
        /// the quoted value written just before it and opens the next variable's value. The writes
        /// must stay in this exact order, or a translated string would end up outside its quotes or
        /// under the wrong variable.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

            
            #line 6 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
#line default
#line hidden
#line 6 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            // Writes the first static chunk. Because the write after the next one starts with
            // "';", this chunk has to end inside an open quote that receives the
            // JavaLdapThereIsAGenerate text.
            this.WriteUTF8ResourceString(@__w, 7024, 1204, true);
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "JavaLdapThereIsAGenerate"))));
            
            #line default
            #line hidden
            
            #line 84 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Closes the quoted value above and opens DoYouWish, whose value is the
            // JavaLdapDoYouWish text written next.
            @__w.Write("\';\r\n        var DoYouWish = \'");
            
            #line default
            #line hidden
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "JavaLdapDoYouWish"))));
            
            #line default
            #line hidden
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // The variable named Confirm gets its value from the JavaLdapGenerationInProgress key,
            // not from a key about confirming.
            @__w.Write("\';\r\n        var Confirm = \'");
            
            #line default
            #line hidden
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "JavaLdapGenerationInProgress"))));
            
            #line default
            #line hidden
            
            #line 90 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            // Writes the second static chunk from the resource. Like the first, it must end inside
            // an open quote, here filled by ExceptionLdapGenerateError, since the write that
            // follows starts by closing a quote.
            this.WriteUTF8ResourceString(@__w, 8228, 2551, true);
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "ExceptionLdapGenerateError"))));
            
            #line default
            #line hidden
            
            #line 150 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Closes the error text and opens Complete, filled from GeneralLblSvrCompleted.
            @__w.Write("\';\r\n        var Complete = \'");
            
            #line default
            #line hidden
            
            #line 151 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCompleted"))));
            
            #line default
            #line hidden
            
            #line 152 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Closes Complete and opens Status. Its value comes from the AntispamLblSvrStatus key,
            // a key shared with another area.
            @__w.Write("\';\r\n        var Status = \'");
            
            #line default
            #line hidden
            
            #line 153 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "AntispamLblSvrStatus"))));
            
            #line default
            #line hidden
            
            #line 220 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Writes the last static chunk, which has to close the Status value and the rest of
            // the script.
            this.WriteUTF8ResourceString(@__w, 10779, 4007, true);
        }

        #line default
        #line hidden

        #line 20 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
        
        /// <summary>
        /// Builds the head element and adds the title first and the script block second. Controls
        /// render in the order they are added, so the title comes before the script in the output.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            
            #line 21 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            
            #line 22 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.@__BuildControl__control4();
            
            #line 22 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl1);
            
            #line 24 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadScriptBlock __ctrl2;
            __ctrl2 = this.@__BuildControlRadScriptBlock1();
            
            #line 24 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl2);
            
            #line default
            #line hidden
            return @__ctrl;
            
            #line hidden
        }
        
        /// <summary>
        /// Builds a service reference for the script manager. The path is relative to the page's
        /// folder, so from ~/WebAdmin/Setting/GenerateLDAPDb.aspx the value "../AdminService.asmx"
        /// points to ~/WebAdmin/AdminService.asmx. The script manager emits a client proxy for that
        /// service.
        /// </summary>
        private System.Web.UI.ServiceReference @__BuildControl__control6() {
            
            #line 62 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 62 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Path = "../AdminService.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds to the collection it is given rather than returning a new one, because the script
        /// manager's Services collection already exists once the manager is created.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ServiceReferenceCollection @__ctrl) {

            
            #line 62 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
#line default
#line hidden
            
            #line 62 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            
            #line 62 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the script manager stored in scm. The form builder adds it as the form's first
        /// server control, ahead of the Telerik controls and buttons that follow it.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            
            #line 59 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            
            #line 59 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "scm";
            
            #line 62 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Registers AdminService.asmx in the manager's Services before the script reference
            // below is added.
            this.@__BuildControl__control5(@__ctrl.Services);
            // The page's script (its inline script is lost with the literal markup).
            @__ctrl.Scripts.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Setting.Scripts.GenerateLDAPDb.js", "Scripts"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet manager stored in RadStyleSheetManager1. It has no settings here
        /// other than its ID.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            
            #line 65 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            
            #line 65 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "RadStyleSheetManager1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form decorator stored in RadFormDecorator1. ApplyStyleSheetSkin(this) applies
        /// the page's stylesheet theme skin, if one is set, and is called before the ID is
        /// assigned.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            
            #line 66 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            
            #line 66 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 66 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "RadFormDecorator1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a span with class "formlabel" that holds the prompt text. It gets no ID or field,
        /// and its text comes from the delegate below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control7() {
            
            #line 67 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            
            #line 67 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control7));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the LdapPgLblSvrProceedGeneration prompt with line breaks and indentation around
        /// it, matching the surrounding markup layout.
        /// </summary>
        private void @__Render__control7(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

            
            #line 69 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write("\r\n                    ");
            
            #line default
            #line hidden
            
            #line 69 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "LdapPgLblSvrProceedGeneration"))));
            
            #line default
            #line hidden
            
            #line 71 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write("\r\n                ");
        }

        #line default
        #line hidden

        #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
        
        /// <summary>
        /// Builds the label for checkbox chkgen2 and stores it in lblchkgen2. The checkbox itself
        /// is plain literal markup, not a server control, so the label's "for" attribute is the
        /// only link between them. Changing the checkbox id in the literal text also requires
        /// changing this attribute.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkgen2() {
            
            #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkgen2 = @__ctrl;
            
            #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "lblchkgen2";
            
            #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["for"] = "chkgen2";
            
            #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkgen2));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text for chkgen2 comes from LdapPgLblSvrGenerateGlobalAddressBook. In the form
        /// this checkbox appears first and is rendered checked.
        /// </summary>
        private void @__Renderlblchkgen2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

            
            #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "LdapPgLblSvrGenerateGlobalAddressBook"))));
        }
        
        /// <summary>
        /// Builds the label for chkgen1, stored in lblchkgen1, using the same pattern as
        /// lblchkgen2. In the form it is placed second, after chkgen2.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkgen1() {
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkgen1 = @__ctrl;
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "lblchkgen1";
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["for"] = "chkgen1";
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkgen1));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text for chkgen1 comes from LdapPgLblSvrGenerateDomainLevelBook. Its checkbox is
        /// rendered checked.
        /// </summary>
        private void @__Renderlblchkgen1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "LdapPgLblSvrGenerateDomainLevelBook"))));
        }
        
        /// <summary>
        /// Builds the label for chkgen3, stored in lblchkgen3, placed third in the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkgen3() {
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkgen3 = @__ctrl;
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "lblchkgen3";
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["for"] = "chkgen3";
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkgen3));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Label text for chkgen3 comes from LdapPgLblSvrGeneratePersonalAddressBook. Unlike the
        /// other two, its checkbox is rendered unchecked.
        /// </summary>
        private void @__Renderlblchkgen3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__w.Write(((string)(this.GetGlobalResourceObject("Translation", "LdapPgLblSvrGeneratePersonalAddressBook"))));
        }
        
        /// <summary>
        /// Builds the Generate button stored in cmdgen. With type "button" and CausesValidation
        /// off, clicking it does not submit the form. It only runs the client function Generate(),
        /// and it sits at tab position 5 ahead of Cancel (6) and Close (7).
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdgen() {
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdgen = @__ctrl;
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "cmdgen";
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["type"] = "button";
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.CausesValidation = false;
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["onclick"] = "Generate();";
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["tabindex"] = "5";
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Convert.ToString of a missing resource (null) gives an empty string, so a missing
            // key leaves the button with a blank caption instead of failing.
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrGenerate"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Cancel button stored in cmdcancel. It runs CancelGenerate() on the client and
        /// is set to render with the disabled attribute, so it cannot be clicked when the page
        /// first loads.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdcancel() {
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "cmdcancel";
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["type"] = "button";
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Disabled = true;
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.CausesValidation = false;
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["onclick"] = "CancelGenerate();";
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["tabindex"] = "6";
            
            #line 86 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Close button stored in cmdclose. It runs Close() on the client, with the same
        /// non-submitting settings as the other two buttons.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdclose() {
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdclose = @__ctrl;
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "cmdclose";
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["type"] = "button";
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.CausesValidation = false;
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["onclick"] = "Close();";
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["tabindex"] = "7";
            
            #line 87 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the AJAX update target entry pointing at the control with ID "cmdgen". This ID
        /// must match the ID given to the Generate button.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control11() {
            
            #line 144 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            
            #line 144 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ControlID = "cmdgen";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single update target to the UpdatedControls collection it is given.
        /// </summary>
        private void @__BuildControl__control10(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {

            
            #line 143 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
#line default
#line hidden
            
            #line 145 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control11();
            
            #line 145 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds one AJAX setting in which "cmdgen" is both the control that starts the request
        /// and the control that gets updated.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control9() {
            
            #line 142 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            
            #line 144 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.AjaxControlID = "cmdgen";
            
            #line 147 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            this.@__BuildControl__control10(@__ctrl.UpdatedControls);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that one setting to the AJAX manager's AjaxSettings collection.
        /// </summary>
        private void @__BuildControl__control8(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {

            
            #line 142 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
#line default
#line hidden
            
            #line 148 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            
            #line 148 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the AJAX manager stored in RadAjaxManager1. With UpdatePanelsRenderMode set to
        /// Inline, the panels it wraps around updated controls render as inline span elements
        /// instead of block div elements, which leaves the button row's layout intact.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            
            #line 140 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            
            #line 140 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 140 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "RadAjaxManager1";
            
            #line 140 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            
            #line 142 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            this.@__BuildControl__control8(@__ctrl.AjaxSettings);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the captions for the window manager's dialog buttons and commands. Each caption
        /// is looked up in "Translation" with Convert.ToString, so a missing key leaves an empty
        /// caption. GeneralLblSvrCancel and GeneralLblSvrClose are the same keys used by the page's
        /// Cancel and Close buttons.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control12() {
            
            #line 156 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            
            #line 156 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 157 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 158 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 159 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 160 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 161 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 152 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 150 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 162 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 154 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line 156 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the window manager stored in Singleton, applies the stylesheet skin, and then
        /// attaches the localization object built by __BuildControl__control12 as its Localization.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            
            #line 154 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            
            #line 154 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line 154 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "Singleton";
            
            #line 154 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control12();
            
            #line 154 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Localization = @__ctrl1;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form stored in form1 and adds its children in output order. Each server
        /// control is separated from the next by literal markup: the table rows, the plain checkbox
        /// inputs, and the trailing hidden input. Moving an Add call moves that control in the
        /// rendered HTML and can split a literal's opening and closing tags apart.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            
            #line 151 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            
            #line 151 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.ID = "form1";
            
            #line 59 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 59 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            Telerik.Web.UI.RadScriptManager __ctrl0;
            __ctrl0 = this.@__BuildControlscm();
            
            #line 59 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl0);
            
            #line 65 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 65 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            Telerik.Web.UI.RadStyleSheetManager __ctrl1;
            __ctrl1 = this.@__BuildControlRadStyleSheetManager1();
            
            #line 65 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl1);
            
            #line 66 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 66 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            Telerik.Web.UI.RadFormDecorator __ctrl2;
            __ctrl2 = this.@__BuildControlRadFormDecorator1();
            
            #line 66 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl2);
            
            #line 67 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // This literal opens the table, first row and cell, and the span added next fills that
            // cell. The literal added after the span closes them.
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            
            #line 67 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl3 = this.@__BuildControl__control7();
            
            #line 71 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl3);
            
            #line 71 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // This literal contains the first plain checkbox, chkgen2, rendered checked. Its label
            // is added right after it.
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                <div style=\"margin-left: 20px;\">\r\n                    <input id=\"chkgen2\" type=\"checkbox\" checked=\"checked\" />\r\n                    "));
            
            #line 76 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            __ctrl4 = this.@__BuildControllblchkgen2();
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl4);
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t<input id=\"chkgen1\" type=\"checkbox\" checked=\"checked\" />\r\n                    "));
            
            #line 77 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.@__BuildControllblchkgen1();
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl5);
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("<br />\r\n                    <input id=\"chkgen3\" type=\"checkbox\" />\r\n                    "));
            
            #line 79 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6;
            __ctrl6 = this.@__BuildControllblchkgen3();
            
            #line 81 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl6);
            
            #line 81 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n                </div>\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t        "));
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl7;
            __ctrl7 = this.@__BuildControlcmdgen();
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl7);
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            
            #line 85 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl8;
            __ctrl8 = this.@__BuildControlcmdcancel();
            
            #line 88 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl8);
            
            #line 88 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line 88 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlInputButton __ctrl9;
            __ctrl9 = this.@__BuildControlcmdclose();
            
            #line 88 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
             @__ctrl.Controls.Add(__ctrl9);
            
            #line 88 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Adds a literal whose text is a slice of the shared string resource instead of an
            // inline string. This only works because FrameworkInitialize sets the resource pointer
            // before building the tree.
            @__ctrl.Controls.Add(this.CreateResourceBasedLiteralControl(14786, 476, true));
            
            #line 138 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            Telerik.Web.UI.RadAjaxManager __ctrl10;
            __ctrl10 = this.@__BuildControlRadAjaxManager1();
            
            #line 138 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl10);
            
            #line 138 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line 150 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            Telerik.Web.UI.RadWindowManager __ctrl11;
            __ctrl11 = this.@__BuildControlSingleton();
            
            #line 163 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl11);
            
            #line 163 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // Adds a hidden input with id "token" as plain markup. Being a literal, it has no
            // server-side field, and nothing in this class reads or sets its value.
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n    <input id=\"token\" type=\"hidden\" />\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the root html element with the XHTML namespace, then adds a line break, the head,
        /// the opening body tag, the form, and the closing body tag as its children.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            
            #line 60 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            
            #line 60 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            
            #line 20 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n"));
            
            #line 20 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.@__BuildControl__control3();
            
            #line 20 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl1);
            
            #line 31 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            
            #line 39 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlForm __ctrl12;
            __ctrl12 = this.@__BuildControlform1();
            
            #line 39 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            @__ctrl.Controls.Add(__ctrl12);
            
            #line 39 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            
            #line 39 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // The dir attribute comes from the TextDirection resource key for the current culture.
            // If the key is missing, Convert.ToString yields an empty string, so the attribute is
            // written with an empty value.
            @__ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's whole control tree under the given page: a doctype literal first, then
        /// the html element with everything else nested inside it.
        /// </summary>
        private void @__BuildControlTree(webadmin_setting_generateldapdb_aspx @__ctrl) {

            
            #line 1 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
#line default
#line hidden
            
            #line 1 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            
            // Runs InitializeCulture before any control is built, so every resource lookup made
            // while building the tree, such as button captions and localization strings, uses the
            // culture chosen there.
            this.InitializeCulture();

            
            #line default
            #line hidden
            
            #line 4 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            // The doctype is a literal added before the html element, so it appears first in the
            // response.
            @__ctrl.Controls.Add(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.or" +
                    "g/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            
            #line 4 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.@__BuildControl__control2();
            
            #line 164 "~/WebAdmin/Setting/GenerateLDAPDb.aspx"
            @__ctrl.Controls.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// The order of these steps matters. The base setup runs first. The string resource pointer
        /// is set before the tree is built, because building calls
        /// CreateResourceBasedLiteralControl, which reads that resource. The file dependencies are
        /// added, and then request validation is turned on.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webadmin_setting_generateldapdb_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_setting_generateldapdb_aspx.@__fileDependencies);
            // Turns on request validation, so request collections such as form and query string
            // values are checked for potentially dangerous content when they are read, and an
            // exception is raised if any is found.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number for this page type. The page framework uses it as part of the
        /// type's identity, for example when checking view state.
        /// </summary>
        public override int GetTypeHashCode() {
            return 322233771;
        }
        
        /// <summary>
        /// Passes the request straight to the base page's processing, which runs the page life
        /// cycle including FrameworkInitialize above.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
