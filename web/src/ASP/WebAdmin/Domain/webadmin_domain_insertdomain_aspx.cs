/*
 * Builds and renders the page for adding a domain as a tree of server controls. The page has one
 * required domain-name text box, a save button, cancel and clear buttons, a validation summary,
 * and Telerik script, style, Ajax and window managers. The constructor loads shared static state
 * once per type. FrameworkInitialize then attaches the string resource, builds the control tree
 * and registers file dependencies. All visible text comes from the "Translation" global resources,
 * looked up while the tree is built or rendered. The rendered script receives the client IDs of
 * the controls it works with, and the save button's postback runs through the Ajax manager.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Globalization;
    using System.Web.Script.Services;
    using Telerik.Web.UI;

    
    /// <summary>
    /// Page handler that derives from the code-behind class WebAdmin_Domain_InsertDomain. Each
    /// builder method assigns the control it creates to a field of that base class, such as
    /// txtdmname or cmdsave, so the base class's event handlers can reach the controls.
    /// </summary>
    public class webadmin_domain_insertdomain_aspx : global::WebAdmin_Domain_InsertDomain, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set after the first constructor run, so the string resource and file dependencies are
        /// prepared once per type and shared by all later instances.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's stored string resource, read once in the constructor.
        /// FrameworkInitialize must attach it before any render delegate calls
        /// WriteUTF8ResourceString.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list for the markup file and its code-behind file. It is added to
        /// each request's page in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        public webadmin_domain_insertdomain_aspx() {
            string[] dependencies;
            // Set on every instance, even when the static state already exists, because each
            // request gets a new page object.
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/InsertDomain.aspx";
            if ((webadmin_domain_insertdomain_aspx.@__initialized == false)) {
                // Read through the first instance only. Every later page of this type reuses the
                // same resource object.
                webadmin_domain_insertdomain_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Domain/InsertDomain.aspx";
                dependencies[1] = "~/WebAdmin/Domain/InsertDomain.aspx.cs";
                // Lists the .aspx file and its .cs file as dependencies, so a change to either of
                // them is tied to this page type.
                webadmin_domain_insertdomain_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                webadmin_domain_insertdomain_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Creates the head's title element. Its text is written by a render delegate, so the
        /// translated title is looked up at render time, not at build time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the translated add-domain title as the whole content of the title element.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "DomainPgSvrTitleAddDomain"));
        }

        /// <summary>
        /// Creates the script block in the head and stores it in RadScriptBlock1. Its content comes
        /// entirely from the render delegate below.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }

        /// <summary>
        /// Emits a client script by mixing a stored UTF-8 chunk with literal text and server
        /// values. The client IDs are written at render time, so the script gets the final rendered
        /// IDs of the text box, validator, summary and Ajax manager.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes 305 bytes of the stored string resource starting at offset 619, before the
            // text box's client ID. This depends on the pointer set in FrameworkInitialize.
            WriteUTF8ResourceString(@__w, 619, 305, true);
            @__w.Write(this.txtdmname.ClientID);
            @__w.Write("\";\r\n        dmnameRequired = \"");
            @__w.Write(this.dmnameRequired.ClientID);
            @__w.Write("\";\r\n        vs = \"");
            @__w.Write(this.vs.ClientID);
            @__w.Write("\";\r\n        RadAjaxManager1 = \"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            // After the IDs are assigned, the emitted script defines SetResourceText, which copies
            // three translated strings into client variables. Each string is written between
            // single quotes.
            @__w.Write("\";\r\n        SetResourceText();\r\n    }\r\n\r\n\tfunction SetResourceText()\r\n    {\r\n\t\tJa" +
                    "vaGeneralDoYouWantSaveChange = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange"));
            @__w.Write("\';\r\n\t\tJavaGeneralConfirmSaveChanges = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges"));
            @__w.Write("\';\r\n\t\tDomainPgSvrTitleAddDomain = \'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "DomainPgSvrTitleAddDomain"));
            @__w.Write("\';\r\n    }\r\n    </script>\r\n    ");
        }

        /// <summary>
        /// Builds the head element with the title first and the script block second. Children are
        /// added in this order, so they render in this order.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        /// <summary>
        /// Registers the page's own script, embedded in the "Scripts" assembly, as a resource
        /// reference instead of a file path.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.Domain.Scripts.InsertDomain.js";
            return @__ctrl;
        }

        /// <summary>
        /// Shared utility script, also loaded from the "Scripts" assembly.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the page script first and the utility script second. The script manager receives
        /// them in the collection's order.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Creates the script manager and fills its Scripts collection, so both embedded scripts
        /// are served through it.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // The collection passed here belongs to the new manager, so the references are
            // attached before the manager enters the form.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }

        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the form decorator, which applies Telerik styling to the form's standard
        /// elements.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            // Applies the page theme's skin for this control type before the ID and other
            // properties are set. Properties set afterwards override values from the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the label span with class "formlabel". Its translated text is written at render
        /// time by the delegate below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }

        private void @__Render__control8(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "DomainPgLblSvrDomaiName"));
        }

        /// <summary>
        /// Creates the domain-name text box. Its ID, "txtdmname", is the one the required validator
        /// points to.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtdmname() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtdmname = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtdmname";
            // Tab order on the form: name box 1, save 2, cancel 3, clear 4.
            @__ctrl.TabIndex = ((short)(1));
            return @__ctrl;
        }

        /// <summary>
        /// Required validator for the name box. A value that is empty or only whitespace fails,
        /// because no InitialValue is set and the field value is trimmed before the check.
        /// </summary>
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControldmnameRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.dmnameRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "dmnameRequired";
            // Group "gu" is shared with cmdsave and vs. Only the save button triggers this check,
            // and only the summary in that group lists its message.
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtdmname";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The "*" child is what shows next to the box when validation fails. The full message
            // goes to the summary and the tooltip.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionDomainRequiredName"), CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "ExceptionDomainRequiredName"), CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the save button. It is the only control in validation group "gu" that posts
        /// back, so a blank name stops the save.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlcmdsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsave";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.TabIndex = ((short)(2));
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), CultureInfo.CurrentCulture);
            // The base class's cmdsave_Click runs on the server after validation, on a postback
            // routed by the Ajax setting below.
            @__ctrl.Click += new System.EventHandler(this.cmdsave_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Cancel is a plain HTML input of type button. It never submits the form, and a click only
        /// calls the client function CancelEdit.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdcancel() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            @__ctrl.ID = "cmdcancel";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            // Validation is turned off so leaving the form is not blocked by an empty name box.
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CancelEdit();");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("tabindex", "3");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Clear works the same way as cancel: a non-submitting button whose click only calls the
        /// client function ClearForm, with tab index 4.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdclr() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdclr = @__ctrl;
            @__ctrl.ID = "cmdclr";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            @__ctrl.CausesValidation = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ClearForm();");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("tabindex", "4");
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClear"), CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Validation summary for group "gu". With ShowMessageBox false, the errors are listed
        /// inline on the page, not in an alert. Its client ID is given to the script.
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
        /// Names cmdsave as the control to refresh when the Ajax request completes.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control12() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cmdsave";
            return @__ctrl;
        }

        private void @__BuildControl__control11(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Links the trigger to its target: a postback from cmdsave runs as an Ajax request and
        /// re-renders only cmdsave.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control10() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmdsave";
            this.@__BuildControl__control11(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        private void @__BuildControl__control9(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Creates the Ajax manager, loads its single setting and wires its AjaxRequest event. Its
        /// client ID is written into the head script.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline render mode makes the manager's update panels render as span elements instead
            // of div elements.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control9(@__ctrl.AjaxSettings);
            // The base class handler RadAjaxManager1_AjaxRequest receives Ajax requests started
            // through this manager.
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the translated captions for the window manager's buttons and dialog choices, one
        /// resource key per caption. Convert.ToString turns a null lookup into an empty string.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control13() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the window manager with ID "Singleton", stores it in the base class field, and
        /// applies the translated captions.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the form in markup order: script manager, style sheet manager, decorator, the
        /// table with label, box, validator and buttons, the summary, then the Ajax and window
        /// managers. Each literal between controls holds the static HTML and whitespace.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Opens the layout table. The first row holds the label cell and the input cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n  " +
                    "              "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControltxtdmname();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6;
            @__ctrl6 = this.@__BuildControldmnameRequired();
            @__parser.AddParsedSubObject(@__ctrl6);
            // The second row has an empty first cell, so the buttons line up under the text box.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\"></td>\r\n\t\t    " +
                    "<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl8;
            @__ctrl8 = this.@__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl9;
            @__ctrl9 = this.@__BuildControlcmdclr();
            @__parser.AddParsedSubObject(@__ctrl9);
            // The last row spans both columns and holds the validation summary.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td colspan=\"2\" nowrap=\"nowrap\" " +
                    "valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.ValidationSummary @__ctrl10;
            @__ctrl10 = this.@__BuildControlvs();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n    </table>\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl11;
            @__ctrl11 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl12;
            @__ctrl12 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the root html element around the head and the body with class "admin". The body's
        /// open and close tags are literal text around the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), CultureInfo.CurrentCulture));
            return @__ctrl;
        }

        /// <summary>
        /// Sets page options, applies the culture and adds the doctype literal and the html element
        /// as the page's top-level children.
        /// </summary>
        private void @__BuildControlTree(webadmin_domain_insertdomain_aspx @__ctrl) {
            // Keeps the browser's scroll position across postbacks, such as a failed save.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // Runs before any builder method, so every resource lookup in the tree uses the
            // culture this call sets.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.o" +
                    "rg/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Per-request setup, with a required order: the resource pointer first, then the tree,
        /// then the dependencies.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must precede the tree build, because the script block's render delegate reads byte
            // ranges from this resource.
            this.SetStringResourcePointer(webadmin_domain_insertdomain_aspx.@__stringResource, 0);
            // Builds the whole control tree into this page instance.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_domain_insertdomain_aspx.@__fileDependencies);
            // Turns on request validation, so posted form values, query strings and cookies are
            // checked for markup when they are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type. The page framework uses it when it handles
        /// view state, so it must not change between requests.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1430016192;
        }
        
        /// <summary>
        /// Passes the request straight to the base Page processing, which runs the page life cycle.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
