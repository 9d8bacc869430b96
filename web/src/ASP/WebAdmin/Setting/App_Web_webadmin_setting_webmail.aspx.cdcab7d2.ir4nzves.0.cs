/*
 * Builds part of the server control tree for the webmail settings page: the Composing and
 * Miscellaneous tab views, the multi-page that holds all five tab views, and one Ajax setting.
 * Each builder creates a control, stores it in the page's field of the same name, sets its
 * properties and returns it to the builder that called it. Parent builders add children through
 * IParserAccessor.AddParsedSubObject, with literal markup between them, so the order of calls is
 * the order of the rendered HTML. Control flows from RadMultiPage1 into each page view, then into
 * radio lists, info images, checkboxes and tooltips, and from each tooltip into a settinginfo user
 * control.
 */
namespace ASP {
    using Telerik.Web.UI;
    using System;

    public partial class webadmin_setting_webmail_aspx : WebAdmin_Setting_Webmail, System.Web.IHttpHandler {

        /// <summary>
        /// Builds the click-to-open tooltip for the imcomp3 info image, with a settinginfo user
        /// control as its body. The ttcomp4, ttcomp5, ttrr1, ttrr2 and ttmisc1 builders follow the
        /// same steps and differ only in ID, target and child.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttcomp3() {

            Telerik.Web.UI.RadToolTip ctrl = new Telerik.Web.UI.RadToolTip();
            // The field is set before any property is set, so page code that reads ttcomp3 gets
            // this instance.
            this.ttcomp3 = ctrl;
            // The theme's stylesheet skin is applied before the explicit settings below, so the
            // values set here take precedence over the skin.
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ttcomp3";
            // The tooltip attaches to its target by ID string alone. Renaming the imcomp3 image
            // without changing this string leaves the tooltip with no target.
            ctrl.TargetControlID = "imcomp3";
            // The tooltip opens on click, not on hover. With HideEvent set to LeaveToolTip below,
            // it closes when the pointer leaves the tooltip itself, so the user can move into it
            // and read the settinginfo content.
            ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
#line 59 "webadmin/setting_webmail.aspx"
            // False means TargetControlID holds a server-side ID and not a rendered client ID,
            // which is why the plain "imcomp3" string is enough.
            ctrl.IsClientID =  false ;
#line default
#line hidden
            ctrl.ShowCallout =  false ;
            ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // The tooltip's content is made of parsed children. The whitespace literals only keep
            // the markup's layout, and the user control between them becomes the tooltip body.
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            // The settinginfo control is created by its own builder and added here, so it is owned
            // by this tooltip and not by the page view.
            webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinfocomp3();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo user control shown inside ttcomp4 and keeps it in sinfocomp4.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfocomp4() {

            webadmin_control_settinginfo_ascx ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfocomp4 = ctrl;
            // A user control created in code has to be bound to the page with
            // InitializeAsUserControl before it joins the tree. Without this call it would not be
            // set up against this page.
            ctrl.InitializeAsUserControl(this.Page);
            ctrl.ID = "sinfocomp4";
            return ctrl;
        }
        
        /// <summary>
        /// Same setup as ttcomp3, but it targets imcomp4 and holds sinfocomp4.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttcomp4() {

            Telerik.Web.UI.RadToolTip ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttcomp4 = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ttcomp4";
            // Must match the ID of the image the Composing view adds through
            // __BuildControlimcomp4.
            ctrl.TargetControlID = "imcomp4";
            ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
#line 123 "webadmin/setting_webmail.aspx"
            ctrl.IsClientID =  false ;
#line default
#line hidden
            ctrl.ShowCallout =  false ;
            ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinfocomp4();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo user control shown inside ttcomp5 and keeps it in sinfocomp5.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfocomp5() {

            webadmin_control_settinginfo_ascx ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfocomp5 = ctrl;
            ctrl.InitializeAsUserControl(this.Page);
            ctrl.ID = "sinfocomp5";
            return ctrl;
        }
        
        /// <summary>
        /// Same setup as ttcomp3, but it targets imcomp5 and holds sinfocomp5.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttcomp5() {

