/*
 * Builds, on each request, the control tree of a small dialog for editing a secure binding. The
 * dialog has an IP address combo box, a port number box and a certificate combo box, each with a
 * required validator, an info icon and a hover tooltip that holds a description user control. The
 * constructor fills the shared string resource and file dependency list once; FrameworkInitialize
 * then points the page at that resource and calls __BuildControlTree, which descends through the
 * html, head and form builders, each creating one control and returning it to its parent, with
 * named controls also stored in fields of the base page. Label and title text is written by render
 * delegates from the Translation resources, while button, validator and window texts are read as
 * the tree is built. Save validates group gu and posts back through the AJAX manager to
 * cmdsave_Click in the base page; Cancel runs only client script.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Globalization;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// Page class that builds the secure-connection edit dialog from markup on top of its
    /// code-behind base, also serving as the HTTP handler for the page path.
    /// </summary>
    public class webadmin_setting_editsslconfig_aspx : global::WebAdmin_Setting_EditSSLConfig, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's literal text block as returned by ReadStringResource; it is typed as
        /// object because it is only ever handed back to SetStringResourcePointer, never read
        /// directly here.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped form of the four dependency paths, so each request can add the same
        /// object in FrameworkInitialize without wrapping the paths again.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Every instance sets its app-relative path, so relative URLs, themes and resource lookups
        /// resolve against the page's folder; only the shared static setup is skipped after the
        /// first instance.
        /// </summary>
        public webadmin_setting_editsslconfig_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/EditSSLConfig.aspx";
            // The static fields are filled once per application domain by whichever instance is
            // constructed first; later instances reuse the same string resource and dependency
            // list. The check and the set are not locked, so two first requests may both run the
            // block, which only repeats the same assignments.
            if ((global::ASP.webadmin_setting_editsslconfig_aspx.@__initialized == false)) {
                // The resource is read once here and kept for the life of the application domain;
                // each later request reuses it instead of reading it again.
                global::ASP.webadmin_setting_editsslconfig_aspx.@__stringResource = this.ReadStringResource();
                // Four paths are listed because the page depends on its own markup and code-behind
                // and on the user control and its code-behind; a change to any of them invalidates
                // the compiled page. Adding another user control to the page means adding its
                // files here and growing the array.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/EditSSLConfig.aspx";
                dependencies[1] = "~/WebAdmin/Setting/EditSSLConfig.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingDescInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingDescInfo.ascx.cs";
                // GetWrappedFileDependencies turns the plain path array into the form that
                // AddWrappedFileDependencies expects, which is why the raw array is not stored.
                global::ASP.webadmin_setting_editsslconfig_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both shared fields are assigned, so the block is
                // skipped only once the resource and dependency list have both been filled.
                global::ASP.webadmin_setting_editsslconfig_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The title gets no Text property; its content comes from the render delegate, so the
        /// translated title is looked up each time the head renders, in the culture set by
        /// InitializeCulture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// The resource object is written as it is, with no HTML encoding, so the translated text
        /// must already be valid markup; TextWriter writes nothing for a null value, so a missing
        /// resource leaves the title empty.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "CertificatePgEditSSLConfiguration"));
        }
        
        /// <summary>
        /// Holds the inline page script inside the head; the block is kept in the RadScriptBlock1
        /// field of the base page, so code there can reach it by that name.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            // Children are added through IParserAccessor, the same route the markup parser uses,
            // so they become child controls in the order they are added.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The script body is read from the shared string resource at offset 0, length 1224, so
            // editing the page markup shifts these offsets and both must stay in step with the
            // resource set in FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 1224, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// The title is added before the script block, and since children render in the order they
        /// are added, the title element comes first in the rendered head.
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
        /// The script manager is the first control added to the form, ahead of the AJAX manager,
        /// window manager and tooltips, which rely on a script manager being on the page.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // The first argument is the embedded resource name and the second the assembly that
            // holds it; renaming or moving that script means changing both values here, and
            // CancelGenerate used by the Cancel button lives in it.
            @__ctrl.Scripts.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Setting.Scripts.SSLCert.js", "Scripts"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Only the ID is set, so the stylesheet manager runs with its defaults, and the field lets
        /// the base page adjust it.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// ApplyStyleSheetSkin applies the page theme's skin first, so any property set after it,
        /// such as the ID here, overrides the skin; this order repeats in the other builders.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The span is left empty here and filled by its render delegate at render time with the IP
        /// address label text, styled by the formlabel class.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control5));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the IP address label straight from the Translation resource, unencoded, in the
        /// request culture.
        /// </summary>
        private void @__Render__control5(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress"));
        }
        
        /// <summary>
        /// No items are added here, so the address list is empty until filled elsewhere; with
        /// custom text allowed, a typed value posts as the combo box text.
        /// </summary>
        private Telerik.Web.UI.RadComboBox @__BuildControlDropDownIP() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownIP = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownIP";
            // Custom text is allowed so an address not in the list can be typed; the required
            // validator then only checks that some text is present, not that it is a well-formed
            // address.
            @__ctrl.AllowCustomText = true;
            // Disabling text selection stops the typed text from being auto-selected when the box
            // gets focus, while custom typing stays possible.
            @__ctrl.EnableTextSelection = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(195D, System.Web.UI.WebControls.UnitType.Pixel);
            // Tab order runs IP address 1, port 2, certificate 3, Save 4 and Cancel 5; a new field
            // needs a slot in that sequence.
            @__ctrl.TabIndex = ((short)(1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails while the IP box is empty; it is placed right after the combo box so the asterisk
        /// appears next to it in the same table cell.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlipRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.ipRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ipRequired";
            // All three required validators, the save button and the summary share the group "gu";
            // a control left out of that group would not be validated when Save is clicked, or its
            // message would not appear in the summary.
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "DropDownIP";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The child literal becomes the validator's inline text, so only an asterisk shows
            // beside the field, while the full message goes to the summary.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            // ErrorMessage feeds the validation summary and ToolTip shows on the asterisk; both
            // read the same resource so the two texts always match.
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionIpAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionIpAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// SkinID is set before ApplyStyleSheetSkin because the skin is chosen by that ID; set
        /// afterward, the info icon would get the default image skin instead of the Info one.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the port row, filled at render time by its delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control6));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the port label from the Translation resource, unencoded.
        /// </summary>
        private void @__Render__control6(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPort"));
        }
        
        /// <summary>
        /// The numeric box is held in txtport; with Type Number and no decimals, a value such as
        /// 443 is kept as a whole number.
        /// </summary>
        private Telerik.Web.UI.RadNumericTextBox @__BuildControltxtport() {
            Telerik.Web.UI.RadNumericTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadNumericTextBox();
            this.txtport = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(190D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ID = "txtport";
            // MinValue of 0 and zero decimal digits keep the port a non-negative whole number on
            // the client; no upper bound is set here, so a value above the usual port range is not
            // rejected by this control.
            @__ctrl.MinValue = 0D;
            // Number type means the value is shown without currency or percent formatting.
            @__ctrl.Type = Telerik.Web.UI.NumericType.Number;
            @__ctrl.NumberFormat.DecimalDigits = 0;
            @__ctrl.TabIndex = ((short)(2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Required check for the port box, in the same gu group as the others, so an empty port
        /// blocks Save until a value is entered.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlportRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.portRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "portRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtport";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            // The message is converted with the current culture, so it follows the language set by
            // InitializeCulture in __BuildControlTree.
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPortRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionPortRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon for the port row, skinned as Info and targeted by tooltip tt2.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the certificate row, filled at render time by its delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control7));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the certificate label from the Translation resource, unencoded.
        /// </summary>
        private void @__Render__control7(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCertificate"));
        }
        
        /// <summary>
        /// Unlike the IP box, custom text is not enabled, so the certificate can only be chosen
        /// from the list, which is not filled here.
        /// </summary>
        private Telerik.Web.UI.RadComboBox @__BuildControlDropDownCert() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownCert = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownCert";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(195D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TabIndex = ((short)(3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails while the certificate combo box has no value, in group gu like the other two
        /// validators.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlcertRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.certRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "certRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "DropDownCert";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionCertificateRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionCertificateRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon for the certificate row, skinned as Info and targeted by tooltip tt3.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Clicking Save validates group gu in the browser before posting. On the server the group
        /// is validated again before cmdsave_Click in the base page is raised, and the handler can
        /// see the result through Page.IsValid.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlcmdsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsave";
            // The width is fixed through a raw style attribute rather than the Width property, so
            // it is written exactly as given whatever the skin sets.
            @__ctrl.Attributes["style"] = "width: 50px;";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.TabIndex = ((short)(4));
            // The button caption is read once while the tree is built, in the request culture.
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new System.EventHandler(this.cmdsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML input button; it has no server click event, so nothing in the base page runs
        /// when Cancel is pressed.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdcancel() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            @__ctrl.ID = "cmdcancel";
            @__ctrl.Attributes["type"] = "button";
            // Cancel skips validation and runs only the client-side CancelGenerate (SSLCert.js), so it can
            // close the popup even while required fields are empty; it never posts back.
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "CancelGenerate();";
            // TabIndex is written as a raw attribute because HtmlInputButton has no TabIndex
            // property; the value 5 continues the order 1 to 4 set on the other fields.
            @__ctrl.Attributes["TabIndex"] = "5";
            // For an input button the caption is its value attribute, read from the same Cancel
            // resource used by the window localisation.
            @__ctrl.Value = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Collects the ErrorMessage of each failing validator in group gu; ShowMessageBox off
        /// keeps the list on the page instead of an alert box.
        /// </summary>
        private System.Web.UI.WebControls.ValidationSummary @__BuildControlvs() {
            System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ValidationSummary();
            this.vs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "vs";
            @__ctrl.ShowMessageBox = false;
            @__ctrl.ValidationGroup = "gu";
            return @__ctrl;
        }
        
        /// <summary>
        /// Names the control that the response refreshes; the ID must match the save button's
        /// server ID exactly.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control23() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            // The save button is both the AJAX trigger and the only updated control, so a Save
            // postback re-renders just the button area; other fields are not refreshed by the
            // response.
            @__ctrl.ControlID = "cmdsave";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the setting's updated-controls list with the single entry from
        /// __BuildControl__control23.
        /// </summary>
        private void @__BuildControl__control22(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Makes cmdsave an AJAX initiator, so clicking it sends a partial postback through the
        /// AJAX manager instead of reloading the whole page.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control21() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmdsave";
            this.@__BuildControl__control22(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one AJAX setting to the manager's collection; a second trigger would need
        /// another setting added here.
        /// </summary>
        private void @__BuildControl__control20(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// The AJAX manager is built through a chain of builders: this one calls
        /// __BuildControl__control20, which adds the setting from __BuildControl__control21, whose
        /// updated list comes from __BuildControl__control22 and __BuildControl__control23.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline render mode makes the AJAX update panels render as span elements, which keeps
            // them from breaking the table layout around the button.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control20(@__ctrl.AjaxSettings);
            return @__ctrl;
        }
        
        /// <summary>
        /// Replaces the window manager's built-in button and command texts with translated ones;
        /// each of the eleven entries is read in the request culture.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control26() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The window manager provides client-side popup windows and alert, confirm and prompt
        /// dialogs for the page; it is kept in the Singleton field of the base page.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            // The window manager localises the built-in popup buttons with the same resource set
            // as the page labels.
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1 = this.@__BuildControl__control26();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Description control shown inside tooltip tt1; the field sdesc1 gives the base page a
        /// handle to fill in its content.
        /// </summary>
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc1() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc1 = @__ctrl;
            // A user control built in code must be initialised against the page before use,
            // otherwise its own child controls and events are not wired up.
            @__ctrl.InitializeAsUserControl(this.Page);
            // The ID is set after InitializeAsUserControl, so it is in place before the control
            // joins the tree through its tooltip.
            @__ctrl.ID = "sdesc1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip for the IP address row: hovering over im1 shows it above the icon with no
        /// animation, containing the sdesc1 description control.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnMouseOver;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            // IsClientID is false, so TargetControlID is taken as the server ID "im1" and resolved
            // to the client ID at render time; renaming an info image requires changing its
            // tooltip's target too.
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            // The tooltip hides only when the pointer leaves the tooltip itself, so the user can
            // move onto its content without it closing.
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals around the user control keep the tooltip's content the same
            // as its markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1 = this.@__BuildControlsdesc1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Description control for the port row, shown inside tooltip tt2 and reachable from the
        /// base page as sdesc2.
        /// </summary>
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc2() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip for the port row, bound to im2 with the same show, hide and position settings as
        /// tt1.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt2";
            @__ctrl.TargetControlID = "im2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnMouseOver;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1 = this.@__BuildControlsdesc2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Description control for the certificate row, shown inside tooltip tt3 and reachable from
        /// the base page as sdesc3.
        /// </summary>
        private global::ASP.webadmin_control_settingdescinfo_ascx @__BuildControlsdesc3() {
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settingdescinfo_ascx();
            this.sdesc3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sdesc3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip for the certificate row, bound to im3 with the same settings as tt1 and tt2.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt3";
            @__ctrl.TargetControlID = "im3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnMouseOver;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.webadmin_control_settingdescinfo_ascx @__ctrl1 = this.@__BuildControlsdesc3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form in render order: script, stylesheet and decorator managers first, then a
        /// table with three label, field, validator and icon rows, a button row and a summary row,
        /// and finally the AJAX manager, window manager and the three tooltips.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadFormDecorator @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Static table markup is emitted as literal text between the server controls, so
            // changing the layout means editing these strings together with the control order.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadComboBox @__ctrl5 = this.@__BuildControlDropDownIP();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6 = this.@__BuildControlipRequired();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl7 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadNumericTextBox @__ctrl9 = this.@__BuildControltxtport();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl10 = this.@__BuildControlportRequired();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl11 = this.@__BuildControlim2();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl12 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            Telerik.Web.UI.RadComboBox @__ctrl13 = this.@__BuildControlDropDownCert();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl14 = this.@__BuildControlcertRequired();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl15 = this.@__BuildControlim3();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n\t\t    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t\t        "));
            System.Web.UI.WebControls.Button @__ctrl16 = this.@__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl17 = this.@__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.ValidationSummary @__ctrl18 = this.@__BuildControlvs();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n    </table>\r\n    "));
            // The AJAX manager comes after the table, so the save button it refers to by ID is
            // already in the form when it is added.
            Telerik.Web.UI.RadAjaxManager @__ctrl19 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl20 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // The tooltips follow the table, so the images they target by server ID are already in
            // the tree.
            Telerik.Web.UI.RadToolTip @__ctrl21 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadToolTip @__ctrl22 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadToolTip @__ctrl23 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root html element; it holds the head built by __BuildControl__control3 and the body
        /// markup wrapping form1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            // The XHTML namespace goes with the transitional doctype written before this element.
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            // The dir attribute comes from the "TextDirection" resource, so a right-to-left
            // language flips the whole page; a missing resource leaves the attribute empty.
            @__ctrl.Attributes["dir"] = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The parameter is this page itself; children are added to it in order, so the doctype
        /// literal renders before the html element.
        /// </summary>
        private void @__BuildControlTree(global::ASP.webadmin_setting_editsslconfig_aspx @__ctrl) {
            // Scroll position is kept across postbacks so the popup does not jump to the top after
            // Save.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // The culture is set before any translation lookups in the tree, so every
            // GetGlobalResourceObject call below uses the request's language.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype is plain literal text, not a control, and is emitted once ahead of the
            // root element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Runs once per request before the page's Init stage; base.FrameworkInitialize comes first
        /// so the base page's own setup is done before this page's tree is added.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The string resource pointer must be set before the control tree is built, because
            // CreateResourceBasedLiteralControl in the script block reads from it; building first
            // would have no resource to read.
            this.SetStringResourcePointer(global::ASP.webadmin_setting_editsslconfig_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // The shared dependency list is attached to each instance, so a change to any of the
            // four listed files is picked up by the page.
            this.AddWrappedFileDependencies(global::ASP.webadmin_setting_editsslconfig_aspx.@__fileDependencies);
            // Input validation runs after the tree is built, so every posted field, including free
            // text typed into the IP box, is checked by ASP.NET request validation before any
            // handler reads it.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// This hash identifies the compiled page type for view state; it must stay fixed for one
        /// build, otherwise posted view state would be rejected.
        /// </summary>
        public override int GetTypeHashCode() {
            return 795157227;
        }
        
        /// <summary>
        /// Entry point when the page serves as the HTTP handler for its path; the base
        /// implementation runs the whole page lifecycle, including FrameworkInitialize and the Save
        /// click handler.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
