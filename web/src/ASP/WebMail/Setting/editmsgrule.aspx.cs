/*
 * Builds and renders the server control tree for the message-rule editing page.
 * FrameworkInitialize points the page at a shared string resource, calls __BuildControlTree and
 * registers file dependencies; the tree builder adds the doctype and html literals, the head
 * (title plus script block) and the form, and the form builder calls every other builder in page
 * order. Each builder stores its control in the inherited field of the same name, so the base
 * class and the client script reach the same objects. The script block embeds the client IDs of
 * list1, list2, selectedcon and selectedact. CheckItems fills the two hidden inputs before cmdsave
 * posts back under validation group "gu". The three static fields are filled once, by the first
 * constructed instance, and are read by every later request.
 */
namespace ASP
{
    
    /// <summary>
    /// Page handler class: it derives from WebMail_Setting_EditMsgRule, which declares the control
    /// fields assigned below and the cmdsave_Click handler, and it serves requests through
    /// ProcessRequest.
    /// </summary>
    public class webmail_setting_editmsgrule_aspx : WebMail_Setting_EditMsgRule, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true after the first constructor has filled the two static caches, so later
        /// instances skip that work; no lock surrounds the check, so simultaneous first
        /// constructions may each run the block.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource read once per type; FrameworkInitialize passes it to
        /// SetStringResourcePointer so that WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl can copy text out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list built once from the markup path and the code path;
        /// FrameworkInitialize attaches it to each new page instance.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public webmail_setting_editmsgrule_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebMail/Setting/EditMsgRule.aspx";
            if ((webmail_setting_editmsgrule_aspx.@__initialized == false)) {
                webmail_setting_editmsgrule_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[] {
                        "~/WebMail/Setting/EditMsgRule.aspx",
                        "~/WebMail/Setting/EditMsgRule.aspx.cs"};
                // Both the markup file and its code file are listed, so the page depends on
                // changes to either of them.
                webmail_setting_editmsgrule_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                webmail_setting_editmsgrule_aspx.@__initialized = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 4 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Edit Message Rule"));

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The script keeps a page-level webrequest variable and calls InitRequest from
            // pageLoad; CheckItems begins by finding the two list boxes by client ID.
            @__w.Write("\r\n    <script type=\"text/javascript\">\r\n    var webrequest = null;\r\n    \r\n    functi" +
                    "on pageLoad(sender, eventArgs)\r\n\t{\r\n\t\tInitRequest();\r\n\t}\r\n    \r\n    function Ch" +
                    "eckItems()\r\n    {\r\n        var lst1 = $find(\"");

#line 329 "~/WebMail/Setting/EditMsgRule.aspx"
            @__w.Write(this.list1.ClientID);

#line default
#line hidden
            @__w.Write("\");\r\n        var lst2 = $find(\"");

#line 330 "~/WebMail/Setting/EditMsgRule.aspx"
            @__w.Write(this.list2.ClientID);

#line default
#line hidden
            // Copies a stretch of the stored UTF-8 resource text that continues the script between
            // the list2 ID and the selectedcon ID. The offset and length must match the resource
            // installed in FrameworkInitialize.
            this.WriteUTF8ResourceString(@__w, 1977, 767, true);
            
            #line 355 "~/WebMail/Setting/EditMsgRule.aspx"
            @__w.Write(this.selectedcon.ClientID);

#line default
#line hidden
            // CheckItems ends by storing s1 in selectedcon and s2 in selectedact. These are
            // server-side hidden inputs, so both values post back with the form when cmdsave is
            // clicked.
            @__w.Write("\").value = s1;\r\n        $get(\"");

#line 356 "~/WebMail/Setting/EditMsgRule.aspx"
            @__w.Write(this.selectedact.ClientID);

#line default
#line hidden
            @__w.Write("\").value = s2;\r\n    }\r\n    \r\n    function CheckConAt(i)\r\n    {\r\n        var" +
                    " lst1 = $find(\"");

#line 362 "~/WebMail/Setting/EditMsgRule.aspx"
            @__w.Write(this.list1.ClientID);

#line default
#line hidden
            // CheckConAt(i) takes item i of list1 and ticks the first input element inside its
            // text element. The list's own CheckBoxes option is off, so these inputs live in the
            // item text itself; CheckActAt does the same against list2.
            @__w.Write("\");\r\n        var item = lst1.getItem(i);\r\n        var elm = item.get_textEleme" +
                    "nt();\r\n        var c = elm.getElementsByTagName(\"input\")[0];\r\n        c.checked" +
                    " = true;\r\n    }\r\n    \r\n    function CheckActAt(i)\r\n    {\r\n        var lst2 = $fin" +
                    "d(\"");

#line 370 "~/WebMail/Setting/EditMsgRule.aspx"
            @__w.Write(this.list2.ClientID);

#line default
#line hidden
            // The remainder of the script after the list2 ID comes from the stored resource at
            // this offset and length.
            this.WriteUTF8ResourceString(@__w, 2744, 5888, true);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;

#line 3 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControl__control3();

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 3 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl1);

#line default
#line hidden
            Telerik.Web.UI.RadScriptBlock @__ctrl2;

#line 4 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl2 = this.__BuildControlRadScriptBlock1();

#line default
#line hidden

#line 4 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl2);

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadComboBoxItem @__BuildControl__control5() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            @__ctrl.ApplyStyleSheetSkin(this);

#line 81 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Text = "AND";

#line default
#line hidden

#line 81 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Value = "AND";

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadComboBoxItem @__BuildControl__control6() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            @__ctrl.ApplyStyleSheetSkin(this);

#line 82 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Text = "OR";

#line default
#line hidden

#line 82 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Value = "OR";

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadComboBoxItem @__BuildControl__control7() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            @__ctrl.ApplyStyleSheetSkin(this);

#line 83 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Text = "NOT";

#line default
#line hidden

#line 83 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Value = "NOT";

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(Telerik.Web.UI.RadComboBoxItemCollection @__ctrl) {
            Telerik.Web.UI.RadComboBoxItem @__ctrl1;

#line 80 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControl__control5();

#line default
#line hidden

#line 80 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Add(@__ctrl1);

#line default
#line hidden
            Telerik.Web.UI.RadComboBoxItem @__ctrl2;

#line 81 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl2 = this.__BuildControl__control6();

#line default
#line hidden

#line 81 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Add(@__ctrl2);

#line default
#line hidden
            Telerik.Web.UI.RadComboBoxItem @__ctrl3;

#line 82 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl3 = this.__BuildControl__control7();

#line default
#line hidden

#line 82 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Add(@__ctrl3);

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadComboBox @__BuildControlcbpred() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.cbpred = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cbpred";

#line 79 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);

#line default
#line hidden
            this.@__BuildControl__control4(@__ctrl.Items);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__Render__control8(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 89 "~/WebMail/Setting/EditMsgRule.aspx"
 // Writes the localized "select conditions" label from the Translation global resources, using the
 // culture set by InitializeCulture. TextWriter.Write(object) writes nothing for null, so a
 // missing key leaves the span empty.
 @__w.Write(this.GetGlobalResourceObject("Translation", "MessageRulePgLblSelectConditions"));

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadListBox @__BuildControllist1() {
            Telerik.Web.UI.RadListBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadListBox();
            this.list1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "list1";

#line 91 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Percentage);

#line default
#line hidden

#line 91 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Height = new System.Web.UI.WebControls.Unit(360D, System.Web.UI.WebControls.UnitType.Pixel);

#line default
#line hidden

#line 91 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.CheckBoxes = false;

#line default
#line hidden

#line 91 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.SelectionMode = Telerik.Web.UI.ListBoxSelectionMode.Single;

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control9));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__Render__control9(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 95 "~/WebMail/Setting/EditMsgRule.aspx"
 // Writes the localized "select actions" label. It is fetched on every render, so it follows the
 // request culture.
 @__w.Write(this.GetGlobalResourceObject("Translation", "MessageRulePgLblSelectActions"));

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadListBox @__BuildControllist2() {
            Telerik.Web.UI.RadListBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadListBox();
            this.list2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "list2";

#line 98 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Width = new System.Web.UI.WebControls.Unit(90D, System.Web.UI.WebControls.UnitType.Percentage);

#line default
#line hidden

#line 98 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Height = new System.Web.UI.WebControls.Unit(350D, System.Web.UI.WebControls.UnitType.Pixel);

#line default
#line hidden

#line 98 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.CheckBoxes = false;

#line default
#line hidden

#line 98 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.SelectionMode = Telerik.Web.UI.ListBoxSelectionMode.Single;

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkenabled() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkenabled = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkenabled";

#line 106 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__Render__control10(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 119 "~/WebMail/Setting/EditMsgRule.aspx"
 // Writes the localized rule-name caption.
 @__w.Write(this.GetGlobalResourceObject("Translation", "MessageRulePgLblRuleName"));

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtname() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtname = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtname";

#line 122 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Width = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrulenameRequired() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.rulenameRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rulenameRequired";

#line 124 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ValidationGroup = "gu";

#line default
#line hidden

#line 124 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ControlToValidate = "txtname";

#line default
#line hidden

#line 124 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ErrorMessage = "Rule name is required.";

#line default
#line hidden

#line 124 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ToolTip = "Rule name is required.";

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 125 "~/WebMail/Setting/EditMsgRule.aspx"
// The "*" child becomes the validator's Text, so the inline spot shows only an asterisk while vs
// lists the full message.
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlcmdsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsave";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 50px;");

#line 128 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ValidationGroup = "gu";

#line default
#line hidden

#line 128 "~/WebMail/Setting/EditMsgRule.aspx"
// The client handler is "CheckItems()" with no return, so its result cannot cancel the click; the
// validation and postback script that ASP.NET adds after it still runs, and the hidden fields are
// filled before the form is sent.
@__ctrl.OnClientClick = "CheckItems()";

#line default
#line hidden

#line 128 "~/WebMail/Setting/EditMsgRule.aspx"
// The button caption comes from the Translation resources for the current culture; a missing key
// gives an empty caption.
@__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrFinish"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 128 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Click += new System.EventHandler(this.cmdsave_Click);

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ValidationSummary @__BuildControlvs() {
            System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ValidationSummary();
            this.vs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "vs";

#line 136 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ShowMessageBox = false;

#line default
#line hidden

#line 136 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ValidationGroup = "gu";

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control14() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();

#line 142 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.ControlID = "cmdsave";

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;

#line 141 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControl__control14();

#line default
#line hidden

#line 141 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Add(@__ctrl1);

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control12() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();

#line 140 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.AjaxControlID = "cmdsave";

#line default
#line hidden
            this.@__BuildControl__control13(@__ctrl.UpdatedControls);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;

#line 139 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControl__control12();

#line default
#line hidden

#line 139 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Add(@__ctrl1);

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";

#line 138 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;

#line default
#line hidden
            this.@__BuildControl__control11(@__ctrl.AjaxSettings);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";

#line 145 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.EnableSkinTransparency = true;

#line default
#line hidden

#line 145 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;

#line default
#line hidden
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 146 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control15() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();

#line 152 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 153 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 154 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 155 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 156 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 157 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 158 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 159 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 160 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 161 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden

#line 162 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;

#line 151 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControl__control15();

#line default
#line hidden

#line 151 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl.Localization = @__ctrl1;

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlselectedcon() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.selectedcon = @__ctrl;
            @__ctrl.ID = "selectedcon";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlselectedact() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.selectedact = @__ctrl;
            @__ctrl.ID = "selectedact";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 54 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            Telerik.Web.UI.RadScriptManager @__ctrl1;

#line 55 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControlscm();

#line default
#line hidden

#line 55 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl1);

#line default
#line hidden

#line 55 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            Telerik.Web.UI.RadStyleSheetManager @__ctrl2;

#line 56 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl2 = this.__BuildControlRadStyleSheetManager1();

#line default
#line hidden

#line 56 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl2);

#line default
#line hidden

#line 56 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            Telerik.Web.UI.RadFormDecorator @__ctrl3;

#line 57 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl3 = this.__BuildControlRadFormDecorator1();

#line default
#line hidden

#line 57 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl3);

#line default
#line hidden

#line 57 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"divpred\" style=\"display: block;\" class=\"formlabel\">\r\n        "));

#line default
#line hidden
            Telerik.Web.UI.RadComboBox @__ctrl4;

#line 78 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl4 = this.__BuildControlcbpred();

#line default
#line hidden

#line 78 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl4);

#line default
#line hidden

#line 84 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    <div id=\"divcon\" style=\"display: block;\" class=\"formlabel\">\r\n"+
                            "        "));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;

#line 87 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl5 = this.__BuildControl__control8();

#line default
#line hidden

#line 87 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl5);

#line default
#line hidden

#line 87 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <br />\r\n        "));

#line default
#line hidden
            Telerik.Web.UI.RadListBox @__ctrl6;

#line 90 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl6 = this.__BuildControllist1();

#line default
#line hidden

#line 90 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl6);

#line default
#line hidden

#line 90 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <br />\r\n        <br />\r\n        <input id=\"cmdnext1\" type" +
                            "=\"button\" value=\"Next\" onclick=\"ShowNext1();\" />\r\n    </div>\r\n    <div id" +
                            "=\"divact\" style=\"display:none;\" class=\"formlabel\">\r\n        "));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7;

