/*
 * Builds the control tree of a webmail settings page. FrameworkInitialize starts the build, which
 * emits the doctype and then an html element whose head and form come from builder methods called
 * one after another. The form holds script and style managers, a form decorator, a toolbar, a tab
 * strip, a multi-page, an AJAX manager with its loading panel, a window manager and a hidden
 * field. Builders that assign page fields (form1, RadAjaxManager1, RadAjaxLoadingPanel1,
 * Singleton) leave those fields null until they run. A second namespace holds static creators for
 * this page and four sibling settings pages.
 */
namespace ASP {
    using System;
    using System.Drawing.Text;
    using System.Globalization;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public partial class webmail_setting_webmail_aspx : global::WebMail_Setting_Webmail, System.Web.IHttpHandler {
        
        /// <summary>
        /// First target refreshed by the AJAX setting: the control with ID "stoolmain" (set in
        /// __BuildControlstoolmain). LoadingPanelID refers by ID string to the panel built in
        /// __BuildControlRadAjaxLoadingPanel1, so both strings must match the IDs those builders
        /// assign.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control149() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            
            @__ctrl.ControlID = "stoolmain";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Second AJAX target, the multi-page. Unlike the toolbar target, no LoadingPanelID is set
        /// here.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control150() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            
            @__ctrl.ControlID = "RadMultiPage1";
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the updated-controls list of the single AJAX setting in a fixed order: the toolbar
        /// target from control149 first, then the multi-page target from control150.
        /// </summary>
        private void @__BuildControl__control148(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control149();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control150();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// The initiating control is the manager itself ("RadAjaxManager1"). A request raised
        /// through it therefore updates the two targets added by control148.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control147() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control148(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// The manager gets exactly one setting; a further initiator or target would be added here
        /// or in control148.
        /// </summary>
        private void @__BuildControl__control146(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control147();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Assigns the RadAjaxManager1 field before configuring the instance, so page code and the
        /// AjaxRequest handler work on the same object that is added to the form.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline render mode makes the update panels wrapping AJAX targets render inline
            // rather than as block elements.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control146(@__ctrl.AjaxSettings);
            // AJAX requests raised on the manager are routed to RadAjaxManager1_AjaxRequest on
            // this page.
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// The loading panel shown while the toolbar target updates. It has no content beyond a
        /// whitespace literal, so what appears is its skin with the background centered and skin
        /// transparency enabled.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            // Child content is added through IParserAccessor, the same path the page uses for
            // markup children; here only whitespace is added.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the captions for the window manager's buttons and prompts. Each caption is read
        /// from the "Translation" global resources and converted with the current culture.
        /// Convert.ToString turns a null resource value into an empty string rather than throwing.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control151() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            
            @__ctrl.OK = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The window manager is stored in the Singleton field and given the localized captions
        /// from control151 before it is added to the form.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control151();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input whose value is the translated "JavaGeneralSettingIfYouContinue" text.
        /// Because a hidden input renders its value into the page, the text can be read client-side
        /// by its ID or name without a server round trip.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            // ID and Name are set to the same string, so the rendered id and name attributes
            // agree.
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form. Children are appended in the order they render: script manager first,
        /// so later controls can register scripts with it. The toolbar and multi-page come before
        /// the AJAX manager that names them as targets.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadScriptManager @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadFormDecorator @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadToolBar @__ctrl4 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadTabStrip @__ctrl5 = this.@__BuildControlRadTabStrip1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadMultiPage @__ctrl6 = this.@__BuildControlRadMultiPage1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // Added after the toolbar and multi-page whose IDs its setting refers to.
            global::Telerik.Web.UI.RadAjaxManager @__ctrl7 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl8 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // The window manager and the hidden field come last inside the form, after the loading
            // panel.
            global::Telerik.Web.UI.RadWindowManager @__ctrl9 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl10 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element with its head (from control3) and the body. The body tag is
        /// written as plain literal text around the form, so it is not a server control and its
        /// "admin" class cannot be changed from code.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the build, called with the page itself. InitializeCulture runs before any
        /// GetGlobalResourceObject call in the builders below, so the translations are resolved in
        /// the request's culture rather than the default one.
        /// </summary>
        private void @__BuildControlTree(webmail_setting_webmail_aspx @__ctrl) {
            // Makes the page restore the browser's scroll position after a postback.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org" +
                        "/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Order matters here. The base sets up the framework first, the string resource pointer is
        /// registered before the tree is built, and the file dependencies are attached after the
        /// build. ValidateInput turns on request validation, so later reads of form, query string
        /// or cookie values are checked.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webmail_setting_webmail_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webmail_setting_webmail_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            return -2073297975;
        }
        
        /// <summary>
        /// Passes straight to the base handler, which runs the page life cycle that ends in
        /// FrameworkInitialize and the builders above.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {
    /// <summary>
    /// Holds one creator per page class: this page and four sibling settings pages. The private
    /// constructor blocks instances, so only the static methods are used. Each call returns a new
    /// page object.
    /// </summary>
    internal class FastObjectFactory_app_web_iqimisju {
        
        private FastObjectFactory_app_web_iqimisju() {
        }
        
        private static object Create_ASP_webmail_setting_homeinfo_aspx() {
            return new ASP.webmail_setting_homeinfo_aspx();
        }
        
        private static object Create_ASP_webmail_setting_editpop3_aspx() {
            return new ASP.webmail_setting_editpop3_aspx();
        }
        
        private static object Create_ASP_webmail_setting_businessinfo_aspx() {
            return new ASP.webmail_setting_businessinfo_aspx();
        }
        
        private static object Create_ASP_webmail_setting_webmail_aspx() {
            return new ASP.webmail_setting_webmail_aspx();
        }
        
        private static object Create_ASP_webmail_setting_insertwhitelist_aspx() {
            return new ASP.webmail_setting_insertwhitelist_aspx();
        }
    }
}
