/*
 * Builds the license administration page: a key text box with activate and deactivate buttons, a
 * panel of license details, and a panel holding an alert setting with a save button, all inside
 * one server form. The constructor reads a string resource and a file-dependency list once into
 * static fields. FrameworkInitialize then points the page at that resource, builds the whole
 * control tree top-down through the __BuildControl methods, and registers the dependencies. Each
 * builder creates one control, stores it in the matching page field where there is one, sets its
 * properties and appends its children in markup order, so render order equals call order. A head
 * script block writes client IDs into JavaScript to tie the toolbar, checkbox and AJAX manager
 * together, while clicks and AJAX requests go to handlers inherited from the base class.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// Page class for ~/WebAdmin/License.aspx. The controls it assigns (txt, cmdactivate, panel1
    /// and the rest) and the handlers it wires (cmdactivate_Click, RadAjaxManager1_AjaxRequest) are
    /// not declared here, so they come from WebAdmin_License. Implementing IHttpHandler lets the
    /// class serve the request directly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webadmin_license_aspx : global::WebAdmin_License, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has filled the two fields below. Because it is
        /// static, every later instance in the application domain reuses that resource and
        /// dependency list instead of reading them again.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Opaque handle to the page's string resource. ReadStringResource reads it once, and each
        /// instance receives it in FrameworkInitialize. The offset and length pairs passed to
        /// WriteUTF8ResourceString and CreateResourceBasedLiteralControl index into it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files this page's output depends on. It is built once in the
        /// constructor and added to every response in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance but does the resource and dependency work only
        /// while __initialized is false. The flag is assigned only after both static fields are
        /// filled.
        /// </summary>
        public webadmin_license_aspx() {
            base.AppRelativeVirtualPath = "~/WebAdmin/License.aspx";
            if ((ASP.webadmin_license_aspx.@__initialized == false)) {
                ASP.webadmin_license_aspx.@__stringResource = base.ReadStringResource();
                string[] dependencies;
                // Four entries: the page, its code-behind, the settings-info user control and that
                // control's code-behind. A change to any of them counts as a change to this page's
                // output.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/License.aspx";
                dependencies[1] = "~/WebAdmin/License.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                // The raw path array is wrapped once here, so each request only adds the prepared
                // object rather than building it again.
                ASP.webadmin_license_aspx.@__fileDependencies = ((object)(this.GetWrappedFileDependencies(dependencies)));
                ASP.webadmin_license_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the title element. It has no child controls and renders only through the delegate
        /// below, so the localized title is looked up at render time rather than at build time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// GetGlobalResourceObject returns object. Writing a null object writes nothing, so a
        /// missing key gives an empty title instead of an error.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrLicense"));
        }
        
        /// <summary>
        /// Creates the Telerik script block that holds the head's JavaScript and stores it in
        /// RadScriptBlock1. It renders through __RenderRadScriptBlock1, which lets the script mix
        /// literal text with values known only at render time.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            // Using a render delegate instead of literal children means the client IDs written
            // into the script are read at render time, after all controls exist and have their
            // final naming.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the client script in pieces: resource slices and inline literals, interleaved
        /// with client IDs and localized strings. It dereferences sinfo1, RadAjaxManager1, chk1,
        /// lblchk1 and the hidden field, yet the head is built before the form that creates them.
        /// This works only because rendering starts after __BuildControlTree has built the whole
        /// tree.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes a slice of the string resource given by offset then length (7502, 1332). The
            // pair must line up with the inline literals that follow, because the script text is
            // split between the two.
            this.WriteUTF8ResourceString(@__w, 7502, 1332, true);
            // The settings-info control's ToolbarID serves as a client component id. The script
            // finds that toolbar with $find and asks whether toolbar item 6 is checked.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(sinfo1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            // Same toolbar again. Whether item 1 is checked becomes lck1.
            @__w.Write(((global::WebAdmin_Control_SettingInfo)(sinfo1)).ToolbarID);
            // Client rule: if lck1 is checked and c1 is not, CheckLocked() runs instead of saving.
            // Otherwise the changed flag is cleared and an AJAX request with argument
            // "SaveCurrent1" goes to the manager. Example: c1 false and lck1 true calls
            // CheckLocked; c1 true and lck1 true saves at once; c1 false and lck1 false also
            // saves.
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\r\n\t    if ((!c1 && lck1))\r\n" +
                    "\t        CheckLocked();\r\n\r\n\t    else\r\n\t\t{\r\n\t\t\tchanged = false;\r\n" +
                    "\t        $find(\"");
            // $find needs the manager's ClientID, not its server ID. The request raised here
            // reaches RadAjaxManager1_AjaxRequest on the server and, per the manager's own AJAX
            // setting, refreshes panel2.
            @__w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n" +
                    "\t{\r\n\t\tvar Confirm = \'");
            // Three localized texts become JavaScript string variables declared inside
            // CheckLocked. Each one sits between quote characters written by the neighbouring
            // literals.
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            @__w.Write("\';\r\n        var ProCeed = \'");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            @__w.Write("\';\r\n        var LockInherit = \'");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingLockSetDo"));
            // The next resource slice (offset 8834, length 386) runs up to the next point where
            // the manager's client ID is needed.
            this.WriteUTF8ResourceString(@__w, 8834, 386, true);
            @__w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            // The slice at offset 9220, length 841, leads into a branch that disables chk1 and its
            // label. The else branch re-enables them.
            this.WriteUTF8ResourceString(@__w, 9220, 841, true);
            // $get receives the rendered client IDs of the checkbox and its label, so it finds the
            // actual elements even if a naming container prefixes their IDs.
            @__w.Write(chk1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(lblchk1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolb" +
                    "ar);\r\n\t\t\t$get(\"");
            @__w.Write(chk1.ClientID);
            // Re-enabling removes the disabled attribute rather than setting it to false, because
            // the attribute's mere presence keeps an element disabled.
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(lblchk1.ClientID);
            // pageLoad is called by the ASP.NET AJAX client library after every full or partial
            // load, so the variable is set again after each AJAX refresh. It receives the hidden
            // field's client ID, not its text, so client code can locate the field that holds the
            // localized warning.
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================================================*/" +
                    "\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaG" +
                    "eneralSettingIfYouContinue = \"");
            @__w.Write(ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On window load the page calls SetSelectedNode("License") on its parent window. It
            // therefore expects to be hosted in a frame whose parent defines that function.
            @__w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n    {\r\n        window.parent.S" +
                    "etSelectedNode(\"License\");\r\n    }\r\n\t</script>\r\n\t");
        }
        
        /// <summary>
        /// Builds a server-side head element with the title first and the script block second, so
        /// Page.Header refers to this element.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reference to the embedded script named Scripts.Scripts.Misc.js in the Scripts assembly.
        /// It is set by property, while the second reference below uses the name-and-assembly
        /// constructor.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's list in order, the misc script first and the license script
        /// from the same assembly second. References are emitted in list order, so the license
        /// script can rely on anything the misc script defines at load time.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            @__ctrl.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Scripts.License.js", "Scripts"));
        }
        
        /// <summary>
        /// The script manager is the first control placed in the form, ahead of the Telerik AJAX,
        /// tooltip and window controls that rely on a script manager being present on the page.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            scm = @__ctrl;
            @__ctrl.ID = "scm";
            // Script references are attached before the manager is returned and parsed into the
            // form, so they are in place for its own life cycle.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Style sheet manager with only an ID; no other property is set here.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Form decorator for the page's form elements. As in every builder here,
        /// ApplyStyleSheetSkin runs before the other properties, because values assigned afterwards
        /// override what the theme's stylesheet skin set.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption span for the key entry field, styled with the formlabel class. Its text comes
        /// from DefaultPgLblSvrActiveKeyStep6 at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control7));
            return @__ctrl;
        }
        
        private void @__Render__control7(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "DefaultPgLblSvrActiveKeyStep6"));
        }
        
        /// <summary>
        /// Key entry box, 400 pixels wide. Its server ID "txt" is the value keyRequired validates.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxt() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            txt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "txt";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(400D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires txt to be non-empty within validation group "gu". The validator trims input, so
        /// whitespace alone also fails. Both the activate and the deactivate button carry group
        /// "gu", so either click is held back while the box is empty.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlkeyRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            keyRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "keyRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txt";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The "*" child becomes the validator's inline text shown next to the box on failure.
            // ErrorMessage and ToolTip carry the longer localized message.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            // Convert.ToString turns a missing resource (null) into an empty string, so the
            // validator gets empty text rather than throwing.
            @__ctrl.ErrorMessage = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionActivationKeyRequire"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionActivationKeyRequire"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Link to the external evaluation page, opened in a new browser window or tab. It starts
        /// hidden, so it renders no markup until something makes it visible at run time. The AJAX
        /// setting for cmdactivate includes it among the refreshed controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlkeylink() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            keylink = @__ctrl;
            @__ctrl.ID = "keylink";
            @__ctrl.HRef = "https://license.vendor.example/Evaluation.aspx";
            @__ctrl.Target = "_blank";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "hyperlink");
            @__ctrl.Title = "Not Yet";
            @__ctrl.Visible = false;
            // The link text is written at render time from DefaultPgLblSvrGetActiveStep6 instead
            // of through child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderkeylink));
            return @__ctrl;
        }
        
        private void @__Renderkeylink(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "DefaultPgLblSvrGetActiveStep6"));
        }
        
        /// <summary>
        /// Activate button. The click first passes validation in group "gu" and is then handled by
        /// cmdactivate_Click. Because cmdactivate is listed as an AJAX initiator, the postback is
        /// asynchronous and refreshes the button, keylink and panel1.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlcmdactivate() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            cmdactivate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "cmdactivate";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "DefaultPgBtnActiveStep6"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.cmdactivate_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Deactivate button in the same validation group, handled by cmddeactivate_Click. Its AJAX
        /// setting refreshes the button itself and panel1.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlcmddeactivate() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            cmddeactivate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "cmddeactivate";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDecative"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.cmddeactivate_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Note label placed in the header row. It is seen only when rowhead is visible.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbltxt() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbltxt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbltxt";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        /// <summary>
        /// One cell spanning both columns of the details table, holding lbltxt followed by two line
        /// breaks.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllbltxt();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <br /><br />\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the header row's single cell to its Cells collection.
        /// </summary>
        private void @__BuildControl__control8(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Header row that starts hidden. A hidden HtmlTableRow renders nothing, so lbltxt's text
        /// reaches the browser only after the row's Visible flag is set to true at run time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlrowhead() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            rowhead = @__ctrl;
            @__ctrl.ID = "rowhead";
            @__ctrl.Visible = false;
            this.@__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption text is read at render time, so it follows the culture set by InitializeCulture
        /// like every other resource lookup on the page.
        /// </summary>
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "LoginPgLblSvrExpireDay"));
        }
        
        /// <summary>
        /// Left cell of row0, holding only the caption span. The value goes in the right cell built
        /// next.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds lbl0 with no Text. It renders empty unless a value is assigned at run time. lbl1
        /// to lbl4 below follow the same pattern.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl0() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbl0 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbl0";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        /// <summary>
        /// Right cell: a literal colon separator, then lbl0, giving "caption : value" across the
        /// two cells.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <span class=\"normal-text\"> : </span>"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllbl0();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds row0's cells in order, caption first, then value.
        /// </summary>
        private void @__BuildControl__control10(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Row0 is the only one of the middle detail rows built as a server control, so its
        /// visibility can be changed at run time. The four rows after it (domains, users, antispam,
        /// antivirus) are literal markup and always render.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlrow0() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            row0 = @__ctrl;
            @__ctrl.ID = "row0";
            this.@__BuildControl__control10(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption span for the domains row, text from GeneralLblSvrDomains at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control14));
            return @__ctrl;
        }
        
        private void @__Render__control14(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomains"));
        }
        
        /// <summary>
        /// Value label for the domains row, empty until assigned at run time.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbl1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbl1";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption span for the users row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control15));
            return @__ctrl;
        }
        
        private void @__Render__control15(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUsers"));
        }
        
        /// <summary>
        /// Value label for the users row.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbl2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbl2";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption span for the antispam expiry row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control16));
            return @__ctrl;
        }
        
        private void @__Render__control16(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "LoginPgLblSvrExpireAntispamDay"));
        }
        
        /// <summary>
        /// Value label for the antispam expiry row.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl3() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbl3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbl3";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption span for the antivirus expiry row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control17));
            return @__ctrl;
        }
        
        private void @__Render__control17(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "LoginPgLblSvrExpireAntivirusDay"));
        }
        
        /// <summary>
        /// Value label for the antivirus expiry row.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbl4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbl4";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        /// <summary>
        /// Note label for row5. The inline style attribute passes through to the rendered span
        /// alongside the note-text class.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl5() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            lbl5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "lbl5";
            @__ctrl.CssClass = "note-text";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "text-align: left;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Full-width cell for the note in row5, preceded by a line break.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <br />\r\n                                "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllbl5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        private void @__BuildControl__control18(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Row5 starts hidden like rowhead, so lbl5 is not sent until the row is made visible.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlrow5() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            row5 = @__ctrl;
            @__ctrl.ID = "row5";
            @__ctrl.Visible = false;
            this.@__BuildControl__control18(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Panel1 renders as a fieldset whose legend is GroupingText. The inner table holds, in
        /// order: rowhead, row0, four literal caption/value rows, then row5. Both activate and
        /// deactivate refresh this panel, with the loading panel shown over it.
        /// </summary>
        private System.Web.UI.WebControls.Panel @__BuildControlpanel1() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            panel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "panel1";
            @__ctrl.CssClass = "normal-text";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The literals open an outer table, row and cell plus an inner table. The literal
            // added after row5 closes them in reverse, so any row inserted between must keep that
            // nesting balanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table>\r\n            <tr>\r\n                <td nowrap=\"nowrap\" v" +
                        "align=\"top\">\r\n                    <table>\r\n                        "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControlrowhead();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.@__BuildControlrow0();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <tr>\r\n                            <td>\r\n        " +
                        "                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td>\r\n                                <span" +
                        " class=\"normal-text\"> : </span>"));
            System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControllbl1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n           " +
                        "             <tr>\r\n                            <td>\r\n                          " +
                        "      "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td>\r\n                                <span" +
                        " class=\"normal-text\"> : </span>"));
            System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllbl2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n           " +
                        "             <tr>\r\n                            <td>\r\n                          " +
                        "      "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td>\r\n                                <span" +
                        " class=\"normal-text\"> : </span>"));
            System.Web.UI.WebControls.Label @__ctrl8 = this.@__BuildControllbl3();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n           " +
                        "             <tr>\r\n                            <td>\r\n                          " +
                        "      "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td>\r\n                                <span" +
                        " class=\"normal-text\"> : </span>"));
            System.Web.UI.WebControls.Label @__ctrl10 = this.@__BuildControllbl4();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n           " +
                        "             "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl11 = this.@__BuildControlrow5();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </table>\r\n                </td>\r\n            </tr>\r\n" +
                        "        </table>\r\n    "));
            // GroupingText is set after the children are added. That leaves their order untouched
            // and only supplies the fieldset legend.
            @__ctrl.GroupingText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblLicenseInfor"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML checkbox. Its onclick calls ToggleCheck, a client function the page's scripts
        /// must define.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchk1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            chk1 = @__ctrl;
            @__ctrl.ID = "chk1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label element for the checkbox, with text from GeneralLblSvrHideAlert at render time.
        /// The head script disables and re-enables it together with chk1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchk1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            lblchk1 = @__ctrl;
            @__ctrl.ID = "lblchk1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chk1");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchk1));
            return @__ctrl;
        }
        
        private void @__Renderlblchk1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrHideAlert"));
        }
        
        /// <summary>
        /// Info image. SkinID is set before ApplyStyleSheetSkin so that the theme's "Info" skin is
        /// the one applied. The tooltip tt1 attaches to it by server ID.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input beside chk1. No server value is set here; whatever value it holds is posted
        /// back with the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchk1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            chk1_hiddeninp = @__ctrl;
            @__ctrl.ID = "chk1_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// HTML button of type "button", so clicking it never submits the form. It only runs
        /// SaveSetting() on the client.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdsave() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            cmdsave = @__ctrl;
            @__ctrl.ID = "cmdsave";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "SaveSetting();");
            @__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Settings-info user control. InitializeAsUserControl(Page) ties it to this page before it
        /// joins the tree, and its ToolbarID is written into the head script.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip that opens when im1 is clicked, appears above it at top centre with no animation
        /// or callout, and closes when the pointer leaves the tooltip. It contains sinfo1.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            // IsClientID false means TargetControlID "im1" is treated as a server ID that the
            // tooltip resolves, not as a rendered element id.
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Panel2 groups the alert checkbox, its label, the info image, the hidden input and the
        /// save button, with the tooltip after the table. It is the region refreshed by AJAX
        /// requests raised through the manager itself.
        /// </summary>
        private System.Web.UI.WebControls.Panel @__BuildControlpanel2() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            panel2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "panel2";
            @__ctrl.CssClass = "normal-text";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table>\r\n            <tr>\r\n                <td nowrap=\"nowrap\" " +
                        "valign=\"top\">\r\n                    "));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1 = this.@__BuildControlchk1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControllblchk1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Image @__ctrl3 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t                "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl4 = this.@__BuildControlchk1_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r" +
                        "\n                <td nowrap=\"nowrap\" valign=\"top\">\r\n                    "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl5 = this.@__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r" +
                        "\n            </tr>\r\n        </table>\r\n        "));
            Telerik.Web.UI.RadToolTip @__ctrl6 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            @__ctrl.GroupingText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblAlertSetting"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// First update target for the activate request: the button itself.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control23() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cmdactivate";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control24() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "keylink";
            return @__ctrl;
        }
        
        /// <summary>
        /// Panel1 is the only cmdactivate target that shows RadAjaxLoadingPanel1 while the request
        /// runs. The button and keylink update without it.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control25() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "panel1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control22(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Makes cmdactivate an AJAX initiator whose response updates cmdactivate, keylink and
        /// panel1.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control21() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmdactivate";
            this.@__BuildControl__control22(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control28() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cmddeactivate";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control29() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "panel1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control27(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// The deactivate initiator updates only itself and panel1, so keylink keeps whatever state
        /// it had.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control26() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmddeactivate";
            this.@__BuildControl__control27(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control32() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "panel2";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control31(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Requests sent through the manager itself, such as ajaxRequest("SaveCurrent1") from the
        /// head script, refresh panel2 only.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control30() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control31(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three settings to the manager. The IDs in them are server IDs and must match
        /// the IDs assigned by the builders above, or the mapping refers to nothing.
        /// </summary>
        private void @__BuildControl__control20(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxSetting @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxSetting @__ctrl3 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// AJAX manager for the page. Inline render mode makes its update wrappers render as inline
        /// span elements. AjaxRequest is wired last and receives the argument string given to
        /// ajaxRequest on the client.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control20(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel referenced by the update settings. It shows centred over the region being
        /// refreshed, with skin transparency enabled.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Body of the window manager's prompt template: a single literal built from the string
        /// resource at offset 10061, length 408. It is created each time the template is
        /// instantiated into a container.
        /// </summary>
        private void @__BuildControl__control33(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10061, 408, true));
        }
        
        /// <summary>
        /// Localizes the window manager's dialog buttons and window commands. Any missing key
        /// becomes an empty caption through Convert.ToString.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control34() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager stored in the field Singleton. It receives the prompt template as a
        /// compiled template and the localized captions built above.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.PromptTemplate = ((System.Web.UI.ITemplate)(new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control33))));
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1 = this.@__BuildControl__control34();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field carrying the localized JavaGeneralSettingIfYouContinue text to the client.
        /// pageLoad in the head script stores this field's ClientID in a variable with the same
        /// name.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Server form holding every control that posts back, rendered in this order: script
        /// manager, style sheet manager, form decorator, the key-entry table, panel1, panel2, AJAX
        /// manager, loading panel, window manager and the hidden field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadFormDecorator @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The key row is a literal four-cell table: caption, key box with validator and link,
            // activate button, deactivate button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" v" +
                        "align=\"top\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl5 = this.@__BuildControltxt();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6 = this.@__BuildControlkeyRequired();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t    "));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl7 = this.@__BuildControlkeylink();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>" +
                        "\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl8 = this.@__BuildControlcmdactivate();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>" +
                        "\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControlcmddeactivate();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>" +
                        "\r\n        </tr>\r\n    </table>\r\n    <br />\r\n    "));
            System.Web.UI.WebControls.Panel @__ctrl10 = this.@__BuildControlpanel1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <br />\r\n    "));
            System.Web.UI.WebControls.Panel @__ctrl11 = this.@__BuildControlpanel2();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl12 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl13 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl14 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl15 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root html element. Its dir attribute comes from the TextDirection resource, so a
        /// right-to-left translation flips the whole page. The attribute is added after the
        /// children and still renders on the element.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            @__ctrl.Attributes.Add("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole tree into the page. InitializeCulture runs before any builder, so every
        /// resource lookup made while building, such as button texts, the validator message and the
        /// window captions, uses the culture it sets. MaintainScrollPositionOnPostBack keeps the
        /// scroll position across full postbacks.
        /// </summary>
        private void @__BuildControlTree(ASP.webadmin_license_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype is plain literal text placed before the html element, not a control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://" +
                        "www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// The base initialization runs first. The resource pointer is then set before the tree is
        /// built, so every later read through WriteUTF8ResourceString or
        /// CreateResourceBasedLiteralControl finds it. File dependencies are added for this
        /// response, and ValidateInput turns on request validation for form and query values when
        /// they are read.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            base.SetStringResourcePointer(ASP.webadmin_license_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.webadmin_license_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a constant, so every instance of this page reports the same type hash code to
        /// the framework.
        /// </summary>
        public override int GetTypeHashCode() {
            return -165899653;
        }
        
        /// <summary>
        /// Runs the normal Page life cycle for the request; the override only forwards to the base
        /// implementation.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