            Telerik.Web.UI.RadToolTip ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttcomp5 = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ttcomp5";
            // Must match the ID of the image added through __BuildControlimcomp5.
            ctrl.TargetControlID = "imcomp5";
            ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
#line 157 "webadmin/setting_webmail.aspx"
            ctrl.IsClientID =  false ;
#line default
#line hidden
            ctrl.ShowCallout =  false ;
            ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinfocomp5();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return ctrl;
        }
        
        /// <summary>
        /// Builds the Composing tab: a two-column table with a label cell and an options cell. The
        /// options cell holds the format radio list, the forward radio list, the chkincmsg checkbox
        /// with its label and hidden input, and info images. After the table come the four tooltips
        /// that attach to those images.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewComposing() {

            Telerik.Web.UI.RadPageView ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewComposing = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "PageViewComposing";
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            // The opening table markup is a plain literal. Only the pieces that need server access
            // are real controls.
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl1 = this.__BuildControl__control65();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList ctrl2 = this.__BuildControlRadioFormatOption();
            parentParserAccessor.AddParsedSubObject(ctrl2);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image ctrl3 = this.__BuildControlimcomp2();
            parentParserAccessor.AddParsedSubObject(ctrl3);
            // The markup between the imcomp2 image and the next label comes from the page's
            // resource block and not from an inline string. The same text lands in the output
            // either way.
            parentParserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(30765, 305, true));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl4 = this.__BuildControl__control69();
            parentParserAccessor.AddParsedSubObject(ctrl4);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            // The forward-option radio list sits in its own nested table next to the imcomp3 info
            // image, which ttcomp3 targets.
            System.Web.UI.WebControls.RadioButtonList ctrl5 = this.__BuildControlRadioFwdOption();
            parentParserAccessor.AddParsedSubObject(ctrl5);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image ctrl6 = this.__BuildControlimcomp3();
            parentParserAccessor.AddParsedSubObject(ctrl6);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <br />\r\n\t\t\t\t\t\t"));
            // The checkbox, its label, the imcomp4 info image and the hidden input are added one
            // after another, so they render in that order inside the same cell.
            System.Web.UI.HtmlControls.HtmlInputCheckBox ctrl7 = this.__BuildControlchkincmsg();
            parentParserAccessor.AddParsedSubObject(ctrl7);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl8 = this.__BuildControllblchkincmsg();
            parentParserAccessor.AddParsedSubObject(ctrl8);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image ctrl9 = this.__BuildControlimcomp4();
            parentParserAccessor.AddParsedSubObject(ctrl9);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl10 = this.__BuildControl__control73();
            parentParserAccessor.AddParsedSubObject(ctrl10);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            // The hidden input chkincmsg_hiddeninp is added to the same cell as the checkbox, so
            // it is posted with the form.
            System.Web.UI.HtmlControls.HtmlInputHidden ctrl11 = this.__BuildControlchkincmsg_hiddeninp();
            parentParserAccessor.AddParsedSubObject(ctrl11);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\t\t\t"));
            // All the tooltips are added after the table closes. They render outside the layout
            // and reach their images only by the server IDs set in their builders.
            Telerik.Web.UI.RadToolTip ctrl12 = this.__BuildControlttcomp2();
            parentParserAccessor.AddParsedSubObject(ctrl12);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl13 = this.__BuildControlttcomp3();
            parentParserAccessor.AddParsedSubObject(ctrl13);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl14 = this.__BuildControlttcomp4();
            parentParserAccessor.AddParsedSubObject(ctrl14);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl15 = this.__BuildControlttcomp5();
            parentParserAccessor.AddParsedSubObject(ctrl15);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return ctrl;
        }
        
        /// <summary>
        /// Builds the "formlabel" span that heads the read-receipt option in the Miscellaneous tab.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control75() {

            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // The span has no child controls, so its text comes only from the render delegate,
            // which runs when the page renders and not while the tree is built.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control75));
#line 176 "webadmin/setting_webmail.aspx"
            __ctrl.Attributes["class"] = "formlabel";
#line default
#line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the localized heading into the span. The resource is looked up on each render, so
        /// the text follows the culture of the current request.
        /// </summary>
        private void __Render__control75(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
#line 176 "webadmin/setting_webmail.aspx"
 // HtmlTextWriter.Write(object) writes nothing for null, so a missing Translation key gives an
 // empty label and not an error.
 __w.Write(GetGlobalResourceObject("Translation", "WebMailUponReceivingRequest")); 
#line default
#line hidden
        }
        
        /// <summary>
        /// The first read-receipt option. Its Value is a fixed English string and its Text is
        /// localized, so the posted selection is the same whatever the UI language.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control77() {

            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            // Code that reads RadioActionOption's selected value has to compare against this exact
            // string. Changing it changes what is posted.
            __ctrl.Value = "Never send a read receipt";
