namespace ASP {
    
    
    /// <summary>
    /// webadmin_setting_antivirus_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class webadmin_setting_antivirus_aspx : global::WebAdmin_Setting_Antivirus, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __stringResource;
        
        private static object __fileDependencies;
        
        public webadmin_setting_antivirus_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/Antivirus.aspx";
            if ((ASP.webadmin_setting_antivirus_aspx.__initialized == false)) {
                ASP.webadmin_setting_antivirus_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/Antivirus.aspx";
                dependencies[1] = "~/WebAdmin/Setting/Antivirus.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                ASP.webadmin_setting_antivirus_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.webadmin_setting_antivirus_aspx.__initialized = true;
            }
        }
        
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return @__ctrl;
        }
        
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "AntiVirusTitleSvrSetting"));
        }
        
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(__w, 0, 269, true);
            __w.Write(this.RadContextMenu1.ClientID);
            __w.Write("\");\r\n        var evt = eventArgs.get_domEvent();\r\n\r\n        if (evt.target.tagName == \"INPUT\" || evt.target.tagName == \"A\")\r\n        {\r\n            return;\r\n        }\r\n\r\n        if ($get(\"");
            __w.Write(this.chklocked1.ClientID);
            this.WriteUTF8ResourceString(__w, 269, 653, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Delete1\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckSelectedItems1()\r\n    {\r\n\t\tif ($get(\"");
            __w.Write(this.chklocked1.ClientID);
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var grid = $find(\"");
            __w.Write(this.RadGrid1.ClientID);
            __w.Write("\");\r\n\t\tvar PleaseSelectReocord = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("';\r\n        var AreYouSure = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            __w.Write("';\r\n        var Confirm = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            this.WriteUTF8ResourceString(__w, 922, 628, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 1550, 616, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Rebind1\");\r\n\r\n\t    else\r\n\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"RebindAndNavigate1\");\r\n\t}\r\n\r\n\tfunction RebindGrid1()\r\n\t{\r\n\t\t$find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"RebindGrid1\");\r\n\t}\r\n\r\n\tfunction ShowEditForm(arg, val, type)\r\n\t{\r\n        if (type == 1)\r\n        {\r\n            if ($get(\"");
            __w.Write(this.chklocked1.ClientID);
            this.WriteUTF8ResourceString(__w, 2166, 279, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 2445, 310, true);
            __w.Write(this.chklocked1.ClientID);
            this.WriteUTF8ResourceString(__w, 2755, 314, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 3069, 1829, true);
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            __w.Write(this.sinfo3.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            __w.Write(this.sinfo3.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\r\n\t\t//var txt = eventArgs.get_item().get_text();\r\n\t\tvar txt = eventArgs.get_item().get_value();\r\n\t\tvar grid1 = $find(\"");
            __w.Write(this.RadGrid1.ClientID);
            __w.Write("\");\r\n\t    var index1 = document.getElementById(\"radGridClickedRowIndex1\").value;\r\n\t    var mst1 = grid1.get_masterTableView();\r\n\t    var PleaseSelect = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaAntivirusPleaseSelect"));
            this.WriteUTF8ResourceString(__w, 4898, 504, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 5402, 659, true);
            __w.Write(this.chklocked1.ClientID);
            __w.Write("\").value == \"locked\")\r\n\t\t\t\t\treturn false;\r\n\r\n                RebindGrid1();\r\n\t            break;\r\n\t    }\r\n    }\r\n\r\n    function CheckLocked()\r\n\t{\r\n        var LockSet = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingLockSetDo"));
            __w.Write("';\r\n\t\tvar ProCeed = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            __w.Write("';\r\n\t\tvar Confirm = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(__w, 6061, 361, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 6422, 841, true);
            __w.Write(this.chken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            __w.Write(this.lblchken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(\"");
            __w.Write(this.chken.ClientID);
            __w.Write("\").removeAttribute('disabled');\r\n\t\t\t$get(\"");
            __w.Write(this.lblchken.ClientID);
            __w.Write("\").removeAttribute('disabled');\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting3(toolbar, toolbarItem)\r\n\t{\r\n\t    if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid1\");\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolbar);\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"EnableGrid1\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid1\");\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            __w.Write("\";\r\n\t}\r\n\r\n    window.onload = function()\r\n    {\r\n        window.parent.SetSelectedNode(\"System Antivirus\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            Telerik.Web.UI.RadScriptBlock __ctrl2;
            __ctrl2 = this.__BuildControlRadScriptBlock1();
            __parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }
        
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Save";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusSaveSystemAntiVirus"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.IsSeparator = true;
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Add new Antivirus Update Schedule Task";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusUpdateScheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusAddNewScheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control11(Telerik.Web.UI.RadToolBarButtonCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadToolBarDropDown __BuildControl__control10() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            this.__BuildControl__control11(@__ctrl.Buttons);
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control15() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Edit Antivirus Update Schedule Task";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusUpdateScheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusEditSheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control14(Telerik.Web.UI.RadToolBarButtonCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control15();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadToolBarDropDown __BuildControl__control13() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "Edit";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            this.__BuildControl__control14(@__ctrl.Buttons);
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control18() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Delete Antivirus Update Schedule Task";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusUpdateScheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntivirusPgDeleteSystem"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control17(Telerik.Web.UI.RadToolBarButtonCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control18();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadToolBarDropDown __BuildControl__control16() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "Delete";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            this.__BuildControl__control17(@__ctrl.Buttons);
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control21() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Refresh Antivirus Update Schedule Task";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusUpdateScheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusRefreshSheduleTask"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control20(Telerik.Web.UI.RadToolBarButtonCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control21();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadToolBarDropDown __BuildControl__control19() {
            Telerik.Web.UI.RadToolBarDropDown @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarDropDown();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            this.__BuildControl__control20(@__ctrl.Buttons);
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadToolBarButton __ctrl2;
            __ctrl2 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.RadToolBarDropDown __ctrl3;
            __ctrl3 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.RadToolBarDropDown __ctrl4;
            __ctrl4 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl4);
            Telerik.Web.UI.RadToolBarDropDown __ctrl5;
            __ctrl5 = this.__BuildControl__control16();
            __ctrl.Add(__ctrl5);
            Telerik.Web.UI.RadToolBarDropDown __ctrl6;
            __ctrl6 = this.__BuildControl__control19();
            __ctrl.Add(__ctrl6);
        }
        
        private void __BuildControl__control22(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control7(@__ctrl.Items);
            this.__BuildControl__control22(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchken() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chken = @__ctrl;
            @__ctrl.ID = "chken";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchken() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchken = @__ctrl;
            @__ctrl.ID = "lblchken";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chken");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchken));
            return @__ctrl;
        }
        
        private void __Renderlblchken(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "AntiVirusEnableAntiVirus"));
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchken_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chken_hiddeninp = @__ctrl;
            @__ctrl.ID = "chken_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private ASP.webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new ASP.webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            ASP.webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfo1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlcontainer1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.container1 = @__ctrl;
            @__ctrl.ID = "container1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "form-area0");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl1;
            __ctrl1 = this.__BuildControlchken();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControllblchken();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.WebControls.Image __ctrl3;
            __ctrl3 = this.__BuildControlim1();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl4;
            __ctrl4 = this.__BuildControlchken_hiddeninp();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<hr />\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl5;
            __ctrl5 = this.__BuildControltt1();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control24() {
            Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "General";
            @__ctrl.Selected = true;
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrGeneral"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadTab __BuildControl__control25() {
            Telerik.Web.UI.RadTab @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTab();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Update";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrUpdate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control23(Telerik.Web.UI.RadTabCollection __ctrl) {
            Telerik.Web.UI.RadTab __ctrl1;
            __ctrl1 = this.__BuildControl__control24();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadTab __ctrl2;
            __ctrl2 = this.__BuildControl__control25();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.RadTabStrip __BuildControlRadTabStrip1() {
            Telerik.Web.UI.RadTabStrip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadTabStrip();
            this.RadTabStrip1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadTabStrip1";
            @__ctrl.SelectedIndex = 0;
            @__ctrl.MultiPageID = "RadMultiPage1";
            this.__BuildControl__control23(@__ctrl.Tabs);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control26() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control26));
            return @__ctrl;
        }
        
        private void __Render__control26(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "AntispamLblSvrEngineVersion"));
        }
        
        private System.Web.UI.WebControls.Label __BuildControllblengvs() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblengvs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblengvs";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlSpan2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.Span2 = @__ctrl;
            @__ctrl.ID = "Span2";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderSpan2));
            return @__ctrl;
        }
        
        private void __RenderSpan2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "AntispamLblSvrDataVersion"));
        }
        
        private System.Web.UI.WebControls.Label __BuildControllbldbvs() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbldbvs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbldbvs";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlSpan3() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.Span3 = @__ctrl;
            @__ctrl.ID = "Span3";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderSpan3));
            return @__ctrl;
        }
        
        private void __RenderSpan3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "AntispamLblSvrLastVersion"));
        }
        
        private System.Web.UI.WebControls.Label __BuildControllbllastchecked() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbllastchecked = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbllastchecked";
            @__ctrl.CssClass = "normal-text";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Panel __BuildControlpanel1() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.panel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "panel1";
            @__ctrl.CssClass = "normal-text";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(400);
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <table>\r\n                                <tr>\r\n                                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control26();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                                        "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControllblengvs();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                                <tr>\r\n                                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl3 = this.__BuildControlSpan2();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                                        "));
            System.Web.UI.WebControls.Label __ctrl4;
            __ctrl4 = this.__BuildControllbldbvs();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7263, 283, true));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControlSpan3();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                                            "));
            System.Web.UI.WebControls.Label __ctrl6;
            __ctrl6 = this.__BuildControllbllastchecked();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                </tr>\r\n                            </table>\r\n                        "));
            @__ctrl.GroupingText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrVersion"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadPageView __BuildControlPageViewGeneral() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewGeneral = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewGeneral";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n\t\t\t\t<tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
            System.Web.UI.WebControls.Panel __ctrl1;
            __ctrl1 = this.__BuildControlpanel1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n\t\t\t</table>\r\n\t\t"));
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control27() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControlim3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control27));
            return @__ctrl;
        }
        
        private void __Render__control27(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t\t\t\t\t\t\t");
            __w.Write(base.GetGlobalResourceObject("Translation", "AntispamLblSvrUpdateSchedule"));
            __w.Write("\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
        }
        
        private void __BuildControl__control29(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control30(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        private void __BuildControl__control31(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            __ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            __ctrl.OnKeyPress = "RadGrid1_KeyPress";
            __ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid1_RowSelected";
            __ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }
        
        private void __BuildControl__control28(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = true;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            this.__BuildControl__control29(__ctrl.Resizing);
            this.__BuildControl__control30(__ctrl.Selecting);
            this.__BuildControl__control31(__ctrl.ClientEvents);
        }
        
        private void __BuildControl__control32(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        private void __BuildControl__control35(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control34() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control35(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private void __BuildControl__control37(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control36() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control37(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control39() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Day";
            @__ctrl.UniqueName = "Day";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblDay"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control40() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "When";
            @__ctrl.UniqueName = "When";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrWhen"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control41() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Between";
            @__ctrl.UniqueName = "Between";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrBetween"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control42() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Index";
            @__ctrl.UniqueName = "Index";
            @__ctrl.Visible = false;
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrIndex"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control38(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridBoundColumn __ctrl1;
            __ctrl1 = this.__BuildControl__control39();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.GridBoundColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control40();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.GridBoundColumn __ctrl3;
            __ctrl3 = this.__BuildControl__control41();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.GridBoundColumn __ctrl4;
            __ctrl4 = this.__BuildControl__control42();
            __ctrl.Add(__ctrl4);
        }
        
        private void __BuildControl__control33(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = true;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Server;
            __ctrl.ClientDataKeyNames = new string[] {
                    "Index"};
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl1;
            __ctrl1 = this.__BuildControl__control34();
            __ctrl.RowIndicatorColumn = __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control36();
            __ctrl.ExpandCollapseColumn = __ctrl2;
            this.__BuildControl__control38(__ctrl.Columns);
        }
        
        private void __BuildControl__control44(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control43(Telerik.Web.UI.GridFilterMenu __ctrl) {
            __ctrl.EnableTheming = true;
            this.__BuildControl__control44(__ctrl.CollapseAnimation);
        }
        
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = true;
            @__ctrl.AllowFilteringByColumn = true;
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            @__ctrl.AllowCustomPaging = true;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.__BuildControl__control28(@__ctrl.ClientSettings);
            this.__BuildControl__control32(@__ctrl.PagerStyle);
            this.__BuildControl__control33(@__ctrl.MasterTableView);
            this.__BuildControl__control43(@__ctrl.FilterMenu);
            @__ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.DataBound += new System.EventHandler(this.RadGrid1_DataBound);
            return @__ctrl;
        }
        
        private ASP.webadmin_control_settinginfo_ascx __BuildControlsinfo3() {
            ASP.webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new ASP.webadmin_control_settinginfo_ascx();
            this.sinfo3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo3";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt3";
            @__ctrl.TargetControlID = "im3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            ASP.webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfo3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadPageView __BuildControlPageViewUpdate() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewUpdate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewUpdate";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n\t\t\t\t<tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control27();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            Telerik.Web.UI.RadGrid __ctrl2;
            __ctrl2 = this.__BuildControlRadGrid1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t</td>\r\n\t\t\t\t</tr>\r\n\t\t\t</table>\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl3;
            __ctrl3 = this.__BuildControltt3();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadMultiPage __BuildControlRadMultiPage1() {
            Telerik.Web.UI.RadMultiPage @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMultiPage();
            this.RadMultiPage1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadMultiPage1";
            @__ctrl.SelectedIndex = 0;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadPageView __ctrl1;
            __ctrl1 = this.__BuildControlPageViewGeneral();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadPageView __ctrl2;
            __ctrl2 = this.__BuildControlPageViewUpdate();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control48() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "stoolmain";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control49() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "container1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control50() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadMultiPage1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control51() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "chklocked1";
            return @__ctrl;
        }
        
        private void __BuildControl__control47(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control48();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl2 = this.__BuildControl__control49();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl3;
            __ctrl3 = this.__BuildControl__control50();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl4;
            __ctrl4 = this.__BuildControl__control51();
            __ctrl.Add(__ctrl4);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control46() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control47(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void __BuildControl__control45(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1;
            __ctrl1 = this.__BuildControl__control46();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control45(@__ctrl.AjaxSettings);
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
            @__ctrl.BackgroundPosition = global::Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchklocked1() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked1 = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "chklocked1";
            @__ctrl.Name = "chklocked";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadWindow __BuildControlScheduleDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.ScheduleDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScheduleDialog";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(300);
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(500);
            @__ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(120);
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = false;
            @__ctrl.VisibleOnPageLoad = false;
            @__ctrl.Modal = true;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            @__ctrl.Behaviors = (Telerik.Web.UI.WindowBehaviors.Close | (Telerik.Web.UI.WindowBehaviors.Move | (Telerik.Web.UI.WindowBehaviors.Pin | (Telerik.Web.UI.WindowBehaviors.Minimize | (Telerik.Web.UI.WindowBehaviors.Maximize | (Telerik.Web.UI.WindowBehaviors.Resize | Telerik.Web.UI.WindowBehaviors.Reload))))));
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            @__ctrl.NavigateUrl = "";
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AntiVirusScheduleDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control52(Telerik.Web.UI.WindowCollection __ctrl) {
            Telerik.Web.UI.RadWindow __ctrl1;
            __ctrl1 = this.__BuildControlScheduleDialog();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control53() {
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
            @__ctrl.ID = "Singleton";
            this.__BuildControl__control52(@__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control53();
            @__ctrl.Localization = __ctrl1;
            return @__ctrl;
        }
        
        private void __BuildControl__control54(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control56() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control57() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Delete";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control55(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1;
            __ctrl1 = this.__BuildControl__control56();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl2 = this.__BuildControl__control57();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadContextMenu1";
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.__BuildControl__control54(@__ctrl.CollapseAnimation);
            this.__BuildControl__control55(@__ctrl.Items);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager __ctrl1;
            __ctrl1 = this.__BuildControlscm();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager __ctrl2;
            __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadFormDecorator __ctrl3;
            __ctrl3 = this.__BuildControlRadFormDecorator1();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadToolBar __ctrl4;
            __ctrl4 = this.__BuildControlstoolmain();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControlcontainer1();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadTabStrip __ctrl6;
            __ctrl6 = this.__BuildControlRadTabStrip1();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadMultiPage __ctrl7;
            __ctrl7 = this.__BuildControlRadMultiPage1();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager __ctrl8;
            __ctrl8 = this.__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl9;
            __ctrl9 = this.__BuildControlRadAjaxLoadingPanel1();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <input type=\"hidden\" id=\"radGridClickedRowIndex1\" name=\"radGridClickedRowIndex\" />\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl10;
            __ctrl10 = this.__BuildControlchklocked1();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl11;
            __ctrl11 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager __ctrl12;
            __ctrl12 = this.__BuildControlSingleton();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadContextMenu __ctrl13;
            __ctrl13 = this.__BuildControlRadContextMenu1();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        private void __BuildControlTree(webadmin_setting_antivirus_aspx __ctrl) {
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            base.SetStringResourcePointer(ASP.webadmin_setting_antivirus_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(ASP.webadmin_setting_antivirus_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            return -311957864;
        }
        
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
