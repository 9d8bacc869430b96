/*
 * Builds the controls for a web mail settings page: three hidden inputs, a labelled radio list of
 * new-message alert choices, an info image, and ten tooltips that each wrap a settings info user
 * control. Each builder method creates one control, assigns it to the matching page field, sets
 * its ID and properties, and returns it so that a parent can add it. Inner builders are called
 * from their parent's builder, so a field such as sinforead3 is only assigned once ttread3 has
 * been built. Display text is read from the global resource class Translation in the current
 * culture, while submitted values stay fixed strings. The tooltips name their image targets by
 * server ID, not by client ID.
 */
namespace ASP {
    using System;
    using System.Globalization;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    
    
    public partial class webadmin_user_setting_webmail_aspx : global::WebAdmin_User_Setting_Webmail, System.Web.IHttpHandler {
        
        /// <summary>
        /// Creates the hidden input chkplaintext_hiddeninp and assigns it to the page field before
        /// returning it, so page code can read or set its value on postback through that field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkplaintext_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkplaintext_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkplaintext_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Follows the same steps for chkdispimg_hiddeninp. The ID has to stay unique within the
        /// page's naming container, because ASP.NET rejects duplicate IDs among sibling controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkdispimg_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkdispimg_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkdispimg_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the third hidden input, stored in chkdisptxt_hiddeninp. Like the other two, it
        /// gets no initial value here.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkdisptxt_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkdisptxt_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkdisptxt_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a span with the CSS class formlabel1. Its inner content is produced at render
        /// time by __Render__control61 rather than by child controls, so the label text is looked
        /// up on every render.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control61() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel1");
            // Once a render delegate is installed, the span's inner HTML comes from the delegate
            // instead of the default child rendering. Child controls added to this span would
            // therefore not appear unless the delegate renders them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control61));
            return @__ctrl;
        }
        
        private void __Render__control61(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes the translated notification label straight into the response. The object goes
            // through HtmlTextWriter.Write(object), which writes its string form without HTML
            // encoding, so any markup characters in the resource text reach the page unchanged.
            __w.Write(GetGlobalResourceObject("Translation", "WebMailNotifyArrivalOfNewMessage"));
        }
        
