/*
 * Serves an admin page that lists message rules in a reorderable list, with an enable checkbox per
 * rule, a main toolbar, a context menu, a modal edit window and an info tooltip.
 * FrameworkInitialize points the page at a shared string resource, then __BuildControlTree builds
 * the html element, which builds the head and the form, and each builder creates one control,
 * stores it in the matching base-class field and sets it up. At render time the script block
 * writes client script that mixes fixed text with the ClientIDs of those controls. That script
 * sends named requests through RadAjaxManager1, which refreshes lst1, chklocked and sinfo1. The
 * string resource and the file dependency list are static and filled once, by the first instance
 * built.
 */
namespace ASP {
    
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Builds the control tree on top of WebAdmin_Setting_MsgRule. The builders fill that base
    /// class's fields (lst1, chklocked, RadAjaxManager1 and the rest) and hook its lst1_Reordering
    /// and RadAjaxManager1_AjaxRequest handlers. The class also acts as its own HTTP handler.
    /// </summary>
    public class webadmin_setting_msgrule_aspx : global::WebAdmin_Setting_MsgRule, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag that guards the one-time setup in the constructor, so every instance of the
        /// page shares it.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the string resource that is read once. FrameworkInitialize hands it to each
        /// instance, and the script block then writes its longer fixed passages from it by offset
        /// and length.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// The wrapped dependency list, built once and added to every request's page in
        /// FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        public webadmin_setting_msgrule_aspx() {
            string[] dependencies;
            // Set on every instance, outside the one-time block, so each page object knows its own
            // virtual path.
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/MsgRule.aspx";
            // Only the first instance reads the string resource and wraps the dependency list.
            // Later instances see the flag set and reuse the static values.
            if ((global::ASP.webadmin_setting_msgrule_aspx.__initialized == false)) {
                global::ASP.webadmin_setting_msgrule_aspx.__stringResource = this.ReadStringResource();
                // Four paths: the page markup and its code file, plus the SettingInfo user control
                // markup and its code file. They are listed because sinfo1 embeds that control
                // inside the tooltip.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/MsgRule.aspx";
                dependencies[1] = "~/WebAdmin/Setting/MsgRule.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_setting_msgrule_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_setting_msgrule_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Empty title element. Its text comes from the Title assignment at the end of
        /// __BuildControlTree.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return __ctrl;
        }

		/// <summary>
		/// The script block gets a render delegate instead of child controls, so its script text is
		/// produced during rendering, when the ClientIDs written into it are final.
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
        /// Writes the page's client functions. Fixed script text alternates with ClientID values,
        /// so $find and $get calls locate the server controls by their rendered IDs rather than by
        /// their server IDs. Translated strings come from the Translation resource set. The longer
        /// fixed passages are read from the string resource, so the order of these writes is the
        /// order of the final script and must be kept.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n    <script type=\"text/javascript\">\r\n    function ShowError(arg)\r\n    {\r\n        radalert(arg, " +
"230, 100);\r\n    }\r\n    \r\n    function lst1_ClientContextMenu(sender, eventArgs)\r\n    {\r\n        var me" +
"nu = $find(\"");
// The context-menu handler finds RadContextMenu1 by its rendered ID, and so shows the same menu
// that is configured in __BuildControlRadContextMenu1.
__w.Write(this.RadContextMenu1.ClientID);
            __w.Write("\");\r\n        var rawEvent = eventArgs.get_domEvent().rawEvent;\r\n        \r\n        if ($ge" +
"t(\"");
// The client handlers read the value of the chklocked hidden field. When it equals "locked" they
// return early, and the server can change that value through the ajax refresh of chklocked.
__w.Write(this.chklocked.ClientID);
            // Writes the resource slice that starts at offset 22950 and is 296 long. The slices
            // follow each other with no gap: 22950 + 296 = 23246, which is the next offset, and
            // the same holds on to 27337 + 844. Moving or resizing one slice shifts every slice
            // after it.
            this.WriteUTF8ResourceString(__w, 22950, 296, true);