#line 183 "webadmin/setting_webmail.aspx"
            // Convert.ToString returns an empty string for a null resource, so a missing key shows
            // a blank option instead of throwing.
            __ctrl.Text =  Convert.ToString(GetGlobalResourceObject("Translation", "WebMailNeverSendAReadReceipt"), System.Globalization.CultureInfo.CurrentCulture) ;
#line default
#line hidden
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control78() {

            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "Prompt before replying";
#line 184 "webadmin/setting_webmail.aspx"
            // The displayed text comes from the "WebMailPromptBeforeRelying" key as it stands. The
            // posted value is "Prompt before replying".
            __ctrl.Text =  Convert.ToString(GetGlobalResourceObject("Translation", "WebMailPromptBeforeRelying"), System.Globalization.CultureInfo.CurrentCulture) ;
#line default
#line hidden
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control79() {

            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "Always send a read receipt";
#line 185 "webadmin/setting_webmail.aspx"
            // The third option's display text. Its value is "Always send a read receipt".
            __ctrl.Text =  Convert.ToString(GetGlobalResourceObject("Translation", "WebMailAlwaysSendARead"), System.Globalization.CultureInfo.CurrentCulture) ;
#line default
#line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the list in a fixed order that sets each item's index: 0 is "Never send a read
        /// receipt", 1 is "Prompt before replying" and 2 is "Always send a read receipt". None is
        /// marked selected here.
        /// </summary>
        private void __BuildControl__control76(System.Web.UI.WebControls.ListItemCollection __ctrl) {

            System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control77();
            __ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control78();
            __ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control79();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Builds the read-receipt radio list for the Miscellaneous tab and stores it in
        /// RadioActionOption.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioActionOption() {

            System.Web.UI.WebControls.RadioButtonList ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioActionOption = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "RadioActionOption";
#line 181 "webadmin/setting_webmail.aspx"
            // The attribute is set on the list as a whole, so the client rb_Click() handler is
            // attached to the rendered list and not to each radio input separately.
            ctrl.Attributes["onclick"] = "rb_Click();";
#line default
#line hidden
            // The items are filled after the ID and attributes are set, straight into the list's
            // own Items collection.
            this.__BuildControl__control76(ctrl.Items);
            return ctrl;
        }
        
        /// <summary>
        /// Builds the imrr1 info image that ttrr1 opens on click.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimrr1() {

            System.Web.UI.WebControls.Image ctrl = new System.Web.UI.WebControls.Image();
            this.imrr1 = ctrl;
            // SkinID has to be set before ApplyStyleSheetSkin, because that call uses it to pick
            // the "Info" skin. In the other order the image would get the default skin.
            ctrl.SkinID = "Info";
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "imrr1";
            return ctrl;
        }
        
        /// <summary>
        /// Builds the request-read-receipt checkbox. Its server-side checked state is posted back,
        /// and the client click handler runs first.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkreqreceipt() {

            System.Web.UI.HtmlControls.HtmlInputCheckBox ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkreqreceipt = ctrl;
            ctrl.ID = "chkreqreceipt";
#line 216 "webadmin/setting_webmail.aspx"
            ctrl.Attributes["type"] = "checkbox";
#line default
#line hidden
#line 216 "webadmin/setting_webmail.aspx"
            // Clicking calls the client ToggleCheck function and passes the checkbox element
            // itself.
            ctrl.Attributes["onclick"] = "ToggleCheck(this);";
#line default
#line hidden
            return ctrl;
        }
        
        /// <summary>
        /// Builds the label for chkreqreceipt. Its text comes from a render delegate and not from
        /// child controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkreqreceipt() {

            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkreqreceipt = __ctrl;
            __ctrl.ID = "lblchkreqreceipt";
#line 217 "webadmin/setting_webmail.aspx"
            // The for attribute names chkreqreceipt by its ID string, so clicking the label text
            // is meant to act on that checkbox.
            __ctrl.Attributes["for"] = "chkreqreceipt";
