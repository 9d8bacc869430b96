/*
 * Builds and serves the server-side control tree for the antivirus update schedule admin page. The
 * head holds a localized title and an inline script block. The form holds a script manager, a
 * toolbar, a grid of schedule entries, an AJAX manager with a loading panel, a dialog window
 * manager, a row context menu, a tooltip wrapping a settings-info user control, and hidden inputs.
 * The constructor fills three static fields once, guarded by a flag: the page string resource, the
 * file dependency list and the flag itself. FrameworkInitialize points the instance at that
 * resource, then builds the tree through private builder methods that each create one control,
 * store it in an inherited field and attach children in markup order. The script block is written
 * at render time using the ClientIDs of controls stored during the build. Grid and AJAX manager
 * events are wired to handlers declared in the base class.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    /// Derives from WebAdmin_Schedule_AntivirusUpdate, which declares the control fields assigned
    /// below (RadGrid1, chklocked, sinfo1 and others) and the event handlers they are wired to.
    /// Implementing IHttpHandler lets the runtime hand requests straight to an instance of this
    /// type.
    /// </summary>
    public class webadmin_schedule_antivirusupdate_aspx : global::WebAdmin_Schedule_AntivirusUpdate, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances of the page in the application domain. It is set only after the
        /// string resource and dependency fields are filled, so later constructors skip that work
        /// and reuse the static values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page string resource read by the first constructor. FrameworkInitialize points
        /// each instance at it, and the script render method writes slices of it by offset and
        /// length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped list of files this page depends on. FrameworkInitialize hands it to
        /// every instance so the runtime can track changes to those files.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance. The static resource and dependency work runs
        /// only while the flag is still false.
        /// </summary>
        public webadmin_schedule_antivirusupdate_aspx() {
            // Every instance needs its own app-relative path, so this runs before the one-time
            // block, not inside it.
            this.AppRelativeVirtualPath = "~/WebAdmin/Schedule/AntivirusUpdate.aspx";
            if ((global::ASP.webadmin_schedule_antivirusupdate_aspx.@__initialized == false)) {
                // The string resource must be loaded before any instance renders, because the
                // script render method reads slices of it through the pointer set in
                // FrameworkInitialize.
                global::ASP.webadmin_schedule_antivirusupdate_aspx.@__stringResource = this.ReadStringResource();
                // The four entries are the page markup and its code-behind, plus the SettingInfo
                // user control's markup and code-behind. The user control is embedded through
                // sinfo1, so edits to it also concern this page.
                string[] @__dependencies = new string[4];
                @__dependencies[0] = "~/WebAdmin/Schedule/AntivirusUpdate.aspx";
                @__dependencies[1] = "~/WebAdmin/Schedule/AntivirusUpdate.aspx.cs";
                @__dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                @__dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_schedule_antivirusupdate_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                // The flag is raised last, so an instance only skips the block once both static
                // fields have been assigned.
                global::ASP.webadmin_schedule_antivirusupdate_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The title gets a render delegate instead of literal children, so its text is fetched
        /// from the Translation resource when the page renders rather than when the tree is built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized title text straight to the output, using the culture set up by
        /// InitializeCulture during the tree build.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "AntivirusPgLblSvrUpdateSchedule"));
        }
        
        /// <summary>
        /// Creates the script block, stores it in RadScriptBlock1 and renders its content through a
        /// delegate, because the script needs ClientIDs that exist only once the whole tree has
        /// been built.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the page's client script by alternating static chunks from the string resource
        /// with literal fragments, ClientIDs and translated texts. The resource chunks run back to
        /// back: 6439+269=6708, 6708+651=7359, 7359+626=7985, and so on up to 12681+841=13522.
        /// Reordering or dropping a write here would splice script text at the wrong place.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(@__w, 6439, 269, true);
            // The client code locates the context menu by its rendered ID. That ID can differ from
            // the server ID "RadContextMenu1" once naming containers are involved, so it is taken
            // from ClientID.
            __w.Write(this.RadContextMenu1.ClientID);
            // The emitted handler ignores events whose target is an INPUT or A element, then goes
            // on to check the hidden lock field.
            __w.Write("\");\r\n        var evt = eventArgs.get_domEvent();\r\n\r\n        if (evt.target.tagName == \"INPUT\" || evt.target.tagName == \"A\")\r\n        {\r\n            return;\r\n        }\r\n\r\n        if ($get(\"");
            // chklocked is the hidden input built near the end of the form. Several emitted
            // functions compare its value with "locked" and stop early when it matches.
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 6708, 651, true);
            // The delete path sends the argument "Delete" through RadAjaxManager1. The server
            // handles it in RadAjaxManager1_AjaxRequest, which is wired in the AJAX manager
            // builder.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Delete\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckSelectedItems()\r\n    {\r\n\t\tif ($get(\"");
            __w.Write(this.chklocked.ClientID);
            // CheckSelectedItems returns false while the page is locked, before it looks at the
            // grid.
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var grid = $find(\"");
            __w.Write(this.RadGrid1.ClientID);
            __w.Write("\");\r\n\t\tvar PleaseSelectReocord = \'");
            // These translated prompts are written into single-quoted script string variables, so
            // the client code can show localized messages without a round trip.
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("\';\r\n        var AreYouSure = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            __w.Write("\';\r\n        var Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            this.WriteUTF8ResourceString(@__w, 7359, 626, true);
            // The grid's client ID is written twice around this point, once on each side of a
            // static resource chunk, so both chunks refer to the same grid object.
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 7985, 613, true);
            // Depending on a branch in the preceding static chunk, the script sends either
            // "Rebind" or "RebindAndNavigate" to the server handler.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Rebind\");\r\n\r\n\t    else\r\n\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"RebindAndNavigate\");\r\n\t}\r\n\r\n\tfunction RebindGrid()\r\n\t{\r\n\t\t$find(\"");
            // RebindGrid sends the separate argument "RebindGrid", so the server handler must tell
            // it apart from "Rebind".
            __w.Write(this.RadAjaxManager1.ClientID);
            // ShowEditForm takes arg, val and type and, like the other actions, checks chklocked
            // first.
            __w.Write("\").ajaxRequest(\"RebindGrid\");\r\n\t}\r\n\r\n\tfunction ShowEditForm(arg, val, type)\r\n\t{\r\n        if ($get(\"");
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 8598, 264, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 8862, 280, true);
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(@__w, 9142, 302, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(@__w, 9444, 1856, true);
            // Reads the checked state of item 6 and item 1 of the toolbar inside sinfo1, addressed
            // by position. Reordering the items of that user control's toolbar changes what these
            // checks mean.
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar grid = $find(\"");
            __w.Write(this.RadGrid1.ClientID);
            // radGridClickedRowIndex is the plain hidden input written into the form markup. The
            // script reads the clicked row index from it together with the grid's master table
            // view.
            __w.Write("\");\r\n\t    var index = document.getElementById(\"radGridClickedRowIndex\").value;\r\n\t    var mst = grid.get_masterTableView();\r\n\t    var JavaAntivirusPleaseSelect = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaAntivirusPleaseSelect"));
            this.WriteUTF8ResourceString(@__w, 11300, 476, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 11776, 633, true);
            // After a successful action the emitted code checks chklocked again and only calls
            // RebindGrid when the page is not locked.
            __w.Write(this.chklocked.ClientID);
            // CheckLocked uses the two translated texts that follow as a confirmation prompt and
            // its title.
            __w.Write("\").value == \"locked\")\r\n                    return false;\r\n\r\n\t            RebindGrid();\r\n\t            break;\r\n\t    }\r\n    }\r\n\r\n    function CheckLocked()\r\n\t{\r\n\t\tvar LockSet = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            __w.Write("\';\r\n\t    var Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(@__w, 12409, 272, true);
            // The lock toggle sends "DisableGrid" on one branch. On the other branch it re-enables
            // the toolbar and sends "EnableGrid" or "DisableGrid" depending on whether toolbar
            // item 0 is checked.
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 12681, 841, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolbar);\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"EnableGrid\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================================" +
                    "================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaG" +
                    "eneralSettingIfYouContinue = \"");
            // pageLoad stores the hidden input's client ID in a global script variable, so script
            // code can find the translated warning text that the input carries in its value.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // The onload handler calls SetSelectedNode on the parent window with a fixed English
            // label. It therefore relies on the parent window defining that function.
            __w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n    {\r\n        window.parent.SetSelectedN" +
                    "ode(\"System Antivirus Update Schedule\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Adds the title before the script block, so the title comes first in the rendered head.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__control4 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__control4);
            Telerik.Web.UI.RadScriptBlock @__control5 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__control5);
            return @__ctrl;
        }
        
        /// <summary>
        /// References the script Scripts.Scripts.Misc.js embedded in the "Scripts" assembly, so the
        /// script manager serves it from that assembly rather than from a file path.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds two script references in order, Backup.js first and then Misc.js, which is also the
        /// order the script manager emits them.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            // The page's own toolbar script is lost; Backup.js opens its schedule dialogs (as Schedule/POP3Download's).
            @__ctrl.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Schedule.Scripts.Backup.js", "Scripts"));
            System.Web.UI.ScriptReference @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control6();
            @__ctrl.Add(@__ctrlPropHelper);
        }
        
        /// <summary>
        /// The script manager is the first server control in the form, which ASP.NET AJAX needs
        /// because controls that depend on it must come after it.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// Stores the stylesheet manager in RadStyleSheetManager1. It only gets an ID here and
        /// keeps every other setting at its default.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Each toolbar button takes its look from a skin ID applied against the page. The Value
        /// stays a fixed English key while Text and ToolTip are translated, so client code can
        /// identify a button whatever the language.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            // The skin is applied right after SkinID is set and before the other properties, so
            // the explicit Value, Text and ToolTip assignments that follow take precedence over
            // skin values.
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Value = "Save";
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntivirusPgSaveSystem"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Value "Add New" contains a space, so any client comparison against it must match that
        /// exact string.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Value = "Add New";
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntiVirusAddNewScheduleTask"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Edit";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Value = "Edit";
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntiVirusEditSheduleTask"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Delete";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Value = "Delete";
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntivirusPgDeleteSystem"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Value = "Refresh";
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadToolBarButton)(@__ctrl)).ToolTip = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntiVirusRefreshSheduleTask"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the buttons in the order Save, Add New, Edit, Delete, Refresh, giving them
        /// positions 0 to 4 in the toolbar's item list.
        /// </summary>
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control8();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.RadToolBarButton @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control9();
            @__ctrl.Add(@__ctrlPropHelper1);
            Telerik.Web.UI.RadToolBarButton @__ctrlPropHelper2;
            @__ctrlPropHelper2 = this.__BuildControl__control10();
            @__ctrl.Add(@__ctrlPropHelper2);
            Telerik.Web.UI.RadToolBarButton @__ctrlPropHelper3;
            @__ctrlPropHelper3 = this.__BuildControl__control11();
            @__ctrl.Add(@__ctrlPropHelper3);
            Telerik.Web.UI.RadToolBarButton @__ctrlPropHelper4;
            @__ctrlPropHelper4 = this.__BuildControl__control12();
            @__ctrl.Add(@__ctrlPropHelper4);
        }
        
        /// <summary>
        /// The toolbar collapse animation runs for 200 milliseconds with an OutQuint easing. The
        /// filter menu and the context menu use the same values further down.
        /// </summary>
        private void __BuildControl__control13(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds the main toolbar at full width. Button clicks go to the client function named in
        /// OnClientButtonClicked, which has to exist on the page when a button is clicked.
        /// </summary>
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            // The skin is applied before the ID and properties are set, so the explicit settings
            // that follow override the skin.
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "stoolmain";
            ((Telerik.Web.UI.RadToolBar)(@__ctrl)).OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control7(((Telerik.Web.UI.RadToolBar)(@__ctrl)).Items);
            this.__BuildControl__control13(((Telerik.Web.UI.RadToolBar)(@__ctrl)).CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// The info image is targeted by the tooltip through its server ID "immain", so that ID and
        /// the tooltip's TargetControlID must stay equal.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimmain() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.immain = @__ctrl;
            ((System.Web.UI.WebControls.Image)(@__ctrl)).SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((System.Web.UI.WebControls.Image)(@__ctrl)).ID = "immain";
            return @__ctrl;
        }
        
        /// <summary>
        /// Columns can be resized, and the grid grows or shrinks along with them instead of keeping
        /// a fixed width.
        /// </summary>
        private void __BuildControl__control15(Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control16(Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Each client event names a script function the page must define. A missing function shows
        /// up only in the browser when that event fires.
        /// </summary>
        private void __BuildControl__control17(Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            @__ctrl.OnKeyPress = "RadGrid1_KeyPress";
            @__ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            @__ctrl.OnRowSelected = "RadGrid1_RowSelected";
            @__ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }
        
        /// <summary>
        /// Enables client-side column hiding, reordering, drag-to-group and keyboard navigation,
        /// then fills in the resizing, selecting and client-event sub-settings.
        /// </summary>
        private void __BuildControl__control14(Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = true;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            this.__BuildControl__control15(@__ctrl.Resizing);
            this.__BuildControl__control16(@__ctrl.Selecting);
            this.__BuildControl__control17(@__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// Uses the advanced pager mode for the grid's paging bar.
        /// </summary>
        private void __BuildControl__control18(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.Advanced;
        }
        
        /// <summary>
        /// Fixes the row indicator column header at 20 pixels.
        /// </summary>
        private void __BuildControl__control21(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control20() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control21(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fixes the expand/collapse column header at 20 pixels, the same width as the row
        /// indicator column.
        /// </summary>
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control22() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control23(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// The Day, When and Between columns bind to data fields of the same names and take their
        /// headers from the Translation resource.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control25() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).DataField = "Day";
            @__ctrl.UniqueName = "Day";
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).HeaderText = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblDay"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control26() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).DataField = "When";
            @__ctrl.UniqueName = "When";
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).HeaderText = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrWhen"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control27() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).DataField = "Between";
            @__ctrl.UniqueName = "Between";
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).HeaderText = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrBetween"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The Index column is hidden but still bound to the "Index" field. ClientDataKeyNames
        /// names the same field, so client script can read each row's Index without the column
        /// being shown.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control28() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).DataField = "Index";
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).HeaderText = "Index";
            ((Telerik.Web.UI.GridBoundColumn)(@__ctrl)).Visible = false;
            // This column's UniqueName comes from a translated resource value rather than a fixed
            // string, so lookups by unique name depend on the current culture's text.
            @__ctrl.UniqueName = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrIndex"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the columns in the order Day, When, Between, Index.
        /// </summary>
        private void __BuildControl__control24(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            Telerik.Web.UI.GridBoundColumn @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control25();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.GridBoundColumn @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control26();
            @__ctrl.Add(@__ctrlPropHelper1);
            Telerik.Web.UI.GridBoundColumn @__ctrlPropHelper2;
            @__ctrlPropHelper2 = this.__BuildControl__control27();
            @__ctrl.Add(@__ctrlPropHelper2);
            Telerik.Web.UI.GridBoundColumn @__ctrlPropHelper3;
            @__ctrlPropHelper3 = this.__BuildControl__control28();
            @__ctrl.Add(@__ctrlPropHelper3);
        }
        
        /// <summary>
        /// Configures the master table: multi-column sorting, no command item row, client-side
        /// group loading, "Index" as the client data key, fixed-width indicator and expand columns,
        /// and the bound columns.
        /// </summary>
        private void __BuildControl__control19(Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            @__ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            string[] @__clientDataKeyNames = new string[1];
            @__clientDataKeyNames[0] = "Index";
            @__ctrl.ClientDataKeyNames = @__clientDataKeyNames;
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control20();
            @__ctrl.RowIndicatorColumn = @__ctrlPropHelper;
            Telerik.Web.UI.GridExpandColumn @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control22();
            @__ctrl.ExpandCollapseColumn = @__ctrlPropHelper1;
            this.__BuildControl__control24(@__ctrl.Columns);
        }
        
        private void __BuildControl__control30(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control29(Telerik.Web.UI.GridFilterMenu @__ctrl) {
            ((System.Web.UI.Control)(@__ctrl)).EnableTheming = true;
            this.__BuildControl__control30(((Telerik.Web.UI.RadMenu)(@__ctrl)).CollapseAnimation);
        }
        
        /// <summary>
        /// Builds the schedule grid with grouping, filtering, sorting and multi-row selection. The
        /// data comes through the NeedDataSource handler in the base class.
        /// </summary>
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadGrid1";
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).ShowGroupPanel = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AllowFilteringByColumn = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).ShowStatusBar = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AllowPaging = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AllowSorting = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AllowCustomPaging = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).VirtualItemCount = 10;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).GridLines = System.Web.UI.WebControls.GridLines.None;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AllowMultiRowEdit = false;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AllowMultiRowSelection = true;
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.__BuildControl__control14(@__ctrl.ClientSettings);
            this.__BuildControl__control18(@__ctrl.PagerStyle);
            this.__BuildControl__control19(@__ctrl.MasterTableView);
            this.__BuildControl__control29(@__ctrl.FilterMenu);
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            ((Telerik.Web.UI.RadGrid)(@__ctrl)).NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            ((System.Web.UI.WebControls.BaseDataBoundControl)(@__ctrl)).DataBound += new System.EventHandler(this.RadGrid1_DataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Each updated-control entry names a control by server ID. These IDs must match the ones
        /// assigned in the builders ("RadGrid1", "chklocked", "sinfo1", "RadContextMenu1"), or the
        /// AJAX update has nothing to refresh.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control34() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control35() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "chklocked";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control36() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "sinfo1";
            return @__ctrl;
        }
        
        private void __BuildControl__control33(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control34();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control35();
            @__ctrl.Add(@__ctrlPropHelper1);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper2;
            @__ctrlPropHelper2 = this.__BuildControl__control36();
            @__ctrl.Add(@__ctrlPropHelper2);
        }
        
        /// <summary>
        /// When RadAjaxManager1 starts a request, which is what every ajaxRequest call in the
        /// script does, the grid is refreshed under the loading panel and chklocked and sinfo1 are
        /// refreshed as well, so lock state and settings stay in step with the grid.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control32() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control33(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control39() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control40() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void __BuildControl__control38(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control39();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control40();
            @__ctrl.Add(@__ctrlPropHelper1);
        }
        
        /// <summary>
        /// Requests started by the grid, such as paging, sorting or grouping, refresh the grid
        /// under the loading panel and the context menu.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control37() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.__BuildControl__control38(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control43() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control44() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void __BuildControl__control42(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control43();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.AjaxUpdatedControl @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control44();
            @__ctrl.Add(@__ctrlPropHelper1);
        }
        
        /// <summary>
        /// Requests started by the context menu refresh the same pair as grid requests: the grid
        /// under the loading panel, and the menu itself.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control41() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.__BuildControl__control42(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Registers the three AJAX settings in the order manager, grid, context menu.
        /// </summary>
        private void __BuildControl__control31(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control32();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.AjaxSetting @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control37();
            @__ctrl.Add(@__ctrlPropHelper1);
            Telerik.Web.UI.AjaxSetting @__ctrlPropHelper2;
            @__ctrlPropHelper2 = this.__BuildControl__control41();
            @__ctrl.Add(@__ctrlPropHelper2);
        }
        
        /// <summary>
        /// Builds the AJAX manager that the client script drives. Its AjaxRequest event receives
        /// argument strings from the script such as "Delete", "Rebind", "RebindAndNavigate",
        /// "RebindGrid", "EnableGrid" and "DisableGrid".
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadAjaxManager1";
            ((Telerik.Web.UI.RadAjaxManager)(@__ctrl)).UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control31(@__ctrl.AjaxSettings);
            ((Telerik.Web.UI.RadAjaxControl)(@__ctrl)).AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// The loading panel is what the AJAX settings reference as "RadAjaxLoadingPanel1" when
        /// they update the grid. Its background is placed at the top, with skin transparency
        /// enabled.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            ((Telerik.Web.UI.RadAjaxLoadingPanel)(@__ctrl)).EnableSkinTransparency = true;
            ((Telerik.Web.UI.RadAjaxLoadingPanel)(@__ctrl)).BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a 500 by 300 pixel modal window, 120 pixels from the left, hidden on page load
        /// and with no status bar. It reloads its content each time it is shown, and its
        /// NavigateUrl starts empty.
        /// </summary>
        private Telerik.Web.UI.RadWindow __BuildControlScheduleDialog() {
            Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindow();
            this.ScheduleDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "ScheduleDialog";
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Height = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Left = new System.Web.UI.WebControls.Unit(120D, System.Web.UI.WebControls.UnitType.Pixel);
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).ReloadOnShow = true;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).ShowContentDuringLoad = false;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).VisibleOnPageLoad = false;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Modal = true;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).NavigateUrl = "";
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Top = System.Web.UI.WebControls.Unit.Empty;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).VisibleStatusbar = false;
            ((Telerik.Web.UI.RadWindow)(@__ctrl)).Title = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntiVirusScheduleDialog"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The manager's window collection holds just the schedule dialog.
        /// </summary>
        private void __BuildControl__control45(Telerik.Web.UI.WindowCollection @__ctrl) {
            Telerik.Web.UI.RadWindow @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControlScheduleDialog();
            @__ctrl.Add(@__ctrlPropHelper);
        }
        
        /// <summary>
        /// Translates every built-in window label (OK, Cancel, Close, Maximize, Minimize, No, Yes,
        /// pin, reload, restore) from the Translation resource, so dialogs follow the page culture.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control46() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).OK = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Cancel = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Close = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Maximize = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Minimize = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).No = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Yes = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).PinOff = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).PinOn = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Reload = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((Telerik.Web.UI.RadWindowLocalization)(@__ctrl)).Restore = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The window manager takes the schedule dialog into its Windows collection before its
        /// Localization is assigned.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "Singleton";
            this.__BuildControl__control45(@__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control46();
            ((Telerik.Web.UI.RadWindowManager)(@__ctrl)).Localization = @__ctrlPropHelper;
            return @__ctrl;
        }
        
        private void __BuildControl__control47(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Menu items carry the fixed values "Edit" and "Delete" with translated text, so client
        /// code can identify the chosen item whatever the language.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem __BuildControl__control49() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadMenuItem)(@__ctrl)).Value = "Edit";
            ((Telerik.Web.UI.RadMenuItem)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control50() {
            Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            ((Telerik.Web.UI.RadMenuItem)(@__ctrl)).Value = "Delete";
            ((Telerik.Web.UI.RadMenuItem)(@__ctrl)).Text = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void __BuildControl__control48(Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            Telerik.Web.UI.RadMenuItem @__ctrlPropHelper;
            @__ctrlPropHelper = this.__BuildControl__control49();
            @__ctrl.Add(@__ctrlPropHelper);
            Telerik.Web.UI.RadMenuItem @__ctrlPropHelper1;
            @__ctrlPropHelper1 = this.__BuildControl__control50();
            @__ctrl.Add(@__ctrlPropHelper1);
        }
        
        /// <summary>
        /// Builds the row context menu. Item clicks go to the client function
        /// RadContextMenu1_ClientItemClicked, and the grid's OnRowContextMenu handler is what opens
        /// the menu.
        /// </summary>
        private Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "RadContextMenu1";
            ((Telerik.Web.UI.RadContextMenu)(@__ctrl)).OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.__BuildControl__control47(((Telerik.Web.UI.RadContextMenu)(@__ctrl)).CollapseAnimation);
            this.__BuildControl__control48(((Telerik.Web.UI.RadContextMenu)(@__ctrl)).Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the SettingInfo user control and calls InitializeAsUserControl with the page
        /// before assigning its ID. The script later reads its ToolbarID to reach the toolbar
        /// inside it.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the tooltip when the info image is clicked and hides it when the pointer leaves
        /// the tooltip. IsClientID false makes "immain" count as a server ID rather than a client
        /// ID.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttmain() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "ttmain";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).TargetControlID = "immain";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).Animation = Telerik.Web.UI.ToolTipAnimation.None;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).IsClientID = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowCallout = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            // The settings-info control is placed inside the tooltip, so its content appears when
            // the info image is clicked.
            webadmin_control_settinginfo_ascx @__control46 = this.__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__control46);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// chklocked is a server hidden input with a fixed name. The client script reads its value
        /// to decide whether actions are blocked, and the first AJAX setting refreshes it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchklocked() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "chklocked";
            @__ctrl.Name = "chklocked";
            return @__ctrl;
        }
        
        /// <summary>
        /// Carries a translated warning text in its value. pageLoad in the script passes this
        /// input's client ID to script code.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the form in markup order. The script manager comes first, then the toolbar and
        /// info image in a table, then the grid, AJAX manager, loading panel, hidden row-index
        /// field, window manager, context menu, tooltip and the two hidden inputs.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__control47 = this.__BuildControlscm();
            @__parser.AddParsedSubObject(@__control47);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__control48 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__control48);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign" +
                    "=\"top\">\r\n                "));
            Telerik.Web.UI.RadToolBar @__control49 = this.__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__control49);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowr" +
                    "ap\" valign=\"top\">\r\n                "));
            System.Web.UI.WebControls.Image @__control50 = this.__BuildControlimmain();
            @__parser.AddParsedSubObject(@__control50);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
            Telerik.Web.UI.RadGrid @__control51 = this.__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__control51);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__control52 = this.__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__control52);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__control53 = this.__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__control53);
            // radGridClickedRowIndex is plain markup, not a server control, so its ID stays fixed
            // and the script can find it with document.getElementById.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <input type=\"hidden\" id=\"radGridClickedRowIndex\" name=\"radGridClickedRowInde" +
                    "x\" />\r\n    "));
            Telerik.Web.UI.RadWindowManager @__control54 = this.__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__control54);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadContextMenu @__control55 = this.__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__control55);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadToolTip @__control56 = this.__BuildControlttmain();
            @__parser.AddParsedSubObject(@__control56);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__control57 = this.__BuildControlchklocked();
            @__parser.AddParsedSubObject(@__control57);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__control58 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__control58);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element around head and body. The dir attribute comes from the
        /// TextDirection resource after the children are added, so right-to-left languages flip the
        /// layout.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__control2 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(@__control2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__control3 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(@__control3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", global::System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Turns on scroll position restore across postbacks and sets the culture before anything
        /// else. Every GetGlobalResourceObject call in the builders therefore resolves against the
        /// request culture.
        /// </summary>
        private void __BuildControlTree(webadmin_schedule_antivirusupdate_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            // The doctype literal must come before the html element, so it is the first child
            // added to the page.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/" +
                    "xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__control2 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(@__control2);
        }
        
        /// <summary>
        /// Sets the resource pointer before building the tree, because the script render delegate
        /// reads from it. Dependencies are added after the build, and request validation is
        /// switched on at the end.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_schedule_antivirusupdate_aspx.@__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_schedule_antivirusupdate_aspx.@__fileDependencies);
            // ValidateInput turns on ASP.NET request validation, so form, query string and cookie
            // values are checked when the page reads them later.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value, so every instance of this page type reports the same type hash.
        /// </summary>
        public override int GetTypeHashCode() {
            return 402667015;
        }
        
        /// <summary>
        /// Passes the request to the base Page pipeline, which runs FrameworkInitialize and the
        /// page life cycle.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
