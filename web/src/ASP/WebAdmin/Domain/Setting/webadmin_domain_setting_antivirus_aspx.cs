/*
 * Builds and serves the domain antivirus settings page: one checkbox with a label, an info icon
 * whose click tooltip holds the SettingInfo control and its toolbar, a Save toolbar, and the
 * client script that decides how changes are applied. The constructor fills three static fields
 * the first time an instance is made. FrameworkInitialize uses those fields to point at the shared
 * string resource, build the control tree and register the file dependencies. __BuildControlTree
 * starts a chain of builder methods; each one creates a control, stores it in the matching
 * base-class field where there is one, and returns it for its parent to add. Because children are
 * added in that order, the order of the calls sets the order of the rendered markup. The client
 * script has server values written into it (client IDs and translated texts), so it only works
 * once the controls it names exist in the tree.
 */
namespace ASP
{
    using RadControls=Telerik.Web.UI;
    using System;
    using System.Configuration;
    using System.Globalization;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page handler class for ~/WebAdmin/Domain/Setting/Antivirus.aspx; it inherits the controls'
    /// fields and the RadAjaxManager1_AjaxRequest handler from WebAdmin_Domain_Setting_Antivirus
    /// and adds the tree construction and rendering on top.
    /// </summary>
    public class webadmin_domain_setting_antivirus_aspx : global::WebAdmin_Domain_Setting_Antivirus, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time setup in the constructor; it turns true only after both other static
        /// fields have been filled, so later instances reuse them.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds what ReadStringResource returned; FrameworkInitialize passes it to
        /// SetStringResourcePointer so that the offset/length pairs used by WriteUTF8ResourceString
        /// and CreateResourceBasedLiteralControl read from it.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped list of the files the page depends on, built once and added to every request in
        /// FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, and fills the shared statics only for the first
        /// instance.
        /// </summary>
        public webadmin_domain_setting_antivirus_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/Setting/Antivirus.aspx";
            if ((global::ASP.webadmin_domain_setting_antivirus_aspx.__initialized == false)) {
                global::ASP.webadmin_domain_setting_antivirus_aspx.__stringResource = this.ReadStringResource();
                // Four entries: the page markup, its code file, and the SettingInfo user control
                // plus its code file, since that control is embedded as sinfo1.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Domain/Setting/Antivirus.aspx";
                dependencies[1] = "~/WebAdmin/Domain/Setting/Antivirus.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                global::ASP.webadmin_domain_setting_antivirus_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so the flag is true only once both the resource and the dependencies
                // are stored.
                global::ASP.webadmin_domain_setting_antivirus_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Title element with no child controls; its text comes from the render delegate, so the
        /// translation is looked up at render time under the request culture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return __ctrl;
        }
        
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "AntiVirusTitleSvrSetting"));
        }
        
        /// <summary>
        /// Stores the script block in the RadScriptBlock1 field and hands its whole content to
        /// __RenderRadScriptBlock1, which writes the script with server values spliced in.
        /// </summary>
        private RadControls.RadScriptBlock __BuildControlRadScriptBlock1() {
            RadControls.RadScriptBlock __ctrl;
            __ctrl = new RadControls.RadScriptBlock();
            this.RadScriptBlock1 = __ctrl;
            __ctrl.ID = "RadScriptBlock1";
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return __ctrl;
        }
        
        /// <summary>
        /// Writes the page's client script. It alternates chunks taken from the string resource by
        /// offset and length, literal text, and live server values: the SettingInfo toolbar ID, the
        /// client IDs of RadAjaxManager1, chken, lblchken and the hidden message field, and
        /// translated messages. Renaming any of those controls or reordering the toolbar items in
        /// SettingInfo changes what the script finds.
        /// </summary>
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Opening chunk of 1081 characters at offset 23782, ending just before the toolbar ID
            // that the client $find call needs.
            this.WriteUTF8ResourceString(__w, 23782, 1081, true);
            __w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            // Toolbar items are addressed by index. When item 6 is unchecked and item 1 is
            // checked, CheckLocked runs; in every other combination, such as item 6 checked,
            // CheckApply runs.
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            __w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\r\n\t\tif ((!c1 && lck1))\r\n\t\t\tCheckLocked();" +
                    "\r\n\r\n\t\telse\r\n\t\t\tCheckApply();\r\n\t}\r\n\r\n\tfunction CheckApply()\r\n\t{" +
                    "\r\n\t\tvar c1 = $find(\"");
            __w.Write(((global::WebAdmin_Control_SettingInfo)(this.sinfo1)).ToolbarID);
            // CheckApply goes on to CheckSelected when toolbar item 3 is checked. Otherwise it
            // clears the changed flag and sends "SaveCurrent1" through the Ajax manager, which
            // raises the server AjaxRequest event wired up in __BuildControlRadAjaxManager1.
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\r\n\t\tif (c1)\r\n\t\t\tCheckSelected();" +
                    "\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            __w.Write(((RadControls.RadAjaxManager)(this.RadAjaxManager1)).ClientID);
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{\r\n" +
                    "\t    var LockSet = \'");
            // CheckLocked's prompt texts are written between single quotes into script variables,
            // so what each translation contains ends up inside that JavaScript string literal.
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaUserDoYouReally"));
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // Resource chunk at offset 24863 (589 characters) sits between the Confirm text and
            // the manager ID used by CheckLocked's ajaxRequest(arg) call.
            this.WriteUTF8ResourceString(__w, 24863, 589, true);
            __w.Write(((RadControls.RadAjaxManager)(this.RadAjaxManager1)).ClientID);
            __w.Write("\").ajaxRequest(arg);\r\n\t\t}\r\n\t}\r\n\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\treturn" +
                    " stringToTrim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r\n" +
                    "\t\tvar YouHaveSelect = \'");
            // Texts used by CheckSelected when it asks the user about the selection before
            // applying.
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingYouHaveSelected"));
            __w.Write("\';\r\n\t\tvar PleaseSelect = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingPleaseSelected"));
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // Chunk at offset 25452 (359 characters) continues CheckSelected and ends just before
            // the next translated prompt.
            this.WriteUTF8ResourceString(__w, 25452, 359, true);
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingAreYouSureApply"));
            __w.Write("\';\r\n\t\tvar DoYouWant = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaDomainSettingDoYouWantSaveDomain"));
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            __w.Write(this.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            // On an 'ok' answer the script clears the changed flag before posting, so the request
            // is not treated as having unsaved edits.
            __w.Write("\';\r\n\r\n\t\tif (arg == \'ok\')\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            __w.Write(((RadControls.RadAjaxManager)(this.RadAjaxManager1)).ClientID);
            // Chunk at offset 25811 (635 characters) follows the first manager ID. A later branch
            // then posts "SaveAll", the argument the server handler receives for saving across
            // domains.
            this.WriteUTF8ResourceString(__w, 25811, 635, true);
            __w.Write(((RadControls.RadAjaxManager)(this.RadAjaxManager1)).ClientID);
            // ConfirmApplyCurrent(true) clears the changed flag and posts through the manager. The
            // false branch below re-enables the toolbar and sets the checkbox state from toolbar
            // item 0.
            __w.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg" +
                    ")\r\n\t{\r\n\t\tif (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            __w.Write(((RadControls.RadAjaxManager)(this.RadAjaxManager1)).ClientID);
            // Chunk at offset 26446 (839 characters) ends right before the checkbox ID; both the
            // checkbox and its label are disabled together, so the label never looks active while
            // the box is locked.
            this.WriteUTF8ResourceString(__w, 26446, 839, true);
            __w.Write(this.chken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            __w.Write(this.lblchken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (" +
                    "toolbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            __w.Write(this.chken.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t    $get(\"");
            __w.Write(this.lblchken.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t    $get(\"");
            __w.Write(this.chken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t    $get(\"");
            __w.Write(this.lblchken.ClientID);
            // Chunk at offset 27285 (364 characters) opens another branch that again enables or
            // disables chken and lblchken as a pair.
            this.WriteUTF8ResourceString(__w, 27285, 364, true);
            __w.Write(this.chken.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            __w.Write(this.lblchken.ClientID);
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            __w.Write(this.chken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            __w.Write(this.lblchken.ClientID);
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\t/*=================================================" +
                    "======================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScrip" +
                    "tScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // pageLoad places the hidden field's client ID in a global script variable, so other
            // client code can read the translated warning from that field without knowing the ID.
            __w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On load the script takes the query string without its '?' and splits it on '='. For
            // "?name=example.com" this gives ["name","example.com"], and arr[1] is passed to the
            // parent frame's SetNodeText. For "?a=x&b=y", arr[1] is "x&b". The page therefore
            // expects a parent window that defines SetNodeText and SetSelectedNode.
            __w.Write("\";\r\n\t}\r\n\r\n\twindow.onload = function()\r\n\t{\r\n\t\tvar s = window.location.sear" +
                    "ch.substr(1);\r\n\t\tvar arr = s.split(\"=\");\r\n\t\twindow.parent.SetNodeText(\"Domains\"," +
                    " arr[1]);\r\n\t\twindow.parent.SetSelectedNode(\"Domain Antivirus\");\r\n\t}\r\n    </script" +
                    ">\r\n    ");
        }
        
        /// <summary>
        /// Head content in markup order: the title first, then the script block.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            System.Web.UI.HtmlControls.HtmlTitle __ctrl2;
            RadControls.RadScriptBlock __ctrl3;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            __ctrl2 = this.__BuildControl__control4();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            __ctrl3 = this.__BuildControlRadScriptBlock1();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl3);
            return __ctrl;
        }
        
        /// <summary>
        /// Script reference to the embedded resource Scripts.Scripts.Misc.js in the Scripts
        /// assembly, which the script manager emits as a script tag.
        /// </summary>
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new System.Web.UI.ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Misc.js";
            return __ctrl;
        }
        
        /// <summary>
        /// Adds that single reference to the script manager's Scripts collection.
        /// </summary>
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// The cast reaches the Scripts collection inherited from ScriptManager. The form builds
        /// this manager before any Ajax control, because those controls need a script manager on
        /// the page.
        /// </summary>
        private RadControls.RadScriptManager __BuildControlscm() {
            RadControls.RadScriptManager __ctrl;
            __ctrl = new RadControls.RadScriptManager();
            this.scm = __ctrl;
            __ctrl.ID = "scm";
            this.__BuildControl__control5(((System.Web.UI.ScriptManager)(__ctrl)).Scripts);
            return __ctrl;
        }
        
        /// <summary>
        /// Style sheet manager stored in its field; it gets no other settings here.
        /// </summary>
        private RadControls.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            RadControls.RadStyleSheetManager __ctrl;
            __ctrl = new RadControls.RadStyleSheetManager();
            this.RadStyleSheetManager1 = __ctrl;
            __ctrl.ID = "RadStyleSheetManager1";
            return __ctrl;
        }
        
        /// <summary>
        /// The theme skin is applied before the ID is set, and the same order is used for every
        /// skinned control in this page.
        /// </summary>
        private RadControls.RadFormDecorator __BuildControlRadFormDecorator1() {
            RadControls.RadFormDecorator __ctrl;
            __ctrl = new RadControls.RadFormDecorator();
            this.RadFormDecorator1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadFormDecorator1";
            return __ctrl;
        }
        
        /// <summary>
        /// Save button: the skin is chosen by SkinID before the skin is applied. Value stays the
        /// fixed "Save" for client code to test, while Text and ToolTip come from the Translation
        /// resources under the current culture.
        /// </summary>
        private RadControls.RadToolBarButton __BuildControl__control8() {
            RadControls.RadToolBarButton __ctrl;
            __ctrl = new RadControls.RadToolBarButton();
            __ctrl.SkinID = "Save";
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.Value = "Save";
            __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AntiVirusSaveDomain"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Puts the Save button into the main toolbar's item collection; it is the only item added
        /// here.
        /// </summary>
        private void __BuildControl__control7(RadControls.RadToolBarItemCollection __ctrl) {
            RadControls.RadToolBarButton __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// The toolbar collapse animation lasts 200 milliseconds with OutQuint easing.
        /// </summary>
        private void __BuildControl__control9(RadControls.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = RadControls.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Main toolbar, full width. Clicks run the client function named
        /// stoolmain_ClientButtonClicked, which must exist in the page script under exactly that
        /// name.
        /// </summary>
        private RadControls.RadToolBar __BuildControlstoolmain() {
            RadControls.RadToolBar __ctrl;
            __ctrl = new RadControls.RadToolBar();
            this.stoolmain = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "stoolmain";
            __ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control7(__ctrl.Items);
            this.__BuildControl__control9(__ctrl.CollapseAnimation);
            return __ctrl;
        }
        
        /// <summary>
        /// Enable checkbox. Its onclick calls the client ToggleCheck, and the rendered script
        /// enables or disables it by its client ID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchken() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chken = __ctrl;
            __ctrl.ID = "chken";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return __ctrl;
        }
        
        /// <summary>
        /// Label for the checkbox. Its for attribute uses the literal server ID "chken", and its
        /// text is written at render time by __Renderlblchken.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchken() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchken = __ctrl;
            __ctrl.ID = "lblchken";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("for", "chken");
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchken));
            return __ctrl;
        }
        
        private void __Renderlblchken(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(this.GetGlobalResourceObject("Translation", "AntiVirusEnableAntiVirus"));
        }
        
        /// <summary>
        /// Info icon that tt1 targets by the server ID "im1"; clicking it opens the tooltip.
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
        /// Hidden input stored in the chken_hiddeninp field, rendered inside container1 and so
        /// refreshed with it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchken_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chken_hiddeninp = __ctrl;
            __ctrl.ID = "chken_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        /// <summary>
        /// SettingInfo user control. InitializeAsUserControl runs before any property is set, so
        /// the control is tied to this page before ToolBarTooltip is given its translated text. The
        /// script later reads this control's ToolbarID.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfo1() {
            webadmin_control_settinginfo_ascx __ctrl;
            __ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo1 = __ctrl;
            __ctrl.InitializeAsUserControl(this.Page);
            __ctrl.ID = "sinfo1";
            __ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        /// <summary>
        /// Tooltip whose content is the SettingInfo control. IsClientID false makes TargetControlID
        /// a server ID. It opens on click above the icon and closes when the pointer leaves the
        /// tooltip, so the user can work with its toolbar.
        /// </summary>
        private RadControls.RadToolTip __BuildControltt1() {
            RadControls.RadToolTip __ctrl;
            __ctrl = new RadControls.RadToolTip();
            this.tt1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "tt1";
            __ctrl.TargetControlID = "im1";
            __ctrl.ShowEvent = RadControls.ToolTipShowEvent.OnClick;
            __ctrl.Position = RadControls.ToolTipPosition.TopCenter;
            __ctrl.RelativeTo = RadControls.ToolTipRelativeDisplay.Element;
            __ctrl.Animation = RadControls.ToolTipAnimation.None;
            __ctrl.IsClientID = false;
            __ctrl.ShowCallout = false;
            __ctrl.HideEvent = RadControls.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The whitespace literals around sinfo1 only reproduce the markup's layout inside the
            // tooltip.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx __ctrl1;
            __ctrl1 = this.__BuildControlsinfo1();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Div holding the checkbox, label, icon, hidden field and tooltip. It is one of the
        /// Ajax-updated targets, so all of them are re-rendered together after a manager request.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlcontainer1() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.container1 = __ctrl;
            __ctrl.ID = "container1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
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
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            RadControls.RadToolTip __ctrl5;
            __ctrl5 = this.__BuildControltt1();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return __ctrl;
        }
        
        /// <summary>
        /// Only the toolbar update shows RadAjaxLoadingPanel1; the other three targets refresh
        /// without a loading panel.
        /// </summary>
        private RadControls.AjaxUpdatedControl __BuildControl__control13() {
            RadControls.AjaxUpdatedControl __ctrl;
            __ctrl = new RadControls.AjaxUpdatedControl();
            __ctrl.ControlID = "stoolmain";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private RadControls.AjaxUpdatedControl __BuildControl__control14() {
            RadControls.AjaxUpdatedControl __ctrl;
            __ctrl = new RadControls.AjaxUpdatedControl();
            __ctrl.ControlID = "container1";
            return __ctrl;
        }
        
        private RadControls.AjaxUpdatedControl __BuildControl__control15() {
            RadControls.AjaxUpdatedControl __ctrl;
            __ctrl = new RadControls.AjaxUpdatedControl();
            __ctrl.ControlID = "currStatus";
            return __ctrl;
        }
        
        private RadControls.AjaxUpdatedControl __BuildControl__control16() {
            RadControls.AjaxUpdatedControl __ctrl;
            __ctrl = new RadControls.AjaxUpdatedControl();
            __ctrl.ControlID = "currErr";
            return __ctrl;
        }
        
        /// <summary>
        /// Four targets in all: stoolmain, container1, currStatus and currErr. A new server-side
        /// result that should appear after a save must be one of these or inside one.
        /// </summary>
        private void __BuildControl__control12(RadControls.AjaxUpdatedControlsCollection __ctrl) {
            RadControls.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control13();
            __ctrl.Add(__ctrl1);
            RadControls.AjaxUpdatedControl __ctrl2;
            __ctrl2 = this.__BuildControl__control14();
            __ctrl.Add(__ctrl2);
            RadControls.AjaxUpdatedControl __ctrl3;
            __ctrl3 = this.__BuildControl__control15();
            __ctrl.Add(__ctrl3);
            RadControls.AjaxUpdatedControl __ctrl4;
            __ctrl4 = this.__BuildControl__control16();
            __ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        /// AjaxControlID names the manager itself as the initiator, so the client ajaxRequest calls
        /// ("SaveCurrent1", "SaveAll") refresh the targets listed above.
        /// </summary>
        private RadControls.AjaxSetting __BuildControl__control11() {
            RadControls.AjaxSetting __ctrl;
            __ctrl = new RadControls.AjaxSetting();
            __ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control12(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private void __BuildControl__control10(RadControls.AjaxSettingsCollection __ctrl) {
            RadControls.AjaxSetting __ctrl1;
            __ctrl1 = this.__BuildControl__control11();
            __ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Inline update-panel rendering is used, and the AjaxRequest event goes to the base
        /// class's RadAjaxManager1_AjaxRequest, where the request argument arrives.
        /// </summary>
        private RadControls.RadAjaxManager __BuildControlRadAjaxManager1() {
            RadControls.RadAjaxManager __ctrl;
            __ctrl = new RadControls.RadAjaxManager();
            this.RadAjaxManager1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxManager1";
            __ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control10(__ctrl.AjaxSettings);
            __ctrl.AjaxRequest += new RadControls.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return __ctrl;
        }
        
        /// <summary>
        /// Loading panel with skin transparency, with its background placed at the top. Its ID must
        /// match the LoadingPanelID used by the toolbar's Ajax setting.
        /// </summary>
        private RadControls.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            RadControls.RadAjaxLoadingPanel __ctrl;
            __ctrl = new RadControls.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "RadAjaxLoadingPanel1";
            __ctrl.EnableSkinTransparency = true;
            __ctrl.BackgroundPosition = RadControls.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// Prompt dialog markup: one literal built from the string resource at offset 27649, 799
        /// characters long.
        /// </summary>
        private void __BuildControl__control17(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(27649, 799, true));
        }
        
        /// <summary>
        /// Every dialog button and command label is taken from the Translation resources under the
        /// current culture, so the built-in window texts follow the page language.
        /// </summary>
        private RadControls.RadWindowLocalization __BuildControl__control18() {
            RadControls.RadWindowLocalization __ctrl;
            __ctrl = new RadControls.RadWindowLocalization();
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
        /// Window manager stored as Singleton. Its prompt template is a CompiledTemplateBuilder
        /// over __BuildControl__control17, so the prompt markup is built only when the template is
        /// instantiated.
        /// </summary>
        private RadControls.RadWindowManager __BuildControlSingleton() {
            RadControls.RadWindowManager __ctrl;
            __ctrl = new RadControls.RadWindowManager();
            this.Singleton = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17));
            __ctrl.ID = "Singleton";
            RadControls.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control18();
            __ctrl.Localization = __ctrl1;
            return __ctrl;
        }
        
        /// <summary>
        /// Checkbox that is not rendered while Visible is false. It is still in the Ajax update
        /// list, so server code can show or change it in a callback response.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox __BuildControlcurrStatus() {
            System.Web.UI.WebControls.CheckBox __ctrl;
            __ctrl = new System.Web.UI.WebControls.CheckBox();
            this.currStatus = __ctrl;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "currStatus";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Literal that is hidden in the same way and updated by the same Ajax setting.
        /// </summary>
        private System.Web.UI.WebControls.Literal __BuildControlcurrErr() {
            System.Web.UI.WebControls.Literal __ctrl;
            __ctrl = new System.Web.UI.WebControls.Literal();
            this.currErr = __ctrl;
            __ctrl.ID = "currErr";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        /// <summary>
        /// Hidden field carrying the translated warning. Name is set as well as ID, so the posted
        /// field name is fixed, and pageLoad publishes its client ID.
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
        /// Form children in render order: the script manager first, then the style and decoration
        /// managers, the toolbar table, container1, the Ajax manager and loading panel, the window
        /// manager, and the hidden status controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
            __ctrl.ID = "form1";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadControls.RadScriptManager __ctrl1;
            __ctrl1 = this.__BuildControlscm();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadControls.RadStyleSheetManager __ctrl2;
            __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadControls.RadFormDecorator __ctrl3;
            __ctrl3 = this.__BuildControlRadFormDecorator1();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\"" +
                    ">\r\n                "));
            RadControls.RadToolBar __ctrl4;
            __ctrl4 = this.__BuildControlstoolmain();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControlcontainer1();
            __parser.AddParsedSubObject(__ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadControls.RadAjaxManager __ctrl6;
            __ctrl6 = this.__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            RadControls.RadAjaxLoadingPanel __ctrl7;
            __ctrl7 = this.__BuildControlRadAjaxLoadingPanel1();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            RadControls.RadWindowManager __ctrl8;
            __ctrl8 = this.__BuildControlSingleton();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.CheckBox __ctrl9;
            __ctrl9 = this.__BuildControlcurrStatus();
            __parser.AddParsedSubObject(__ctrl9);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.WebControls.Literal __ctrl10;
            __ctrl10 = this.__BuildControlcurrErr();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl11;
            __ctrl11 = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        /// <summary>
        /// Root html element. The dir attribute is taken from the TextDirection translation, so
        /// right-to-left languages flip the layout.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            __ctrl2 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("dir", System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return __ctrl;
        }
        
        /// <summary>
        /// Turns on scroll restore after postback, then calls InitializeCulture before any builder
        /// reads a translation, since many texts are fixed while the tree is built and use the
        /// current culture at that moment.
        /// </summary>
        private void __BuildControlTree(webadmin_domain_setting_antivirus_aspx __ctrl) {
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        /// Order matters: the string resource pointer must be set before the tree is built, because
        /// resource-based literals read from it during the build and the script reads from it at
        /// render time. Dependencies and request validation follow the build.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_domain_setting_antivirus_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_domain_setting_antivirus_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Fixed number that identifies this page type; ASP.NET uses it when checking view state
        /// posted back to the page.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1576294225;
        }
        
        /// <summary>
        /// Hands the request straight to the Page pipeline, which runs FrameworkInitialize, the
        /// life cycle events and rendering.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
