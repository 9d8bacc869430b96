/*
 * Builds part of the control tree for a web mail settings page. The composing tab holds format and
 * forward option lists, a checkbox with its label and hidden input, and an autosave-minutes box.
 * Further builders make the read-receipt and delete-behaviour radio lists, info images and
 * click-triggered tooltips that wrap settings info controls. Each builder creates a control,
 * stores it in the page field of the same name, applies the page skin, sets its ID and attributes,
 * and returns it. Container builders call child builders in markup order, so the call order
 * decides the rendered order. Render delegates write "Translation" resource text and place their
 * children by position.
 */
namespace ASP {
    
    
    public partial class webadmin_domain_setting_webmail_aspx : global::WebAdmin_Domain_Setting_Webmail, System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Builds the "Info" image that ttcomp4 attaches to. The tooltip finds it only through the
        /// ID string "imcomp4", so both sides must change together.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimcomp4() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 85 "\webadmin/domain/setting/webmail.aspx"
            this.imcomp4 = @__ctrl;
            
            #line default
            #line hidden
            // SkinID is set before ApplyStyleSheetSkin because the skin lookup reads SkinID to
            // choose the named "Info" skin. If SkinID were set after the call, the image would get
            // the default skin instead.
            @__ctrl.SkinID = "Info";
            