// The "Delete" argument is sent through RadAjaxManager1. On the server it reaches
// RadAjaxManager1_AjaxRequest as the request argument, and the ajax setting then refreshes the
// list, chklocked and sinfo1.
__w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"Delete\");\r\n\t\t}\r\n    }\r\n    \r\n    function CheckSelectedItems()\r\n    {" +
"\r\n\t\tif ($get(\"");
// CheckSelectedItems first checks the lock field and returns false when the list is locked, before
// it looks at any selection.
__w.Write(this.chklocked.ClientID);
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n        var lst = $find(\"");
__w.Write(this.lst1.ClientID);
            __w.Write("\");\r\n\t\tvar Confirm = \'");
// The confirm, select-a-record and are-you-sure texts are written into single-quoted script
// literals. The prompts therefore follow whatever culture InitializeCulture set for this request.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            __w.Write("\';\r\n\t    var PleaseSelect = \'");
__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("\';\r\n\t    var AreYouSure = \'");
__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            this.WriteUTF8ResourceString(__w, 23246, 373, true);
__w.Write(this.lst1.ClientID);
            this.WriteUTF8ResourceString(__w, 23619, 690, true);
__w.Write(this.RadAjaxManager1.ClientID);
            // "ReloadList" is one of several request names that the server handler must recognise.
            // The others are Delete, RefreshList, EnableList and DisableList.
            __w.Write("\").ajaxRequest(\"ReloadList\");\r\n    }\r\n    \r\n    function RefreshList()\r\n " +
"   {\r\n        $find(\"");
__w.Write(this.RadAjaxManager1.ClientID);
            // RefreshList sends "RefreshList". Because the ajax setting names RadAjaxLoadingPanel1
            // for lst1, the list shows the loading panel while it is refreshed.
            __w.Write("\").ajaxRequest(\"RefreshList\");\r\n    }\r\n    \r\n    function ShowEditForm(arg, val)\r\n\t{\r\n\t\t" +
"if ($get(\"");
__w.Write(this.chklocked.ClientID);
            // ShowEditForm returns early when locked. When arg is true it opens EditMsgRule.aspx
            // with the index query value; for example, val 3 opens EditMsgRule.aspx?index=3. The
            // window name "RuleDialog" matches the RadWindow ID under Singleton, so that modal 500
            // by 500 window is used.
            __w.Write("\").value == \"locked\")\r\n            return false;\r\n\r\n\t    if (arg == true)\r\n\t  " +
"      window.radopen(\"EditMsgRule.aspx?index=\" + val, \"RuleDialog\");\r\n\t}\r\n\t\r\n\tfunction Sh" +
"owInsertForm(arg)\r\n\t{\r\n\t    if ($get(\"");
__w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(__w, 24309, 889, true);
// sinfo1 exposes the ID of its own toolbar. The script reads the checked state of items 6 and 1 of
// that toolbar, so the order of that control's toolbar items is part of this script's contract.
__w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
__w.Write(this.sinfo1.ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar lst = $find(\"");
__w.Write(this.lst1.ClientID);
            __w.Write("\");\r\n        var PleaseSelect = \'");
__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            this.WriteUTF8ResourceString(__w, 25198, 359, true);
__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 25557, 587, true);
__w.Write(this.chklocked.ClientID);
            this.WriteUTF8ResourceString(__w, 26144, 409, true);
__w.Write(this.lst1.ClientID);
            this.WriteUTF8ResourceString(__w, 26553, 784, true);