#line 94 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl7 = this.__BuildControl__control9();

#line default
#line hidden

#line 94 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl7);

#line default
#line hidden

#line 94 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <br />\r\n        "));

#line default
#line hidden
            Telerik.Web.UI.RadListBox @__ctrl8;

#line 97 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl8 = this.__BuildControllist2();

#line default
#line hidden

#line 97 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl8);

#line default
#line hidden
            // Literal whose text is copied from the stored resource, the markup between list2 and
            // the enabled checkbox. It depends on SetStringResourcePointer having run first in
            // FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8632, 384, true));
            System.Web.UI.WebControls.CheckBox @__ctrl9;

#line 105 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl9 = this.__BuildControlchkenabled();

#line default
#line hidden

#line 105 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl9);

#line default
#line hidden

#line 105 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n" +
                            "                <td nowrap=\"nowrap\" valign=\"top\">\r\n                    "));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10;

#line 118 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl10 = this.__BuildControl__control10();

#line default
#line hidden

#line 118 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl10);

#line default
#line hidden

#line 118 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                <td nowrap=\"nowrap\" valign=\"top\">\r\n                    "));

#line default
#line hidden
            System.Web.UI.WebControls.TextBox @__ctrl11;

#line 121 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl11 = this.__BuildControltxtname();