#line default
#line hidden
            // The delegate is set after the attributes. It only supplies the inner text when the
            // label renders.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkreqreceipt));
            return __ctrl;
        }
        
        private void __Renderlblchkreqreceipt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
#line 217 "webadmin/setting_webmail.aspx"
     // Writes the localized caption. A missing resource writes nothing.
     __w.Write(GetGlobalResourceObject("Translation", "WebMailRequestForReadReceipt")); 
#line default
#line hidden
        }
        
        /// <summary>
        /// Builds the imrr2 info image next to the checkbox label, with the same "Info" skin as
        /// imrr1.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimrr2() {

            System.Web.UI.WebControls.Image ctrl = new System.Web.UI.WebControls.Image();
            this.imrr2 = ctrl;
            ctrl.SkinID = "Info";
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "imrr2";
            return ctrl;
        }
        
        /// <summary>
        /// Builds the hidden input that goes with chkreqreceipt. It is added right after imrr2 in
        /// the same table cell.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkreqreceipt_hiddeninp() {

            System.Web.UI.HtmlControls.HtmlInputHidden ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkreqreceipt_hiddeninp = ctrl;
            ctrl.ID = "chkreqreceipt_hiddeninp";
#line 223 "webadmin/setting_webmail.aspx"
            ctrl.Attributes["type"] = "hidden";
#line default
#line hidden
            return ctrl;
        }
        
        /// <summary>
        /// Builds the "formlabel" heading for the delete-mail options, using the same span and
        /// render-delegate pattern as the read-receipt heading.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control80() {

            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control80));
#line 194 "webadmin/setting_webmail.aspx"
            __ctrl.Attributes["class"] = "formlabel";
#line default
#line hidden
            return __ctrl;
        }
        
        private void __Render__control80(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
#line 194 "webadmin/setting_webmail.aspx"
 // Localized text from the "WebMailWhenDeleteingMail" key as it stands, written when the page
 // renders.
 __w.Write(GetGlobalResourceObject("Translation", "WebMailWhenDeleteingMail")); 
#line default
#line hidden
        }
        
        /// <summary>
        /// First delete option, at index 0. The posted value is fixed and the shown text is
        /// localized.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control82() {

            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "Sent it to the Trash folder";
#line 201 "webadmin/setting_webmail.aspx"
            __ctrl.Text =  Convert.ToString(GetGlobalResourceObject("Translation", "WebMailSentItToFolder"), System.Globalization.CultureInfo.CurrentCulture) ;
#line default
#line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Second delete option, at index 1, with the value "Delete it permanently".
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control83() {

            System.Web.UI.WebControls.ListItem __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "Delete it permanently";
#line 202 "webadmin/setting_webmail.aspx"
            __ctrl.Text =  Convert.ToString(GetGlobalResourceObject("Translation", "WebMailDeleteItPermanently"), System.Globalization.CultureInfo.CurrentCulture) ;
#line default
#line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the two delete options in order: the Trash-folder value first, the permanent-delete
        /// value second. Neither is preselected.
        /// </summary>
        private void __BuildControl__control81(System.Web.UI.WebControls.ListItemCollection __ctrl) {

            System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control82();
            __ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control83();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the delete-behaviour radio list. It shares the rb_Click() client handler with
        /// RadioActionOption.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioDeleteOption() {

            System.Web.UI.WebControls.RadioButtonList ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioDeleteOption = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "RadioDeleteOption";
#line 199 "webadmin/setting_webmail.aspx"
            // Both radio lists on this tab call the same client function, so that function cannot
            // tell them apart from this attribute alone.
            ctrl.Attributes["onclick"] = "rb_Click();";
#line default
#line hidden
            this.__BuildControl__control81(ctrl.Items);
            return ctrl;
        }
        
        /// <summary>
        /// Builds the immisc1 info image beside the delete options. ttmisc1 targets it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimmisc1() {

            System.Web.UI.WebControls.Image ctrl = new System.Web.UI.WebControls.Image();
            this.immisc1 = ctrl;
            ctrl.SkinID = "Info";
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "immisc1";
            return ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo body for ttrr1. Like every settinginfo builder it must call
        /// InitializeAsUserControl before the control is added.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforr1() {

            webadmin_control_settinginfo_ascx ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforr1 = ctrl;
            ctrl.InitializeAsUserControl(this.Page);
            ctrl.ID = "sinforr1";
            return ctrl;
        }
        
        /// <summary>
        /// Tooltip for imrr1, built the same way as ttcomp3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttrr1() {

            Telerik.Web.UI.RadToolTip ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttrr1 = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ttrr1";
            // Must equal the ID set in __BuildControlimrr1, "imrr1".
            ctrl.TargetControlID = "imrr1";
            ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