// Texts for the lock confirmation, read from the Translation resources at render time.
__w.Write(base.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            __w.Write("\';\r\n\t    var Confirm = \'");
__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // radconfirm shows the LockSet text in a 380 by 100 dialog titled with the Confirm
            // text, and calls ConfirmLock with the user's answer.
            __w.Write("\';\r\n\r\n\t\tradconfir" +
"m(LockSet, ConfirmLock, 380, 100, null, Confirm);\r\n    }\r\n    \r\n    function ConfirmLock(a" +
"rg)\r\n\t{\r\n\t\tif (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
// When the lock is confirmed, the changed flag is cleared before the requests go to the server
// through RadAjaxManager1.
__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 27337, 844, true);
// After the confirmed lock, a "DisableList" request follows, so the list is disabled on the server
// and then redrawn by the ajax refresh.
__w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableList\");\r\n\t\t\t//$get(\"");
__w.Write(this.chklocked.ClientID);
            __w.Write("\").value = \"locked\";\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t    EnableToolbar(toolbar);\r\n" +
"\t\t\t//$get(\"");
__w.Write(this.chklocked.ClientID);
            // When not confirmed, the toolbar is re-enabled. Item 0 of that toolbar then picks the
            // request: if it is checked, "EnableList" is sent, otherwise "DisableList".
            __w.Write("\").value = \"\";\r\n\t\t    if (toolbar.get_items().getItem(0).get_isChecked())" +
"\r\n\t\t        $find(\"");
__w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"EnableList\");\r\n\r\n\t\t    else\r\n\t\t        $find(\"");
__w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\").ajaxRequest(\"DisableList\");\r\n\t\t}\r\n\t}\r\n    \r\n    /*==================================" +
"=====================================*/\r\n\r\n\tfunction pageLoad(sender, eve" +
"ntArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
// pageLoad stores the ClientID of the hidden field that carries the translated continue warning in
// a global variable of the same name. Script can then read the text through that ID.
__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On load, the script calls SetSelectedNode on the parent window with "System Msg
            // Rules". This requires the page to be hosted in a frame whose parent defines that
            // function.
            __w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n    {\r\n        window.parent.SetSelectedNode(\"" +
"System Msg Rules\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// The head holds the title first and then the script block, each added as a parsed child
        /// of the head.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
			Telerik.Web.UI.RadScriptBlock __ctrl2 = this.__BuildControlRadScriptBlock1();
            __parser.AddParsedSubObject(__ctrl2);
            return __ctrl;
        }
        
        /// <summary>
        /// Script reference to a resource embedded in the assembly named "Scripts", served through
        /// the script manager.
        /// </summary>
        private global::System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Misc.js";
            return __ctrl;
        }
        
        /// <summary>
        /// Second embedded script from the same assembly.
        /// </summary>
        private global::System.Web.UI.ScriptReference __BuildControl__control7() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Utility.js";
            return __ctrl;
        }
        
        /// <summary>
        /// Adds Misc.js and then Utility.js to the script manager's collection, in that order.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
            System.Web.UI.ScriptReference __ctrl2 = this.__BuildControl__control7();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// The script manager is stored in scm and gets the two embedded script references.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = __ctrl;
            __ctrl.ID = "scm";
            this.__BuildControl__control5(__ctrl.Scripts);
            return __ctrl;
        }
        
        /// <summary>
        /// Style sheet manager stored in RadStyleSheetManager1, with no other settings.
        /// </summary>
        private global::Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = __ctrl;
            __ctrl.ID = "RadStyleSheetManager1";
            return __ctrl;
        }
        
        /// <summary>
        /// The form decorator takes its skin from the page before its ID is set.
        /// </summary>
        private global::Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadFormDecorator1";
            return __ctrl;
        }
        
        /// <summary>
        /// Save button. Its Value string identifies it on the client, while Text and ToolTip are
        /// translated for display.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control9() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Save";
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.Value = "Save";
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTlpSaveSystem"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Add New button. Its Value contains a space, so client code that compares values must use
        /// "Add New" exactly.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control10() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "AddNew";
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.Value = "Add New";
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTlpAddNew"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Edit button, set up the same way with its own translated text and tooltip.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control11() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Edit";
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.Value = "Edit";
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTlpEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Delete button, set up the same way.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control12() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Delete";
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.Value = "Delete";
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTlpDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Refresh button, set up the same way.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton __BuildControl__control13() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Refresh";
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.Value = "Refresh";
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTlpRefresh"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the main toolbar in a fixed order: Save, Add New, Edit, Delete, Refresh. That
        /// gives client-side item indices 0 through 4.
        /// </summary>
        private void __BuildControl__control8(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            global::Telerik.Web.UI.RadToolBarButton __ctrl1 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadToolBarButton __ctrl2 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.RadToolBarButton __ctrl3 = this.__BuildControl__control11();
            __ctrl.Add(__ctrl3);
            global::Telerik.Web.UI.RadToolBarButton __ctrl4 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl4);
            global::Telerik.Web.UI.RadToolBarButton __ctrl5 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl5);
        }
        
        /// <summary>
        /// Collapse animation of 200 ms with OutQuint easing. The context menu uses the same
        /// values.
        /// </summary>
        private void __BuildControl__control14(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Main toolbar. Button clicks go to the client function stoolmain_ClientButtonClicked, and
        /// the inline style stretches it to full width.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            global::Telerik.Web.UI.RadToolBar __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolBar();
            this.stoolmain = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "stoolmain";
            __ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control8(__ctrl.Items);
            this.__BuildControl__control14(__ctrl.CollapseAnimation);
            return __ctrl;
        }
        
        /// <summary>
        /// Info image with the "Info" skin. It is the click target of the ttmain tooltip, so its ID
        /// must stay "immain".
        /// </summary>
        private global::System.Web.UI.WebControls.Image __BuildControlimmain() {
            global::System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new global::System.Web.UI.WebControls.Image();
            this.immain = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "immain";
            return __ctrl;
        }
        
        /// <summary>
        /// Header label, 80 px wide. This matches the 80 px width of each item's checkbox, so the
        /// Rules header sits above the rule names.
        /// </summary>
        private global::System.Web.UI.WebControls.Label __BuildControl__control16() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblheader1";
            __ctrl.CssClass = "normal-text";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(80D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Font.Bold = true;
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Second header label. It has no fixed width and takes the rest of the row.
        /// </summary>
        private global::System.Web.UI.WebControls.Label __BuildControl__control17() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblheader2";
            __ctrl.CssClass = "normal-text";
            __ctrl.Font.Bold = true;
            __ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRules"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

		/// <summary>
		/// Header template for lst1: the Enabled label, a non-breaking space, then the Rules label.
		/// </summary>
		private void __BuildControl__control15(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
global::System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control16();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
global::System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControl__control17();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
        }
        
        /// <summary>
        /// Per-item checkbox. Its Checked value is set only in the DataBinding handler, not here.
        /// </summary>
        private global::System.Web.UI.WebControls.CheckBox __BuildControl__control19() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "chkenabled";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(80D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control19);
            return __ctrl;
        }
        
        /// <summary>
        /// Reads the "Enabled" field of the item currently being bound. When there is no current
        /// data item, Checked keeps its previous value. The field must unbox to bool, so a missing
        /// or non-boolean value makes the cast fail.
        /// </summary>
        public void __DataBinding__control19(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = ((System.Web.UI.WebControls.CheckBox)(sender));
            Telerik.Web.UI.RadListBoxItem Container;
            Container = ((Telerik.Web.UI.RadListBoxItem)(__ctrl1.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
__ctrl1.Checked = ((bool)(System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), "Enabled")));
            }
        }
        
        private global::System.Web.UI.WebControls.Label __BuildControl__control20() {
            System.Web.UI.WebControls.Label __ctrl;
            __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "lblrulename";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control20);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the rule-name label from the "RuleName" field, formatted with the current culture.
        /// When the field is null, Convert.ToString gives an empty string.
        /// </summary>
        public void __DataBinding__control20(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = ((System.Web.UI.WebControls.Label)(sender));
            Telerik.Web.UI.RadListBoxItem Container;
            Container = ((Telerik.Web.UI.RadListBoxItem)(__ctrl1.BindingContainer));
__ctrl1.Text = Convert.ToString(System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), "RuleName"), System.Globalization.CultureInfo.CurrentCulture);
        }

		/// <summary>
		/// Item template for lst1. Each item renders the checkbox, a non-breaking space and the
		/// name label, in the same layout as the header.
		/// </summary>
		private void __BuildControl__control18(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
global::System.Web.UI.WebControls.CheckBox __ctrl1 = this.__BuildControl__control19();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
global::System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControl__control20();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
        }
        
        /// <summary>
        /// Reorder buttons sit below the list, include all reorder actions and show their text
        /// labels.
        /// </summary>
        private void __BuildControl__control21(Telerik.Web.UI.ListBoxButtonSettings __ctrl) {
__ctrl.Position = Telerik.Web.UI.ListBoxButtonPosition.Bottom;
__ctrl.ReorderButtons = Telerik.Web.UI.ListBoxReorderButtons.All;
__ctrl.RenderButtonText = true;
        }
        
        /// <summary>
        /// Rule list, 500 by 500 px, with multiple selection. Reordering is allowed and each
        /// reorder posts back, so lst1_Reordering runs on the server for every move. The list's own
        /// delete is turned off, so deletion goes through the "Delete" ajax request instead.
        /// </summary>
        private global::Telerik.Web.UI.RadListBox __BuildControllst1() {
            global::Telerik.Web.UI.RadListBox __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadListBox();
            this.lst1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            // Both templates are attached as compiled template builders before the ID is set.
            // Items are built from them when the list binds or restores its state.
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control15));
            __ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            __ctrl.ID = "lst1";
            __ctrl.Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Height = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
