/*
 * Builds the server control tree for the EditPersonalInfo page. FrameworkInitialize calls
 * __BuildControlTree, which nests the html element, then the head (title and script block), then
 * form1. form1 holds the script and stylesheet managers, the toolbar, four labelled text boxes,
 * the AJAX manager, the loading panel, the window manager and a hidden field. Each builder method
 * creates one control, stores it in the matching protected field of WebAdmin_User_EditPersonalInfo
 * when it has an ID, sets its properties and returns it, and the caller adds it to its parent
 * through IParserAccessor in document order. Two static fields cache the file dependency list,
 * which the first constructed instance builds and every FrameworkInitialize reuses.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    /// Derives from the code-behind class, so the builders can assign its protected control fields
    /// and wire RadAjaxManager1_AjaxRequest. Implementing IHttpHandler lets ASP.NET hand requests
    /// to ProcessRequest.
    /// </summary>
    public class webadmin_user_editpersonalinfo_aspx : WebAdmin_User_EditPersonalInfo, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true after the first constructor fills __fileDependencies, so later instances
        /// skip the work. There is no lock, so two first constructions running at once can both
        /// build the list, and the later assignment stands.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the value returned by GetWrappedFileDependencies, kept as a plain object.
        /// FrameworkInitialize passes it to AddWrappedFileDependencies for every request.
        /// </summary>
        private static object @__fileDependencies;
        
        public webadmin_user_editpersonalinfo_aspx() {
            string[] dependencies;
            // Set on every instance, outside the static check, because each page object needs its
            // own path and not only the first one constructed.
            this.AppRelativeVirtualPath = "~/WebAdmin/User/EditPersonalInfo.aspx";
            // Only runs until the static flag is set, so the two-entry dependency list is built
            // once per type rather than once per request.
            if ((ASP.webadmin_user_editpersonalinfo_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/User/EditPersonalInfo.aspx";
                dependencies[1] = "~/WebAdmin/User/EditPersonalInfo.aspx.cs";
                // Wraps the markup file and the code-behind file as dependencies of this page. The
                // flag is set only after this assignment, so a throwing call leaves the flag false
                // and the next constructor tries again.
                ASP.webadmin_user_editpersonalinfo_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.webadmin_user_editpersonalinfo_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the page title. It has no ID and no field, and its text comes from a render
        /// delegate rather than a Text property, so the Translation lookup happens when the title
        /// renders.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render delegate for the title. It writes only the localized string and leaves out any
        /// child controls, because this delegate replaces the default rendering of the title.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblTitleEditPersonalInfo"));
        }
        
        /// <summary>
        /// Builds RadScriptBlock1. Its whole content comes from a render delegate, so the inline
        /// script can embed server values that exist only at render time: two client IDs and one
        /// localized string.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Declares page-level JavaScript variables that pageLoad fills in. The server splices
            // each ClientID between the literal quote characters that end this chunk and begin the
            // next one.
            @__w.Write("\r\n    <script type=\"text/javascript\">\r\n    var RadAjaxManager1;\r\n    var ScriptSc" +
                    "riptMisc_JavaGeneralSettingIfYouContinue;\r\n\r\n\tvar UserPageLblSvrPersonalInfo;\r\n\r" +
                    "\n    function pageLoad(sender, eventArgs)\r\n    {\r\n        RadAjaxManager1 = \"");
            // ClientID is read at render time, when RadAjaxManager1 already sits inside form1, so
            // the id includes any naming-container prefix that the browser DOM will carry.
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\";\r\n        ScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // The hidden field's client id lets client script find the element that holds the
            // localized warning text in its value.
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // pageLoad assigns the two ids, then calls SetResourceText and InitNode in that order,
            // so the ids are set before either function runs.
            @__w.Write("\";\r\n\t\tSetResourceText();\r\n        InitNode();\r\n    }\r\n\r\n\tfunction SetResourceText" +
                    "()\r\n\t{\r\n\t\tUserPageLblSvrPersonalInfo = \'");
            // Writes the localized section label into the client variable
            // UserPageLblSvrPersonalInfo, inside the single quotes that open in the previous chunk
            // and close in the next.
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrPersonalInfo"));
            @__w.Write("\';\r\n\t}\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head element. It adds the title first and the script block second, and that
        /// is the order in which they render.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Passes the tag name explicitly, so the element renders as <head>.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Refers to a script embedded as a resource in the Scripts assembly. Name is the resource
        /// name, so it has to match the embedded resource exactly or the script reference cannot be
        /// resolved.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.User.Scripts.EditPersonalInfo.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second embedded script from the same Scripts assembly, a shared Misc script, named the
        /// same way.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the page-specific script before Misc.js. The collection order is the order in which
        /// the script manager emits the references.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.ScriptReference @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the script manager scm and registers its two embedded scripts through
        /// __BuildControl__control5 before returning it to form1.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the stylesheet manager. It has an ID and a field but no children or further
        /// settings.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top-level Save button. Its Value "Save" is the same string that
        /// RadAjaxManager1_AjaxRequest switches on to save the data.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            // SkinID is set before ApplyStyleSheetSkin so the named skin is the one applied. The
            // properties set afterwards override anything the skin sets for them.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Save";
            // Text and ToolTip read the same resource key, converted with the current culture, so
            // both show the same localized word.
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// First entry of the Info drop-down. It has no SkinID, so ApplyStyleSheetSkin applies the
        /// default skin for the button type.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            // Value is a fixed English identifier that client code can compare, while only Text is
            // localized. Changing a Value means changing every place that compares it.
            @__ctrl.Value = "User Info";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrUserInfo"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second Info entry, built the same way as the first, with its own Value and resource key.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control13() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Business Info";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrBusinessInfo"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Third Info entry, built the same way.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control14() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Home Info";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrHomeInfo"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the Info drop-down with three buttons in the order listed; this is the order they
        /// appear in the menu.
        /// </summary>
        private void @__BuildControl__control11(Telerik.Web.UI.RadToolBarButtonCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadToolBarButton @__ctrl3 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the Info drop-down. SkinID and the skin are applied before the child buttons are
        /// added and before the localized caption is set.
        /// </summary>
        private Telerik.Web.UI.RadToolBarDropDown @__BuildControl__control10() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            this.@__BuildControl__control11(@__ctrl.Buttons);
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrInfo"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// First of the seven Settings entries. Each one has a fixed English Value and localized
        /// Text.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control17() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Blacklist";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrBlackList"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control18() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            // Value strings such as "Whitelist" or "Auto-Reply" keep their exact spelling and
            // punctuation, because any code comparing them needs an exact match.
            @__ctrl.Value = "Whitelist";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrWhiteList"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control19() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Quota Limits";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrQuotaLimits"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control20() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Auto-Reply";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAutoReply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control21() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Forwarding";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrForwarding"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control22() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            // Value "POP3 Downloads" contains a space and a digit. A comparison against it must
            // use this literal text.
            @__ctrl.Value = "POP3 Downloads";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPop3DownLoad"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control23() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Webmail";
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrWebMail"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the Settings drop-down with seven buttons, from Blacklist to Webmail, in menu
        /// order.
        /// </summary>
        private void @__BuildControl__control16(Telerik.Web.UI.RadToolBarButtonCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadToolBarButton @__ctrl3 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadToolBarButton @__ctrl4 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl4);
            Telerik.Web.UI.RadToolBarButton @__ctrl5 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl5);
            Telerik.Web.UI.RadToolBarButton @__ctrl6 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl6);
            Telerik.Web.UI.RadToolBarButton @__ctrl7 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl7);
        }
        
        /// <summary>
        /// Builds the Settings drop-down with the Settings2 skin. Its children are added before its
        /// localized caption is set, the same order the Info drop-down uses.
        /// </summary>
        private Telerik.Web.UI.RadToolBarDropDown @__BuildControl__control15() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "Settings2";
            @__ctrl.ApplyStyleSheetSkin(this);
            this.@__BuildControl__control16(@__ctrl.Buttons);
            @__ctrl.Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSettings"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the top-level toolbar order: Save button, Info drop-down, Settings drop-down.
        /// </summary>
        private void @__BuildControl__control8(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarDropDown @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadToolBarDropDown @__ctrl3 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Configures the toolbar's collapse animation with a duration of 200 and the OutQuint
        /// easing type.
        /// </summary>
        private void @__BuildControl__control24(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds stoolmain. Its items and its collapse animation are filled through the
        /// collections the toolbar exposes, not by replacing them.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "stoolmain";
            // Names a JavaScript function that the browser calls when a toolbar button is clicked.
            // It is looked up by name on the client, so renaming the function means changing this
            // string.
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            // Width goes in as a raw style attribute instead of the Width property, so it renders
            // verbatim as 100%.
            @__ctrl.Attributes["style"] = "width: 100%;";
            this.@__BuildControl__control8(@__ctrl.Items);
            this.@__BuildControl__control24(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the instant-address box. The four text boxes share the same pattern: skin, a
        /// 200-pixel width, a txt_KeyPress handler, and tab indexes 1 to 4 in row order.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtimaddr() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtimaddr = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            @__ctrl.ID = "txtimaddr";
            // A client-side key handler is attached through Attributes, because TextBox has no
            // server property for onkeypress.
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            // TabIndex is a short, hence the cast. Keeping 1 to 4 in row order makes Tab move down
            // the form.
            @__ctrl.TabIndex = ((short)(1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a label span with the formlabel class. Its text comes from a render delegate, so
        /// it is localized at render time and has no ID or field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control25() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control25));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the instant-address label text from the Translation resources.
        /// </summary>
        private void @__Render__control25(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrInstantAddress"));
        }
        
        /// <summary>
        /// Mobile number box, the second field, with tab index 2.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtmobile() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtmobile = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            @__ctrl.ID = "txtmobile";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            @__ctrl.TabIndex = ((short)(2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the mobile field, the same pattern as __BuildControl__control25.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control26() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control26));
            return @__ctrl;
        }
        
        private void @__Render__control26(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrMobileNo"));
        }
        
        /// <summary>
        /// Office phone box, the third field, with tab index 3.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtphone() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtphone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            @__ctrl.ID = "txtphone";
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            @__ctrl.TabIndex = ((short)(3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the office phone field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control27() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control27));
            return @__ctrl;
        }
        
        private void @__Render__control27(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrOfficePhone"));
        }
        
        /// <summary>
        /// Notes box. MultiLine renders a textarea, and a 100-pixel height is set only here.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtnotes() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtnotes = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtnotes";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Attributes["onkeypress"] = "txt_KeyPress(event)";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(200);
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(100);
            // The notes box is last in tab order, at index 4.
            @__ctrl.TabIndex = ((short)(4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the additional note field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control28() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control28));
            return @__ctrl;
        }
        
        private void @__Render__control28(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "UserPageLblSvrAdditionalNote"));
        }
        
        /// <summary>
        /// Builds the single updated-control entry of the AJAX setting. The loading panel is tied
        /// to this entry.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control32() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "";
            // Has to equal the ID given to RadAjaxLoadingPanel1 further down, since the panel is
            // referenced by this string rather than by the object.
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control31(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the AJAX setting whose initiator is RadAjaxManager1 itself, matched by ID string,
        /// so requests the manager starts use the updated-control list below.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control30() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control31(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that one setting to the manager's AjaxSettings collection.
        /// </summary>
        private void @__BuildControl__control29(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds RadAjaxManager1 and subscribes RadAjaxManager1_AjaxRequest. That subscription is
        /// how a client request with the argument Save reaches SavePersonalinfo.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline mode makes the update panels the manager creates render as span elements
            // instead of div elements, so they do not break the table layout.
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control29(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the loading panel, centered, with skin transparency turned on. A whitespace
        /// literal is its only child.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the window localization. Every dialog button caption of the window manager comes
        /// from a Translation key and is converted with the current culture.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control33() {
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
        /// Builds the window manager Singleton and attaches the localization object, so its dialogs
        /// use the translated captions.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1 = this.@__BuildControl__control33();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a hidden input whose value is a localized message. The script block publishes its
        /// ClientID so client code can read the text without another server call.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            // The type is also set through Attributes. HtmlInputHidden already renders as hidden,
            // so this only pins the attribute.
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            // Name matches the ID, so the posted field key has the same name.
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds form1. The order of the AddParsedSubObject calls is the render order, and the
        /// LiteralControls between controls carry the surrounding table markup.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literals between controls keep the rendered HTML line layout the same as
            // the markup file.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The first table holds only the toolbar, in one non-wrapping, top-aligned cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n\t\t<tr>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n" +
                        "\t\t\t\t"));
            Telerik.Web.UI.RadToolBar @__ctrl3 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The form-area0 table has four rows, each with a label cell and a text box cell, in
            // tab order.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n\t</table>\r\n    <table class=\"form-area0" +
                        "\">\r\n        <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControl__control25();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    "));
            System.Web.UI.WebControls.TextBox @__ctrl5 = this.@__BuildControltxtimaddr();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\"" +
                        " valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6 = this.@__BuildControl__control26();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl7 = this.@__BuildControltxtmobile();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\"" +
                        " valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8 = this.@__BuildControl__control27();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl9 = this.@__BuildControltxtphone();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\"" +
                        " valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10 = this.@__BuildControl__control28();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t"));
            System.Web.UI.WebControls.TextBox @__ctrl11 = this.@__BuildControltxtnotes();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t    </tr>\r\n    </table>\r\n    "));
            // The non-visual controls come after the form table: the AJAX manager, the loading
            // panel, the window manager and the hidden field.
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
        /// Builds the root html element with its XHTML namespace, then adds the head, the literal
        /// body start tag, form1 and the closing body tag as children.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            // The dir attribute comes from the TextDirection resource, so the language in use
            // decides whether the page lays out left to right or right to left. It is set after
            // the children are built.
            @__ctrl.Attributes["dir"] = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's top-level children. InitializeCulture runs before any builder, so
        /// every GetGlobalResourceObject call made while building resolves in the request's
        /// culture.
        /// </summary>
        private void @__BuildControlTree(ASP.webadmin_user_editpersonalinfo_aspx @__ctrl) {
            // Asks ASP.NET to restore the scroll position after a postback.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Emits the XHTML 1.0 Transitional doctype as literal text ahead of the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://w" +
                        "ww.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Page setup: the base initialization runs first, then the whole control tree is built,
        /// then the cached file dependencies are attached, and finally request validation is turned
        /// on.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.webadmin_user_editpersonalinfo_aspx.@__fileDependencies);
            // Enables validation of the request collections. Posted form values are checked when
            // they are read, so text box input that looks like markup raises an
            // HttpRequestValidationException at that point.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return -84002000;
        }
        
        /// <summary>
        /// Hands the request straight to Page.ProcessRequest, which runs the page life cycle.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
