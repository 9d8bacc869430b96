/*
 * Builds the full control tree for the alias edit page and renders its markup. The constructor
 * fills three static fields once per type: the string resource, which holds long markup chunks,
 * and the file dependency list. FrameworkInitialize then points the page at that resource, calls
 * __BuildControlTree, and that call works down through the html, head and form builders to one
 * builder per control. The page has two validation groups. "gu" covers the alias name and
 * description checked by cmdsave, and "gd" covers the email editor inside the RadGrid1 edit form
 * checked by cmdsavem. Most postbacks from the grid, its context menu, cmdsave and the ajax
 * manager are sent as partial updates through the ajax settings of RadAjaxManager1.
 */
#pragma warning disable 1591

namespace ASP
{
    
    
    /// <summary>
    /// webadmin_alias_editalias_aspx 的类。
    /// </summary>
    /// <remarks>
    /// 自动生成的类。
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "4.0.0.0")]
    public class webadmin_alias_editalias_aspx : global::WebAdmin_Alias_EditAlias, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true once the first constructed instance has filled __stringResource and
        /// __fileDependencies; every later instance sees true and skips reading them again.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object returned by ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer, after which WriteUTF8ResourceString and
        /// CreateResourceBasedLiteralControl read markup chunks from it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the two dependency paths. It is shared by all instances and attached to
        /// each one in FrameworkInitialize through AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs before FrameworkInitialize, which reads both static resources. The static branch
        /// must therefore have filled them by then, or SetStringResourcePointer and
        /// AddWrappedFileDependencies would receive null.
        /// </summary>
        public webadmin_alias_editalias_aspx() {
            string[] dependencies;
            // The virtual path is an instance property, so it is assigned on every construction,
            // outside the one-time static branch.
            this.AppRelativeVirtualPath = "~/WebAdmin/Alias/EditAlias.aspx";
            if ((webadmin_alias_editalias_aspx.@__initialized == false)) {
                webadmin_alias_editalias_aspx.@__stringResource = this.ReadStringResource();
                // The two dependencies are the markup file and its code file, in that order.
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Alias/EditAlias.aspx";
                dependencies[1] = "~/WebAdmin/Alias/EditAlias.aspx.cs";
                webadmin_alias_editalias_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                webadmin_alias_editalias_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The title has no child controls. Its text comes from __Render__control4 at render time,
        /// so it follows the culture of the current request.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            // A render delegate replaces normal child rendering. Whatever the delegate writes
            // becomes the whole content of the title element.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The title text is the AliasPgLblSvrTitleEditAlias entry of the Translation global
            // resources. The cast to object selects the Write(object) overload.
            @__w.Write((object)(base.GetGlobalResourceObject("Translation", "AliasPgLblSvrTitleEditAlias")));
        }
        
        /// <summary>
        /// Stores the block in the RadScriptBlock1 field before configuring it, so the page can
        /// reach it by field as well as by ID.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Emits one script. The first resource chunk comes first, then a JavaScript assignment for
        /// each server control's ClientID, then a SetResourceText function that copies translated
        /// strings into script variables. ClientIDs are written at render time because they depend
        /// on the naming containers of the final tree, which are not known when the chunk is
        /// stored.
        /// </summary>
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes 628 characters starting at offset 0 of the shared resource; the final true is
            // the ASCII-only flag. The form template uses the following chunks end to end:
            // 628+284=912, 912+337=1249, 1249+418=1667 and 1667+259=1926, so each chunk starts
            // where the previous one stops.
            base.WriteUTF8ResourceString(@__w, 0, 628, true);
            // The preceding chunk ends just after an opening double quote, so this ClientID lands
            // inside a script string literal. The write that follows closes that literal with a
            // quote and semicolon.
            @__w.Write(this.@txtalsname.ClientID);
            @__w.Write("\";\r\n        txtdesc = \"");
            @__w.Write(this.@txtdesc.ClientID);
            // Each fragment closes the previous string with a quote and semicolon and opens the
            // next variable assignment, so the control IDs come out as txtdesc, cbm, RadGrid1,
            // RadAjaxManager1 and RadContextMenu1 in turn.
            @__w.Write("\";\r\n\t\tcbm = \"");
            @__w.Write(this.@cbm.ClientID);
            @__w.Write("\";\r\n        RadGrid1 = \"");
            @__w.Write(this.@RadGrid1.ClientID);
            @__w.Write("\";\r\n        RadAjaxManager1 = \"");
            @__w.Write(this.@RadAjaxManager1.ClientID);
            @__w.Write("\";\r\n        RadContextMenu1 = \"");
            @__w.Write(this.@RadContextMenu1.ClientID);
            // After the last ID it calls SetResourceText, closes the surrounding function with a
            // brace, and begins SetResourceText. The translated strings are therefore assigned
            // only when that surrounding function runs.
            @__w.Write("\";\r\n        SetResourceText();\r\n    }\r\n\r\n\tfunction SetResourceText()\r\n    {\r\n        JavaGeneralDoYouWantSaveChange = '");
            // Each translated string is written between single quotes as the value of a script
            // variable named after its resource key.
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange"));
            @__w.Write("';\r\n        JavaGeneralConfirmSaveChanges = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges"));
            @__w.Write("';\r\n        JavaRecordPleaseSelectRecord = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            @__w.Write("';\r\n        JavaRecordAreYouSure = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            @__w.Write("';\r\n        JavaRecordConfirm = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            // The ExceptionEmailAddress keys set here in script are the same keys whose text the
            // emailRequired and validateEm validators in the grid edit form use server-side.
            @__w.Write("';\r\n        ExceptionEmailAddress = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddress"));
            @__w.Write("';\r\n        ExceptionEmailAddressRequired = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"));
            @__w.Write("';\r\n        ExceptionEmailAddressInvalid = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressInvalid"));
            @__w.Write("';\r\n        AliasPgLblSvrTitleEditAlias = '");
            @__w.Write(base.GetGlobalResourceObject("Translation", "AliasPgLblSvrTitleEditAlias"));
            // Closes SetResourceText with a brace and ends the script element, leaving the
            // surrounding head indentation in place.
            @__w.Write("';\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Children are added in markup order, title then script block. Both renderings therefore
        /// sit in the head in that order.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            // AddParsedSubObject appends each child the way the markup parser would, so the order
            // of calls becomes the order in the head.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::Telerik.Web.UI.RadScriptBlock @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Refers to a script embedded in the "Scripts" assembly by its manifest resource name, not
        /// to a file path.
        /// </summary>
        private global::System.Web.UI.ScriptReference @__BuildControl__control6() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.Alias.Scripts.EditAlias.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// A second embedded script from the same assembly, added after the page script by
        /// __BuildControl__control5.
        /// </summary>
        private global::System.Web.UI.ScriptReference @__BuildControl__control7() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the scm script collection with the page script first and the utility script
        /// second.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            global::System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Stores the manager in the scm field. It is the first control added to form1, ahead of
        /// the Telerik controls that need a script manager on the page.
        /// </summary>
        private global::Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // The script references are attached before the manager is returned and added to the
            // form.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// A style sheet manager with only an ID. It is stored in RadStyleSheetManager1 and placed
        /// right after the inline script in form1.
        /// </summary>
        private global::Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Applies the page's style sheet theme skin before any property is set, so values set in
        /// markup win over skin values. The same order appears in every builder that calls
        /// ApplyStyleSheetSkin.
        /// </summary>
        private global::Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// A span with class formlabel whose text comes from __Render__control8 at render time
        /// instead of from child controls.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }
        
        private void @__Render__control8(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Label text for the alias name row, from the Translation resources.
            @__w.Write(base.GetGlobalResourceObject("Translation", "AliasPgLblSvrAliasName"));
        }
        
        /// <summary>
        /// txtalsname is read-only and gets tab order 1. With ReadOnly set, ASP.NET does not load
        /// the posted value back into Text, so its text on postback comes from server-side state
        /// and not from the browser.
        /// </summary>
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtalsname() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtalsname = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtalsname";
            @__ctrl.ReadOnly = true;
            @__ctrl.TabIndex = ((short)(1));
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires txtalsname to be non-empty within group "gu", which only cmdsave triggers. The
        /// "*" child is shown beside the field, while ErrorMessage goes to the vs summary.
        /// </summary>
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlalsnameRequired() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.alsnameRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "alsnameRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtalsname";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            // Convert.ToString turns a null resource into an empty string, so a missing
            // ExceptionAliasRequiredName leaves an empty message and not a null one. ToolTip reads
            // the same key.
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionAliasRequiredName"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionAliasRequiredName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Description label span, built the same way as the alias name label with its text from a
        /// render delegate.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control9));
            return @__ctrl;
        }
        
        private void @__Render__control9(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDescription"));
        }
        
        /// <summary>
        /// Free-text description, 250 pixels wide, second in tab order and checked by descRequired.
        /// </summary>
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtdesc() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtdesc = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtdesc";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(250);
            @__ctrl.TabIndex = ((short)(2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires txtdesc to be non-empty in group "gu". Together with alsnameRequired it decides
        /// whether a cmdsave click passes validation.
        /// </summary>
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControldescRequired() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.descRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "descRequired";
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.ControlToValidate = "txtdesc";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            // Error text and tooltip both come from ExceptionDescriptionRequired; as with
            // alsnameRequired, a null resource becomes an empty string.
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionDescriptionRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionDescriptionRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the chkvi checkbox row, text from GeneralLblSvrVisibleInternal.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }
        
        private void @__Render__control10(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrVisibleInternal"));
        }
        
        /// <summary>
        /// chkvi takes tab order 3 and has no validator, so either checked state passes "gu"
        /// validation.
        /// </summary>
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkvi() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.chkvi = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkvi";
            @__ctrl.TabIndex = ((short)(3));
            return @__ctrl;
        }
        
        /// <summary>
        /// vs lists the ErrorMessage of each failed validator in group "gu". With ShowMessageBox
        /// false it shows them in the page only, with no alert box.
        /// </summary>
        private global::System.Web.UI.WebControls.ValidationSummary @__BuildControlvs() {
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ValidationSummary();
            this.vs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "vs";
            @__ctrl.ShowMessageBox = false;
            @__ctrl.ValidationGroup = "gu";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the members row that holds cbm, cmdadd and the lookup link.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        private void @__Render__control11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMembers"));
        }
        
        /// <summary>
        /// Collapse animation for the cbm dropdown: 200 milliseconds with the OutQuint easing. The
        /// same values are used for cbem, the filter menu and the context menu.
        /// </summary>
        private void @__BuildControl__control12(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// cbm loads items on demand: typing raises the server ItemsRequested event handled by
        /// cbm_ItemsRequested, with the three client handlers running around each request. It
        /// belongs to no validation group, so neither cmdsave nor cmdsavem checks its text.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox @__BuildControlcbm() {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            this.cbm = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbm";
            @__ctrl.AllowCustomText = true;
            @__ctrl.EnableLoadOnDemand = true;
            @__ctrl.MarkFirstMatch = false;
            @__ctrl.HighlightTemplatedItems = true;
            // The combo waits 200 milliseconds after the last keystroke before sending an item
            // request, so fast typing produces one request and not one per key.
            @__ctrl.ItemRequestTimeout = 200;
            // The more-results box and virtual scrolling ask for further items as the list
            // scrolls. The form-level override of get_endOfItems keeps the combo from treating the
            // list as complete.
            @__ctrl.ShowMoreResultsBox = true;
            @__ctrl.EnableVirtualScrolling = true;
            @__ctrl.EnableScreenBoundaryDetection = true;
            @__ctrl.OnClientItemsRequesting = "cbm_ClientItemsRequesting";
            @__ctrl.OnClientItemsRequested = "cbm_ClientItemsRequested";
            @__ctrl.OnClientKeyPressing = "cbm_ClientKeyPressing";
            @__ctrl.AutoCompleteSeparator = ";";
            @__ctrl.Filter = global::Telerik.Web.UI.RadComboBoxFilter.Contains;
            @__ctrl.ShowDropDownOnTextboxClick = false;
            @__ctrl.IsCaseSensitive = false;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(255);
            @__ctrl.TabIndex = ((short)(4));
            // Collapse animation configured on the combo's own CollapseAnimation object before the
            // loading message is set.
            this.@__BuildControl__control12(@__ctrl.CollapseAnimation);
            @__ctrl.LoadingMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLbSvrLoading"), global::System.Globalization.CultureInfo.CurrentCulture);
            // The server handler is attached last, after every setting, so the combo is fully
            // configured when the handler is registered.
            @__ctrl.ItemsRequested += new global::Telerik.Web.UI.RadComboBoxItemsRequestedEventHandler(this.cbm_ItemsRequested);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdadd is a plain HTML button handled entirely by the client function cmdadd_click. Its
        /// tab index is set as a raw attribute because HtmlInputButton exposes no TabIndex
        /// property.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdadd() {
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdadd = @__ctrl;
            @__ctrl.ID = "cmdadd";
            // type="button" keeps the browser from submitting the form on click. CausesValidation
            // false keeps it out of page validation.
            @__ctrl.Attributes["type"] = "button";
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "cmdadd_click();";
            @__ctrl.Attributes["tabindex"] = "5";
            // The button caption comes from GeneralLblSvrAdd, converted with the current culture.
            @__ctrl.Value = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrAdd"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The "javascript:;" href does nothing on its own. The onclick returns the result of
        /// OpenLookup, so a false result cancels the link's default navigation.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlAnchor @__BuildControl__control13() {
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            @__ctrl.HRef = "javascript:;";
            @__ctrl.Attributes["onclick"] = "return OpenLookup();";
            @__ctrl.Attributes["class"] = "hyperlink";
            @__ctrl.Attributes["tabindex"] = "6";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control13));
            return @__ctrl;
        }
        
        /// <summary>
        /// Link text from GeneralLblSvLookup, written inside the anchor by the render delegate.
        /// </summary>
        private void @__Render__control13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvLookup"));
        }
        
        /// <summary>
        /// Columns can be resized, and the grid grows or shrinks with them instead of keeping a
        /// fixed width.
        /// </summary>
        private void @__BuildControl__control15(global::Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        /// <summary>
        /// Rows can be selected; together with AllowMultiRowSelection on RadGrid1, several rows can
        /// be selected at once.
        /// </summary>
        private void @__BuildControl__control16(global::Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Right-clicking a row calls RadGrid1_RowContextMenu, and double-clicking one calls
        /// RadGrid1_RowDblClick, both in client script.
        /// </summary>
        private void @__BuildControl__control17(global::Telerik.Web.UI.GridClientEvents @__ctrl) {
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
        }
        
        /// <summary>
        /// Columns can be hidden and reordered on the client without a postback, rows can be
        /// dragged and dropped, and keyboard navigation is on. Dragging to group is off, which
        /// matches ShowGroupPanel false on RadGrid1.
        /// </summary>
        private void @__BuildControl__control14(global::Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = false;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            @__ctrl.AllowRowsDragDrop = true;
            // Resizing, selecting and client event settings are filled in on the grid's own
            // sub-objects and not replaced.
            this.@__BuildControl__control15(@__ctrl.Resizing);
            this.@__BuildControl__control16(@__ctrl.Selecting);
            this.@__BuildControl__control17(@__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// The pager shows previous and next links plus page numbers.
        /// </summary>
        private void @__BuildControl__control18(global::Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = global::Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        /// <summary>
        /// SkinID is set before ApplyStyleSheetSkin, so the named "Refresh" skin is applied and not
        /// the default Image skin.
        /// </summary>
        private global::System.Web.UI.WebControls.Image @__BuildControl__control22() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imrefresh";
            return @__ctrl;
        }
        
        /// <summary>
        /// The refresh link sits in the grid command item. Its CommandName "RebindGrid" bubbles up
        /// to RadGrid1, which raises ItemCommand and asks for fresh data through NeedDataSource.
        /// </summary>
        private global::System.Web.UI.WebControls.LinkButton @__BuildControl__control21() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            // Ties the control to this page as its template control, since it is built inside a
            // template and not directly in the page tree.
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "refreshlink";
            @__ctrl.CommandName = "RebindGrid";
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control22();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control21));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the first child, the refresh image added in __BuildControl__control21, and then
        /// the translated "Refresh" text, so the icon comes before the label. It relies on the
        /// image being child zero.
        /// </summary>
        private void @__Render__control21(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"));
        }
        
        /// <summary>
        /// Builds the body of the command item template: the refresh link wrapped in a div with 5
        /// pixels of vertical padding.
        /// </summary>
        private void @__BuildControl__control20(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
                            <div style=""padding:5px 0px;"">
                                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control21();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
                            </div>
                        "));
        }
        
        /// <summary>
        /// The row indicator column header is fixed at 20 pixels.
        /// </summary>
        private void @__BuildControl__control24(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        /// <summary>
        /// The row indicator column is assigned to the table view's RowIndicatorColumn property and
        /// not added to Columns.
        /// </summary>
        private global::Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control23() {
            global::Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control24(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// The expand/collapse column header is also 20 pixels wide.
        /// </summary>
        private void @__BuildControl__control26(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        /// <summary>
        /// Assigned to ExpandCollapseColumn on the table view, like the row indicator column.
        /// </summary>
        private global::Telerik.Web.UI.GridExpandColumn @__BuildControl__control25() {
            global::Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control26(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// The grid's one data column shows the StringValue field of each row under the translated
        /// email address header. UniqueName matches the field name so code can find the column by
        /// it.
        /// </summary>
        private global::Telerik.Web.UI.GridBoundColumn @__BuildControl__control28() {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "StringValue";
            @__ctrl.UniqueName = "StringValue";
            @__ctrl.HeaderText = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single bound column. AutoGenerateColumns is false on RadGrid1, so no other data
        /// columns appear.
        /// </summary>
        private void @__BuildControl__control27(global::Telerik.Web.UI.GridColumnCollection @__ctrl) {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl1);
        }
        
        private void @__BuildControl__control32(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// cbem is the email editor inside the grid edit form. Its ID "cbem" is relied on by
        /// emailRequired, validateEm and __ExtractValues__control30, so renaming it breaks
        /// validation and value extraction together. It is built per edit form, so no page field
        /// holds it.
        /// </summary>
        private global::Telerik.Web.UI.RadComboBox @__BuildControl__control31() {
            global::Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadComboBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cbem";
            @__ctrl.AllowCustomText = true;
            @__ctrl.EnableLoadOnDemand = true;
            @__ctrl.MarkFirstMatch = false;
            @__ctrl.HighlightTemplatedItems = true;
            @__ctrl.ItemRequestTimeout = 200;
            @__ctrl.ShowMoreResultsBox = true;
            @__ctrl.EnableVirtualScrolling = true;
            @__ctrl.EnableScreenBoundaryDetection = true;
            @__ctrl.OnClientItemsRequesting = "cbem_ClientItemsRequesting";
            @__ctrl.OnClientItemsRequested = "cbem_ClientItemsRequested";
            @__ctrl.OnClientKeyPressing = "cbem_ClientKeyPressing";
            @__ctrl.AutoCompleteSeparator = ";";
            @__ctrl.Filter = global::Telerik.Web.UI.RadComboBoxFilter.Contains;
            @__ctrl.ShowDropDownOnTextboxClick = false;
            @__ctrl.IsCaseSensitive = false;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(255);
            // Belongs to group "gd", the group cmdsavem validates. Changes in the combo trigger
            // validation of that group.
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.CausesValidation = true;
            this.@__BuildControl__control32(@__ctrl.CollapseAnimation);
            @__ctrl.LoadingMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLbSvrLoading"), global::System.Globalization.CultureInfo.CurrentCulture);
            // Fills the combo text from the row being edited when the edit form is data-bound. The
            // ItemsRequested handler serves load-on-demand requests, as for cbm.
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control31);
            @__ctrl.ItemsRequested += new global::Telerik.Web.UI.RadComboBoxItemsRequestedEventHandler(this.cbem_ItemsRequested);
            return @__ctrl;
        }

        public void @__DataBinding__control31(object sender, global::System.EventArgs e) {
            global::Telerik.Web.UI.RadComboBox target;
            target = ((global::Telerik.Web.UI.RadComboBox)(sender));
            global::Telerik.Web.UI.GridItem Container = ((global::Telerik.Web.UI.GridItem)(target.BindingContainer));
            if ((this.Page.GetDataItem() != null)) {
                // Eval reads StringValue from the current data item. Convert.ToString turns a null
                // value into an empty string.
                target.Text = global::System.Convert.ToString(this.Eval("StringValue"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// Holds two static strings with one data-bound slot between them. At render time it writes
        /// static string 0, then the bound value, then static string 1, which produces the opening
        /// of an anchor whose onclick calls OpenEditLookup with the row's email.
        /// </summary>
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control33() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            // Static part 0 ends inside the single-quoted script argument, so the bound value is
            // written directly into that argument.
            @__ctrl.SetStaticString(0, @"&nbsp;&nbsp;
                                            <a href=""javascript:;"" onclick=""return OpenEditLookup('");
            // Static part 1 closes the argument, the call and the onclick attribute, then ends the
            // opening anchor tag. The span from __BuildControl__control34 renders next and becomes
            // the link text.
            @__ctrl.SetStaticString(1, "');\" class=\"hyperlink\">");
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control33);
            return @__ctrl;
        }

        /// <summary>
        /// Sets the data-bound slot from the container row's StringValue each time the literal
        /// binds.
        /// </summary>
        public void @__DataBind__control33(object sender, global::System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl target;
            target = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            global::Telerik.Web.UI.GridItem Container;
            Container = ((global::Telerik.Web.UI.GridItem)(target.BindingContainer));
            target.SetDataBoundString(0, global::System.Web.HttpUtility.HtmlAttributeEncode(global::System.Web.HttpUtility.JavaScriptStringEncode(global::System.Convert.ToString(global::System.Web.UI.DataBinder.Eval(Container.DataItem, "StringValue"), global::System.Globalization.CultureInfo.CurrentCulture))));
        }
        
        /// <summary>
        /// A span with no attributes whose text is written by __Render__control34. It renders right
        /// after the opening anchor from __BuildControl__control33.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control34() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.TemplateControl = this;
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control34));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the translated lookup label, the same GeneralLblSvLookup key used for the members
        /// lookup link.
        /// </summary>
        private void @__Render__control34(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvLookup"));
        }
        
        /// <summary>
        /// Requires cbem to be non-empty in group "gd". The other cbem validator ignores empty
        /// input, so this one is the check that catches it.
        /// </summary>
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControl__control35() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "emailRequired";
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.ControlToValidate = "cbem";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.RegularExpressionValidator @__BuildControl__control36() {
            global::System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RegularExpressionValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "validateEm";
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.ControlToValidate = "cbem";
            @__ctrl.ValidationExpression = "\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            // Dynamic display takes no layout space until the check fails. emailRequired keeps the
            // default static display, which always reserves its space.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressInvalid"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdsavem validates group "gd" before posting back. Its CommandName "Update" bubbles to
        /// RadGrid1, which raises UpdateCommand handled by RadGrid1_UpdateCommand.
        /// cmdsavem_ClientClick runs in the browser first.
        /// </summary>
        private global::System.Web.UI.WebControls.Button @__BuildControl__control37() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmdsavem";
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.CommandName = "Update";
            @__ctrl.CausesValidation = true;
            @__ctrl.OnClientClick = "javascript:cmdsavem_ClientClick();";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The "Cancel" command closes the grid edit form without validating, so a bad or empty
        /// email does not block leaving the form.
        /// </summary>
        private global::System.Web.UI.WebControls.Button @__BuildControl__control38() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmdcancelm";
            @__ctrl.CausesValidation = false;
            @__ctrl.CommandName = "Cancel";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// vsm collects the error messages of emailRequired and validateEm for group "gd", in the
        /// page only.
        /// </summary>
        private global::System.Web.UI.WebControls.ValidationSummary @__BuildControl__control39() {
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ValidationSummary();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "vsm";
            @__ctrl.ShowMessageBox = false;
            @__ctrl.ValidationGroup = "gd";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the edit form template into the container it is given, once per edit form.
        /// Resource chunks at offsets 628, 912, 1249 and 1667 and short whitespace literals carry
        /// the surrounding table markup, with the combo, lookup link, validators, buttons and
        /// summary interleaved between them.
        /// </summary>
        private void @__BuildControl__control30(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The 284 characters after offset 628, which is where the header script chunk ended.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(628, 284, true));
            global::Telerik.Web.UI.RadComboBox @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control31();
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.DataBoundLiteralControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control33();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control34();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(912, 337, true));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control35();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t                            "));
            global::System.Web.UI.WebControls.RegularExpressionValidator @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control36();
            @__parser.AddParsedSubObject(@__ctrl5);
            // 418 characters from offset 1249, between the validators and the save button.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1249, 418, true));
            global::System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControl__control37();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t                                "));
            global::System.Web.UI.WebControls.Button @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control38();
            @__parser.AddParsedSubObject(@__ctrl7);
            // The last resource chunk: 259 characters from offset 1667, ending at 1926, followed
            // by the summary and a literal that closes the table cell, row and table.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1667, 259, true));
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl8;
            @__ctrl8 = this.@__BuildControl__control39();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	                                    </td>
	                                </tr>
                                </table>
                            "));
        }
        
        public System.Collections.Specialized.IOrderedDictionary @__ExtractValues__control30(System.Web.UI.Control @__container) {
            global::Telerik.Web.UI.RadComboBox _fcb;
            _fcb = ((global::Telerik.Web.UI.RadComboBox)(@__container.FindControl("cbem")));
            System.Collections.Specialized.OrderedDictionary result = new System.Collections.Specialized.OrderedDictionary();
            if ((_fcb != null)) {
                result["StringValue"] = _fcb.Text;
            }
            return result;
        }
        
        /// <summary>
        /// Gives the edit command column a fixed UniqueName so it can be found by name.
        /// </summary>
        private void @__BuildControl__control40(global::Telerik.Web.UI.GridEditCommandColumn @__ctrl) {
            @__ctrl.UniqueName = "EditCommandColumn1";
        }
        
        /// <summary>
        /// Uses a template edit form. CompiledBindableTemplateBuilder pairs the builder with the
        /// extractor, so the grid can both build the form and read the edited StringValue back from
        /// it.
        /// </summary>
        private void @__BuildControl__control29(global::Telerik.Web.UI.GridEditFormSettings @__ctrl) {
            @__ctrl.FormTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control30), new global::System.Web.UI.ExtractTemplateValuesMethod(this.@__ExtractValues__control30));
            @__ctrl.EditFormType = global::Telerik.Web.UI.GridEditFormType.Template;
            this.@__BuildControl__control40(@__ctrl.EditColumn);
        }
        
        /// <summary>
        /// The master table shows the refresh command item above the rows and edits rows in an edit
        /// form below the row being edited, not inline. Multi-column sorting is on.
        /// </summary>
        private void @__BuildControl__control19(global::Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.CommandItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control20));
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = global::Telerik.Web.UI.GridCommandItemDisplay.Top;
            // Makes each row's StringValue available as a data key on the client-side row objects.
            @__ctrl.ClientDataKeyNames = new string[] {
                    "StringValue"};
            @__ctrl.EditMode = global::Telerik.Web.UI.GridEditMode.EditForms;
            // The grid takes tab order 7, between the lookup link at 6 and cmdsave at 8.
            @__ctrl.TabIndex = ((short)(7));
            global::Telerik.Web.UI.GridRowIndicatorColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control23();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            global::Telerik.Web.UI.GridExpandColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control25();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
            this.@__BuildControl__control27(@__ctrl.Columns);
            // Columns and the edit form are configured after the indicator and expand columns are
            // assigned.
            this.@__BuildControl__control29(@__ctrl.EditFormSettings);
        }
        
        private void @__BuildControl__control42(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// The filter menu follows the page theme and uses the same 200 millisecond collapse
        /// animation as the combos.
        /// </summary>
        private void @__BuildControl__control41(global::Telerik.Web.UI.GridFilterMenu @__ctrl) {
            @__ctrl.EnableTheming = true;
            this.@__BuildControl__control42(@__ctrl.CollapseAnimation);
        }
        
        /// <summary>
        /// Filtering, sorting and paging are on. With AllowCustomPaging the grid treats the data it
        /// receives as the current page and takes VirtualItemCount as the total row count for the
        /// pager.
        /// </summary>
        private global::Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
            global::Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = false;
            @__ctrl.AllowFilteringByColumn = true;
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            @__ctrl.AllowCustomPaging = true;
            // With the total set to 10 and RadGrid's default page size of 10, the pager shows one
            // page (10 / 10 = 1) until the count is changed.
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            // Only one row can be in edit mode at a time, while several rows can be selected.
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            // Key presses anywhere in the grid go to the client function RadGrid1_KeyDown with the
            // browser event.
            @__ctrl.Attributes["onkeydown"] = "RadGrid1_KeyDown(event)";
            this.@__BuildControl__control14(@__ctrl.ClientSettings);
            this.@__BuildControl__control18(@__ctrl.PagerStyle);
            this.@__BuildControl__control19(@__ctrl.MasterTableView);
            this.@__BuildControl__control41(@__ctrl.FilterMenu);
            // NeedDataSource asks for data whenever the grid must bind, including after a
            // RebindGrid command. UpdateCommand comes from cmdsavem. ItemCommand receives every
            // command raised inside the grid.
            @__ctrl.NeedDataSource += new global::Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            @__ctrl.UpdateCommand += new global::Telerik.Web.UI.GridCommandEventHandler(this.RadGrid1_UpdateCommand);
            @__ctrl.ItemCommand += new global::Telerik.Web.UI.GridCommandEventHandler(this.RadGrid1_ItemCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdsave validates only group "gu", the alias name and description, then raises Click,
        /// which cmdsave_Click handles. Errors in the grid edit form (group "gd") do not stop it.
        /// </summary>
        private global::System.Web.UI.WebControls.Button @__BuildControlcmdsave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cmdsave";
            @__ctrl.ValidationGroup = "gu";
            // Tab order 8 places save after the grid.
            @__ctrl.TabIndex = ((short)(8));
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Click += new global::System.EventHandler(this.cmdsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdcancel is a plain HTML button that only calls the client CancelEdit function. It
        /// never posts back and runs no validation.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdcancel() {
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            @__ctrl.ID = "cmdcancel";
            @__ctrl.Attributes["type"] = "button";
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "CancelEdit();";
            @__ctrl.Attributes["tabindex"] = "9";
            @__ctrl.Value = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The control updated by the manager's own ajax requests is RadGrid1, with
        /// RadAjaxLoadingPanel1 shown over it meanwhile. The ID must match the loading panel built
        /// further down.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control46() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control45(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control46();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Ajax requests started through RadAjaxManager1 refresh RadGrid1 only.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control44() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.@__BuildControl__control45(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdsave updates only itself, so a cmdsave postback redraws the button and not the grid.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control49() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "cmdsave";
            return @__ctrl;
        }
        
        private void @__BuildControl__control48(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control49();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// The ajax setting for requests raised by cmdsave.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control47() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "cmdsave";
            this.@__BuildControl__control48(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// RadGrid1 requests refresh the grid, again behind the loading panel.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control52() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The context menu is refreshed together with the grid, so its menu stays in step with the
        /// grid's redrawn rows.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control53() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control51(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control52();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control53();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Postbacks raised by RadGrid1 itself, such as paging, sorting, refresh and edit commands,
        /// refresh RadGrid1 and RadContextMenu1.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control50() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control51(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Context menu requests also redraw the grid behind the loading panel.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control56() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// The context menu is also redrawn when it raises a request.
        /// </summary>
        private global::Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control57() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadContextMenu1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control55(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control56();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control57();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Postbacks from RadContextMenu1 update the grid and the menu, the same pair as the grid's
        /// own setting.
        /// </summary>
        private global::Telerik.Web.UI.AjaxSetting @__BuildControl__control54() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.@__BuildControl__control55(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// Registers four settings, for RadAjaxManager1, cmdsave, RadGrid1 and RadContextMenu1. A
        /// postback from any other control is not turned into a partial update by these settings.
        /// </summary>
        private void @__BuildControl__control43(global::Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control44();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.AjaxSetting @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control47();
            @__ctrl.Add(@__ctrl2);
            global::Telerik.Web.UI.AjaxSetting @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control50();
            @__ctrl.Add(@__ctrl3);
            global::Telerik.Web.UI.AjaxSetting @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control54();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// The Inline render mode makes the update panels wrapped around updated controls render as
        /// spans instead of divs. Client calls to the manager's ajaxRequest raise AjaxRequest on
        /// the server, handled by RadAjaxManager1_AjaxRequest.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control43(@__ctrl.AjaxSettings);
            @__ctrl.AjaxRequest += new global::Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// The loading panel named by every AjaxUpdatedControl above. Its skin is drawn with
        /// transparency and the background image at the top.
        /// </summary>
        private global::Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = global::Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The only child is whitespace, so the panel shows just its skin background while
            // loading.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Translated captions for every window button and dialog the window manager shows. Each
        /// uses Convert.ToString, so a missing key gives an empty caption.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowLocalization @__BuildControl__control58() {
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The window manager is stored in the Singleton field and gets its localized captions
        /// before being added to the form.
        /// </summary>
        private global::Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            global::Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Singleton";
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control58();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Value "Edit member" stays the same in every language, while Text comes from the
        /// resources; the value, not the shown text, tells the two items apart.
        /// </summary>
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control60() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Edit member";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvEditMember"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second context menu item, Value "Delete member", text from GeneralLblSvDeleteMember.
        /// </summary>
        private global::Telerik.Web.UI.RadMenuItem @__BuildControl__control61() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.Value = "Delete member";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvDeleteMember"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the items in menu order, edit before delete.
        /// </summary>
        private void @__BuildControl__control59(global::Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadMenuItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control60();
            @__ctrl.Add(@__ctrl1);
            global::Telerik.Web.UI.RadMenuItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control61();
            @__ctrl.Add(@__ctrl2);
        }
        
        private void @__BuildControl__control62(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// Clicking an item calls the client function RadContextMenu1_ClientItemClicked. The menu
        /// is stored in the RadContextMenu1 field, whose ClientID the header script exposes.
        /// </summary>
        private global::Telerik.Web.UI.RadContextMenu @__BuildControlRadContextMenu1() {
            global::Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadContextMenu1";
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.@__BuildControl__control59(@__ctrl.Items);
            this.@__BuildControl__control62(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// Lays out form1 in order: scm, the inline combo script, style sheet manager, decorator,
        /// then a table with alias name, description, checkbox, summary, members row, grid and
        /// save/cancel buttons, then the ajax manager, loading panel, two hidden inputs, window
        /// manager and context menu.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::Telerik.Web.UI.RadScriptManager @__ctrl1;
            @__ctrl1 = this.@__BuildControlscm();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Replaces get_endOfItems on the RadComboBox prototype, so every combo on the page,
            // cbm and cbem included, reports that the end of its items has not been reached.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	<script type=""text/javascript"">
    Telerik.Web.UI.RadComboBox.prototype.get_endOfItems = function() { return false; };
    </script>
    "));
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::Telerik.Web.UI.RadFormDecorator @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    <table>
        <tr>
            <td colspan=""2"" nowrap=""nowrap"" valign=""top"">&nbsp;</td>
        </tr>
        <tr>
            <td nowrap=""nowrap"" valign=""top"">
	            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"</td>
		    <td nowrap=""nowrap"" valign=""top"">
			    "));
            global::System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControltxtalsname();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
		        "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6;
            @__ctrl6 = this.@__BuildControlalsnameRequired();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
            </td>
	    </tr>
	    <tr>
		    <td nowrap=""nowrap"" valign=""top"">
			    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7;
            @__ctrl7 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"</td>
		    <td nowrap=""nowrap"" valign=""top"">
			    "));
            global::System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxtdesc();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
			    "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl9;
            @__ctrl9 = this.@__BuildControldescRequired();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
		    </td>
	    </tr>
	    <tr>
		    <td nowrap=""nowrap"" valign=""top"">
			    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10;
            @__ctrl10 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"</td>
		    <td nowrap=""nowrap"" valign=""top"">
			    "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl11;
            @__ctrl11 = this.@__BuildControlchkvi();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
            </td>
	    </tr>
	    <tr>
	        <td colspan=""2"" nowrap=""nowrap"" valign=""top"">
	            "));
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl12;
            @__ctrl12 = this.@__BuildControlvs();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	        </td>
	    </tr>
	    <tr>
	        <td nowrap=""nowrap"" valign=""top"">
	            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl13;
            @__ctrl13 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"</td>
	        <td nowrap=""nowrap"" valign=""top"">
	            "));
            // cbm sits in the members row, followed by the add button and the lookup link.
            global::Telerik.Web.UI.RadComboBox @__ctrl14;
            @__ctrl14 = this.@__BuildControlcbm();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"&nbsp;&nbsp;
				"));
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl15;
            @__ctrl15 = this.@__BuildControlcmdadd();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	            "));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl16;
            @__ctrl16 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	        </td>
	    </tr>
	    <tr>
	        <td nowrap=""nowrap"" valign=""top"">
	            <span></span></td>
	        <td nowrap=""nowrap"" valign=""top"">
	            "));
            // RadGrid1 occupies the second cell of its row, under the members combo.
            global::Telerik.Web.UI.RadGrid @__ctrl17;
            @__ctrl17 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
	        </td>
	    </tr>
	    <tr>
		    <td nowrap=""nowrap"" valign=""top""></td>
		    <td nowrap=""nowrap"" valign=""top"">
		        "));
            // cmdsave and cmdcancel share the last row of the table.
            global::System.Web.UI.WebControls.Button @__ctrl18;
            @__ctrl18 = this.@__BuildControlcmdsave();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
			    "));
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl19;
            @__ctrl19 = this.@__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
		    </td>
	    </tr>
    </table>
    "));
            // The ajax manager is added after every control its settings name, outside the table.
            global::Telerik.Web.UI.RadAjaxManager @__ctrl20;
            @__ctrl20 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl21;
            @__ctrl21 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl21);
            // Plain HTML inputs, not server controls. Their values post back under the names
            // radGridClickedRowIndex and oldemail and can be read only from the form collection.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    <input type=""hidden"" id=""radGridClickedRowIndex"" name=""radGridClickedRowIndex"" />
    <input type=""hidden"" id=""oldemail"" name=""oldemail"" />
    "));
            // The window manager and context menu are the last controls in the form.
            global::Telerik.Web.UI.RadWindowManager @__ctrl22;
            @__ctrl22 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            global::Telerik.Web.UI.RadContextMenu @__ctrl23;
            @__ctrl23 = this.@__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(@__ctrl23);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// The html element's dir attribute is read from the TextDirection resource while the tree
        /// is built, after InitializeCulture has run, so the request's culture chooses the text
        /// direction.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Head first, then the body opening, the form and the body closing, as literal text
            // around the form control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
<body class=""admin"">
    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
</body>
"));
            @__ctrl.Attributes["dir"] = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeCulture runs before any builder, so every GetGlobalResourceObject lookup in
        /// the tree uses the request's culture. Scroll position is kept across postbacks.
        /// </summary>
        private void @__BuildControlTree(webadmin_alias_editalias_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype is a literal placed before the html element at the top of the page's
            // controls.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// The string resource pointer must be set before __BuildControlTree, because the header
        /// script and edit form builders read chunks from it. Dependencies are attached after the
        /// tree is built.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            base.SetStringResourcePointer(webadmin_alias_editalias_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(webadmin_alias_editalias_aspx.@__fileDependencies);
            // Turns on request validation, so later reads of the form, query string or cookies
            // throw HttpRequestValidationException for values that look like markup.
            base.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same fixed number for every instance of the page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 312463794;
        }
        
        /// <summary>
        /// Hands the request to the base page, whose lifecycle calls FrameworkInitialize and so
        /// builds the tree above.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