__ctrl.AllowReorder = true;
__ctrl.AllowDelete = false;
__ctrl.SelectionMode = Telerik.Web.UI.ListBoxSelectionMode.Multiple;
__ctrl.AutoPostBackOnReorder = true;
__ctrl.OnClientItemDoubleClicked = "lst1_ClientItemDoubleClicked";
__ctrl.OnClientContextMenu = "lst1_ClientContextMenu";
            // Applies the reorder-button settings to the list's ButtonSettings object.
            this.__BuildControl__control21(__ctrl.ButtonSettings);
__ctrl.Reordering += new Telerik.Web.UI.RadListBoxReorderingEventHandler(this.lst1_Reordering);
            return __ctrl;
        }
        
        /// <summary>
        /// lst1 is refreshed by the ajax setting and shows RadAjaxLoadingPanel1 while it updates.
        /// That ID must match the loading panel built below.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control25() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "lst1";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        /// <summary>
        /// chklocked is refreshed on every ajax request, so the server's lock state reaches the
        /// client.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control26() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "chklocked";
            return __ctrl;
        }
        
        /// <summary>
        /// sinfo1 is refreshed too, so its toolbar state, which the script reads, stays current.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control27() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "sinfo1";
            return __ctrl;
        }
        
        private void __BuildControl__control24(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control25();
            __ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control26();
            __ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl3 = this.__BuildControl__control27();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// The setting is keyed on RadAjaxManager1 itself. Every ajaxRequest call made from the
        /// script therefore refreshes the three controls listed above.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting __BuildControl__control23() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new global::Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control24(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private void __BuildControl__control22(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            global::Telerik.Web.UI.AjaxSetting __ctrl1 = this.__BuildControl__control23();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Ajax manager with inline update-panel rendering. Its AjaxRequest event runs
        /// RadAjaxManager1_AjaxRequest with the argument string sent by the script.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadAjaxManager1";
__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control22(__ctrl.AjaxSettings);
__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return __ctrl;
        }
        
        /// <summary>
        /// Loading panel, centred, with skin transparency. The only child added is a whitespace
        /// literal.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            global::Telerik.Web.UI.RadAjaxLoadingPanel __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadAjaxLoadingPanel1";
