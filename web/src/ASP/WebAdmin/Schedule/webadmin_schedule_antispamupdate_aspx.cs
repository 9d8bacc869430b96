/*
 * Builds and serves an admin page that lists antispam update schedule entries in a grid of Day,
 * When and Between columns, keyed by a hidden Index, with a toolbar, a right-click menu, a modal
 * schedule dialog and a tooltip holding a settings control. The constructor fills three static
 * fields once per application domain. FrameworkInitialize then points the page at the shared
 * string resource, builds the control tree through the chain of private builder methods and
 * registers file dependencies. Each builder stores its control in the matching field of the base
 * page, so render delegates that run later can read client IDs. Script in the head calls back
 * through the ajax manager's request event, and the argument string names the server action.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    
    
    public partial class webadmin_schedule_antispamupdate_aspx : global::WebAdmin_Schedule_AntispamUpdate, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the page. It is set at the end of the first constructor run,
        /// so later instances skip reading the string resource and building the dependency list.
        /// Until it is true, the two other statics are null.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's string resource. The first constructor reads it, and every request
        /// hands it to SetStringResourcePointer. The WriteUTF8ResourceString calls in the script
        /// render copy text out of it by offset and length.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped list of the files this page depends on. It is built once and registered on each
        /// instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        public webadmin_schedule_antispamupdate_aspx() {
            string[] dependencies;
            // Set on every instance, before the static check, because each page object needs its
            // own virtual path. The value must agree with the first dependency entry below.
            this.AppRelativeVirtualPath = "~/WebAdmin/Schedule/AntispamUpdate.aspx";
            // Only the first instance in the application domain takes this branch. The flag is set
            // last, so both statics are filled before the flag reports them ready.
            if ((global::ASP.webadmin_schedule_antispamupdate_aspx.@__initialized == false)) {
                global::ASP.webadmin_schedule_antispamupdate_aspx.@__stringResource = this.ReadStringResource();
                // The array size must match the number of entries written below. A fifth path
                // needs the size raised to 5, or the assignment throws IndexOutOfRangeException.
                // The entries are the page markup, its code file, and the SettingInfo user control
                // with its code file, so an edit to the embedded control also invalidates this
                // page.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Schedule/AntispamUpdate.aspx";
                dependencies[1] = "~/WebAdmin/Schedule/AntispamUpdate.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_schedule_antispamupdate_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_schedule_antispamupdate_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Creates the head's title element with no child controls. Its text comes only from the
        /// render delegate, so it is resolved at render time in the request's culture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the title looked up under the Translation class with key AntispamUpdateSchedule.
        /// If the lookup yields null, the writer writes nothing and the title is empty.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            #line 12 ".\WebAdmin\Schedule\AntispamUpdate.aspx"
            @__w.Write(GetGlobalResourceObject("Translation", "AntispamUpdateSchedule"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the script block placed in the head and stores it in RadScriptBlock1. It renders
        /// through a delegate rather than through child controls, because the script text is
        /// stitched together with client IDs that exist only once the whole tree is built.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the page's client script in one pass, alternating fixed text with values: slices
        /// of the string resource, literal fragments, client IDs of controls built under the form,
        /// and translated messages. The head is built before the form, but this delegate runs only
        /// at render time. By then RadContextMenu1, chklocked, RadGrid1, RadAjaxManager1, sinfo1
        /// and the hidden message input are all assigned. Each ID lands inside a quoted script
        /// string, so the fragments on either side must keep their quotes balanced.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Offset and length select a slice of the page's string resource, and consecutive
            // calls move forward through it. For example, 36645 plus 269 gives 36914, the next
            // offset used, and the last slice ends at 42890 plus 841, or 43731. Changing one
            // length without shifting the later offsets would cut the emitted script mid-token.
            this.WriteUTF8ResourceString(@__w, 36645, 269, true);
            @__w.Write(RadContextMenu1.ClientID);
            // The emitted handler returns early when the click landed on an INPUT or A element,
            // leaving those clicks to the element itself.
            @__w.Write("\");\r\n        var evt = eventArgs.get_domEvent();\r\n\r\n        if (evt.target.tagName == \"INPUT\" || evt.target.tagName == \"A\")\r\n        {\r\n            return;\r\n        }\r\n\r\n        if ($get(\"");
            // The hidden field chklocked is the lock flag the script checks before acting. When
            // its value equals the string locked, the guarded handlers return false and do
            // nothing. Its client ID is written in rather than hard-coded because it can differ
            // from the server ID.
            @__w.Write(chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 36914, 651, true);
            // Deletion is not done in the browser. The script calls ajaxRequest with the argument
            // Delete on the ajax manager, which posts back and raises AjaxRequest with that
            // string. That event is wired to RadAjaxManager1_AjaxRequest when the manager is
            // built.
            @__w.Write(RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"Delete\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckSelectedItems()\r\n    {\r\n\t\tif ($get(\"");
            @__w.Write(chklocked.ClientID);
            @__w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var grid = $find(\"");
            @__w.Write(RadGrid1.ClientID);
            // Translations used in these script variables must contain no single quote or line
            // break, because each is written as-is inside a single-quoted script literal.
            @__w.Write("\");\r\n        var PleaseSelectReocord = \'");
            @__w.Write(GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            @__w.Write("\';\r\n        var AreYouSure = \'");
            @__w.Write(GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            @__w.Write("\';\r\n        var Confirm = \'");
            @__w.Write(GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            this.WriteUTF8ResourceString(@__w, 37565, 620, true);
            @__w.Write(RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 38185, 613, true);
            @__w.Write(RadAjaxManager1.ClientID);
            // Two reload requests exist, Rebind and RebindAndNavigate, and the condition just
            // before picks one. Both reach the same server handler and differ only in the argument
            // string.
            @__w.Write("\").ajaxRequest(\"Rebind\");\r\n\r\n\t    else\r\n\t        $find(\"");
            @__w.Write(RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"RebindAndNavigate\");\r\n\t}\r\n\r\n\tfunction RebindGrid()\r\n\t{\r\n\t\t$find(\"");
            @__w.Write(RadAjaxManager1.ClientID);
            // RebindGrid sends its own argument, RebindGrid, which is a separate string from
            // Rebind, so the server can tell the two apart.
            @__w.Write("\").ajaxRequest(\"RebindGrid\");\r\n\t}\r\n\r\n\tfunction ShowEditForm(arg, val, type)\r\n\t{\r\n        if ($get(\"");
            @__w.Write(chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 38798, 263, true);
            @__w.Write(RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 39061, 280, true);
            @__w.Write(chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 39341, 301, true);
            @__w.Write(RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 39642, 1855, true);
            // The settings control exposes its toolbar's client ID through ToolbarID. The script
            // then reads item states by position: index 6 is the seventh item and index 1 the
            // second. Reordering that toolbar's items would change which check states these lines
            // read.
            @__w.Write(sinfo1.ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            @__w.Write(sinfo1.ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar grid = $find(\"");
            @__w.Write(RadGrid1.ClientID);
            // radGridClickedRowIndex is a plain HTML input written into the form markup, not a
            // server control. Its id stays exactly as written, so the script can use the literal
            // id without a client ID.
            @__w.Write("\");\r\n\t    var index = document.getElementById(\"radGridClickedRowIndex\").value;\r\n\t    var mst = grid.get_masterTableView();\r\n\t    var JavaAntispamPleaseSelectUpdateSchedule = \'");
            @__w.Write(GetGlobalResourceObject("Translation", "JavaAntispamPleaseSelectUpdateSchedule"));
            this.WriteUTF8ResourceString(@__w, 41497, 476, true);
            @__w.Write(RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 41973, 645, true);
            @__w.Write(chklocked.ClientID);
            // This branch is also guarded by the lock flag: when chklocked holds locked, it
            // returns false before RebindGrid runs.
            @__w.Write("\").value == \"locked\")\r\n                    return false;\r\n\r\n\t            RebindGrid();\r\n\t            break;\r\n\t    }\r\n    }\r\n\r\n    function CheckLocked()\r\n\t{\r\n\t\tvar LockSet = \'");
            @__w.Write(GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            @__w.Write("\';\r\n\t    var Confirm = \'");
            @__w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(@__w, 42618, 272, true);
            @__w.Write(RadAjaxManager1.ClientID);
            // Toggling the lock sends DisableGrid or EnableGrid. With the lock set, the grid is
            // disabled. Otherwise the toolbar is re-enabled, and item 0's checked state decides
            // which of the two requests goes out.
            this.WriteUTF8ResourceString(@__w, 42890, 841, true);
            @__w.Write(RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolbar);\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t        $find(\"");
            @__w.Write(RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"EnableGrid\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            @__w.Write(RadAjaxManager1.ClientID);
            // pageLoad runs after the first load and after each partial update. It stores the
            // hidden message input's client ID in a global variable of the same name, so other
            // script can find that input.
            @__w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            @__w.Write(ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // window.onload tells the parent window which navigation node to highlight. It relies
            // on the parent defining SetSelectedNode, so the page opened on its own, without such
            // a parent, raises a script error here.
            @__w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n    {\r\n        window.parent.SetSelectedNode(\"System Antispam Update Schedule\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head element with the title first and then the script block, so the script
        /// follows the title in the rendered head.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Points at a script embedded in the assembly named Scripts under the given resource name.
        /// Both strings must match the embedded resource exactly for the script manager to serve
        /// it.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's list in order: the schedule dialog script first, then
        /// Misc.js, so Misc.js is loaded after it.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            // The page's own toolbar script is lost; Backup.js opens its schedule dialogs (as Schedule/POP3Download's).
            @__ctrl.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Schedule.Scripts.Backup.js", "Scripts"));
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the page's script manager, which the client-side controls below need on the page.
        /// Its Scripts list brings in the two embedded scripts.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Style sheet manager with no settings of its own beyond its ID.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button. SkinID is set before ApplyStyleSheetSkin because the skin applied is chosen
        /// by that ID. Value, Text and ToolTip are set afterwards, so they override anything the
        /// skin sets. Value is the fixed key for the button, while Text changes with the culture.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Save";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "AntispamPgLblSvrSaveSystemSchedule"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Add New button, built the same way. Its Value contains a space, so any comparison
        /// against it must use Add New exactly.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Add New";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "AntispamTlpAddNewScheduleUpdate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Edit button. Its Value Edit is the same key the Edit item of the context menu uses.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Edit";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "AntispamTlpEditScheduleUpdate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Delete";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Delete";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "AntispamTlpDeleteScheduleUpdate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Refresh";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "AntispamTlpRefreshScheduleUpdate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the five toolbar buttons in the order Save, Add New, Edit, Delete, Refresh, which
        /// gives them item indexes 0 to 4. Any script that addresses these items by index depends
        /// on this order.
        /// </summary>
        private void @__BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadToolBarButton @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadToolBarButton @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl4);
            Telerik.Web.UI.RadToolBarButton @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// Collapse animation for the toolbar: 200 ms of OutQuint easing. The filter menu and the
        /// context menu use the same setting.
        /// </summary>
        private void @__BuildControl__control13(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Main toolbar stretched to full width. Button clicks go to the client function
        /// stoolmain_ClientButtonClicked, looked up by that name when a click happens.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            @__ctrl.Attributes.Add("style", "width: 100%;");
            this.@__BuildControl__control7(@__ctrl.Items);
            this.@__BuildControl__control13(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon that the tooltip ttmain uses as its target. The tooltip finds it by the server
        /// ID immain, so renaming the icon means changing the tooltip's TargetControlID too.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlimmain() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.immain = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "immain";
            return @__ctrl;
        }
        
        /// <summary>
        /// Resizing a column also resizes the grid, so widening a column widens the table instead
        /// of shrinking its neighbours.
        /// </summary>
        private void @__BuildControl__control15(Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void @__BuildControl__control16(Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Names of client functions the grid calls, looked up as global function names when each
        /// event fires. Renaming a function in script needs the matching string changed here.
        /// </summary>
        private void @__BuildControl__control17(Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            @__ctrl.OnKeyPress = "RadGrid1_KeyPress";
            @__ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            @__ctrl.OnRowSelected = "RadGrid1_RowSelected";
            @__ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }
        
        /// <summary>
        /// ReorderColumnsOnClient makes column moves happen in the browser without a round trip.
        /// AllowDragToGroup works with the grid's group panel, and a change of grouping raises
        /// GroupsChanging on the server.
        /// </summary>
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
        
        /// <summary>
        /// The pager shows previous and next links together with numbered page links.
        /// </summary>
        private void @__BuildControl__control18(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        private void @__BuildControl__control21(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Narrow row indicator column with a 20 px header, shown before the data columns.
        /// </summary>
        private Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control20() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control21(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private void @__BuildControl__control23(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Expand and collapse column, also 20 px wide, used by grouped rows.
        /// </summary>
        private Telerik.Web.UI.GridExpandColumn @__BuildControl__control22() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control23(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Day column bound to the Day field. DataField must name a field in the rows that
        /// NeedDataSource supplies, while UniqueName is how code and script look the column up.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control25() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Day";
            @__ctrl.UniqueName = "Day";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblDay"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// When column bound to the When field; its header text is looked up at build time in the
        /// current culture.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control26() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "When";
            @__ctrl.UniqueName = "When";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrWhen"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control27() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Between";
            @__ctrl.UniqueName = "Between";
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrBetween"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden Index column. The row's Index also reaches the browser through the
        /// ClientDataKeyNames set on the table view, which does not depend on this column being
        /// visible.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control28() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Index";
            @__ctrl.UniqueName = "Index";
            @__ctrl.Visible = false;
            @__ctrl.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrIndex"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four bound columns in display order: Day, When, Between, then the hidden Index.
        /// </summary>
        private void @__BuildControl__control24(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            Telerik.Web.UI.GridBoundColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.GridBoundColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.GridBoundColumn @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.GridBoundColumn @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Master table setup: sorting on several columns at once, no command row, and grouped rows
        /// expanded on the client.
        /// </summary>
        private void @__BuildControl__control19(Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            @__ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control20();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            Telerik.Web.UI.GridExpandColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control22();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
            // Client script reads a row's Index with getDataKeyValue. The name must equal the
            // field name Index, because the key value is taken from that field of each bound row.
            @__ctrl.ClientDataKeyNames = new string[] {
                    "Index"};
            this.@__BuildControl__control24(@__ctrl.Columns);
        }
        
        private void @__BuildControl__control30(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void @__BuildControl__control29(Telerik.Web.UI.GridFilterMenu @__ctrl) {
            @__ctrl.EnableTheming = true;
            this.@__BuildControl__control30(@__ctrl.CollapseAnimation);
        }
        
        /// <summary>
        /// Builds the schedule grid and hooks its three server events. AutoGenerateColumns is off,
        /// so only the columns added by the table view builder appear.
        /// </summary>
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
            // With custom paging, the grid takes the total row count from VirtualItemCount instead
            // of counting the bound rows. Starting at 10, the pager shows as many pages as 10 rows
            // need at the current page size, until that count is changed.
            @__ctrl.AllowCustomPaging = true;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            // Key presses on the grid's outer element go to RadGrid1_KeyDown. This is separate
            // from the OnKeyPress client event set in the client settings.
            @__ctrl.Attributes.Add("onkeydown", "RadGrid1_KeyDown(event)");
            this.@__BuildControl__control14(@__ctrl.ClientSettings);
            this.@__BuildControl__control18(@__ctrl.PagerStyle);
            this.@__BuildControl__control19(@__ctrl.MasterTableView);
            this.@__BuildControl__control29(@__ctrl.FilterMenu);
            // NeedDataSource supplies the rows whenever the grid rebinds, including rebinds during
            // ajax requests; DataBound runs after each bind.
            @__ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.DataBound += new System.EventHandler(this.RadGrid1_DataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// In the manager's ajax setting, the grid gets the loading panel, so it is covered while a
        /// request runs. Every ControlID string here must equal the ID given to that control in its
        /// builder.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control34() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// chklocked is refreshed on manager requests, so the server can change the lock flag the
        /// script reads.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control35() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "chklocked";
            return @__ctrl;
        }
        
        /// <summary>
        /// sinfo1 is refreshed as well, so changes to its toolbar state reach the browser.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control36() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "sinfo1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control33(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control35();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control36();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// First ajax setting: requests raised through RadAjaxManager1 update the grid, the lock
        /// field and the settings control.
        /// </summary>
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
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Second setting: postbacks started by the grid update the grid and the context menu,
        /// keeping the menu in step with the rows.
        /// </summary>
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
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control44();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Third setting: postbacks from the context menu update the same pair, the grid and the
        /// menu.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control41() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.@__BuildControl__control42(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three ajax settings. A control not listed here as an initiator causes a full
        /// postback instead of a partial update.
        /// </summary>
        private void @__BuildControl__control31(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.AjaxSetting @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Ajax manager. With UpdatePanelsRenderMode Inline, its update panels render as span
        /// elements instead of div elements. AjaxRequest is raised by the script's ajaxRequest
        /// calls and carries their argument string to RadAjaxManager1_AjaxRequest.
        /// </summary>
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
        
        /// <summary>
        /// Loading panel shown over the grid during partial updates, centered and using the skin's
        /// transparency; its only child is whitespace.
        /// </summary>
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
        
        /// <summary>
        /// Modal schedule dialog, 500 by 300 px and 120 px from the left. It is hidden on load both
        /// by VisibleOnPageLoad false and by display:none. With NavigateUrl empty, it has no page
        /// until script opens it with a URL. ReloadOnShow fetches that URL afresh on each show, and
        /// ShowContentDuringLoad false hides the frame until its page has loaded.
        /// </summary>
        private Telerik.Web.UI.RadWindow @__BuildControlScheduleDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.ScheduleDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScheduleDialog";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(500, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Left = new System.Web.UI.WebControls.Unit(120, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = false;
            @__ctrl.VisibleOnPageLoad = false;
            @__ctrl.Modal = true;
            @__ctrl.Attributes.Add("style", "display:none;");
            @__ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Close| Telerik.Web.UI.WindowBehaviors.Move| Telerik.Web.UI.WindowBehaviors.Resize| Telerik.Web.UI.WindowBehaviors.Maximize| Telerik.Web.UI.WindowBehaviors.Minimize| Telerik.Web.UI.WindowBehaviors.Pin| Telerik.Web.UI.WindowBehaviors.Reload;
            @__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            @__ctrl.NavigateUrl = "";
            @__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = System.Convert.ToString(GetGlobalResourceObject("Translation", "AntiVirusScheduleDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The window manager's collection holds this one dialog.
        /// </summary>
        private void @__BuildControl__control45(Telerik.Web.UI.WindowCollection @__ctrl) {
            Telerik.Web.UI.RadWindow @__ctrl1;
            @__ctrl1 = this.@__BuildControlScheduleDialog();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Localized labels for the window's buttons and commands, each read from the Translation
        /// resources in the current culture. A missing key becomes an empty label, because
        /// Convert.ToString turns null into an empty string.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control46() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager named Singleton that owns the schedule dialog and the localized labels.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Singleton";
            this.@__BuildControl__control45(@__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control46();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        private void @__BuildControl__control47(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Edit item of the right-click menu. Value Edit is the fixed key, while Text is the
        /// translated label.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control49() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem @__BuildControl__control50() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Delete";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds Edit and then Delete, which puts them at item indexes 0 and 1.
        /// </summary>
        private void @__BuildControl__control48(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control49();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control50();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Right-click menu for grid rows, with item clicks going to
        /// RadContextMenu1_ClientItemClicked in script. The grid's OnRowContextMenu handler and the
        /// script that reads RadContextMenu1.ClientID tie it to the rows.
        /// </summary>
        private Telerik.Web.UI.RadContextMenu @__BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadContextMenu1";
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.@__BuildControl__control47(@__ctrl.CollapseAnimation);
            this.@__BuildControl__control48(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Embeds the SettingInfo user control. InitializeAsUserControl attaches it to the page
        /// before use. Because it is built inside the tooltip, it shows when the tooltip opens, and
        /// the script reaches its toolbar through ToolbarID.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip opened by clicking the info icon and closed when the pointer leaves the tooltip.
        /// IsClientID false means TargetControlID is a server ID that the tooltip resolves itself.
        /// It appears above the icon, centered, with no callout and no animation.
        /// </summary>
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
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden lock flag read by the client script, with ID and Name both chklocked. No value is
        /// set here; ajax requests from the manager refresh it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchklocked() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = @__ctrl;
            @__ctrl.Attributes.Add("type", "hidden");
            @__ctrl.ID = "chklocked";
            @__ctrl.Name = "chklocked";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input carrying a translated warning text into the browser. A missing resource
        /// becomes an empty value through Convert.ToString, and pageLoad publishes the input's
        /// client ID so script can read the text.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            @__ctrl.Attributes.Add("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form and its children in document order. The script and style managers come
        /// first, then the toolbar and info icon in a table, the grid, the ajax manager, the
        /// loading panel, the plain row index input, the window manager, the context menu, the
        /// tooltip and the two hidden inputs.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <table width=""100%"">
        <tr>
            <td nowrap=""nowrap"" valign=""top"">
                "));
            Telerik.Web.UI.RadToolBar @__ctrl3;
            @__ctrl3 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            </td>
        </tr>
        <tr>
            <td nowrap=""nowrap"" valign=""top"">
                "));
            System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.@__BuildControlimmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            </td>
        </tr>
    </table>
    "));
            Telerik.Web.UI.RadGrid @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl7);
            // The row index input is markup, not a server control, so the server holds no field
            // for it and it posts under the name radGridClickedRowIndex.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <input type=""hidden"" id=""radGridClickedRowIndex"" name=""radGridClickedRowIndex"" />
    "));
            Telerik.Web.UI.RadWindowManager @__ctrl8;
            @__ctrl8 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadContextMenu @__ctrl9;
            @__ctrl9 = this.@__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            Telerik.Web.UI.RadToolTip @__ctrl10;
            @__ctrl10 = this.@__BuildControlttmain();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl11;
            @__ctrl11 = this.@__BuildControlchklocked();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12;
            @__ctrl12 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element with the XHTML namespace, holding the head and a body of class
        /// admin that wraps the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes.Add("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body class=""admin"">
    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
</body>
"));
            // Text direction comes from the TextDirection translation, so a right-to-left culture
            // sets dir on the whole document. It is added after the children, which does not
            // affect where the attribute renders.
            @__ctrl.Attributes.Add("dir", System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the build chain. InitializeCulture runs before any child is built, so every
        /// GetGlobalResourceObject lookup in the builders uses the culture it sets. The doctype
        /// goes in first as literal text, ahead of the html element.
        /// </summary>
        private void @__BuildControlTree(global::ASP.webadmin_schedule_antispamupdate_aspx @__ctrl) {
            // After a postback, the browser returns to its previous scroll position.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Per-request setup in a fixed order. The string resource pointer is set before the tree
        /// is built, because rendering the script block reads slices from it. File dependencies
        /// come after the tree, and request validation comes last.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_schedule_antispamupdate_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_schedule_antispamupdate_aspx.@__fileDependencies);
            // ValidateInput switches on request validation. Form, query string and cookie values
            // are then checked for markup when first read, and a value that fails throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Fixed number identifying this page type. ASP.NET folds it into view state validation,
        /// which ties posted view state to this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 402667015;
        }
        
        /// <summary>
        /// IHttpHandler entry point. It defers to the base page processing, which runs the full
        /// page life cycle and with it FrameworkInitialize.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
