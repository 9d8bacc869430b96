/*
 * Builds the server-side control tree for the home-information settings page. The page has a
 * toolbar with one Save button and eight labelled text boxes for phone, street, fax, city,
 * website, state, postal code and country. It also has the Telerik script, stylesheet, AJAX,
 * loading-panel and window managers. FrameworkInitialize drives construction: it points the page
 * at the string resource the first constructor loaded, then __BuildControlTree nests html, head
 * and form, and each builder returns a configured control that its parent appends in markup order.
 * Labels and the title take their text from the Translation resources at render time, while
 * button, window and hidden-field text is read while the tree is built.
 */
namespace ASP {
    using System;
    using System.ComponentModel.Design;
    using System.Configuration;
    using System.Reflection;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DataAccess;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page handler for ~/WebMail/Setting/HomeInfo.aspx. It derives from WebMail_Setting_HomeInfo,
    /// whose fields (txtphone, stoolmain, RadAjaxManager1 and the rest) the builders below assign,
    /// and whose RadAjaxManager1_AjaxRequest method is wired as the AJAX manager's server handler.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webmail_setting_homeinfo_aspx : global::WebMail_Setting_HomeInfo, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has loaded the shared resource and dependency list.
        /// Because it is static, the constructor's setup block runs once per application domain
        /// rather than once per request.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's string resource. FrameworkInitialize registers it with
        /// SetStringResourcePointer, and the head script's render method then writes byte ranges of
        /// it through WriteUTF8ResourceString.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped form of the two file paths listed in the constructor, shared by all instances
        /// and attached to each one in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Each request creates a new instance, so AppRelativeVirtualPath is set every time, but
        /// the static fields are filled only on the first construction and reused afterwards.
        /// </summary>
        public webmail_setting_homeinfo_aspx() {
            this.AppRelativeVirtualPath = "~/WebMail/Setting/HomeInfo.aspx";
            if ((global::ASP.webmail_setting_homeinfo_aspx.__initialized == false)) {
                // This must be filled before any instance reaches FrameworkInitialize, which
                // passes it to SetStringResourcePointer.
                global::ASP.webmail_setting_homeinfo_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/WebMail/Setting/HomeInfo.aspx";
                dependencies[1] = "~/WebMail/Setting/HomeInfo.aspx.cs";
                // GetWrappedFileDependencies turns the two virtual paths into the form
                // AddWrappedFileDependencies accepts; it is computed once here, not per request.
                global::ASP.webmail_setting_homeinfo_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both static fields hold values, so any later instance that skips
                // the block finds them filled.
                global::ASP.webmail_setting_homeinfo_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Builds the page title. Its text comes from the UserPageLblSvrHomeInfo resource when the
        /// title renders, not when it is built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            // SetRenderMethodDelegate replaces the title's normal child rendering with
            // __Render__control4, so the title has no child controls and its text is fetched again
            // on every render.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return __ctrl;
        }
        
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeInfo"));
        }