__ctrl.EnableSkinTransparency = true;
__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// Edit window, stored in RuleDialog. It is 500 by 500 px, placed 70 px from the left,
        /// modal and hidden at first. ReloadOnShow makes each open load its URL again, so opening
        /// it with a new index shows that rule. The URL is empty here because the script passes it
        /// to radopen.
        /// </summary>
        private global::Telerik.Web.UI.RadWindow __BuildControlRuleDialog() {
            global::Telerik.Web.UI.RadWindow __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadWindow();
            this.RuleDialog = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RuleDialog";
            __ctrl.Height = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Width = new System.Web.UI.WebControls.Unit(500D, System.Web.UI.WebControls.UnitType.Pixel);
            __ctrl.Left = new System.Web.UI.WebControls.Unit(70D, System.Web.UI.WebControls.UnitType.Pixel);
__ctrl.ReloadOnShow = true;
__ctrl.ShowContentDuringLoad = false;
__ctrl.VisibleOnPageLoad = false;
__ctrl.Modal = true;
((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
// Allowed window actions: close, maximize, minimize, move, pin, reload and resize. No initial
// behaviour is applied, and the status bar is hidden.
__ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Close | Telerik.Web.UI.WindowBehaviors.Maximize | Telerik.Web.UI.WindowBehaviors.Minimize | Telerik.Web.UI.WindowBehaviors.Move | Telerik.Web.UI.WindowBehaviors.Pin | Telerik.Web.UI.WindowBehaviors.Reload | Telerik.Web.UI.WindowBehaviors.Resize;
__ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
__ctrl.NavigateUrl = "";
__ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
__ctrl.VisibleStatusbar = false;
// The window title uses the same resource key as the page title.
__ctrl.Title = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTitleMessageRule"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Adds RuleDialog to the window manager's collection. This is how radopen finds it by
        /// name.
        /// </summary>
        private void __BuildControl__control28(Telerik.Web.UI.WindowCollection __ctrl) {
            global::Telerik.Web.UI.RadWindow __ctrl1 = this.__BuildControlRuleDialog();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Translated button and tooltip texts for the window manager's windows and dialogs,
        /// including the Yes, No, OK and Cancel choices.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowLocalization __BuildControl__control29() {
            Telerik.Web.UI.RadWindowLocalization __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadWindowLocalization();
            __ctrl.OK = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Cancel = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Close = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Maximize = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Minimize = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.No = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Yes = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOff = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOn = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Reload = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Restore = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Window manager stored in Singleton. It holds RuleDialog and the localized texts, and the
        /// radopen, radalert and radconfirm calls in the script rely on it being on the page.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            global::Telerik.Web.UI.RadWindowManager __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadWindowManager();
            this.Singleton = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "Singleton";
            this.__BuildControl__control28(__ctrl.Windows);
            global::Telerik.Web.UI.RadWindowLocalization __ctrl2 = this.__BuildControl__control29();
__ctrl.Localization = __ctrl2;
            return __ctrl;
        }
        
        /// <summary>
        /// Same 200 ms OutQuint collapse animation as the main toolbar.
        /// </summary>
        private void __BuildControl__control30(Telerik.Web.UI.AnimationSettings __ctrl) {
__ctrl.Duration = 200;
__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Context menu Edit item, with value "Edit".
        /// </summary>
        private global::Telerik.Web.UI.RadMenuItem __BuildControl__control32() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadMenuItem();
__ctrl.ApplyStyleSheetSkin(this);
__ctrl.Value = "Edit";
__ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Context menu Delete item, with value "Delete".
        /// </summary>
        private global::Telerik.Web.UI.RadMenuItem __BuildControl__control33() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadMenuItem();
__ctrl.ApplyStyleSheetSkin(this);
__ctrl.Value = "Delete";
__ctrl.Text = Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Adds Edit and then Delete to the context menu.
        /// </summary>
        private void __BuildControl__control31(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            global::Telerik.Web.UI.RadMenuItem __ctrl1 = this.__BuildControl__control32();
            __ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadMenuItem __ctrl2 = this.__BuildControl__control33();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Right-click menu for the list, found by the script through its ClientID. Item clicks go
        /// to the client function RadContextMenu1_ClientItemClicked.
        /// </summary>
        private global::Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu1() {
            global::Telerik.Web.UI.RadContextMenu __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadContextMenu1";
__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.__BuildControl__control30(__ctrl.CollapseAnimation);
            this.__BuildControl__control31(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// SettingInfo user control. It is initialised against the page before its ID is set, and
        /// its ToolbarID is written into the script.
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
        /// Tooltip tied to immain. Because IsClientID is false, TargetControlID is read as a server
        /// ID. It opens on click at the top centre of the image, without a callout or animation,
        /// and closes when the pointer leaves it. Its only content is sinfo1.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip __BuildControlttmain() {
            global::Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.ttmain = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this);
            __ctrl.ID = "ttmain";
            __ctrl.TargetControlID = "immain";
__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
__ctrl.IsClientID = false;
__ctrl.ShowCallout = false;
__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
			global::ASP.webadmin_control_settinginfo_ascx __ctrl2 = this.__BuildControlsinfo1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden field whose value the script compares with "locked". It is refreshed by the ajax
        /// setting, so the server decides the lock state.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchklocked() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chklocked = __ctrl;
__ctrl.Attributes["type"] = "hidden";
            __ctrl.ID = "chklocked";
            __ctrl.Name = "chklocked";
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden field whose value is the translated continue warning, set on the server. pageLoad
        /// publishes its ClientID to the script.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = __ctrl;
__ctrl.Attributes["type"] = "hidden";
            __ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
__ctrl.Value = Convert.ToString(GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Builds the form's children in page order. The script manager comes first, ahead of the
        /// controls that need one on the page, followed by the layout table holding the toolbar and
        /// info image, then the list, the ajax controls, windows, menu, tooltip and the two hidden
        /// fields.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
            __ctrl.ID = "form1";
            global::Telerik.Web.UI.RadScriptManager __ctrl1 = this.__BuildControlscm();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
			global::Telerik.Web.UI.RadStyleSheetManager __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
			global::Telerik.Web.UI.RadFormDecorator __ctrl3 = this.__BuildControlRadFormDecorator1();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top" +
"\">\r\n                "));
global::Telerik.Web.UI.RadToolBar __ctrl4 = this.__BuildControlstoolmain();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td nowrap=\"nowrap" +
"\" valign=\"top\">\r\n                "));
global::System.Web.UI.WebControls.Image __ctrl5 = this.__BuildControlimmain();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    "));
global::Telerik.Web.UI.RadListBox __ctrl6 = this.__BuildControllst1();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
global::Telerik.Web.UI.RadAjaxManager __ctrl7 = this.__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
global::Telerik.Web.UI.RadAjaxLoadingPanel __ctrl8 = this.__BuildControlRadAjaxLoadingPanel1();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadWindowManager __ctrl9 = this.__BuildControlSingleton();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadContextMenu __ctrl10 = this.__BuildControlRadContextMenu1();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadToolTip __ctrl11 = this.__BuildControlttmain();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl12 = this.__BuildControlchklocked();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl13 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// Root html element. Its dir attribute comes from the TextDirection resource, so a culture
        /// whose value is "rtl" lays the page out right to left.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            __ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
			global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
			global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            __ctrl.Attributes["dir"] = System.Convert.ToString(GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }

		/// <summary>
		/// Builds the whole page. Scroll position is kept across postbacks, and the doctype literal
		/// is written before the html element.
		/// </summary>
		private void __BuildControlTree(global::ASP.webadmin_setting_msgrule_aspx __ctrl) {
__ctrl.MaintainScrollPositionOnPostBack = true;
            // The culture is set before any builder calls GetGlobalResourceObject, so every
            // translated text on the page uses it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
			global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control2();
			__parser.AddParsedSubObject(__ctrl1);			
// The page title is set after the html element, and with it the head, is in the tree.
__ctrl.Title = Convert.ToString(GetGlobalResourceObject("Translation", "MessageRulePgTitleMessageRule"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// The order matters. The string resource pointer is set before the tree is built and
        /// rendered, because the script block reads its slices from it. The file dependencies and
        /// input validation come after the tree is in place.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            SetStringResourcePointer(global::ASP.webadmin_setting_msgrule_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_setting_msgrule_aspx.__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when they are read later in the request.
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            return -102426965;
        }
        
        /// <summary>
        /// Handles the request with the base page's normal life cycle.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