        /// <summary>
        /// Creates the list item for the pop-up choice. Value is a fixed English string that is
        /// posted back and compared on the server. Text is only the localized caption shown to the
        /// user.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control63() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Pop-up alert";
            // Convert.ToString returns an empty string for a null object. A missing resource key
            // therefore gives a blank caption, while the item keeps its value.
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailPopUpAlert"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the sound-only choice. Its value "Sound alert" contains a space, so any code
        /// that matches SelectedValue must use this exact string, including case and the space.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control64() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Sound alert";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailSoundAlert"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the combined choice. Its caption comes from the general resource key
        /// GeneralLblSvrBoth, and the value it submits is the plain string Both.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control65() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Both";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrBoth"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the fourth and last choice, with value None and a caption from
        /// GeneralLblSvrNone.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control66() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "None";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNone"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the radio list's item collection in a fixed order: Pop-up alert, Sound alert,
        /// Both, None. This order sets both the on-screen order and each item's index, so
        /// SelectedIndex 2 means Both. Inserting an item shifts the indexes of the items after it.
        /// None of the items sets Selected, so the list starts with nothing selected until code or
        /// view state picks one.
        /// </summary>
        private void __BuildControl__control62(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control63();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control64();
            __ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control65();
            __ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control66();
            __ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Builds the alert choice list, stores it in RadioAlertOption, and gives it its four
        /// items.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioAlertOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioAlertOption = @__ctrl;
            // The theme skin is applied before the ID, the attribute and the items are set, so the
            // settings made afterwards take precedence over skin values for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadioAlertOption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            // Passes the list's own Items collection to be filled in place, so the four items
            // belong to this list instance and none is returned.
            this.__BuildControl__control62(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info image imread5, which is the target that ttread5 names in its
        /// TargetControlID.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread5() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread5 = @__ctrl;
            // SkinID has to be set before ApplyStyleSheetSkin, because the theme picks the skin by
            // this ID during that call. Here that is the Info skin.
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info user control that sits inside ttread1 and stores it in
        /// sinforead1.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead1 = @__ctrl;
            // Ties the user control to this page first, before its ID and ToolBarTooltip are
            // assigned.
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead1";
            // ToolBarTooltip gets the GeneralLblSvrUserApply text in the current culture. A
            // missing resource yields an empty string, not null. All ten settings info controls
            // use this same key.
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread1 and nests sinforead1 inside it as its content.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread1";
            // TargetControlID holds the server ID imread1. With IsClientID set to false below, the
            // tooltip treats this as a server ID and finds the rendered client ID itself.
            @__ctrl.TargetControlID = "imread1";
            // The tooltip opens on a click and closes when the pointer leaves the tooltip, so the
            // user can move into it and use its content. It is placed top centre relative to the
            // target element, with no animation and no callout arrow.
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // Content is added through IParserAccessor in declaration order: leading whitespace,
            // then the info control, then trailing whitespace. The order of these calls is the
            // order in which the content renders.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            // Building the inner control here is what assigns the sinforead1 field. That field is
            // set only once this tooltip builder has run.
            @__ctrl1 = this.__BuildControlsinforead1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the second settings info control with the same setup as sinforead1, stored in
        /// sinforead2.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead2";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread2 for image imread2 with the same settings as ttread1; only the IDs
        /// and the nested control differ. A change to tooltip behaviour has to be repeated in each
        /// of these ten builders to stay consistent.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread2";
            @__ctrl.TargetControlID = "imread2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the third tooltip, stored in sinforead3 and given
        /// the shared apply tooltip text.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead3";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread3, which pairs with image imread3 and wraps sinforead3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread3";
            @__ctrl.TargetControlID = "imread3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the fourth tooltip, stored in sinforead4.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead4() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead4";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread4, which targets imread4 by server ID and opens on a click.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread4() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread4";
            @__ctrl.TargetControlID = "imread4";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the fifth tooltip, stored in sinforead5. This
        /// tooltip's target image is built by __BuildControlimread5.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead5() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead5 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead5";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread5, which is attached to the Info-skinned image imread5.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread5() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread5";
            // The target ID has to match the image ID set in __BuildControlimread5. If either one
            // is renamed, the tooltip no longer attaches to that image.
            @__ctrl.TargetControlID = "imread5";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the sixth tooltip, stored in sinforead6.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead6() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead6 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead6";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread6 for imread6, with the same click-to-show and leave-to-hide
        /// behaviour as the others.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread6() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread6";
            @__ctrl.TargetControlID = "imread6";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the seventh tooltip, stored in sinforead7.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead7() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead7 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead7";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread7 for imread7, placed top centre over its element with no
        /// animation.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread7() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread7";
            @__ctrl.TargetControlID = "imread7";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the eighth tooltip, stored in sinforead8.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead8() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead8 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead8";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread8 for imread8. It wraps sinforead8 between two whitespace literals.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread8() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread8";
            @__ctrl.TargetControlID = "imread8";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead8();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settings info control for the ninth tooltip, stored in sinforead9.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead9() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead9 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead9";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread9 for imread9, with the callout arrow turned off like the others.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread9() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread9";
            @__ctrl.TargetControlID = "imread9";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinforead9();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the tenth and last settings info control, stored in sinforead10. Its ID has two
        /// digits but follows the same sinforeadN pattern.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforead10() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead10 = @__ctrl;
            @__ctrl.InitializeAsUserControl(Page);
            @__ctrl.ID = "sinforead10";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds tooltip ttread10, the last of the ten pairs, where tooltip N always targets
        /// imreadN and wraps sinforeadN.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttread10() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttread10";
            // Points at imread10 by server ID. Like every tooltip here, it relies on IsClientID
            // being false so that this name is not taken as a rendered client ID.
            @__ctrl.TargetControlID = "imread10";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            // Calling the inner builder assigns sinforead10, which stays unset until this tooltip
            // has been built.
            @__ctrl1 = this.__BuildControlsinforead10();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
    }
}
