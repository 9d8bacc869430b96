/*
 * Builds and renders the system signature settings page as a tree of server controls: a head with
 * a translated title and an inline script block, and a form holding a save toolbar, an enabled
 * check box, a rich text editor, a plain text area, three click-opened tooltips, and the script,
 * ajax and window managers. FrameworkInitialize is the entry point. It calls __BuildControlTree,
 * and each builder below creates its control, usually stores it in the matching page field, and
 * adds its children in document order through IParserAccessor.AddParsedSubObject, with literal
 * controls carrying the markup between them. Several render delegates write text at render time
 * rather than at build time, mixing translated resource strings, client IDs of built controls and
 * slices of a shared string resource. The static fields are filled by the first constructed
 * instance and shared by later ones, and the emitted script sends named ajax requests through
 * RadAjaxManager1, whose setting redraws maincontainer.
 */
namespace ASP {
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using Telerik.Web.UI.Calendar;
    
    
    public partial class webadmin_setting_signature_aspx : global::WebAdmin_Setting_Signature, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the two static fields below have been filled. The constructor checks
        /// it so that later constructions of this type skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's string resource. It is read once, then passed to
        /// SetStringResourcePointer for each instance so that WriteUTF8ResourceString can copy
        /// slices from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths listed in the constructor. It is shared by all
        /// instances and attached to each one in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path, then on the first construction fills the shared
        /// static fields. Those fields must be ready before FrameworkInitialize, which runs after
        /// construction, reads them.
        /// </summary>
        public webadmin_setting_signature_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/Setting/Signature.aspx";
            if ((webadmin_setting_signature_aspx.@__initialized == false)) {
                // ReadStringResource loads the resource a single time, and every later instance
                // reuses the stored handle.
                webadmin_setting_signature_aspx.@__stringResource = this.@ReadStringResource();
                string[] dependencies;
                // The page depends on its markup, its code file, and the SettingInfo user control
                // with its code file; that control is used three times below as sinfo1, sinfo2 and
                // sinfo3.
                dependencies = new string[4];
                dependencies[0] = "~/WebAdmin/Setting/Signature.aspx";
                dependencies[1] = "~/WebAdmin/Setting/Signature.aspx.cs";
                dependencies[2] = "~/WebAdmin/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebAdmin/Control/SettingInfo.ascx.cs";
                webadmin_setting_signature_aspx.@__fileDependencies = this.@GetWrappedFileDependencies(dependencies);
                // Set last, so the flag turns true only after both static fields hold values.
                webadmin_setting_signature_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builds the title element. Its text comes from a render delegate, so the translated title
        /// is looked up when the page renders rather than while the tree is built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            // The delegate replaces normal child rendering, so the title has no child controls and
            // its text appears only through __Render__control4.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated page title when the title renders.
        /// </summary>
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "SignaturePgLblSvrLimitSetting"));
        }
        
        /// <summary>
        /// Builds the script block that sits in the head. __RenderRadScriptBlock1 writes the whole
        /// script into it.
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
        /// Writes the page script at render time by splicing server values into literal script
        /// text. The spliced values are the ToolbarID of each SettingInfo control; the ClientID of
        /// RadAjaxManager1, chken, lblchken, txt and the hidden message field; and translated
        /// strings. Client IDs depend on where the controls sit in the tree, so they are read here
        /// while rendering.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Copies 1082 bytes of script from the string resource, starting at offset 1224. The
            // later slices follow on directly: 1224 + 1082 = 2306 and 2306 + 382 = 2688. The
            // pieces of script therefore alternate with the values written between them.
            base.WriteUTF8ResourceString(@__w, 1224, 1082, true);
            // For each of the three SettingInfo toolbars, the script reads whether item 6 and item
            // 1 are checked, into c1/lck1, c2/lck2 and c3/lck3. These item indexes must match the
            // order of the buttons inside that control's toolbar.
            @__w.Write(((WebAdmin_Control_SettingInfo)(sinfo1)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck1 = $find(\"");
            @__w.Write(((WebAdmin_Control_SettingInfo)(sinfo1)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t    var c2 = $find(\"");
            @__w.Write(((WebAdmin_Control_SettingInfo)(sinfo2)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck2 = $find(\"");
            @__w.Write(((WebAdmin_Control_SettingInfo)(sinfo2)).ToolbarID);
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\tvar c3 = $find(\"");
            @__w.Write(((WebAdmin_Control_SettingInfo)(sinfo3)).ToolbarID);
            @__w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\tvar lck3 = $find(\"");
            @__w.Write(((WebAdmin_Control_SettingInfo)(sinfo3)).ToolbarID);
            // If any setting has item 1 checked while its item 6 is not, the script calls
            // CheckLocked. Otherwise it clears changed and sends SaveCurrent1 as the ajax
            // argument. For example, c1 false with lck1 true selects CheckLocked even when the
            // other two pairs pass.
            @__w.Write("\").get_items().getItem(1).get_isChecked();\r\n\r\n\t    if ((!c1 && lck1) || (!c2 && lck2) || (!c3 && lck3))\r\n\t        CheckLocked();\r\n\r\n\t    else\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t        $find(\"");
            @__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            @__w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckLocked()\r\n\t{\r\n\t\tvar LockSet = '");
            // Three translated messages are written inside single-quoted script strings for
            // CheckLocked to use in its confirmation.
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaDomainSettingLockSetDoGrUs"));
            @__w.Write("';\r\n\t\tvar ProCeed = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            @__w.Write("';\r\n\t\tvar Confirm = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            base.WriteUTF8ResourceString(@__w, 2306, 382, true);
            @__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            base.WriteUTF8ResourceString(@__w, 2688, 841, true);
            // In one branch of the script, chken and its label are disabled. In the other,
            // EnableToolbar runs and the disabled attribute is removed from both. The check box
            // thus follows the toolbar's state.
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.chken.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchken.ClientID);
            // LockSetting2 disables or enables the toolbar it is given, depending on whether the
            // clicked item is checked. It then sends LockEditor or UnlockEditor as the ajax
            // argument through RadAjaxManager1.
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\t}\r\n\r\n    function LockSetting2(toolbar, " +
                    "toolbarItem)\r\n    {\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableTool" +
                    "bar(toolbar);\r\n\t\t\t$find(\"");
            @__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            @__w.Write("\").ajaxRequest(\"LockEditor\");\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolba" +
                    "r);\r\n\t\t\t$find(\"");
            @__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            @__w.Write("\").ajaxRequest(\"UnlockEditor\");\r\n\t\t}\r\n\t\t//$find(\"");
            @__w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            // LockSetting3 follows the same pattern for the plain text area but sends no ajax
            // request; it only toggles the disabled state of txt.
            @__w.Write("\").ajaxRequest(\"LockSetting1\");\r\n    }\r\n\r\n    function LockSetting3(toolbar, tool" +
                    "barItem)\r\n    {\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(to" +
                    "olbar);\r\n\t\t\t$get(\"");
            @__w.Write(this.txt.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\t$g" +
                    "et(\"");
            @__w.Write(this.txt.ClientID);
            // pageLoad stores the hidden field's client ID in a global script variable, so script
            // can find the translated warning held in that field's value.
            @__w.Write("\").removeAttribute('disabled');\r\n\t\t}\r\n    }\r\n\r\n    /*=======================================================================*/\r\n\r\n\tfunction pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            // On window load, the page calls SetSelectedNode on its parent window with the fixed
            // name System Signature. It therefore expects to run inside a frame whose parent
            // defines that function.
            @__w.Write("\";\r\n\t}\r\n\r\n    window.onload = function()\r\n    {\r\n        window.parent.SetSelectedNode(" +
                    "\"System Signature\");\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Builds the head element with the title first and the script block second, and they
        /// render in that order.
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
        /// References the script Scripts.Scripts.Misc.js, embedded in the Scripts assembly. It is
        /// added to scm's script list so the script manager includes it with the page.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single script reference to the script manager's collection.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the script manager scm with its one script reference. It is the first control
        /// inside the form, ahead of the Telerik controls that need a script manager on the page.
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
        /// Builds the style sheet manager with only its ID set.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form decorator and applies the page theme's skin to it through
        /// ApplyStyleSheetSkin before it joins the form.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar's one button. Its Value is Save, while Text and ToolTip are read from
        /// the Translation resources, converted with the current culture, at build time.
        /// </summary>
        private Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Save";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "SignaturePgTlpSaveSystemPolicy"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the toolbar's item collection; the Save button is the only item added.
        /// </summary>
        private void @__BuildControl__control7(Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Collapse animation for stoolmain: 200 milliseconds with an out-quint curve.
        /// </summary>
        private void @__BuildControl__control9(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds the main toolbar at full width with the Save button. Its client click handler is
        /// named by string, so a function named stoolmain_ClientButtonClicked must exist in the
        /// page script.
        /// </summary>
        private Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%;");
            this.@__BuildControl__control7(@__ctrl.Items);
            this.@__BuildControl__control9(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the enabled check box. Clicking it runs the client function ToggleCheck, and the
        /// head script disables or enables it together with lblchken.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchken() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chken = @__ctrl;
            @__ctrl.ID = "chken";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label for chken. Its for attribute holds the server ID chken, and its
        /// translated text is written by __Renderlblchken at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchken() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchken = @__ctrl;
            @__ctrl.ID = "lblchken";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chken");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchken));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated Enabled text inside the label.
        /// </summary>
        private void @__Renderlblchken(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"));
        }
        
        /// <summary>
        /// Builds the first info image beside the check box. tt1 opens when this image is clicked,
        /// matched by the server ID im1.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControlim1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden input that sits right after im1 in the first table.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchken_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chken_hiddeninp = @__ctrl;
            @__ctrl.ID = "chken_hiddeninp";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image @__BuildControlim2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the caption div for the rich text editor: a translated heading followed by the
        /// im2 info image.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlim2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // The render delegate takes over the div's contents, so im2 appears only where
            // __Render__control10 calls RenderControl on it.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the heading text, then renders Controls[0], the im2 image added in
        /// __BuildControl__control10. That index holds only while the image is the first child;
        /// adding a child before it would render the wrong control.
        /// </summary>
        private void @__Render__control10(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t");
            @__w.Write(base.GetGlobalResourceObject("Translation", "SignatureRichTextVersion"));
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
        }
        
        /// <summary>
        /// Builds the rich text editor for the signature. It has Design, Html and Preview modes
        /// combined as flags, a fixed height, and a tool layout loaded from ToolsFile.xml under
        /// App_Data.
        /// </summary>
        private Telerik.Web.UI.RadEditor @__BuildControlRadEditor1() {
            Telerik.Web.UI.RadEditor @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadEditor();
            this.RadEditor1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadEditor1";
            @__ctrl.EditModes = ((Telerik.Web.UI.EditModes)((((Telerik.Web.UI.EditModes.Design | Telerik.Web.UI.EditModes.Html) 
                        | Telerik.Web.UI.EditModes.Preview))));
            // Parsed with the invariant culture, so 250px reads the same under whatever request
            // culture InitializeCulture sets.
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("250px", System.Globalization.CultureInfo.InvariantCulture);
            @__ctrl.ToolsFile = "~/App_Data/ToolsFile.xml";
            @__ctrl.EnableAjaxSkinRendering = true;
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Image @__BuildControlim3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same layout as __BuildControl__control10, but for the plain text part and holding the
        /// im3 image.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlim3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the translated plain text heading, then Controls[0], which is im3 for the same
        /// reason as in __Render__control10.
        /// </summary>
        private void @__Render__control11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t");
            @__w.Write(base.GetGlobalResourceObject("Translation", "SignaturePlainTextVersion"));
            @__w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
        }
        
        /// <summary>
        /// Builds the plain text area. LockSetting3 in the head script disables and re-enables it
        /// by its client ID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTextArea @__BuildControltxt() {
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTextArea();
            this.txt = @__ctrl;
            @__ctrl.ID = "txt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 99.4%; height: 200px; overflow: auto;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first SettingInfo user control and ties it to the page with
        /// InitializeAsUserControl before its ID is set. Its ToolbarID is later written into the
        /// head script.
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
        /// Builds the tooltip for im1. It opens on click above the image's centre and hides when
        /// the pointer leaves the tooltip, with no animation or callout. It holds sinfo1 between
        /// two whitespace literals.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt1() {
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
            // IsClientID false makes TargetControlID a server ID, so im1 is resolved as a control
            // in the page rather than as an element id in the browser.
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second SettingInfo control, which is placed in tt2.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same setup as tt1, but attached to im2 and holding sinfo2.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.tt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tt2";
            @__ctrl.TargetControlID = "im2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third SettingInfo control, which is placed in tt3.
        /// </summary>
        private webadmin_control_settinginfo_ascx @__BuildControlsinfo3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfo3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same setup as tt1, but attached to im3 and holding sinfo3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip @__BuildControltt3() {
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
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds maincontainer, the div that RadAjaxManager1 redraws after an ajax request. The
        /// first table holds stoolmain, chken, its label, im1 and the hidden input. The second
        /// table holds the rich text editor and the plain text area under their captions. The three
        /// tooltips come last.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmaincontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.maincontainer = @__ctrl;
            @__ctrl.ID = "maincontainer";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Markup between the controls is added as LiteralControl children, so the order of the
            // AddParsedSubObject calls is the order of the rendered output.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t<table class=\"form-area-corpsignature1\">\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"" +
                        "nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            Telerik.Web.UI.RadToolBar @__ctrl1;
            @__ctrl1 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">" +
                        "\r\n\t\t\t\t\t<br />\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlchken();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControllblchken();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl5;
            @__ctrl5 = this.@__BuildControlchken_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t\t<table class=\"form-area-corpsignature2\">\r\n\t" +
                        "\t\t<tr>\r\n\t\t\t\t<td valign=\"top\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            Telerik.Web.UI.RadEditor @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadEditor1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br /><br />\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td valign=\"t" +
                        "op\">\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlTextArea @__ctrl9;
            @__ctrl9 = this.@__BuildControltxt();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl10;
            @__ctrl10 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl11;
            @__ctrl11 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl12;
            @__ctrl12 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Names the updated control and the loading panel by ID string. Renaming maincontainer or
        /// RadAjaxLoadingPanel1 without changing these strings breaks the partial update.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control15() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "maincontainer";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds maincontainer as the one control updated by the ajax setting.
        /// </summary>
        private void @__BuildControl__control14(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// This ajax setting is keyed on RadAjaxManager1 itself, so requests sent through its
        /// ajaxRequest in script update maincontainer.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control13() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control14(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single ajax setting to the manager's collection.
        /// </summary>
        private void @__BuildControl__control12(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the ajax manager: panels render inline, its one ajax setting is added, and
        /// AjaxRequest is wired to RadAjaxManager1_AjaxRequest. That handler receives the argument
        /// strings sent from the head script, such as SaveCurrent1, LockEditor and UnlockEditor.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control12(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel named by the ajax setting. It uses skin transparency and places its
        /// background at the top.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Translates the window manager's button and dialog captions. Each caption is read from
        /// the Translation resources and converted with the current culture.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control16() {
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
        
        /// <summary>
        /// Builds the window manager Singleton and gives it the translated localization.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control16();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field whose value is the translated continue warning, and pageLoad in the head
        /// script records its client ID. Both ID and Name are set to the same text.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form in output order: scm first, then the style sheet manager, form
        /// decorator, maincontainer, ajax manager, loading panel, window manager and hidden message
        /// field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControlmaincontainer();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl7;
            @__ctrl7 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8;
            @__ctrl8 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element, which holds the head and a body of class admin around the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the page with the doctype literal and the html element. InitializeCulture is
        /// called before any control is built, so every translation the builders look up uses the
        /// culture it sets.
        /// </summary>
        private void @__BuildControlTree(webadmin_setting_signature_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"htt" +
                        "p://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the page for each instance. The string resource pointer is set before the tree is
        /// built, so the render delegates can copy slices from it; then the file dependencies are
        /// attached and request validation is turned on.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webadmin_setting_signature_aspx.@__stringResource, 0);
            // Passing this as the root makes the page itself the parent of the doctype literal and
            // the html element.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_setting_signature_aspx.@__fileDependencies);
            // ValidateInput makes the request's form, query string and cookie values go through
            // request validation when they are read, raising an error on markup-like input.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant, the same for each instance of this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return -716105859;
        }
        
        /// <summary>
        /// Passes the request to the base page handler unchanged.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
