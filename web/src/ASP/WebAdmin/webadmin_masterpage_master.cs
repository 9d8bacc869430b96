/*
 * Builds the admin master page's markup as a control tree: a doctype literal, then an html element
 * holding a head with a fixed title and a body whose form contains a script manager, a style sheet
 * manager and two content placeholders. Content pages fill the placeholders through templates
 * looked up by placeholder ID when each placeholder is built. The constructor reads the page's
 * string resource once into static fields shared by every instance, and registers the placeholder
 * names. FrameworkInitialize then runs the base setup, points literals at that resource and builds
 * the whole tree, with the html element's text direction taken from a global resource.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Hosting;
    using System.Web.Instrumentation;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;


    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webadmin_masterpage_master : global::WebAdmin_MasterPage {
        
        /// <summary>
        /// Holds the header content template; it stays null when no template is set through the
        /// property or found in ContentTemplates, and the header placeholder is then left empty.
        /// </summary>
        private System.Web.UI.ITemplate __Template_cphHeader;
        
        private System.Web.UI.ITemplate __Template_cphContent;

        /// <summary>
        /// Static, so it is shared by every instance in the application domain: only the first
        /// constructed instance reads the string resource, and later ones reuse it.
        /// </summary>
        private static bool __initialized;

        private static object __stringResource;
        
        public webadmin_masterpage_master() {
            this.AppRelativeVirtualPath = "~/WebAdmin/MasterPage.master";
            if ((__initialized == false)) {
                __stringResource = this.ReadStringResource();
                __initialized = true;
            }
            // Placeholder names are added in lowercase; ASP.NET compares a content page's Content
            // controls against this list.
            ContentPlaceHolders.Add("cphheader");
            ContentPlaceHolders.Add("cphcontent");
        }
        
        /// <summary>
        /// TemplateInstance.Single makes the controls in the template be created once, so the page
        /// can reach them as fields.
        /// </summary>
        [System.Web.UI.TemplateInstanceAttribute(TemplateInstance.Single)]
        [System.Web.UI.TemplateContainerAttribute(typeof(MasterPage))]
        public virtual ITemplate Template_cphHeader {
            get {
                return __Template_cphHeader;
            }
            set {
                __Template_cphHeader = value;
            }
        }
        
        [System.Web.UI.TemplateInstanceAttribute(TemplateInstance.Single)]
        [System.Web.UI.TemplateContainerAttribute(typeof(MasterPage))]
        public virtual ITemplate Template_cphContent {
            get {
                return __Template_cphContent;
            }
            set {
                __Template_cphContent = value;
            }
        }
        
        /// <summary>
        /// The title comes from a fixed literal, so every page using this master gets the same
        /// title unless it changes Page.Title itself.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("TorlaNor! 5"));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The head holds only the title built above.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser1 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser1.AddParsedSubObject(__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Each reference names an embedded script by assembly and full resource name rather than
        /// by URL.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.Scripts.Default.js";
            return @__ctrl;
        }
        
        private System.Web.UI.ScriptReference __BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        private System.Web.UI.ScriptReference __BuildControl__control8() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Shortcut.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// The three scripts are added to the manager's collection in the order Default, Utility,
        /// Shortcut, and are kept in that order.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.ScriptReference __ctrl2;
            __ctrl2 = this.__BuildControl__control7();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.ScriptReference __ctrl3;
            __ctrl3 = this.__BuildControl__control8();
            @__ctrl.Add(__ctrl3);
        }
        
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            // The field is assigned before the ID, so code-behind that uses scm refers to this
            // instance.
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.ContentPlaceHolder __BuildControlcphHeader() {
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ContentPlaceHolder();
            this.cphHeader = @__ctrl;
            @__ctrl.ID = "cphHeader";
            // When ContentTemplates is null, any template already set through Template_cphHeader
            // is kept. Otherwise the lookup uses the mixed-case ID "cphHeader", and a missing key
            // gives null, which leaves the placeholder empty.
            if ((this.ContentTemplates != null)) {
                this.__Template_cphHeader = ((System.Web.UI.ITemplate)(this.ContentTemplates["cphHeader"]));
            }
            if ((this.__Template_cphHeader != null)) {
                this.__Template_cphHeader.InstantiateIn(@__ctrl);
            }
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.ContentPlaceHolder __BuildControlcphContent() {
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ContentPlaceHolder();
            this.cphContent = @__ctrl;
            @__ctrl.ID = "cphContent";
            if ((this.ContentTemplates != null)) {
                this.__Template_cphContent = ((System.Web.UI.ITemplate)(this.ContentTemplates["cphContent"]));
            }
            // Unlike the header, the content placeholder has a default: with no template it gets a
            // whitespace literal.
            if ((this.__Template_cphContent != null)) {
                this.__Template_cphContent.InstantiateIn(@__ctrl);
            }
            else {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            }
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%; padding: 0; margin: 0;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager __ctrl1;
            __ctrl1 = this.__BuildControlscm();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager __ctrl2;
            __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(__ctrl2);
            // The header placeholder is wrapped in a div with the header-mn5 class, so page
            // headers pick up that class's styling.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"header-mn5\">\r\n        "));
            System.Web.UI.WebControls.ContentPlaceHolder __ctrl3;
            __ctrl3 = this.__BuildControlcphHeader();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));
            System.Web.UI.WebControls.ContentPlaceHolder __ctrl4;
            __ctrl4 = this.__BuildControlcphContent();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%; padding: 0; margin: 0;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"main\" style=\"height: 100%; padding: 0; margin: 0;\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        private void __BuildControlTree(webadmin_masterpage_master @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype literal is the first child, so it is written before the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        /// The base initialization runs first, then the string resource pointer is set, and only
        /// then is the tree built.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
        }
    }
}