#line 212 "webadmin/setting_webmail.aspx"
            ctrl.IsClientID =  false ;
#line default
#line hidden
            ctrl.ShowCallout =  false ;
            ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinforr1();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo body for ttrr2.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinforr2() {

            webadmin_control_settinginfo_ascx ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforr2 = ctrl;
            ctrl.InitializeAsUserControl(this.Page);
            ctrl.ID = "sinforr2";
            return ctrl;
        }
        
        /// <summary>
        /// Tooltip for imrr2, built the same way as ttcomp3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttrr2() {

            Telerik.Web.UI.RadToolTip ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttrr2 = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ttrr2";
            // Must equal "imrr2", the ID given in __BuildControlimrr2.
            ctrl.TargetControlID = "imrr2";
            ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
#line 222 "webadmin/setting_webmail.aspx"
            ctrl.IsClientID =  false ;
#line default
#line hidden
            ctrl.ShowCallout =  false ;
            ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinforr2();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo body for ttmisc1.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfomisc1() {

            webadmin_control_settinginfo_ascx ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfomisc1 = ctrl;
            ctrl.InitializeAsUserControl(this.Page);
            ctrl.ID = "sinfomisc1";
            return ctrl;
        }
        
        /// <summary>
        /// Tooltip for the delete-options info image, built the same way as ttcomp3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttmisc1() {

            Telerik.Web.UI.RadToolTip ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttmisc1 = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ttmisc1";
            // Must equal "immisc1", the ID set in __BuildControlimmisc1.
            ctrl.TargetControlID = "immisc1";
            ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
#line 205 "webadmin/setting_webmail.aspx"
            ctrl.IsClientID =  false ;
