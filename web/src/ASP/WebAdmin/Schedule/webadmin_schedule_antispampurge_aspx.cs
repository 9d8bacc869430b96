namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using Telerik.Web.UI.Zip;
    using Telerik.Web.UI.Data;
    using ASP;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web", "2.0.50727.9147")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class webadmin_schedule_antispampurge_aspx : global::WebAdmin_Schedule_AntispamPurge, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;

        private static object @__fileDependencies;
        
        public webadmin_schedule_antispampurge_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/Schedule/AntispamPurge.aspx";
            if ((webadmin_schedule_antispampurge_aspx.@__initialized == false)) {
                webadmin_schedule_antispampurge_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Schedule/AntispamPurge.aspx";
                dependencies[1] = "~/WebAdmin/Schedule/AntispamPurge.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                webadmin_schedule_antispampurge_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                webadmin_schedule_antispampurge_aspx.@__initialized = true;
            }
        }
        
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntispanPurgeSchedule"));
        }
        
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(@__w, 22689, 269, true);
            @__w.Write(this.RadContextMenu1.ClientID);
            @__w.WriteLine("\");");
            @__w.WriteLine("        var evt = eventArgs.get_domEvent();");
            @__w.WriteLine();
            @__w.WriteLine("        if (evt.target.tagName == \"INPUT\" || evt.target.tagName == \"A\")");
            @__w.WriteLine("        {");
            @__w.WriteLine("            return;");
            @__w.WriteLine("        }");
            @__w.WriteLine();
            @__w.Write("        if ($get(\"");
            @__w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 22958, 651, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"Delete\");");
            @__w.WriteLine("\t\t}");
            @__w.WriteLine("    }");
            @__w.WriteLine();
            @__w.WriteLine("    function CheckSelectedItems()");
            @__w.WriteLine("    {");
            @__w.Write("\t\tif ($get(\"");
            @__w.Write(this.chklocked.ClientID);
            @__w.WriteLine("\").value == \"locked\")");
            @__w.WriteLine("            return false;");
            @__w.WriteLine();
            @__w.Write("        var grid = $find(\"");
            @__w.Write(this.RadGrid1.ClientID);
            @__w.WriteLine("\");");
            @__w.Write("        var PleaseSelectReocord = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            @__w.WriteLine("';");
            @__w.Write("        var AreYouSure = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            @__w.WriteLine("';");
            @__w.Write("        var Confirm = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            this.WriteUTF8ResourceString(@__w, 23609, 626, true);
            @__w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 24235, 613, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"Rebind\");");
            @__w.WriteLine();
            @__w.WriteLine("\t    else");
            @__w.Write("\t        $find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"RebindAndNavigate\");");
            @__w.WriteLine("\t}");
            @__w.WriteLine();
            @__w.WriteLine("\tfunction RebindGrid()");
            @__w.WriteLine("\t{");
            @__w.Write("\t\t$find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"RebindGrid\");");
            @__w.WriteLine("\t}");
            @__w.WriteLine();
            @__w.WriteLine("\tfunction ShowEditForm(arg, val, type)");
            @__w.WriteLine("\t{");
            @__w.Write("        if ($get(\"");
            @__w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 24848, 263, true);
            @__w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 25111, 280, true);
            @__w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 25391, 301, true);
            @__w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 25692, 1855, true);
            @__w.Write(this.sinfo1.ToolbarID);
            @__w.WriteLine("\").get_items().getItem(6).get_isChecked();");
            @__w.Write("\t\tvar lck1 = $find(\"");
            @__w.Write(this.sinfo1.ToolbarID);
            @__w.WriteLine("\").get_items().getItem(1).get_isChecked();");
            @__w.Write("\t\tvar grid = $find(\"");
            @__w.Write(this.RadGrid1.ClientID);
            @__w.WriteLine("\");");
            @__w.WriteLine("\t    var index = document.getElementById(\"radGridClickedRowIndex\").value;");
            @__w.WriteLine("\t    var mst = grid.get_masterTableView();");
            @__w.Write("\t    var JavaAntispamPleaseSelectPurgeSchedule = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaAntispamPleaseSelectPurgeSchedule"));
            this.WriteUTF8ResourceString(@__w, 27547, 476, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 28023, 643, true);
            @__w.Write(this.chklocked.ClientID);
            @__w.WriteLine("\").value == \"locked\")");
            @__w.WriteLine("                    return false;");
            @__w.WriteLine();
            @__w.WriteLine("\t            RebindGrid();");
            @__w.WriteLine("\t            break;");
            @__w.WriteLine("\t    }");
            @__w.WriteLine("    }");
            @__w.WriteLine();
            @__w.WriteLine("    function CheckLocked()");
            @__w.WriteLine("\t{");
            @__w.Write("\t    var LockSet = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            @__w.WriteLine("';");
            @__w.Write("\t    var Confirm = '");
            @__w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(@__w, 28666, 272, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 28938, 841, true);
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"DisableGrid\");");
            @__w.WriteLine("\t\t}");
            @__w.WriteLine();
            @__w.WriteLine("\t\telse");
            @__w.WriteLine("\t\t{");
            @__w.WriteLine("\t\t    EnableToolbar(toolbar);");
            @__w.WriteLine("\t\t    if (toolbar.get_items().getItem(0).get_isChecked())");
            @__w.Write("\t\t        $find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"EnableGrid\");");
            @__w.WriteLine();
            @__w.WriteLine("\t\t    else");
            @__w.Write("\t\t        $find(\"");
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.WriteLine("\").ajaxRequest(\"DisableGrid\");");
            @__w.WriteLine("\t\t}");
            @__w.WriteLine("\t}");
            @__w.WriteLine();
            @__w.WriteLine("\t/*=======================================================================*/");
            @__w.WriteLine();
            @__w.WriteLine("\tfunction pageLoad(sender, eventArgs)");
            @__w.WriteLine("\t{");
            @__w.Write("\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            @__w.WriteLine("\";");
            @__w.WriteLine("\t}");
            @__w.WriteLine();
            @__w.WriteLine("\twindow.onload = function()");
            @__w.WriteLine("    {");
            @__w.WriteLine("        window.parent.SetSelectedNode(\"System Antispam Purge Schedule\");");
            @__w.WriteLine("    }");
            @__w.WriteLine("    </script>");
            @__w.Write("    ");
        }
        
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead(@"head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            // The page's own toolbar script is lost; Backup.js opens its schedule dialogs (as Schedule/POP3Download's).
            @__ctrl.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Schedule.Scripts.Backup.js", "Scripts"));
            System.Web.UI.ScriptReference @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            ((System.Web.UI.Control)(@__ctrl)).SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Save";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntispamPgSaveSystemSchedule"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            ((System.Web.UI.Control)(@__ctrl)).SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Add New";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntispamTlpAddNewSchedulePurge"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            ((System.Web.UI.Control)(@__ctrl)).SkinID = "Edit";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Edit";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntispamTlpEditSchedulePurge"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            ((System.Web.UI.Control)(@__ctrl)).SkinID = "Delete";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Delete";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntispamTlpDeleteSchedulePurge"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            ((System.Web.UI.Control)(@__ctrl)).SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Refresh";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntispamTlpRefreshSchedulePurge"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadToolBarButton @__ctrl3 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadToolBarButton @__ctrl4 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl4);
            Telerik.Web.UI.RadToolBarButton @__ctrl5 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl5);
        }
        
        private void @__BuildControl__control13(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.@__BuildControl__control7(@__ctrl.Items);
            this.@__BuildControl__control13(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image @__BuildControlimmain() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.immain = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "immain";
            return @__ctrl;
        }
        
        private void @__BuildControl__control15(Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void @__BuildControl__control16(Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        private void @__BuildControl__control17(Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            @__ctrl.OnKeyPress = "RadGrid1_KeyPress";
            @__ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            @__ctrl.OnRowSelected = "RadGrid1_RowSelected";
            @__ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }
        
        private void @__BuildControl__control14(Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = true;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            this.@__BuildControl__control15(@__ctrl.Resizing);
            this.@__BuildControl__control16(@__ctrl.Selecting);
            this.@__BuildControl__control17(@__ctrl.ClientEvents);
        }
        
        private void @__BuildControl__control18(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.Advanced;
        }
        
        private void @__BuildControl__control21(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = ((System.Web.UI.WebControls.Unit)(System.Web.UI.WebControls.Unit.Pixel(20)));
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control20() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control21(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private void @__BuildControl__control23(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = ((System.Web.UI.WebControls.Unit)(System.Web.UI.WebControls.Unit.Pixel(20)));
        }
        
        private Telerik.Web.UI.GridExpandColumn @__BuildControl__control22() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control23(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control25() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Day";
            @__ctrl.UniqueName = "Day";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblDay"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control26() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "When";
            @__ctrl.UniqueName = "When";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrWhen"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control27() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Between";
            @__ctrl.UniqueName = "Between";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrBetween"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control28() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Index";
            @__ctrl.UniqueName = "Index";
            @__ctrl.Visible = false;
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrIndex"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control24(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            Telerik.Web.UI.GridBoundColumn @__ctrl1 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.GridBoundColumn @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.GridBoundColumn @__ctrl3 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.GridBoundColumn @__ctrl4 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl4);
        }
        
        private void @__BuildControl__control19(Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            @__ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Server;
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl1;
            Telerik.Web.UI.GridExpandColumn @__ctrl2;
            string[] @__ctrl3 = new string[1];
            @__ctrl3[0] = "Index";
            @__ctrl.ClientDataKeyNames = @__ctrl3;
            @__ctrl1 = this.@__BuildControl__control20();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            @__ctrl2 = this.@__BuildControl__control22();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
            this.@__BuildControl__control24(@__ctrl.Columns);
        }
        
        private void @__BuildControl__control30(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void @__BuildControl__control29(Telerik.Web.UI.GridFilterMenu @__ctrl) {
            ((System.Web.UI.Control)(@__ctrl)).EnableTheming = true;
            this.@__BuildControl__control30(((Telerik.Web.UI.RadMenu)(@__ctrl)).CollapseAnimation);
        }
        
        private Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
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
            ((Telerik.Web.UI.GridBaseDataList)(@__ctrl)).GridLines = System.Web.UI.WebControls.GridLines.None;
            ((Telerik.Web.UI.GridBaseDataList)(@__ctrl)).HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.@__BuildControl__control14(@__ctrl.ClientSettings);
            this.@__BuildControl__control18(@__ctrl.PagerStyle);
            this.@__BuildControl__control19(@__ctrl.MasterTableView);
            this.@__BuildControl__control29(@__ctrl.FilterMenu);
            @__ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.DataBound += new System.EventHandler(this.RadGrid1_DataBound);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control34() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control35() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "chklocked";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control36() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "sinfo1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control33(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2 = this.@__BuildControl__control35();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3 = this.@__BuildControl__control36();
            @__ctrl.Add(@__ctrl3);
        }
        
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control32() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control33(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control39() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control40() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control38(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control37() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control38(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control43() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control44() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control42(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2 = this.@__BuildControl__control44();
            @__ctrl.Add(@__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control41() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.@__BuildControl__control42(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control31(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxSetting @__ctrl2 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxSetting @__ctrl3 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl3);
        }
        
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control31(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadWindow @__BuildControlScheduleDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.ScheduleDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScheduleDialog";
            @__ctrl.Height = ((System.Web.UI.WebControls.Unit)(System.Web.UI.WebControls.Unit.Pixel(300)));
            @__ctrl.Width = ((System.Web.UI.WebControls.Unit)(System.Web.UI.WebControls.Unit.Pixel(500)));
            @__ctrl.Left = ((System.Web.UI.WebControls.Unit)(System.Web.UI.WebControls.Unit.Pixel(120)));
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = false;
            @__ctrl.VisibleOnPageLoad = false;
            @__ctrl.Modal = true;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            @__ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Pin |
                Telerik.Web.UI.WindowBehaviors.Close |
                Telerik.Web.UI.WindowBehaviors.Move |
                Telerik.Web.UI.WindowBehaviors.Resize |
                Telerik.Web.UI.WindowBehaviors.Minimize |
                Telerik.Web.UI.WindowBehaviors.Maximize |
                Telerik.Web.UI.WindowBehaviors.Reload;
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            @__ctrl.NavigateUrl = "";
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntiVirusScheduleDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control45(Telerik.Web.UI.WindowCollection @__ctrl) {
            Telerik.Web.UI.RadWindow @__ctrl1 = this.@__BuildControlScheduleDialog();
            @__ctrl.Add(@__ctrl1);
        }
        
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control46() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Singleton";
            this.@__BuildControl__control45(@__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization @__ctrl1 = this.@__BuildControl__control46();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        private void @__BuildControl__control47(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control49() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Edit";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control50() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Delete";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control48(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl1 = this.@__BuildControl__control49();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadMenuItem @__ctrl2 = this.@__BuildControl__control50();
            @__ctrl.Add(@__ctrl2);
        }
        
        private Telerik.Web.UI.RadContextMenu @__BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadContextMenu1";
            ((Telerik.Web.UI.RadMenu)(@__ctrl)).OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.@__BuildControl__control47(((Telerik.Web.UI.RadMenu)(@__ctrl)).CollapseAnimation);
            this.@__BuildControl__control48(((Telerik.Web.UI.RadMenu)(@__ctrl)).Items);
            return @__ctrl;
        }
        
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolTip @__BuildControlttmain() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttmain";
            @__ctrl.TargetControlID = "immain";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        "));
            webadmin_control_settinginfo_ascx @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchklocked() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "chklocked";
            @__ctrl.Name = "chklocked";
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <table width=""100%"">
        <tr>
            <td nowrap=""nowrap"" valign=""top"">
                "));
            Telerik.Web.UI.RadToolBar @__ctrl3 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            </td>
        </tr>
        <tr>
            <td nowrap=""nowrap"" valign=""top"">
                "));
            System.Web.UI.WebControls.Image @__ctrl4 = this.@__BuildControlimmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            </td>
        </tr>
    </table>
    "));
            Telerik.Web.UI.RadGrid @__ctrl5 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl6 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl7 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <input type=""hidden"" id=""radGridClickedRowIndex"" name=""radGridClickedRowIndex"" />
    "));
            Telerik.Web.UI.RadWindowManager @__ctrl8 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadContextMenu @__ctrl9 = this.@__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadToolTip @__ctrl10 = this.@__BuildControlttmain();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl11 = this.@__BuildControlchklocked();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body class=""admin"">
    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
</body>
"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(webadmin_schedule_antispampurge_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webadmin_schedule_antispampurge_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_schedule_antispampurge_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            return 402667015;
        }
        
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
