/*
 * Builds and serves the admin form for the system SMTP server settings: a server-mode combo box,
 * port, timeout, connection-limit and maximum-mail-size inputs, a verification checkbox, and a
 * grid of SSL configurations with IP address, port and certificate columns. FrameworkInitialize
 * calls __BuildControlTree, which descends through the html, head and form builders. Each builder
 * creates one control, stores it in the inherited field of that name and hands it to its parent,
 * so every field is set before rendering begins. At render time the head's script block splices
 * client IDs, translated strings and slices of a shared string resource into client functions that
 * lock settings, open the SSL edit dialog and send named AJAX requests to RadAjaxManager1. Static
 * fields hold the string resource and file dependencies, computed once per type, while grid data
 * and AJAX requests are handled by base-class methods wired by name.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Globalization;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Serves as both the page object and its own HTTP handler. Control fields such as RadGrid1,
    /// chklocked and sinfo1 are assigned here but not declared here, so they are inherited from
    /// WebAdmin_Setting_SMTPServer. The same holds for the handlers RadGrid1_NeedDataSource,
    /// RadGrid1_ItemDataBound and RadAjaxManager1_AjaxRequest. Renaming any of them in the base
    /// class breaks the assignments and event wiring below.
    /// </summary>
    public class webadmin_setting_smtpserver_aspx : global::WebAdmin_Setting_SMTPServer, System.Web.IHttpHandler {
        /// <summary>
        /// Shared by every instance of the page type. It stays false until the first constructor
        /// has filled the two static fields below, and it lets later instances skip that work.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Holds the string resource read once by ReadStringResource. FrameworkInitialize points
        /// each instance at it, and WriteUTF8ResourceString in __RenderRadScriptBlock1 copies
        /// slices of it into the response by offset and size.
        /// </summary>
        private static object __stringResource;
        /// <summary>
        /// Holds the wrapped form of the four dependency paths listed in the constructor. It is
        /// built once and attached to every instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Runs for every request's page instance. Only the first instance pays for reading the
        /// string resource and wrapping the dependency list; each later one just sets its virtual
        /// path.
        /// </summary>
        public webadmin_setting_smtpserver_aspx() {
            // The virtual path is set on each instance, not once, because it is instance state. It
            // must name the page's real location, and it is repeated as the first dependency
            // below.
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/SMTPServer.aspx";
            // This check and the assignment at the end of the block are not locked. Two instances
            // built at the same moment can both run the block, and each one just writes the same
            // values into the static fields.
            if ((global::ASP.webadmin_setting_smtpserver_aspx.__initialized == false)) {
                global::ASP.webadmin_setting_smtpserver_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                // The array holds exactly four entries: the page markup, its code file, and the
                // SettingInfo user control with its code file. The tooltips below embed seven
                // SettingInfo controls, so a change to that control also counts as a change to
                // this page.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/SMTPServer.aspx";
                dependencies[1] = "~/WebAdmin/Setting/SMTPServer.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                // GetWrappedFileDependencies turns the virtual paths into the object form that
                // AddWrappedFileDependencies accepts later in FrameworkInitialize. Storing it
                // statically means the conversion is done only once.
                global::ASP.webadmin_setting_smtpserver_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both static fields have been assigned, so any
                // instance that sees true also finds the resource and dependencies already in
                // place.
                global::ASP.webadmin_setting_smtpserver_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the page title element. Its text comes from a render delegate instead of child
        /// controls, so the translated title is looked up at render time, after InitializeCulture
        /// has run.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            global::System.Web.UI.HtmlControls.HtmlTitle rct1;
            rct1 = new System.Web.UI.HtmlControls.HtmlTitle();
            __ctrl = rct1;
            rct1.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return rct1;
        }
        
        /// <summary>
        /// The parameterContainer argument is ignored. The title is the localized
        /// SmtpPgLblSvrServerSetting entry from the Translation resource set, written as the
        /// title's entire content.
        /// </summary>
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "SmtpPgLblSvrServerSetting"));
        }
        
        /// <summary>
        /// Builds the RadScriptBlock that wraps the page's client script in the head. It assigns
        /// the RadScriptBlock1 field and fixes the ID, and the whole script body comes from
        /// __RenderRadScriptBlock1.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock __ctrl;
            global::Telerik.Web.UI.RadScriptBlock rct2;
            rct2 = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = rct2;
            __ctrl = rct2;
            rct2.ID = "RadScriptBlock1";
            rct2.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return rct2;
        }
        
        /// <summary>
        /// Writes one script element by alternating fixed literals, slices of the shared string
        /// resource and request-time values such as client IDs and translations. Every piece
        /// continues a JavaScript statement begun by the previous one, so the order of the writes
        /// must not change. The ClientID reads are safe here because __BuildControlTree has
        /// assigned all fields before rendering starts.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The resource slices are contiguous: each offset is the previous offset plus its
            // size. For example 0+269 = 269, 269+651 = 920 and 920+625 = 1545, and the last slice
            // ends at 6462+845 = 7307. Changing one size without shifting every later offset would
            // splice the wrong text. The final true marks each slice as ASCII-only for the writer.
            this.WriteUTF8ResourceString(__w, 0, 269, true);
            // The context menu's client ID is placed inside a $find call. The literal that follows
            // reads the DOM event and returns early when the target is an INPUT or A element, so
            // clicks on those elements inside a row keep their normal behaviour.
            __w.Write(this.RadContextMenu1.ClientID);
            __w.Write("\");\r\n        var evt = eventArgs.get_domEvent();\r\n\r\n        if (evt.target.tag" +
                    "Name == \"INPUT\" || evt.target.tagName == \"A\")\r\n        {\r\n            return;\r\n " +
                    "       }\r\n\r\n        if ($get(\"");
            // The hidden chklocked field's client ID goes into a $get lookup. The test on its
            // value continues in the next resource slice.
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(__w, 269, 651, true);
            // The argument of ajaxRequest is the only value that tells RadAjaxManager1_AjaxRequest
            // what to do. This script sends Delete, Rebind, RebindAndNavigate, RebindGrid,
            // EnableGrid and DisableGrid, and renaming any of them here needs a matching change in
            // that handler.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Delete\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckSelectedItems()" +
                    "\r\n    {\r\n\t\tif ($get(\"");
            // CheckSelectedItems returns false at once when chklocked holds the exact text locked,
            // so a locked page skips the selection checks. The same test appears again in
            // ShowEditForm and near the end of the script.
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var grid = $find(\"" +
                    "");
            __w.Write(this.RadGrid1.ClientID);
            __w.Write("\");\r\n\t\tvar PleaseSelectReocord = \'");
            // Three translated prompts are copied into script variables between single quotes. The
            // Translation keys are JavaRecordPleaseSelectRecord, JavaRecordAreYouSure and
            // JavaRecordConfirm, and their text reaches the browser as is.
            __w.Write(GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("\';\r\n        var AreYouSure = \'");
            __w.Write(GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            __w.Write("\';\r\n        var Confirm = \'");
            __w.Write(GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            // The grid's client ID is spliced between two resource slices. Whatever condition
            // chooses between the Rebind and RebindAndNavigate requests below lies inside those
            // slices.
            this.WriteUTF8ResourceString(__w, 920, 625, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 1545, 610, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            // The two requests differ only in name. Rebind is sent in one branch and
            // RebindAndNavigate in the else branch, and RadAjaxManager1_AjaxRequest decides how
            // each one refreshes the grid.
            __w.Write("\").ajaxRequest(\"Rebind\");\r\n\r\n\t    else\r\n\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"RebindAndNavigate\");\r\n\t}\r\n\r\n\tfunction RebindGrid()\r\n\t{\r\n\t\t" +
                    "$find(\"");
            // RebindGrid is a one-line client function that sends the RebindGrid request. The AJAX
            // settings then refresh stoolmain and maincontainer, which holds RadGrid1.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"RebindGrid\");\r\n\t}\r\n\r\n\tfunction ShowEditForm(arg, val)\r\n\t{\r\n\t " +
                    "   //var idx = parseInt(index, 10) + (parseInt(currPageIndex, 10) * parseInt(pageS" +
                    "ize, 10));\r\n\r\n\t\tif ($get(\"");
            // ShowEditForm also stops when chklocked is locked. Otherwise, when arg is true, it
            // opens EditSSLConfig.aspx with the index and type=smtp in the query string, so val 3
            // gives EditSSLConfig.aspx?index=3&type=smtp. The window name SSLConfigDialog matches
            // the RadWindow ID set in __BuildControlSSLConfigDialog, which gives the popup that
            // window's modal 500 by 300 pixel settings.
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n\t    if (arg == true)\r\n\t     " +
                    "   window.radopen(\"EditSSLConfig.aspx?index=\" + val + \"&type=smtp\", \"SSLConfigDialo" +
                    "g\");\r\n\t}\r\n\r\n\tfunction RadGrid1_RowDblClick(sender, eventArgs)\r\n\t{\r\n\t    var grid" +
                    " = $find(\"");
            // RadGrid1_RowDblClick starts by finding the grid through this client ID. The rest of
            // that function and the next one start in the resource slices that follow.
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 2155, 262, true);
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(__w, 2417, 349, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 2766, 2292, true);
            // Reads state from each of the seven SettingInfo controls through their ToolbarID: the
            // checked state of toolbar item 6 into cN and of item 1 into lckN, for N from 1 to 7.
            // The indexes are fixed, so reordering that control's toolbar items changes which
            // state these variables hold.
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c2 = $find(\"");
            __w.Write(this.sinfo2.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck2 = $find(\"");
            __w.Write(this.sinfo2.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            __w.Write(this.sinfo3.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            __w.Write(this.sinfo3.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c4 = $find(\"");
            __w.Write(this.sinfo4.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck4 = $find(\"");
            __w.Write(this.sinfo4.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c5 = $find(\"");
            __w.Write(this.sinfo5.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck5 = $find(\"");
            __w.Write(this.sinfo5.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c6 = $find(\"");
            __w.Write(this.sinfo6.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck6 = $find(\"");
            __w.Write(this.sinfo6.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c7 = $find(\"");
            __w.Write(this.sinfo7.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck7 = $find(\"");
            __w.Write(this.sinfo7.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\r\n\t\t//var txt = eventArgs.get_item" +
                    "().get_text();\r\n\t\tvar txt = eventArgs.get_item().get_value();\r\n\t\tvar grid = $fin" +
                    "d(\"");
            __w.Write(this.RadGrid1.ClientID);
            // radGridClickedRowIndex is written as raw HTML inside maincontainer, not as a server
            // control, so its id is never rewritten and the script can look it up by that literal
            // name.
            __w.Write("\");\r\n\t    var index = document.getElementById(\"radGridClickedRowIndex\").value;\r\n" +
                    "\t    var mst = grid.get_masterTableView();\r\n        var PleaseSelectSSL= \'");
            // The JavaSSLPleaseSelectConfiguration translation becomes the PleaseSelectSSL prompt,
            // used by code in the following resource slice.
            __w.Write(GetGlobalResourceObject("Translation", "JavaSSLPleaseSelectConfiguration"));
            this.WriteUTF8ResourceString(__w, 5058, 557, true);
            // This AJAX request's name lies in the surrounding resource slices. The locked test
            // that follows it stops RebindGrid from running while chklocked is locked.
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 5615, 575, true);
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value == \"locked\")\r\n                    return false;\r\n\r\n\t            RebindG" +
                    "rid();\r\n\t            break;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{\r\n\t\tvar L" +
                    "ockSet = \'");
            // CheckLocked loads a question and a confirmation prompt from JavaUserDoYouReally and
            // JavaGeneralConfirmtoApply, then continues in the next resource slice, which includes
            // another call to RadAjaxManager1.
            __w.Write(GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            __w.Write("\';\r\n\t    var Confirm = \'");
            __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(__w, 6190, 272, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 6462, 845, true);
            // This branch ends a lock function whose start is in the resource slice. When the
            // toolbar item is checked, the function disables the toolbar passed in and the
            // server-mode combo box. Otherwise it enables both, so the combo box is editable
            // exactly when the item is unchecked.
            __w.Write(this.DropDownServerMode.ClientID);
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            __w.Write(this.DropDownServerMode.ClientID);
            __w.Write("\").enable();\r\n\t\t}\r\n    }\r\n\r\n    function LockSetting2(toolbar, toolbarItem)\r\n" +
                    "    {\r\n        if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);" +
                    "\r\n\t\t\t$find(\"");
            // LockSetting2 applies the same checked/unchecked pattern to the toolbar passed in and
            // the port text box, using the Telerik client object's disable and enable.
            __w.Write(this.txtport.ClientID);
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            __w.Write(this.txtport.ClientID);
            __w.Write("\").enable();\r\n\t\t}\r\n    }\r\n\r\n\tfunction LockSetting3(toolbar, toolbarItem)\r\n    " +
                    "{\r\n        if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$find(\"");
            // LockSetting3 does the same for the timeout box.
            __w.Write(this.txttimeout.ClientID);
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            __w.Write(this.txttimeout.ClientID);
            __w.Write("\").enable();\r\n\t\t}\r\n    }\r\n\r\n    function LockSetting4(toolbar, toolbarItem)\r\n   " +
                    " {\r\n        if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$find(\"");
            // LockSetting4 does the same for the maximum-connection box.
            __w.Write(this.txtmaxcon.ClientID);
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            __w.Write(this.txtmaxcon.ClientID);
            __w.Write("\").enable();\r\n\t\t}\r\n    }\r\n\r\n    function LockSetting5(toolbar, toolbarItem)\r\n  " +
                    "  {\r\n        if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$find(\"");
            // LockSetting5 locks the SSL grid through the server. A checked item disables the
            // toolbar and sends DisableGrid. When unchecked, it enables the toolbar and sends
            // EnableGrid only if that toolbar's item 0 is checked, and DisableGrid otherwise. So
            // the grid is enabled only when the item is unchecked and item 0 is checked.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t\t//$get(\"");
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value = \"locked\";\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolbar);\r\n\t\t" +
                    "\t//$get(\"");
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value = \"\";\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t  " +
                    "      $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"EnableGrid\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n    }\r\n\r\n\tfunction LockSetting6(toolbar" +
                    ", toolbarItem)\r\n    {\r\n        if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisabl" +
                    "eToolbar(toolbar);\r\n\t\t\t$get(\"");
            // LockSetting6 handles the verification checkbox and its label, which are plain HTML
            // elements. It uses $get and the DOM disabled property to disable them, and
            // removeAttribute to enable them, instead of Telerik disable and enable.
            __w.Write(this.chksupportvrfy.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            __w.Write(this.lblchksupportvrfy.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$g" +
                    "et(\"");
            __w.Write(this.chksupportvrfy.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            __w.Write(this.lblchksupportvrfy.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n    }\r\n\r\n    function LockSetting7(toolba" +
                    "r, toolbarItem)\r\n    {\r\n        if (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableT" +
                    "oolbar(toolbar);\r\n\t\t\t$find(\"");
            // LockSetting7 applies the disable/enable pattern to the maximum-mail-size box.
            __w.Write(this.txtmaxmailsize.ClientID);
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            __w.Write(this.txtmaxmailsize.ClientID);
            __w.Write("\").enable();\r\n\t\t}\r\n    }\r\n\r\n\t/*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScrip" +
                    "tScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // pageLoad sets a global script variable, named like the hidden input, to that input's
            // client ID, so script elsewhere can find the translated warning it holds. pageLoad
            // runs after the first load and after each partial update, which keeps the ID current.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // window.onload calls SetSelectedNode with the fixed name System SMTP Server on the
            // parent window. This requires the page to run inside a parent window that defines
            // that function.
            __w.Write("\";\r\n\t}\r\n\r\n    window.onload = function()\r\n    {\r\n        window.parent.SetSelecte" +
                    "dNode(\"System SMTP Server\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head with the title first and the script block second, so the client
        /// functions exist before any control in the body calls them by name.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            global::System.Web.UI.HtmlControls.HtmlHead rct3;
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            Telerik.Web.UI.RadScriptBlock __ctrl2;
            rct3 = new System.Web.UI.HtmlControls.HtmlHead("head");
            __ctrl = rct3;
            __ctrl1 = this.__BuildControl__control4();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControlRadScriptBlock1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            return rct3;
        }
        
        /// <summary>
        /// Creates a reference to the script embedded as Scripts.Scripts.Misc.js in the Scripts
        /// assembly. The script manager serves it from there instead of from a file path.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference __ctrl;
            System.Web.UI.ScriptReference rct4;
            rct4 = new System.Web.UI.ScriptReference();
            __ctrl = rct4;
            rct4.Assembly = "Scripts";
            rct4.Name = "Scripts.Scripts.Misc.js";
            return rct4;
        }
        
        /// <summary>
        /// Adds that single script reference to the script manager's collection.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Builds the RadScriptManager that serves Misc.js and the AJAX client runtime. It is the
        /// first control added to the form, ahead of every Telerik control that needs a script
        /// manager.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager __ctrl;
            global::Telerik.Web.UI.RadScriptManager rct5;
            rct5 = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = rct5;
            __ctrl = rct5;
            rct5.ID = "scm";
            this.__BuildControl__control5(rct5.Scripts);
            return rct5;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager __ctrl;
            global::Telerik.Web.UI.RadStyleSheetManager rct6;
            rct6 = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = rct6;
            __ctrl = rct6;
            rct6.ID = "RadStyleSheetManager1";
            return rct6;
        }
        
        /// <summary>
        /// The form decorator is skinned from the page's style sheet theme through
        /// ApplyStyleSheetSkin and styles the plain form elements on the page.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator __ctrl;
            global::Telerik.Web.UI.RadFormDecorator rct7;
            rct7 = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = rct7;
            __ctrl = rct7;
            rct7.ApplyStyleSheetSkin(this);
            rct7.ID = "RadFormDecorator1";
            return rct7;
        }
        
        /// <summary>
        /// Builds the Save button. SkinID is set before ApplyStyleSheetSkin, so the Save skin is
        /// chosen. The fixed Value Save is what client script can match on, while Text and ToolTip
        /// come from translations.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            global::Telerik.Web.UI.RadToolBarButton rct8;
            rct8 = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl = rct8;
            rct8.SkinID = "Save";
            rct8.ApplyStyleSheetSkin(this);
            rct8.Value = "Save";
            rct8.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            rct8.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "SmtpPgLblSaveSystemSMTP"), System.Globalization.CultureInfo.CurrentCulture);
            return rct8;
        }
        
        /// <summary>
        /// A separator that holds position 1 in the main toolbar. It has no value or text.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            global::Telerik.Web.UI.RadToolBarButton rct9;
            rct9 = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl = rct9;
            rct9.ApplyStyleSheetSkin(this);
            rct9.IsSeparator = true;
            return rct9;
        }
        
        /// <summary>
        /// The Add New, Edit, Delete and Refresh buttons follow the Save pattern: a skin named like
        /// the action, a fixed English value, and translated text and tooltips taken from the
        /// CertificatePg keys for SSL configurations.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            global::Telerik.Web.UI.RadToolBarButton rct10;
            rct10 = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl = rct10;
            rct10.SkinID = "AddNew";
            rct10.ApplyStyleSheetSkin(this);
            rct10.Value = "Add New";
            rct10.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            rct10.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "CertificatePgAddNewSSLConfiguration"), System.Globalization.CultureInfo.CurrentCulture);
            return rct10;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            global::Telerik.Web.UI.RadToolBarButton rct11;
            rct11 = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl = rct11;
            rct11.SkinID = "Edit";
            rct11.ApplyStyleSheetSkin(this);
            rct11.Value = "Edit";
            rct11.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            rct11.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "CertificatePgEditSSLConfiguration"), System.Globalization.CultureInfo.CurrentCulture);
            return rct11;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            global::Telerik.Web.UI.RadToolBarButton rct12;
            rct12 = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl = rct12;
            rct12.SkinID = "Delete";
            rct12.ApplyStyleSheetSkin(this);
            rct12.Value = "Delete";
            rct12.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            rct12.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "CertificatePgDeleteSSLConfiguration"), System.Globalization.CultureInfo.CurrentCulture);
            return rct12;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control13() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            global::Telerik.Web.UI.RadToolBarButton rct13;
            rct13 = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl = rct13;
            rct13.SkinID = "Refresh";
            rct13.ApplyStyleSheetSkin(this);
            rct13.Value = "Refresh";
            rct13.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            rct13.ToolTip = System.Convert.ToString(GetGlobalResourceObject("Translation", "CertificatePgRefreshSSLConfiguration"), System.Globalization.CultureInfo.CurrentCulture);
            return rct13;
        }
        
        /// <summary>
        /// Fixes the toolbar order: Save at 0, separator at 1, then Add New, Edit, Delete and
        /// Refresh at 2 to 5. Any client code that reads this toolbar's items by position depends
        /// on that order.
        /// </summary>
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            Telerik.Web.UI.RadToolBarButton __ctrl2;
            Telerik.Web.UI.RadToolBarButton __ctrl3;
            Telerik.Web.UI.RadToolBarButton __ctrl4;
            Telerik.Web.UI.RadToolBarButton __ctrl5;
            Telerik.Web.UI.RadToolBarButton __ctrl6;
            __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl2);
            __ctrl3 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl3);
            __ctrl4 = this.__BuildControl__control11();
            __ctrl.Add(__ctrl4);
            __ctrl5 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl5);
            __ctrl6 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl6);
        }
        
        /// <summary>
        /// Sets the toolbar's collapse animation to 200 ms with OutQuint easing. The grid filter
        /// menu and the context menu use the same settings.
        /// </summary>
        private void __BuildControl__control14(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds the main toolbar and assigns the stoolmain field. Clicks go to the client
        /// function named in OnClientButtonClicked, and stoolmain is also an AJAX-updated control,
        /// re-rendered with the loading panel after RadAjaxManager1 requests.
        /// </summary>
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar __ctrl;
            global::Telerik.Web.UI.RadToolBar rct14;
            rct14 = new global::Telerik.Web.UI.RadToolBar();
            this.stoolmain = rct14;
            __ctrl = rct14;
            rct14.ApplyStyleSheetSkin(this);
            rct14.ID = "stoolmain";
            rct14.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            rct14.Attributes["style"] = "width: 100%;";
            this.__BuildControl__control7(rct14.Items);
            this.__BuildControl__control14(rct14.CollapseAnimation);
            return rct14;
        }
        
        /// <summary>
        /// Each field label is a span with the formlabel class. Its translated text comes from a
        /// render delegate, here GeneralLblSvrServerMode.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct15;
            rct15 = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl = rct15;
            rct15.Attributes["class"] = "formlabel";
            rct15.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control15));
            return rct15;
        }
        
        private void __Render__control15(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "GeneralLblSvrServerMode"));
        }
        
        /// <summary>
        /// Builds the server-mode combo box. No items are added here, so its choices must be filled
        /// elsewhere. Tab index 1 makes it the first stop in the form, and its client ID is used by
        /// the server-mode lock function.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownServerMode() {
            Telerik.Web.UI.RadComboBox __ctrl;
            global::Telerik.Web.UI.RadComboBox rct16;
            rct16 = new global::Telerik.Web.UI.RadComboBox();
            this.DropDownServerMode = rct16;
            __ctrl = rct16;
            rct16.ApplyStyleSheetSkin(this);
            rct16.ID = "DropDownServerMode";
            rct16.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            rct16.Width = new System.Web.UI.WebControls.Unit(200, System.Web.UI.WebControls.UnitType.Pixel);
            rct16.TabIndex = 1;
            return rct16;
        }
        
        /// <summary>
        /// Each info icon uses the Info skin, and its server ID is the TargetControlID of the
        /// tooltip with the same number: im1 goes with tt1. Renaming an icon breaks that link.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim1() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct17;
            rct17 = new global::System.Web.UI.WebControls.Image();
            this.im1 = rct17;
            __ctrl = rct17;
            rct17.SkinID = "Info";
            rct17.ApplyStyleSheetSkin(this);
            rct17.ID = "im1";
            return rct17;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct18;
            rct18 = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl = rct18;
            rct18.Attributes["class"] = "formlabel";
            rct18.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control16));
            return rct18;
        }
        
        private void __Render__control16(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "GeneralLblSvrPort"));
        }
        
        private void __BuildControl__control17(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// The port field is a plain RadTextBox, not a numeric box, so only the radtxt_KeyPress
        /// client handler limits what is typed. Tab index 2.
        /// </summary>
        private Telerik.Web.UI.RadTextBox __BuildControltxtport() {
            Telerik.Web.UI.RadTextBox __ctrl;
            global::Telerik.Web.UI.RadTextBox rct19;
            rct19 = new global::Telerik.Web.UI.RadTextBox();
            this.txtport = rct19;
            __ctrl = rct19;
            rct19.ApplyStyleSheetSkin(this);
            rct19.ID = "txtport";
            rct19.Width = new System.Web.UI.WebControls.Unit(195, System.Web.UI.WebControls.UnitType.Pixel);
            rct19.TabIndex = 2;
            this.__BuildControl__control17(rct19.ClientEvents);
            return rct19;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim2() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct20;
            rct20 = new global::System.Web.UI.WebControls.Image();
            this.im2 = rct20;
            __ctrl = rct20;
            rct20.SkinID = "Info";
            rct20.ApplyStyleSheetSkin(this);
            rct20.ID = "im2";
            return rct20;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct21;
            rct21 = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl = rct21;
            rct21.Attributes["class"] = "formlabel";
            rct21.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control18));
            return rct21;
        }
        
        private void __Render__control18(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "CertificatePgTimeOut"));
        }
        
        private void __BuildControl__control19(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// The timeout field allows no decimal places and has a lower bound of 0. It shares the
        /// radtxt_KeyPress handler and has tab index 3.
        /// </summary>
        private Telerik.Web.UI.RadNumericTextBox __BuildControltxttimeout() {
            Telerik.Web.UI.RadNumericTextBox __ctrl;
            global::Telerik.Web.UI.RadNumericTextBox rct22;
            rct22 = new global::Telerik.Web.UI.RadNumericTextBox();
            this.txttimeout = rct22;
            __ctrl = rct22;
            rct22.ApplyStyleSheetSkin(this);
            rct22.Width = new System.Web.UI.WebControls.Unit(195, System.Web.UI.WebControls.UnitType.Pixel);
            rct22.ID = "txttimeout";
            rct22.MinValue = 0;
            rct22.Type = Telerik.Web.UI.NumericType.Number;
            rct22.NumberFormat.DecimalDigits = 0;
            rct22.TabIndex = 3;
            this.__BuildControl__control19(rct22.ClientEvents);
            return rct22;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim3() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct23;
            rct23 = new global::System.Web.UI.WebControls.Image();
            this.im3 = rct23;
            __ctrl = rct23;
            rct23.SkinID = "Info";
            rct23.ApplyStyleSheetSkin(this);
            rct23.ID = "im3";
            return rct23;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct24;
            rct24 = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl = rct24;
            rct24.Attributes["class"] = "formlabel";
            rct24.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control20));
            return rct24;
        }
        
        private void __Render__control20(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "CertificatePgMaximumConnet"));
        }
        
        private void __BuildControl__control21(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// The maximum-connection field has the same whole-number, minimum 0 settings as the
        /// timeout field, with tab index 4.
        /// </summary>
        private Telerik.Web.UI.RadNumericTextBox __BuildControltxtmaxcon() {
            Telerik.Web.UI.RadNumericTextBox __ctrl;
            global::Telerik.Web.UI.RadNumericTextBox rct25;
            rct25 = new global::Telerik.Web.UI.RadNumericTextBox();
            this.txtmaxcon = rct25;
            __ctrl = rct25;
            rct25.ApplyStyleSheetSkin(this);
            rct25.ID = "txtmaxcon";
            rct25.Width = new System.Web.UI.WebControls.Unit(195, System.Web.UI.WebControls.UnitType.Pixel);
            rct25.MinValue = 0;
            rct25.Type = Telerik.Web.UI.NumericType.Number;
            rct25.NumberFormat.DecimalDigits = 0;
            rct25.TabIndex = 4;
            this.__BuildControl__control21(rct25.ClientEvents);
            return rct25;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim4() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct26;
            rct26 = new global::System.Web.UI.WebControls.Image();
            this.im4 = rct26;
            __ctrl = rct26;
            rct26.SkinID = "Info";
            rct26.ApplyStyleSheetSkin(this);
            rct26.ID = "im4";
            return rct26;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control22() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct27;
            rct27 = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl = rct27;
            rct27.Attributes["class"] = "formlabel";
            rct27.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control22));
            return rct27;
        }
        
        private void __Render__control22(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "SMTPPgLblSvrMaximumMailSize"));
        }
        
        private void __BuildControl__control23(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// The maximum-mail-size field has the same numeric rules, with tab index 5. Its info icon
        /// is im7, matched to tt7.
        /// </summary>
        private Telerik.Web.UI.RadNumericTextBox __BuildControltxtmaxmailsize() {
            Telerik.Web.UI.RadNumericTextBox __ctrl;
            global::Telerik.Web.UI.RadNumericTextBox rct28;
            rct28 = new global::Telerik.Web.UI.RadNumericTextBox();
            this.txtmaxmailsize = rct28;
            __ctrl = rct28;
            rct28.ApplyStyleSheetSkin(this);
            rct28.ID = "txtmaxmailsize";
            rct28.Width = new System.Web.UI.WebControls.Unit(195, System.Web.UI.WebControls.UnitType.Pixel);
            rct28.MinValue = 0;
            rct28.Type = Telerik.Web.UI.NumericType.Number;
            rct28.NumberFormat.DecimalDigits = 0;
            rct28.TabIndex = 5;
            this.__BuildControl__control23(rct28.ClientEvents);
            return rct28;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim7() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct29;
            rct29 = new global::System.Web.UI.WebControls.Image();
            this.im7 = rct29;
            __ctrl = rct29;
            rct29.SkinID = "Info";
            rct29.ApplyStyleSheetSkin(this);
            rct29.ID = "im7";
            return rct29;
        }
        
        /// <summary>
        /// The verification checkbox is a plain HTML input, so its tab index is set as the raw
        /// attribute 6 after the five inputs above. Each click runs ToggleCheck on the client.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchksupportvrfy() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl;
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox rct30;
            rct30 = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksupportvrfy = rct30;
            __ctrl = rct30;
            rct30.ID = "chksupportvrfy";
            rct30.Attributes["type"] = "checkbox";
            rct30.Attributes["onclick"] = "ToggleCheck(this);";
            rct30.Attributes["tabindex"] = "6";
            return rct30;
        }
        
        /// <summary>
        /// The label's for attribute is the server ID chksupportvrfy. Clicking the label toggles
        /// the box only while the box's client ID equals that ID. LockSetting6 disables the label
        /// together with the box.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchksupportvrfy() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct31;
            rct31 = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksupportvrfy = rct31;
            __ctrl = rct31;
            rct31.ID = "lblchksupportvrfy";
            rct31.Attributes["for"] = "chksupportvrfy";
            rct31.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksupportvrfy));
            return rct31;
        }
        
        private void __Renderlblchksupportvrfy(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "SmtpPgLblSvrSupport"));
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim6() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct32;
            rct32 = new global::System.Web.UI.WebControls.Image();
            this.im6 = rct32;
            __ctrl = rct32;
            rct32.SkinID = "Info";
            rct32.ApplyStyleSheetSkin(this);
            rct32.ID = "im6";
            return rct32;
        }
        
        /// <summary>
        /// A hidden input next to the verification checkbox. It posts back with the form and
        /// carries whatever client code writes into it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchksupportvrfy_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            global::System.Web.UI.HtmlControls.HtmlInputHidden rct33;
            rct33 = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksupportvrfy_hiddeninp = rct33;
            __ctrl = rct33;
            rct33.ID = "chksupportvrfy_hiddeninp";
            rct33.Attributes["type"] = "hidden";
            return rct33;
        }
        
        private System.Web.UI.WebControls.Image __BuildControlim5() {
            System.Web.UI.WebControls.Image __ctrl;
            global::System.Web.UI.WebControls.Image rct34;
            rct34 = new global::System.Web.UI.WebControls.Image();
            this.im5 = rct34;
            __ctrl = rct34;
            rct34.SkinID = "Info";
            rct34.ApplyStyleSheetSkin(this);
            rct34.ID = "im5";
            return rct34;
        }
        
        /// <summary>
        /// Builds the heading above the SSL grid as a div that contains im5. Because it uses a
        /// render delegate, the translated text and the icon are written by __Render__control24,
        /// not by normal child rendering.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control24() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            System.Web.UI.WebControls.Image __ctrl1;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct35;
            rct35 = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl = rct35;
            rct35.Attributes["class"] = "formlabel";
            __ctrl1 = this.__BuildControlim5();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            rct35.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control24));
            return rct35;
        }
        
        /// <summary>
        /// Writes the heading text and then the div's first child. That child is im5, the only
        /// control added to the div, so adding a child ahead of it would render the wrong control
        /// after the text.
        /// </summary>
        private void __Render__control24(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t\t\t\t");
            __w.Write(GetGlobalResourceObject("Translation", "CertificatePgSSLConfiguration"));
            __w.Write("\r\n\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
        }
        
        /// <summary>
        /// Lets users resize columns, with the grid growing or shrinking to fit instead of keeping
        /// a fixed width.
        /// </summary>
        private void __BuildControl__control26(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control27(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Each name must match a function in the page script. RadGrid1_RowDblClick is defined in
        /// the head script block.
        /// </summary>
        private void __BuildControl__control28(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            __ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            __ctrl.OnKeyPress = "RadGrid1_KeyPress";
            __ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid1_RowSelected";
            __ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }
        
        /// <summary>
        /// Lets users hide and reorder columns on the client, with keyboard navigation. Dragging
        /// columns into groups is turned off, matching ShowGroupPanel being false on the grid.
        /// </summary>
        private void __BuildControl__control25(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = false;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            Telerik.Web.UI.GridResizing __ctrl1;
            __ctrl1 = __ctrl.Resizing;
            this.__BuildControl__control26(__ctrl1);
            Telerik.Web.UI.GridSelecting __ctrl2;
            __ctrl2 = __ctrl.Selecting;
            this.__BuildControl__control27(__ctrl2);
            Telerik.Web.UI.GridClientEvents __ctrl3;
            __ctrl3 = __ctrl.ClientEvents;
            this.__BuildControl__control28(__ctrl3);
        }
        
        /// <summary>
        /// Uses the advanced pager, which shows page links and lets users enter a page number and
        /// page size.
        /// </summary>
        private void __BuildControl__control29(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.Advanced;
        }
        
        private void __BuildControl__control32(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// The row-indicator and expand columns are 20 pixels wide in the header.
        /// </summary>
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control31() {
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl;
            global::Telerik.Web.UI.GridRowIndicatorColumn rct36;
            rct36 = new global::Telerik.Web.UI.GridRowIndicatorColumn();
            __ctrl = rct36;
            this.__BuildControl__control32(rct36.HeaderStyle);
            return rct36;
        }
        
        private void __BuildControl__control34(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control33() {
            Telerik.Web.UI.GridExpandColumn __ctrl;
            global::Telerik.Web.UI.GridExpandColumn rct37;
            rct37 = new global::Telerik.Web.UI.GridExpandColumn();
            __ctrl = rct37;
            this.__BuildControl__control34(rct37.HeaderStyle);
            return rct37;
        }
        
        /// <summary>
        /// DataField must match a property or column name of the data that RadGrid1_NeedDataSource
        /// supplies. UniqueName repeats it so code and script can find the column by the same word.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control36() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            global::Telerik.Web.UI.GridBoundColumn rct38;
            rct38 = new global::Telerik.Web.UI.GridBoundColumn();
            __ctrl = rct38;
            rct38.DataField = "IPAddress";
            rct38.UniqueName = "IPAddress";
            rct38.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress"), System.Globalization.CultureInfo.CurrentCulture);
            return rct38;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control37() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            global::Telerik.Web.UI.GridBoundColumn rct39;
            rct39 = new global::Telerik.Web.UI.GridBoundColumn();
            __ctrl = rct39;
            rct39.DataField = "Port";
            rct39.UniqueName = "Port";
            rct39.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPort"), System.Globalization.CultureInfo.CurrentCulture);
            return rct39;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control38() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            global::Telerik.Web.UI.GridBoundColumn rct40;
            rct40 = new global::Telerik.Web.UI.GridBoundColumn();
            __ctrl = rct40;
            rct40.DataField = "Certificate";
            rct40.UniqueName = "Certificate";
            rct40.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrCertificate"), System.Globalization.CultureInfo.CurrentCulture);
            return rct40;
        }
        
        /// <summary>
        /// Index is hidden from view but still bound. Through ClientDataKeyNames it gives client
        /// script the row's key, the kind of value ShowEditForm puts into the index query
        /// parameter.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control39() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            global::Telerik.Web.UI.GridBoundColumn rct41;
            rct41 = new global::Telerik.Web.UI.GridBoundColumn();
            __ctrl = rct41;
            rct41.DataField = "Index";
            rct41.UniqueName = "Index";
            rct41.Visible = false;
            rct41.HeaderText = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrIndex"), System.Globalization.CultureInfo.CurrentCulture);
            return rct41;
        }
        
        private void __BuildControl__control35(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridBoundColumn __ctrl1;
            Telerik.Web.UI.GridBoundColumn __ctrl2;
            Telerik.Web.UI.GridBoundColumn __ctrl3;
            Telerik.Web.UI.GridBoundColumn __ctrl4;
            __ctrl1 = this.__BuildControl__control36();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control37();
            __ctrl.Add(__ctrl2);
            __ctrl3 = this.__BuildControl__control38();
            __ctrl.Add(__ctrl3);
            __ctrl4 = this.__BuildControl__control39();
            __ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        /// Sorting can use several columns at once, there is no command row, and groups load on the
        /// client. Making Index the only client data key exposes it per row in the browser.
        /// </summary>
        private void __BuildControl__control30(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = true;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            global::Telerik.Web.UI.GridRowIndicatorColumn __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl3;
            string[] __ctrl5 = new string[1];
            __ctrl5[0] = "Index";
            __ctrl.ClientDataKeyNames = __ctrl5;
            __ctrl1 = this.__BuildControl__control31();
            __ctrl.RowIndicatorColumn = __ctrl1;
            __ctrl3 = this.__BuildControl__control33();
            __ctrl.ExpandCollapseColumn = __ctrl3;
            this.__BuildControl__control35(__ctrl.Columns);
        }
        
        private void __BuildControl__control41(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control40(Telerik.Web.UI.GridFilterMenu __ctrl) {
            __ctrl.EnableTheming = true;
            Telerik.Web.UI.AnimationSettings __ctrl1;
            __ctrl1 = __ctrl.CollapseAnimation;
            this.__BuildControl__control41(__ctrl1);
        }
        
        /// <summary>
        /// Builds the SSL grid. With AllowCustomPaging the grid treats its bound data as one page
        /// and counts pages from VirtualItemCount, which starts at 10 until server code sets it.
        /// Filtering, sorting, paging and multi-row selection are on, and columns come only from
        /// the list above.
        /// </summary>
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid __ctrl;
            global::Telerik.Web.UI.RadGrid rct42;
            rct42 = new global::Telerik.Web.UI.RadGrid();
            this.RadGrid1 = rct42;
            __ctrl = rct42;
            rct42.ApplyStyleSheetSkin(this);
            rct42.ID = "RadGrid1";
            rct42.ShowGroupPanel = false;
            rct42.AllowFilteringByColumn = true;
            rct42.ShowStatusBar = true;
            rct42.AllowPaging = true;
            rct42.AllowSorting = true;
            rct42.AllowCustomPaging = true;
            rct42.VirtualItemCount = 10;
            rct42.GridLines = System.Web.UI.WebControls.GridLines.None;
            rct42.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            rct42.AllowMultiRowEdit = false;
            rct42.AllowMultiRowSelection = true;
            rct42.AutoGenerateColumns = false;
            Telerik.Web.UI.GridClientSettings __ctrl1;
            __ctrl1 = rct42.ClientSettings;
            this.__BuildControl__control25(__ctrl1);
            Telerik.Web.UI.GridPagerStyle __ctrl2;
            __ctrl2 = rct42.PagerStyle;
            this.__BuildControl__control29(__ctrl2);
            Telerik.Web.UI.GridTableView __ctrl3;
            __ctrl3 = rct42.MasterTableView;
            this.__BuildControl__control30(__ctrl3);
            Telerik.Web.UI.GridFilterMenu __ctrl4;
            __ctrl4 = rct42.FilterMenu;
            this.__BuildControl__control40(__ctrl4);
            // Data loading and per-row binding are handled by inherited methods. The grid calls
            // NeedDataSource whenever it needs rows, for example on a rebind or a page change.
            rct42.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            rct42.ItemDataBound += new Telerik.Web.UI.GridItemEventHandler(this.RadGrid1_ItemDataBound);
            return rct42;
        }
        
        /// <summary>
        /// Creates a SettingInfo user control directly with new. InitializeAsUserControl binds it
        /// to this page so it builds its own controls, and its ToolbarID is then spliced into the
        /// head script. The other six SettingInfo builders do the same with IDs sinfo2 to sinfo7.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct43;
            rct43 = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = rct43;
            __ctrl = rct43;
            rct43.InitializeAsUserControl(this.Page);
            rct43.ID = "sinfo1";
            return rct43;
        }
        
        /// <summary>
        /// Builds the tooltip for im1. IsClientID false means TargetControlID is a server ID that
        /// the tooltip resolves. It opens on click above the icon with no callout or animation, and
        /// closes when the pointer leaves it. tt2 to tt7 repeat these settings for im2 to im7.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt1() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct44;
            rct44 = new global::Telerik.Web.UI.RadToolTip();
            this.tt1 = rct44;
            __ctrl = rct44;
            rct44.ApplyStyleSheetSkin(this);
            rct44.ID = "tt1";
            rct44.TargetControlID = "im1";
            rct44.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct44.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct44.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct44.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct44.IsClientID = false;
            rct44.ShowCallout = false;
            rct44.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct44;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo2() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct45;
            rct45 = new webadmin_control_settinginfo_ascx();
            this.sinfo2 = rct45;
            __ctrl = rct45;
            rct45.InitializeAsUserControl(this.Page);
            rct45.ID = "sinfo2";
            return rct45;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt2() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct46;
            rct46 = new global::Telerik.Web.UI.RadToolTip();
            this.tt2 = rct46;
            __ctrl = rct46;
            rct46.ApplyStyleSheetSkin(this);
            rct46.ID = "tt2";
            rct46.TargetControlID = "im2";
            rct46.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct46.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct46.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct46.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct46.IsClientID = false;
            rct46.ShowCallout = false;
            rct46.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo2();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct46;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo3() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct47;
            rct47 = new webadmin_control_settinginfo_ascx();
            this.sinfo3 = rct47;
            __ctrl = rct47;
            rct47.InitializeAsUserControl(this.Page);
            rct47.ID = "sinfo3";
            return rct47;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt3() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct48;
            rct48 = new global::Telerik.Web.UI.RadToolTip();
            this.tt3 = rct48;
            __ctrl = rct48;
            rct48.ApplyStyleSheetSkin(this);
            rct48.ID = "tt3";
            rct48.TargetControlID = "im3";
            rct48.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct48.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct48.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct48.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct48.IsClientID = false;
            rct48.ShowCallout = false;
            rct48.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo3();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct48;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo4() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct49;
            rct49 = new webadmin_control_settinginfo_ascx();
            this.sinfo4 = rct49;
            __ctrl = rct49;
            rct49.InitializeAsUserControl(this.Page);
            rct49.ID = "sinfo4";
            return rct49;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt4() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct50;
            rct50 = new global::Telerik.Web.UI.RadToolTip();
            this.tt4 = rct50;
            __ctrl = rct50;
            rct50.ApplyStyleSheetSkin(this);
            rct50.ID = "tt4";
            rct50.TargetControlID = "im4";
            rct50.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct50.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct50.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct50.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct50.IsClientID = false;
            rct50.ShowCallout = false;
            rct50.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo4();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct50;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo5() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct51;
            rct51 = new webadmin_control_settinginfo_ascx();
            this.sinfo5 = rct51;
            __ctrl = rct51;
            rct51.InitializeAsUserControl(this.Page);
            rct51.ID = "sinfo5";
            return rct51;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt5() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct52;
            rct52 = new global::Telerik.Web.UI.RadToolTip();
            this.tt5 = rct52;
            __ctrl = rct52;
            rct52.ApplyStyleSheetSkin(this);
            rct52.ID = "tt5";
            rct52.TargetControlID = "im5";
            rct52.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct52.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct52.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct52.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct52.IsClientID = false;
            rct52.ShowCallout = false;
            rct52.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo5();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct52;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo6() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct53;
            rct53 = new webadmin_control_settinginfo_ascx();
            this.sinfo6 = rct53;
            __ctrl = rct53;
            rct53.InitializeAsUserControl(this.Page);
            rct53.ID = "sinfo6";
            return rct53;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt6() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct54;
            rct54 = new global::Telerik.Web.UI.RadToolTip();
            this.tt6 = rct54;
            __ctrl = rct54;
            rct54.ApplyStyleSheetSkin(this);
            rct54.ID = "tt6";
            rct54.TargetControlID = "im6";
            rct54.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct54.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct54.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct54.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct54.IsClientID = false;
            rct54.ShowCallout = false;
            rct54.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo6();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct54;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo7() {
            webadmin_control_settinginfo_ascx __ctrl;
            webadmin_control_settinginfo_ascx rct55;
            rct55 = new webadmin_control_settinginfo_ascx();
            this.sinfo7 = rct55;
            __ctrl = rct55;
            rct55.InitializeAsUserControl(this.Page);
            rct55.ID = "sinfo7";
            return rct55;
        }
        
        private Telerik.Web.UI.RadToolTip __BuildControltt7() {
            Telerik.Web.UI.RadToolTip __ctrl;
            global::Telerik.Web.UI.RadToolTip rct56;
            rct56 = new global::Telerik.Web.UI.RadToolTip();
            this.tt7 = rct56;
            __ctrl = rct56;
            rct56.ApplyStyleSheetSkin(this);
            rct56.ID = "tt7";
            rct56.TargetControlID = "im7";
            rct56.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            rct56.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            rct56.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            rct56.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            rct56.IsClientID = false;
            rct56.ShowCallout = false;
            rct56.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            webadmin_control_settinginfo_ascx __ctrl1;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl1 = this.__BuildControlsinfo7();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return rct56;
        }
        
        /// <summary>
        /// Builds the hidden chklocked field. Several script functions compare its value with the
        /// exact text locked to refuse actions, and because the field posts back, server code can
        /// read or set that state.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchklocked() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            global::System.Web.UI.HtmlControls.HtmlInputHidden rct57;
            rct57 = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = rct57;
            __ctrl = rct57;
            rct57.Attributes["type"] = "hidden";
            rct57.ID = "chklocked";
            rct57.Name = "chklocked";
            return rct57;
        }
        
        /// <summary>
        /// The hidden input's value is the JavaGeneralSettingIfYouContinue translation, set when
        /// the tree is built. pageLoad stores this input's client ID in the matching global
        /// variable.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            global::System.Web.UI.HtmlControls.HtmlInputHidden rct58;
            rct58 = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = rct58;
            __ctrl = rct58;
            rct58.Attributes["type"] = "hidden";
            rct58.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            rct58.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            rct58.Value = System.Convert.ToString(GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return rct58;
        }
        
        /// <summary>
        /// Builds maincontainer with a 70%-wide table: five label, input and info-icon rows, then
        /// the verification checkbox row, followed by the SSL heading, the grid, the seven tooltips
        /// and three hidden fields. The whole div is AJAX-updated for RadAjaxManager1, so every
        /// field inside it re-renders after those requests.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            Telerik.Web.UI.RadComboBox __ctrl5;
            System.Web.UI.WebControls.Image __ctrl6;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7;
            Telerik.Web.UI.RadTextBox __ctrl8;
            System.Web.UI.WebControls.Image __ctrl9;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl10;
            Telerik.Web.UI.RadNumericTextBox __ctrl11;
            System.Web.UI.WebControls.Image __ctrl12;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl13;
            Telerik.Web.UI.RadNumericTextBox __ctrl14;
            System.Web.UI.WebControls.Image __ctrl15;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl16;
            Telerik.Web.UI.RadNumericTextBox __ctrl17;
            System.Web.UI.WebControls.Image __ctrl18;
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl19;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl20;
            System.Web.UI.WebControls.Image __ctrl21;
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl22;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl23;
            Telerik.Web.UI.RadGrid __ctrl24;
            Telerik.Web.UI.RadToolTip __ctrl25;
            Telerik.Web.UI.RadToolTip __ctrl26;
            Telerik.Web.UI.RadToolTip __ctrl27;
            Telerik.Web.UI.RadToolTip __ctrl28;
            Telerik.Web.UI.RadToolTip __ctrl29;
            Telerik.Web.UI.RadToolTip __ctrl30;
            Telerik.Web.UI.RadToolTip __ctrl31;
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl32;
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl33;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct59;
            rct59 = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.maincontainer = rct59;
            __ctrl = rct59;
            rct59.ID = "maincontainer";
            rct59.Attributes["class"] = "form-area0";
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<table width=\"70%\">\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl1 = this.__BuildControl__control15();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl5 = this.__BuildControlDropDownServerMode();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl5);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl6 = this.__BuildControlim1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl6);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl7 = this.__BuildControl__control16();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl7);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl8 = this.__BuildControltxtport();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl8);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl9 = this.__BuildControlim2();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl9);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl10 = this.__BuildControl__control18();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl10);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl11 = this.__BuildControltxttimeout();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl11);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl12 = this.__BuildControlim3();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl12);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl13 = this.__BuildControl__control20();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl13);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl14 = this.__BuildControltxtmaxcon();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl14);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl15 = this.__BuildControlim4();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl15);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t        "));
            __ctrl16 = this.__BuildControl__control22();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl16);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t    <td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            __ctrl17 = this.__BuildControltxtmaxmailsize();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl17);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl18 = this.__BuildControlim7();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl18);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\"><br />\r\n\t\t\t        "));
            __ctrl19 = this.__BuildControlchksupportvrfy();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl19);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl20 = this.__BuildControllblchksupportvrfy();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl20);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl21 = this.__BuildControlim6();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl21);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            __ctrl22 = this.__BuildControlchksupportvrfy_hiddeninp();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl22);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<br />\r\n\t\t\t    </td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t\t<div>\r\n\t\t\t"));
            __ctrl23 = this.__BuildControl__control24();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl23);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            __ctrl24 = this.__BuildControlRadGrid1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl24);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t</div>\r\n\t\t"));
            __ctrl25 = this.__BuildControltt1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl25);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl26 = this.__BuildControltt2();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl26);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl27 = this.__BuildControltt3();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl27);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl28 = this.__BuildControltt4();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl28);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl29 = this.__BuildControltt5();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl29);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl30 = this.__BuildControltt6();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl30);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl31 = this.__BuildControltt7();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl31);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\t\t<input type=\"hidden\" id=\"radGridClickedRowIndex\" name=\"radGridClickedRowIn" +
                        "dex\" />\r\n\t\t"));
            __ctrl32 = this.__BuildControlchklocked();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl32);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            __ctrl33 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl33);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return rct59;
        }
        
        /// <summary>
        /// Each ControlID and LoadingPanelID is a server ID string that must match an ID set in the
        /// builders: stoolmain and RadAjaxLoadingPanel1 here.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control45() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            global::Telerik.Web.UI.AjaxUpdatedControl rct60;
            rct60 = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl = rct60;
            rct60.ControlID = "stoolmain";
            rct60.LoadingPanelID = "RadAjaxLoadingPanel1";
            return rct60;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control46() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            global::Telerik.Web.UI.AjaxUpdatedControl rct61;
            rct61 = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl = rct61;
            rct61.ControlID = "maincontainer";
            return rct61;
        }
        
        private void __BuildControl__control44(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl1 = this.__BuildControl__control45();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control46();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// A request from RadAjaxManager1 refreshes stoolmain, with the loading panel, and
        /// maincontainer, without it. These are the targets for every ajaxRequest call in the
        /// script.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control43() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            global::Telerik.Web.UI.AjaxSetting rct62;
            rct62 = new global::Telerik.Web.UI.AjaxSetting();
            __ctrl = rct62;
            rct62.AjaxControlID = "RadAjaxManager1";
            Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl1;
            __ctrl1 = rct62.UpdatedControls;
            this.__BuildControl__control44(__ctrl1);
            return rct62;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control49() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            global::Telerik.Web.UI.AjaxUpdatedControl rct63;
            rct63 = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl = rct63;
            rct63.ControlID = "RadGrid1";
            rct63.LoadingPanelID = "RadAjaxLoadingPanel1";
            return rct63;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control50() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            global::Telerik.Web.UI.AjaxUpdatedControl rct64;
            rct64 = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl = rct64;
            rct64.ControlID = "RadContextMenu1";
            return rct64;
        }
        
        private void __BuildControl__control48(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl1 = this.__BuildControl__control49();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control50();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// A postback from RadGrid1 itself, such as paging or sorting, refreshes the grid with the
        /// loading panel and refreshes the context menu.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control47() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            global::Telerik.Web.UI.AjaxSetting rct65;
            rct65 = new global::Telerik.Web.UI.AjaxSetting();
            __ctrl = rct65;
            rct65.AjaxControlID = "RadGrid1";
            Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl1;
            __ctrl1 = rct65.UpdatedControls;
            this.__BuildControl__control48(__ctrl1);
            return rct65;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control53() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            global::Telerik.Web.UI.AjaxUpdatedControl rct66;
            rct66 = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl = rct66;
            rct66.ControlID = "RadGrid1";
            rct66.LoadingPanelID = "RadAjaxLoadingPanel1";
            return rct66;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control54() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            global::Telerik.Web.UI.AjaxUpdatedControl rct67;
            rct67 = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl = rct67;
            rct67.ControlID = "RadContextMenu1";
            return rct67;
        }
        
        private void __BuildControl__control52(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl1 = this.__BuildControl__control53();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control54();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// A postback from the context menu refreshes the same two controls as the grid's
        /// postbacks.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control51() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            global::Telerik.Web.UI.AjaxSetting rct68;
            rct68 = new global::Telerik.Web.UI.AjaxSetting();
            __ctrl = rct68;
            rct68.AjaxControlID = "RadContextMenu1";
            Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl1;
            __ctrl1 = rct68.UpdatedControls;
            this.__BuildControl__control52(__ctrl1);
            return rct68;
        }
        
        /// <summary>
        /// Fixes the three AJAX settings in order: the manager, the grid and the context menu. Each
        /// one lists which controls a postback from that source re-renders.
        /// </summary>
        private void __BuildControl__control42(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1;
            Telerik.Web.UI.AjaxSetting __ctrl2;
            Telerik.Web.UI.AjaxSetting __ctrl3;
            __ctrl1 = this.__BuildControl__control43();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control47();
            __ctrl.Add(__ctrl2);
            __ctrl3 = this.__BuildControl__control51();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Builds the AJAX manager. Inline render mode wraps updated controls in inline elements
        /// instead of blocks, so the layout does not shift. Every ajaxRequest sent by the script
        /// reaches RadAjaxManager1_AjaxRequest.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager __ctrl;
            global::Telerik.Web.UI.RadAjaxManager rct69;
            rct69 = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = rct69;
            __ctrl = rct69;
            rct69.ApplyStyleSheetSkin(this);
            rct69.ID = "RadAjaxManager1";
            rct69.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control42(rct69.AjaxSettings);
            rct69.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return rct69;
        }
        
        /// <summary>
        /// The loading panel centers its image over the control being refreshed and uses the skin's
        /// transparency.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl;
            global::Telerik.Web.UI.RadAjaxLoadingPanel rct70;
            rct70 = new global::Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = rct70;
            __ctrl = rct70;
            rct70.ApplyStyleSheetSkin(this);
            rct70.ID = "RadAjaxLoadingPanel1";
            rct70.EnableSkinTransparency = true;
            rct70.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return rct70;
        }
        
        /// <summary>
        /// Builds the SSL configuration popup. It is modal, 500 by 300 pixels and 120 pixels from
        /// the left, reloads each time it is shown and hides content while loading. Its empty
        /// NavigateUrl is replaced by the URL that ShowEditForm passes to radopen.
        /// </summary>
        private Telerik.Web.UI.RadWindow __BuildControlSSLConfigDialog() {
            Telerik.Web.UI.RadWindow __ctrl;
            global::Telerik.Web.UI.RadWindow rct71;
            rct71 = new global::Telerik.Web.UI.RadWindow();
            this.SSLConfigDialog = rct71;
            __ctrl = rct71;
            rct71.ApplyStyleSheetSkin(this);
            rct71.ID = "SSLConfigDialog";
            rct71.Height = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            rct71.Width = new System.Web.UI.WebControls.Unit(500, System.Web.UI.WebControls.UnitType.Pixel);
            rct71.Left = new System.Web.UI.WebControls.Unit(120, System.Web.UI.WebControls.UnitType.Pixel);
            rct71.ReloadOnShow = true;
            rct71.ShowContentDuringLoad = false;
            rct71.VisibleOnPageLoad = false;
            rct71.Modal = true;
            rct71.Attributes["style"] = "display:none;";
            rct71.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            rct71.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            rct71.NavigateUrl = "";
            rct71.Top = System.Web.UI.WebControls.Unit.Empty;
            rct71.VisibleStatusbar = false;
            rct71.Title = System.Convert.ToString(GetGlobalResourceObject("Translation", "CertificateSSLConfigurationDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return rct71;
        }
        
        private void __BuildControl__control55(Telerik.Web.UI.WindowCollection __ctrl) {
            Telerik.Web.UI.RadWindow __ctrl1;
            __ctrl1 = this.__BuildControlSSLConfigDialog();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Supplies translated captions for the window buttons and prompts, from the GeneralLblSvr
        /// keys.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control56() {
            Telerik.Web.UI.RadWindowLocalization __ctrl;
            global::Telerik.Web.UI.RadWindowLocalization rct72;
            rct72 = new global::Telerik.Web.UI.RadWindowLocalization();
            __ctrl = rct72;
            rct72.OK = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Cancel = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Close = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Maximize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Minimize = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.No = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Yes = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.PinOff = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.PinOn = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Reload = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            rct72.Restore = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return rct72;
        }
        
        /// <summary>
        /// Builds the window manager that owns SSLConfigDialog and applies the localization above
        /// to it. radopen in the script uses this manager to find the window by name.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager __ctrl;
            global::Telerik.Web.UI.RadWindowManager rct73;
            rct73 = new global::Telerik.Web.UI.RadWindowManager();
            this.Singleton = rct73;
            __ctrl = rct73;
            rct73.ApplyStyleSheetSkin(this);
            rct73.ID = "Singleton";
            this.__BuildControl__control55(rct73.Windows);
            Telerik.Web.UI.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control56();
            rct73.Localization = __ctrl1;
            return rct73;
        }
        
        private void __BuildControl__control57(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// The context menu's Edit and Delete items use the fixed values Edit and Delete with
        /// translated text, the same value scheme as the toolbar.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem __BuildControl__control59() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            global::Telerik.Web.UI.RadMenuItem rct74;
            rct74 = new global::Telerik.Web.UI.RadMenuItem();
            __ctrl = rct74;
            rct74.ApplyStyleSheetSkin(this);
            rct74.Value = "Edit";
            rct74.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return rct74;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control60() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            global::Telerik.Web.UI.RadMenuItem rct75;
            rct75 = new global::Telerik.Web.UI.RadMenuItem();
            __ctrl = rct75;
            rct75.ApplyStyleSheetSkin(this);
            rct75.Value = "Delete";
            rct75.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return rct75;
        }
        
        private void __BuildControl__control58(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1;
            Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl1 = this.__BuildControl__control59();
            __ctrl.Add(__ctrl1);
            __ctrl2 = this.__BuildControl__control60();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the row context menu and assigns the RadContextMenu1 field. Its client ID is
        /// spliced into the head script, and clicks go to RadContextMenu1_ClientItemClicked.
        /// </summary>
        private Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu __ctrl;
            global::Telerik.Web.UI.RadContextMenu rct76;
            rct76 = new global::Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = rct76;
            __ctrl = rct76;
            rct76.ApplyStyleSheetSkin(this);
            rct76.ID = "RadContextMenu1";
            rct76.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            Telerik.Web.UI.AnimationSettings __ctrl1;
            __ctrl1 = rct76.CollapseAnimation;
            this.__BuildControl__control57(__ctrl1);
            Telerik.Web.UI.RadMenuItemCollection __ctrl2;
            __ctrl2 = rct76.Items;
            this.__BuildControl__control58(__ctrl2);
            return rct76;
        }
        
        /// <summary>
        /// Fills the form in order: script manager, style sheet manager, form decorator, main
        /// toolbar, maincontainer, AJAX manager, loading panel, window manager and context menu.
        /// The script manager comes first so the controls after it can register their scripts.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            global::Telerik.Web.UI.RadScriptManager __ctrl1;
            Telerik.Web.UI.RadStyleSheetManager __ctrl2;
            Telerik.Web.UI.RadFormDecorator __ctrl3;
            global::Telerik.Web.UI.RadToolBar __ctrl4;
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            Telerik.Web.UI.RadAjaxManager __ctrl6;
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl7;
            Telerik.Web.UI.RadWindowManager __ctrl8;
            Telerik.Web.UI.RadContextMenu __ctrl9;
            global::System.Web.UI.HtmlControls.HtmlForm rct77;
            rct77 = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = rct77;
            __ctrl = rct77;
            rct77.ID = "form1";
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __ctrl1 = this.__BuildControlscm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            __ctrl3 = this.__BuildControlRadFormDecorator1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl3);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top" +
                        "\">\r\n                "));
            __ctrl4 = this.__BuildControlstoolmain();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl4);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\t"));
            __ctrl5 = this.__BuildControlmaincontainer();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl5);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __ctrl6 = this.__BuildControlRadAjaxManager1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl6);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __ctrl7 = this.__BuildControlRadAjaxLoadingPanel1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl7);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __ctrl8 = this.__BuildControlSingleton();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl8);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __ctrl9 = this.__BuildControlRadContextMenu1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl9);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return rct77;
        }
        
        /// <summary>
        /// Builds the html element with the head and then the body and form as literal markup
        /// around the form builder. Its dir attribute comes from the TextDirection translation, so
        /// a right-to-left culture flips the whole page.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            global::System.Web.UI.HtmlControls.HtmlGenericControl rct78;
            rct78 = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            __ctrl = rct78;
            rct78.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __ctrl1 = this.__BuildControl__control3();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            __ctrl2 = this.__BuildControlform1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            rct78.Attributes["dir"] = System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return rct78;
        }
        
        /// <summary>
        /// Builds the page's control tree. InitializeCulture runs before any
        /// GetGlobalResourceObject call in the builders, so translated texts use the culture it
        /// selects. MaintainScrollPositionOnPostBack keeps the scroll position across full
        /// postbacks.
        /// </summary>
        private void __BuildControlTree(webadmin_setting_smtpserver_aspx __ctrl) {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            __ctrl1 = this.__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        /// The order matters. The string resource pointer is set before the tree is built so the
        /// later WriteUTF8ResourceString calls have a source. Building the tree then assigns every
        /// control field, and the static file dependencies are attached to this instance
        /// afterwards.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_setting_smtpserver_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_setting_smtpserver_aspx.__fileDependencies);
            // ValidateInput turns on request validation, so form, query string and cookie values
            // are checked for markup-like content when the page first reads them.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that does not depend on the instance or the request.
        /// </summary>
        public override int GetTypeHashCode() {
            return -60466686;
        }
        
        /// <summary>
        /// Passes the request to the Page base class, which runs the normal page life cycle
        /// including FrameworkInitialize.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
