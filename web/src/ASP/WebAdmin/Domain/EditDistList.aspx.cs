/*
 * Builds the control tree for the distribution-list editing page and binds its events to handlers
 * inherited from WebAdmin_Domain_EditDistList. The head holds the localized title and a script
 * block that gives client script the rendered IDs of key controls and localized prompts. The form
 * has a name box saved by cmdsave, an add row (name and email) posted by cmdsaveadd, and a RadGrid
 * of members with a template edit form. Validation groups gu, gv and gd keep these three areas
 * from blocking each other, and RadAjaxManager1 makes postbacks from five controls refresh only
 * the Roll div.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// webadmin_domain_editdistlist_aspx
    /// </summary>
    public class webadmin_domain_editdistlist_aspx : global::WebAdmin_Domain_EditDistList, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// webadmin_domain_editdistlist_aspx Constructor
        /// </summary>
        public webadmin_domain_editdistlist_aspx() {
            // Sets the page's app-relative path on every instance. Only on the first construction
            // in the process does it also load the string resource and the wrapped file
            // dependencies into static fields, and FrameworkInitialize reads both fields on every
            // request.
            string[] dependencies;
            ((global::System.Web.UI.Page)(this)).AppRelativeVirtualPath = "~/WebAdmin/Domain/EditDistList.aspx";
            // The three fields are static, so this block normally runs once per process. Later
            // instances skip it and reuse the cached resource and dependency objects instead of
            // reading them again.
            if ((global::ASP.webadmin_domain_editdistlist_aspx.@__initialized == false)) {
                // The string resource holds blocks of stored markup and script.
                // WriteUTF8ResourceString and CreateResourceBasedLiteralControl later copy slices
                // of it, each chosen by a position and a size, so it must be loaded before the
                // control tree is built.
                global::ASP.webadmin_domain_editdistlist_aspx.@__stringResource = this.ReadStringResource();
                // Exactly two entries are listed: the markup file and its code-behind. If the
                // array size and the number of assignments below stop matching, an entry is left
                // null or the index runs past the end.
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Domain/EditDistList.aspx";
                dependencies[1] = "~/WebAdmin/Domain/EditDistList.aspx.cs";
                // GetWrappedFileDependencies turns the path list into the object that
                // AddWrappedFileDependencies takes in FrameworkInitialize. Listing both files lets
                // the framework notice a change to either source.
                global::ASP.webadmin_domain_editdistlist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both cached fields are assigned, so a true flag on
                // this thread means the resource and the dependencies are both in place.
                global::ASP.webadmin_domain_editdistlist_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// __BuildControl_control4 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            // The render delegate makes the title write its text at render time through
            // __Render__control4. It is not given a child control, so the resource lookup runs on
            // each render in the culture active at that moment.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control4 builder method.
        /// </summary>
        private void @__Render__control4(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(parameterContainer));
            // Writes the localized page title from the Translation resources. If the lookup yields
            // null, HtmlTextWriter.Write(object) writes nothing and the title is empty.
            @__w.Write(base.GetGlobalResourceObject("Translation", "DistributionPgEditList"));
        }
        
        /// <summary>
        /// RadScriptBlock1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptBlock();
            // The builder stores the control in the page field before setting its properties. This
            // pattern repeats for every named control, and it lets handler code in the base class
            // reach the control once the tree exists.
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            // The script block renders through __RenderRadScriptBlock1 rather than through child
            // controls. This lets the script text mix stored chunks with ClientID values that are
            // only known at render time.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        /// <summary>
        /// __RenderRadScriptBlock1 builder method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __RenderRadScriptBlock1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            global::Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = ((global::Telerik.Web.UI.RadScriptBlock )(parameterContainer));
            // Writes a stored chunk of script text, taken by position and size from the resource
            // loaded in the constructor. The fragments written next assume the chunk ends inside
            // an open string literal, so the chunk and the fragments have to stay in step.
            this.WriteUTF8ResourceString(__w, 924, 621, true);
            // ClientID is read at render time, after the tree is complete and placed inside its
            // naming containers. The script therefore receives the element ID the browser actually
            // sees, not the short server ID "txtname".
            __w.Write(this.txtname.ClientID);
            // Each fragment like this closes the previous quoted value, ends the statement, and
            // opens the next assignment. This gives the pattern txtname1 = "<client id>"; for each
            // of the five controls that follow.
            __w.Write("\";\r\n        txtname1 = \"");
            __w.Write(this.txtname1.ClientID);
            __w.Write("\";\r\n        txtemail1 = \"");
            __w.Write(this.txtemail1.ClientID);
            __w.Write("\";\r\n        RadGrid1 = \"");
            __w.Write(this.RadGrid1.ClientID);
            __w.Write("\";\r\n        RadAjaxManager1 = \"");
            // The manager's client ID is exposed so client script can locate RadAjaxManager1. This
            // matters because the AjaxRequest event bound in __BuildControlRadAjaxManager1 is
            // raised from the browser side.
            __w.Write(this.RadAjaxManager1.ClientID);
            __w.Write("\";\r\n        RadContextMenu1 = \"");
            __w.Write(this.RadContextMenu1.ClientID);
            // A second stored chunk from the string resource, placed between the last ClientID and
            // the first localized message. Like the first, it is picked by position and size, and
            // the fragments around it rely on its exact start and end.
            this.WriteUTF8ResourceString(__w, 1545, 683, true);
            // The localized prompts below are written as the contents of single-quoted script
            // literals, one variable per Translation key. A null lookup leaves that literal empty
            // rather than failing the render.
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange"));
            __w.Write("\';\r\n\t\tJavaGeneralConfirmSaveChanges = \'");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges"));
            __w.Write("\';\r\n\t\tJavaRecordPleaseSelectRecord = \'");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("\';\r\n\t\tJavaRecordAreYouSure = \'");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            __w.Write("\';\r\n\t\tJavaRecordConfirm = \'");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            __w.Write("\';\r\n\t\tExceptionEmailAddress = \'");
            __w.Write(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddress"));
            // Closes the function that was opened earlier and installs a window.onunload handler.
            // If the client variable webrequest is non-null, the handler calls abort() on it, and
            // the empty catch swallows any error thrown while the page unloads. The fragment ends
            // by closing the script tag.
            __w.Write("\';\r\n\t}\r\n\r\n\twindow.onunload = function()\r\n\t{\r\n\t\ttry\r\n\t\t{\r\n\t\t\tif (webrequest !=" +
                    " null)\r\n\t\t\t\twebrequest.abort();\r\n\t\t}\r\n\r\n\t\tcatch (err)\r\n\t\t{\r\n\t\t}\r\n\t}\r\n    </sc" +
                    "ript>\r\n    ");
        }
        
        /// <summary>
        /// __BuildControl__control3 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Creates the head element explicitly under the tag name "head", so that the page's
            // Header property can find a server-side head to hold the title and the script block.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1;
            __ctrl1 = this.__BuildControl__control4();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // AddParsedSubObject appends children in call order. The title is added before the
            // script block, and the rendered head keeps that same order.
            @__parser.AddParsedSubObject(__ctrl1);
            global::Telerik.Web.UI.RadScriptBlock __ctrl2;
            __ctrl2 = this.__BuildControlRadScriptBlock1();
            // The script block sits inside the head, so the variables it declares exist before any
            // body script that refers to them runs.
            @__parser.AddParsedSubObject(__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control6 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.ScriptReference __BuildControl__control6() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            // The script is loaded from resources embedded in the assembly named "Scripts", not
            // from a file path. The assembly must be loadable by the application for the reference
            // to resolve.
            @__ctrl.Assembly = "Scripts";
            // The name must match the embedded resource name exactly, including its dotted
            // namespace prefix. A mismatch stops the script manager from finding the script when
            // it renders its script references.
            @__ctrl.Name = "Scripts.WebAdmin.Domain.Scripts.EditDistList.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control7 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.ScriptReference __BuildControl__control7() {
            global::System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            // Utility.js comes from the same "Scripts" assembly. It is listed after the page's own
            // script in the collection that __BuildControl__control5 fills.
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control5 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.ScriptReferenceCollection @__ctrl) {
            global::System.Web.UI.ScriptReference __ctrl1;
            __ctrl1 = this.__BuildControl__control6();
            // The page-specific script is added first and Utility.js second. The script manager
            // emits its references in the order of this collection.
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.ScriptReference __ctrl2;
            __ctrl2 = this.__BuildControl__control7();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// scm control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            global::Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadScriptManager();
            // RadScriptManager1 goes into the scm field. ASP.NET permits only one script manager
            // on a page, and the AJAX and Telerik controls later in the form depend on it.
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // Fills the manager's Scripts collection with the two embedded script references
            // before the manager is returned and added to the form.
            this.__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        /// <summary>
        /// RadStyleSheetManager1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            global::Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadStyleSheetManager();
            // The stylesheet manager has only an ID set here; all of its behavior comes from its
            // defaults.
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadFormDecorator1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadFormDecorator __BuildControlRadFormDecorator1() {
            global::Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            // ApplyStyleSheetSkin runs before the explicit property assignments in each builder.
            // The stylesheet theme's values therefore land first, and any value set afterward in
            // the builder overrides them.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control8 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control8() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // Creates a span with the formlabel class for the first name label. Its text comes
            // from the render delegate, not from a child control.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control8 builder method.
        /// </summary>
        private void @__Render__control8(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(parameterContainer));
            // Writes the localized name label. The same GeneralLblSvrName key also labels the add
            // row, the edit form and the Name column header.
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"));
        }
        
        /// <summary>
        /// txtname control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtname() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            // Stores the box in the txtname field so code can read the name it holds. The ID
            // "txtname" is also referenced as a string by nameRequired below.
            this.txtname = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtname";
            return @__ctrl;
        }
        
        /// <summary>
        /// nameRequired control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControlnameRequired() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.nameRequired = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "nameRequired";
            // Puts this validator in group gu. It is checked only when a control in gu triggers
            // validation, which here is cmdsave, and it appears only in the summary vs.
            @__ctrl.ValidationGroup = "gu";
            // ControlToValidate is resolved by ID string within the same naming container.
            // Renaming txtname without changing this string makes the validator fail to find its
            // target.
            @__ctrl.ControlToValidate = "txtname";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal "*" becomes the validator's inline Text, so a star marks the empty
            // field. ErrorMessage is set separately and is what the validation summary lists.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            // Convert.ToString turns a null resource lookup into an empty string, so a missing
            // translation key gives a blank message rather than an exception.
            this.nameRequired.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionNameIsRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            // The tooltip repeats the error message, so hovering over the star shows why the field
            // is flagged.
            this.nameRequired.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionNameIsRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// vs control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.ValidationSummary __BuildControlvs() {
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ValidationSummary();
            this.vs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "vs";
            // With ShowMessageBox false, the summary lists its errors inline inside the page table
            // instead of in a browser alert.
            @__ctrl.ShowMessageBox = false;
            // This summary collects only group gu errors. It shows only the top name box's
            // failure, never errors from the add row or from the grid's edit form.
            @__ctrl.ValidationGroup = "gu";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control9 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            // Second form label, rendered through __Render__control9 with the members caption.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control9));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control9 builder method.
        /// </summary>
        private void @__Render__control9(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(parameterContainer));
            // Writes the localized members caption that labels the lookup link in the same table
            // row.
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMembers"));
        }
        
        /// <summary>
        /// span1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspan1() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // span1 is stored in a field and sits inside the anchor that calls OpenLookup(). Its
            // rendered text is the clickable link text.
            this.span1 = @__ctrl;
            @__ctrl.ID = "span1";
            // The delegate renders only the localized lookup text. Because the anchor's href is
            // "javascript:;", what the click does is decided entirely by the onclick handler.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Renderspan1));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Renderspan1 builder method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Renderspan1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl )(parameterContainer));
            // Writes the localized lookup caption. The same key labels span2 inside the grid's
            // edit form.
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvLookup"));
        }
        
        /// <summary>
        /// __BuildControl__control10 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control10));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control10 builder method.
        /// </summary>
        private void @__Render__control10(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(parameterContainer));
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"));
        }
        
        /// <summary>
        /// txtname1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtname1() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            // txtname1 is the name input of the add row, stored in a field so its ClientID can be
            // written into the script block.
            this.txtname1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtname1";
            return @__ctrl;
        }
        
        /// <summary>
        /// name1Required control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControlname1Required() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.name1Required = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "name1Required";
            // Group gv is shared by name1Required, email1Required, validateEm, cmdsaveadd and vsm.
            // Clicking cmdsaveadd checks only these, so an empty top name box does not stop an
            // add.
            @__ctrl.ValidationGroup = "gv";
            // Points at txtname1 by ID string, the same way nameRequired points at txtname. The
            // two validators watch different boxes in different groups.
            @__ctrl.ControlToValidate = "txtname1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            this.name1Required.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionNameIsRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            this.name1Required.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionNameIsRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control11 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control11 builder method.
        /// </summary>
        private void @__Render__control11(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(parameterContainer));
            // Writes the localized email label, the same key used for the edit form label and the
            // Email column header.
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress"));
        }
        
        /// <summary>
        /// txtemail1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtemail1() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtemail1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtemail1";
            // Fixes the add row's email box at 250 pixels, matching txtemail2 in the edit form.
            @__ctrl.Width = ((global::System.Web.UI.WebControls.Unit)(global::System.Web.UI.WebControls.Unit.Pixel(250)));
            return @__ctrl;
        }
        
        /// <summary>
        /// email1Required control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControlemail1Required() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.email1Required = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "email1Required";
            @__ctrl.ValidationGroup = "gv";
            // Requires a non-empty txtemail1. This check is needed because the regular-expression
            // validator on the same box treats empty input as valid.
            @__ctrl.ControlToValidate = "txtemail1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            // Uses ExceptionEmailAddressRequired for both the summary text and the tooltip. The
            // format failure below uses a different key.
            this.email1Required.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            this.email1Required.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// validateEm control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.RegularExpressionValidator __BuildControlvalidateEm() {
            global::System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RegularExpressionValidator();
            this.validateEm = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "validateEm";
            @__ctrl.ValidationGroup = "gv";
            @__ctrl.ControlToValidate = "txtemail1";
            @__ctrl.ValidationExpression = "\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            // With Dynamic display the validator takes no space on the page until it fails, so a
            // valid address leaves no gap in the row.
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // No inner text is given, so when the check fails the validator shows ErrorMessage
            // where it sits, and the group gv summary lists the same text.
            this.validateEm.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressInvalid"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdsaveadd control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.Button __BuildControlcmdsaveadd() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.cmdsaveadd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsaveadd";
            // Belongs to gv, and CausesValidation is true, so a click runs the three gv validators
            // first. The server Click handler is then reached only when the page validates.
            @__ctrl.ValidationGroup = "gv";
            @__ctrl.CausesValidation = true;
            // The client function is called as a statement, not returned. It runs before the
            // button's own postback script, but its result cannot cancel that postback.
            @__ctrl.OnClientClick = "javascript:cmdsaveadd_ClientClick();";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrAdd"), global::System.Globalization.CultureInfo.CurrentCulture);
            // Binds the add click to cmdsaveadd_Click, which is inherited from the base page.
            // RadAjaxManager1 lists cmdsaveadd as an initiator, so this postback refreshes Roll.
            @__ctrl.Click += new global::System.EventHandler(this.cmdsaveadd_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// vsm control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.ValidationSummary __BuildControlvsm() {
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ValidationSummary();
            this.vsm = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "vsm";
            // Inline summary for group gv, placed under the add row so add errors appear next to
            // the fields that caused them.
            @__ctrl.ShowMessageBox = false;
            @__ctrl.ValidationGroup = "gv";
            return @__ctrl;
        }
        
        /// <summary>
        /// RadGrid1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            global::Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadGrid();
            // RadGrid1 lists the distribution list members. Its ClientID is passed to client
            // script, and its ID "RadGrid1" is also named as a string in an AJAX setting.
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = false;
            // Filtering by column is turned on, while the group panel is off and, further down,
            // drag-to-group is disabled, so members can be filtered but not grouped.
            @__ctrl.AllowFilteringByColumn = true;
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            // With custom paging the grid sizes its pager from VirtualItemCount rather than from
            // the number of bound rows. Here the count starts at 10; for example, with the default
            // page size of 10, that gives one page.
            @__ctrl.AllowCustomPaging = true;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.NotSet;
            // Only one row can be in edit mode at a time, even though several rows can be selected
            // at once for client-side actions.
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            // Columns are not generated from the data. Only the three columns built in
            // __BuildControl__control25 are shown, whatever fields the data source carries.
            @__ctrl.AutoGenerateColumns = false;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            // Configures client behavior, the pager, the master table and the filter menu in that
            // order. Each helper receives an existing sub-object of the grid and fills it in.
            this.__BuildControl__control12(@__ctrl.ClientSettings);
            this.__BuildControl__control16(@__ctrl.PagerStyle);
            this.__BuildControl__control17(@__ctrl.MasterTableView);
            this.__BuildControl__control44(@__ctrl.FilterMenu);
            // NeedDataSource supplies the rows whenever the grid needs to bind. This includes the
            // rebind caused by the refresh link's RebindGrid command.
            @__ctrl.NeedDataSource += new global::Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            // UpdateCommand is raised when the edit form's button with CommandName "Update" is
            // clicked. The new values come from __ExtractValues__control30.
            @__ctrl.UpdateCommand += new global::Telerik.Web.UI.GridCommandEventHandler(this.RadGrid1_UpdateCommand);
            // ItemCommand receives every command that bubbles up from the grid's items, including
            // Update, Cancel and RebindGrid.
            @__ctrl.ItemCommand += new global::Telerik.Web.UI.GridCommandEventHandler(this.RadGrid1_ItemCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control12 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control12(global::Telerik.Web.UI.GridClientSettings @__ctrl) {
            // Columns can be hidden and reordered in the browser without a postback. Rows can be
            // dragged and dropped, and keyboard navigation is on, which pairs with the grid's
            // onkeydown handler.
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = false;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            @__ctrl.AllowRowsDragDrop = true;
            this.__BuildControl__control13(@__ctrl.Resizing);
            this.__BuildControl__control14(@__ctrl.Selecting);
            // Resizing, row selection and client event names are set by three separate helpers,
            // each working on its own sub-object of ClientSettings.
            this.__BuildControl__control15(@__ctrl.ClientEvents);
        }
        
        /// <summary>
        /// __BuildControl__control13 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control13(global::Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            // Resizing a column also resizes the grid, instead of squeezing the other columns to
            // fit.
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        /// <summary>
        /// __BuildControl__control14 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control14(global::Telerik.Web.UI.GridSelecting @__ctrl) {
            // Row selection must be on for the multi-row selection set on the grid to have any
            // effect in the browser.
            @__ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// __BuildControl__control15 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control15(global::Telerik.Web.UI.GridClientEvents @__ctrl) {
            // The client handlers are named by string. Functions with exactly these names must
            // exist in the page's client script when a row is right-clicked or double-clicked.
            @__ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            @__ctrl.OnRowDblClick = "RadGrid1_RowDblClick";
        }
        
        /// <summary>
        /// __BuildControl__control16 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control16(global::Telerik.Web.UI.GridPagerStyle @__ctrl) {
            // The pager shows previous and next buttons together with numbered page links.
            @__ctrl.Mode = global::Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        /// <summary>
        /// __BuildControl__control17 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control17(global::Telerik.Web.UI.GridTableView @__ctrl) {
            // The command bar at the top is built from a plain one-way template. Each time the
            // grid creates its command item, __BuildControl__control18 runs to create the refresh
            // link.
            @__ctrl.CommandItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control18));
            @__ctrl.AllowMultiColumnSorting = true;
            @__ctrl.CommandItemDisplay = global::Telerik.Web.UI.GridCommandItemDisplay.Top;
            // These fields are exposed to client script for every row, so row handlers can read
            // Name, Email and UID without a round trip. The hidden UID column relies on this to
            // reach the browser.
            @__ctrl.ClientDataKeyNames = new string[] {
                    "Name",
                    "Email",
                    "UID"};
            // Editing uses an edit form shown under the row, and __BuildControl__control29 makes
            // that form the custom template.
            @__ctrl.EditMode = global::Telerik.Web.UI.GridEditMode.EditForms;
            global::Telerik.Web.UI.GridRowIndicatorColumn __ctrl1;
            __ctrl1 = this.__BuildControl__control21();
            // The row indicator and expand columns get their own objects with 20-pixel headers.
            // This keeps them narrow next to the data columns.
            @__ctrl.RowIndicatorColumn = __ctrl1;
            global::Telerik.Web.UI.GridExpandColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control23();
            @__ctrl.ExpandCollapseColumn = __ctrl2;
            // Adds the data columns and then sets up the edit form. The edit form template refers
            // to the same Name and Email fields the columns display.
            this.__BuildControl__control25(@__ctrl.Columns);
            this.__BuildControl__control29(@__ctrl.EditFormSettings);
        }
        
        /// <summary>
        /// __BuildControl__control21 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control21() {
            global::Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control22(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control22 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control22(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            // Sets the row indicator header to 20 pixels wide.
            @__ctrl.Width = ((global::System.Web.UI.WebControls.Unit)(global::System.Web.UI.WebControls.Unit.Pixel(20)));
        }
        
        /// <summary>
        /// __BuildControl__control23 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.GridExpandColumn __BuildControl__control23() {
            global::Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control24(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control24 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control24(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            // Sets the expand/collapse header to 20 pixels wide, the same as the row indicator.
            @__ctrl.Width = ((global::System.Web.UI.WebControls.Unit)(global::System.Web.UI.WebControls.Unit.Pixel(20)));
        }
        
        /// <summary>
        /// __BuildControl__control25 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control25(global::Telerik.Web.UI.GridColumnCollection @__ctrl) {
            global::Telerik.Web.UI.GridBoundColumn __ctrl1;
            __ctrl1 = this.__BuildControl__control26();
            // Columns are added as Name, Email, UID. The UniqueName of each matches its data
            // field, so server code can look up cells by field name.
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.GridBoundColumn __ctrl2;
            __ctrl2 = this.__BuildControl__control27();
            @__ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.GridBoundColumn __ctrl3;
            __ctrl3 = this.__BuildControl__control28();
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// __BuildControl__control26 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.GridBoundColumn __BuildControl__control26() {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Name";
            @__ctrl.UniqueName = "Name";
            // The header text is read from resources once, when the column is built, in the
            // culture that InitializeCulture set up.
            @__ctrl.HeaderText = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control27 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.GridBoundColumn __BuildControl__control27() {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Email";
            @__ctrl.UniqueName = "Email";
            // The Email column header reuses the email label key, so the grid and the form fields
            // show the same wording.
            @__ctrl.HeaderText = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control28 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.GridBoundColumn __BuildControl__control28() {
            global::Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "UID";
            @__ctrl.HeaderText = "UID";
            @__ctrl.UniqueName = "UID";
            // UID is bound but not shown. Client script gets the value through ClientDataKeyNames,
            // and server code can still reach the column by its UniqueName.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control29 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control29(global::Telerik.Web.UI.GridEditFormSettings @__ctrl) {
            // A bindable template pairs a builder with an extractor. __BuildControl__control30
            // creates the form controls, and __ExtractValues__control30 reads the user's input
            // back when the grid collects new values for an update.
            @__ctrl.FormTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control30), new global::System.Web.UI.ExtractTemplateValuesMethod(this.__ExtractValues__control30));
            // Tells the grid to use FormTemplate instead of an automatically laid out form.
            // Without this, the template set just above would be ignored.
            @__ctrl.EditFormType = global::Telerik.Web.UI.GridEditFormType.Template;
            // Gives the edit command column a fixed UniqueName, so it can be found by name like
            // the data columns.
            this.__BuildControl__control43(@__ctrl.EditColumn);
        }
        
        /// <summary>
        /// __BuildControl__control30 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control30(global::System.Web.UI.Control @__ctrl) {
            // Lays out the edit form as a table. The first row has the name label, the name box,
            // the lookup anchor and a required check; the second row has the email box with
            // required and format checks; then come an empty row, the save and cancel buttons, and
            // a summary row. Every control added here belongs to validation group gd.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Static markup is added as literal controls between the server controls. Their order
            // here is the order of the rendered HTML, so an unclosed tag in one literal is closed
            // by a later one.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t<table>\r\n\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t\t<td nowrap=\"nowrap\"" +
                        " valign=\"top\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control31();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControl__control32();
            @__parser.AddParsedSubObject(__ctrl2);
            // Emits the opening anchor tag, whose onclick carries the row's data. The span that
            // follows is the link text, and the literal "</a>" after it closes the anchor.
            global::System.Web.UI.DataBoundLiteralControl __ctrl4;
            __ctrl4 = this.__BuildControl__control33();
            @__parser.AddParsedSubObject(__ctrl4);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControl__control34();
            @__parser.AddParsedSubObject(__ctrl5);
            // Closes the anchor that __BuildControl__control33 opened. Moving or removing the span
            // or this literal would leave the tag unbalanced.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</a>\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl6;
            __ctrl6 = this.__BuildControl__control35();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t" +
                        "\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7;
            __ctrl7 = this.__BuildControl__control36();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.__BuildControl__control37();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl9;
            __ctrl9 = this.__BuildControl__control38();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RegularExpressionValidator __ctrl10;
            __ctrl10 = this.__BuildControl__control39();
            @__parser.AddParsedSubObject(__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t" +
                        "</tr>\r\n\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\"></td>\r\n\t\t\t\t\t\t" +
                        "\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            // Save and cancel sit in the same cell. Save validates group gd and raises Update,
            // while cancel skips validation and raises Cancel.
            global::System.Web.UI.WebControls.Button __ctrl11;
            __ctrl11 = this.__BuildControl__control40();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Button __ctrl12;
            __ctrl12 = this.__BuildControl__control41();
            @__parser.AddParsedSubObject(__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t\t\t\t\t" +
                        "<td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t\t\t\t\t"));
            // Shows the gd errors at the bottom of the edit form, separate from the page-level
            // summaries vs and vsm.
            global::System.Web.UI.WebControls.ValidationSummary __ctrl13;
            __ctrl13 = this.__BuildControl__control42();
            @__parser.AddParsedSubObject(__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t\t\t\t</table>\r\n\t\t" +
                        "\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// __BuildControl__control31 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control31() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // Points the span at this page as its owning template control, because it is created
            // inside the grid's template and not directly under the page.
            @__ctrl.TemplateControl = this;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control31));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control31 builder method.
        /// </summary>
        private void @__Render__control31(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(parameterContainer));
            // Writes the localized name label for the edit form, the same key used for the
            // page-level labels.
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"));
        }
        
        /// <summary>
        /// __BuildControl__control32 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control32() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The ID "txtname2" is also used by the gd required validator and by FindControl in
            // __ExtractValues__control30. All three must stay the same.
            @__ctrl.ID = "txtname2";
            @__ctrl.ValidationGroup = "gd";
            // The text is filled when the edit form is data-bound, so the box shows the row's
            // current name when editing starts.
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control32);
            return @__ctrl;
        }
        
        /// <summary>
        /// __DataBinding__control32 method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public void __DataBinding__control32(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            global::Telerik.Web.UI.GridItem Container;
            Container = ((global::Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            // When the binding context has no data item, the box keeps its existing text instead
            // of being set to an empty string. Otherwise Eval("Name") reads the current row
            // through the page's data item.
            if ((this.Page.GetDataItem() != null)) {
                // Convert.ToString with the current culture turns a null or DBNull name into an
                // empty string.
                @__ctrl.Text = global::System.Convert.ToString(this.Eval("Name"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// __BuildControl__control33 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl __BuildControl__control33() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            // The opening static string opens the anchor and the first quoted argument. The href
            // "javascript:;" does nothing, so the link's behavior comes only from onclick.
            @__ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t\t\t\t\t\t\t<a href=\"javascript:;\" onclick=\"return OpenEditLookup(\'");
            @__ctrl.SetStaticString(1, "\', \'");
            @__ctrl.SetStaticString(2, "\', \'");
            // The closing static string ends the call and the attribute, adds the hyperlink class,
            // and ends the start tag, leaving the anchor open for span2.
            @__ctrl.SetStaticString(3, "\');\" class=\"hyperlink\">");
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control33);
            return @__ctrl;
        }
        
        /// <summary>
        /// __DataBind__control33 method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public void __DataBind__control33(object sender, global::System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            global::Telerik.Web.UI.GridItem Container;
            Container = ((global::Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            // The three values fill slots 0 to 2 as Name, Email, UID, matching the order of
            // OpenEditLookup's arguments. Each value passes through EncodeLookupArgument before it
            // is placed inside the quoted attribute.
            @__ctrl.SetDataBoundString(0, EncodeLookupArgument(global::System.Web.UI.DataBinder.Eval(Container.DataItem, "Name")));
            @__ctrl.SetDataBoundString(1, EncodeLookupArgument(global::System.Web.UI.DataBinder.Eval(Container.DataItem, "Email")));
            @__ctrl.SetDataBoundString(2, EncodeLookupArgument(global::System.Web.UI.DataBinder.Eval(Container.DataItem, "UID")));
        }
        
        /// <summary>
        /// Turns one data value into text that can sit inside a single-quoted script argument
        /// within a double-quoted HTML attribute.
        /// </summary>
        private static string EncodeLookupArgument(object value) {
            // Convert.ToString gives an empty string for null or DBNull, so a missing email
            // becomes '' in the call instead of failing. Numbers such as a numeric UID are
            // formatted with the current culture.
            string text = global::System.Convert.ToString(value, global::System.Globalization.CultureInfo.CurrentCulture);
            // The order matters. The browser HTML-decodes the attribute first and then parses the
            // JavaScript, so JavaScript escaping has to be applied first and HTML encoding last.
            // For example, O'Brien becomes O\'Brien and then O\&#39;Brien, which the browser reads
            // back as the JS literal 'O\'Brien'. Swapping the two calls would let a quote or
            // ampersand in a name end the string early.
            return global::System.Web.HttpUtility.HtmlAttributeEncode(global::System.Web.HttpUtility.JavaScriptStringEncode(text));
        }
        
        /// <summary>
        /// __BuildControl__control34 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control34() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.TemplateControl = this;
            // span2 is the edit form's lookup link text. It has an ID but no field, so it can be
            // reached only through its container.
            @__ctrl.ID = "span2";
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control34));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control34 builder method.
        /// </summary>
        private void @__Render__control34(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl )(parameterContainer));
            // Writes the same lookup caption as span1 on the page.
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvLookup"));
        }
        
        /// <summary>
        /// __BuildControl__control35 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control35() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "nameRequired";
            // Group gd ties this check to the save button cmdsavem and to the gd summary, so it
            // never blocks the page-level buttons.
            @__ctrl.ValidationGroup = "gd";
            // Validates txtname2, resolved within the edit form, not the page-level txtname.
            @__ctrl.ControlToValidate = "txtname2";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionNameIsRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionNameIsRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control36 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control36() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.TemplateControl = this;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control36));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control36 builder method.
        /// </summary>
        private void @__Render__control36(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlGenericControl)(parameterContainer));
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress"));
        }
        
        /// <summary>
        /// __BuildControl__control37 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control37() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The ID "txtemail2" must match both FindControl in __ExtractValues__control30 and the
            // ControlToValidate of the two email validators.
            @__ctrl.ID = "txtemail2";
            @__ctrl.Width = ((global::System.Web.UI.WebControls.Unit)(global::System.Web.UI.WebControls.Unit.Pixel(250)));
            @__ctrl.ValidationGroup = "gd";
            // Like txtname2, the box is filled during data binding, so the current email appears
            // when the form opens.
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control37);
            return @__ctrl;
        }
        
        /// <summary>
        /// __DataBinding__control37 method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public void __DataBinding__control37(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(sender));
            global::Telerik.Web.UI.GridItem Container;
            Container = ((global::Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            // Sets Email only when a data item is available; otherwise the box keeps the text it
            // already has.
            if ((this.Page.GetDataItem() != null)) {
                @__ctrl.Text = global::System.Convert.ToString(this.Eval("Email"), global::System.Globalization.CultureInfo.CurrentCulture);
            }
        }
        
        /// <summary>
        /// __BuildControl__control38 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator __BuildControl__control38() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "emailRequired";
            @__ctrl.ValidationGroup = "gd";
            // Requires the edit form's email box. The format validator beside it accepts an empty
            // value, so this check is what rejects one.
            @__ctrl.ControlToValidate = "txtemail2";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("*"));
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control39 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.RegularExpressionValidator __BuildControl__control39() {
            global::System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RegularExpressionValidator();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "validateEm";
            @__ctrl.ValidationGroup = "gd";
            @__ctrl.ControlToValidate = "txtemail2";
            // Uses the same pattern as validateEm on the page, so an address accepted by the add
            // row is also accepted in the edit form.
            @__ctrl.ValidationExpression = "\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ErrorMessage = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ExceptionEmailAddressInvalid"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control40 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControl__control40() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsavem";
            @__ctrl.ValidationGroup = "gd";
            // CommandName "Update" bubbles up to the grid, which raises UpdateCommand and calls
            // RadGrid1_UpdateCommand. This happens only after the gd validators pass, because
            // CausesValidation is true.
            @__ctrl.CommandName = "Update";
            @__ctrl.CausesValidation = true;
            // As with cmdsaveadd, the client function's result is not returned, so it runs before
            // the postback but cannot cancel it.
            @__ctrl.OnClientClick = "javascript:cmdsavem_ClientClick();";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control41 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControl__control41() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdcancelm";
            // Cancel skips validation, so an invalid email still lets the user close the edit
            // form. The grid treats CommandName "Cancel" as the request to leave edit mode.
            @__ctrl.CausesValidation = false;
            @__ctrl.CommandName = "Cancel";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control42 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.ValidationSummary __BuildControl__control42() {
            global::System.Web.UI.WebControls.ValidationSummary @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ValidationSummary();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "vsm";
            // The gd summary lists errors inline, not in an alert, in the row that spans both
            // columns.
            @__ctrl.ShowMessageBox = false;
            @__ctrl.ValidationGroup = "gd";
            return @__ctrl;
        }
        
        /// <summary>
        /// __ExtractValues__control30 method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::System.Collections.Specialized.IOrderedDictionary __ExtractValues__control30(global::System.Web.UI.Control @__container) {
            global::System.Collections.Specialized.OrderedDictionary @__orderedValues;
            global::System.Web.UI.WebControls.TextBox txtname2;
            global::System.Web.UI.WebControls.TextBox txtemail2;
            // The text boxes are found by ID inside the given container, which is the edit form
            // item. If either ID changes in the builders above, that field is silently left out.
            txtname2 = ((global::System.Web.UI.WebControls.TextBox)(@__container.FindControl("txtname2")));
            txtemail2 = ((global::System.Web.UI.WebControls.TextBox)(@__container.FindControl("txtemail2")));
            // An OrderedDictionary keeps Name before Email, matching the order in which the form
            // lays out the boxes.
            @__orderedValues = new global::System.Collections.Specialized.OrderedDictionary();
            // A box that is not found leaves its key out instead of adding null. Update code
            // should check that the key exists rather than assume both are present.
            if ((null != txtname2)) {
                @__orderedValues["Name"] = txtname2.Text;
            }
            if ((null != txtemail2)) {
                @__orderedValues["Email"] = txtemail2.Text;
            }
            // Only Name and Email are returned. UID is not among the extracted values, so update
            // code needs to get the row's key some other way.
            return @__orderedValues;
        }
        
        /// <summary>
        /// __BuildControl__control43 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control43(global::Telerik.Web.UI.GridEditCommandColumn @__ctrl) {
            // Sets the edit command column's UniqueName so code can find it by name.
            @__ctrl.UniqueName = "EditCommandColumn1";
        }
        
        /// <summary>
        /// __BuildControl__control44 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control44(global::Telerik.Web.UI.GridFilterMenu @__ctrl) {
            @__ctrl.EnableTheming = true;
            // The filter menu collapses with the same 200 ms OutQuint animation as the row context
            // menu.
            this.__BuildControl__control45(@__ctrl.CollapseAnimation);
        }
        
        /// <summary>
        /// __BuildControl__control45 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control45(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            // The duration is in milliseconds, 200 here, with an ease-out curve for the collapse.
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// cmdsave control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.WebControls.Button __BuildControlcmdsave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.cmdsave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdsave";
            // Belongs to group gu, and Button.CausesValidation defaults to true. A click checks
            // only nameRequired before cmdsave_Click runs.
            @__ctrl.ValidationGroup = "gu";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrSave"), global::System.Globalization.CultureInfo.CurrentCulture);
            // cmdsave is an AJAX initiator in RadAjaxManager1, so this postback refreshes only
            // Roll.
            @__ctrl.Click += new global::System.EventHandler(this.cmdsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// cmdcancel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlInputButton __BuildControlcmdcancel() {
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdcancel = @__ctrl;
            // A plain HTML button with no server click handler attached. Clicking it runs only the
            // client CancelEdit function and posts nothing back.
            @__ctrl.ID = "cmdcancel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "button");
            // CausesValidation is false as well, so no validator fires even if client script ends
            // up submitting the form.
            @__ctrl.CausesValidation = false;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "CancelEdit();");
            // For an input button, the localized caption goes in Value, because that attribute is
            // the text the browser shows.
            @__ctrl.Value = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Roll control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlRoll() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // Roll is the div every AJAX setting refreshes. It holds the whole editing area, so
            // anything that must update after an AJAX postback has to sit inside it.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.Roll = @__ctrl;
            @__ctrl.ID = "Roll";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Static table markup comes first; the cells and rows that follow are completed by the
            // literals added between the controls.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t<table>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::System.Web.UI.WebControls.TextBox __ctrl2;
            __ctrl2 = this.__BuildControltxtname();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl3;
            __ctrl3 = this.__BuildControlnameRequired();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::System.Web.UI.WebControls.ValidationSummary __ctrl4;
            __ctrl4 = this.__BuildControlvs();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t" +
                        "\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5;
            __ctrl5 = this.__BuildControl__control9();
            @__parser.AddParsedSubObject(__ctrl5);
            // This literal opens the anchor that calls OpenLookup(). span1 supplies the link text,
            // and the next literal closes the anchor.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t<a href=\"ja" +
                        "vascript:;\" onclick=\"return OpenLookup();\" class=\"hyperlink\">"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6;
            __ctrl6 = this.__BuildControlspan1();
            @__parser.AddParsedSubObject(__ctrl6);
            // Closes the lookup row and starts a nested table for the add row. Here txtname1,
            // txtemail1, cmdsaveadd and vsm are laid out.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</a>\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=" +
                        "\"top\"></td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t<table>\r\n\t\t\t\t\t\t<tr" +
                        ">\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7;
            __ctrl7 = this.__BuildControl__control10();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.__BuildControltxtname1();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl9;
            __ctrl9 = this.__BuildControlname1Required();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap" +
                        "\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl10;
            __ctrl10 = this.__BuildControl__control11();
            @__parser.AddParsedSubObject(__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.TextBox __ctrl11;
            __ctrl11 = this.__BuildControltxtemail1();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RequiredFieldValidator __ctrl12;
            __ctrl12 = this.__BuildControlemail1Required();
            @__parser.AddParsedSubObject(__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.RegularExpressionValidator __ctrl13;
            __ctrl13 = this.__BuildControlvalidateEm();
            @__parser.AddParsedSubObject(__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap" +
                        "\" valign=\"top\"></td>\r\n\t\t\t\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Button __ctrl14;
            __ctrl14 = this.__BuildControlcmdsaveadd();
            @__parser.AddParsedSubObject(__ctrl14);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t\t<td colspan=\"2\"" +
                        " nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.ValidationSummary __ctrl15;
            __ctrl15 = this.__BuildControlvsm();
            @__parser.AddParsedSubObject(__ctrl15);
            // Closes the add table and opens the row holding the grid. The empty span fills the
            // label column so the grid lines up with the fields above.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t</td>\r\n\t\t\t\t\t\t</tr>\r\n\t\t\t\t\t</table>\r\n\t\t\t\t</td>\r\n\t\t\t</t" +
                        "r>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t<span></spa" +
                        "n></td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::Telerik.Web.UI.RadGrid __ctrl16;
            // The grid is built inside Roll, so a Roll refresh re-renders the grid along with the
            // form fields.
            __ctrl16 = this.__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(__ctrl16);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t\t<tr>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\"" +
                        "></td>\r\n\t\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n\t\t\t\t\t"));
            global::System.Web.UI.WebControls.Button __ctrl17;
            // Save and cancel share the last cell of the outer table, below the grid.
            __ctrl17 = this.__BuildControlcmdsave();
            @__parser.AddParsedSubObject(__ctrl17);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlInputButton __ctrl18;
            __ctrl18 = this.__BuildControlcmdcancel();
            @__parser.AddParsedSubObject(__ctrl18);
            // Closes the outer table. Everything from the first label to the cancel button now
            // lives inside the Roll div.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t</td>\r\n\t\t\t</tr>\r\n\t\t</table>\r\n\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control19 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControl__control19() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "refreshlink";
            // "RebindGrid" is a RadGrid command name. Clicking the link makes the grid rebind,
            // which raises NeedDataSource and reloads the members.
            @__ctrl.CommandName = "RebindGrid";
            global::System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControl__control20();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            // The render delegate replaces normal child rendering. __Render__control19 therefore
            // has to render the image itself before writing the text.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control19));
            return @__ctrl;
        }
        
        /// <summary>
        /// __Render__control19 builder method.
        /// </summary>
        private void @__Render__control19(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((global::System.Web.UI.WebControls.LinkButton)(parameterContainer));
            // Renders the first child, which is the refresh image added in the builder. If the
            // child order changes, index 0 would point at a different control.
            parameterContainer.Controls[0].RenderControl(@__w);
            // Writes the localized refresh caption after the icon.
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"));
        }
        
        /// <summary>
        /// __BuildControl__control20 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.WebControls.Image __BuildControl__control20() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            // SkinID is set before ApplyStyleSheetSkin, because the skin that gets applied depends
            // on it. Set afterward, the image would receive the default skin rather than the
            // "Refresh" one.
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imrefresh";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control18 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control18(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The command template wraps the refresh link in a padded div, and the grid shows it
            // in its top command bar.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t<div style=\"padding:5px 0px;\">\r\n\t\t\t\t\t\t\t\t\t"));
            global::System.Web.UI.WebControls.LinkButton __ctrl1;
            __ctrl1 = this.__BuildControl__control19();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t\t"));
        }
        
        /// <summary>
        /// __BuildControl__control49 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control49() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            // Names the updated control and its loading panel by ID string. Renaming Roll or
            // RadAjaxLoadingPanel1 without changing this setting breaks the AJAX refresh.
            @__ctrl.ControlID = "Roll";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control48 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control48(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control49();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControl__control47 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxSetting __BuildControl__control47() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            // Requests made through the manager itself, such as a client ajaxRequest call handled
            // by RadAjaxManager1_AjaxRequest, refresh Roll.
            @__ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control48(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control52 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control52() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "Roll";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control51 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control51(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control52();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControl__control50 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxSetting __BuildControl__control50() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            // Postbacks from cmdsave are sent through AJAX and refresh Roll, not the whole page.
            @__ctrl.AjaxControlID = "cmdsave";
            this.__BuildControl__control51(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control55 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control55() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "Roll";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control54 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control54(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control55();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControl__control53 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxSetting __BuildControl__control53() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            // Grid postbacks for paging, sorting, filtering and commands refresh Roll, which
            // contains the grid itself.
            @__ctrl.AjaxControlID = "RadGrid1";
            this.__BuildControl__control54(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control58 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control58() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "Roll";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control57 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control57(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control58();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControl__control56 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxSetting __BuildControl__control56() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            // Postbacks from the row context menu also refresh Roll.
            @__ctrl.AjaxControlID = "RadContextMenu1";
            this.__BuildControl__control57(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control61 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control61() {
            global::Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "Roll";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control60 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control60(global::Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            global::Telerik.Web.UI.AjaxUpdatedControl __ctrl1;
            __ctrl1 = this.__BuildControl__control61();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControl__control59 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.AjaxSetting __BuildControl__control59() {
            global::Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.AjaxSetting();
            // The add button's postback refreshes Roll, so the new member appears without a full
            // page load.
            @__ctrl.AjaxControlID = "cmdsaveadd";
            this.__BuildControl__control60(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control46 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control46(global::Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            // Five settings are registered, one for each initiator: the manager, cmdsave,
            // RadGrid1, RadContextMenu1 and cmdsaveadd. Each has its own updated-control list that
            // contains only Roll.
            global::Telerik.Web.UI.AjaxSetting __ctrl1;
            __ctrl1 = this.__BuildControl__control47();
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.AjaxSetting __ctrl2;
            __ctrl2 = this.__BuildControl__control50();
            @__ctrl.Add(__ctrl2);
            global::Telerik.Web.UI.AjaxSetting __ctrl3;
            __ctrl3 = this.__BuildControl__control53();
            @__ctrl.Add(__ctrl3);
            global::Telerik.Web.UI.AjaxSetting __ctrl4;
            __ctrl4 = this.__BuildControl__control56();
            @__ctrl.Add(__ctrl4);
            global::Telerik.Web.UI.AjaxSetting __ctrl5;
            __ctrl5 = this.__BuildControl__control59();
            @__ctrl.Add(__ctrl5);
        }
        
        /// <summary>
        /// RadAjaxManager1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            global::Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            // Inline render mode makes the manager's update panels render as inline elements
            // instead of block elements around the updated controls.
            @__ctrl.UpdatePanelsRenderMode = global::System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control46(@__ctrl.AjaxSettings);
            // AjaxRequest is raised when client script calls the manager's ajaxRequest. The
            // handler runs on the server, and by the first setting Roll is refreshed afterward.
            @__ctrl.AjaxRequest += new global::Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return @__ctrl;
        }
        
        /// <summary>
        /// RadAjaxLoadingPanel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            global::Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            // The loading panel centers its image over Roll and uses a transparent skin background
            // while a request is running.
            @__ctrl.BackgroundPosition = global::Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Singleton.Localization control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadWindowLocalization __BuildControl__control62() {
            global::Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowLocalization();
            // Each button and tooltip label of the window manager is read from the Translation
            // resources. A missing key leaves that label empty.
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
        /// Singleton control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            global::Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadWindowManager();
            // The window manager is stored in the Singleton field and keeps the ID "Singleton".
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            global::Telerik.Web.UI.RadWindowLocalization __ctrl1;
            __ctrl1 = this.__BuildControl__control62();
            // The localization object is built first and then assigned, so windows opened through
            // this manager use the translated captions.
            @__ctrl.Localization = __ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control64 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.RadMenuItem __BuildControl__control64() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            // The menu item Value stays "Edit" in every language, so client code that checks the
            // clicked item should compare Value, not the translated Text.
            @__ctrl.Value = "Edit";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control65 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::Telerik.Web.UI.RadMenuItem __BuildControl__control65() {
            global::Telerik.Web.UI.RadMenuItem @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadMenuItem();
            @__ctrl.ApplyStyleSheetSkin(this);
            // Like "Edit", "Delete" is a fixed value, and only the Text shown to the user is
            // localized.
            @__ctrl.Value = "Delete";
            @__ctrl.Text = global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control63 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control63(global::Telerik.Web.UI.RadMenuItemCollection @__ctrl) {
            global::Telerik.Web.UI.RadMenuItem __ctrl1;
            __ctrl1 = this.__BuildControl__control64();
            @__ctrl.Add(__ctrl1);
            global::Telerik.Web.UI.RadMenuItem __ctrl2;
            __ctrl2 = this.__BuildControl__control65();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// __BuildControl__control66 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControl__control66(global::Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = global::Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// RadContextMenu1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu1() {
            global::Telerik.Web.UI.RadContextMenu @__ctrl;
            @__ctrl = new global::Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadContextMenu1";
            // RadContextMenu1_ClientItemClicked must exist in client script under this exact name.
            // It receives the clicked item, whose Value is Edit or Delete.
            @__ctrl.OnClientItemClicked = "RadContextMenu1_ClientItemClicked";
            this.__BuildControl__control63(@__ctrl.Items);
            // Uses the same 200 ms OutQuint collapse as the grid's filter menu.
            this.__BuildControl__control66(@__ctrl.CollapseAnimation);
            return @__ctrl;
        }
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadScriptManager __ctrl1;
            // The script manager is the first control in the form, ahead of the AJAX manager, the
            // window manager and the grid that rely on it.
            __ctrl1 = this.__BuildControlscm();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadStyleSheetManager __ctrl2;
            __ctrl2 = this.__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t"));
            global::Telerik.Web.UI.RadFormDecorator __ctrl3;
            __ctrl3 = this.__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            // Roll is added after the decorators and before RadAjaxManager1. The manager's
            // settings refer to Roll by ID.
            __ctrl4 = this.__BuildControlRoll();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadAjaxManager __ctrl5;
            // The AJAX manager, loading panel, window manager and context menu sit outside Roll,
            // so AJAX refreshes leave them as they are.
            __ctrl5 = this.__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadAjaxLoadingPanel __ctrl6;
            __ctrl6 = this.__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadWindowManager __ctrl7;
            __ctrl7 = this.__BuildControlSingleton();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::Telerik.Web.UI.RadContextMenu __ctrl8;
            __ctrl8 = this.__BuildControlRadContextMenu1();
            @__parser.AddParsedSubObject(__ctrl8);
            // Closes the form content with a stored block of markup, taken from the string
            // resource by position and size.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2228, 258, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl1);
            // The body tag is a literal, not a server control. Only the form inside it is built as
            // a control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", global::System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), global::System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void __BuildControlTree(global::ASP.webadmin_domain_editdistlist_aspx @__ctrl) {
            // Scroll position is kept across postbacks, so a full postback does not send the user
            // back to the top of the grid.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // Culture is set before any builder runs, so every GetGlobalResourceObject call during
            // tree building uses the page's culture.
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The doctype is emitted as the first literal, ahead of the html element.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The resource pointer must be set before __BuildControlTree. Building the form calls
            // CreateResourceBasedLiteralControl, which reads from this resource.
            base.SetStringResourcePointer(global::ASP.webadmin_domain_editdistlist_aspx.@__stringResource, 0);
            // Builds the whole tree into this page, from the doctype through the html element down
            // to every grid template.
            this.__BuildControlTree(this);
            // Registers the markup and code file dependencies that the constructor prepared once
            // in the static field.
            this.AddWrappedFileDependencies(global::ASP.webadmin_domain_editdistlist_aspx.@__fileDependencies);
            // ValidateInput turns on request validation, so the framework checks posted form,
            // query string and cookie values for suspicious markup when they are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same hash
        /// code.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public override int GetTypeHashCode() {
            return 48787742;
        }
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Forwards to the base Page, which runs the normal page lifecycle, including
            // FrameworkInitialize and the bound event handlers.
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Set once the constructor has filled the two fields below. It is shared by all instances
        /// in the process.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// The page's string resource, read once and then passed to SetStringResourcePointer on
        /// every request.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// The wrapped dependency list for the markup and code files, built once in the constructor
        /// and added on every request by FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
    }
}

#pragma warning restore 1591
