/*
 * Builds the server control tree for a webmail settings page: the page head, script and stylesheet
 * managers, a form decorator, a toolbar with one Save button, a six-tab strip bound to a
 * multipage, and the General tab's page view. The General view holds an initial-page radio list,
 * time zone, theme and language combo boxes, and info images that each open a click-triggered
 * tooltip. Each builder creates one control, stores controls that have an ID in the matching page
 * field, and applies theme skins and properties. Container builders call their child builders and
 * append the results with AddParsedSubObject, so the call order is the render order. Visible texts
 * are looked up in the "Translation" global resource for the current culture.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    
    
    public partial class webadmin_user_setting_webmail_aspx : global::WebAdmin_User_Setting_Webmail, IHttpHandler {
        
        /// <summary>
        /// Builds the head element with the title first and the RadScriptBlock second, so the title
        /// renders before the script block's content. Reordering the two AddParsedSubObject calls
        /// reorders the emitted head markup.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            // AddParsedSubObject is reached through IParserAccessor. It adds children in call
            // order, the same way markup children are added when a page is parsed.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            Telerik.Web.UI.RadScriptBlock __ctrl2;
            __ctrl2 = this.__BuildControlRadScriptBlock1();
            __parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Describes a script embedded as a resource in the "Scripts" assembly rather than served
        /// as a file. The Name must match the embedded resource's full name exactly, or the script
        /// manager cannot resolve it when the page renders.
        /// </summary>
        private global::System.Web.UI.ScriptReference __BuildControl__control6() {
            global::System.Web.UI.ScriptReference @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Scripts collection with its single script reference. The
        /// collection is passed in, not created, so items are added to the manager's own list.
        /// </summary>
        private void __BuildControl__control5(global::System.Web.UI.ScriptReferenceCollection __ctrl) {
            global::System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Creates the page's script manager and stores it in the scm field before setting its ID.
        /// The Scripts collection is reached through the ScriptManager base type, which the Telerik
        /// manager derives from, and is then filled with the embedded script reference.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            global::System.Web.UI.ScriptReferenceCollection @__ctrl1 = ((System.Web.UI.ScriptManager)(@__ctrl)).Scripts;
            this.__BuildControl__control5(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the stylesheet manager with only an ID. It is stored in its page field so
        /// code-behind can reach it after the tree is built.
        /// </summary>
        private global::Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the form decorator. The skin is applied before the ID is set, and no other
        /// properties are assigned here, so the decorator's look comes from the theme skin and its
        /// own defaults.
        /// </summary>
        private global::Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            // Applying the page theme's skin before any explicit assignment lets later property
            // assignments win over skin values. The same order is repeated in every builder that
            // calls ApplyStyleSheetSkin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar's only button. SkinID is set before ApplyStyleSheetSkin because the
        /// skin is chosen by SkinID. Reversing the two lines would apply the default skin instead
        /// of the "Save" skin.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Value is the fixed key a client click handler can test to identify the button. Text
            // and ToolTip are localized, so they change with the culture and should not be matched
            // on.
            @__ctrl.Value = "Save";
            // Convert.ToString with a null resource value yields an empty string. A missing
            // "GeneralLblSvrSave" key therefore produces a blank label rather than an exception.
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailUserSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single Save button to the toolbar's Items collection, which the caller passes
        /// in.
        /// </summary>
        private void __BuildControl__control7(global::Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            global::Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Sets the toolbar's collapse animation to last 200 milliseconds with an OutQuint easing
        /// curve. It writes into the existing CollapseAnimation object rather than replacing it.
        /// </summary>
        private void __BuildControl__control9(global::Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Creates the main toolbar, stores it in stoolmain, and wires the client-side
        /// "stoolmain_ClientButtonClicked" function as the browser handler for button clicks. The
        /// inline style stretches it to 100% width. The style attribute is set through
        /// IAttributeAccessor, so it is written as a raw HTML attribute. Items and animation
        /// settings are filled last through the helper builders.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            global::Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            global::Telerik.Web.UI.RadToolBarItemCollection @__ctrl1 = @__ctrl.Items;
            this.__BuildControl__control7(@__ctrl1);
            global::Telerik.Web.UI.AnimationSettings @__ctrl2 = @__ctrl.CollapseAnimation;
            this.__BuildControl__control9(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first tab, "General", and marks it Selected. This agrees with the strip's
        /// SelectedIndex of 0, so the first tab is the active one on initial render.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control11() {
            global::Telerik.Web.UI.RadTab @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Selected = true;
            @__ctrl.Value = "General";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrGeneral"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Reading" tab. Value is a fixed key that stays the same across cultures,
        /// while Text is the localized caption.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control12() {
            global::Telerik.Web.UI.RadTab @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Reading";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReading"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Sending" tab with a fixed Value key and a localized caption.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control13() {
            global::Telerik.Web.UI.RadTab @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Sending";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSending"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Composing" tab with a fixed Value key and a localized caption.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control14() {
            global::Telerik.Web.UI.RadTab @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Composing";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrComposing"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Signature" tab with a fixed Value key and a localized caption.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control15() {
            global::Telerik.Web.UI.RadTab @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Signature";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSignature"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Miscellaneous" tab, the sixth and last, with a fixed Value key and a
        /// localized caption.
        /// </summary>
        private global::Telerik.Web.UI.RadTab __BuildControl__control16() {
            global::Telerik.Web.UI.RadTab @__ctrl = new global::Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Miscellaneous";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMiscellaneous"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the six tabs in a fixed order: General, Reading, Sending, Composing, Signature,
        /// Miscellaneous. Tab position matters because a strip bound to a multipage switches to the
        /// page view at the same index. Inserting or moving a tab here shifts which view each tab
        /// shows.
        /// </summary>
        private void __BuildControl__control10(global::Telerik.Web.UI.RadTabCollection __ctrl) {
            global::Telerik.Web.UI.RadTab __ctrl1;
            __ctrl1 = this.__BuildControl__control11();
            __ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadTab __ctrl2;
            __ctrl2 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.RadTab __ctrl3;
            __ctrl3 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl3);
            global::Telerik.Web.UI.RadTab __ctrl4;
            __ctrl4 = this.__BuildControl__control14();
            __ctrl.Add(__ctrl4);
            global::Telerik.Web.UI.RadTab __ctrl5;
            __ctrl5 = this.__BuildControl__control15();
            __ctrl.Add(__ctrl5);
            global::Telerik.Web.UI.RadTab __ctrl6;
            __ctrl6 = this.__BuildControl__control16();
            __ctrl.Add(__ctrl6);
        }
        
        /// <summary>
        /// Creates the tab strip and stores it in RadTabStrip1. MultiPageID names the multipage, by
        /// server ID, whose views the tabs switch between. SelectedIndex 0 matches the first tab's
        /// Selected flag.
        /// </summary>
        private global::Telerik.Web.UI.RadTabStrip __BuildControlRadTabStrip1() {
            global::Telerik.Web.UI.RadTabStrip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTabStrip();
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadTabStrip1";
            @__ctrl.SelectedIndex = 0;
            @__ctrl.MultiPageID = "RadMultiPage1";
            global::Telerik.Web.UI.RadTabCollection @__ctrl1 = @__ctrl.Tabs;
            this.__BuildControl__control10(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a span with class "formlabel1", the only label here with that class. It draws its
        /// text through a render delegate instead of child controls.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control17() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel1";
            // With a render method delegate set, the span's inner content is produced by calling
            // __Render__control__control17 at render time. The resource lookup therefore runs
            // during rendering, not when the tree is built.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control__control17));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the raw localized "WebMailInitialPageWhen" resource into the span.
        /// HtmlTextWriter.Write(object) writes the value's string form without HTML encoding, and
        /// writes nothing when the lookup returns null.
        /// </summary>
        private void __Render__control__control17(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control container) {
            __output.Write(base.GetGlobalResourceObject("Translation", "WebMailInitialPageWhen"));
        }
        
        /// <summary>
        /// Builds the "Summary" option. Server code reading the list's SelectedValue gets this
        /// fixed string, not the localized text.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control19() {
            global::System.Web.UI.WebControls.ListItem @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Summary";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSummary"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Inbox" option. Its Value is what a postback reports when this option is
        /// selected.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control20() {
            global::System.Web.UI.WebControls.ListItem @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Inbox";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrInbox"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the two options in order, Summary first and Inbox second, so their indexes are 0
        /// and 1. No item is marked selected here, so the initial choice must come from elsewhere.
        /// </summary>
        private void __BuildControl__control18(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            global::System.Web.UI.WebControls.ListItem __ctrl1;
            __ctrl1 = this.__BuildControl__control19();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control20();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Creates the initial-page radio list and stores it in RadioInitOption. The onclick
        /// attribute is written onto the list's rendered container, so a click on either option
        /// calls the client function rb_Click.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioInitOption() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            this.RadioInitOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadioInitOption";
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            global::System.Web.UI.WebControls.ListItemCollection @__ctrl1 = @__ctrl.Items;
            this.__BuildControl__control18(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the first info image, which the first tooltip targets by the server ID "imgen1".
        /// SkinID "Info" is set before the skin is applied so that skin supplies the image
        /// settings.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimgen1() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgen1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgen1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "formlabel" span for the time zone row. Its text comes from the render
        /// delegate below.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control21() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control__control21));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "GeneralLblSvrTimeZone" text unencoded; a null resource writes
        /// nothing.
        /// </summary>
        private void __Render__control__control21(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control container) {
            __output.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrTimeZone"));
        }
        
        /// <summary>
        /// Creates the time zone combo box, 350 pixels wide. This is wider than the 200-pixel theme
        /// and language boxes. All three share the client handler
        /// "combobox_ClientSelectedIndexChanged". No items are added here, so the list is empty
        /// until it is filled elsewhere.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownTimezone() {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            this.DropDownTimezone = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownTimezone";
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(350D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the second info image, matched by ttgen2 through the server ID "imgen2". The
        /// skin is chosen by SkinID before it is applied.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimgen2() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgen2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgen2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "formlabel" span for the theme row, filled by the render delegate below.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control__control22));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "GeneralLblSvrTheme" text unencoded into the span.
        /// </summary>
        private void __Render__control__control22(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control container) {
            __output.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrTheme"));
        }
        
        /// <summary>
        /// Creates the theme combo box, 200 pixels wide, with the shared selection-changed client
        /// handler and no items.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownTheme() {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            this.DropDownTheme = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownTheme";
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the third info image; ttgen3 targets it by the server ID "imgen3".
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimgen3() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgen3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgen3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "formlabel" span for the language row, filled by the render delegate below.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control23() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control__control23));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "GeneralLblLanguage" text unencoded into the span.
        /// </summary>
        private void __Render__control__control23(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control container) {
            __output.Write(base.GetGlobalResourceObject("Translation", "GeneralLblLanguage"));
        }
        
        /// <summary>
        /// Creates the language combo box, 200 pixels wide, with the shared client handler and no
        /// items.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox __BuildControlDropDownLanguage() {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            this.DropDownLanguage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DropDownLanguage";
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, global::System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the fourth info image, the target of ttgen4 by the server ID "imgen4".
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimgen4() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgen4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgen4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo user control shown inside the first tooltip and stores it in
        /// sinfogen1. It is then initialized against the page, has its ID set, and receives a
        /// localized ToolBarTooltip.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfogen1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            // The ID is assigned after InitializeAsUserControl, matching the order used by the
            // three other settinginfo builders.
            @__ctrl.ID = "sinfogen1";
            // ToolBarTooltip receives the "GeneralLblSvrUserApply" text. A missing key gives an
            // empty string through Convert.ToString.
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the first tooltip and points it at imgen1. IsClientID false tells the tooltip
        /// that TargetControlID is a server ID to resolve, not a rendered client ID, so the image's
        /// ID and this string must stay equal. It opens on click, sits top-centre over the element,
        /// has no animation and no callout, and hides when the pointer leaves the tooltip itself.
        /// Its content is the sinfogen1 control framed by whitespace literals.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttgen1() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.ttgen1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttgen1";
            @__ctrl.TargetControlID = "imgen1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // The whitespace literals before and after the user control keep the same text nodes
            // the tooltip's inner markup had. They only affect the rendered whitespace.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfogen1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo control for the second tooltip, stored in sinfogen2, with the
        /// same localized ToolBarTooltip as the other three.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfogen2() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen2 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfogen2";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the second tooltip, bound to imgen2 by server ID. It uses the same
        /// click-to-show, leave-to-hide, top-centre settings as ttgen1 and wraps sinfogen2.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttgen2() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.ttgen2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttgen2";
            @__ctrl.TargetControlID = "imgen2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfogen2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo control for the third tooltip, stored in sinfogen3.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfogen3() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen3 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfogen3";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the third tooltip, bound to imgen3, with the same display settings and sinfogen3
        /// as its content.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttgen3() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.ttgen3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttgen3";
            @__ctrl.TargetControlID = "imgen3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfogen3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo control for the fourth tooltip, stored in sinfogen4.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfogen4() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen4 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfogen4";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the fourth tooltip, bound to imgen4, with the same display settings and
        /// sinfogen4 as its content.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttgen4() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.ttgen4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttgen4";
            @__ctrl.TargetControlID = "imgen4";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfogen4();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the General page view as one sequence of literal HTML fragments interleaved with
        /// controls. The fragments open and close table rows and cells around the controls, so
        /// every insertion point must keep the markup balanced. Rows are the initial-page options,
        /// time zone, theme and language. The four tooltips follow the closed table because they
        /// are positioned relative to their target images, not placed in the layout.
        /// </summary>
        private global::Telerik.Web.UI.RadPageView __BuildControlPageViewGeneral() {
            global::Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadPageView();
            this.PageViewGeneral = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewGeneral";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the outer "form-area-tabs" table and the first label cell. The "formlabel1"
            // span is appended directly after it.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    " +
                        "<td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control17();
            __parser.AddParsedSubObject(__ctrl1);
            // Closes the label cell and opens a nested table whose first cell holds the radio
            // list. The second cell that follows holds the first info image.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                   " +
                        "     <table>\r\n                            <tr>\r\n                                <t" +
                        "d nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            global::System.Web.UI.WebControls.RadioButtonList __ctrl2;
            __ctrl2 = this.__BuildControlRadioInitOption();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"no" +
                        "wrap\" valign=\"top\">\r\n                                    "));
            global::System.Web.UI.WebControls.Image __ctrl3;
            __ctrl3 = this.__BuildControlimgen1();
            __parser.AddParsedSubObject(__ctrl3);
            // The markup after the first info image is loaded from the page's stored resource
            // block by offset and length instead of an inline string. This fragment must end where
            // the time zone label span begins.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(33589, 261, true));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6;
            __ctrl6 = this.__BuildControl__control21();
            __parser.AddParsedSubObject(__ctrl6);
            // Closes the time zone label cell and opens the cell that holds the combo box and its
            // info image. The &nbsp; literal after the combo box separates it from the image.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                   " +
                        "     "));
            global::Telerik.Web.UI.RadComboBox __ctrl7;
            __ctrl7 = this.__BuildControlDropDownTimezone();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            global::System.Web.UI.WebControls.Image __ctrl8;
            __ctrl8 = this.__BuildControlimgen2();
            __parser.AddParsedSubObject(__ctrl8);
            // Ends the time zone row and opens the theme row's label cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n\t\t\t\t<tr>\r\n               " +
                        "     <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl9;
            __ctrl9 = this.__BuildControl__control22();
            __parser.AddParsedSubObject(__ctrl9);
            // The theme input cell spans two columns, while the language row below uses a single
            // input cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n         " +
                        "               "));
            global::Telerik.Web.UI.RadComboBox __ctrl10;
            __ctrl10 = this.__BuildControlDropDownTheme();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            global::System.Web.UI.WebControls.Image __ctrl11;
            __ctrl11 = this.__BuildControlimgen3();
            __parser.AddParsedSubObject(__ctrl11);
            // Ends the theme row and opens the language row's label cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n           " +
                        "         <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl12;
            __ctrl12 = this.__BuildControl__control23();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n         " +
                        "               "));
            global::Telerik.Web.UI.RadComboBox __ctrl13;
            __ctrl13 = this.__BuildControlDropDownLanguage();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            global::System.Web.UI.WebControls.Image __ctrl14;
            __ctrl14 = this.__BuildControlimgen4();
            __parser.AddParsedSubObject(__ctrl14);
            // Closes the language row and the outer table before the tooltips are appended.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n  " +
                        "          "));
            // Each tooltip is built here, after its target image already exists in the tree. This
            // lets each one find its image by the ID set in the image builders.
            global::Telerik.Web.UI.RadToolTip __ctrl15;
            __ctrl15 = this.__BuildControlttgen1();
            __parser.AddParsedSubObject(__ctrl15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t "));
            global::Telerik.Web.UI.RadToolTip __ctrl16;
            __ctrl16 = this.__BuildControlttgen2();
            __parser.AddParsedSubObject(__ctrl16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::Telerik.Web.UI.RadToolTip __ctrl17;
            __ctrl17 = this.__BuildControlttgen3();
            __parser.AddParsedSubObject(__ctrl17);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::Telerik.Web.UI.RadToolTip __ctrl18;
            __ctrl18 = this.__BuildControlttgen4();
            __parser.AddParsedSubObject(__ctrl18);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a "formlabel" span whose text is the localized number-of-messages label, supplied
        /// by the render delegate below.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control24() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control__control24));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "WebMailPgLblNumberOfMessage" text unencoded; a null resource
        /// writes nothing.
        /// </summary>
        private void __Render__control__control24(System.Web.UI.HtmlTextWriter __output, System.Web.UI.Control container) {
            __output.Write(base.GetGlobalResourceObject("Translation", "WebMailPgLblNumberOfMessage"));
        }
    }
}