#line default
#line hidden

#line 121 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl11);

#line default
#line hidden

#line 121 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

#line default
#line hidden
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl12;

#line 123 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl12 = this.__BuildControlrulenameRequired();

#line default
#line hidden

#line 123 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl12);

#line default
#line hidden

#line 123 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n " +
                            "               <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n         " +
                            "           <input id=\"cmdback2\" type=\"button\" value=\"Back\" onclick=\"Sho" +
                            "wBack2();\" />\r\n                    "));

#line default
#line hidden
            System.Web.UI.WebControls.Button @__ctrl13;

#line 127 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl13 = this.__BuildControlcmdsave();

#line default
#line hidden

#line 127 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl13);

#line default
#line hidden

#line 129 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n" +
                            "\t            <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t                "));

#line default
#line hidden
            System.Web.UI.WebControls.ValidationSummary @__ctrl14;

#line 135 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl14 = this.__BuildControlvs();

#line default
#line hidden

#line 135 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl14);

#line default
#line hidden

#line 137 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t            </td>\r\n\t        </tr>\r\n        </table>\r\n    </div>" +
                            "\r\n    "));

#line default
#line hidden
            Telerik.Web.UI.RadAjaxManager @__ctrl15;

#line 138 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl15 = this.__BuildControlRadAjaxManager1();

