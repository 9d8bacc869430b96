namespace ASP
{
    
    
    public partial class webadmin_setting_webmail_aspx : global::WebAdmin_Setting_Webmail, System.Web.IHttpHandler
    {
        
        #pragma warning disable 1591
        
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection __ctrl)
        {
            Telerik.Web.UI.RadToolBarButton tbb = this.__BuildControl__control8();
            __ctrl.Add(tbb);
        }
        
        private void __BuildControl__control9(Telerik.Web.UI.AnimationSettings __ctrl)
        {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain()
        {
            Telerik.Web.UI.RadToolBar rtb = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = rtb;
            rtb.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rtb.ID = "stoolmain";
            rtb.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(rtb)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control7(rtb.Items);
            this.__BuildControl__control9(rtb.CollapseAnimation);
            return rtb;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control11()
        {
            Telerik.Web.UI.RadTab tab = new Telerik.Web.UI.RadTab();
            tab.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            tab.Selected = true;
            tab.Value = "General";
            tab.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrGeneral"), System.Globalization.CultureInfo.CurrentCulture);
            return tab;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control12()
        {
            Telerik.Web.UI.RadTab tab = new Telerik.Web.UI.RadTab();
            tab.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            tab.Value = "Reading";
            tab.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReading"), System.Globalization.CultureInfo.CurrentCulture);
            return tab;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control13()
        {
            Telerik.Web.UI.RadTab tab = new Telerik.Web.UI.RadTab();
            tab.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            tab.Value = "Sending";
            tab.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSending"), System.Globalization.CultureInfo.CurrentCulture);
            return tab;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control14()
        {
            Telerik.Web.UI.RadTab tab = new Telerik.Web.UI.RadTab();
            tab.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            tab.Value = "Composing";
            tab.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrComposing"), System.Globalization.CultureInfo.CurrentCulture);
            return tab;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control15()
        {
            Telerik.Web.UI.RadTab tab = new Telerik.Web.UI.RadTab();
            tab.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            tab.Value = "Miscellaneous";
            tab.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMiscellaneous"), System.Globalization.CultureInfo.CurrentCulture);
            return tab;
        }
        
        private void __BuildControl__control10(Telerik.Web.UI.RadTabCollection __ctrl)
        {
            Telerik.Web.UI.RadTab tab0 = this.__BuildControl__control11();
            __ctrl.Add(tab0);
            Telerik.Web.UI.RadTab tab1 = this.__BuildControl__control12();
            __ctrl.Add(tab1);
            Telerik.Web.UI.RadTab tab2 = this.__BuildControl__control13();
            __ctrl.Add(tab2);
            Telerik.Web.UI.RadTab tab3 = this.__BuildControl__control14();
            __ctrl.Add(tab3);
            Telerik.Web.UI.RadTab tab4 = this.__BuildControl__control15();
            __ctrl.Add(tab4);
        }
        
        private Telerik.Web.UI.RadTabStrip __BuildControlRadTabStrip1()
        {
            Telerik.Web.UI.RadTabStrip rts0 = new Telerik.Web.UI.RadTabStrip();
            this.RadTabStrip1 = rts0;
            rts0.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rts0.ID = "RadTabStrip1";
            rts0.SelectedIndex = 0;
            rts0.MultiPageID = "RadMultiPage1";
            this.__BuildControl__control10(rts0.Tabs);
            return rts0;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control16()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel1");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control16));
            return __ctrl;
        }
        
        private void __Render__control16(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailInitialPageWhen"));
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control18()
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Value = "Summary";
            item.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSummary"), System.Globalization.CultureInfo.CurrentCulture);
            return item;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control19()
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Value = "Inbox";
            item.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrInbox"), System.Globalization.CultureInfo.CurrentCulture);
            return item;
        }
        
        private void __BuildControl__control17(System.Web.UI.WebControls.ListItemCollection __ctrl)
        {
            System.Web.UI.WebControls.ListItem item0 = this.__BuildControl__control18();
            __ctrl.Add(item0);
            System.Web.UI.WebControls.ListItem item1 = this.__BuildControl__control19();
            __ctrl.Add(item1);
        }
        
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioInitOption()
        {
            System.Web.UI.WebControls.RadioButtonList rbl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioInitOption = rbl;
            rbl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rbl.ID = "RadioInitOption";
            ((System.Web.UI.IAttributeAccessor)(rbl)).SetAttribute("onclick", "rb_Click();");
            this.__BuildControl__control17(rbl.Items);
            return rbl;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimgen1()
        {
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
            this.imgen1 = img;
            img.SkinID = "Info";
            img.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            img.ID = "imgen1";
            return img;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control20()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control20));
            return __ctrl;
        }
        
        private void __Render__control20(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrTimeZone"));
        }
        
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownTimezone()
        {
            Telerik.Web.UI.RadComboBox rcb = new Telerik.Web.UI.RadComboBox();
            this.DropDownTimezone = rcb;
            rcb.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcb.ID = "DropDownTimezone";
            rcb.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            ((System.Web.UI.WebControls.WebControl)(rcb)).Width = new System.Web.UI.WebControls.Unit(350D, System.Web.UI.WebControls.UnitType.Pixel);
            return rcb;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimgen2()
        {
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
            this.imgen2 = img;
            img.SkinID = "Info";
            img.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            img.ID = "imgen2";
            return img;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control21()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control21));
            return __ctrl;
        }
        
        private void __Render__control21(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrTheme"));
        }
        
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownTheme()
        {
            Telerik.Web.UI.RadComboBox rcb = new Telerik.Web.UI.RadComboBox();
            this.DropDownTheme = rcb;
            rcb.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcb.ID = "DropDownTheme";
            rcb.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            ((System.Web.UI.WebControls.WebControl)(rcb)).Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);
            return rcb;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimgen3()
        {
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
            this.imgen3 = img;
            img.SkinID = "Info";
            img.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            img.ID = "imgen3";
            return img;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control22));
            return __ctrl;
        }
        
        private void __Render__control22(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblLanguage"));
        }
        
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownLanguage()
        {
            Telerik.Web.UI.RadComboBox rcb = new Telerik.Web.UI.RadComboBox();
            this.DropDownLanguage = rcb;
            rcb.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcb.ID = "DropDownLanguage";
            rcb.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            ((System.Web.UI.WebControls.WebControl)(rcb)).Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);
            return rcb;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimgen4()
        {
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
            this.imgen4 = img;
            img.SkinID = "Info";
            img.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            img.ID = "imgen4";
            return img;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfogen1()
        {
            ASP.webadmin_control_settinginfo_ascx uc = new ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen1 = uc;
            ((System.Web.UI.UserControl)(uc)).InitializeAsUserControl(this.Page);
            uc.ID = "sinfogen1";
            return uc;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttgen1()
        {
            Telerik.Web.UI.RadToolTip rtt = new Telerik.Web.UI.RadToolTip();
            this.ttgen1 = rtt;
            rtt.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rtt.ID = "ttgen1";
            rtt.TargetControlID = "imgen1";
            rtt.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rtt.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rtt.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rtt.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rtt.IsClientID = false;
            rtt.ShowCallout = false;
            rtt.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor pa2 = ((System.Web.UI.IParserAccessor)(rtt));
            pa2.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            ASP.webadmin_control_settinginfo_ascx ctrl0 = this.__BuildControlsinfogen1();
            pa2.AddParsedSubObject(ctrl0);
            pa2.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t "));
            return rtt;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfogen2()
        {
            ASP.webadmin_control_settinginfo_ascx uc = new ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen2 = uc;
            ((System.Web.UI.UserControl)(uc)).InitializeAsUserControl(this.Page);
            uc.ID = "sinfogen2";
            return uc;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttgen2()
        {
            Telerik.Web.UI.RadToolTip rtt = new Telerik.Web.UI.RadToolTip();
            this.ttgen2 = rtt;
            rtt.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rtt.ID = "ttgen2";
            rtt.TargetControlID = "imgen2";
            rtt.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rtt.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rtt.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rtt.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rtt.IsClientID = false;
            rtt.ShowCallout = false;
            rtt.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor pa4 = ((System.Web.UI.IParserAccessor)(rtt));
            pa4.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            ASP.webadmin_control_settinginfo_ascx ctrl1 = this.__BuildControlsinfogen2();
            pa4.AddParsedSubObject(ctrl1);
            pa4.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return rtt;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfogen3()
        {
            ASP.webadmin_control_settinginfo_ascx uc = new ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen3 = uc;
            ((System.Web.UI.UserControl)(uc)).InitializeAsUserControl(this.Page);
            uc.ID = "sinfogen3";
            return uc;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttgen3()
        {
            Telerik.Web.UI.RadToolTip rtt = new Telerik.Web.UI.RadToolTip();
            this.ttgen3 = rtt;
            rtt.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rtt.ID = "ttgen3";
            rtt.TargetControlID = "imgen3";
            rtt.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rtt.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rtt.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rtt.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rtt.IsClientID = false;
            rtt.ShowCallout = false;
            rtt.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor pa6 = ((System.Web.UI.IParserAccessor)(rtt));
            pa6.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            ASP.webadmin_control_settinginfo_ascx ctrl2 = this.__BuildControlsinfogen3();
            pa6.AddParsedSubObject(ctrl2);
            pa6.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return rtt;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfogen4()
        {
            ASP.webadmin_control_settinginfo_ascx uc = new ASP.webadmin_control_settinginfo_ascx();
            this.sinfogen4 = uc;
            ((System.Web.UI.UserControl)(uc)).InitializeAsUserControl(this.Page);
            uc.ID = "sinfogen4";
            return uc;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttgen4()
        {
            Telerik.Web.UI.RadToolTip rtt = new Telerik.Web.UI.RadToolTip();
            this.ttgen4 = rtt;
            rtt.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rtt.ID = "ttgen4";
            rtt.TargetControlID = "imgen4";
            rtt.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rtt.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rtt.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rtt.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rtt.IsClientID = false;
            rtt.ShowCallout = false;
            rtt.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor pa8 = ((System.Web.UI.IParserAccessor)(rtt));
            pa8.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            ASP.webadmin_control_settinginfo_ascx ctrl3 = this.__BuildControlsinfogen4();
            pa8.AddParsedSubObject(ctrl3);
            pa8.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return rtt;
        }
        
        private Telerik.Web.UI.RadPageView __BuildControlPageViewGeneral()
        {
            Telerik.Web.UI.RadPageView rpv = new Telerik.Web.UI.RadPageView();
            this.PageViewGeneral = rpv;
            rpv.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rpv.ID = "PageViewGeneral";
            System.Web.UI.IParserAccessor pa12 = ((System.Web.UI.IParserAccessor)(rpv));
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl4 = this.__BuildControl__control16();
            pa12.AddParsedSubObject(ctrl4);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList ctrl5 = this.__BuildControlRadioInitOption();
            pa12.AddParsedSubObject(ctrl5);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image ctrl6 = this.__BuildControlimgen1();
            pa12.AddParsedSubObject(ctrl6);
            object obj30 = this.CreateResourceBasedLiteralControl(30217, 261, true);
            pa12.AddParsedSubObject(((System.Web.UI.Control)(obj30)));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl7 = this.__BuildControl__control20();
            pa12.AddParsedSubObject(ctrl7);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            Telerik.Web.UI.RadComboBox ctrl8 = this.__BuildControlDropDownTimezone();
            pa12.AddParsedSubObject(ctrl8);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            System.Web.UI.WebControls.Image ctrl9 = this.__BuildControlimgen2();
            pa12.AddParsedSubObject(ctrl9);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl10 = this.__BuildControl__control21();
            pa12.AddParsedSubObject(ctrl10);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            Telerik.Web.UI.RadComboBox ctrl11 = this.__BuildControlDropDownTheme();
            pa12.AddParsedSubObject(ctrl11);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            System.Web.UI.WebControls.Image ctrl12 = this.__BuildControlimgen3();
            pa12.AddParsedSubObject(ctrl12);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl13 = this.__BuildControl__control22();
            pa12.AddParsedSubObject(ctrl13);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            Telerik.Web.UI.RadComboBox ctrl14 = this.__BuildControlDropDownLanguage();
            pa12.AddParsedSubObject(ctrl14);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            System.Web.UI.WebControls.Image ctrl15 = this.__BuildControlimgen4();
            pa12.AddParsedSubObject(ctrl15);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl16 = this.__BuildControlttgen1();
            pa12.AddParsedSubObject(ctrl16);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t "));
            Telerik.Web.UI.RadToolTip ctrl17 = this.__BuildControlttgen2();
            pa12.AddParsedSubObject(ctrl17);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl18 = this.__BuildControlttgen3();
            pa12.AddParsedSubObject(ctrl18);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip ctrl19 = this.__BuildControlttgen4();
            pa12.AddParsedSubObject(ctrl19);
            pa12.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return rpv;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control23()
        {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control23));
            return __ctrl;
        }
        
        private void __Render__control23(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailPgLblNumberOfMessage"));
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control25()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "25";
            rcbi.Value = "25";
            return rcbi;
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control26()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "50";
            rcbi.Value = "50";
            return rcbi;
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control27()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "75";
            rcbi.Value = "75";
            return rcbi;
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control28()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "100";
            rcbi.Value = "100";
            return rcbi;
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control29()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "200";
            rcbi.Value = "200";
            return rcbi;
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control30()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "500";
            rcbi.Value = "500";
            return rcbi;
        }
        
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control31()
        {
            Telerik.Web.UI.RadComboBoxItem rcbi = new Telerik.Web.UI.RadComboBoxItem();
            rcbi.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcbi.Text = "1000";
            rcbi.Value = "1000";
            return rcbi;
        }
        
        private void __BuildControl__control24(Telerik.Web.UI.RadComboBoxItemCollection __ctrl)
        {
            Telerik.Web.UI.RadComboBoxItem rcbi0 = this.__BuildControl__control25();
            __ctrl.Add(rcbi0);
            Telerik.Web.UI.RadComboBoxItem rcbi1 = this.__BuildControl__control26();
            __ctrl.Add(rcbi1);
            Telerik.Web.UI.RadComboBoxItem rcbi2 = this.__BuildControl__control27();
            __ctrl.Add(rcbi2);
            Telerik.Web.UI.RadComboBoxItem rcbi3 = this.__BuildControl__control28();
            __ctrl.Add(rcbi3);
            Telerik.Web.UI.RadComboBoxItem rcbi4 = this.__BuildControl__control29();
            __ctrl.Add(rcbi4);
            Telerik.Web.UI.RadComboBoxItem rcbi5 = this.__BuildControl__control30();
            __ctrl.Add(rcbi5);
            Telerik.Web.UI.RadComboBoxItem rcbi6 = this.__BuildControl__control31();
            __ctrl.Add(rcbi6);
        }
        
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownPageCount()
        {
            Telerik.Web.UI.RadComboBox rcb = new Telerik.Web.UI.RadComboBox();
            this.DropDownPageCount = rcb;
            rcb.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            rcb.ID = "DropDownPageCount";
            rcb.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            this.__BuildControl__control24(rcb.Items);
            return rcb;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlimread1()
        {
            System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
            this.imread1 = img;
            img.SkinID = "Info";
            img.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            img.ID = "imread1";
            return img;
        }
        
        #pragma warning restore 1591
    }
}
