/*
 * Builds the server-side control tree for the setting-info user control: a skinned Telerik toolbar
 * of toggle buttons, and under it a hidden div holding a read-only text box, status images and
 * label tables. FrameworkInitialize calls @__BuildControlTree, which calls one builder method per
 * element. Each builder creates a control, stores it in the matching inherited field where there
 * is one, applies the page theme, sets properties, and nests children through
 * IParserAccessor.AddParsedSubObject between literal HTML fragments. Captions and tooltips come
 * from the "Translation" global resource set. A second namespace holds a factory with static
 * methods that construct this control and a sibling control.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Globalization;
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// Concrete control class built on the WebAdmin_Control_SettingInfo base. The fields it fills
    /// (stool1, txt, msg1, imooi, the labels and the two tables) are not declared here, so they
    /// live in the base class. The base class reaches every child control through them once
    /// FrameworkInitialize has run.
    /// </summary>
    public class webadmin_control_settinginfo_ascx : global::WebAdmin_Control_SettingInfo {
        
        /// <summary>
        /// Process-wide flag shared by all instances. The constructor sets it on the first
        /// construction, and nothing else in this class reads it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Every instance records its app-relative virtual path, so relative URLs and resource
        /// lookups resolve against the ~/WebAdmin/Control folder. The static flag is flipped only
        /// on the first construction; later instances find it already true and skip the assignment.
        /// </summary>
        public webadmin_control_settinginfo_ascx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/Control/SettingInfo.ascx";
            // The check-then-set has no lock, so two threads constructing the first instances at
            // once may both enter. Both only write true, so the end state is the same.
            if ((webadmin_control_settinginfo_ascx.@__initialized == false)) {
                webadmin_control_settinginfo_ascx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the first toolbar button, the "OverrideOrInheriting" toggle. It is a checkable
        /// button alone in group "ooi", so it acts as an independent on/off switch. Its tooltip is
        /// localized.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control3() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            // SkinID has to be assigned before ApplyStyleSheetSkin. The theme picks the named skin
            // from it, and applying first would use the default RadToolBarButton skin instead.
            @__ctrl.SkinID = "OverrideOrInheriting";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 13 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // CheckOnClick makes each click toggle the button's checked state instead of acting
            // only as a momentary press.
            @__ctrl.CheckOnClick = true;
            
            #line default
            #line hidden
            
            #line 13 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // AllowSelfUnCheck lets a click on an already checked button clear it. Without it, a
            // button in a group could only be unchecked by checking another member, and a
            // one-member group would stay checked for good.
            @__ctrl.AllowSelfUnCheck = true;
            
            #line default
            #line hidden
            
            #line 13 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Buttons sharing a Group value are mutually exclusive: checking one unchecks the
            // rest. "ooi" holds only this button, so no other button is affected.
            @__ctrl.Group = "ooi";
            
            #line default
            #line hidden
            
            #line 13 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // The tooltip is read from the "Translation" global resources under the current
            // culture when the tree is built. If the lookup yields null, Convert.ToString turns it
            // into an empty string, so the button simply shows no tooltip.
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOverridingOrInheriting"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second toolbar button, the "LockSetting" toggle, alone in group "locked". It
        /// follows the same skin-then-properties order as the first button and has its own
        /// localized tooltip.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control4() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "LockSetting";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 14 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.CheckOnClick = true;
            
            #line default
            #line hidden
            
            #line 14 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.AllowSelfUnCheck = true;
            
            #line default
            #line hidden
            
            #line 14 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // "locked" is this button's own group, so checking it never clears the override or
            // visibility toggles.
            @__ctrl.Group = "locked";
            
            #line default
            #line hidden
            
            #line 14 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Uses the key GeneralLblSvrLockSetting. The image beside the lock row in msg1 shares
            // this button's "LockSetting" skin ID.
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrLockSetting"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third toolbar button, the "Visible" toggle, in its own group "visible". It
        /// has a localized tooltip and is skinned before its behaviour flags are set.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control5() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Visible";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 15 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.CheckOnClick = true;
            
            #line default
            #line hidden
            
            #line 15 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.AllowSelfUnCheck = true;
            
            #line default
            #line hidden
            
            #line 15 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // A single-member group, so with AllowSelfUnCheck the button flips freely between
            // checked and unchecked. Example: click → checked, click → unchecked.
            @__ctrl.Group = "visible";
            
            #line default
            #line hidden
            
            #line 15 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrVisible"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the fourth toolbar button, skinned "Apply2OtherDomains", as a checkable toggle in
        /// group "g1". It is one of two toggles here without a tooltip.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control6() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Apply2OtherDomains";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 16 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.CheckOnClick = true;
            
            #line default
            #line hidden
            
            #line 16 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.AllowSelfUnCheck = true;
            
            #line default
            #line hidden
            
            #line 16 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // "g1" is used only by this button, so, like the other single groups, it toggles
            // independently.
            @__ctrl.Group = "g1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control7() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "SetToDefault";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 17 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.CheckOnClick = true;
            
            #line default
            #line hidden
            
            #line 17 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.AllowSelfUnCheck = true;
            
            #line default
            #line hidden
            
            #line 17 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Shared group: checking this button unchecks the hidden g2 button, and the reverse.
            // Example: hidden button checked, user clicks SetToDefault → SetToDefault checked,
            // hidden one cleared. A second click clears SetToDefault, because AllowSelfUnCheck is
            // on, and leaves both unchecked.
            @__ctrl.Group = "g2";
            
            #line default
            #line hidden
            
            #line 17 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Localized through key GeneralLblSvrSetDefault. As with the other tooltips, a missing
            // resource value gives an empty tooltip.
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSetDefault"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "About" button. Only its skin is set: no CheckOnClick, group or tooltip. A
        /// click therefore fires the toolbar's client click handler without changing any checked
        /// state.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "About";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the last toolbar button. It has no SkinID, carries an inline display:none style,
        /// and is a checkable member of group "g2". Users cannot see or click it, but it still
        /// joins g2's mutual exclusion with SetToDefault.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            // No SkinID is assigned, so ApplyStyleSheetSkin applies the theme's default
            // RadToolBarButton skin, if there is one. The next statement hides the button with an
            // inline style, so it is still rendered but not shown.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none;");
            
            #line 19 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.CheckOnClick = true;
            
            #line default
            #line hidden
            
            #line 19 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.AllowSelfUnCheck = true;
            
            #line default
            #line hidden
            
            #line 19 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Same group as SetToDefault. Checking or unchecking either one affects the other's
            // checked state as described for that button.
            @__ctrl.Group = "g2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the toolbar's Items collection with the seven buttons. The order of the Add calls
        /// is the order the buttons appear in and their index in Items: 0 override, 1 lock, 2
        /// visible, 3 Apply2OtherDomains, 4 SetToDefault, 5 About, 6 hidden g2. Reordering the
        /// calls shifts every index after the change.
        /// </summary>
        private void @__BuildControl__control2(global::Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    // Each button is fully configured by its own builder before it is added, so properties and
    // skin are in place when the collection takes ownership.
    global::Telerik.Web.UI.RadToolBarButton @__ctrl3 = this.@__BuildControl__control3();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl3);

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::Telerik.Web.UI.RadToolBarButton @__ctrl4 = this.@__BuildControl__control4();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl4);

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::Telerik.Web.UI.RadToolBarButton @__ctrl5 = this.@__BuildControl__control5();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl5);

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::Telerik.Web.UI.RadToolBarButton @__ctrl6 = this.@__BuildControl__control6();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl6);

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::Telerik.Web.UI.RadToolBarButton @__ctrl7 = this.@__BuildControl__control7();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl7);

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::Telerik.Web.UI.RadToolBarButton @__ctrl8 = this.@__BuildControl__control8();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl8);

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::Telerik.Web.UI.RadToolBarButton @__ctrl9 = this.@__BuildControl__control9();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl9);
        }

        /// <summary>
        /// Configures the toolbar's collapse animation in place on the object passed in, which is
        /// the toolbar's existing CollapseAnimation, rather than creating a new settings object.
        /// </summary>
        private void @__BuildControl__control10(global::Telerik.Web.UI.AnimationSettings @__ctrl) {

            
            #line 22 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Duration is in milliseconds, so the collapse runs for 200 ms.
            @__ctrl.Duration = 200;

            #line default
            #line hidden

            
            #line 22 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;

            #line default
            #line hidden
        }

        private global::Telerik.Web.UI.RadToolBar @__BuildControlstool1() {
            global::Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBar();
            
            #line 11 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // The field is assigned before any other setup, so the base class sees the same
            // instance that ends up in the tree.
            this.stool1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 11 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "stool1";
            
            #line default
            #line hidden
            
            #line 11 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Selects the "Outlook" skin by name. Because embedded skins are turned off below, the
            // look depends on matching CSS provided by the site rather than on stylesheets bundled
            // with the library.
            @__ctrl.Skin = "Outlook";
            
            #line default
            #line hidden
            
            #line 11 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Names the JavaScript function the toolbar calls in the browser after a button click.
            // The page must define stool1_ClientButtonClicked, or each click raises a client
            // script error.
            @__ctrl.OnClientButtonClicked = "stool1_ClientButtonClicked";
            
            #line default
            #line hidden
            
            #line 11 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Stops the toolbar from registering its built-in skin stylesheet, so only
            // site-supplied CSS styles the "Outlook" skin.
            @__ctrl.EnableEmbeddedSkins = false;
            
            #line default
            #line hidden

    
    #line 12 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    // Items are filled after the toolbar's own properties are set. The buttons are added to the
    // collection the toolbar already owns.
    this.@__BuildControl__control2(@__ctrl.Items);

    #line default
    #line hidden

    
    #line 22 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    // Passes the toolbar's CollapseAnimation object to be changed in place.
    this.@__BuildControl__control10(@__ctrl.CollapseAnimation);

    #line default
    #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the read-only multi-line text box "txt" and stores it in the inherited field. It
        /// is shown inside msg1 at 300 px wide and five rows tall, and starts with no text.
        /// </summary>
        private global::Telerik.Web.UI.RadTextBox @__BuildControltxt() {
            global::Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTextBox();
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.txt = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "txt";
            
            #line default
            #line hidden
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // MultiLine makes the box render as a textarea, so the Rows setting below controls its
            // visible height.
            @__ctrl.TextMode = Telerik.Web.UI.InputMode.MultiLine;
            
            #line default
            #line hidden
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Rows = 5;
            
            #line default
            #line hidden
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // ReadOnly blocks user editing in the browser. The Text can still be assigned in code.
            @__ctrl.ReadOnly = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }

        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            // The render delegate replaces normal child rendering, so the caption is looked up
            // when the span renders, using the culture in effect at that moment, not when the tree
            // is built.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render callback for the caption span. The parameterContainer argument is not used; only
        /// the writer matters.
        /// </summary>
        private void @__Render__control11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 41 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Writes the resource value as is. A null lookup writes nothing, leaving an empty
            // span. The value is not HTML-encoded, so markup in the resource reaches the page
            // unchanged.
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCurrentSetting"));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the image "imooi", skinned "OverrideOrInheriting" like the first toolbar button,
        /// and stores it in the inherited field. No ImageUrl is set here, so the picture comes from
        /// the theme skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlimooi() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 49 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.imooi = @__ctrl;
            
            #line default
            #line hidden
            
            #line 49 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // As with the toolbar buttons, SkinID is set before ApplyStyleSheetSkin so the named
            // image skin is the one applied.
            @__ctrl.SkinID = "OverrideOrInheriting";
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 49 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "imooi";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control12() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render callback for the override/inheriting caption in the first row of the status table
        /// inside msg1.
        /// </summary>
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 52 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Key GeneralLblSvr_OverridingOrInheriting has an underscore, so it is a separate
            // resource entry from the toolbar tooltip key GeneralLblSvrOverridingOrInheriting.
            // Changing one text does not change the other.
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvr_OverridingOrInheriting"));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the label "txtooi" in the third cell of the override row. It has x-small Verdana
        /// font and no initial Text, so it renders empty until something sets Text through the
        /// field.
        /// </summary>
        private global::System.Web.UI.WebControls.Label @__BuildControltxtooi() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 54 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.txtooi = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 54 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "txtooi";
            
            #line default
            #line hidden
            
            #line 54 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // The FontUnit and font name settings render as inline style on the label's span. They
            // match the inline style of the caption spans beside it.
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XSmall;
            
            #line default
            #line hidden
            
            #line 54 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Names = new string[] {
                    "Verdana"};
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Creates the image "imlock" with the "LockSetting" skin, the same skin ID as the lock
        /// toolbar button, and stores it in the field for the lock row.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlimlock() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 58 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.imlock = @__ctrl;
            
            #line default
            #line hidden
            
            #line 58 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.SkinID = "LockSetting";
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 58 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "imlock";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control13() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control13));
            return @__ctrl;
        }
        
        private void @__Render__control13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 61 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Writes the GeneralLblSvr_Lock resource. Null writes nothing, and the text is not
            // encoded.
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvr_Lock"));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the image "imglock" in the third cell of the lock row. There is no SkinID, so
        /// only the theme's default Image skin, if any, is applied, and no image URL is set here.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlimglock() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 63 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.imglock = @__ctrl;
            
            #line default
            #line hidden
            // With no SkinID, this call applies the default skin for Image in the page theme, or
            // leaves the control unchanged if the theme has none.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 63 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "imglock";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Creates the image "imvisible", skinned "Visible" like the visibility toolbar button, for
        /// the first cell of the third status row.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlimvisible() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 67 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.imvisible = @__ctrl;
            
            #line default
            #line hidden
            
            #line 67 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.SkinID = "Visible";
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 67 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "imvisible";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control14() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control14));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render callback that writes the GeneralLblSvr_Visible resource into the span. A null
        /// value leaves the span empty.
        /// </summary>
        private void @__Render__control14(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 70 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvr_Visible"));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Creates the image "imgvisible" in the last cell of the visibility row. Like imglock, it
        /// gets no SkinID and no image URL here.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlimgvisible() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 72 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.imgvisible = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 72 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "imgvisible";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Creates the span for the localized "inherit" caption, which sits in the first cell of
        /// the inheritinfo table.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control19() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control19));
            return @__ctrl;
        }
        
        private void @__Render__control19(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 79 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Writes the GeneralLblSvr_Inherit resource at render time. A null lookup writes
            // nothing.
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvr_Inherit"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the first inheritinfo cell as a non-wrapping, top-aligned td. The caption span
        /// sits between two whitespace literals.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control18() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            // Children are added through IParserAccessor in render order: leading whitespace,
            // caption span, trailing whitespace.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 78 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl19 = this.@__BuildControl__control19();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the label "lblinheritfrom" in x-small Verdana with empty Text and stores it in
        /// the inherited field. It is the value cell beside the "inherit" caption.
        /// </summary>
        private global::System.Web.UI.WebControls.Label @__BuildControllblinheritfrom() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 82 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.lblinheritfrom = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 82 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "lblinheritfrom";
            
            #line default
            #line hidden
            
            #line 82 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Names = new string[] {
                    "Verdana"};
            
            #line default
            #line hidden
            
            #line 82 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XSmall;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second inheritinfo cell, which wraps lblinheritfrom in the same non-wrapping,
        /// top-aligned layout as the caption cell.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control20() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 84 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Label @__ctrl21 = this.@__BuildControllblinheritfrom();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the two inheritinfo cells to the row's Cells collection, caption first, then value.
        /// The order of the calls sets the column order.
        /// </summary>
        private void @__BuildControl__control17(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

    
    #line 77 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl18 = this.@__BuildControl__control18();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl18);

    
    #line 83 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl20 = this.@__BuildControl__control20();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl20);
        }
        
        /// <summary>
        /// Creates the single inheritinfo row and fills its cells in place through the Cells
        /// collection.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control16() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();

    
    #line 76 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    this.@__BuildControl__control17(@__ctrl.Cells);

    #line default
    #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds that single row to the inheritinfo table's Rows collection.
        /// </summary>
        private void @__BuildControl__control15(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {

    
    #line 75 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl16 = this.@__BuildControl__control16();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl16);
        }
        
        /// <summary>
        /// Creates the HtmlTable "inheritinfo" with one row of "inherit" caption and
        /// lblinheritfrom. It stores the table in the inherited field. Visible is left at its
        /// default, so the table renders unless code hides it.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControlinheritinfo() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            
            #line 73 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.inheritinfo = @__ctrl;
            
            #line default
            #line hidden
            
            #line 73 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "inheritinfo";
            
            #line default
            #line hidden

    
    #line 74 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    // Rows are built after ID and field assignment, through the table's own Rows collection.
    this.@__BuildControl__control15(@__ctrl.Rows);

    #line default
    #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Creates the span for the localized "locked by" caption in the first row of the lockinfo
        /// table.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control25() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control25));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render callback writing the GeneralLblSvr_LockBy resource. A null result leaves the span
        /// empty.
        /// </summary>
        private void @__Render__control25(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 91 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvr_LockBy"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the caption cell of lockinfo's first row. Its trailing literal starts with a
        /// space, which separates the caption from the cell's closing whitespace.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control24() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 90 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl25 = this.@__BuildControl__control25();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the label "lbllockedby", empty and in x-small Verdana, in the value cell of
        /// lockinfo's first row. It is stored in the inherited field.
        /// </summary>
        private global::System.Web.UI.WebControls.Label @__BuildControllbllockedby() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 94 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.lbllockedby = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 94 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "lbllockedby";
            
            #line default
            #line hidden
            
            #line 94 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Names = new string[] {
                    "Verdana"};
            
            #line default
            #line hidden
            
            #line 94 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XSmall;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the value cell of lockinfo's first row around lbllockedby, with the same
        /// non-wrapping, top-aligned layout.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control26() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 96 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Label @__ctrl27 = this.@__BuildControllbllockedby();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds lockinfo's first-row cells in column order: "locked by" caption, then lbllockedby.
        /// </summary>
        private void @__BuildControl__control23(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

    
    #line 89 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl24 = this.@__BuildControl__control24();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl24);

    
    #line 95 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl26 = this.@__BuildControl__control26();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl26);
        }
        
        /// <summary>
        /// Creates lockinfo's first row and fills its cells in place.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control22() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();

    
    #line 88 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    this.@__BuildControl__control23(@__ctrl.Cells);

    #line default
    #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Creates the span for the localized "access level" caption in lockinfo's second row.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control30() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: x-small; font-family: Verdana;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control30));
            return @__ctrl;
        }
        
        /// <summary>
        /// Render callback writing the GeneralLblSvr_AccessLevel resource when the span renders.
        /// </summary>
        private void @__Render__control30(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 108 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            __w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvr_AccessLevel"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the caption cell of lockinfo's second row around the access-level span.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control29() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 107 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl30 = this.@__BuildControl__control30();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the label "lblaccesslevel", empty and in x-small Verdana, for the value cell of
        /// lockinfo's second row. It is stored in the inherited field.
        /// </summary>
        private global::System.Web.UI.WebControls.Label @__BuildControllblaccesslevel() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            
            #line 111 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.lblaccesslevel = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 111 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "lblaccesslevel";
            
            #line default
            #line hidden
            
            #line 111 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Names = new string[] {
                    "Verdana"};
            
            #line default
            #line hidden
            
            #line 111 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.XSmall;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the value cell of lockinfo's second row around lblaccesslevel.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control31() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 113 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Label @__ctrl32 = this.@__BuildControllblaccesslevel();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the access-level caption cell and then the value cell to the second row.
        /// </summary>
        private void @__BuildControl__control28(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

    
    #line 106 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl29 = this.@__BuildControl__control29();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl29);

    
    #line 112 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl31 = this.@__BuildControl__control31();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl31);
        }
        
        /// <summary>
        /// Creates lockinfo's second row and fills its cells in place.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control27() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();

    
    #line 105 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    this.@__BuildControl__control28(@__ctrl.Cells);

    #line default
    #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds lockinfo's two rows in display order: "locked by" row first, "access level" row
        /// second.
        /// </summary>
        private void @__BuildControl__control21(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {

    
    #line 87 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl22 = this.@__BuildControl__control22();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl22);

    
    #line 104 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl27 = this.@__BuildControl__control27();

    #line default
    #line hidden

            @__ctrl.Add(@__ctrl27);
        }
        
        /// <summary>
        /// Creates the HtmlTable "lockinfo" with the "locked by" and "access level" rows, stores it
        /// in the inherited field, and starts it hidden.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControllockinfo() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            
            #line 85 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.lockinfo = @__ctrl;
            
            #line default
            #line hidden
            
            #line 85 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "lockinfo";
            
            #line default
            #line hidden
            
            #line 85 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Visible=false means the server renders no HTML for this table at all, not even a
            // hidden element, so browser script cannot reveal it. Server code must set Visible to
            // true on some request for the lock details to reach the page.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden

    
    #line 86 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    this.@__BuildControl__control21(@__ctrl.Rows);

    #line default
    #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the div "msg1" that holds everything below the toolbar: the text box, the
        /// current-setting caption, a three-row status table (override, lock, visible), then the
        /// inheritinfo and lockinfo tables. The div is stored in the inherited field.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmsg1() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 36 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            this.msg1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 36 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            @__ctrl.ID = "msg1";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            // The inline display:none style set above hides the div only in the browser. Its
            // content is still rendered, unlike lockinfo, so client script can show it without a
            // postback.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line 38 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // Each child is built by its own method and added right away, so the order of these
            // calls is the order in the output HTML.
            global::Telerik.Web.UI.RadTextBox @__ctrl33 = this.@__BuildControltxt();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl33);
            // Two line breaks separate the text box from the caption that follows.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br /><br />\r\n                "));
            
            #line 41 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl34 = this.@__BuildControl__control11();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl34);
            // The status table around the images and captions is plain literal HTML, not server
            // controls. Only the images, spans and labels inside its cells can be reached from
            // code.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <table>\r\n                    <tr>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 48 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Image @__ctrl35 = this.@__BuildControlimooi();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl35);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 51 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl36 = this.@__BuildControl__control12();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 53 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Label @__ctrl37 = this.@__BuildControltxtooi();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 57 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Image @__ctrl38 = this.@__BuildControlimlock();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl38);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 60 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl39 = this.@__BuildControl__control13();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl39);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 62 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Image @__ctrl40 = this.@__BuildControlimglock();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl40);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 66 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Image @__ctrl41 = this.@__BuildControlimvisible();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl41);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 69 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl42 = this.@__BuildControl__control14();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl42);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            
            #line 71 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.WebControls.Image @__ctrl43 = this.@__BuildControlimgvisible();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl43);
            // This literal closes the status table. The inheritinfo and lockinfo server tables
            // follow it directly inside the div.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n                "));
            
            #line 74 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // inheritinfo comes before lockinfo, so when both are visible the inherit line shows
            // above the lock details.
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl44 = this.@__BuildControlinheritinfo();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl44);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line 85 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // lockinfo is added even though it starts invisible. It stays in the control tree, and
            // its labels keep working through their fields while it is hidden.
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl45 = this.@__BuildControllockinfo();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl45);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the whole control tree into the given instance: a 130 px wide two-row table with
        /// the toolbar in the first row and msg1 in the second. It uses literal HTML around the two
        /// server-side subtrees.
        /// </summary>
        private void @__BuildControlTree(webadmin_control_settinginfo_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The outer layout table is literal markup, so it has no ID and cannot be reached from
            // server code.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table width=\"130px\">\r\n    <tr>\r\n        <td nowrap=\"nowrap\" valign=\"top\">\r\n            "));
            
            #line 11 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            // The toolbar is built and added first, so it renders above the msg1 panel.
            global::Telerik.Web.UI.RadToolBar @__ctrl46 = this.@__BuildControlstool1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl46);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n    </tr>\r\n    <tr>\r\n        <td nowrap=\"nowrap\" valign=\"top\">\r\n            "));
            
            #line 36 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl47 = this.@__BuildControlmsg1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl47);
            // This literal closes the outer layout table. Nothing else is added after msg1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n    </tr>\r\n</table>"));
        }
        /// <summary>
        /// Runs during construction of the control, before Init. The child tree and all field
        /// references are therefore in place before any lifecycle event handlers in the base class
        /// run.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Base initialization runs first, then the tree is built into this same instance.
            // Skipping this call would leave every field null and the control empty.
            this.@__BuildControlTree(this);
        }
    }
}
namespace __ASP {
    #line 104 "/VProProj/WebAdmin/Control/SettingInfo.ascx"
    using Telerik.Web.UI;
    
    #line default
    #line hidden
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    /// <summary>
    /// Holds static factory methods that each return a new control instance through a direct
    /// constructor call.
    /// </summary>
    internal class @FastObjectFactory_app_web_ajqgxw4h {
        
        /// <summary>
        /// The private constructor stops instances of the factory class itself; only its static
        /// methods are meant to be used.
        /// </summary>
        private @FastObjectFactory_app_web_ajqgxw4h() {
        }
        
        /// <summary>
        /// Returns a new ASP.webadmin_control_settingdescinfo_ascx, boxed as object.
        /// </summary>
        private static object @Create_ASP_webadmin_control_settingdescinfo_ascx() {
            return new ASP.webadmin_control_settingdescinfo_ascx();
        }
        
        /// <summary>
        /// Returns a new instance of the setting-info control above. Its constructor sets the
        /// virtual path, and its FrameworkInitialize builds the tree once the framework initializes
        /// it.
        /// </summary>
        private static object @Create_ASP_webadmin_control_settinginfo_ascx() {
            return new ASP.webadmin_control_settinginfo_ascx();
        }
    }
}