#line default
#line hidden

#line 138 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl15);

#line default
#line hidden

#line 143 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl16;

#line 144 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl16 = this.__BuildControlRadAjaxLoadingPanel1();

#line default
#line hidden

#line 144 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl16);

#line default
#line hidden

#line 147 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            Telerik.Web.UI.RadWindowManager @__ctrl17;

#line 150 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl17 = this.__BuildControlSingleton();

#line default
#line hidden

#line 150 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl17);

#line default
#line hidden

#line 163 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl18;

#line 164 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl18 = this.__BuildControlselectedcon();

#line default
#line hidden

#line 164 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl18);

#line default
#line hidden

#line 165 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl19;

#line 166 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl19 = this.__BuildControlselectedact();

#line default
#line hidden

#line 166 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl19);

#line default
#line hidden

#line 167 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));

#line default
#line hidden
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(webmail_setting_editmsgrule_aspx @__ctrl) {

#line 1 "~/WebMail/Setting/EditMsgRule.aspx"
// Makes the page restore the browser's scroll position after each postback.
this.MaintainScrollPositionOnPostBack = true;

#line default
#line hidden
            // Must run before the builders below, because chkenabled, cmdsave and the window
            // localization read culture-specific resources while they are being built.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 1 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://" +
                        "www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));

#line default
#line hidden
            
            #line 2 "~/WebMail/Setting/EditMsgRule.aspx"
 @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n"));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;

#line 3 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl1 = this.__BuildControl__control2();

#line default
#line hidden

#line 3 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl1);

#line default
#line hidden

#line 51 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));

#line default
#line hidden
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;

#line 52 "~/WebMail/Setting/EditMsgRule.aspx"
@__ctrl2 = this.__BuildControlform1();

#line default
#line hidden

#line 52 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(@__ctrl2);

#line default
#line hidden

#line 172 "~/WebMail/Setting/EditMsgRule.aspx"
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>"));

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(webmail_setting_editmsgrule_aspx.@__stringResource, 0);
            @__BuildControlTree(this);
            this.AddWrappedFileDependencies(webmail_setting_editmsgrule_aspx.@__fileDependencies);

#line 1 "~/WebMail/Setting/EditMsgRule.aspx"
// Enables ASP.NET request validation, which checks form, query-string and cookie input when it is
// first read.
this.Request.ValidateInput();

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 181279226;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
