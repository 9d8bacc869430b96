/*
 * Builds the server-side control tree for a message rule dialog page. The tree has a head with a
 * title and a script block, and a form holding two checkboxes, a multiline text box, a save button
 * and a browser-only cancel button. The first instance loads a shared string resource and a file
 * dependency list into static fields. FrameworkInitialize then points the page at that resource,
 * builds the tree through __BuildControlTree, registers the dependencies and turns on request
 * validation. Each __BuildControl method creates one control and nests its children through
 * IParserAccessor.AddParsedSubObject. Visible text comes from the "Translation" global resource,
 * and save-button postbacks go through the AJAX manager.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class webadmin_control_message_rule_msgruleconditionattname_aspx : WebAdmin_Setting_Message_Rule_MsgRuleConditionAttName, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has filled __stringResource and __fileDependencies; later
        /// instances skip that work and reuse the static values.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Filled by ReadStringResource; FrameworkInitialize passes it to SetStringResourcePointer
        /// so resource-based literals, such as the script block's content, can be read from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped form of the markup and code-behind paths; FrameworkInitialize adds it to every
        /// instance's dependencies.
        /// </summary>
        private static object __fileDependencies;
        
        public webadmin_control_message_rule_msgruleconditionattname_aspx() {
            string[] dependencies;
            // Every instance gets its virtual path here, including those that skip the static
            // setup below.
            this.AppRelativeVirtualPath = "~/WebAdmin/Control/Message Rule/MsgRuleConditionAttName.aspx";
            if ((global::ASP.webadmin_control_message_rule_msgruleconditionattname_aspx.__initialized == false)) {
                global::ASP.webadmin_control_message_rule_msgruleconditionattname_aspx.__stringResource = this.ReadStringResource();
                // Two dependencies: the markup file and its code-behind, both in the same folder.
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Control/Message Rule/MsgRuleConditionAttName.aspx";
                dependencies[1] = "~/WebAdmin/Control/Message Rule/MsgRuleConditionAttName.aspx.cs";
                global::ASP.webadmin_control_message_rule_msgruleconditionattname_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_control_message_rule_msgruleconditionattname_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Title element with no content of its own; the page title is assigned from a resource at
        /// the end of __BuildControlTree.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The script block's content is a literal read from the shared string resource at a
            // fixed offset and length. This works only because FrameworkInitialize calls
            // SetStringResourcePointer before the tree is built.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(14791, 1194, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// The head holds the title first and then the script block.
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
        
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // Registers MsgRuleDialog.js with the script manager so the script is emitted with the
            // page.
            @__ctrl.Scripts.Add(new global::System.Web.UI.ScriptReference("MsgRuleDialog.js"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.Attributes["class"] = "normal-text";
            // The div gets no child controls; its content is written by the render delegate below.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control5));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the resource value straight into the div's output each time the div renders.
        /// </summary>
        private void @__Render__control5(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "MessageRulePgLblAttachOneWordLine"));
        }
        
        private System.Web.UI.WebControls.CheckBox @__BuildControlchk1() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chk1 = @__ctrl;
            // ApplyStyleSheetSkin applies the page's stylesheet theme skin for this control type.
            // It runs before the assignments that follow, so those explicit values win over the
            // skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk1";
            // Convert.ToString with the current culture turns the resource object into text; a
            // missing resource (null) becomes an empty string rather than an exception.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "MessageRulePgLblCaseSensitive"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.CheckBox @__BuildControlchk2() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chk2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk2";
            // The second checkbox's label comes from its own resource key; it is skinned in the
            // same way as the first.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "MessageRulePgLblCheckZipFile"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadTextBox @__BuildControltxt() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            this.txt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txt";
            // Fixed 300 × 240 pixel box in multiline mode, so the posted text can span several
            // lines.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(300);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(240);
            @__ctrl.TextMode = Telerik.Web.UI.InputMode.MultiLine;
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Button @__BuildControlcmdsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsave";
            // The width is set through a raw style attribute rather than the Width property.
            @__ctrl.Attributes["style"] = "width: 50px;";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            // The server Click runs cmdsave_Click; because of the AJAX setting built below, this
            // postback is handled as an AJAX request.
            @__ctrl.Click += new System.EventHandler(this.cmdsave_Click);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdcancel() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            @__ctrl.ID = "cmdcancel";
            // With type=button and no ServerClick handler, this button never posts the form;
            // CancelEdit() runs in the browser only.
            @__ctrl.Attributes["type"] = "button";
            // No validation is triggered, so cancelling works even when the form's input is
            // invalid.
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "CancelEdit();";
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The save button is both the trigger of the AJAX request and the control refreshed by its
        /// response.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control9() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cmdsave";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the setting's UpdatedControls with the single control from
        /// __BuildControl__control9.
        /// </summary>
        private void @__BuildControl__control8(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// One AJAX setting: requests raised by cmdsave update the controls listed through
        /// __BuildControl__control8.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control7() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmdsave";
            this.@__BuildControl__control8(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single setting from __BuildControl__control7 to the manager's AjaxSettings
        /// collection.
        /// </summary>
        private void @__BuildControl__control6(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl1);
        }
        
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline mode makes the panels that the manager puts around updated controls render as
            // inline elements rather than blocks.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control6(@__ctrl.AjaxSettings);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            // The loading panel is centred with skin transparency on; its only content is the
            // whitespace literal below.
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Localises the window manager's built-in buttons; each caption is looked up separately in
        /// the Translation resource.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control10() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            // The Close, Maximize and Minimize captions use the general server label keys shared
            // with other pages.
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
        
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            // Stored in the Singleton field before localisation is attached, so the field refers
            // to the same instance that is added to the form.
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control10();
            ((Telerik.Web.UI.RadWindowBase)(@__ctrl)).Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Children are added in markup order. The script manager comes first, which ASP.NET AJAX
        /// requires of any control that needs one, such as the AJAX manager added later.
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Literal line breaks separate the label div, checkboxes, text box and buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <br />\r\n    "));
            System.Web.UI.WebControls.CheckBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlchk1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <br />\r\n    "));
            System.Web.UI.WebControls.CheckBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlchk2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <br />\r\n    "));
            Telerik.Web.UI.RadTextBox @__ctrl7;
            @__ctrl7 = this.@__BuildControltxt();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <br />\r\n    "));
            System.Web.UI.WebControls.Button @__ctrl8;
            @__ctrl8 = this.@__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl9;
            @__ctrl9 = this.@__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl10;
            @__ctrl10 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl11;
            @__ctrl11 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl11);
            // This separator literal contains a tab, matching the markup's indentation.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n	"));
            Telerik.Web.UI.RadWindowManager @__ctrl12;
            @__ctrl12 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            // The XHTML namespace is set to match the XHTML 1.0 Transitional doctype written
            // before this element.
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body tag is plain literal text, so the body is not a server control; only the
            // form inside it is.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            // The dir attribute comes from the TextDirection resource, so the document's text
            // direction follows the current culture's resources.
            @__ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControlTree(webadmin_control_message_rule_msgruleconditionattname_aspx @__ctrl) {
            // Runs first so that any culture it sets is in place before the resource lookups made
            // while the tree is built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype is written as literal text ahead of the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3." +
                        "org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The page title comes from a resource and is set only after the head, with its empty
            // title element, is in the tree.
            @__ctrl.Title = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "MessageRulePgLblAttachName"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must precede __BuildControlTree, because the script block's resource-based literal
            // reads from this pointer.
            this.SetStringResourcePointer(global::ASP.webadmin_control_message_rule_msgruleconditionattname_aspx.__stringResource, 0);
            this.@__BuildControlTree(this);
            // Registers the markup and code-behind files held in the static field.
            this.AddWrappedFileDependencies(global::ASP.webadmin_control_message_rule_msgruleconditionattname_aspx.__fileDependencies);
            // Marks the form, query string and cookie collections for request validation, which
            // runs when each collection is first read, so posted values such as the text box
            // content are checked.
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            // The same constant is returned for every instance of this page type.
            return 1884756508;
        }
        
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Hands the request to the base page pipeline, which calls FrameworkInitialize and
            // then runs the page lifecycle.
            base.ProcessRequest(context);
        }
    }
}
