/*
 * Renders a full-height HTML layout. One form holds a script manager, a stylesheet manager, a
 * header placeholder inside a header-mn5 div and a content placeholder, and an inline script after
 * the body calls InitHandler(). WebMail_MasterPageSetting only declares the control fields and an
 * empty Page_Load. ASP.webmail_masterpagesetting_master builds the tree in FrameworkInitialize and
 * assigns those fields, looking each placeholder's template up in ContentTemplates as that
 * placeholder is created. The script manager registers the MailService.asmx service and four
 * embedded scripts from the Scripts assembly for client use.
 */
using System;


/// <summary>
/// Base class for the master page; the derived builder assigns each field as the matching control
/// is created.
/// </summary>
public class WebMail_MasterPageSetting : System.Web.UI.MasterPage {

    protected global::Telerik.Web.UI.RadScriptManager scm;

    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder cphHeader;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder cphContent;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e) {
    }
}

namespace ASP {
    using System;


    /// <summary>
    /// Builds the master's tree and holds the templates that content pages supply for the two
    /// placeholders.
    /// </summary>
    public class webmail_masterpagesetting_master : global::WebMail_MasterPageSetting {

        private global::System.Web.UI.ITemplate @__Template_cphHeader;

        private global::System.Web.UI.ITemplate @__Template_cphContent;

        /// <summary>
        /// This flag and the string resource are static and shared by all instances; the first
        /// constructor call fills the resource.
        /// </summary>
        private static bool @__initialized = false;


        private static object @__stringResource;


        public webmail_masterpagesetting_master() {
            this.AppRelativeVirtualPath = "~/WebMail/MasterPageSetting.master";
            if ((global::ASP.webmail_masterpagesetting_master.@__initialized == false)) {
                global::ASP.webmail_masterpagesetting_master.@__stringResource = this.ReadStringResource();
                global::ASP.webmail_masterpagesetting_master.@__initialized = true;
            }
            // Lists the two placeholders that content pages may fill. The names are lower case
            // here, while the control IDs and template keys use cphHeader and cphContent.
            this.ContentPlaceHolders.Add("cphheader");
            this.ContentPlaceHolders.Add("cphcontent");
        }
        
        /// <summary>
        /// Backs the header placeholder's template. TemplateInstance.Single means the template is
        /// instantiated once, so controls inside it can be addressed directly.
        /// </summary>
        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::System.Web.UI.MasterPage))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_cphHeader {
            get {
                return this.@__Template_cphHeader;
            }
            set {
                this.@__Template_cphHeader = value;
            }
        }
        
        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::System.Web.UI.MasterPage))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_cphContent {
            get {
                return this.@__Template_cphContent;
            }
            set {
                this.@__Template_cphContent = value;
            }
        }
        
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Fixed title text, not read from the Translation resources the upload page uses for
            // its title.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("TorlaNor! 5"));
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        private global::System.Web.UI.ServiceReference @__BuildControl__control6() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            // Registers MailService.asmx with the script manager so client script can call the
            // service.
            @__ctrl.Path = "MailService.asmx";
            return @__ctrl;
        }
        
        private void @__BuildControl__control5(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        private global::System.Web.UI.ScriptReference @__BuildControl__control8() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebMail.Scripts.Setting.js";
            return @__ctrl;
        }
        
        private global::System.Web.UI.ScriptReference @__BuildControl__control9() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.ErrorHandler.js";
            return @__ctrl;
        }
        
        private global::System.Web.UI.ScriptReference @__BuildControl__control10() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        private global::System.Web.UI.ScriptReference @__BuildControl__control11() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Shortcut.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the scripts in this order: Setting, ErrorHandler, Utility, Shortcut; the collection
        /// keeps that order.
        /// </summary>
        private void @__BuildControl__control7(global::System.Web.UI.ScriptReferenceCollection @__ctrl) {
            global::System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.ScriptReference @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.ScriptReference @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl4);
        }
        
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // Partial postbacks may run for up to 300 seconds before they time out on the client.
            @__ctrl.AsyncPostBackTimeout = 300;
            this.@__BuildControl__control5(@__ctrl.Services);
            this.@__BuildControl__control7(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlcphHeader() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.cphHeader = @__ctrl;
            @__ctrl.ID = "cphHeader";
            // ContentTemplates is null when no content templates were supplied; the lookup is then
            // skipped and the template stays unset.
            if ((this.ContentTemplates != null)) {
                object __key = "cphHeader";
                this.@__Template_cphHeader = ((global::System.Web.UI.ITemplate)(this.ContentTemplates[__key]));
            }
            // With no template for cphHeader, the placeholder stays empty and the header div
            // renders with nothing in it.
            if ((this.@__Template_cphHeader != null)) {
                this.@__Template_cphHeader.InstantiateIn(@__ctrl);
            }
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlcphContent() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.cphContent = @__ctrl;
            @__ctrl.ID = "cphContent";
            if ((this.ContentTemplates != null)) {
                object __key = "cphContent";
                this.@__Template_cphContent = ((global::System.Web.UI.ITemplate)(this.ContentTemplates[__key]));
            }
            if ((this.@__Template_cphContent != null)) {
                this.@__Template_cphContent.InstantiateIn(@__ctrl);
            }
            else {
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t"));
            }
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%; padding: 0; margin: 0;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div class=\"header-mn5\">\r\n        "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl3;
            @__ctrl3 = this.@__BuildControlcphHeader();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl4;
            @__ctrl4 = this.@__BuildControlcphContent();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%; padding: 0; margin: 0;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body class=\"main\" style=\"height: 100%; padding: 0; margin: 0;\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The InitHandler() call sits after the body, so it runs once the form markup has been
            // parsed; a function of that name must be defined by the time the browser reaches this
            // tag.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n<script type=\"text/javascript\">\r\nInitHandler();\r\n</script>\r\n"));
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", global::System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(global::ASP.webmail_masterpagesetting_master @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Sets the string resource pointer and then builds the tree. Unlike the upload page, it
        /// registers no file dependencies and does not call ValidateInput.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webmail_masterpagesetting_master.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}