        /// <summary>
        /// Creates the head's script block and stores it in RadScriptBlock1. Its content comes from
        /// __RenderRadScriptBlock1 at render time, when every control in the form already exists,
        /// which is what lets it read their ClientIDs.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock __ctrl;
            this.RadScriptBlock1 = __ctrl = new Telerik.Web.UI.RadScriptBlock();
            __ctrl.ID = "RadScriptBlock1";
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the inline client script in pieces. First comes a literal part that declares
        /// webrequest and a variable named after the hidden field and opens pageLoad. Then the
        /// hidden field's ClientID goes inside the quoted string, followed by 349 bytes of the
        /// string resource from offset 0, RadAjaxManager1's ClientID, and 757 bytes starting at
        /// offset 349. The offsets must stay consistent with the resource data, or the script is
        /// spliced at the wrong place.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    <script type=\"text/javascript\">\r\n\tvar webrequest = null;\r\n    var " +
                    "ScriptScriptMisc_JavaGeneralSettingIfYouContinue;\r\n\r\n\tfunction pageLoad(sender," +
                    " eventArgs)\r\n\t{\r\n\t    ScriptScriptMisc_JavaGeneralSettingIfYouContinue = " +
                    "\"");
            // ClientID is written rather than ID because the rendered id can carry
            // naming-container prefixes, and the script needs the exact id the browser sees.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            this.WriteUTF8ResourceString(__w, 0, 349, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 349, 757, true);
        }

        /// <summary>
        /// The order of the AddParsedSubObject calls sets the order in the rendered head: the title
        /// first, then the script block.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            Telerik.Web.UI.RadScriptBlock __ctrl2;
            __ctrl2 = this.__BuildControlRadScriptBlock1();
            __parser.AddParsedSubObject(__ctrl2);
            return __ctrl;
        }
        
        /// <summary>
        /// Describes a script loaded as an embedded resource named Scripts.Scripts.Misc.js from the
        /// assembly named Scripts, not from a file path. Both names must match the resource exactly
        /// or the script cannot be served.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference __ctrl = new System.Web.UI.ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Misc.js";
            return __ctrl;
        }

        /// <summary>
        /// Adds that single reference to the Scripts collection it is given, which belongs to the
        /// script manager.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Creates the script manager stored in scm and registers the Misc script with it, so that
        /// file is emitted along with the manager's own scripts.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager __ctrl;
            this.scm = __ctrl = new Telerik.Web.UI.RadScriptManager();
            __ctrl.ID = "scm";
            this.__BuildControl__control5(__ctrl.Scripts);
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the stylesheet manager. Only its ID is set, so it runs with its default
        /// settings.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager __ctrl;
            this.RadStyleSheetManager1 = __ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            __ctrl.ID = "RadStyleSheetManager1";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar's only button. SkinID is set before ApplyStyleSheetSkin so that the
        /// Save skin is the one applied, and the properties set afterwards override anything the
        /// skin supplies. Value is the fixed string Save in every language, while Text and ToolTip
        /// both come from the GeneralLblSvrSave resource in the current culture.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Save";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Save";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Collapse animation for the toolbar: 200 milliseconds with OutQuint easing.
        /// </summary>
        private void __BuildControl__control9(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Creates the toolbar stored in stoolmain. The skin is applied before ID and the other
        /// settings, so those settings win. Clicks are handled in the browser by the function named
        /// in OnClientButtonClicked, which must exist in the page's client script under exactly
        /// that name.
        /// </summary>
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar __ctrl;
            this.stoolmain = __ctrl = new Telerik.Web.UI.RadToolBar();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "stoolmain";
            __ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 100%;");
            // Items and animation are filled after the toolbar's own properties; both collections
            // belong to the toolbar and are changed in place.
            this.__BuildControl__control7(__ctrl.Items);
            this.__BuildControl__control9(__ctrl.CollapseAnimation);
            return __ctrl;
        }

        /// <summary>
        /// Bold heading span above the address fields. Like the label spans below, its text is
        /// written at render time from the Translation resources, so it follows the culture in
        /// force when the page renders.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel-bold");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control10));
            return __ctrl;
        }
        
        private void __Render__control10(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeAddress"));
        }
        
        /// <summary>
        /// Label for the phone box. Each label span from here on pairs with a text box placed in
        /// the next table cell.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control11));
            return __ctrl;
        }
        
        private void __Render__control11(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomePhone"));
        }

        /// <summary>
        /// Phone box, tab stop 1. TabIndex runs 1 phone, 2 fax, 3 website down the left column,
        /// then 4 street, 5 city, 6 state, 7 postal code, 8 country down the right. So Tab walks
        /// the columns, not the row order in which the table lays the boxes out.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtphone() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtphone = __ctrl = new System.Web.UI.WebControls.TextBox();
            // The skin comes first, then ID, attribute and TabIndex, so these explicit values
            // override any from the skin. The onkeypress attribute passes every key press in this
            // box to the client function txt_KeyPress along with the browser event.
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtphone";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(1));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control12));
            return __ctrl;
        }
        
        private void __Render__control12(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeStreet"));
        }

        /// <summary>
        /// Street box, tab stop 4. It is the first stop in the right column, although it sits on
        /// the same row as phone.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtstreet() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtstreet = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtstreet";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(4));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control13));
            return __ctrl;
        }
        
        private void __Render__control13(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeFax"));
        }

        /// <summary>
        /// Fax box, tab stop 2, reached directly after phone.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtfax() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtfax = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtfax";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(2));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control14));
            return __ctrl;
        }
        
        private void __Render__control14(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeCity"));
        }

        /// <summary>
        /// City box, tab stop 5, reached after street.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtcity() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtcity = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtcity";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(5));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control15));
            return __ctrl;
        }
        
        private void __Render__control15(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeWeb"));
        }

        /// <summary>
        /// Website box, tab stop 3. Unlike the other seven boxes it sets no onkeypress attribute,
        /// so txt_KeyPress never sees keys typed here.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtwebsite() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtwebsite = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtwebsite";
            __ctrl.TabIndex = ((short)(3));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control16));
            return __ctrl;
        }
        
        private void __Render__control16(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomeState"));
        }

        /// <summary>
        /// State box, tab stop 6, reached after city.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtstate() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtstate = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtstate";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(6));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control17));
            return __ctrl;
        }
        
        private void __Render__control17(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrHomePostalCode"));
        }

        /// <summary>
        /// Postal code box, tab stop 7.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtpcode() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtpcode = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtpcode";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(7));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control18));
            return __ctrl;
        }
        
        private void __Render__control18(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(@"Translation", @"UserPageLblSvrCountry"));
        }

        /// <summary>
        /// Country box, tab stop 8, the last in the tab order.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtcountry() {
            System.Web.UI.WebControls.TextBox __ctrl;
            this.txtcountry = __ctrl = new System.Web.UI.WebControls.TextBox();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtcountry";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeypress", "txt_KeyPress(event)");
            __ctrl.TabIndex = ((short)(8));
            return __ctrl;
        }
        
        /// <summary>
        /// Names stoolmain as the control refreshed by the AJAX setting, and RadAjaxLoadingPanel1
        /// as the panel shown over it while a request runs. Both are plain ID strings matched
        /// against controls in this form, so renaming either control without changing these strings
        /// breaks the link.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control22() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "stoolmain";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private void __BuildControl__control21(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control22();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Makes RadAjaxManager1 itself the AJAX initiator, so requests started through the manager
        /// update the toolbar.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control20() {
            Telerik.Web.UI.AjaxSetting __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control21(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private void __BuildControl__control19(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1;
            __ctrl1 = this.__BuildControl__control20();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Creates the AJAX manager stored in RadAjaxManager1. Inline render mode makes the panels
        /// it wraps around updated controls render as spans rather than divs. AjaxRequest is wired
        /// to RadAjaxManager1_AjaxRequest, so the server-side handling of a manager request goes to
        /// that base-class method.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager __ctrl;
            this.RadAjaxManager1 = __ctrl = new Telerik.Web.UI.RadAjaxManager();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxManager1";
            __ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control19(__ctrl.AjaxSettings);
            __ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return __ctrl;
        }

        /// <summary>
        /// Loading panel that the AJAX setting refers to by ID. Only a whitespace literal is added
        /// to it, so what it shows comes from its skin, drawn with skin transparency and with its
        /// background placed at the top of the covered area.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl;
            this.RadAjaxLoadingPanel1 = __ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxLoadingPanel1";
            __ctrl.EnableSkinTransparency = true;
            __ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl1.Text = "\r\n    ";
            return __ctrl;
        }
        
        /// <summary>
        /// Fills every caption of the window manager's built-in buttons and commands from the
        /// GeneralLblSvr resources. This happens at build time, so the culture set by
        /// InitializeCulture decides the language.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control23() {
            Telerik.Web.UI.RadWindowLocalization __ctrl = new Telerik.Web.UI.RadWindowLocalization();
            __ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the window manager stored in Singleton with that localization attached, so
        /// windows opened through it show translated captions.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager __ctrl;
            this.Singleton = __ctrl = new Telerik.Web.UI.RadWindowManager();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control23();
            __ctrl.Localization = __ctrl1;
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden input that carries the translated JavaGeneralSettingIfYouContinue text, read at
        /// build time in the current culture. Its ClientID is written into the head script, which
        /// is how client code finds this text.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            __ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

        /// <summary>
        /// Assembles the form in render order. The script and stylesheet managers come first, then
        /// the toolbar in a full-width table, then a form-area0 table of label and text-box pairs,
        /// then the AJAX manager, loading panel, window manager and hidden field. Each literal
        /// holds the markup between two controls, so a tag opened in one literal is often closed in
        /// a later one.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            this.form1 = __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            __ctrl.ID = "form1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl1.Text = "\r\n    ";
            // The script manager is added ahead of every Telerik control that follows it in the
            // form.
            Telerik.Web.UI.RadScriptManager __ctrl2;
            __ctrl2 = this.__BuildControlscm();
            __parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl3);
            __ctrl3.Text = "\r\n    ";
            Telerik.Web.UI.RadStyleSheetManager __ctrl4;
            __ctrl4 = this.__BuildControlRadStyleSheetManager1();
            __parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl5);
            __ctrl5.Text = "\r\n    <table width=\"100%\">\r\n\t\t<tr>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r" +
                "\n\t\t\t\t";
            Telerik.Web.UI.RadToolBar __ctrl6;
            __ctrl6 = this.__BuildControlstoolmain();
            __parser.AddParsedSubObject(__ctrl6);
            System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl7);
            // The first row of the field table leaves the left two columns as one empty cell and
            // puts the bold heading over the right-hand pair.
            __ctrl7.Text = "\r\n\t\t\t</td>\r\n\t\t</tr>\r\n\t</table>\r\n\t<table class=\"form-area0\">\r\n\t\t<tr>\r\n" +
                "\t\t\t<td colspan=\"2\" nowrap=\"nowrap\" valign=\"middle\" style=\"text-align: center\"></td>" +
                "\r\n\t\t\t<td colspan=\"2\" nowrap=\"nowrap\" valign=\"middle\" style=\"text-align: center\">" +
                "\r\n\t\t\t\t";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
            __ctrl8 = this.__BuildControl__control10();
            __parser.AddParsedSubObject(__ctrl8);
            System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl9);
            __ctrl9.Text = "\r\n\t\t\t</td>\r\n\t\t</tr>\r\n        <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">" +
                "\r\n\t\t        ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl10;
            __ctrl10 = this.__BuildControl__control11();
            __parser.AddParsedSubObject(__ctrl10);
            System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl11);
            __ctrl11.Text = "</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    ";
            System.Web.UI.WebControls.TextBox __ctrl12;
            __ctrl12 = this.__BuildControltxtphone();
            __parser.AddParsedSubObject(__ctrl12);
            System.Web.UI.LiteralControl __ctrl13;
            __ctrl13 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl13);
            __ctrl13.Text = "\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl14;
            __ctrl14 = this.__BuildControl__control12();
            __parser.AddParsedSubObject(__ctrl14);
            System.Web.UI.LiteralControl __ctrl15;
            __ctrl15 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl15);
            __ctrl15.Text = "</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.WebControls.TextBox __ctrl16;
            __ctrl16 = this.__BuildControltxtstreet();
            __parser.AddParsedSubObject(__ctrl16);
            System.Web.UI.LiteralControl __ctrl17;
            __ctrl17 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl17);
            __ctrl17.Text = "\r\n\t        </td>\r\n\t    </tr>\r\n        <tr>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">" +
                "\r\n\t\t        ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl18;
            __ctrl18 = this.__BuildControl__control13();
            __parser.AddParsedSubObject(__ctrl18);
            System.Web.UI.LiteralControl __ctrl19;
            __ctrl19 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl19);
            __ctrl19.Text = "</td>\r\n\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t    ";
            System.Web.UI.WebControls.TextBox __ctrl20;
            __ctrl20 = this.__BuildControltxtfax();
            __parser.AddParsedSubObject(__ctrl20);
            System.Web.UI.LiteralControl __ctrl21;
            __ctrl21 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl21);
            __ctrl21.Text = "\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl22;
            __ctrl22 = this.__BuildControl__control14();
            __parser.AddParsedSubObject(__ctrl22);
            System.Web.UI.LiteralControl __ctrl23;
            __ctrl23 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl23);
            __ctrl23.Text = "</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.WebControls.TextBox __ctrl24;
            __ctrl24 = this.__BuildControltxtcity();
            __parser.AddParsedSubObject(__ctrl24);
            System.Web.UI.LiteralControl __ctrl25;
            __ctrl25 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl25);
            __ctrl25.Text = "\r\n\t        </td>\r\n\t    </tr>\r\n\t    <tr>\r\n\t        <td nowrap=\"nowrap\"" +
                " valign=\"top\">\r\n\t            ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl26;
            __ctrl26 = this.__BuildControl__control15();
            __parser.AddParsedSubObject(__ctrl26);
            System.Web.UI.LiteralControl __ctrl27;
            __ctrl27 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl27);
            __ctrl27.Text = "</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.WebControls.TextBox __ctrl28;
            __ctrl28 = this.__BuildControltxtwebsite();
            __parser.AddParsedSubObject(__ctrl28);
            System.Web.UI.LiteralControl __ctrl29;
            __ctrl29 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl29);
            __ctrl29.Text = "\r\n\t        </td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl30;
            __ctrl30 = this.__BuildControl__control16();
            __parser.AddParsedSubObject(__ctrl30);
            System.Web.UI.LiteralControl __ctrl31;
            __ctrl31 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl31);
            __ctrl31.Text = "</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.WebControls.TextBox __ctrl32;
            __ctrl32 = this.__BuildControltxtstate();
            __parser.AddParsedSubObject(__ctrl32);
            System.Web.UI.LiteralControl __ctrl33;
            __ctrl33 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl33);
            // In the last two rows the left two columns are again one empty cell, so postal code
            // and country line up under street, city and state.
            __ctrl33.Text = "\r\n\t        </td>\r\n\t    </tr>\r\n\t\t<tr>\r\n\t\t\t<td colspan=\"2\" nowrap=\"" +
                "nowrap\" valign=\"top\"></td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t          " +
                "  ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl34;
            __ctrl34 = this.__BuildControl__control17();
            __parser.AddParsedSubObject(__ctrl34);
            System.Web.UI.LiteralControl __ctrl35;
            __ctrl35 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl35);
            __ctrl35.Text = "</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.WebControls.TextBox __ctrl36;
            __ctrl36 = this.__BuildControltxtpcode();
            __parser.AddParsedSubObject(__ctrl36);
            System.Web.UI.LiteralControl __ctrl37;
            __ctrl37 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl37);
            __ctrl37.Text = "\r\n\t        </td>\r\n\t\t</tr>\r\n\t\t<tr>\r\n\t\t\t<td colspan=\"2\" nowrap=\"nowrap\"" +
                " valign=\"top\"></td>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl38;
            __ctrl38 = this.__BuildControl__control18();
            __parser.AddParsedSubObject(__ctrl38);
            System.Web.UI.LiteralControl __ctrl39;
            __ctrl39 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl39);
            __ctrl39.Text = "</td>\r\n\t        <td nowrap=\"nowrap\" valign=\"top\">\r\n\t            ";
            System.Web.UI.WebControls.TextBox __ctrl40;
            __ctrl40 = this.__BuildControltxtcountry();
            __parser.AddParsedSubObject(__ctrl40);
            System.Web.UI.LiteralControl __ctrl41;
            __ctrl41 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl41);
            // The field table closes here; the managers and the hidden field render after it
            // inside the form.
            __ctrl41.Text = "\r\n\t        </td>\r\n\t\t</tr>\r\n    </table>\r\n    ";
            Telerik.Web.UI.RadAjaxManager __ctrl42;
            __ctrl42 = this.__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(__ctrl42);
            System.Web.UI.LiteralControl __ctrl43;
            __ctrl43 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl43);
            __ctrl43.Text = "\r\n    ";
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl44;
            __ctrl44 = this.__BuildControlRadAjaxLoadingPanel1();
            __parser.AddParsedSubObject(__ctrl44);
            System.Web.UI.LiteralControl __ctrl45;
            __ctrl45 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl45);
            __ctrl45.Text = "\r\n    ";
            Telerik.Web.UI.RadWindowManager __ctrl46;
            __ctrl46 = this.__BuildControlSingleton();
            __parser.AddParsedSubObject(__ctrl46);
            System.Web.UI.LiteralControl __ctrl47;
            __ctrl47 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl47);
            __ctrl47.Text = "\r\n    ";
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl48;
            __ctrl48 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            __parser.AddParsedSubObject(__ctrl48);
            System.Web.UI.LiteralControl __ctrl49;
            __ctrl49 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl49);
            __ctrl49.Text = "\r\n    ";
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the html element: a newline, the head, the opening body tag, the form, then the
        /// closing body tag. The dir attribute comes from the TextDirection resource. It is set
        /// after the children are added, but as an attribute it still renders on the opening html
        /// tag.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl1.Text = "\r\n";
            System.Web.UI.HtmlControls.HtmlHead __ctrl2;
            __ctrl2 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl3);
            __ctrl3.Text = "\r\n<body class=\"admin\">\r\n    ";
            System.Web.UI.HtmlControls.HtmlForm __ctrl4;
            __ctrl4 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl5);
            __ctrl5.Text = "\r\n</body>\r\n";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject(@"Translation", @"TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return __ctrl;
        }

        /// <summary>
        /// Fills the page itself. Scroll position is kept across postbacks. InitializeCulture runs
        /// before any child is built, because builders such as the Save button, the window
        /// localization and the hidden field read resources at once and take their language from
        /// the culture set here. The doctype literal and the html element are then added as the
        /// page's only two children.
        /// </summary>
        private void __BuildControlTree(webmail_setting_homeinfo_aspx __ctrl) {
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __parser.AddParsedSubObject(__ctrl1);
            __ctrl1.Text = "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www" +
                ".w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n";
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl2);
        }
        
        /// <summary>
        /// The order matters. The string resource pointer is set before the tree is built and
        /// rendered so that the head script can slice it, and the file dependencies are attached to
        /// this instance. ValidateInput turns on request validation, so form, query string and
        /// cookie values are checked when they are read.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webmail_setting_homeinfo_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webmail_setting_homeinfo_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value instead of computing one, so every instance of this page type
        /// reports the same hash.
        /// </summary>
        public override int GetTypeHashCode() {
            return -172681061;
        }
        
        /// <summary>
        /// Hands the request to the base page's processing and adds nothing of its own.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
