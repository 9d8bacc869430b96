/*
 * Builds and renders the control tree of an administration page for the server auto-reply
 * settings. The page holds a Save toolbar, a three-way enable choice with from and to date
 * pickers, a reply-option check box, a reply-frequency choice, a subject box, a rich-text message
 * editor, and seven click-to-open tooltips that each host a sinfo user control.
 * FrameworkInitialize sets the culture, builds the tree top-down through the __BuildControl
 * methods, and fills the control fields that the WebAdmin_Setting_Autoreply base class works with.
 * At render time an inline script is written out with the client IDs of those controls built into
 * it; it enables, disables and locks inputs in the browser and sends ajax requests through
 * RadAjaxManager1, whose reply re-renders the toolbar and the main container.
 */
namespace ASP {
    using System;
    using Telerik.Web.UI;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    
    
    /// <summary>
    /// These attributes mark the class as belonging to the page build system and give its markup a
    /// root builder; they change no behaviour inside the class.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "4.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("ASPXCodeBehind")]
    [global::System.Web.UI.FileLevelControlBuilderAttribute(typeof(global::System.Web.UI.RootBuilder))]
    public class webadmin_setting_autoreply_aspx : global::WebAdmin_Setting_Autoreply, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has loaded the string resource and the dependency
        /// list. Being static, it is shared by every request for this page in the application
        /// domain, so the work it guards runs once rather than per request.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Opaque handle to the block of page text that WriteUTF8ResourceString reads by offset and
        /// length. The constructor fills it, and FrameworkInitialize hands it to each instance
        /// before the tree is built.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths, prepared once by the constructor and attached
        /// to each instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Runs for every page instance, but only the first one reaches the body of the if below.
        /// </summary>
        public webadmin_setting_autoreply_aspx() {
            string[] dependencies;
            // Every instance records its app-relative path, outside the one-time block, because
            // the path is per-instance state and not one of the shared statics.
            base.AppRelativeVirtualPath = "~/WebAdmin/Setting/Autoreply.aspx";
            // Only the first construction reads the resource and wraps the dependencies; later
            // instances reuse the static values. The flag is set last, so if either step throws,
            // it stays false and the next instance tries again.
            if ((global::ASP.webadmin_setting_autoreply_aspx.__initialized == false)) {
                global::ASP.webadmin_setting_autoreply_aspx.__stringResource = this.ReadStringResource();
                // Lists four paths: the page markup and its code file, plus the SettingInfo user
                // control and its code file. That user control is created seven times below as
                // sinfo1 to sinfo7, which is why its files are listed as dependencies of this
                // page.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/Autoreply.aspx";
                dependencies[1] = "~/WebAdmin/Setting/Autoreply.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_setting_autoreply_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_setting_autoreply_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// The title holds no child controls. Its text comes from the render delegate attached
        /// here, so the resource is looked up at render time in the current UI culture rather than
        /// while the tree is built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control4);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated page title from the Translation key
        /// AutoReplyPgLblSvrTitleAutoSetting directly into the title element.
        /// </summary>
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "AutoReplyPgLblSvrTitleAutoSetting"));
        }
        
        /// <summary>
        /// Creates the wrapper for the page's client script and stores it in RadScriptBlock1 so the
        /// base class can reach it. The script text itself is produced by the render delegate
        /// attached below, not by child controls.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock __ctrl;
            __ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = __ctrl;
            __ctrl.ID = "RadScriptBlock1";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the page's whole client script in one pass. It alternates fixed text, blocks of
        /// the shared string resource, and the server-assigned ClientID or ToolbarID of controls.
        /// Those IDs are read at render time, so every referenced control must already exist; this
        /// holds because FrameworkInitialize builds the whole tree before rendering starts. The
        /// script uses $get, which returns DOM elements, for plain HTML controls such as the radio
        /// list and check box, and $find, which returns client components, for the date pickers,
        /// toolbars, editor and ajax manager.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Declares a global variable that pageLoad fills in later, then starts
            // CheckRadioAutoreply. That function collects the radio inputs of RadioAutoReply in
            // rendered order, so r[0], r[1] and r[2] are the items with values 0, 1 and 2.
            __w.Write("\r\n    <script type=\"text/javascript\">\r\n    var ScriptScriptMisc_JavaGeneralSettingIfYouCon" +
                    "tinue;\r\n\r\n    function CheckRadioAutoreply()\r\n    {\r\n        var r = $get(\"");
            __w.Write(this.RadioAutoReply.ClientID);
            __w.Write("\").getElementsByTagName(\'input\');\r\n        var rlen = r.length;\r\n        var" +
                    " dt1 = $find(\"");
            __w.Write(this.RadDatePicker1.ClientID);
            __w.Write("\");\r\n        var dt2 = $find(\"");
            __w.Write(this.RadDatePicker2.ClientID);
            // tb5 and tb6 are the toolbars of sinfo5 and sinfo6. Those controls sit in the
            // tooltips tt5 and tt6, which open from the icons im5 and im6 placed beside
            // RadDatePicker1 and RadDatePicker2, so each date picker is checked together with the
            // toolbar of its own info icon.
            __w.Write("\");\r\n\t\tvar tb5 = $find(\"");
            __w.Write(this.sinfo5.ToolbarID);
            __w.Write("\");\r\n\t\tvar tb6 = $find(\"");
            __w.Write(this.sinfo6.ToolbarID);
            // Writes a block of 1601 bytes starting at offset 26639 of the shared resource. The
            // blocks in this method are contiguous: 26639 plus 1601 gives 28240, where the next
            // block starts, and the chain runs on to 33323 plus 719, which is 34042. Any change to
            // the page text moves every later offset, so the offsets and lengths change together
            // as a set.
            this.WriteUTF8ResourceString(__w, 26639, 1601, true);
            // The next section of script reads the same radio inputs, but only RadDatePicker1 and
            // the sinfo5 toolbar.
            __w.Write(this.RadioAutoReply.ClientID);
            __w.Write("\").getElementsByTagName(\'input\');\r\n        var dt1 = $find(\"");
            __w.Write(this.RadDatePicker1.ClientID);
            __w.Write("\");\r\n\t\tvar tb5 = $find(\"");
            __w.Write(this.sinfo5.ToolbarID);
            // A block of 263 bytes from 28240, ending at 28503. The section after it mirrors the
            // previous one for RadDatePicker2 and the sinfo6 toolbar.
            this.WriteUTF8ResourceString(__w, 28240, 263, true);
            __w.Write(this.RadioAutoReply.ClientID);
            __w.Write("\").getElementsByTagName(\'input\');\r\n        var dt2 = $find(\"");
            __w.Write(this.RadDatePicker2.ClientID);
            __w.Write("\");\r\n\t\tvar tb6 = $find(\"");
            __w.Write(this.sinfo6.ToolbarID);
            // A block of 1318 bytes from 28503, ending at 29821. The script that follows finds the
            // ajax manager by its client ID to post a request.
            this.WriteUTF8ResourceString(__w, 28503, 1318, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            // substr(5, 1) takes the single character at index 5 of id, so an id of "sinfo3" would
            // send "LockSetting3". The request goes through RadAjaxManager1, whose ajax settings
            // re-render stoolmain and maincontainer, and the server side runs in
            // RadAjaxManager1_AjaxRequest. The text then starts stoolmain_ClientButtonClicked, the
            // function the main toolbar names as its click handler.
            __w.Write("\").ajaxRequest(\"LockSetting\" + id.substr(5, 1));\r\n\t\t}\r\n\t}\r\n\r\n\tfunction stoolmai" +
                    "n_ClientButtonClicked(sender, eventArgs)\r\n\t{\r\n\t    var c1 = $find(\"");
            // For each of sinfo1 to sinfo7, the handler reads the checked state of item 6 of that
            // control's toolbar into c1 to c7, and of item 1 into lck1 to lck7. The indexes are
            // positions in the toolbar's item list, so reordering the items in the user control
            // changes what is read here.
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
            // A block of 263 bytes from 29821, ending at 30084, sits between the fourteen state
            // reads above and the save request below.
            this.WriteUTF8ResourceString(__w, 29821, 263, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            // Asks the server to save through the ajax manager with the fixed argument
            // "SaveCurrent1". CheckLocked then places three translated messages into JavaScript
            // string literals, read at render time in the current culture.
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{\r\n\t\t" +
                    "var LockSet = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingLockSetDoGrUs"));
            __w.Write("\';\r\n\t\tvar ProCeed = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // A block of 392 bytes from 30084 comes before the ajax manager's client ID, and a
            // block of 779 bytes from 30476 comes after it; the second ends at 31255.
            this.WriteUTF8ResourceString(__w, 30084, 392, true);
            __w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(__w, 30476, 779, true);
            // The script from here works with RadioAutoReply and both date pickers, looked up by
            // their client IDs.
            __w.Write(this.RadioAutoReply.ClientID);
            // getElementsByName matches the inputs' name attribute, which comes from the list's
            // unique ID rather than its client ID. It finds the inputs under the literal
            // "RadioAutoReply" only while the list sits directly in this page and not inside
            // another naming container.
            __w.Write("\");\r\n\t    var r = document.getElementsByName(\'RadioAutoReply\');\r\n\t    var dt1 = $f" +
                    "ind(\"");
            __w.Write(this.RadDatePicker1.ClientID);
            __w.Write("\");\r\n        var dt2 = $find(\"");
            __w.Write(this.RadDatePicker2.ClientID);
            // A block of 688 bytes from 31255, ending at 31943, leads into the branch that
            // switches the reply-option check box and its label.
            this.WriteUTF8ResourceString(__w, 31255, 688, true);
            // In the locked branch, the check box and its label are both disabled. Otherwise the
            // toolbar is re-enabled; if item 0 of that toolbar is checked, both are enabled by
            // removing their disabled attribute, and if not, both stay disabled. In every branch
            // the box and its label change together.
            __w.Write(this.chkreplyoption1.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            __w.Write(this.lblchkreplyopt1.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (t" +
                    "oolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            __w.Write(this.chkreplyoption1.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            __w.Write(this.lblchkreplyopt1.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            __w.Write(this.chkreplyoption1.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            __w.Write(this.lblchkreplyopt1.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting3(toolbar, toolbarIte" +
                    "m)\r\n\t{\r\n\t    var rd = $get(\"");
            __w.Write(this.RadioAutoReplyFreq.ClientID);
            this.WriteUTF8ResourceString(__w, 31943, 725, true);
            // The subject box is a RadTextBox client component, so it is found with $find and
            // switched through its own disable() and enable() methods, not through the DOM
            // disabled attribute used for the check box.
            __w.Write(this.txtsubject.ClientID);
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(\"");
            __w.Write(this.txtsubject.ClientID);
            // LockSetting5 pairs RadioAutoReply with RadDatePicker1, the picker whose info icon
            // opens the sinfo5 tooltip.
            __w.Write("\").enable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSetting5(toolbar, toolbarItem)\r\n\t{\r\n\t" +
                    "    var r = $get(\"");
            __w.Write(this.RadioAutoReply.ClientID);
            __w.Write("\").getElementsByTagName(\'input\');\r\n\t    var dt1 = $find(\"");
            __w.Write(this.RadDatePicker1.ClientID);
            // A block of 655 bytes from 32668, ending at 33323; the section after it does the same
            // for RadDatePicker2.
            this.WriteUTF8ResourceString(__w, 32668, 655, true);
            __w.Write(this.RadioAutoReply.ClientID);
            __w.Write("\").getElementsByTagName(\'input\');\r\n\t    var dt2 = $find(\"");
            __w.Write(this.RadDatePicker2.ClientID);
            // The last block, 719 bytes from 33323, ending at 34042.
            this.WriteUTF8ResourceString(__w, 33323, 719, true);
            // set_mode takes an EditModes flag value: 4 is Preview and 1 is Design. Both are among
            // the modes enabled on RadEditor1, so the locked branch puts the message into preview
            // and the unlocked branch returns it to design view.
            __w.Write(this.RadEditor1.ClientID);
            __w.Write("\").set_mode(4);\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$find(" +
                    "\"");
            __w.Write(this.RadEditor1.ClientID);
            __w.Write("\").set_mode(1);\r\n\t\t}\r\n\t}\r\n\r\n\t/*=======================================================" +
                    "================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_J" +
                    "avaGeneralSettingIfYouContinue = \"");
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // When the browser finishes loading the page, the page asks its parent window to
            // select the node labelled "System Auto-Reply". This requires the page to be hosted in
            // a frame whose parent defines SetSelectedNode.
            __w.Write("\";\r\n\t}\r\n\r\n    window.onload = function()\r\n    {\r\n        window.parent.SetSelected" +
                    "Node(\"System Auto-Reply\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// The order of AddParsedSubObject calls is the render order, so the title comes before the
        /// script block in the head.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            Telerik.Web.UI.RadScriptBlock __ctrl2 = this.__BuildControlRadScriptBlock1();
            __parser.AddParsedSubObject(__ctrl2);
            return __ctrl;
        }
        
        /// <summary>
        /// Refers to an embedded script named Scripts.Scripts.Misc.js in the assembly Scripts,
        /// which the script manager delivers to the browser with the page.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new System.Web.UI.ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Misc.js";
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the single script reference to the script manager's Scripts collection.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// The script manager is the first control placed in the form (see __BuildControlform1).
        /// ASP.NET AJAX needs it to come before any control that registers client script, and it
        /// loads the client library behind $get, $find and pageLoad.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = __ctrl;
            __ctrl.ID = "scm";
            this.__BuildControl__control5(__ctrl.Scripts);
            return __ctrl;
        }
        
        /// <summary>
        /// Stores the style sheet manager in RadStyleSheetManager1; it has no settings beyond its
        /// ID.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = __ctrl;
            __ctrl.ID = "RadStyleSheetManager1";
            return __ctrl;
        }
        
        /// <summary>
        /// As with most controls here, the theme's skin is applied before the other properties are
        /// set, so any value assigned afterwards in the method takes precedence over the skin.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator __ctrl;
            __ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadFormDecorator1";
            return __ctrl;
        }
        
        /// <summary>
        /// SkinID must be set before ApplyStyleSheetSkin, because the skin is looked up by that ID;
        /// swapping the two lines would apply the default skin instead of "Save". The button's text
        /// and tooltip come from the Translation resources, converted with the current culture.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton __BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBarButton();
            __ctrl.SkinID = "Save";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Save";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrSaveSystem"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Gives the main toolbar exactly one item, the Save button.
        /// </summary>
        private void __BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection __ctrl) {
            Telerik.Web.UI.RadToolBarButton __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// The main toolbar's collapse animation lasts 200 milliseconds and uses the OutQuint
        /// easing curve.
        /// </summary>
        private void __BuildControl__control9(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// OnClientButtonClicked names stoolmain_ClientButtonClicked, defined in the page script,
        /// which gathers the sinfo toolbar states and sends "SaveCurrent1". The toolbar is also an
        /// ajax-updated control, so it is re-rendered, behind the loading panel, after each ajax
        /// request.
        /// </summary>
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "stoolmain";
            __ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            __ctrl.Attributes["style"] = "width: 100%;";
            this.__BuildControl__control7(__ctrl.Items);
            this.__BuildControl__control9(__ctrl.CollapseAnimation);
            return __ctrl;
        }
        
        /// <summary>
        /// Caption span for the enable choice, styled with formlabel1; its text comes from the
        /// render delegate below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.Attributes["class"] = "formlabel1";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control10);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated caption for the current enable setting.
        /// </summary>
        private void __Render__control10(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "AutoReplyPgLblSvrCurrentSetTo"));
        }
        
        /// <summary>
        /// Item values are strings. The client script reaches the items by input position, so the
        /// order of the Add calls in __BuildControl__control11 must stay 0, 1, 2 for position and
        /// value to agree.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control12() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "0";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDisable"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control13() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "1";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrEnabledIndef"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control14() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "2";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the three enable options in value order 0, 1, 2, so the nth rendered radio input
        /// carries value n.
        /// </summary>
        private void __BuildControl__control11(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control12();
            __ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control14();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// RadioAutoReply has tab index 1. The form continues in order: RadDatePicker1 is 2,
        /// RadDatePicker2 is 3, the check box is 4, the frequency list is 5, the subject is 6 and
        /// the editor is 7.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioAutoReply() {
            System.Web.UI.WebControls.RadioButtonList __ctrl;
            __ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioAutoReply = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadioAutoReply";
            __ctrl.TabIndex = 1;
            this.__BuildControl__control11(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// An image with the Info skin; the tooltip tt1 opens when it is clicked.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim1() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im1 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im1";
            return __ctrl;
        }
        
        /// <summary>
        /// Caption span for the start date, styled with formlabel.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.Attributes["class"] = "formlabel";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control15);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        private void __Render__control15(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "GeneralLblSvrFrom"));
        }
        
        /// <summary>
        /// RadDatePicker1 has its own popup-opening handler but shares dtp_DateSelected with
        /// RadDatePicker2, so that handler has to tell the two pickers apart by its sender.
        /// </summary>
        private void __BuildControl__control16(Telerik.Web.UI.Calendar.DatePickerClientEvents __ctrl) {
            __ctrl.OnPopupOpening = "RadDatePicker1_PopupOpening";
            __ctrl.OnDateSelected = "dtp_DateSelected";
        }
        
        /// <summary>
        /// Both pickers' date inputs share dtinp_ValueChanged, wired the same way in
        /// __BuildControl__control22.
        /// </summary>
        private void __BuildControl__control18(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnValueChanged = "dtinp_ValueChanged";
        }
        
        private void __BuildControl__control17(Telerik.Web.UI.RadDateInput __ctrl) {
            this.__BuildControl__control18(__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// The allowed range is limited by a fixed minimum and maximum date on both pickers.
        /// DateFormat "d/M/yyyy" puts the day before the month, without leading zeros, so the fifth
        /// of March reads 5/3 followed by a four-digit year.
        /// </summary>
        private Telerik.Web.UI.RadDatePicker __BuildControlRadDatePicker1() {
            Telerik.Web.UI.RadDatePicker __ctrl;
            __ctrl = new Telerik.Web.UI.RadDatePicker();
            this.RadDatePicker1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadDatePicker1";
            __ctrl.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            __ctrl.MaxDate = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
            __ctrl.DateInput.DateFormat = "d/M/yyyy";
            __ctrl.TabIndex = 2;
            this.__BuildControl__control16(__ctrl.ClientEvents);
            this.__BuildControl__control17(__ctrl.DateInput);
            return __ctrl;
        }
        
        /// <summary>
        /// An image with the Info skin beside RadDatePicker1; the tooltip tt5 opens from it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim5() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im5 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im5";
            return __ctrl;
        }
        
        /// <summary>
        /// Caption span for the end date, styled with formlabel.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.Attributes["class"] = "formlabel";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control19);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated "to" caption for the second date picker.
        /// </summary>
        private void __Render__control19(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "GeneralLblSvrTo"));
        }
        
        /// <summary>
        /// Mirrors __BuildControl__control16 for the second picker; only the popup-opening handler
        /// name differs.
        /// </summary>
        private void __BuildControl__control20(Telerik.Web.UI.Calendar.DatePickerClientEvents __ctrl) {
            __ctrl.OnPopupOpening = "RadDatePicker2_PopupOpening";
            __ctrl.OnDateSelected = "dtp_DateSelected";
        }
        
        private void __BuildControl__control22(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnValueChanged = "dtinp_ValueChanged";
        }
        
        private void __BuildControl__control21(Telerik.Web.UI.RadDateInput __ctrl) {
            this.__BuildControl__control22(__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// Same range, format and event wiring as RadDatePicker1, with tab index 3; the two copies
        /// have to be kept in step by hand.
        /// </summary>
        private Telerik.Web.UI.RadDatePicker __BuildControlRadDatePicker2() {
            Telerik.Web.UI.RadDatePicker __ctrl;
            __ctrl = new Telerik.Web.UI.RadDatePicker();
            this.RadDatePicker2 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadDatePicker2";
            __ctrl.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            __ctrl.MaxDate = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
            __ctrl.DateInput.DateFormat = "d/M/yyyy";
            __ctrl.TabIndex = 3;
            this.__BuildControl__control20(__ctrl.ClientEvents);
            this.__BuildControl__control21(__ctrl.DateInput);
            return __ctrl;
        }
        
        /// <summary>
        /// An image with the Info skin beside RadDatePicker2; the tooltip tt6 opens from it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim6() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im6 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im6";
            return __ctrl;
        }
        
        /// <summary>
        /// A plain HTML check box, so its tab index and click handler are set as raw attributes.
        /// The client function ToggleCheck receives the box itself as its argument.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkreplyoption1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkreplyoption1 = __ctrl;
            __ctrl.ID = "chkreplyoption1";
            __ctrl.Attributes["type"] = "checkbox";
            __ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            __ctrl.Attributes["tabindex"] = "4";
            return __ctrl;
        }
        
        /// <summary>
        /// The label's for attribute holds the literal server ID chkreplyoption1. It matches the
        /// box's rendered id only while that ID needs no prefix, which is why the script disables
        /// and enables the label through its own client ID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkreplyopt1() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkreplyopt1 = __ctrl;
            __ctrl.ID = "lblchkreplyopt1";
            __ctrl.Attributes["for"] = "chkreplyoption1";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Renderlblchkreplyopt1);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated text of the reply option's label.
        /// </summary>
        private void __Renderlblchkreplyopt1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "AutoReplyPgLblSvrOnlyReplyDirect"));
        }
        
        /// <summary>
        /// An image with the Info skin next to the reply option; the tooltip tt2 opens from it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim2() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im2 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im2";
            return __ctrl;
        }
        
        /// <summary>
        /// A hidden field next to the check box. Its value posts back with the form, where the base
        /// class can read it through chkreplyoption1_hiddeninp.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkreplyoption1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkreplyoption1_hiddeninp = __ctrl;
            __ctrl.ID = "chkreplyoption1_hiddeninp";
            __ctrl.Attributes["type"] = "hidden";
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.Attributes["class"] = "formlabel1";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control23);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated caption for the reply frequency.
        /// </summary>
        private void __Render__control23(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "AutoReplyPgLblSvrReplyFrequency"));
        }
        
        /// <summary>
        /// The frequency items use the same scheme as the enable options: string values 0, 1 and 2,
        /// added in that order.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control25() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "0";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrEveryTime"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control26() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "1";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrOnceADay"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.ListItem __BuildControl__control27() {
            System.Web.UI.WebControls.ListItem __ctrl;
            __ctrl = new System.Web.UI.WebControls.ListItem();
            __ctrl.Value = "2";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrWholeVacation"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Adds the three frequency options in value order, so rendered position and value agree.
        /// </summary>
        private void __BuildControl__control24(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control25();
            __ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control26();
            __ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.ListItem __ctrl3 = this.__BuildControl__control27();
            __ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Built with tab index 5; LockSetting3 in the page script finds this list by its client
        /// ID.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioAutoReplyFreq() {
            System.Web.UI.WebControls.RadioButtonList __ctrl;
            __ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioAutoReplyFreq = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadioAutoReplyFreq";
            __ctrl.TabIndex = 5;
            this.__BuildControl__control24(__ctrl.Items);
            return __ctrl;
        }
        
        /// <summary>
        /// An image with the Info skin beside the frequency list; the tooltip tt3 opens from it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim3() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im3 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im3";
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control28() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            __ctrl.Attributes["class"] = "formlabel";
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control28);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated caption for the subject.
        /// </summary>
        private void __Render__control28(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "GeneralLblSvrSubject"));
        }
        
        /// <summary>
        /// Sends key presses in the subject box to the client function radtxt_KeyPress.
        /// </summary>
        private void __BuildControl__control29(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// The subject box is 300 pixels wide with tab index 6; the page script locks and unlocks
        /// it through its client component.
        /// </summary>
        private Telerik.Web.UI.RadTextBox __BuildControltxtsubject() {
            Telerik.Web.UI.RadTextBox __ctrl;
            __ctrl = new Telerik.Web.UI.RadTextBox();
            this.txtsubject = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "txtsubject";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(300);
            __ctrl.TabIndex = 6;
            this.__BuildControl__control29(__ctrl.ClientEvents);
            return __ctrl;
        }
        
        /// <summary>
        /// An image with the Info skin beside the subject box; the tooltip tt4 opens from it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim4() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im4 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im4";
            return __ctrl;
        }
        
        /// <summary>
        /// An image with the Info skin, placed inside the message caption div rather than in a
        /// table cell; the tooltip tt7 opens from it.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlim7() {
            System.Web.UI.WebControls.Image __ctrl;
            __ctrl = new System.Web.UI.WebControls.Image();
            this.im7 = __ctrl;
            __ctrl.SkinID = "Info";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "im7";
            return __ctrl;
        }
        
        /// <summary>
        /// The div's only child is the im7 image, and the render delegate below decides where it
        /// appears relative to the caption text.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control30() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            __ctrl.Attributes["class"] = "formlabel";
            System.Web.UI.WebControls.Image __ctrl1 = this.__BuildControlim7();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.RenderMethod __renderMethod = new System.Web.UI.RenderMethod(this.__Render__control30);
            __ctrl.SetRenderMethodDelegate(__renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the translated Message caption and then renders Controls[0], the im7 image added
        /// in __BuildControl__control30. The delegate replaces normal child rendering, so a child
        /// added at any other index would not be output unless this method writes it too.
        /// </summary>
        private void __Render__control30(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t\t\t\t\t\t");
            __w.Write(this.GetGlobalResourceObject(
                        "Translation", 
                        "GeneralLblSvrMessage"));
            __w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t");
        }
        
        /// <summary>
        /// Only design, HTML and preview modes are enabled; the page script switches between
        /// preview (4) and design (1). The editor is 500 pixels high, loads its tools from
        /// ~/App_Data/ToolsFile.xml, and has tab index 7.
        /// </summary>
        private Telerik.Web.UI.RadEditor __BuildControlRadEditor1() {
            Telerik.Web.UI.RadEditor __ctrl;
            __ctrl = new Telerik.Web.UI.RadEditor();
            this.RadEditor1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadEditor1";
            __ctrl.EditModes = Telerik.Web.UI.EditModes.Design | Telerik.Web.UI.EditModes.Html | Telerik.Web.UI.EditModes.Preview;
            __ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(500);
            __ctrl.ToolsFile = "~/App_Data/ToolsFile.xml";
            __ctrl.EnableAjaxSkinRendering = true;
            __ctrl.TabIndex = 7;
            return __ctrl;
        }
        
        /// <summary>
        /// Each sinfo control is tied to the page with InitializeAsUserControl before its ID is
        /// set; its ToolbarID is what the page script uses to find its toolbar.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo1";
            return __ctrl;
        }
        
        /// <summary>
        /// TargetControlID names im1 by its server ID, and IsClientID false tells the tooltip to
        /// resolve it as one. The tooltip opens on click and closes when the pointer leaves the
        /// tooltip, with no animation or callout. Its content is sinfo1 between two whitespace
        /// literals.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt1() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt1";
            __ctrl.TargetControlID = "im1";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo2() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo2 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo2";
            return __ctrl;
        }
        
        /// <summary>
        /// Same settings as tt1, but opens from im2, the icon beside the reply-option check box,
        /// and shows sinfo2.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt2() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt2 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt2";
            __ctrl.TargetControlID = "im2";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo3() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo3 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo3";
            return __ctrl;
        }
        
        /// <summary>
        /// Same settings as tt1, but opens from im3, the icon beside the frequency list, and shows
        /// sinfo3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt3() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt3 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt3";
            __ctrl.TargetControlID = "im3";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo4() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo4 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo4";
            return __ctrl;
        }
        
        /// <summary>
        /// Same settings as tt1, but opens from im4, the icon beside the subject box, and shows
        /// sinfo4.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt4() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt4 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt4";
            __ctrl.TargetControlID = "im4";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo4();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo5() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo5 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo5";
            return __ctrl;
        }
        
        /// <summary>
        /// Same settings as tt1, but opens from im5, the icon beside RadDatePicker1, and shows
        /// sinfo5, whose toolbar the script checks together with that picker.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt5() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt5 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt5";
            __ctrl.TargetControlID = "im5";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo5();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo6() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo6 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo6";
            return __ctrl;
        }
        
        /// <summary>
        /// Same settings as tt1, but opens from im6, the icon beside RadDatePicker2, and shows
        /// sinfo6, paired in the script with that picker.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt6() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt6 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt6";
            __ctrl.TargetControlID = "im6";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo6();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        private webadmin_control_settinginfo_ascx __BuildControlsinfo7() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo7 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo7";
            return __ctrl;
        }
        
        /// <summary>
        /// Same settings as tt1, but opens from im7, the icon in the message caption, and shows
        /// sinfo7, whose toolbar state is read as c7 and lck7.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControltt7() {
            Telerik.Web.UI.RadToolTip __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt7 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt7";
            __ctrl.TargetControlID = "im7";
            __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfo7();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// This div is an ajax-updated control. Everything inside it, including the form table, the
        /// inputs, the editor, and all seven tooltips with their sinfo controls, is re-rendered
        /// after each RadAjaxManager1 request. Controls outside it, such as the hidden input in the
        /// form, are not.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.maincontainer = __ctrl;
            __ctrl.ID = "maincontainer";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // Lays out a two-column table: each row has a caption cell and an input cell, and the
            // inputs are added in the order of their tab indexes.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<table class=\"form-area\">\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\"" +
                        " valign=\"top\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control10();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t<table>\r\n\t\t\t" +
                        "\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.RadioButtonList __ctrl2 = this.__BuildControlRadioAutoReply();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image __ctrl3 = this.__BuildControlim1();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t</" +
                        "td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t" +
                        "\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4 = this.__BuildControl__control15();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            Telerik.Web.UI.RadDatePicker __ctrl5 = this.__BuildControlRadDatePicker1();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t&nbsp;"));
            System.Web.UI.WebControls.Image __ctrl6 = this.__BuildControlim5();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"" +
                        "top\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7 = this.__BuildControl__control19();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            Telerik.Web.UI.RadDatePicker __ctrl8 = this.__BuildControlRadDatePicker2();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t&nbsp;"));
            System.Web.UI.WebControls.Image __ctrl9 = this.__BuildControlim6();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"" +
                        "top\"></td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl10 = this.__BuildControlchkreplyoption1();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl11 = this.__BuildControllblchkreplyopt1();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.WebControls.Image __ctrl12 = this.__BuildControlim2();
            __parser.AddParsedSubObject(__ctrl12);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl13 = this.__BuildControlchkreplyoption1_hiddeninp();
            __parser.AddParsedSubObject(__ctrl13);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=" +
                        "\"top\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl14 = this.__BuildControl__control23();
            __parser.AddParsedSubObject(__ctrl14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t<table>\r\n" +
                        "\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            System.Web.UI.WebControls.RadioButtonList __ctrl15 = this.__BuildControlRadioAutoReplyFreq();
            __parser.AddParsedSubObject(__ctrl15);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t" +
                        "\t\t\t"));
            System.Web.UI.WebControls.Image __ctrl16 = this.__BuildControlim3();
            __parser.AddParsedSubObject(__ctrl16);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t</td>\r\n\t" +
                        "\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl17 = this.__BuildControl__control28();
            __parser.AddParsedSubObject(__ctrl17);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            Telerik.Web.UI.RadTextBox __ctrl18 = this.__BuildControltxtsubject();
            __parser.AddParsedSubObject(__ctrl18);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.WebControls.Image __ctrl19 = this.__BuildControlim4();
            __parser.AddParsedSubObject(__ctrl19);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td colspan=\"2\" valign=\"top" +
                        "\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl20 = this.__BuildControl__control30();
            __parser.AddParsedSubObject(__ctrl20);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            Telerik.Web.UI.RadEditor __ctrl21 = this.__BuildControlRadEditor1();
            __parser.AddParsedSubObject(__ctrl21);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t\t"));
            // The tooltips are placed after the table but still inside maincontainer, so they are
            // refreshed together with the icons they open from.
            Telerik.Web.UI.RadToolTip __ctrl22 = this.__BuildControltt1();
            __parser.AddParsedSubObject(__ctrl22);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl23 = this.__BuildControltt2();
            __parser.AddParsedSubObject(__ctrl23);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl24 = this.__BuildControltt3();
            __parser.AddParsedSubObject(__ctrl24);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl25 = this.__BuildControltt4();
            __parser.AddParsedSubObject(__ctrl25);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl26 = this.__BuildControltt5();
            __parser.AddParsedSubObject(__ctrl26);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl27 = this.__BuildControltt6();
            __parser.AddParsedSubObject(__ctrl27);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl28 = this.__BuildControltt7();
            __parser.AddParsedSubObject(__ctrl28);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// stoolmain is refreshed by the ajax request and shows RadAjaxLoadingPanel1 over itself
        /// while the request is pending.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control34() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "stoolmain";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        /// <summary>
        /// maincontainer is refreshed by the same request but has no loading panel.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control35() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "maincontainer";
            return __ctrl;
        }
        
        private void __BuildControl__control33(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control34();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control35();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Makes the ajax manager itself the initiator, so requests sent from script through its
        /// ajaxRequest method re-render the two controls listed above.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting __BuildControl__control32() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control33(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private void __BuildControl__control31(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1 = this.__BuildControl__control32();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Inline render mode wraps each updated control in an inline panel rather than a block
        /// one. The AjaxRequest event is connected to the base class's RadAjaxManager1_AjaxRequest,
        /// which receives the argument strings posted by the page script, such as "SaveCurrent1" or
        /// "LockSetting" followed by one character.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxManager1";
            __ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control31(__ctrl.AjaxSettings);
            __ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return __ctrl;
        }
        
        /// <summary>
        /// The loading panel shown over stoolmain during ajax requests; it uses skin transparency
        /// and places its background image at the top.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl;
            __ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxLoadingPanel1";
            __ctrl.EnableSkinTransparency = true;
            __ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the captions of the window manager's dialog buttons and commands from Translation
        /// resources, each converted with the current culture.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control36() {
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
        /// A window manager stored in the Singleton field, with the localized captions built above.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization __ctrl1 = this.__BuildControl__control36();
            __ctrl.Localization = __ctrl1;
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden input whose value is the translated text for JavaScript key
        /// JavaGeneralSettingIfYouContinue. Name and ID are the same string, and pageLoad gives its
        /// client ID to script, which reads the text from it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = __ctrl;
            __ctrl.Attributes["type"] = "hidden";
            __ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            __ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Sets the order of the form's contents: the script manager first, then the style sheet
        /// manager and form decorator, the toolbar table, the main container, the ajax manager, the
        /// loading panel, the window manager and the hidden input.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
            __ctrl.ID = "form1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager __ctrl1 = this.__BuildControlscm();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadFormDecorator __ctrl3 = this.__BuildControlRadFormDecorator1();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top" +
                        "\">\r\n                "));
            Telerik.Web.UI.RadToolBar __ctrl4 = this.__BuildControlstoolmain();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n\t</table>\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5 = this.__BuildControlmaincontainer();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager __ctrl6 = this.__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl7 = this.__BuildControlRadAjaxLoadingPanel1();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager __ctrl8 = this.__BuildControlSingleton();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl9 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// The html element gets its dir attribute from the Translation key TextDirection, so the
        /// text direction of the whole page follows the request's culture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            __ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            __ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Turns on scroll-position restore across postbacks, then adds the doctype literal, the
        /// html element, and a closing line break.
        /// </summary>
        private void __BuildControlTree(webadmin_setting_autoreply_aspx __ctrl) {
            __ctrl.MaintainScrollPositionOnPostBack = true;
            // Applies the page's culture settings before any resource is read in the builders
            // below, so button texts, list items, tooltips and window captions set during tree
            // building come out in the request's language.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://ww" +
                        "w.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// The order matters. The string resource pointer is set first because the render delegates
        /// read script text from it. The tree is built next, so all control fields exist before any
        /// event or render. Then the file dependencies are attached, and request validation is
        /// switched on last.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_setting_autoreply_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_setting_autoreply_aspx.__fileDependencies);
            // Turns on request validation for this request's form, query string and cookie values;
            // the check runs when those collections are first read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the page framework uses to identify this page's control
        /// hierarchy.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1439270601;
        }
        
        /// <summary>
        /// The page's request entry point as an IHttpHandler; it passes straight to the base page's
        /// processing.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
