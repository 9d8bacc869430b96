/*
 * Builds and renders the auto-reply settings page. The page has an auto-reply mode list, start and
 * end date pickers, a direct-reply checkbox, a reply-frequency list, a subject box and a rich-text
 * message editor, and each of these has a help icon that opens a tooltip on click.
 * FrameworkInitialize sets the shared string-resource pointer and then calls __BuildControlTree,
 * which assembles the tree top-down through nested builder methods that store each named control
 * in a page field. At render time the head script block writes those fields' client IDs into
 * inline JavaScript. RadAjaxManager1 requests refresh the toolbar and maincontainer and reach
 * RadAjaxManager1_AjaxRequest.
 */
#pragma warning disable 1591
namespace ASP {
    
    
    /// <summary>
    /// webmail_setting_autoreply_aspx
    /// </summary>
    public class webmail_setting_autoreply_aspx : global::WebMail_Setting_Autoreply, global::System.Web.IHttpHandler {
        /// <summary>
        /// Static flag shared by every instance of this page type. The constructor fills
        /// __stringResource and __fileDependencies only while the flag is false, so the resource
        /// read and the dependency wrapping run for the first instance and are skipped for later
        /// ones.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared string-resource block returned by ReadStringResource. FrameworkInitialize points
        /// each instance at it with offset 0. The WriteUTF8ResourceString calls in
        /// __RenderRadScriptBlock1 then read slices of it by offset and length, so the block must
        /// be in place before rendering.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths listed in the constructor. It is computed once
        /// and passed to AddWrappedFileDependencies for each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the app-relative virtual path on every instance. Only while __initialized is false
        /// does it also load the string resource and wrap the file dependencies. The flag is set
        /// last, after both statics are assigned, so an instance that sees true finds both already
        /// filled.
        /// </summary>
        public webmail_setting_autoreply_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/WebMail/Setting/Autoreply.aspx";
            if ((global::ASP.webmail_setting_autoreply_aspx.@__initialized == false)) {
                global::ASP.webmail_setting_autoreply_aspx.@__stringResource = this.ReadStringResource();
                // The four entries are the page markup, its code file, and the SettingInfo user
                // control with its code file. The SettingInfo pair is listed because seven
                // instances of that control are embedded in the tooltips built later.
                dependencies = new string[4];
                dependencies[0] = "~/WebMail/Setting/Autoreply.aspx";
                dependencies[1] = "~/WebMail/Setting/Autoreply.aspx.cs";
                dependencies[2] = "~/WebMail/Control/SettingInfo.ascx";
                dependencies[3] = "~/WebMail/Control/SettingInfo.ascx.cs";
                // GetWrappedFileDependencies turns the virtual paths into the object kept in
                // __fileDependencies. FrameworkInitialize later attaches that object to each page
                // instance.
                global::ASP.webmail_setting_autoreply_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webmail_setting_autoreply_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the title element with a render delegate in place of child controls. The
        /// localized title is therefore looked up on each render rather than stored when the tree
        /// is built.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Writes the Translation entry for the page title directly to the output. The lookup
            // follows the culture in effect while rendering.
            @__w.Write(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrTitleAutoSetting"));
        }
        
        /// <summary>
        /// Creates the RadScriptBlock placed in the head and hooks __RenderRadScriptBlock1 to
        /// produce its content. Storing it in RadScriptBlock1 gives page code a handle to it.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits the page's inline JavaScript by alternating literal script text with the ClientID
        /// of server controls, so client code finds each control by its rendered id. It runs during
        /// rendering, after __BuildControlTree has assigned every field it reads. The literal
        /// pieces come either from inline strings or from slices of the shared resource block
        /// written by WriteUTF8ResourceString. Each ClientID write sits between quote characters
        /// that close one literal and open the next, so edits must keep those quotes paired.
        /// </summary>
        private void @__RenderRadScriptBlock1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n    <script type=\"text/javascript\">\r\n\tvar webrequest = null;\r\n    var ScriptSc" +
                    "riptMisc_JavaGeneralSettingIfYouContinue;\r\n\r\n\tfunction pageLoad(sender, event" +
                    "Args)\r\n\t{\r\n\t    ScriptScriptMisc_JavaGeneralSettingIfYouContinue = \"");
            // pageLoad stores this hidden field's client id, not its value, in a global variable
            // of the same name, and then calls InitRequest. Scripts that need the localized text
            // must read it from the element itself.
            @__w.Write(this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            @__w.Write("\";\r\n\t\tInitRequest();\r\n\t}\r\n\r\n    function CheckRadioAutoreply()\r\n    {\r\n       " +
                    " var r = $get(\"");
            // CheckRadioAutoreply collects the input elements inside RadioAutoReply's rendered
            // list. Their indexes follow the order of the three ListItems added in
            // __BuildControl__control14, so index 0 holds Value 0 and index 2 holds Value 2.
            @__w.Write(this.RadioAutoReply.ClientID);
            @__w.Write("\").getElementsByTagName(\'input\');\r\n        var rlen = r.length;\r\n        var " +
                    "dt1 = $find(\"");
            // The Telerik date pickers are client components, so they are fetched with $find. The
            // hidden inputs tb5locked, tb5ooi, tb6locked and tb6ooi are plain DOM elements, so
            // they are fetched with $get.
            @__w.Write(this.RadDatePicker1.ClientID);
            @__w.Write("\");\r\n        var dt2 = $find(\"");
            @__w.Write(this.RadDatePicker2.ClientID);
            @__w.Write("\");\r\n\t\tvar tb5locked = $get(\"");
            @__w.Write(this.tb5locked.ClientID);
            @__w.Write("\");\r\n\t\tvar tb5ooi = $get(\"");
            @__w.Write(this.tb5ooi.ClientID);
            @__w.Write("\");\r\n\t\tvar tb6locked = $get(\"");
            @__w.Write(this.tb6locked.ClientID);
            @__w.Write("\");\r\n\t\tvar tb6ooi = $get(\"");
            @__w.Write(this.tb6ooi.ClientID);
            // Writes a slice of length 1555 starting at offset 36339 of the resource block. The
            // slices in this method are contiguous: 36339 plus 1555 is 37894, which is the next
            // offset, and the chain continues through 39119, 39673, 40297, 40921, 41571 and 42251,
            // ending at 42983 after the final 732. Resizing one slice shifts every later offset.
            this.WriteUTF8ResourceString(@__w, 36339, 1555, true);
            // The function that ends just before RadDatePicker2_PopupOpening gathers
            // RadioAutoReply's inputs, RadDatePicker1 and the two tb5 hidden fields. It uses them
            // in the condition that follows.
            @__w.Write(this.RadioAutoReply.ClientID);
            @__w.Write("\").getElementsByTagName(\'input\');\r\n        var dt1 = $find(\"");
            @__w.Write(this.RadDatePicker1.ClientID);
            @__w.Write("\");\r\n\t\tvar tb5locked = $get(\"");
            @__w.Write(this.tb5locked.ClientID);
            @__w.Write("\");\r\n\t\tvar tb5ooi = $get(\"");
            @__w.Write(this.tb5ooi.ClientID);
            // The event is cancelled unless all three tests pass: the third RadioAutoReply input
            // (Value 2) is checked, tb5locked is not "locked", and tb5ooi equals "override". For
            // example, with the Value 1 item checked the first test alone cancels. With Value 2
            // checked and tb5ooi empty, the third test cancels.
            @__w.Write("\");\r\n\r\n\t\tif (!r[2].checked || tb5locked.value == \"locked\" ||\r\n\t\t    tb5" +
                    "ooi.value != \"override\")\r\n\t\t    eventArgs.set_cancel(true);\r\n    }\r\n\r\n    func" +
                    "tion RadDatePicker2_PopupOpening(sender, eventArgs)\r\n    {\r\n        var r = $ge" +
                    "t(\"");
            // RadDatePicker2_PopupOpening is bound to RadDatePicker2 in __BuildControl__control23.
            // It reads the same radio list together with RadDatePicker2 and the tb6 hidden fields,
            // and its test continues in the resource slice written next.
            @__w.Write(this.RadioAutoReply.ClientID);
            @__w.Write("\").getElementsByTagName(\'input\');\r\n        var dt2 = $find(\"");
            @__w.Write(this.RadDatePicker2.ClientID);
            @__w.Write("\");\r\n\t\tvar tb6locked = $get(\"");
            @__w.Write(this.tb6locked.ClientID);
            @__w.Write("\");\r\n\t\tvar tb6ooi = $get(\"");
            @__w.Write(this.tb6ooi.ClientID);
            // The slice at offset 37894 with length 1225 continues the script and stops right
            // before the RadAjaxManager1 client id. The text that follows calls ajaxRequest on
            // that manager.
            this.WriteUTF8ResourceString(@__w, 37894, 1225, true);
            // The argument is "LockSetting" followed by the single character at index 5 of id. For
            // an id whose sixth character is 5, the request carries LockSetting5. The server
            // receives it through RadAjaxManager1_AjaxRequest, and the ajax setting from
            // __BuildControl__control43 then refreshes stoolmain and maincontainer.
            @__w.Write(this.RadAjaxManager1.ClientID);
            @__w.Write("\").ajaxRequest(\"LockSetting\" + id.substr(5, 1));\r\n\t\t}\r\n    }\r\n\r\n    functi" +
                    "on stoolmain_ClientButtonClicked(sender, eventArgs)\r\n    {\r\n\t\tchanged = false;\r" +
                    "\n        $find(\"");
            // stoolmain_ClientButtonClicked is bound to the toolbar in __BuildControlstoolmain. It
            // sets the script's changed flag to false before calling into RadAjaxManager1, and the
            // rest of the handler comes from the following slice.
            @__w.Write(this.RadAjaxManager1.ClientID);
            this.WriteUTF8ResourceString(@__w, 39119, 554, true);
            // Later slices read RadioAutoReply again and then switch chkreplyoption1 and
            // lblchkreplyopt1 as a pair. One branch removes the disabled attribute from both and
            // the other sets disabled on both, so the label's state matches the checkbox in either
            // branch.
            @__w.Write(this.RadioAutoReply.ClientID);
            this.WriteUTF8ResourceString(@__w, 39673, 624, true);
            @__w.Write(this.chkreplyoption1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkreplyopt1.ClientID);
            @__w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            @__w.Write(this.chkreplyoption1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            @__w.Write(this.lblchkreplyopt1.ClientID);
            @__w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSetting3(toolbar, toolbar" +
                    "Item)\r\n\t{\r\n\t\tvar rd = $get(\"");
            // EnableSetting3 reads RadioAutoReplyFreq. The test that chooses a branch is in the
            // resource slice that follows, and its outcome calls enable() or disable() on the
            // txtsubject client component.
            @__w.Write(this.RadioAutoReplyFreq.ClientID);
            this.WriteUTF8ResourceString(@__w, 40297, 624, true);
            @__w.Write(this.txtsubject.ClientID);
            @__w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.txtsubject.ClientID);
            @__w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSetting5(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t\tvar r = $get(\"");
            // EnableSetting5 pairs the radio list with RadDatePicker1 and tb5ooi, and the function
            // after it pairs the list with RadDatePicker2 and tb6ooi. This mirrors the two
            // popup-opening checks earlier in the script.
            @__w.Write(this.RadioAutoReply.ClientID);
            @__w.Write("\").getElementsByTagName(\'input\');\r\n\t    var dt1 = $find(\"");
            @__w.Write(this.RadDatePicker1.ClientID);
            @__w.Write("\");\r\n\t\tvar tb5ooi = $get(\"");
            @__w.Write(this.tb5ooi.ClientID);
            this.WriteUTF8ResourceString(@__w, 40921, 650, true);
            @__w.Write(this.RadioAutoReply.ClientID);
            @__w.Write("\").getElementsByTagName(\'input\');\r\n\t    var dt2 = $find(\"");
            @__w.Write(this.RadDatePicker2.ClientID);
            @__w.Write("\");\r\n\t\tvar tb6ooi = $get(\"");
            @__w.Write(this.tb6ooi.ClientID);
            this.WriteUTF8ResourceString(@__w, 41571, 680, true);
            // One branch switches RadEditor1 with set_mode(1). The other branch's call on
            // RadEditor1 continues in the final resource slice, which ends this method's output.
            @__w.Write(this.RadEditor1.ClientID);
            @__w.Write("\").set_mode(1);\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            @__w.Write(this.RadEditor1.ClientID);
            this.WriteUTF8ResourceString(@__w, 42251, 732, true);
        }
        
        /// <summary>
        /// Builds the head element with the title first and the script block second. The script's
        /// ClientID lookups run during rendering, once the whole tree exists, so placing the head
        /// before the form in the tree does not affect them.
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
        /// Describes the embedded script Scripts.Scripts.Misc.js, loaded from the assembly named
        /// Scripts. It is the only entry added to the script manager's Scripts collection.
        /// </summary>
        private global::System.Web.UI.ScriptReference @__BuildControl__control6() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Misc.js";
            return @__ctrl;
        }
        
        private void @__BuildControl__control5(global::System.Web.UI.ScriptReferenceCollection @__ctrl) {
            global::System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Creates the RadScriptManager and fills its Scripts collection through
        /// __BuildControl__control5. It is the first control added to form1, ahead of the other
        /// Telerik controls on the page.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// The stylesheet manager has only an ID here. It sits in form1 directly after the script
        /// manager.
        /// </summary>
        private global::Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The form decorator receives the page's stylesheet skin before its ID is set, the same
        /// order used by the other skinned builders in this class.
        /// </summary>
        private global::Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolbar's only button. SkinID is set before ApplyStyleSheetSkin so the Save
        /// skin is the one applied. Value "Save" is the fixed value client code can test, while
        /// Text and ToolTip hold the same localized string resolved when the tree is built.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBarButton @__BuildControl__control8() {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBarButton();
            @__ctrl.SkinID = "Save";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.Value = "Save";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private void @__BuildControl__control7(global::Telerik.Web.UI.RadToolBarItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadToolBarButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }
        
        private void @__BuildControl__control9(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            // The toolbar's collapse animation gets a Duration of 200 and the OutQuint easing
            // type.
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Builds stoolmain at full width with the single Save button. Clicks are handled in the
        /// browser by stoolmain_ClientButtonClicked from the head script. stoolmain is also one of
        /// the two controls refreshed after RadAjaxManager1 requests, shown under
        /// RadAjaxLoadingPanel1.
        /// </summary>
        private global::Telerik.Web.UI.RadToolBar @__BuildControlstoolmain() {
            global::Telerik.Web.UI.RadToolBar @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolBar();
            this.stoolmain = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "stoolmain";
            @__ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            @__ctrl.Attributes["style"] = "width: 100%;";
            this.@__BuildControl__control7(@__ctrl.Items);
            this.@__BuildControl__control9(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the auto-reply mode row. Like the other label spans on this page, its
        /// text comes from a render delegate, so it is looked up on each render.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control12() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        private void @__Render__control12(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Writes the Translation entry for the current-setting label. A missing entry would
            // leave the span without text rather than fail the build.
            @__w.Write(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrCurrentSetTo"));
        }
        
        /// <summary>
        /// Left cell of container1. It does not wrap, is top-aligned, and holds a whitespace
        /// literal and the mode label span.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// First auto-reply choice, Value 0, labelled by GeneralLblSvrDisable. ListItem texts are
        /// resolved once while the tree is built, so they follow the culture set by
        /// InitializeCulture in __BuildControlTree.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control15() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDisable"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second choice, Value 1, labelled by the AutoReplyPgLblSvrEnabledIndef entry.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control16() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrEnabledIndef"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Third choice, Value 2. The head script tests r[2].checked, and that index points to this
        /// item only while it stays third. Reordering or inserting items would change which choice
        /// lets the date pickers open.
        /// </summary>
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control17() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three mode items in the order 0, 1, 2, so each item's list position equals its
        /// Value.
        /// </summary>
        private void @__BuildControl__control14(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            global::System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates RadioAutoReply with tab index 1. The form's tab order continues with the date
        /// pickers (2 and 3), the checkbox (4), the frequency list (5), the subject (6) and the
        /// editor (7).
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList @__BuildControlRadioAutoReply() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            this.RadioAutoReply = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadioAutoReply";
            @__ctrl.TabIndex = ((short)(1));
            this.@__BuildControl__control14(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon im1, which is the click target of tooltip tt1. The tooltip finds it by this
        /// server ID, so renaming the icon means changing TargetControlID in __BuildControltt1 as
        /// well.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim1() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Right cell of container1. It wraps the mode list and im1 in a nested one-row table so
        /// the icon sits beside the list in its own top-aligned cell.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control13() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<table>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">" +
                        "\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl1;
            @__ctrl1 = this.@__BuildControlRadioAutoReply();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">" +
                        "\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControlim1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControl__control10(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// container1 is a server-side table row with its own ID. It holds the mode label cell and
        /// the list cell, added in that order by __BuildControl__control10.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlcontainer1() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.container1 = @__ctrl;
            @__ctrl.ID = "container1";
            this.@__BuildControl__control10(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the start-date row, with its text written at render time.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control18() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control18));
            return @__ctrl;
        }
        
        private void @__Render__control18(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Writes the GeneralLblSvrFrom entry as the start-date label.
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrFrom"));
        }
        
        /// <summary>
        /// Start picker client events. Popup opening goes to RadDatePicker1_PopupOpening, which can
        /// cancel it, and date selection goes to dtp_DateSelected, which is shared with
        /// RadDatePicker2.
        /// </summary>
        private void @__BuildControl__control19(global::Telerik.Web.UI.Calendar.DatePickerClientEvents @__ctrl) {
            @__ctrl.OnPopupOpening = "RadDatePicker1_PopupOpening";
            @__ctrl.OnDateSelected = "dtp_DateSelected";
        }
        
        private void @__BuildControl__control21(global::Telerik.Web.UI.InputClientEvents @__ctrl) {
            // Typing in the start date field raises dtinp_ValueChanged, the same handler used by
            // the end date input.
            @__ctrl.OnValueChanged = "dtinp_ValueChanged";
        }
        
        private void @__BuildControl__control20(global::Telerik.Web.UI.RadDateInput @__ctrl) {
            this.@__BuildControl__control21(@__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// Start-date picker, bounded by MinDate and MaxDate and displayed in d/M/yyyy format: day
        /// first, then month, without zero padding, so the fifth day of the third month shows as
        /// 5/3 followed by the four-digit year. Client events are attached after the bounds and
        /// format are set, through __BuildControl__control19 and __BuildControl__control20.
        /// </summary>
        private global::Telerik.Web.UI.RadDatePicker @__BuildControlRadDatePicker1() {
            global::Telerik.Web.UI.RadDatePicker @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadDatePicker();
            this.RadDatePicker1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadDatePicker1";
            @__ctrl.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            @__ctrl.MaxDate = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
            @__ctrl.DateInput.DateFormat = "d/M/yyyy";
            @__ctrl.TabIndex = ((short)(2));
            this.@__BuildControl__control19(@__ctrl.ClientEvents);
            this.@__BuildControl__control20(@__ctrl.DateInput);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon im5, placed after the start picker and used as the click target of tooltip
        /// tt5.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim5() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im5 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im5";
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control22() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control22));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the GeneralLblSvrTo entry as the end-date label.
        /// </summary>
        private void @__Render__control22(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrTo"));
        }
        
        private void @__BuildControl__control23(global::Telerik.Web.UI.Calendar.DatePickerClientEvents @__ctrl) {
            // End picker client events mirror the start picker's, except that popup opening goes
            // to RadDatePicker2_PopupOpening. That function checks the tb6 hidden fields instead
            // of the tb5 ones.
            @__ctrl.OnPopupOpening = "RadDatePicker2_PopupOpening";
            @__ctrl.OnDateSelected = "dtp_DateSelected";
        }
        
        private void @__BuildControl__control25(global::Telerik.Web.UI.InputClientEvents @__ctrl) {
            @__ctrl.OnValueChanged = "dtinp_ValueChanged";
        }
        
        private void @__BuildControl__control24(global::Telerik.Web.UI.RadDateInput @__ctrl) {
            this.@__BuildControl__control25(@__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// End-date picker with the same bounds and format as RadDatePicker1 and tab index 3. It is
        /// built after the start picker, so it follows it in the tree and in tab order.
        /// </summary>
        private global::Telerik.Web.UI.RadDatePicker @__BuildControlRadDatePicker2() {
            global::Telerik.Web.UI.RadDatePicker @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadDatePicker();
            this.RadDatePicker2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadDatePicker2";
            @__ctrl.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            @__ctrl.MaxDate = new System.DateTime(2020, 12, 31, 0, 0, 0, 0);
            @__ctrl.DateInput.DateFormat = "d/M/yyyy";
            @__ctrl.TabIndex = ((short)(3));
            this.@__BuildControl__control23(@__ctrl.ClientEvents);
            this.@__BuildControl__control24(@__ctrl.DateInput);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon im6 beside the end picker, used as the target of tooltip tt6.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim6() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im6 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML checkbox whose type and tab index are set through its attribute collection,
        /// with tab index 4 given as a string. Clicking it calls ToggleCheck(this) on the client.
        /// The head script enables or disables it together with lblchkreplyopt1.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__BuildControlchkreplyoption1() {
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkreplyoption1 = @__ctrl;
            @__ctrl.ID = "chkreplyoption1";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            @__ctrl.Attributes["tabindex"] = "4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label element for the checkbox. Its for attribute holds the literal text
        /// chkreplyoption1, so it is linked to the checkbox only while the checkbox's rendered id
        /// is that same text.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblchkreplyopt1() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkreplyopt1 = @__ctrl;
            @__ctrl.ID = "lblchkreplyopt1";
            @__ctrl.Attributes["for"] = "chkreplyoption1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderlblchkreplyopt1));
            return @__ctrl;
        }
        
        private void @__Renderlblchkreplyopt1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Writes the AutoReplyPgLblSvrOnlyReplyDirect entry as the checkbox label text.
            @__w.Write(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrOnlyReplyDirect"));
        }
        
        /// <summary>
        /// Info icon im2 beside the checkbox label, used as the target of tooltip tt2.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim2() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input built right after im2 in the checkbox cell. Because it is inside
        /// maincontainer, RadAjaxManager1 updates re-render it along with the rest of that div.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlchkreplyoption1_hiddeninp() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkreplyoption1_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkreplyoption1_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the reply-frequency row, with its text written at render time.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control28() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control28));
            return @__ctrl;
        }
        
        private void @__Render__control28(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Writes the AutoReplyPgLblSvrReplyFrequency entry as the frequency label.
            @__w.Write(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrReplyFrequency"));
        }
        
        /// <summary>
        /// Left cell of container2, laid out the same way as the left cell of container1.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control27() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control28();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control31() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0";
            // Frequency choice Value 0, labelled by AutoReplyPgLblSvrEveryTime and resolved at
            // build time.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrEveryTime"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control32() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1";
            // Frequency choice Value 1, labelled by AutoReplyPgLblSvrOnceADay.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrOnceADay"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control33() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "2";
            // Frequency choice Value 2, labelled by AutoReplyPgLblSvrWholeVacation.
            @__ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrWholeVacation"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the frequency items in the order 0, 1, 2. EnableSetting3 in the head script reads
        /// this list's state to decide whether txtsubject is enabled, so changing the item order
        /// can change that client behaviour.
        /// </summary>
        private void @__BuildControl__control30(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            global::System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control31();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control33();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates RadioAutoReplyFreq with tab index 5 and fills it through
        /// __BuildControl__control30.
        /// </summary>
        private global::System.Web.UI.WebControls.RadioButtonList @__BuildControlRadioAutoReplyFreq() {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            this.RadioAutoReplyFreq = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadioAutoReplyFreq";
            @__ctrl.TabIndex = ((short)(5));
            this.@__BuildControl__control30(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon im3 beside the frequency list, used as the target of tooltip tt3.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim3() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Right cell of container2. It uses the same nested one-row table as container1 so im3
        /// sits next to the list.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control29() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t<table>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">" +
                        "\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl1;
            @__ctrl1 = this.@__BuildControlRadioAutoReplyFreq();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">" +
                        "\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControlim3();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControl__control26(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control27();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control29();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// container2 is the server-side row for reply frequency. It holds the label cell and the
        /// list cell.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlcontainer2() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.container2 = @__ctrl;
            @__ctrl.ID = "container2";
            this.@__BuildControl__control26(@__ctrl.Cells);
            return @__ctrl;
        }
        
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control36() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control36));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the GeneralLblSvrSubject entry as the subject label.
        /// </summary>
        private void @__Render__control36(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrSubject"));
        }
        
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control35() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control36();
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        private void @__BuildControl__control38(global::Telerik.Web.UI.InputClientEvents @__ctrl) {
            // Key presses in the subject box go to radtxt_KeyPress from the page's client script.
            @__ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Subject box, 300 pixels wide with tab index 6. Its enabled state can also be changed on
        /// the client by EnableSetting3.
        /// </summary>
        private global::Telerik.Web.UI.RadTextBox @__BuildControltxtsubject() {
            global::Telerik.Web.UI.RadTextBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadTextBox();
            this.txtsubject = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtsubject";
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Pixel(300);
            @__ctrl.TabIndex = ((short)(6));
            this.@__BuildControl__control38(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon im4 after the subject box, used as the target of tooltip tt4.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim4() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Right cell of container3. It holds the subject box and im4 separated by whitespace
        /// literals.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control37() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::Telerik.Web.UI.RadTextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtsubject();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControlim4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControl__control34(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control35();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// container3 is the server-side row for the subject. Its cells are added by
        /// __BuildControl__control34.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlcontainer3() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.container3 = @__ctrl;
            @__ctrl.ID = "container3";
            this.@__BuildControl__control34(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon im7, which sits inside the message label div rather than in a cell of its own.
        /// It is the target of tooltip tt7.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControlim7() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.im7 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "im7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Message label div. im7 is added as its only child, but the render delegate takes over
        /// the div's content, so the icon appears only because __Render__control41 renders it
        /// explicitly.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control41() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.Attributes["class"] = "formlabel";
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlim7();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control41));
            return @__ctrl;
        }
        
        private void @__Render__control41(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\t\t\t\t\t\t");
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMessage"));
            @__w.Write("\r\n\t\t\t\t\t\t");
            // Renders the div's first child. That child is im7, because it is the only child added
            // in __BuildControl__control41. Adding another child before it would make this call
            // render that control and leave the icon out.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\t\t");
        }
        
        /// <summary>
        /// Message editor that allows design, HTML and preview modes, is 500 pixels tall and has
        /// tab index 7. Its tools come from the ToolsFile path. EnableAjaxSkinRendering is on, and
        /// the editor sits inside maincontainer, which RadAjaxManager1 updates refresh. The head
        /// script switches its mode with set_mode.
        /// </summary>
        private global::Telerik.Web.UI.RadEditor @__BuildControlRadEditor1() {
            global::Telerik.Web.UI.RadEditor @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadEditor();
            this.RadEditor1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadEditor1";
            @__ctrl.EditModes = global::Telerik.Web.UI.EditModes.Design |
                global::Telerik.Web.UI.EditModes.Html |
                global::Telerik.Web.UI.EditModes.Preview;
            @__ctrl.Height = global::System.Web.UI.WebControls.Unit.Pixel(500);
            @__ctrl.ToolsFile = "~/App_Data/ToolsFile.xml";
            @__ctrl.EnableAjaxSkinRendering = true;
            @__ctrl.TabIndex = ((short)(7));
            return @__ctrl;
        }
        
        /// <summary>
        /// A single cell spanning both columns, so the message label and the editor use the full
        /// width of the form table. The trailing break literal follows the editor.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control40() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            @__ctrl.VAlign = "top";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control41();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::Telerik.Web.UI.RadEditor @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadEditor1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        private void @__BuildControl__control39(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// container4 is the server-side row for the message. It has one cell only, added by
        /// __BuildControl__control39.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlcontainer4() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.container4 = @__ctrl;
            @__ctrl.ID = "container4";
            this.@__BuildControl__control39(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a SettingInfo user control and initializes it against this.Page before setting
        /// its ID. Every sinfo builder does the same, and each instance is hosted in the tooltip
        /// with the matching number.
        /// </summary>
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo1() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip for im1. It opens on click, is placed top-centre relative to the icon with no
        /// animation or callout, and hides when the pointer leaves the tooltip. Because IsClientID
        /// is false, TargetControlID im1 is read as a server ID. Its content is sinfo1 between
        /// whitespace literals, and tt2 through tt7 repeat this setup for their own icons and sinfo
        /// instances.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt1() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt1";
            @__ctrl.TargetControlID = "im1";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo2() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo2";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt2 is paired with im2, the icon next to the checkbox label, and hosts sinfo2.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt2() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt2";
            @__ctrl.TargetControlID = "im2";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo3() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo3";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt3 is paired with im3 beside the frequency list and hosts sinfo3.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt3() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt3";
            @__ctrl.TargetControlID = "im3";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo4() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo4";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt4 is paired with im4 after the subject box and hosts sinfo4.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt4() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt4";
            @__ctrl.TargetControlID = "im4";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo5() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo5 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo5";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt5 is paired with im5 next to the start-date picker and hosts sinfo5.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt5() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt5";
            @__ctrl.TargetControlID = "im5";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo6() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo6 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo6";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt6 is paired with im6 next to the end-date picker and hosts sinfo6.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt6() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt6 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt6";
            @__ctrl.TargetControlID = "im6";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo6();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        private global::ASP.webmail_control_settinginfo_ascx @__BuildControlsinfo7() {
            global::ASP.webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new global::ASP.webmail_control_settinginfo_ascx();
            this.sinfo7 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfo7";
            return @__ctrl;
        }
        
        /// <summary>
        /// tt7 is paired with im7 inside the message label div and hosts sinfo7.
        /// </summary>
        private global::Telerik.Web.UI.RadToolTip @__BuildControltt7() {
            global::Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadToolTip();
            this.tt7 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "tt7";
            @__ctrl.TargetControlID = "im7";
            @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::ASP.webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.@__BuildControlsinfo7();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds maincontainer, the div that RadAjaxManager1 requests refresh. It contains the
        /// form-area table with rows for mode, start date, end date, the checkbox, frequency,
        /// subject and message, followed by all seven tooltips. Icons and tooltips are both inside
        /// this div, so an ajax refresh re-renders them together.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlmaincontainer() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.maincontainer = @__ctrl;
            @__ctrl.ID = "maincontainer";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t<table class=\"form-area\">\r\n\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControlcontainer1();
            @__parser.AddParsedSubObject(@__ctrl1);
            // The start and end date rows are plain literal markup rather than server rows. Only
            // their label spans, pickers and icons are server controls.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::Telerik.Web.UI.RadDatePicker @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadDatePicker1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t&nbsp;"));
            global::System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.@__BuildControlim5();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t" +
                        "\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control22();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::Telerik.Web.UI.RadDatePicker @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadDatePicker2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t&nbsp;"));
            global::System.Web.UI.WebControls.Image @__ctrl7;
            @__ctrl7 = this.@__BuildControlim6();
            @__parser.AddParsedSubObject(@__ctrl7);
            // The checkbox row leaves its first cell empty, so the checkbox, its label, im2 and
            // the hidden input line up in the value column under the pickers.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\"></td>\r\n" +
                        "\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl8;
            @__ctrl8 = this.@__BuildControlchkreplyoption1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl9;
            @__ctrl9 = this.@__BuildControllblchkreplyopt1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Image @__ctrl10;
            @__ctrl10 = this.@__BuildControlim2();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl11;
            @__ctrl11 = this.@__BuildControlchkreplyoption1_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl12;
            @__ctrl12 = this.@__BuildControlcontainer2();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl13;
            @__ctrl13 = this.@__BuildControlcontainer3();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl14;
            @__ctrl14 = this.@__BuildControlcontainer4();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t</table>\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl15;
            @__ctrl15 = this.@__BuildControltt1();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl16;
            @__ctrl16 = this.@__BuildControltt2();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl17;
            @__ctrl17 = this.@__BuildControltt3();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl18;
            @__ctrl18 = this.@__BuildControltt4();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl19;
            @__ctrl19 = this.@__BuildControltt5();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl20;
            @__ctrl20 = this.@__BuildControltt6();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t"));
            global::Telerik.Web.UI.RadToolTip @__ctrl21;
            @__ctrl21 = this.@__BuildControltt7();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field read by the start-date popup check, where the value "locked" cancels
        /// opening. It is placed in form1 outside maincontainer, so RadAjaxManager1 updates, which
        /// target only stoolmain and maincontainer, do not re-render it.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControltb5locked() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.tb5locked = @__ctrl;
            @__ctrl.ID = "tb5locked";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field that must equal "override" for the start-date popup check to pass.
        /// EnableSetting5 also reads it. Like tb5locked, it lies outside the ajax-updated controls.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControltb5ooi() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.tb5ooi = @__ctrl;
            @__ctrl.ID = "tb5ooi";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field that plays the role of tb5locked for the end-date picker and is read by
        /// RadDatePicker2_PopupOpening.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControltb6locked() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.tb6locked = @__ctrl;
            @__ctrl.ID = "tb6locked";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field that plays the role of tb5ooi for the end-date picker and is read by the
        /// function after EnableSetting5.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControltb6ooi() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.tb6ooi = @__ctrl;
            @__ctrl.ID = "tb6ooi";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Updated control stoolmain, shown with RadAjaxLoadingPanel1 during the request. Both
        /// entries are matched by ID string, so renaming either control means changing these
        /// strings.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control45() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "stoolmain";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// maincontainer is refreshed as well, but no LoadingPanelID is named for it here.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control46() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "maincontainer";
            return @__ctrl;
        }
        
        private void @__BuildControl__control44(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control45();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control46();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// The ajax setting is keyed on RadAjaxManager1 itself. Requests raised by ajaxRequest on
        /// the manager, such as the LockSetting requests from the head script, update the two
        /// controls listed in __BuildControl__control44.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control43() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control44(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control42(global::Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Ajax manager with inline update-panel rendering. Its AjaxRequest event is wired to
        /// RadAjaxManager1_AjaxRequest after the settings are built, so the string each client
        /// ajaxRequest passes, for example LockSetting5, arrives as that handler's argument.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = global::System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control42(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel named by the stoolmain update entry. It has skin transparency enabled, its
        /// background positioned at the top, and a whitespace literal as its only content.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = global::Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Localized window command texts (OK, Cancel, Close, Maximize, Minimize, No, Yes, PinOff,
        /// PinOn, Reload, Restore). Each is converted from the Translation resource while the tree
        /// is built, under the culture set by InitializeCulture.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowLocalization @__BuildControl__control47() {
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager stored in Singleton, which carries the localization object from
        /// __BuildControl__control47 for windows it opens.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            global::Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control47();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input whose value holds the localized JavaGeneralSettingIfYouContinue text. Name
        /// is set explicitly to the same string as the ID. pageLoad in the head script keeps only
        /// this field's client id, so scripts read the text from the element when they need it.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
            @__ctrl.Attributes["type"] = "hidden";
            @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles form1 in order: script manager, stylesheet manager, form decorator, then the
        /// toolbar in its own full-width table, then maincontainer, the four hidden lock fields,
        /// the ajax manager, loading panel, window manager and the hidden message field. Each
        /// builder runs just before its control is added, so its field is set before anything later
        /// refers to it.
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
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <table width=\"100%\">\r\n        <tr>\r\n            <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            global::Telerik.Web.UI.RadToolBar @__ctrl4;
            @__ctrl4 = this.@__BuildControlstoolmain();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n\t</table>\r\n\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            @__ctrl5 = this.@__BuildControlmaincontainer();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl6;
            @__ctrl6 = this.@__BuildControltb5locked();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl7;
            @__ctrl7 = this.@__BuildControltb5ooi();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8;
            @__ctrl8 = this.@__BuildControltb6locked();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl9;
            @__ctrl9 = this.@__BuildControltb6ooi();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadAjaxManager @__ctrl10;
            @__ctrl10 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl11;
            @__ctrl11 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadWindowManager @__ctrl12;
            @__ctrl12 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl13;
            @__ctrl13 = this.@__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the html element with the head, then a body with class admin that wraps form1.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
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
            // The dir attribute is set after the children are added, from the TextDirection
            // resource, so the page's text direction follows the request culture.
            @__ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Root builder. It turns on scroll-position restore across postbacks and calls
        /// InitializeCulture before any child builder runs. Every build-time resource lookup (list
        /// items, toolbar text, window labels, the hidden message) therefore uses the request
        /// culture. It then adds the doctype literal followed by the html element.
        /// </summary>
        private void @__BuildControlTree(global::ASP.webmail_setting_autoreply_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Entry point where the page framework sets up this instance before the rest of the page
        /// life cycle. The order of the steps below matters.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The resource pointer is set before the tree is built. Rendering later resolves every
            // WriteUTF8ResourceString offset against this shared block, starting from 0.
            this.SetStringResourcePointer(global::ASP.webmail_setting_autoreply_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // File dependencies are attached after the tree is built, using the object prepared
            // once in the constructor.
            this.AddWrappedFileDependencies(global::ASP.webmail_setting_autoreply_aspx.@__fileDependencies);
            // Request validation is switched on last, so form, query-string and cookie values are
            // validated when page code later reads them.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same type hash
        /// to the framework.
        /// </summary>
        public override int GetTypeHashCode() {
            return -887012019;
        }
        
        /// <summary>
        /// IHttpHandler entry point. It passes the context straight to the base page, which runs
        /// the page life cycle, including FrameworkInitialize.
        /// </summary>
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