#line default
#line hidden
            ctrl.ShowCallout =  false ;
            ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinfomisc1();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return ctrl;
        }
        
        /// <summary>
        /// Builds the Miscellaneous tab as a two-row table. The first row holds the read-receipt
        /// heading, the RadioActionOption list with imrr1, the checkbox with its label, imrr2 and
        /// the hidden input. The second row holds the delete heading and the RadioDeleteOption list
        /// with immisc1. The three tooltips are added after the table.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewMiscellaneous() {

            Telerik.Web.UI.RadPageView ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewMiscellaneous = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "PageViewMiscellaneous";
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl1 = this.__BuildControl__control75();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList ctrl2 = this.__BuildControlRadioActionOption();
            parentParserAccessor.AddParsedSubObject(ctrl2);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image ctrl3 = this.__BuildControlimrr1();
            parentParserAccessor.AddParsedSubObject(ctrl3);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <br />\r\n\t\t\t\t\t\t"));
            // The checkbox, its label, imrr2 and the hidden input are added in this order, which
            // is also their on-page order below the radio list.
            System.Web.UI.HtmlControls.HtmlInputCheckBox ctrl4 = this.__BuildControlchkreqreceipt();
            parentParserAccessor.AddParsedSubObject(ctrl4);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl5 = this.__BuildControllblchkreqreceipt();
            parentParserAccessor.AddParsedSubObject(ctrl5);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image ctrl6 = this.__BuildControlimrr2();
            parentParserAccessor.AddParsedSubObject(ctrl6);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputHidden ctrl7 = this.__BuildControlchkreqreceipt_hiddeninp();
            parentParserAccessor.AddParsedSubObject(ctrl7);
            // This literal closes the first row and opens the second, so the delete options render
            // under the read-receipt options.
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl8 = this.__BuildControl__control80();
            parentParserAccessor.AddParsedSubObject(ctrl8);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList ctrl9 = this.__BuildControlRadioDeleteOption();
            parentParserAccessor.AddParsedSubObject(ctrl9);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image ctrl10 = this.__BuildControlimmisc1();
            parentParserAccessor.AddParsedSubObject(ctrl10);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\t\t\t"));
            // The tooltips go in after the closing table markup. Each one finds its image by the
            // server ID it was given.
            Telerik.Web.UI.RadToolTip ctrl11 = this.__BuildControlttrr1();
            parentParserAccessor.AddParsedSubObject(ctrl11);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl12 = this.__BuildControlttrr2();
            parentParserAccessor.AddParsedSubObject(ctrl12);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl13 = this.__BuildControlttmisc1();
            parentParserAccessor.AddParsedSubObject(ctrl13);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return ctrl;
        }
        
        /// <summary>
        /// Builds the tab container and adds the five page views in a fixed order: General,
        /// Reading, Sending, Composing, Miscellaneous.
        /// </summary>
        private Telerik.Web.UI.RadMultiPage __BuildControlRadMultiPage1() {

            Telerik.Web.UI.RadMultiPage ctrl = new Telerik.Web.UI.RadMultiPage();
            this.RadMultiPage1 = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "RadMultiPage1";
#line 14 "webadmin/setting_webmail.aspx"
            // The index counts page views in the order they are added below, so 0 shows General on
            // first load and, for example, 3 would show Composing. Reordering the Add calls
            // changes which view each index means.
            ctrl.SelectedIndex = 0;
#line default
#line hidden
            System.Web.UI.IParserAccessor parentParserAccessor = ((System.Web.UI.IParserAccessor)(ctrl));
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            // Each page view comes from its own builder and is added in order. The whitespace
            // literals between them only keep the markup's layout.
            Telerik.Web.UI.RadPageView ctrl1 = this.__BuildControlPageViewGeneral();
            parentParserAccessor.AddParsedSubObject(ctrl1);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView ctrl2 = this.__BuildControlPageViewReading();
            parentParserAccessor.AddParsedSubObject(ctrl2);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView ctrl3 = this.__BuildControlPageViewSending();
            parentParserAccessor.AddParsedSubObject(ctrl3);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView ctrl4 = this.__BuildControlPageViewComposing();
            parentParserAccessor.AddParsedSubObject(ctrl4);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView ctrl5 = this.__BuildControlPageViewMiscellaneous();
            parentParserAccessor.AddParsedSubObject(ctrl5);
            parentParserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return ctrl;
        }
        
        /// <summary>
        /// Names stoolmain as a control to refresh when the Ajax setting fires, and shows
        /// RadAjaxLoadingPanel1 over it while the request runs.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control87() {

            Telerik.Web.UI.AjaxUpdatedControl __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
#line 231 "webadmin/setting_webmail.aspx"
            __ctrl.ControlID =  "stoolmain" ;
#line default
#line hidden
#line 231 "webadmin/setting_webmail.aspx"
            // The loading panel is linked by ID string only, so the panel needs exactly this ID
            // for it to appear.
            __ctrl.LoadingPanelID =  "RadAjaxLoadingPanel1" ;
#line default
#line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Names RadMultiPage1 as a second control to refresh. It has no loading panel, so nothing
        /// is overlaid on the tabs while it updates.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control88() {

            Telerik.Web.UI.AjaxUpdatedControl __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadMultiPage1";
            return __ctrl;
        }
        
        /// <summary>
        /// Adds both updated controls to the setting in order: stoolmain first, then RadMultiPage1.
        /// </summary>
        private void __BuildControl__control86(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {

            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control87();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control88();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds one Ajax setting: requests started by RadAjaxManager1 update the two controls
        /// listed in __BuildControl__control86.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control85() {

            Telerik.Web.UI.AjaxSetting __ctrl = new Telerik.Web.UI.AjaxSetting();
#line 230 "webadmin/setting_webmail.aspx"
            // The initiating control is named by ID string. A different manager ID would leave
            // this setting with no control to start it.
            __ctrl.AjaxControlID =  "RadAjaxManager1" ;
#line default
#line hidden
            this.__BuildControl__control86(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        /// <summary>
        /// Adds that single setting to the collection it is given, so RadAjaxManager1 is the only
        /// initiator set up here.
        /// </summary>
        private void __BuildControl__control84(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {

            Telerik.Web.UI.AjaxSetting __ctrl1 = this.__BuildControl__control85();
            __ctrl.Add(__ctrl1);
        }
    }
}
