/*
 * Builds the server control tree for the SMTP relay settings admin page and writes its client
 * script. The head holds a translated title, a stylesheet link and a script block. The form holds
 * script and stylesheet managers, a toolbar, an info image with a tooltip, a grid of domains and
 * their relay option, an AJAX manager, a modal edit window, a context menu and hidden inputs.
 * FrameworkInitialize starts the build, and each builder creates one control, stores it in the
 * matching page field, configures it and adds its children in markup order. Data loading and AJAX
 * command handling happen in handlers inherited from WebAdmin_Setting_SMTPRelay, which this code
 * wires to the controls by name.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page class that ASP.NET instantiates for SMTPRelay.aspx. The fields the builders assign,
    /// such as RadGrid1, chklocked and sinfo1, are not declared here, so they come from the
    /// WebAdmin_Setting_SMTPRelay base type. IHttpHandler lets the runtime hand requests straight
    /// to this type.
    /// </summary>
    public class webadmin_setting_smtprelay_aspx : global::WebAdmin_Setting_SMTPRelay, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has filled the string resource and dependency
        /// statics. Every later constructor then skips re-reading them.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's string resource, read once and shared. FrameworkInitialize points each
        /// instance at it, so the WriteUTF8ResourceString calls in the script render method can
        /// copy text out of it by offset and length.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped list of files whose change invalidates this page. It is built once in the
        /// constructor and attached to every instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the app-relative path on every instance, but only the first instance loads the
        /// shared resource and dependency list. The list has four entries: the page markup and its
        /// code-behind, plus the SettingInfo control markup and code-behind. The control is there
        /// because the page embeds it as sinfo1, so editing that control also forces the page to
        /// rebuild.
        /// </summary>
        public webadmin_setting_smtprelay_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/SMTPRelay.aspx";
            if ((global::ASP.webadmin_setting_smtprelay_aspx.__initialized == false)) {
                global::ASP.webadmin_setting_smtprelay_aspx.__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/SMTPRelay.aspx";
                dependencies[1] = "~/WebAdmin/Setting/SMTPRelay.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_setting_smtprelay_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both statics are assigned. An instance that sees true
                // therefore finds the resource and dependencies already present.
                global::ASP.webadmin_setting_smtprelay_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the page title. Instead of child controls it renders through a delegate, so the
        /// text is looked up each time the title renders.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the SmtpPgRelaySetting entry of the Translation resources as the title text.
        /// Because the lookup happens at render time, it uses whatever culture InitializeCulture
        /// chose for the request.
        /// </summary>
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "SmtpPgRelaySetting"));
        }
        
        /// <summary>
        /// Stylesheet link for the toolbar skin. The relative href climbs from WebAdmin/Setting to
        /// WebAdmin/Skins, so moving the page to another folder depth would break the link.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlLink __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            __ctrl.Href = "../Skins/Outlook/ToolBar.Outlook.css";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "Stylesheet");
            return __ctrl;
        }
        
        /// <summary>
        /// Creates the script block, stores it in RadScriptBlock1 and hands its rendering to
        /// __RenderRadScriptBlock1. Its content is generated per request because it embeds client
        /// IDs and translated messages.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock __ctrl;
            __ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = __ctrl;
            __ctrl.ID = "RadScriptBlock1";
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return __ctrl;
        }
        
        /// <summary>
        /// Emits the page's client script by alternating slices of the stored string resource,
        /// fixed string literals and per-request values. Each piece continues a JavaScript
        /// statement the previous piece left open. For example, one piece ends with $find(" and the
        /// next write supplies a client ID, after which a literal starts with "). Removing or
        /// reordering any call therefore produces broken script. The slices are copied by the
        /// offset and length given in each call.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(__w, 19531, 353, true);
            // Inserts the rendered client ID of RadContextMenu1 rather than its server ID. The
            // client ID depends on naming containers, so it must come from the control itself.
            __w.Write(this.RadContextMenu1.ClientID);
            __w.Write("\");\r\n        var evt = eventArgs.get_domEvent();\r\n\r\n        if (evt.targe" +
                    "t.tagName == \"INPUT\" || evt.target.tagName == \"A\")\r\n        {\r\n            retu" +
                    "rn;\r\n        }\r\n\r\n        if ($get(\"");
            // The chklocked hidden input is the client-side lock flag. The script written next
            // returns early from CheckSelectedItems when its value is "locked", and ShowEditForm
            // and the delete path check it the same way.
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(__w, 19884, 651, true);
            // The AJAX manager's client object receives ajaxRequest("Delete"). The string "Delete"
            // reaches RadAjaxManager1_AjaxRequest on the server as the request argument, so both
            // sides must use the same spelling.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Delete\");\r\n\t\t}\r\n    }\r\n\r\n    function CheckSelectedItems()" +
                    "\r\n    {\r\n\t\tif ($get(\"");
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var grid = $fin" +
                    "d(\"");
            // The grid's client ID lets CheckSelectedItems look up the grid object and inspect
            // which rows are selected.
            __w.Write(this.RadGrid1.ClientID);
            __w.Write("\");\r\n\t\tvar Confirm = \'");
            // The confirmation text, the please-select message and the are-you-sure message are
            // each written into a single-quoted JavaScript string. This makes the client prompts
            // follow the request's culture.
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            __w.Write("\';\r\n\t    var PleaseSelect = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("\';\r\n\t    var AreYouSure = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            this.WriteUTF8ResourceString(__w, 20535, 618, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 21153, 615, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            // The script chooses between two AJAX commands here: "Rebind" and "RebindAndNavigate".
            // The server handler distinguishes them by these exact strings.
            __w.Write("\").ajaxRequest(\"Rebind\");\r\n\r\n\t    else\r\n\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            // Defines RebindGrid, which sends the "RebindGrid" command. Per the AJAX settings
            // built below, a request started by RadAjaxManager1 refreshes RadGrid1, chklocked and
            // sinfo1.
            __w.Write("\").ajaxRequest(\"RebindAndNavigate\");\r\n\t}\r\n\r\n\tfunction RebindGrid()\r\n\t{\r\n" +
                    "\t\t$find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"RebindGrid\");\r\n\t}\r\n\r\n\tfunction ShowEditForm(arg, val)\r\n\t{\r" +
                    "\n\t    //var idx = parseInt(index, 10) + (parseInt(currPageIndex, 10) * pars" +
                    "eInt(pageSize, 10));\r\n\r\n\t\tif ($get(\"");
            __w.Write(this.chklocked.ClientID);
            // ShowEditForm does nothing while chklocked is "locked" or when arg is not true.
            // Otherwise it opens EditSMTPRelay.aspx with the domain in the query string, inside
            // the window named SMTPRelayDialog. That name must match the ID given to the RadWindow
            // in __BuildControlSMTPRelayDialog.
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n\t    if (arg == true)\r\n\t" +
                    "        window.radopen(\"EditSMTPRelay.aspx?domain=\" + val, \"SMTPRelayDialog\")" +
                    ";\r\n\t}\r\n\r\n\tfunction RadGrid1_RowDblClick(sender, eventArgs)\r\n\t{\r\n\t    var gr" +
                    "id = $find(\"");
            // Inside the double-click handler the grid is looked up by client ID again. Every
            // $find call here needs the rendered ID, not the server ID "RadGrid1".
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 21768, 267, true);
            __w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(__w, 22035, 339, true);
            __w.Write(this.RadGrid1.ClientID);
            this.WriteUTF8ResourceString(__w, 22374, 1973, true);
            // ToolbarID comes from the sinfo1 user control and is the client ID of that control's
            // toolbar. The script reads the checked state of its items at index 6 and index 1, so
            // reordering that toolbar's items changes what these reads mean.
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            __w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar grid = $find(\"");
            __w.Write(this.RadGrid1.ClientID);
            // radGridClickedRowIndex is plain markup written into the form (see
            // __BuildControlform1), not a server control. Its id therefore stays fixed, and
            // getElementById can use the literal name.
            __w.Write("\");\r\n\t    var index = document.getElementById(\"radGridClickedRowIndex\").val" +
                    "ue;\r\n\t    var mst = grid.get_masterTableView();\r\n        var PleaseSelect = " +
                    "\'");
            // Message shown when an action needs a selected relay and none is chosen. It is placed
            // in a JavaScript string like the other translated prompts.
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaSmtpPleaseSelectRelay"));
            this.WriteUTF8ResourceString(__w, 24347, 474, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 24821, 562, true);
            __w.Write(this.chklocked.ClientID);
            // The lock check is repeated inside the switch branch, so the refresh path also stops
            // when the page is locked before it calls RebindGrid.
            __w.Write("\").value == \"locked\")\r\n                    return false;\r\n\r\n\t            Re" +
                    "bindGrid();\r\n\t            break;\r\n\t\t}\r\n    }\r\n\r\n    function CheckLocked()\r\n" +
                    "\t{\r\n\t\tvar LockSet = \'");
            // CheckLocked shows these two translated texts when the lock state is being changed.
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            this.WriteUTF8ResourceString(__w, 25383, 272, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 25655, 842, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            // When the toolbar is treated as locked, the server is asked to "DisableGrid". The
            // chklocked assignment sits inside a JavaScript line comment, so chklocked changes
            // only through the server, where it is one of the controls the RadAjaxManager1 request
            // updates.
            __w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t\t//$get(\"");
            __w.Write(this.chklocked.ClientID);
            __w.Write("\").value = \"locked\";\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolb" +
                    "ar);\r\n\t\t\t//$get(\"");
            __w.Write(this.chklocked.ClientID);
            // In the unlocked branch the script re-enables the toolbar. It then sends "EnableGrid"
            // if item 0 of that toolbar is checked and "DisableGrid" otherwise, so item 0's state
            // alone decides the grid state.
            __w.Write("\").value = \"\";\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked()" +
                    ")\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"EnableGrid\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableGrid\");\r\n\t\t}\r\n\t}\r\n\r\n\t/*========================" +
                    "===============================================================*/\r\n" +
                    "\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSe" +
                    "ttingIfYouContinue = \"");
            // pageLoad stores the client ID of the hidden input that carries the translated "if
            // you continue" warning in a global variable. Other script can then find that input
            // and read its value.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On load, the page calls SetSelectedNode on its parent window with a fixed node name,
            // so the page expects a host frame that defines that function. This write also closes
            // the script tag.
            __w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n    {\r\n        window.parent.SetSelect" +
                    "edNode(\"System SMTP Relay\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Assembles the head in order: title, stylesheet link, then the script block. The HtmlHead
        /// is created with the tag name "head" so it renders as the document head.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink __ctrl2;
            __ctrl2 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(__ctrl2);
            Telerik.Web.UI.RadScriptBlock __ctrl3;
            __ctrl3 = this.__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(__ctrl3);
            return __ctrl;
        }
        
        /// <summary>
        /// Script reference loaded as an embedded resource from the "Scripts" assembly by its
        /// resource name, not from a file path.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control7() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new System.Web.UI.ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Misc.js";
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the two script references in load order: the shared misc script first, then the
        /// SMTP relay page script. The second uses the constructor that takes the name and then the
        /// assembly.
        /// </summary>
        private void __BuildControl__control6(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control7();
            __ctrl.Add(__ctrl1);
            __ctrl.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.Setting.Scripts.SMTPRelay.js", "Scripts"));
        }
        
        /// <summary>
        /// Creates the RadScriptManager, registers the scripts on it and stores it in scm. It is
        /// added to the form before every AJAX-enabled control, because ASP.NET AJAX needs the
        /// script manager to exist ahead of the controls that register with it.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = __ctrl;
            __ctrl.ID = "scm";
            this.__BuildControl__control6(__ctrl.Scripts);
            return __ctrl;
        }
        
        /// <summary>
        /// Stylesheet manager with only an ID set. It combines the skin stylesheets of the Telerik
        /// controls on the page.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = __ctrl;
            __ctrl.ID = "RadStyleSheetManager1";
            return __ctrl;
        }
        
        /// <summary>
        /// Save button. SkinID picks the theme skin, and ApplyStyleSheetSkin applies it at once.
        /// Value "Save" is what the client click handler receives to identify the button. Text and
        /// tooltip come from the Translation resources.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Save";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Save";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgSaveSystemRelay"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "AddNew";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            // The value contains a space, "Add New", and client code comparing button values must
            // use that exact string.
            __ctrl.Value = "Add New";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgAddNewSmtpRelay"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Edit";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            // Edit and Delete use the same values as the context menu items, so client code can
            // route toolbar and menu actions through shared value checks.
            __ctrl.Value = "Edit";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgEditSmtpRelay"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Delete";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Delete";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgDeleteSmtpRelay"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control13() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Refresh";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Refresh";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgRefreshSmtpRelay"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the toolbar in a fixed order: Save, Add New, Edit, Delete, Refresh, at indexes 0
        /// through 4. Client code that reads items by index depends on this order.
        /// </summary>
        private void __BuildControl__control8(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadToolBarButton __ctrl2;
            __ctrl2 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.RadToolBarButton __ctrl3;
            __ctrl3 = this.__BuildControl__control11();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.RadToolBarButton __ctrl4;
            __ctrl4 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl4);
            Telerik.Web.UI.RadToolBarButton __ctrl5;
            __ctrl5 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl5);
        }
        
        /// <summary>
        /// Collapse animation of 200 milliseconds with OutQuint easing. The context menu and the
        /// grid filter menu get the same settings from their own methods.
        /// </summary>
        private void __BuildControl__control14(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds the main toolbar and stores it in stoolmain. The skin is applied before the ID is
        /// set. Clicks go to the client function stoolmain_ClientButtonClicked by name, so renaming
        /// either side breaks the toolbar.
        /// </summary>
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "stoolmain";
            __ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control8(__ctrl.Items);
            this.__BuildControl__control14(__ctrl.CollapseAnimation);
            return __ctrl;
        }
        
        /// <summary>
        /// Info image that the ttmain tooltip targets by the server ID "immain". Changing this ID
        /// requires changing TargetControlID in __BuildControlttmain.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimmain() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.immain = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "immain";
            return __ctrl;
        }
        
        /// <summary>
        /// Columns can be resized, and the grid grows or shrinks with them instead of keeping a
        /// fixed width.
        /// </summary>
        private void __BuildControl__control16(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        /// <summary>
        /// Row selection is enabled on the client. Together with AllowMultiRowSelection on the
        /// grid, several relays can be selected at once, for example for deletion.
        /// </summary>
        private void __BuildControl__control17(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Names the client functions for grid events: context menu, double-click, key press,
        /// active row change, row selection and master table creation. Each name must match a
        /// function defined in the page script.
        /// </summary>
        private void __BuildControl__control18(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            __ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
            __ctrl.OnKeyPress = "RadGrid1_KeyPress";
            __ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid1_RowSelected";
            __ctrl.OnMasterTableViewCreated = "RadGrid1_MasterTableViewCreated";
        }
        
        /// <summary>
        /// Client-side column hiding, reordering, drag-to-group and keyboard navigation, with the
        /// resize, selection and event settings applied through helper methods.
        /// </summary>
        private void __BuildControl__control15(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = true;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            this.__BuildControl__control16(__ctrl.Resizing);
            this.__BuildControl__control17(__ctrl.Selecting);
            this.__BuildControl__control18(__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// Advanced pager mode, with page navigation plus page-size and go-to-page inputs.
        /// </summary>
        private void __BuildControl__control19(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.Advanced;
        }
        
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        /// <summary>
        /// Row indicator column with a 20-pixel header, set as the table view's RowIndicatorColumn
        /// rather than added to its Columns.
        /// </summary>
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control21() {
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control22(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        /// <summary>
        /// Expand/collapse column with a 20-pixel header, used by the grid's grouping feature.
        /// </summary>
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control23() {
            Telerik.Web.UI.GridExpandColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control24(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        /// <summary>
        /// Bound column showing the DomainName field at 195 pixels wide. Its UniqueName
        /// "DomainName" is how code addresses the column.
        /// </summary>
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control26() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridBoundColumn();
            __ctrl.DataField = "DomainName";
            __ctrl.UniqueName = "DomainName";
            __ctrl.ItemStyle.Width = System.Web.UI.WebControls.Unit.Pixel(195);
            __ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "DomainPgLblSvrDomaiName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Literal with two static slots and one bound slot, rendered as static 0, bound 0, static
        /// 1. For a bound value v the output is the whitespace, then &lt;span&gt;, then v, then
        /// &lt;/span&gt;. The DataBinding handler fills the bound slot per row.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control29() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n                        <span>");
            __ctrl.SetStaticString(1, "</span>\r\n                    ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control29);
            return __ctrl;
        }
        
        /// <summary>
        /// Runs once per grid row during data binding. It evaluates DomainName for the current row,
        /// passes it to GetRelayOption from the base type, and converts the result to a string with
        /// the current culture. So the cell's text is derived from the domain name rather than read
        /// from the RelayOption field.
        /// </summary>
        public void __DataBind__control29(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl target;
            Telerik.Web.UI.GridItem Container;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((Telerik.Web.UI.GridItem)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(this.GetRelayOption(this.Eval("DomainName")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Template build method that puts the bound literal into each cell container the grid
        /// creates for the template column.
        /// </summary>
        private void __BuildControl__control28(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control29();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        /// Template column for the relay option. Sorting and grouping use the RelayOption field
        /// through SortExpression and GroupByExpression, while the visible text comes from the
        /// template. The builder receives null as its extract method, so the template only displays
        /// values and does not read them back.
        /// </summary>
        private Telerik.Web.UI.GridTemplateColumn __BuildControl__control27() {
            Telerik.Web.UI.GridTemplateColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridTemplateColumn();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control28), null);
            __ctrl.DataField = "RelayOption";
            __ctrl.UniqueName = "RelayOption";
            __ctrl.SortExpression = "RelayOption";
            __ctrl.GroupByExpression = "RelayOption [RelayOption] Group By RelayOption";
            __ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRelaying"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control25(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridBoundColumn __ctrl1;
            __ctrl1 = this.__BuildControl__control26();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.GridTemplateColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control27();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Configures the master table with multi-column sorting, no command row and client-side
        /// group loading. ClientDataKeyNames exposes each row's DomainName to client script, so
        /// script can read the domain of a clicked or selected row without a server round trip.
        /// </summary>
        private void __BuildControl__control20(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = true;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            string[] __keyNames = new string[1];
            __keyNames[0] = "DomainName";
            __ctrl.ClientDataKeyNames = __keyNames;
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl1;
            __ctrl1 = this.__BuildControl__control21();
            __ctrl.RowIndicatorColumn = __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control23();
            __ctrl.ExpandCollapseColumn = __ctrl2;
            this.__BuildControl__control25(__ctrl.Columns);
        }
        
        private void __BuildControl__control31(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Filter menu that follows the page theme and uses the shared 200 ms collapse animation.
        /// </summary>
        private void __BuildControl__control30(Telerik.Web.UI.GridFilterMenu __ctrl) {
            __ctrl.EnableTheming = true;
            this.__BuildControl__control31(__ctrl.CollapseAnimation);
        }
        
        /// <summary>
        /// Builds RadGrid1 with grouping, filtering, paging, sorting and multi-row selection, with
        /// columns defined explicitly. With AllowCustomPaging the grid does not page the data
        /// source itself: it takes VirtualItemCount as the total row count when building the pager,
        /// so the NeedDataSource handler is expected to supply only the current page. Keydown
        /// events on the grid element go to RadGrid1_KeyDown. The three server handlers are wired
        /// last.
        /// </summary>
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid __ctrl;
            __ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadGrid1";
            __ctrl.ShowGroupPanel = true;
            __ctrl.AllowFilteringByColumn = true;
            __ctrl.ShowStatusBar = true;
            __ctrl.AllowPaging = true;
            __ctrl.AllowSorting = true;
            __ctrl.AllowCustomPaging = true;
            __ctrl.VirtualItemCount = 10;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            __ctrl.AllowMultiRowEdit = false;
            __ctrl.AllowMultiRowSelection = true;
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.__BuildControl__control15(__ctrl.ClientSettings);
            this.__BuildControl__control19(__ctrl.PagerStyle);
            this.__BuildControl__control20(__ctrl.MasterTableView);
            this.__BuildControl__control30(__ctrl.FilterMenu);
            __ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            __ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            __ctrl.DataBound += new System.EventHandler(this.RadGrid1_DataBound);
            return __ctrl;
        }
        
        /// <summary>
        /// Grid updated by AJAX requests that RadAjaxManager1 starts, shown under
        /// RadAjaxLoadingPanel1 while the request runs.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control35() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadGrid1";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        /// <summary>
        /// The chklocked hidden input is re-rendered after manager-started requests, which lets the
        /// server change the client lock flag.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control36() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "chklocked";
            return __ctrl;
        }
        
        /// <summary>
        /// The sinfo1 user control is also refreshed after manager-started requests, so the toolbar
        /// inside it can reflect server state.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control37() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "sinfo1";
            return __ctrl;
        }
        
        private void __BuildControl__control34(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control35();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl2 = this.__BuildControl__control36();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl3;
            __ctrl3 = this.__BuildControl__control37();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Setting for requests started through RadAjaxManager1, the path every script ajaxRequest
        /// call uses. It updates the grid, chklocked and sinfo1.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control33() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control34(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control40() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadGrid1";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control41() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadContextMenu1";
            return __ctrl;
        }
        
        private void __BuildControl__control39(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control40();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl2 = this.__BuildControl__control41();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Requests started by the grid itself, such as paging, sorting and grouping, update only
        /// the grid and the context menu. chklocked and sinfo1 keep their current rendering.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control38() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadGrid1";
            this.__BuildControl__control39(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control44() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadGrid1";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control45() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadContextMenu1";
            return __ctrl;
        }
        
        private void __BuildControl__control43(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control44();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2;
            __ctrl2 = this.__BuildControl__control45();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Requests started by the context menu refresh the grid and the menu itself.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control42() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadContextMenu1";
            this.__BuildControl__control43(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private void __BuildControl__control32(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1;
            __ctrl1 = this.__BuildControl__control33();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxSetting __ctrl2;
            __ctrl2 = this.__BuildControl__control38();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxSetting __ctrl3;
            __ctrl3 = this.__BuildControl__control42();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Builds the AJAX manager with the three settings above. Update panels render inline, as
        /// spans, so they do not add block elements around updated controls.
        /// RadAjaxManager1_AjaxRequest receives the command strings the client script sends, such
        /// as "Delete", "Rebind", "RebindGrid", "EnableGrid" and "DisableGrid".
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxManager1";
            __ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control32(__ctrl.AjaxSettings);
            __ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return __ctrl;
        }
        
        /// <summary>
        /// Loading panel shown over RadGrid1 during the AJAX updates that name it. Its content is
        /// only whitespace, so what shows comes from the skin, positioned at the top.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl;
            __ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxLoadingPanel1";
            __ctrl.EnableSkinTransparency = true;
            __ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __ctrl1.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl1);
            return __ctrl;
        }
        
        /// <summary>
        /// Modal edit window, 650 by 450 pixels, 100 pixels from the left. ReloadOnShow reloads the
        /// page each time the window opens, so the edit form never shows stale data. NavigateUrl
        /// stays empty because ShowEditForm passes the URL to radopen. The inline display:none
        /// keeps the window's markup hidden until the client script shows it.
        /// </summary>
        private Telerik.Web.UI.RadWindow __BuildControlSMTPRelayDialog() {
            Telerik.Web.UI.RadWindow __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindow();
            this.SMTPRelayDialog = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "SMTPRelayDialog";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(450);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(650);
            __ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(100);
            __ctrl.ReloadOnShow = true;
            __ctrl.ShowContentDuringLoad = false;
            __ctrl.VisibleOnPageLoad = false;
            __ctrl.Modal = true;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
            // Lets the user move, close, reload, resize, pin, maximize and minimize the window.
            // InitialBehaviors None opens it in its normal state.
            __ctrl.Behaviors = ((Telerik.Web.UI.WindowBehaviors)(((((((Telerik.Web.UI.WindowBehaviors.Move | Telerik.Web.UI.WindowBehaviors.Close) 
                        | Telerik.Web.UI.WindowBehaviors.Reload) 
                        | Telerik.Web.UI.WindowBehaviors.Resize) 
                        | Telerik.Web.UI.WindowBehaviors.Pin) 
                        | Telerik.Web.UI.WindowBehaviors.Maximize) 
                        | Telerik.Web.UI.WindowBehaviors.Minimize)));
            __ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            __ctrl.NavigateUrl = "";
            __ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            __ctrl.VisibleStatusbar = false;
            __ctrl.Title = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "SmtpPgRelayDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Registers the dialog in the window manager's collection, which is how radopen finds it
        /// by the name SMTPRelayDialog.
        /// </summary>
        private void __BuildControl__control46(Telerik.Web.UI.WindowCollection __ctrl) {
            Telerik.Web.UI.RadWindow __ctrl1;
            __ctrl1 = this.__BuildControlSMTPRelayDialog();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Translated captions for the window's buttons and the built-in OK, Cancel, Yes and No
        /// dialogs. Each one is looked up in the Translation resources.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control47() {
            Telerik.Web.UI.RadWindowLocalization __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindowLocalization();
            __ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Window manager stored in the Singleton field. window.radopen in the page script opens
        /// windows through the page's window manager, so this control must exist for ShowEditForm
        /// to work.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "Singleton";
            this.__BuildControl__control46(__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control47();
            __ctrl.Localization = __ctrl1;
            return __ctrl;
        }
        
        private void __BuildControl__control48(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Context menu item with value "Edit", the same value as the toolbar's Edit button.
        /// </summary>
        private Telerik.Web.UI.RadMenuItem __BuildControl__control50() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Edit";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control51() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Delete";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Menu order is Edit, then Delete. Client code that reads items by position depends on
        /// this order.
        /// </summary>
        private void __BuildControl__control49(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1;
            __ctrl1 = this.__BuildControl__control50();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl2 = this.__BuildControl__control51();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Row context menu stored in RadContextMenu1. Its clicks go to the client function
        /// RadContextMenu1_ClientItemClicked, which tells the items apart by their values.
        /// </summary>
        private Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu1() {
            Telerik.Web.UI.RadContextMenu __ctrl;
            __ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadContextMenu1";
            __ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.__BuildControl__control48(__ctrl.CollapseAnimation);
            this.__BuildControl__control49(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the setting-info user control as sinfo1. InitializeAsUserControl binds it to the
        /// page before its ID is set. The script relies on its ToolbarID property, and AJAX
        /// requests started by RadAjaxManager1 re-render it.
        /// </summary>
        private global::ASP.webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            global::ASP.webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new global::ASP.webadmin_control_settinginfo_ascx();
            this.sinfo1 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo1";
            return __ctrl;
        }
        
        /// <summary>
        /// Tooltip attached to immain. It opens on click above the image and closes when the
        /// pointer leaves the tooltip. IsClientID false makes TargetControlID a server ID. Its
        /// content is the sinfo1 control surrounded by whitespace literals.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttmain() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttmain = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "ttmain";
            __ctrl.TargetControlID = "immain";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __ctrl1.Text = "\r\n        ";
            @__parser.AddParsedSubObject(__ctrl1);
            global::ASP.webadmin_control_settinginfo_ascx __ctrl2;
            __ctrl2 = this.__BuildControlsinfo1();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new System.Web.UI.LiteralControl();
            __ctrl3.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl3);
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden input used as the lock flag. Both ID and Name are set, so script can find it by
        /// client ID and its value posts back under a known name.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchklocked() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = __ctrl;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            __ctrl.ID = "chklocked";
            __ctrl.Name = "chklocked";
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden input whose value is the translated "if you continue" warning. The value is
        /// filled from the Translation resources at build time, and pageLoad publishes this input's
        /// client ID to script.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = __ctrl;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            __ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the form in markup order: script manager, stylesheet manager, a table holding the
        /// toolbar and info image, the grid, the AJAX manager and loading panel, the plain
        /// radGridClickedRowIndex input, the window manager, the context menu, the tooltip and the
        /// two hidden inputs. Whitespace literals sit between them. The script manager must stay
        /// first.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
            __ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __ctrl1.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl1);
            Telerik.Web.UI.RadScriptManager __ctrl2;
            __ctrl2 = this.__BuildControlscm();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new System.Web.UI.LiteralControl();
            __ctrl3.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl3);
            Telerik.Web.UI.RadStyleSheetManager __ctrl4;
            __ctrl4 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new System.Web.UI.LiteralControl();
            __ctrl5.Text = "\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign" +
                "=\"top\">\r\n                ";
            @__parser.AddParsedSubObject(__ctrl5);
            Telerik.Web.UI.RadToolBar __ctrl6;
            __ctrl6 = this.__BuildControlstoolmain();
            @__parser.AddParsedSubObject(__ctrl6);
            System.Web.UI.LiteralControl __ctrl7;
            __ctrl7 = new System.Web.UI.LiteralControl();
            __ctrl7.Text = "\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap\" va" +
                "lign=\"top\">\r\n                ";
            @__parser.AddParsedSubObject(__ctrl7);
            System.Web.UI.WebControls.Image __ctrl8;
            __ctrl8 = this.__BuildControlimmain();
            @__parser.AddParsedSubObject(__ctrl8);
            System.Web.UI.LiteralControl __ctrl9;
            __ctrl9 = new System.Web.UI.LiteralControl();
            __ctrl9.Text = "\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    ";
            @__parser.AddParsedSubObject(__ctrl9);
            Telerik.Web.UI.RadGrid __ctrl10;
            __ctrl10 = this.__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(__ctrl10);
            System.Web.UI.LiteralControl __ctrl11;
            __ctrl11 = new System.Web.UI.LiteralControl();
            __ctrl11.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl11);
            Telerik.Web.UI.RadAjaxManager __ctrl12;
            __ctrl12 = this.__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(__ctrl12);
            System.Web.UI.LiteralControl __ctrl13;
            __ctrl13 = new System.Web.UI.LiteralControl();
            __ctrl13.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl13);
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl14;
            __ctrl14 = this.__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(__ctrl14);
            System.Web.UI.LiteralControl __ctrl15;
            __ctrl15 = new System.Web.UI.LiteralControl();
            // Plain HTML hidden input with a fixed id, outside server control naming. The grid's
            // client events store the clicked row index here, and later script reads it back.
            __ctrl15.Text = "\r\n    <input type=\"hidden\" id=\"radGridClickedRowIndex\" name=\"radGridClickedRowIndex" +
                "\" />\r\n    ";
            @__parser.AddParsedSubObject(__ctrl15);
            Telerik.Web.UI.RadWindowManager __ctrl16;
            __ctrl16 = this.__BuildControlSingleton();
            @__parser.AddParsedSubObject(__ctrl16);
            System.Web.UI.LiteralControl __ctrl17;
            __ctrl17 = new System.Web.UI.LiteralControl();
            __ctrl17.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl17);
            Telerik.Web.UI.RadContextMenu __ctrl18;
            __ctrl18 = this.__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(__ctrl18);
            System.Web.UI.LiteralControl __ctrl19;
            __ctrl19 = new System.Web.UI.LiteralControl();
            __ctrl19.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl19);
            Telerik.Web.UI.RadToolTip __ctrl20;
            __ctrl20 = this.__BuildControlttmain();
            @__parser.AddParsedSubObject(__ctrl20);
            System.Web.UI.LiteralControl __ctrl21;
            __ctrl21 = new System.Web.UI.LiteralControl();
            __ctrl21.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl21);
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl22;
            __ctrl22 = this.__BuildControlchklocked();
            @__parser.AddParsedSubObject(__ctrl22);
            System.Web.UI.LiteralControl __ctrl23;
            __ctrl23 = new System.Web.UI.LiteralControl();
            __ctrl23.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl23);
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl24;
            __ctrl24 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(__ctrl24);
            System.Web.UI.LiteralControl __ctrl25;
            __ctrl25 = new System.Web.UI.LiteralControl();
            __ctrl25.Text = "\r\n    ";
            @__parser.AddParsedSubObject(__ctrl25);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the html element with its head, body markup and form. The dir attribute is set
        /// last from the TextDirection resource, so the page renders left-to-right or right-to-left
        /// according to the request's translation.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __ctrl1.Text = "\r\n";
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlHead __ctrl2;
            __ctrl2 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl2);
            System.Web.UI.LiteralControl __ctrl3;
            __ctrl3 = new System.Web.UI.LiteralControl();
            __ctrl3.Text = "\r\n<body class=\"admin\">\r\n    ";
            @__parser.AddParsedSubObject(__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm __ctrl4;
            __ctrl4 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl4);
            System.Web.UI.LiteralControl __ctrl5;
            __ctrl5 = new System.Web.UI.LiteralControl();
            __ctrl5.Text = "\r\n</body>\r\n";
            @__parser.AddParsedSubObject(__ctrl5);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return __ctrl;
        }
        
        /// <summary>
        /// Root of the build. Scroll position is kept across postbacks. InitializeCulture runs
        /// before any child control is created, so every Translation lookup made during building,
        /// such as button texts and window captions, uses the culture chosen for this request. The
        /// doctype literal comes before the html element.
        /// </summary>
        private void __BuildControlTree(global::ASP.webadmin_setting_smtprelay_aspx __ctrl) {
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            System.Web.UI.LiteralControl __ctrl1;
            __ctrl1 = new System.Web.UI.LiteralControl();
            __ctrl1.Text = "\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n";
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl2);
        }
        
        /// <summary>
        /// Per-request setup, run in this order: base initialization, then pointing this instance
        /// at the shared string resource the script render reads from, then building the control
        /// tree, then attaching the cached file dependencies. Finally ValidateInput enables request
        /// validation, so form, query string and cookie values are checked when they are read.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_setting_smtprelay_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_setting_smtprelay_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed hash code that identifies this page type to the framework.
        /// </summary>
        public override int GetTypeHashCode() {
            return -510584179;
        }
        
        /// <summary>
        /// Delegates request processing unchanged to the base page, which runs the page lifecycle
        /// including FrameworkInitialize.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
