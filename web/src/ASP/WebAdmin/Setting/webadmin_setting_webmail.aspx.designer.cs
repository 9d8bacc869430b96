namespace ASP {
    public partial class webadmin_setting_webmail_aspx : global::WebAdmin_Setting_Webmail, System.Web.IHttpHandler {
        private System.Web.UI.HtmlControls.HtmlGenericControl __control23;
        private Telerik.Web.UI.RadComboBox DropDownPageCount;
        private System.Web.UI.WebControls.Image imread1;
        private webadmin_control_settinginfo_ascx sinforead1;
        private Telerik.Web.UI.RadToolTip ttread1;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control32;
        private Telerik.Web.UI.RadComboBox DropDownSortFolder;
        private System.Web.UI.WebControls.Image imread2;
        private webadmin_control_settinginfo_ascx sinforead2;
        private Telerik.Web.UI.RadToolTip ttread2;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control43;
        private Telerik.Web.UI.RadComboBox DropDownSortDir;
        private System.Web.UI.WebControls.Image imread3;
        private webadmin_control_settinginfo_ascx sinforead3;
        private Telerik.Web.UI.RadToolTip ttread3;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control47;
        private Telerik.Web.UI.RadComboBox DropDownCheckMailFreq;
        private System.Web.UI.WebControls.Image imread4;
        private webadmin_control_settinginfo_ascx sinforead4;
        private Telerik.Web.UI.RadToolTip ttread4;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control54;
        private System.Web.UI.WebControls.RadioButtonList RadioPaneOption;
        private webadmin_control_settinginfo_ascx sinforead5;
        private Telerik.Web.UI.RadToolTip ttread5;
        private System.Web.UI.WebControls.Image imread6;
        private System.Web.UI.HtmlControls.HtmlInputCheckBox chkautopre;
        private System.Web.UI.HtmlControls.HtmlGenericControl lblchkautopre;
        private webadmin_control_settinginfo_ascx sinforead6;
        private Telerik.Web.UI.RadToolTip ttread6;
        private System.Web.UI.WebControls.Image imread7;
        private System.Web.UI.HtmlControls.HtmlInputCheckBox chkplaintext;
        private System.Web.UI.HtmlControls.HtmlGenericControl lblchkplaintext;
        private webadmin_control_settinginfo_ascx sinforead7;
        private Telerik.Web.UI.RadToolTip ttread7;
        private System.Web.UI.WebControls.Image imread8;
        private System.Web.UI.HtmlControls.HtmlInputCheckBox chkdispimg;
        private System.Web.UI.HtmlControls.HtmlGenericControl lblchkdispimg;
        private webadmin_control_settinginfo_ascx sinforead8;
        private Telerik.Web.UI.RadToolTip ttread8;
        private System.Web.UI.WebControls.Image imread9;
        private System.Web.UI.HtmlControls.HtmlInputCheckBox chkdisptxt;
        private System.Web.UI.HtmlControls.HtmlGenericControl lblchkdisptxt;
        private webadmin_control_settinginfo_ascx sinforead9;
        private Telerik.Web.UI.RadToolTip ttread9;
        private System.Web.UI.WebControls.Image imread10;
        private System.Web.UI.HtmlControls.HtmlInputHidden chkautopre_hiddeninp;
        private System.Web.UI.HtmlControls.HtmlInputHidden chkplaintext_hiddeninp;
        private System.Web.UI.HtmlControls.HtmlInputHidden chkdispimg_hiddeninp;
        private System.Web.UI.HtmlControls.HtmlInputHidden chkdisptxt_hiddeninp;
        private webadmin_control_settinginfo_ascx sinforead10;
        private Telerik.Web.UI.RadToolTip ttread10;
        private System.Web.UI.HtmlControls.HtmlGenericControl __control59;
        private System.Web.UI.WebControls.RadioButtonList RadioAlertOption;
        private System.Web.UI.WebControls.Image imread5;
        private Telerik.Web.UI.RadPageView PageViewReading;
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttread1";
            @__ctrl.TargetControlID = "imread1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            this.sinforead1 = this.__BuildControlsinforead1();
            @__parser.AddParsedSubObject(this.sinforead1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead2";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead2 = this.__BuildControlsinforead2();
            @__parser.AddParsedSubObject(this.sinforead2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead3";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead3 = this.__BuildControlsinforead3();
            @__parser.AddParsedSubObject(this.sinforead3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead4() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead4";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread4() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead4 = this.__BuildControlsinforead4();
            @__parser.AddParsedSubObject(this.sinforead4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead5() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead5 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead5";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread5() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttread5";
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
            this.sinforead5 = this.__BuildControlsinforead5();
            @__parser.AddParsedSubObject(this.sinforead5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead6() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead6 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead6";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread6() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead6 = this.__BuildControlsinforead6();
            @__parser.AddParsedSubObject(this.sinforead6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead7() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead7 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead7";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread7() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead7 = this.__BuildControlsinforead7();
            @__parser.AddParsedSubObject(this.sinforead7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead8() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead8 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead8";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread8() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead8 = this.__BuildControlsinforead8();
            @__parser.AddParsedSubObject(this.sinforead8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead9() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead9 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead9";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread9() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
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
            this.sinforead9 = this.__BuildControlsinforead9();
            @__parser.AddParsedSubObject(this.sinforead9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinforead10() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinforead10 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforead10";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControlttread10() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttread10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttread10";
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
            this.sinforead10 = this.__BuildControlsinforead10();
            @__parser.AddParsedSubObject(this.sinforead10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadPageView __BuildControlPageViewReading() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewReading = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewReading";
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control23();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadComboBox @__ctrl2;
            @__ctrl2 = this.__BuildControlDropDownPageCount();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.Image @__ctrl3;
            @__ctrl3 = this.__BuildControlimread1();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.__BuildControl__control32();
            @__parser.AddParsedSubObject(@__ctrl5);
            Telerik.Web.UI.RadComboBox @__ctrl6;
            @__ctrl6 = this.__BuildControlDropDownSortFolder();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.Image @__ctrl7;
            @__ctrl7 = this.__BuildControlimread2();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8;
            @__ctrl8 = this.__BuildControl__control43();
            @__parser.AddParsedSubObject(@__ctrl8);
            Telerik.Web.UI.RadComboBox @__ctrl9;
            @__ctrl9 = this.__BuildControlDropDownSortDir();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.Image @__ctrl10;
            @__ctrl10 = this.__BuildControlimread3();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11;
            @__ctrl11 = this.__BuildControl__control47();
            @__parser.AddParsedSubObject(@__ctrl11);
            Telerik.Web.UI.RadComboBox @__ctrl12;
            @__ctrl12 = this.__BuildControlDropDownCheckMailFreq();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.WebControls.Image @__ctrl13;
            @__ctrl13 = this.__BuildControlimread4();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl14;
            @__ctrl14 = this.__BuildControl__control54();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.WebControls.RadioButtonList @__ctrl16;
            @__ctrl16 = this.__BuildControlRadioPaneOption();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.WebControls.Image @__ctrl18;
            @__ctrl18 = this.__BuildControlimread6();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl19;
            @__ctrl19 = this.__BuildControlchkautopre();
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl20;
            @__ctrl20 = this.__BuildControllblchkautopre();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.WebControls.Image @__ctrl21;
            @__ctrl21 = this.__BuildControlimread7();
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl22;
            @__ctrl22 = this.__BuildControlchkplaintext();
            @__parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl23;
            @__ctrl23 = this.__BuildControllblchkplaintext();
            @__parser.AddParsedSubObject(@__ctrl23);
            System.Web.UI.WebControls.Image @__ctrl24;
            @__ctrl24 = this.__BuildControlimread8();
            @__parser.AddParsedSubObject(@__ctrl24);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl25;
            @__ctrl25 = this.__BuildControlchkdispimg();
            @__parser.AddParsedSubObject(@__ctrl25);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl26;
            @__ctrl26 = this.__BuildControllblchkdispimg();
            @__parser.AddParsedSubObject(@__ctrl26);
            System.Web.UI.WebControls.Image @__ctrl27;
            @__ctrl27 = this.__BuildControlimread9();
            @__parser.AddParsedSubObject(@__ctrl27);
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl28;
            @__ctrl28 = this.__BuildControlchkdisptxt();
            @__parser.AddParsedSubObject(@__ctrl28);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl29;
            @__ctrl29 = this.__BuildControllblchkdisptxt();
            @__parser.AddParsedSubObject(@__ctrl29);
            System.Web.UI.WebControls.Image @__ctrl30;
            @__ctrl30 = this.__BuildControlimread10();
            @__parser.AddParsedSubObject(@__ctrl30);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl31;
            @__ctrl31 = this.__BuildControlchkautopre_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl31);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl33;
            @__ctrl33 = this.__BuildControlchkplaintext_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl33);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl34;
            @__ctrl34 = this.__BuildControlchkdispimg_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl34);
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl35;
            @__ctrl35 = this.__BuildControlchkdisptxt_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl35);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl36;
            @__ctrl36 = this.__BuildControl__control59();
            @__parser.AddParsedSubObject(@__ctrl36);
            System.Web.UI.WebControls.RadioButtonList @__ctrl38;
            @__ctrl38 = this.__BuildControlRadioAlertOption();
            @__parser.AddParsedSubObject(@__ctrl38);
            System.Web.UI.WebControls.Image @__ctrl41;
            @__ctrl41 = this.__BuildControlimread5();
            @__parser.AddParsedSubObject(@__ctrl41);
            Telerik.Web.UI.RadToolTip @__ctrl42;
            @__ctrl42 = this.__BuildControlttread1();
            @__parser.AddParsedSubObject(@__ctrl42);
            Telerik.Web.UI.RadToolTip @__ctrl47;
            @__ctrl47 = this.__BuildControlttread2();
            @__parser.AddParsedSubObject(@__ctrl47);
            Telerik.Web.UI.RadToolTip @__ctrl52;
            @__ctrl52 = this.__BuildControlttread3();
            @__parser.AddParsedSubObject(@__ctrl52);
            Telerik.Web.UI.RadToolTip @__ctrl57;
            @__ctrl57 = this.__BuildControlttread4();
            @__parser.AddParsedSubObject(@__ctrl57);
            Telerik.Web.UI.RadToolTip @__ctrl62;
            @__ctrl62 = this.__BuildControlttread5();
            @__parser.AddParsedSubObject(@__ctrl62);
            Telerik.Web.UI.RadToolTip @__ctrl67;
            @__ctrl67 = this.__BuildControlttread6();
            @__parser.AddParsedSubObject(@__ctrl67);
            Telerik.Web.UI.RadToolTip @__ctrl72;
            @__ctrl72 = this.__BuildControlttread7();
            @__parser.AddParsedSubObject(@__ctrl72);
            Telerik.Web.UI.RadToolTip @__ctrl77;
            @__ctrl77 = this.__BuildControlttread8();
            @__parser.AddParsedSubObject(@__ctrl77);
            Telerik.Web.UI.RadToolTip @__ctrl82;
            @__ctrl82 = this.__BuildControlttread9();
            @__parser.AddParsedSubObject(@__ctrl82);
            Telerik.Web.UI.RadToolTip @__ctrl87;
            @__ctrl87 = this.__BuildControlttread10();
            @__parser.AddParsedSubObject(@__ctrl87);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderPageViewReading));
            return @__ctrl;
        }
    }
}
