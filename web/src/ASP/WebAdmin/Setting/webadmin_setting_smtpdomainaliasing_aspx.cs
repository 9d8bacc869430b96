/*
 * Builds the SMTP domain aliasing settings page as a tree of server controls and embeds the client
 * script that drives it. The constructor fills three static fields the first time an instance is
 * created: the initialized flag, the string resource and the file dependencies.
 * FrameworkInitialize then hands the string resource and dependencies to each page instance and
 * calls __BuildControlTree. That call descends through the builder methods; each one creates a
 * control, stores it in the inherited field of the same name and adds its children in markup
 * order. The grid gets its data from base-class handlers, while the rendered script reaches
 * controls through their ClientIDs and posts command strings back through RadAjaxManager1.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page handler class. The control fields it assigns (RadGrid1, chklocked, sinfo1 and so on)
    /// and the event handlers it wires live in the base class WebAdmin_Setting_SMTPDomainAliasing.
    /// Implementing IHttpHandler lets ASP.NET route requests for the page straight to this type.
    /// </summary>
    public class webadmin_setting_smtpdomainaliasing_aspx : global::WebAdmin_Setting_SMTPDomainAliasing, System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Guards the one-time setup in the constructor. It is static, so once the first instance
        /// sets it, later instances skip reading resources and building the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object returned by ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer at offset 0 for every instance.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped form of the four dependency paths built in the constructor. FrameworkInitialize
        /// adds it to each instance so the page is tied to those files.
        /// </summary>
        private static object @__fileDependencies;

        public webadmin_setting_smtpdomainaliasing_aspx() {
            string[] dependencies;
            // Set on every instance, before the static check, so each page object knows its own
            // virtual path even when the static setup is skipped.
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/SMTPDomainAliasing.aspx";
            // The check and the assignments below are not locked. Two first requests that overlap
            // could both run the block, and each would then assign the same kind of values.
            if ((global::ASP.webadmin_setting_smtpdomainaliasing_aspx.@__initialized == false)) {
                global::ASP.webadmin_setting_smtpdomainaliasing_aspx.@__stringResource = this.ReadStringResource();
                // Four paths: the page markup, its code file, and the SettingInfo user control
                // with its code file. The user control must be listed because sinfo1 is built from
                // it.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/SMTPDomainAliasing.aspx";
                dependencies[1] = "~/WebAdmin/Setting/SMTPDomainAliasing.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_setting_smtpdomainaliasing_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both static fields have been assigned, so a later instance that
                // sees true finds them filled.
                global::ASP.webadmin_setting_smtpdomainaliasing_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Creates the page title. It has no child controls; its text comes from the render
        /// delegate below at render time, so the localized string is looked up on every render.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the "SmtpPgDomainAliasingSetting" entry of the global "Translation" resources
        /// into the title element.
        /// </summary>
        private void @__Render__control4(global::System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
    @__w.Write(base.GetGlobalResourceObject("Translation", "SmtpPgDomainAliasingSetting"));
        }

        /// <summary>
        /// Creates the script block that holds the page's inline JavaScript. Storing it in
        /// RadScriptBlock1 before the ID and render delegate are set lets base-class code reach it
        /// by field.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }

        private void @__RenderRadScriptBlock1(global::System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
    // Start of RadGrid1_RowContextMenu. It cancels the grid's default handling, then stops when
    // the hidden lock field reads "locked". Only a literal "chklocked" id is checked at this
    // point; the lines that follow add a second check through the ClientID. The menu variable is
    // looked up by the context menu's ClientID, written next.
    @__w.Write("\r\n    <script type=\"text/javascript\">\r\n        function RadGrid1_RowContextMenu(sender, eventArgs)\r\n        {\r\n        // Cancel the event from the third party library\r\n            eventArgs.set_cancel(true);\r\n            if ($get(\"chklocked\").value == \"locked\")\r\n                return false;\r\n    \r\n        var menu = $find(\"");
   // ClientIDs are written at render time so the script finds the controls under the ids ASP.NET
   // actually emits, not just their server IDs.
   @__w.Write(this.RadContextMenu1.ClientID);
   // Right-clicks on INPUT or A elements are ignored so checkboxes and links keep their own
   // behaviour. The lock is then checked again, this time by the ClientID written next.
   @__w.Write("\");\r\n        var evt = eventArgs.get_domEvent();\r\n\r\n        if (evt.target.tagName == \"INPUT\" || evt.target.tagName == \"A\")\r\n        {\r\n            return;\r\n        }\r\n\r\n        if ($get(\"");
   @__w.Write(this.chklocked.ClientID);
   // Stores the hierarchical row index in the plain hidden input radGridClickedRowIndex, selects
   // that row and shows the menu at the mouse position. RadGrid1_RowDblClick also stores the index
   // and calls ShowEditForm(index, 'null'). DeleteSelectedItems posts "Delete" to the AJAX manager
   // only when CheckSelectedItems returns true.
   @__w.Write(@""").value == ""locked"")
            return false;

        var index = eventArgs.get_itemIndexHierarchical();
    
        // This document element will help us to determine the corresponding row in the grid in
        // the RadGrid1_MasterTableViewCreated event handler
        document.getElementById(""radGridClickedRowIndex"").value = index;
        // You normally do not need the line bellow - it is here to enhance the sample experience
        // (if you click on a row, to become the selected one, and then you click right outside
        // of the row - the context menu will popup, but the row will remain selected), so we
        // select the row too to make this really clear.
        eventArgs.get_tableView().selectItem(eventArgs.get_itemIndexHierarchical());

        // Show the RadContextMenu on the mouse position
        menu.show(evt);
    
        }
    
    function RadGrid1_RowDblClick(sender, eventArgs)
    {
    // Cancel the event from the third party library
        eventArgs.set_cancel(true);
        if ($get(""chklocked"").value == ""locked"")
            return false;

        var index = eventArgs.get_itemIndexHierarchical();
    
        // This document element will help us to determine the corresponding row in the grid in
        // the RadGrid1_MasterTableViewCreated event handler
        document.getElementById(""radGridClickedRowIndex"").value = index;        
    
        // Show the edit RadWindow
        ShowEditForm(index, 'null');
    }

    function DeleteSelectedItems()
    {
        if (CheckSelectedItems())
        {
            $find(""");
   // The AJAX manager's ClientID, so ajaxRequest("Delete") raises RadAjaxManager1_AjaxRequest on
   // the server with "Delete" as its argument.
   @__w.Write(this.RadAjaxManager1.ClientID);
   // Start of CheckSelectedItems. It returns false at once while the page is locked, which also
   // blocks the delete request.
   @__w.Write("\").ajaxRequest(\"Delete\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckSelectedItems()\r\n    {\r\n\t\tif ($get(\"");
   @__w.Write(this.chklocked.ClientID);
   @__w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var grid = $find(\"");
   @__w.Write(this.RadGrid1.ClientID);
   // The three messages below are looked up at render time and written inside single-quoted
   // JavaScript literals, so the script shows them in the page's culture.
   @__w.Write("\");\r\n\t\tvar PleaseSelectReocord = \'");
   @__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
   @__w.Write("\';\r\n\t    var AreYouSure = \'");
   @__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
   @__w.Write("\';\r\n\t    var Confirm = \'");
   @__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
   // CheckSelectedItems alerts and returns false when no grid row is selected; otherwise it
   // returns the user's confirm() answer. RadGrid1_KeyDown then reads the key code from e.keyCode
   // when window.event exists, or from e.which otherwise; with neither, keynum stays undefined and
   // falls through to the last branch.
   @__w.Write(@"';

        if (grid.get_selectedItems().length < 1)
        {
            alert(PleaseSelectReocord);
            return false;
        }

        return confirm(AreYouSure);
    }
    
    function RadGrid1_KeyDown(e)
    {
        var keynum;

        if(window.event) // IE
        {
          keynum = e.keyCode;
        }
        else if(e.which) // Netscape/Firefox/Opera
        {
          keynum = e.which;
        }

        var grid = $find(""");
   @__w.Write(this.RadGrid1.ClientID);
   // Insert posts "Add" to the element found by the literal id "RadAjaxManager1", not by its
   // ClientID. Home, End, PageUp and PageDown set the page index and then call RebindGrid. For
   // example, with 5 pages End sets index 4, and on index 2 PageDown sets 3.
   @__w.Write(@""");
    
        if (keynum == 45) // Insert
        {
            $find(""RadAjaxManager1"").ajaxRequest(""Add"");
        }
    
        else if (keynum == 36) // Home
        {
            grid.get_masterTableView().set_currentPageIndex(0);
            RebindGrid();
        }
    
        else if (keynum == 35) // End
        {
            grid.get_masterTableView().set_currentPageIndex(grid.get_masterTableView().get_pageCount() - 1);
            RebindGrid();
        }
    
        else if (keynum == 33) // PageUp
        {
            grid.get_masterTableView().set_currentPageIndex(grid.get_masterTableView().get_currentPageIndex() - 1);
            RebindGrid();
        }
    
        else if (keynum == 34) // PageDown
        {
            grid.get_masterTableView().set_currentPageIndex(grid.get_masterTableView().get_currentPageIndex() + 1);
            RebindGrid();
        }        

        else if (keynum == 116) // F5
            $find(""");
   @__w.Write(this.RadAjaxManager1.ClientID);
   // F5 posts "Rebind"; any key not matched above posts "RebindAndNavigate", so every other
   // keystroke in the grid makes a server round trip. RebindGrid itself posts "RebindGrid" to the
   // same manager.
   @__w.Write("\").ajaxRequest(\"Rebind\");\r\n\r\n\t    else\r\n\t        $find(\"");
   @__w.Write(this.RadAjaxManager1.ClientID);
   @__w.Write("\").ajaxRequest(\"RebindAndNavigate\");\r\n\t}\r\n\r\n\tfunction RebindGrid()\r\n\t{\r\n\t\t$find(\"");
   @__w.Write(this.RadAjaxManager1.ClientID);
   // ShowEditForm takes arg as either a row index (from a double-click) or a command string. It
   // returns false while the page is locked.
   @__w.Write("\").ajaxRequest(\"RebindGrid\");\r\n\t}\r\n\r\n\tfunction ShowEditForm(arg, val)\r\n\t{\r\n\t    //var idx = parseInt(index, 10) + (parseInt(currPageIndex, 10) * parseInt(pageSize, 10));\r\n\r\n\t\tif ($get(\"");
   @__w.Write(this.chklocked.ClientID);
   @__w.Write("\").value == \"locked\")\r\n\t\t\treturn false;\r\n\r\n\t\tvar toolbar = $find(\"");
   @__w.Write(this.RadGrid1.ClientID);
   // Reads the DomainName key of the data item at position arg. This works only because DomainName
   // is listed in ClientDataKeyNames on the master table view. When arg is a command string such
   // as "Add", the indexer gives undefined and this call throws.
   @__w.Write("\");\r\n\t\tvar value  = toolbar.get_masterTableView().get_dataItems()[arg].getDataKeyValue(\"DomainName\");\r\n\r\n\t\tif ($get(\"");
   @__w.Write(this.chklocked.ClientID);
   @__w.Write("\").value == \"locked\")\r\n\t\t\treturn false;\r\n\r\n\t\tvar toolbox = $find(\"");
   @__w.Write(this.RadGrid1.ClientID);
   @__w.Write("\");\r\n\t\tvar pbk1 = $find(\"");
   // sinfo1.ToolbarID is the server-supplied id of the SettingInfo control's toolbar. The checked
   // states of its items 6 and 1 are read into pbk1 and lck1.
   @__w.Write(this.sinfo1.ToolbarID);
   @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
   @__w.Write(this.sinfo1.ToolbarID);
   @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar grid = $find(\"");
   @__w.Write(this.RadGrid1.ClientID);
   // Reads the stored clicked-row index and the master table view, then embeds the localized
   // prompt that the Add branch shows.
   @__w.Write("\");\r\n\t    var index = document.getElementById(\"radGridClickedRowIndex\").value;\r\n\t    var mst = grid.get_masterTableView();\r\n\t    var PleaseSelect = \'");
   @__w.Write(base.GetGlobalResourceObject("Translation", "JavaSmtpPleaseSelectDomainAliasing"));
   // The Add branch accepts val only when its length is 4 to 253: "a.io" passes, while "a.b" (3)
   // alerts and returns. It closes any open SMTPDomainAliasingDialog, points it at
   // SMTPDomainAlias.aspx with the domain and New=1, resizes it to 450x320, shows it, then posts
   // back 'Rebind' to the AJAX manager.
   @__w.Write("\';\r\n    \r\n\t    switch (arg)\r\n\t    {\r\n\t        case \"Add\":\r\n\t            if (val.length <= 3 || val.length > 253)\r\n\t\t\t\t{alert(PleaseSelect); return;}\r\n\t\t\t\r\n\t\t\t\tif ($find(\"Singleton\").getWindowById(\"SMTPDomainAliasingDialog\")) SMTPDomainAliasingDialog.Close();\r\n\t                SMTPDomainAliasingDialog.set_navigateUrl(\"SMTPDomainAlias.aspx?Domain=\" + value + \"&New=\" + \"1\");\r\n\t                SMTPDomainAliasingDialog.setSize(450, 320);\r\n\t                SMTPDomainAliasingDialog.Show();\r\n\t                \r\n\t            __doPostBack(\'");
   @__w.Write(this.RadAjaxManager1.ClientID);
   // Edit opens the same dialog with New=0 but posts back to the literal 'RadAjaxManager1'. Delete
   // alerts with a fixed string when no row index is selected yet keeps going; it then checks the
   // lock and calls RebindGrid.
   @__w.Write("\',\'Rebind\');\r\n\r\n\t            break;\r\n\t        case \"Edit\":\r\n\t            if ($find(\"Singleton\").getWindowById(\"SMTPDomainAliasingDialog\")) SMTPDomainAliasingDialog.Close();\r\n\t                SMTPDomainAliasingDialog.set_navigateUrl(\"SMTPDomainAlias.aspx?Domain=\" + value + \"&New=\" + \"0\");\r\n\t                SMTPDomainAliasingDialog.setSize(450, 320);\r\n\t                SMTPDomainAliasingDialog.Show();\r\n\r\n\t            __doPostBack(\'RadAjaxManager1\',\'Rebind\');\r\n\r\n\t            break;\r\n\r\n\t\t    case \"Delete\":\r\n\t\t\t    if (grid.get_selectedIndexes().length < 1)\r\n\t\t\t        alert(\"JavaPleaseSelectDomainAliasing\");\r\n\r\n                if ($get(\"");
   @__w.Write(this.chklocked.ClientID);
   // CheckLocked embeds two localized strings and then reads item 7 from the object found by the
   // AJAX manager's ClientID.
   @__w.Write("\").value == \"locked\")\r\n                    return false;\r\n\r\n\t            RebindGrid();\r\n\t            break;\r\n\t\t}\r\n    }\r\n\r\n    function CheckLocked()\r\n\t{\r\n\t\tvar LockSet = \'");
   @__w.Write(base.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
   @__w.Write("\';\r\n\t    var Confirm = \'");
   @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
   @__w.Write("\';\r\n\t\tvar toolbar = $find(\"");
   @__w.Write(this.RadAjaxManager1.ClientID);
   @__w.Write("\").get_items().getItem(7);\r\n\t\tif (toolbar == null)\r\n\t\t{\r\n\t\t    $find(\"");
   @__w.Write(this.RadAjaxManager1.ClientID);
   @__w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t\t//$get(\"");
   @__w.Write(this.chklocked.ClientID);
   @__w.Write("\").value = \"locked\";\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolbar);\r\n\t\t\t//$get(\"");
   @__w.Write(this.chklocked.ClientID);
   @__w.Write("\").value = \"\";\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t        $find(\"");
   @__w.Write(this.RadAjaxManager1.ClientID);
   @__w.Write("\").ajaxRequest(\"EnableGrid\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
   @__w.Write(this.RadAjaxManager1.ClientID);
   // When that item is null it posts "DisableGrid". Otherwise it calls EnableToolbar and posts
   // "EnableGrid" or "DisableGrid" according to the checked state of item 0. pageLoad saves the
   // ClientID of the hidden resource input, written next, into a global variable of the same name.
   @__w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
   @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
   // window.onload calls SetSelectedNode on the parent window, so the page expects to be hosted in
   // a frame whose parent defines that function.
   @__w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n    {\r\n        window.parent.SetSelectedNode(\"System SMTP Domain Aliasing\");\r\n    }\r\n    </script>\r\n    ");
        }

        /// <summary>
        /// Builds the head element: first the title, then the script block, which sets their render
        /// order inside head.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        /// <summary>
        /// References the embedded script resource Scripts.Scripts.Misc.js from the assembly named
        /// "Scripts".
        /// </summary>
        private global::System.Web.UI.ScriptReference @__BuildControl__control6() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }

        /// <summary>
        /// References Scripts.Scripts.Utility.js from the same "Scripts" assembly.
        /// </summary>
        private global::System.Web.UI.ScriptReference @__BuildControl__control7() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the scripts in a fixed order: Misc, then Utility, then the page's own
        /// SMTPDomainAliasing.js, which is referenced by name and assembly in one constructor call.
        /// </summary>
        private void @__BuildControl__control5(global::System.Web.UI.ScriptReferenceCollection @__ctrl) {
            global::System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
            @__ctrl.Add(new global::System.Web.UI.ScriptReference("Scripts.WebAdmin.Setting.Scripts.SMTPDomainAliasing.js", "Scripts"));
        }

        /// <summary>
        /// The script manager is cast to ScriptManager to reach its Scripts collection, then filled
        /// by __BuildControl__control5.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(((global::System.Web.UI.ScriptManager)(@__ctrl)).Scripts);
            return @__ctrl;
        }

        /// <summary>
        /// Style sheet manager for the page; only its ID is set.
        /// </summary>
        private global::Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        /// <summary>
        /// Save button. Skin "Save" is applied before Value and Text are set, so those explicit
        /// values override anything the skin sets for them.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control9() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Save";
            // Convert.ToString(null) returns an empty string, so a missing resource key gives a
            // blank label instead of an exception.
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"));
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SmtpPgSaveSystemSmtpDomain"));
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control10() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "AddNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            // Value "Add New" contains a space; any client code that compares button values has to
            // match it exactly.
            @__ctrl.Value = "Add New";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"));
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SmtpPgAddNewDomainAliasing"));
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control11() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Edit";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"));
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SmtpPgEditDomainAliasing"));
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control12() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Delete";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Delete";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"));
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SmtpPgDeleteDomainAliasing"));
            return @__ctrl;
        }

        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control13() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Refresh";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"));
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SmtpPgRefreshDomainAliasing"));
            return @__ctrl;
        }

        /// <summary>
        /// Adds the five buttons in order Save, Add New, Edit, Delete, Refresh, which gives them
        /// item indexes 0 to 4 on the client.
        /// </summary>
        private void @__BuildControl__control8(global::Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.RadToolBarButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl2);
            global::Telerik.Web.UI.RadToolBarButton @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl3);
            global::Telerik.Web.UI.RadToolBarButton @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl4);
            global::Telerik.Web.UI.RadToolBarButton @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl5);
        }

        /// <summary>
        /// Sets a 200 ms OutQuint collapse animation for the toolbar.
        /// </summary>
        private void @__BuildControl__control14(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }

        /// <summary>
        /// Builds the main toolbar. Button clicks are handed on the client to the function named
        /// stoolmain_ClientButtonClicked, which is looked up by that name.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            global::Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.@__BuildControl__control8(@__ctrl.Items);
            this.@__BuildControl__control14(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }

        /// <summary>
        /// Info image that serves as the target of ttmain. Clicking it opens the tooltip that holds
        /// the SettingInfo control.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlimmain() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.immain = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "immain";
            return @__ctrl;
        }

        /// <summary>
        /// Lets users resize columns, with the grid widening or narrowing to match.
        /// </summary>
        private void @__BuildControl__control16(global::Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }

        /// <summary>
        /// Row selection must stay on: CheckSelectedItems and the Delete branch read the grid's
        /// selected items.
        /// </summary>
        private void @__BuildControl__control17(global::Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }

        /// <summary>
        /// Binds client events to functions by name. RadGrid1_RowContextMenu and
        /// RadGrid1_RowDblClick are defined in the inline script; the other names are resolved when
        /// the grid initializes on the client.
        /// </summary>
        private void @__BuildControl__control18(global::Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            @__ctrl.OnKeyPress = "RadGrid1_KeyPress";
            @__ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            @__ctrl.OnRowSelected = "RadGrid1_RowSelected";
            @__ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }

        /// <summary>
        /// Client-side options: hiding, reordering and resizing columns, grouping by drag, and
        /// keyboard navigation.
        /// </summary>
        private void @__BuildControl__control15(global::Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = true;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            this.@__BuildControl__control16(@__ctrl.Resizing);
            this.@__BuildControl__control17(@__ctrl.Selecting);
            this.@__BuildControl__control18(@__ctrl.ClientEvents);
        }

        /// <summary>
        /// Pager mode NextPrevAndNumeric, matching the paging the script drives through
        /// set_currentPageIndex.
        /// </summary>
        private void @__BuildControl__control19(global::Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = global::Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }

        /// <summary>
        /// Fixes the row indicator header at 20 pixels.
        /// </summary>
        private void @__BuildControl__control22(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(20D, global::System.Web.UI.WebControls.UnitType.Pixel);
        }

        /// <summary>
        /// Row indicator column, assigned to RowIndicatorColumn by the master table builder.
        /// </summary>
        private global::Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control21() {
            global::Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control22(@__ctrl.HeaderStyle);
            return @__ctrl;
        }

        /// <summary>
        /// Fixes the expand column header at 20 pixels.
        /// </summary>
        private void @__BuildControl__control24(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(20D, global::System.Web.UI.WebControls.UnitType.Pixel);
        }

        /// <summary>
        /// Expand/collapse column used for grouped rows.
        /// </summary>
        private global::Telerik.Web.UI.GridExpandColumn @__BuildControl__control23() {
            global::Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control24(@__ctrl.HeaderStyle);
            return @__ctrl;
        }

        /// <summary>
        /// Bound DomainName column, 195 pixels wide. The same field is the client data key that
        /// ShowEditForm reads.
        /// </summary>
        private global::Telerik.Web.UI.GridBoundColumn @__BuildControl__control26() {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "DomainName";
            @__ctrl.UniqueName = "DomainName";
            @__ctrl.ItemStyle.Width = new global::System.Web.UI.WebControls.Unit(195D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "DomainPgLblSvrDomaiName"));
            return @__ctrl;
        }

        /// <summary>
        /// A literal with two static strings and one bound slot, rendered as static 0, bound 0,
        /// static 1. The aliases text therefore ends up wrapped as
        /// &lt;span&gt;aliases&lt;/span&gt;.
        /// </summary>
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control29() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                        <span>");
            @__ctrl.SetStaticString(1, "</span>\r\n                    ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control29);
            return @__ctrl;
        }

        /// <summary>
        /// Runs each time a grid row binds. Eval("Aliases") reads the row's field, GetAliases from
        /// the base class turns it into display text, and Convert.ToString makes a null result
        /// empty.
        /// </summary>
        public void @__DataBind__control29(object sender, System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl Container;
            Container = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            global::Telerik.Web.UI.GridItem BindingContainer;
            BindingContainer = ((global::Telerik.Web.UI.GridItem)(Container.BindingContainer));
            Container.SetDataBoundString(0, System.Convert.ToString(this.GetAliases(this.Eval("Aliases"))));
        }

        /// <summary>
        /// Template body: for each row it places one data-bound literal into the cell container.
        /// </summary>
        private void @__BuildControl__control28(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control29();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// Aliases column built from a template rather than bound directly, so the value passes
        /// through GetAliases. The null extract method means no values are read back from the cell.
        /// </summary>
        private global::Telerik.Web.UI.GridTemplateColumn @__BuildControl__control27() {
            global::Telerik.Web.UI.GridTemplateColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridTemplateColumn();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control28), null);
            @__ctrl.DataField = "Aliases";
            @__ctrl.UniqueName = "Aliases";
            @__ctrl.SortExpression = "Aliases";
            // Grouping by this column uses the Aliases field, both as the group header and as the
            // group key.
            @__ctrl.GroupByExpression = "Aliases [Aliases] Group By Aliases";
            @__ctrl.ItemStyle.Wrap = true;
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrAlias"));
            return @__ctrl;
        }

        /// <summary>
        /// Column order is fixed here: DomainName first, then Aliases.
        /// </summary>
        private void @__BuildControl__control25(global::Telerik.Web.UI.GridColumnCollection @__ctrl) {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.GridTemplateColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Sorting on several columns at once is allowed. The command row is hidden, so all
        /// commands come from the toolbar, the context menu and the keyboard. Groups expand and
        /// collapse on the client without a round trip.
        /// </summary>
        private void @__BuildControl__control20(global::Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = global::Telerik.Web.UI.GridCommandItemDisplay.None;
            @__ctrl.GroupLoadMode = global::Telerik.Web.UI.GridGroupLoadMode.Client;
            // Sends DomainName for each row to the browser; getDataKeyValue("DomainName") in
            // ShowEditForm depends on it.
            @__ctrl.ClientDataKeyNames = new string[] {
                    "DomainName"};
            global::Telerik.Web.UI.GridRowIndicatorColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control21();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            global::Telerik.Web.UI.GridExpandColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control23();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
            this.@__BuildControl__control25(@__ctrl.Columns);
        }

        private void @__BuildControl__control31(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }

        /// <summary>
        /// Filter menu with theming on and the same 200 ms OutQuint collapse animation; the cast to
        /// RadMenu reaches CollapseAnimation.
        /// </summary>
        private void @__BuildControl__control30(global::Telerik.Web.UI.GridFilterMenu @__ctrl) {
            ((global::System.Web.UI.Control)(@__ctrl)).EnableTheming = true;
            this.@__BuildControl__control31(((global::Telerik.Web.UI.RadMenu)(@__ctrl)).CollapseAnimation);
        }

        /// <summary>
        /// Creates RadGrid1 and assigns the field before configuring it, so the script's ClientID
        /// writes and the AJAX settings refer to this same instance.
        /// </summary>
        private global::Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
            global::Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = true;
            @__ctrl.AllowFilteringByColumn = true;
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            // With custom paging the grid does not slice its data. The pager total comes from
            // VirtualItemCount, which starts here at 10 items.
            @__ctrl.AllowCustomPaging = true;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.NotSet;
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.@__BuildControl__control15(@__ctrl.ClientSettings);
            this.@__BuildControl__control19(@__ctrl.PagerStyle);
            this.@__BuildControl__control20(@__ctrl.MasterTableView);
            this.@__BuildControl__control30(@__ctrl.FilterMenu);
            // Server events go to base-class handlers. NeedDataSource supplies the rows whenever
            // the grid needs rebinding.
            @__ctrl.GroupsChanging += new global::Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            @__ctrl.NeedDataSource += new global::Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.DataBound += new global::System.EventHandler(this.RadGrid1_DataBound);
            return @__ctrl;
        }

        /// <summary>
        /// When the AJAX manager sends a request, RadGrid1 is refreshed and shows
        /// RadAjaxLoadingPanel1 while it waits.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control35() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }

        /// <summary>
        /// chklocked is refreshed too, so the server can set or clear the lock value the script
        /// checks.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control36() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "chklocked";
            return @__ctrl;
        }

        /// <summary>
        /// sinfo1 is refreshed so the SettingInfo toolbar state that ShowEditForm reads stays
        /// current.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control37() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "sinfo1";
            return @__ctrl;
        }

        /// <summary>
        /// Three controls are updated when the manager starts a request: the grid, the lock field
        /// and the info control.
        /// </summary>
        private void @__BuildControl__control34(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control35();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control36();
            @__ctrl.Add(@__ctrl2);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Covers every ajaxRequest and __doPostBack sent to RadAjaxManager1 from the script.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control33() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control34(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// Requests started by the grid, such as paging or sorting, refresh the grid behind the
        /// loading panel.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control40() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }

        /// <summary>
        /// The context menu is refreshed with the grid so its items match the reloaded rows.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control41() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }

        /// <summary>
        /// Grid-started requests update the grid and then the context menu.
        /// </summary>
        private void @__BuildControl__control39(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// AJAX setting for requests whose source is RadGrid1.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control38() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control39(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// Context menu actions refresh the grid behind the loading panel.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control44() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }

        /// <summary>
        /// The context menu refreshes itself after its own actions.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control45() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }

        /// <summary>
        /// Update list for context-menu requests: the grid, then the menu.
        /// </summary>
        private void @__BuildControl__control43(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control44();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control45();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// AJAX setting for requests whose source is RadContextMenu1.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control42() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.@__BuildControl__control43(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        /// <summary>
        /// Registers the three settings: manager, grid and context menu as request sources.
        /// </summary>
        private void @__BuildControl__control32(global::Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control33();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control38();
            @__ctrl.Add(@__ctrl2);
            global::Telerik.Web.UI.AjaxSetting @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control42();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// AjaxRequest passes the script's argument strings (Delete, Add, Rebind, RebindGrid,
        /// RebindAndNavigate, EnableGrid, DisableGrid) to RadAjaxManager1_AjaxRequest in the base
        /// class.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline render mode, so the update panels the manager wraps around updated controls
            // render as spans rather than divs.
            @__ctrl.UpdatePanelsRenderMode = global::System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control32(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new global::Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }

        /// <summary>
        /// Loading panel shown over the grid during AJAX updates. It is centered, and the skin's
        /// transparency is turned on.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = global::Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Its only content is whitespace; the look comes from the skin.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Modal dialog used by ShowEditForm. It starts hidden with an empty URL; the script sets
        /// the URL and resizes it to 450x320 before each show.
        /// </summary>
        private global::Telerik.Web.UI.RadWindow @__BuildControlSMTPDomainAliasingDialog() {
            global::Telerik.Web.UI.RadWindow @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindow();
            this.SMTPDomainAliasingDialog = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "SMTPDomainAliasingDialog";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(400D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(500D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Left = new global::System.Web.UI.WebControls.Unit(70D, global::System.Web.UI.WebControls.UnitType.Pixel);
            // ReloadOnShow reloads the dialog page on every show, so reopening the dialog for
            // another domain does not show stale content.
            @__ctrl.ReloadOnShow = true;
            @__ctrl.ShowContentDuringLoad = false;
            @__ctrl.VisibleOnPageLoad = false;
            @__ctrl.Modal = true;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display:none;");
            // Default window behaviors once open, but no initial minimize, maximize or pin state.
            @__ctrl.Behaviors = global::Telerik.Web.UI.WindowBehaviors.Default;
            @__ctrl.InitialBehaviors = global::Telerik.Web.UI.WindowBehaviors.None;
            @__ctrl.NavigateUrl = "";
            @__ctrl.Top = global::System.Web.UI.WebControls.Unit.Empty;
            @__ctrl.VisibleStatusbar = false;
            @__ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SmtpPgDomainAliasingDialog"));
            return @__ctrl;
        }

        /// <summary>
        /// Puts the dialog in the window manager's collection, which is where
        /// getWindowById("SMTPDomainAliasingDialog") looks for it.
        /// </summary>
        private void @__BuildControl__control46(global::Telerik.Web.UI.WindowCollection @__ctrl) {
            global::Telerik.Web.UI.RadWindow @__ctrl1;
            @__ctrl1 = this.@__BuildControlSMTPDomainAliasingDialog();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Localizes the window chrome. A missing key gives an empty label through
        /// Convert.ToString.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowLocalization @__BuildControl__control47() {
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"));
            @__ctrl.Cancel = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"));
            @__ctrl.Close = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"));
            @__ctrl.Maximize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"));
            @__ctrl.Minimize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"));
            @__ctrl.No = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"));
            @__ctrl.Yes = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"));
            @__ctrl.PinOff = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"));
            @__ctrl.PinOn = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"));
            @__ctrl.Reload = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"));
            @__ctrl.Restore = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"));
            return @__ctrl;
        }

        /// <summary>
        /// Window manager with ID "Singleton". The script reaches it with $find("Singleton") to
        /// check whether the dialog already exists.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            global::Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            this.@__BuildControl__control46(@__ctrl.Windows);
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control47();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }

        /// <summary>
        /// Context menu collapse animation: 200 ms OutQuint, the same as the toolbar's.
        /// </summary>
        private void @__BuildControl__control48(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }

        /// <summary>
        /// Edit item; its Value is what the client click handler sees.
        /// </summary>
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control50() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Edit";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"));
            return @__ctrl;
        }

        /// <summary>
        /// Delete item, with Value "Delete".
        /// </summary>
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control51() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Delete";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"));
            return @__ctrl;
        }

        /// <summary>
        /// Menu order is Edit, then Delete.
        /// </summary>
        private void @__BuildControl__control49(global::Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control50();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control51();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Context menu that RadGrid1_RowContextMenu shows at the mouse position. Item clicks go to
        /// RadContextMenu1_ClientItemClicked by name.
        /// </summary>
        private global::Telerik.Web.UI.RadContextMenu @__BuildControlRadContextMenu1() {
            global::Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadContextMenu1";
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.@__BuildControl__control48(@__ctrl.CollapseAnimation);
            this.@__BuildControl__control49(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the SettingInfo user control. InitializeAsUserControl is given the page before
        /// the ID is set.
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
        /// Tooltip attached to the info image. It opens on click at top center, has no animation or
        /// callout, and closes when the pointer leaves it.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControlttmain() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.ttmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ttmain";
            @__ctrl.TargetControlID = "immain";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            // IsClientID false: TargetControlID "immain" is a server ID that the tooltip resolves,
            // not a rendered id.
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // Its content is the SettingInfo control between whitespace literals, so sinfo1
            // renders inside the tooltip.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Hidden field whose value "locked" makes every client action return early. It is
        /// refreshed by the AJAX manager.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchklocked() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "chklocked";
            @__ctrl.Name = "chklocked";
            return @__ctrl;
        }

        /// <summary>
        /// Hidden input carrying the localized JavaGeneralSettingIfYouContinue text. pageLoad
        /// records its ClientID in a global variable of the same name for other scripts to use.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the form. The order of AddParsedSubObject calls is the render order: scripts and
        /// styles, a table with the toolbar and info image, the grid, the AJAX pieces, the hidden
        /// row-index input, the window manager, the context menu, the tooltip and the two hidden
        /// fields.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::Telerik.Web.UI.RadToolBar @__ctrl3;
            @__ctrl3 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.@__BuildControlimmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
            global::Telerik.Web.UI.RadGrid @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadAjaxManager @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl7);
            // radGridClickedRowIndex is plain markup, not a server control, so its id is never
            // changed and getElementById finds it by the literal name.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <input type=\"hidden\" id=\"radGridClickedRowIndex\" name=\"radGridClickedRowIndex\" />\r\n    "));
            global::Telerik.Web.UI.RadWindowManager @__ctrl8;
            @__ctrl8 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadContextMenu @__ctrl9;
            @__ctrl9 = this.@__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadToolTip @__ctrl10;
            @__ctrl10 = this.@__BuildControlttmain();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl11;
            @__ctrl11 = this.@__BuildControlchklocked();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl12;
            @__ctrl12 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the html element with the xmlns attribute, the head and a body of class "admin"
        /// wrapping the form.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection")));
            return @__ctrl;
        }

        /// <summary>
        /// Root of the tree. InitializeCulture runs before any builder calls
        /// GetGlobalResourceObject, so every translation above uses the culture it sets.
        /// </summary>
        private void @__BuildControlTree(global::ASP.webadmin_setting_smtpdomainaliasing_aspx @__ctrl) {
            // Keeps the browser's scroll position across postbacks, including the __doPostBack
            // calls in ShowEditForm.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// Order matters: the string resource pointer must be set before the tree is built, and the
        /// tree before the dependencies are added. ValidateInput is called last, so request
        /// validation covers the form and query values read later in the request.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_setting_smtpdomainaliasing_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_setting_smtpdomainaliasing_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value, the same for every instance of this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 801003912;
        }
        
        /// <summary>
        /// Hands the request to the base page pipeline unchanged.
        /// </summary>
        public override void ProcessRequest(global::System.Web.HttpContext context) {
                base.ProcessRequest(context);
        }
    }
}