            #line 85 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            // ttcomp4 uses TargetControlID "imcomp4" with IsClientID false, so this server ID is
            // the one the tooltip resolves.
            @__ctrl.ID = "imcomp4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the numeric box's client keypress hook by function name. The "radtxt_KeyPress"
        /// function must exist in the page's script, because only the name string is stored here.
        /// </summary>
        private void __BuildControl__control75(global::Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Builds the numeric box for the autosave interval. __Render__control74 writes the literal
        /// "mins." right after it, so the value is read as minutes in the rendered text.
        /// </summary>
        private global::Telerik.Web.UI.RadNumericTextBox __BuildControltxtautosave() {
            global::Telerik.Web.UI.RadNumericTextBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadNumericTextBox();
            
            #line 88 "\webadmin/domain/setting/webmail.aspx"
            this.txtautosave = @__ctrl;
            
            #line default
            #line hidden
            
            #line 88 "\webadmin/domain/setting/webmail.aspx"
            // Skinning runs before the ID, width and client events are set, so those explicit
            // values take precedence over anything the skin supplied.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "txtautosave";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
            // The box's own ClientEvents object is passed in, so the keypress hook belongs to this
            // box only and not to the other inputs.
            this.__BuildControl__control75(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Info" image that ttcomp5 targets by the ID "imcomp5". This image sits inside
        /// the autosave div rather than directly in the page view.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimcomp5() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 104 "\webadmin/domain/setting/webmail.aspx"
            this.imcomp5 = @__ctrl;
            
            #line default
            #line hidden
            // As with the other info images, SkinID must be set before ApplyStyleSheetSkin for the
            // "Info" skin to be picked.
            @__ctrl.SkinID = "Info";
            
            #line 104 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "imcomp5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the autosave row as a div with class "normal-text". It adds txtautosave first and
        /// imcomp5 second, because __Render__control74 reaches them as Controls[0] and Controls[1].
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control74() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 84 "\webadmin/domain/setting/webmail.aspx"
            // Once a render delegate is set, the div no longer renders its children by itself.
            // They appear only where __Render__control74 calls RenderControl on them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control74));
            
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "normal-text";
            // The numeric box must be the first child added, because the render delegate treats
            // index 0 as the box.
            global::Telerik.Web.UI.RadNumericTextBox __ctrl1 = this.__BuildControltxtautosave();
            
            #line 87 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Controls.Add(__ctrl1);
            
            #line default
            #line hidden
            // The info image must be the second child added, because the render delegate treats
            // index 1 as the image.
            global::System.Web.UI.WebControls.Image __ctrl2 = this.__BuildControlimcomp5();
            
            #line 103 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Controls.Add(__ctrl2);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the autosave row in this order: the localized message, whitespace, the numeric
        /// box (child 0), the literal "mins.&amp;nbsp;", then the info image (child 1). With the
        /// message "Save every", the output reads "Save every [box]mins. [info icon]". Swapping the
        /// add order in __BuildControl__control74 would put the icon before "mins." and the box
        /// after it.
        /// </summary>
        private void __Render__control74(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 85 "\webadmin/domain/setting/webmail.aspx"
            // GetGlobalResourceObject returns an object, and Write prints its string form. The
            // message therefore follows the current UI culture's "Translation" resources.
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailAutomaticallySaveMessage"));
            
            #line default
            #line hidden
            
            #line 87 "\webadmin/domain/setting/webmail.aspx"
            __w.Write("\r\n\t\t\t\t\t\t\t");
            
            #line default
            #line hidden
            
            #line 103 "\webadmin/domain/setting/webmail.aspx"
            parameterContainer.Controls[0].RenderControl(__w);
            
            #line default
            #line hidden
            // Unlike the message, "mins." is fixed text and does not change with the resource
            // culture.
            __w.Write("mins.&nbsp;\r\n\t\t\t\t\t\t\t");
            
            #line 104 "\webadmin/domain/setting/webmail.aspx"
            // Indexes past the box to the image. With fewer than two children in the div, this
            // line would throw instead of rendering.
            parameterContainer.Controls[1].RenderControl(__w);
            
            #line default
            #line hidden
            __w.Write("\r\n\t\t\t\t\t\t");
        }
        
        /// <summary>
        /// Builds a server-side hidden input that sits next to the chkincmsg checkbox. Its value
        /// posts back with the form and can be read through the chkincmsg_hiddeninp field.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkincmsg_hiddeninp() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line 109 "\webadmin/domain/setting/webmail.aspx"
            this.chkincmsg_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ID = "chkincmsg_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the settings info control that becomes the body of ttcomp2. It is created with
        /// new, so it needs explicit initialization against the page before use.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfocomp2() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 121 "\webadmin/domain/setting/webmail.aspx"
            this.sinfocomp2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 121 "\webadmin/domain/setting/webmail.aspx"
            // InitializeAsUserControl links the new user control to this page so that its own
            // lifecycle runs. It is called before the ID and properties are set, and the other
            // three info builders follow the same order.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinfocomp2";
            
            #line 121 "\webadmin/domain/setting/webmail.aspx"
            // Convert.ToString with the current culture turns the resource object into the tooltip
            // text. A null resource value becomes an empty string rather than an exception.
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for imcomp2. It opens on click, sits top-centre against the image
        /// with no animation or callout, and closes when the pointer leaves the tooltip.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp2() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            
            #line 118 "\webadmin/domain/setting/webmail.aspx"
            this.ttcomp2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 118 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "ttcomp2";
            @__ctrl.TargetControlID = "imcomp2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            // With IsClientID false, TargetControlID is read as a server ID ("imcomp2") and
            // resolved to the image's rendered id, rather than being used as a raw client id.
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // The IParserAccessor cast lets the tooltip take children the way markup parsing
            // would. The whitespace literals and sinfocomp2 become the tooltip's content, in that
            // order.
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfocomp2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info control shown inside ttcomp3. It uses the same initialize-then-configure
        /// order and the same "GeneralLblSvrDomainApply" text as sinfocomp2.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfocomp3() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 134 "\webadmin/domain/setting/webmail.aspx"
            this.sinfocomp3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 134 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinfocomp3";
            
            #line 134 "\webadmin/domain/setting/webmail.aspx"
            // All four composing-tab info controls read the same resource key, so their toolbar
            // tooltip text is identical.
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for imcomp3 with the same click-to-show, leave-to-hide settings as
        /// ttcomp2. Its content is sinfocomp3 between whitespace literals.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp3() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            
            #line 131 "\webadmin/domain/setting/webmail.aspx"
            this.ttcomp3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 131 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "ttcomp3";
            // This must match the image ID set in __BuildControlimcomp3, or the tooltip has
            // nothing to attach to.
            @__ctrl.TargetControlID = "imcomp3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfocomp3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info control shown inside ttcomp4. The page field sinfocomp4 is set before
        /// initialization, so the field refers to the control throughout its setup.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfocomp4() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 147 "\webadmin/domain/setting/webmail.aspx"
            this.sinfocomp4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 147 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinfocomp4";
            
            #line 147 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for imcomp4, the info image next to the chkincmsg checkbox label. Its
        /// settings match the other composing-tab tooltips.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp4() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            
            #line 144 "\webadmin/domain/setting/webmail.aspx"
            this.ttcomp4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 144 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "ttcomp4";
            // "imcomp4" is the ID set in __BuildControlimcomp4, and the two strings must stay in
            // step.
            @__ctrl.TargetControlID = "imcomp4";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfocomp4();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info control shown inside ttcomp5, which is the tooltip for the autosave
        /// row's info image.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfocomp5() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 160 "\webadmin/domain/setting/webmail.aspx"
            this.sinfocomp5 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 160 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinfocomp5";
            
            #line 160 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for imcomp5. That image lives inside the autosave div, but a server
        /// ID lookup still reaches it because the div adds no naming scope of its own.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp5() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            
            #line 157 "\webadmin/domain/setting/webmail.aspx"
            this.ttcomp5 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 157 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "ttcomp5";
            // Links this tooltip to the image added as child 1 of the autosave div.
            @__ctrl.TargetControlID = "imcomp5";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfocomp5();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the composing tab's page view. The contents are added as one sequence of literals
        /// and controls, and that sequence is the rendered HTML. The literal strings open and close
        /// table rows and cells, so a control inserted or moved here must go between the right
        /// literals to keep the tags balanced.
        /// </summary>
        private global::Telerik.Web.UI.RadPageView __BuildControlPageViewComposing() {
            global::Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadPageView();
            
            #line 76 "\webadmin/domain/setting/webmail.aspx"
            this.PageViewComposing = @__ctrl;
            
            #line default
            #line hidden
            
            #line 76 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "PageViewComposing";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the outer two-column table. The first cell receives __control66, and the
            // second cell holds the nested option tables that follow.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control66();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            // The format option list goes in the first cell of a nested table, with its info image
            // imcomp2 in the next cell.
            global::System.Web.UI.WebControls.RadioButtonList __ctrl2 = this.__BuildControlRadioFormatOption();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            global::System.Web.UI.WebControls.Image __ctrl3 = this.__BuildControlimcomp2();
            __parser.AddParsedSubObject(__ctrl3);
            // This literal markup is read from the page's stored resource text instead of an
            // inline string. The arguments locate that text within the resource.
            __parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(34904, 305, true));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4 = this.__BuildControl__control70();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            // The forward option list and its info image imcomp3 get their own nested table after
            // __control70 and a line break.
            global::System.Web.UI.WebControls.RadioButtonList __ctrl5 = this.__BuildControlRadioFwdOption();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            global::System.Web.UI.WebControls.Image __ctrl6 = this.__BuildControlimcomp3();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <br />\r\n                        "));
            // The checkbox, its label and the info image imcomp4 sit on one line after the forward
            // option table. A line break follows them, and then the autosave row.
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl7 = this.__BuildControlchkincmsg();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8 = this.__BuildControllblchkincmsg();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            global::System.Web.UI.WebControls.Image __ctrl9 = this.__BuildControlimcomp4();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        "));
            // The autosave row renders its message, box, "mins." and image through its own render
            // delegate.
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl10 = this.__BuildControl__control74();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            // The hidden input is added after the autosave row but inside the same table cell, so
            // it posts back with the tab's other fields.
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl11 = this.__BuildControlchkincmsg_hiddeninp();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\t\t\t"));
            // The four tooltips are added after the table closes. They sit outside the layout
            // cells and show next to their target images only when clicked.
            global::Telerik.Web.UI.RadToolTip __ctrl12 = this.__BuildControlttcomp2();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::Telerik.Web.UI.RadToolTip __ctrl13 = this.__BuildControlttcomp3();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::Telerik.Web.UI.RadToolTip __ctrl14 = this.__BuildControlttcomp4();
            __parser.AddParsedSubObject(__ctrl14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::Telerik.Web.UI.RadToolTip __ctrl15 = this.__BuildControlttcomp5();
            __parser.AddParsedSubObject(__ctrl15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a "formlabel" span whose text comes only from __Render__control76. Any child
        /// added to it would not render, because the delegate never calls its children.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control76() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            
            #line 167 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control76));
            
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "WebMailUponReceivingRequest" text as the label for the
        /// read-receipt action list.
        /// </summary>
        private void __Render__control76(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 167 "\webadmin/domain/setting/webmail.aspx"
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailUponReceivingRequest"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Value is fixed English text while Text is localized. The posted selection is therefore
        /// the same string in every UI language: choosing this item posts "Never send a read
        /// receipt" whatever the display language.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control78() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Never send a read receipt";
            
            #line 171 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailNeverSendAReadReceipt"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second read-receipt item. Its posted value is "Prompt before replying", and the display
        /// text comes from "WebMailPromptBeforeRelying".
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control79() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Prompt before replying";
            
            #line 172 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailPromptBeforeRelying"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Third item. Server-side matching on Value sees "Always send a read receipt" regardless
        /// of what the localized text reads.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control80() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Always send a read receipt";
            
            #line 173 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailAlwaysSendARead"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three read-receipt items in display order, indexes 0 to 2. Code that selects by
        /// index depends on this order as much as code that matches on Value depends on the
        /// strings.
        /// </summary>
        private void __BuildControl__control77(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            global::System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control78();
            
            #line 170 "\webadmin/domain/setting/webmail.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control79();
            
            #line 171 "\webadmin/domain/setting/webmail.aspx"
            __ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control80();
            
            #line 172 "\webadmin/domain/setting/webmail.aspx"
            __ctrl.Add(__ctrl3);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the read-receipt action list. Its item values are fixed strings, so saved
        /// settings can be matched back to an item.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioActionOption() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            
            #line 169 "\webadmin/domain/setting/webmail.aspx"
            this.RadioActionOption = @__ctrl;
            
            #line default
            #line hidden
            
            #line 169 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "RadioActionOption";
            // Attributes on a RadioButtonList render on its outer element, so a click on any of
            // its items reaches rb_Click by bubbling. RadioDeleteOption uses the same handler.
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            // The items are added after the skin is applied and the ID is set, directly into the
            // list's Items collection.
            this.__BuildControl__control77(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Info" image that ttrr1 targets by the ID "imrr1". SkinID again precedes
        /// ApplyStyleSheetSkin so the named skin is used.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimrr1() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 188 "\webadmin/domain/setting/webmail.aspx"
            this.imrr1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.SkinID = "Info";
            
            #line 188 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "imrr1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the request-read-receipt checkbox. A click passes the element itself to
        /// ToggleCheck. Its ID is what lblchkreqreceipt names in its "for" attribute.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkreqreceipt() {
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line 195 "\webadmin/domain/setting/webmail.aspx"
            this.chkreqreceipt = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ID = "chkreqreceipt";
            @__ctrl.Attributes["type"] = "checkbox";
            // The click hook receives "this", so one ToggleCheck function can serve more than one
            // checkbox.
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the checkbox's label element. Its text comes only from __Renderlblchkreqreceipt.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkreqreceipt() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line 196 "\webadmin/domain/setting/webmail.aspx"
            this.lblchkreqreceipt = @__ctrl;
            
            #line default
            #line hidden
            
            #line 196 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkreqreceipt));
            
            #line default
            #line hidden
            @__ctrl.ID = "lblchkreqreceipt";
            // The "for" attribute is the plain string "chkreqreceipt". Clicking the label toggles
            // the box only while the rendered checkbox id equals that string.
            @__ctrl.Attributes["for"] = "chkreqreceipt";
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "WebMailRequestForReadReceipt" text as the label's content.
        /// </summary>
        private void __Renderlblchkreqreceipt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 196 "\webadmin/domain/setting/webmail.aspx"
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailRequestForReadReceipt"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the "Info" image that ttrr2 targets by the ID "imrr2".
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimrr2() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 205 "\webadmin/domain/setting/webmail.aspx"
            this.imrr2 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.SkinID = "Info";
            
            #line 205 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "imrr2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden input paired with chkreqreceipt. Like chkincmsg_hiddeninp, it posts
        /// its value with the form and is read through its page field.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkreqreceipt_hiddeninp() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line 212 "\webadmin/domain/setting/webmail.aspx"
            this.chkreqreceipt_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.ID = "chkreqreceipt_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "formlabel" span for the delete-behaviour list. Its render delegate writes
        /// only the localized text.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control81() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            
            #line 225 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control81));
            
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "formlabel";
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized "WebMailWhenDeleteingMail" text.
        /// </summary>
        private void __Render__control81(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 225 "\webadmin/domain/setting/webmail.aspx"
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailWhenDeleteingMail"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// First delete option. Its fixed value "Sent it to the Trash folder" is what posts back,
        /// while the display text comes from "WebMailSentItToFolder".
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control83() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Sent it to the Trash folder";
            
            #line 229 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailSentItToFolder"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Second delete option, posting the fixed value "Delete it permanently".
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control84() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Delete it permanently";
            
            #line 230 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailDeleteItPermanently"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the two delete options in display order, indexes 0 and 1.
        /// </summary>
        private void __BuildControl__control82(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            global::System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control83();
            
            #line 228 "\webadmin/domain/setting/webmail.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control84();
            
            #line 229 "\webadmin/domain/setting/webmail.aspx"
            __ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the delete-behaviour list. Its onclick uses the same rb_Click hook as
        /// RadioActionOption.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioDeleteOption() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            
            #line 227 "\webadmin/domain/setting/webmail.aspx"
            this.RadioDeleteOption = @__ctrl;
            
            #line default
            #line hidden
            
            #line 227 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "RadioDeleteOption";
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            this.__BuildControl__control82(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Info" image with the ID "immisc1". It uses the same skin-before-ID order as
        /// the other info images.
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimmisc1() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            
            #line 245 "\webadmin/domain/setting/webmail.aspx"
            this.immisc1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.SkinID = "Info";
            
            #line 245 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "immisc1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info control shown inside ttrr1, with the shared "GeneralLblSvrDomainApply"
        /// toolbar tooltip text.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinforr1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 253 "\webadmin/domain/setting/webmail.aspx"
            this.sinforr1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 253 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinforr1";
            
            #line 253 "\webadmin/domain/setting/webmail.aspx"
            // As above, Convert.ToString turns a null resource value into an empty tooltip string.
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for imrr1, the info image of the read-receipt action list. Its show,
        /// hide and position settings match the composing-tab tooltips.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttrr1() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            
            #line 250 "\webadmin/domain/setting/webmail.aspx"
            this.ttrr1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 250 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "ttrr1";
            // The target ID must match __BuildControlimrr1's ID.
            @__ctrl.TargetControlID = "imrr1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinforr1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info control shown inside ttrr2.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinforr2() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 266 "\webadmin/domain/setting/webmail.aspx"
            this.sinforr2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 266 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinforr2";
            
            #line 266 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for imrr2. Its content is sinforr2 between whitespace literals, added
        /// through IParserAccessor as in the other tooltips.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttrr2() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            
            #line 263 "\webadmin/domain/setting/webmail.aspx"
            this.ttrr2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 263 "\webadmin/domain/setting/webmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "ttrr2";
            // The target ID must match __BuildControlimrr2's ID.
            @__ctrl.TargetControlID = "imrr2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinforr2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the sinfomisc1 info control. Unlike the other info builders, it sets no
        /// ToolBarTooltip, so that property keeps whatever value the control starts with.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfomisc1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            
            #line 280 "\webadmin/domain/setting/webmail.aspx"
            this.sinfomisc1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 280 "\webadmin/domain/setting/webmail.aspx"
            // The control is still initialized against the page before its ID is set, as with the
            // other info controls.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            @__ctrl.ID = "sinfomisc1";
            return @__ctrl;
        }
    }
}
#pragma warning restore 1591
