namespace ASP {
    
    
    public partial class webadmin_user_setting_webmail_aspx : global::WebAdmin_User_Setting_Webmail, System.Web.IHttpHandler {
        
        private Telerik.Web.UI.RadToolTip __BuildControlttsign1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttsign1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttsign1";
            @__ctrl.TargetControlID = "imsign1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfosign1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadPageView __BuildControlPageViewSignature() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewSignature = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewSignature";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td valign=\"top\">\r\n                        "));
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControlimsign1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            Telerik.Web.UI.RadEditor __ctrl2;
            __ctrl2 = this.__BuildControlRadEditor1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
            Telerik.Web.UI.RadToolTip __ctrl3;
            __ctrl3 = this.__BuildControlttsign1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control80() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control80));
            return @__ctrl;
        }
        
        private void __Render__control80(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailUponReceivingRequest"));
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control82() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Never send a read receipt";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailNeverSendAReadReceipt"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control83() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Prompt before replying";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailPromptBeforeRelying"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control84() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Always send a read receipt";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailAlwaysSendARead"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control81(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl1;
            __ctrl1 = this.__BuildControl__control82();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control83();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.ListItem __ctrl3;
            __ctrl3 = this.__BuildControl__control84();
            @__ctrl.Add(__ctrl3);
        }
        
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioActionOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioActionOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadioActionOption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            this.__BuildControl__control81(@__ctrl.Items);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimrr1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imrr1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imrr1";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkreqreceipt() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkreqreceipt = @__ctrl;
            @__ctrl.ID = "chkreqreceipt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkreqreceipt() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkreqreceipt = @__ctrl;
            @__ctrl.ID = "lblchkreqreceipt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkreqreceipt");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkreqreceipt));
            return @__ctrl;
        }
        
        private void __Renderlblchkreqreceipt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailRequestForReadReceipt"));
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimrr2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imrr2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imrr2";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkreqreceipt_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkreqreceipt_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkreqreceipt_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control85() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control85));
            return @__ctrl;
        }
        
        private void __Render__control85(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailWhenDeleteingMail"));
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control87() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Sent it to the Trash folder";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailSentItToFolder"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control88() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Delete it permanently";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailDeleteItPermanently"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control86(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl1;
            __ctrl1 = this.__BuildControl__control87();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control88();
            @__ctrl.Add(__ctrl2);
        }
        
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioDeleteOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioDeleteOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadioDeleteOption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            this.__BuildControl__control86(@__ctrl.Items);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimmisc1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.immisc1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "immisc1";
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinforr1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinforr1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforr1";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttrr1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttrr1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttrr1";
            @__ctrl.TargetControlID = "imrr1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n				"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinforr1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinforr2() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinforr2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforr2";
            @__ctrl.ToolBarTooltip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttrr2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttrr2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttrr2";
            @__ctrl.TargetControlID = "imrr2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n				"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinforr2();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            return @__ctrl;
        }
        
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfomisc1() {
            global::ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfomisc1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfomisc1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttmisc1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttmisc1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttmisc1";
            @__ctrl.TargetControlID = "immisc1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n				"));
            global::ASP.webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfomisc1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadPageView __BuildControlPageViewMiscellaneous() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewMiscellaneous = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewMiscellaneous";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control80();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList __ctrl2;
            __ctrl2 = this.__BuildControlRadioActionOption();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image __ctrl3;
            __ctrl3 = this.__BuildControlimrr1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <br />\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl4;
            __ctrl4 = this.__BuildControlchkreqreceipt();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n						"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControllblchkreqreceipt();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image __ctrl6;
            __ctrl6 = this.__BuildControlimrr2();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl7;
            __ctrl7 = this.__BuildControlchkreqreceipt_hiddeninp();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n				<tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
            __ctrl8 = this.__BuildControl__control85();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList __ctrl9;
            __ctrl9 = this.__BuildControlRadioDeleteOption();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image __ctrl10;
            __ctrl10 = this.__BuildControlimmisc1();
            @__parser.AddParsedSubObject(__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
            Telerik.Web.UI.RadToolTip __ctrl11;
            __ctrl11 = this.__BuildControlttrr1();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            Telerik.Web.UI.RadToolTip __ctrl12;
            __ctrl12 = this.__BuildControlttrr2();
            @__parser.AddParsedSubObject(__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n			"));
            Telerik.Web.UI.RadToolTip __ctrl13;
            __ctrl13 = this.__BuildControlttmisc1();
            @__parser.AddParsedSubObject(__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadMultiPage __BuildControlRadMultiPage1() {
            Telerik.Web.UI.RadMultiPage @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMultiPage();
            this.RadMultiPage1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadMultiPage1";
            @__ctrl.SelectedIndex = 0;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl1;
            __ctrl1 = this.__BuildControlPageViewGeneral();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl2;
            __ctrl2 = this.__BuildControlPageViewReading();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl3;
            __ctrl3 = this.__BuildControlPageViewSending();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl4;
            __ctrl4 = this.__BuildControlPageViewComposing();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl5;
            __ctrl5 = this.__BuildControlPageViewSignature();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl6;
            __ctrl6 = this.__BuildControlPageViewMiscellaneous();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.CheckBox __BuildControlcurrStatus() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.currStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "currStatus";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Literal __BuildControlcurrErr() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.currErr = @__ctrl;
            @__ctrl.ID = "currErr";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control92() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "stoolmain";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control93() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadMultiPage1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control94() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "currStatus";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control95() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "currErr";
            return @__ctrl;
        }
        
        private void __BuildControl__control91(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control92();
            @__ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl2 = this.__BuildControl__control93();
            @__ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl3;
            __ctrl3 = this.__BuildControl__control94();
            @__ctrl.Add(__ctrl3);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl4;
            __ctrl4 = this.__BuildControl__control95();
            @__ctrl.Add(__ctrl4);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control90() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control91(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void __BuildControl__control89(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1;
            __ctrl1 = this.__BuildControl__control90();
            @__ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control89(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private void __BuildControl__control96(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(34460, 799, true));
        }
        
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control97() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control96));
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control97();
            @__ctrl.Localization = __ctrl1;
            return @__ctrl;
        }
    }
}
