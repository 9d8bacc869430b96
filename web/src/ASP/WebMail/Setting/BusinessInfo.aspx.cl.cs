/*
 * Builds and serves a localized form of thirteen labelled text boxes under a one-button Save
 * toolbar, with an AJAX manager that refreshes that toolbar. The constructor loads the string
 * resource and file dependencies once, into static fields. FrameworkInitialize then points the
 * page at the resource, builds the control tree from __BuildControl__control2 down, registers the
 * dependencies and turns on request validation. Each builder creates one control, stores it in the
 * base-class field of the same name, configures it and returns it to its parent. The parent
 * inserts it between literal HTML fragments. Visible text comes from the "Translation" global
 * resources, read either while the tree is built or when it renders.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// webmail_setting_businessinfo_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class webmail_setting_businessinfo_aspx : global::WebMail_Setting_BusinessInfo, System.Web.IHttpHandler {

        /// <summary>
        /// Becomes true once the first instance has filled __stringResource and __fileDependencies.
        /// Later constructors see true and skip the loading, so every instance shares those two
        /// values for the life of the application domain.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Holds the string resource that ReadStringResource returns in the constructor.
        /// FrameworkInitialize hands it to SetStringResourcePointer, and WriteUTF8ResourceString in
        /// __RenderRadScriptBlock1 copies script text out of it. It must therefore be set before
        /// any page renders.
        /// </summary>
        private static object __stringResource;

        /// <summary>
        /// Holds the wrapped dependencies for the markup file and its code file. They are built
        /// once in the constructor and added to each instance when FrameworkInitialize runs.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Constructor.
        /// </summary>
        public webmail_setting_businessinfo_aspx() {
            // Set on every instance, outside the one-time block, because the path belongs to each
            // page object rather than to the shared static data.
            this.AppRelativeVirtualPath = "~/WebMail/Setting/BusinessInfo.aspx";
            // Only the first construction in the application domain takes this branch. Static
            // fields persist for the life of the domain, so later pages reuse what this block
            // stored instead of reading it again.
            if ((global::ASP.webmail_setting_businessinfo_aspx.__initialized == false)) {
                // The resource has to exist before FrameworkInitialize passes it on. The
                // constructor runs before that method, so the static is filled in time for the
                // first request.
                global::ASP.webmail_setting_businessinfo_aspx.__stringResource = this.ReadStringResource();
                // The array length of 2 matches the two entries assigned below. Adding another
                // watched path means growing the array as well, or the third assignment throws
                // IndexOutOfRangeException.
                string[] dependencies = new string[2];
                dependencies[0] = "~/WebMail/Setting/BusinessInfo.aspx";
                dependencies[1] = "~/WebMail/Setting/BusinessInfo.aspx.cs";
                // The plain path list is turned into the wrapped form that
                // AddWrappedFileDependencies expects in FrameworkInitialize.
                global::ASP.webmail_setting_businessinfo_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is raised last, after both statics hold their values, so the skip
                // branch is taken only once that data has been stored.
                global::ASP.webmail_setting_businessinfo_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Build a control tree for this page.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControlTree(webmail_setting_businessinfo_aspx __ctrl) {
            // Asks ASP.NET to restore the browser's scroll position after each postback of this
            // page.
            this.MaintainScrollPositionOnPostBack = true;
            // Culture is set up before any builder below runs, because several builders read
            // localized strings at build time: the toolbar button text and tooltip, the window
            // captions, the hidden field value and the html dir attribute. Calling this later
            // would fix those strings in whatever culture was current before.
            this.InitializeCulture();
            // The page itself is the parent here. AddParsedSubObject appends each child to its
            // Controls in call order, so the order of the calls is the order of the output.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The DOCTYPE goes in as plain literal text ahead of the html element, so it renders
            // first. It is not a server control and carries no state.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            // The whole html element, head and body included, hangs off this single call.
            // __BuildControl__control2 holds the nesting.
            __parser.AddParsedSubObject(@__ctrl.__BuildControl__control2());
        }

        /// <summary>
        /// Wire up method for title.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            // The title has no child controls. A render delegate writes its text, so the title
            // follows the culture current at render time rather than at build time.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes the localized page title. If the lookup returns null, writing a null object
            // outputs nothing and the title is left empty.
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrBusinessInfo"));
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            // The field is assigned first, so base-class code can reach the block by name. The
            // render method below is attached to this same instance.
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            // The script body is not a child control. The delegate writes it out when the block
            // renders.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return @__ctrl;
        }

        #line 1 "WebMail\Setting\BusinessInfo.aspx"
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Opens a script element that declares a webrequest variable and a variable named
            // after the hidden field. It then begins pageLoad, which assigns that variable a
            // quoted string whose content is written next.
            __w.Write("\r\n    <script type=\"text/javascript\">\r\n\tvar webrequest = null;\r\n    var ScriptScript" +
                    "Misc_JavaGeneralSettingIfYouContinue;\r\n\r\n\tfunction pageLoad(sender, eventArgs" +
                    ")\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // The hidden field's client ID goes into the script text. That field is only assigned
            // later, in __BuildControlform1, after the head has been built. This works because
            // rendering starts only once the whole tree exists, not while it is being built.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // Copies a stored block of script text straight to the output. The block is given as
            // an offset and a length into the resource set by SetStringResourcePointer, and the
            // true flag marks it as ASCII-only. Editing that text means changing the resource and
            // these two numbers together.
            base.WriteUTF8ResourceString(@__w, 4670, 352, true);
            // Inserts the client ID of the AJAX manager so the script can reach it in the browser.
            // Like the hidden field, this field is set later during the form build and read here
            // at render time.
            __w.Write(this.RadAjaxManager1.ClientID);
            // Writes the rest of the script from the next stored block. It starts where the
            // previous block ended (4670 + 352 = 5022) and has a length of 757.
            base.WriteUTF8ResourceString(@__w, 5022, 757, true);
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for head.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Creates the head element under the tag name head. Its children, the title and the
            // script block, are added in that order, so the title renders before the script.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead(@"head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            // The title control is built first so it becomes the head's first child.
            @__ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.Control @__ctrl2;
            // The script block is held as a plain Control here, because adding it to the head
            // needs nothing beyond Control.
            @__ctrl2 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            #line 11 "WebMail\Setting\BusinessInfo.aspx"
            // Describes one script to register: an embedded resource located by assembly and
            // resource name rather than by a file path.
            System.Web.UI.ScriptReference item;
            item = new System.Web.UI.ScriptReference();
            #line default
            #line hidden
            #line 11 "WebMail\Setting\BusinessInfo.aspx"
            // Names the assembly that carries the embedded script.
            item.Assembly = "Scripts";
            #line default
            #line hidden
            #line 11 "WebMail\Setting\BusinessInfo.aspx"
            // Must match the embedded resource's name in that assembly exactly, or the script
            // manager cannot resolve the reference.
            item.Name = "Scripts.Scripts.Misc.js";
            #line default
            #line hidden
            #line 11 "WebMail\Setting\BusinessInfo.aspx"
            return item;
            #line default
            #line hidden
        }

        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.__BuildControl__control6();
            // Adds the single script reference to the Scripts collection that __BuildControlscm
            // passes in.
            __ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Wire up method for scm.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            // The field is set before configuration so the base class sees the same manager that
            // goes onto the form.
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // The Scripts collection is filled while the manager is built, before it is placed on
            // the form. The reference is therefore present by the time the manager registers
            // scripts for the page.
            this.__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }

        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            // Only an ID is set. The form adds this manager right after the script manager.
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            // SkinID is set before ApplyStyleSheetSkin because the skin that gets applied is
            // chosen by SkinID. If it were set afterwards, the button would keep the default skin.
            @__ctrl.SkinID = @"Save";
            @__ctrl.ApplyStyleSheetSkin(this);
            // Save is the value that handlers can test to tell which button was clicked. It is the
            // only button on this toolbar.
            @__ctrl.Value = "Save";
            // Text and ToolTip read the same resource key at build time, in the culture chosen by
            // InitializeCulture. A null lookup becomes an empty string through Convert.ToString.
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject(@"Translation", @"GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject(@"Translation", @"GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.__BuildControl__control8();
            // The toolbar receives exactly one item, the Save button.
            __ctrl.Add(@__ctrl1);
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control9(Telerik.Web.UI.AnimationSettings __ctrl) {
            // Sets how the toolbar's collapse is animated: a duration of 200 with the OutQuint
            // easing.
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for stoolmain.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            // The field is set first so that the base class and the AJAX setting in
            // __BuildControl__control27, which names stoolmain by ID, both refer to this one
            // instance.
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "stoolmain";
            // Names a browser-side function that runs when a toolbar button is clicked. That
            // function has to exist in the page's script, so renaming either side breaks the
            // click.
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            // The full-width rule is written as a raw style attribute on the toolbar's tag.
            @__ctrl.Attributes["style"] = "width: 100%;";
            // Items and CollapseAnimation are objects the toolbar already owns. The helpers fill
            // and configure them in place rather than replacing them.
            this.__BuildControl__control7(@__ctrl.Items);
            this.__BuildControl__control9(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            // A span with the bold label class. It heads the field table in a row of its own and
            // is the only label with no text box beside it.
            @__ctrl.Attributes.Add(@"class", @"formlabel-bold");
            // Its text is written by a render delegate rather than stored as a child control.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control10));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control10(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes the heading text at render time, in the culture current then.
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrOfficeAddress"));
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            // Each of the thirteen field labels (__BuildControl__control11 through
            // __BuildControl__control23) follows this shape: a span with class formlabel whose
            // text comes from its own render delegate.
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control11));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control11(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The label text is looked up when the span renders. A null lookup writes nothing and
            // leaves the label blank.
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrJobTitle"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtjobtitle.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtjobtitle() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            // Assigned to the base-class field so the page's code can read and set the entered
            // value. The same holds for every text box below.
            this.txtjobtitle = @__ctrl;
            // Every text box here applies the page's style sheet skin before its ID is set. None
            // sets a SkinID, so each takes the default TextBox skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtjobtitle";
            // Every text box in this form gets the same handler, txt_KeyPress(event), which is a
            // browser-side function the page's script must define.
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Tab order runs down the left column first and then the right: job title 1,
            // department 2, office 3, company 4, phone 5, fax 6, pager 7, web site 8, then street
            // 9, city 10, state 11, postal code 12, country 13. Inserting a field means
            // renumbering the ones after it.
            @__ctrl.TabIndex = ((short)(1));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control12));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control12(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Label for the street box. Like the other labels, it is written only at render time.
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeStreet"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtstreet.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtstreet() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtstreet = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtstreet";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Street opens the right column at 9, one after the last left-column box (web site,
            // 8).
            @__ctrl.TabIndex = ((short)(9));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control13));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control13(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrDepart"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtdept.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtdept() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtdept = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtdept";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Department is second in tab order, directly after job title, even though it sits one
            // row lower.
            @__ctrl.TabIndex = ((short)(2));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control14));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control14(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeCity"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtcity.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtcity() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtcity = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtcity";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // City follows street in the right column: 10.
            @__ctrl.TabIndex = ((short)(10));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control15));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control15(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrOffice"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtoff.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtoff() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtoff = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtoff";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Office is third in the left column.
            @__ctrl.TabIndex = ((short)(3));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control16));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control16(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeState"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtstate.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtstate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtstate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtstate";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // State continues the right column at 11.
            @__ctrl.TabIndex = ((short)(11));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control17));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control17(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrCompany"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtcompany.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtcompany() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtcompany = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtcompany";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Company is fourth in the left column.
            @__ctrl.TabIndex = ((short)(4));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control18));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control18(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrHomePostalCode"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtpcode.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtpcode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtpcode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtpcode";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Postal code is 12 in the right column.
            @__ctrl.TabIndex = ((short)(12));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control19));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control19(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrOfficePhone"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtphone.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtphone() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtphone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtphone";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Phone is fifth in the left column.
            @__ctrl.TabIndex = ((short)(5));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control20));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control20(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrCountry"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtcountry.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtcountry() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtcountry = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtcountry";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Country is 13, the highest tab index and the last box in the right column.
            @__ctrl.TabIndex = ((short)(13));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control21));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control21(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrOfficeFax"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtfax.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtfax() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtfax = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtfax";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Fax is sixth in the left column. From this row down, only the left pair of cells is
            // filled.
            @__ctrl.TabIndex = ((short)(6));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control22));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control22(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrPageNo"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtpager.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtpager() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtpager = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtpager";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Pager is seventh in the left column.
            @__ctrl.TabIndex = ((short)(7));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"span");
            @__ctrl.Attributes.Add(@"class", @"formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control23));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control23(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeWeb"));
        }

        #line default
        #line hidden
        /// <summary>
        /// Wire up method for txtwebsite.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.WebControls.TextBox __BuildControltxtwebsite() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtwebsite = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtwebsite";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // Web site is 8, the last left-column box. Pressing Tab from here moves to street at
            // 9, back at the top of the right column.
            @__ctrl.TabIndex = ((short)(8));
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control27() {
            #line 162 "WebMail\Setting\BusinessInfo.aspx"
            Telerik.Web.UI.AjaxUpdatedControl item;
            // One updated control for the AJAX setting. When a request raised through the manager
            // completes, the element with ID stoolmain is refreshed, and RadAjaxLoadingPanel1 is
            // shown over it in the meantime.
            item = new Telerik.Web.UI.AjaxUpdatedControl();
            #line default
            #line hidden
            #line 162 "WebMail\Setting\BusinessInfo.aspx"
            // Both IDs are plain strings resolved against the page at run time. They must match
            // the IDs set in __BuildControlstoolmain and __BuildControlRadAjaxLoadingPanel1, and
            // nothing checks a mismatch while the tree is built.
            item.ControlID = "stoolmain";
            #line default
            #line hidden
            #line 162 "WebMail\Setting\BusinessInfo.aspx"
            item.LoadingPanelID = "RadAjaxLoadingPanel1";
            #line default
            #line hidden
            #line 162 "WebMail\Setting\BusinessInfo.aspx"
            return item;
            #line default
            #line hidden
        }

        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control26(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control27();
            // The setting updates exactly one control, the toolbar.
            __ctrl.Add(@__ctrl1);
        }

        #line 159 "WebMail\Setting\BusinessInfo.aspx"
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control25() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            // The initiator of this setting is the manager itself, so the toolbar refresh applies
            // to requests the manager raises.
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            // Fills the UpdatedControls collection that the setting already owns.
            this.__BuildControl__control26(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control24(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.__BuildControl__control25();
            // The manager carries one AJAX setting.
            __ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Wire up method for RadAjaxManager1.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            // The field is set so that __RenderRadScriptBlock1 can write this manager's client ID
            // into the head script at render time.
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Updated panels render inline, as spans rather than block elements, so wrapping the
            // toolbar does not add a block-level box.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control24(@__ctrl.AjaxSettings);
            // The AjaxRequest event is wired to the base-class handler
            // RadAjaxManager1_AjaxRequest. Requests sent to the manager from the browser are
            // handled there.
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }

        #line 1 ""
        #line hidden
        /// <summary>
        /// Wire up method for RadAjaxLoadingPanel1.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            // The loading panel uses skin transparency and places its background at the top of the
            // area it covers.
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Its only content is whitespace, so what it shows comes from its skin.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control28() {
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            Telerik.Web.UI.RadWindowLocalization item;
            // Caption strings for the window manager's buttons and prompts, all read at build time
            // from Translation resources in the current culture. Any key that yields null becomes
            // an empty caption through Convert.ToString.
            item = new Telerik.Web.UI.RadWindowLocalization();
            #line default
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.OK = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.Cancel = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.Close = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.Maximize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.Minimize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.No = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.Yes = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.PinOff = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.PinOn = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            // The Reload caption reads the key GeneralLblSvrReLoad, capitalized as written here.
            // Keys must match the resource names exactly.
            item.Reload = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 1 ""
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            item.Restore = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
            #line 166 "WebMail\Setting\BusinessInfo.aspx"
            return item;
            #line default
            #line hidden
        }

        /// <summary>
        /// Wire up method for Singleton.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            // The manager is stored in the base-class field named Singleton. One is created for
            // each page and is added near the end of the form.
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.__BuildControl__control28();
            // The localization object is built completely and then assigned whole, so every
            // caption is in place before the manager renders.
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }

        #line 169 "WebMail\Setting\BusinessInfo.aspx"
        #line hidden
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            // The field is set so __RenderRadScriptBlock1 can read this input's client ID. Without
            // this assignment, that write would find no control when the page renders.
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            // Besides setting the field, the builder writes the type attribute hidden onto the
            // input's markup.
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            // The value is fixed at build time in the culture set by InitializeCulture, and a null
            // lookup gives an empty value. The head script receives this input's client ID, so the
            // message text reaches the browser inside the input rather than inside the script.
            @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Wire up method for form1.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            // The form is the parent of every control inside body, and the order of the
            // AddParsedSubObject calls below is the order in the HTML.
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1;
            // The script manager is the first control in the form, ahead of the other Telerik
            // controls.
            @__ctrl1 = this.__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Opens a one-row, full-width table whose single cell holds the toolbar.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t\t\t\t"));
            Telerik.Web.UI.RadToolBar @__ctrl3;
            @__ctrl3 = this.__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the toolbar table and opens the form-area0 table. Its first row holds an
            // empty cell and the bold heading, each spanning two columns.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n    </table>\r\n    <table class=\"form-area0\">\r\n\t\t<" +
                        "tr>\r\n\t\t\t<td colspan=\"2\" nowrap=\"nowrap\" valign=\"middle\" style=\"text-align: cent" +
                        "er\"></td>\r\n\t\t\t<td colspan=\"2\" nowrap=\"nowrap\" valign=\"middle\" style=\"text-align: " +
                        "center\">\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Each following row has four cells: label, text box, label, text box. The rows pair
            // job title with street, department with city, office with state, company with postal
            // code, and phone with country. The fax, pager and web site rows hold only the left
            // pair.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n        <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t\t        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.__BuildControltxtjobtitle();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7;
            @__ctrl7 = this.__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.__BuildControltxtstreet();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9;
            @__ctrl9 = this.__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl10;
            @__ctrl10 = this.__BuildControltxtdept();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11;
            @__ctrl11 = this.__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl12;
            @__ctrl12 = this.__BuildControltxtcity();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl13;
            @__ctrl13 = this.__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl14;
            @__ctrl14 = this.__BuildControltxtoff();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl15;
            @__ctrl15 = this.__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl16;
            @__ctrl16 = this.__BuildControltxtstate();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl17;
            @__ctrl17 = this.__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl18;
            @__ctrl18 = this.__BuildControltxtcompany();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl19;
            @__ctrl19 = this.__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl20;
            @__ctrl20 = this.__BuildControltxtpcode();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl21;
            @__ctrl21 = this.__BuildControl__control19();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl22;
            @__ctrl22 = this.__BuildControltxtphone();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl23;
            @__ctrl23 = this.__BuildControl__control20();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl24;
            @__ctrl24 = this.__BuildControltxtcountry();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl25;
            @__ctrl25 = this.__BuildControl__control21();
            @__parser.AddParsedSubObject(@__ctrl25);
            // The fax row begins the left-only rows, because the right column ended with country.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl26;
            @__ctrl26 = this.__BuildControltxtfax();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl27;
            @__ctrl27 = this.__BuildControl__control22();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl28;
            @__ctrl28 = this.__BuildControltxtpager();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"to" +
                        "p\">\r\n\t            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl29;
            @__ctrl29 = this.__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            "));
            System.Web.UI.WebControls.TextBox @__ctrl30;
            @__ctrl30 = this.__BuildControltxtwebsite();
            @__parser.AddParsedSubObject(@__ctrl30);
            // Closes the field table. The controls after it add no layout of their own and sit at
            // the end of the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n    </table>\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl31;
            // Built after the toolbar, although its AJAX setting names the toolbar. The link is by
            // ID string, so the build order between them does not matter.
            @__ctrl31 = this.__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl31);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl32;
            @__ctrl32 = this.__BuildControlRadAjaxLoadingPanel1();
            // The loading panel comes after the manager. It is linked to the toolbar through the
            // setting by its ID, not by where it sits in the form.
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl33;
            @__ctrl33 = this.__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl34;
            // The hidden input is the last control in the form. The head script reaches it by
            // client ID, not by position.
            @__ctrl34 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Wire up method for html.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"html");
            // Sets the XHTML namespace on the root element, matching the DOCTYPE written in
            // __BuildControlTree.
            @__ctrl.Attributes[@"xmlns"] = @"http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            // The head is built before the form. The script block's render code reads fields that
            // only the form build assigns, which works because rendering comes later.
            @__ctrl1 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The body tag is literal text with class admin, not a server control. Only the form
            // inside it is a server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            // dir comes from the TextDirection resource, so a right-to-left culture can flip the
            // page. It is set after the children are added, which has no effect on output because
            // attributes render with the opening tag.
            @__ctrl.Attributes[@"dir"] = System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        #line default
        #line hidden
        /// <summary>
        /// Initialize string resource pointer.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        protected override void FrameworkInitialize() {
            // Base setup runs first. Then the resource pointer is set, the tree is built, the
            // dependencies are added and validation is enabled, and each of these steps relies on
            // the statics the constructor filled.
            base.FrameworkInitialize();
            // Hands the shared resource to the page so that WriteUTF8ResourceString can copy
            // script text from it during render.
            base.SetStringResourcePointer(global::ASP.webmail_setting_businessinfo_aspx.__stringResource, 0);
            // Builds the entire control tree for this request. Each request gets a new page
            // instance and a new tree.
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(global::ASP.webmail_setting_businessinfo_aspx.__fileDependencies);
            // Marks Form, QueryString and Cookies for request validation. Input in them that looks
            // like markup or script then throws HttpRequestValidationException when it is first
            // read.
            this.Request.ValidateInput();
        }

        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        public override int GetTypeHashCode() {
            // Returns a fixed number identifying this page type, which the framework uses to tie
            // view state to the page. It must stay the same from one request to the next.
            return -1507497464;
        }

        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Request handling passes straight to the base page. This override only makes it the
            // IHttpHandler entry point on this class.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
