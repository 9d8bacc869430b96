/*
 * Builds a page with one file upload that accepts .csv, .vcf and .txt files up to 4 MiB, an option
 * checkbox, a three-choice radio list, a Next button and a hidden repeater that lists files the
 * upload rejected. The constructor fills three static fields once per application domain.
 * FrameworkInitialize then points the page at the shared string resource, builds the control tree
 * from the html element down through head, form and table, registers file dependencies and turns
 * on request validation. Each builder method creates one control, stores it in its page field when
 * it has one, sets properties and appends children in document order, so the order of
 * AddParsedSubObject calls is the rendered order. Captions and labels are read from the
 * Translation global resources in the current culture.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Globalization;
    using ASP;


    /// <summary>
    /// Page type served for the ContactImport.aspx path. It derives from the code-behind class,
    /// which declares the fields these builders assign (scm, lblerror, RadUpload1 and the rest),
    /// and it implements IHttpHandler so the runtime can call ProcessRequest on it directly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webadmin_domain_contactimport_aspx : global::WebAdmin_Domain_ContactImport, System.Web.IHttpHandler {

        /// <summary>
        /// Set to true by the first constructor call. Every later instance skips the resource read
        /// and the dependency setup, so the two fields below are shared by all requests for this
        /// page.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Handle to the page's embedded string resource. FrameworkInitialize passes it to
        /// SetStringResourcePointer before any resource-based literal is created from it.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped list of the files this page depends on. It is built once in the constructor and
        /// added to each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the per-instance virtual path on every construction, and fills the shared static
        /// fields only on the first one.
        /// </summary>
        public webadmin_domain_contactimport_aspx() {
            string[] dependencies;
            // Set outside the one-time block because it is instance state, which every new page
            // object needs for resolving app-relative paths.
            this.AppRelativeVirtualPath = "~/WebAdmin/Domain/ContactImport.aspx";
            // Only the first instance reads the string resource and builds the dependency list,
            // and the flag is raised last, after both fields are filled.
            if ((ASP.webadmin_domain_contactimport_aspx.@__initialized == false)) {
                ASP.webadmin_domain_contactimport_aspx.@__stringResource = this.ReadStringResource();
                // Two entries, the markup file and its code-behind. A change to either one marks
                // this page as out of date.
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Domain/ContactImport.aspx";
                dependencies[1] = "~/WebAdmin/Domain/ContactImport.aspx.cs";
                ASP.webadmin_domain_contactimport_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.webadmin_domain_contactimport_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// The title gets no static text or Text property. Its content comes only from the render
        /// delegate, so the resource is looked up at render time in the request's culture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "ContactPgLblSvrImportContactTitle"));
        }

        /// <summary>
        /// The head holds the title first, then a block of static markup taken from the shared
        /// string resource.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(@__ctrl2);
            // This literal reads from the string resource set by SetStringResourcePointer, so it
            // only works because FrameworkInitialize sets that pointer before building the tree.
            @__parser3.AddParsedSubObject(this.CreateResourceBasedLiteralControl(15081, 1576, true));
            return @__ctrl;
        }

        /// <summary>
        /// Refers to a script embedded in the Scripts assembly, by its manifest resource name
        /// rather than a file path.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }

        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// The page's script manager. The form builder adds it first, ahead of the Ajax, window,
        /// progress and upload controls that follow it in the tree.
        /// </summary>
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // The cast to ScriptManager reaches the Scripts collection. The single Utility script
            // is added there so it is emitted along with the page's other scripts.
            this.@__BuildControl__control5(((System.Web.UI.ScriptManager)(@__ctrl)).Scripts);
            return @__ctrl;
        }

        /// <summary>
        /// Stylesheet manager with no settings beyond its ID.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }

        /// <summary>
        /// Empty first cell of the top row. It puts lblerror in the second column, the same column
        /// as the upload cell in the row below.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }

        /// <summary>
        /// Error label, hidden at start so it renders no markup until Visible is set to true. The
        /// skin is applied before ID and CssClass, so those explicit values override anything the
        /// skin sets.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllblerror() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblerror = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblerror";
            @__ctrl.CssClass = "note-text";
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblerror();
            @__parser3.AddParsedSubObject(@__ctrl2);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }

        /// <summary>
        /// Cells are added in order, so the empty cell is column one and the error label cell is
        /// column two.
        /// </summary>
        private void @__BuildControl__control9(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl3);
        }

        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control9(@__ctrl.Cells);
            return @__ctrl;
        }

        /// <summary>
        /// Empty first cell of the second row, which keeps the upload cell in the second column.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }

        /// <summary>
        /// Form decorator placed at the top of the upload cell. Only its skin and ID are set here.
        /// </summary>
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }

        /// <summary>
        /// Span with class normal-text and no static text. Its words come from the render delegate,
        /// which writes the ImportPgLblSvrNotLarger4MB resource.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspan1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.span1 = @__ctrl;
            @__ctrl.ID = "span1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderspan1));
            return @__ctrl;
        }

        private void @__Renderspan1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrNotLarger4MB"));
        }

        /// <summary>
        /// Progress manager for the upload. It is added to the cell before RadUpload1 and
        /// RadProgressArea1, which it serves.
        /// </summary>
        private Telerik.Web.UI.RadProgressManager @__BuildControlRadProgressManager1() {
            Telerik.Web.UI.RadProgressManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadProgressManager();
            this.RadProgressManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadProgressManager1";
            return @__ctrl;
        }

        /// <summary>
        /// Upload control. Its skin is applied first, then the explicit limits below, so the skin
        /// cannot loosen them.
        /// </summary>
        private Telerik.Web.UI.RadUpload @__BuildControlRadUpload1() {
            Telerik.Web.UI.RadUpload @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadUpload();
            this.RadUpload1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadUpload1";
            // Starts with one file input. With ControlObjectsVisibility set to None, no add,
            // remove or clear buttons are shown, so at most one file is sent per submit.
            @__ctrl.InitialFileInputsCount = 1;
            @__ctrl.ControlObjectsVisibility = Telerik.Web.UI.ControlObjectsVisibility.None;
            // Files with any other extension are treated as invalid by the upload control, not as
            // accepted uploads. For example, a .xls file is rejected even if its size is small.
            @__ctrl.AllowedFileExtensions = new string[3] {
                    ".csv",
                    ".vcf",
                    ".txt"};
            // 4,194,304 bytes is 4 × 1024 × 1024, which is 4 MiB. A file of 4,194,305 bytes or
            // more is treated as invalid, the same way a wrong extension is.
            @__ctrl.MaxFileSize = 4194304;
            return @__ctrl;
        }

        /// <summary>
        /// Area that displays upload progress reported through RadProgressManager1. Only its skin
        /// and ID are set.
        /// </summary>
        private Telerik.Web.UI.RadProgressArea @__BuildControlRadProgressArea1() {
            Telerik.Web.UI.RadProgressArea @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadProgressArea();
            this.RadProgressArea1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadProgressArea1";
            return @__ctrl;
        }

        /// <summary>
        /// Checkbox whose label and tooltip come from resources. It starts unchecked, because
        /// Checked is never set here.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox @__BuildControlchk1() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chk1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chk1";
            // Convert.ToString with the current culture turns a null resource value into an empty
            // string rather than throwing. The same holds for every caption read this way below.
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportDist"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportChoose"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Span with no class and no static text. The options heading it shows comes only from the
        /// render delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlspan2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.span2 = @__ctrl;
            @__ctrl.ID = "span2";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderspan2));
            return @__ctrl;
        }

        private void @__Renderspan2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOptions"));
        }

        /// <summary>
        /// First option, with value "0". It is not preselected.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control17() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportReplace"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        private System.Web.UI.WebControls.ListItem @__BuildControl__control18() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1";
            // Only this item is preselected, so a submit where the user changed nothing posts the
            // value "1".
            @__ctrl.Selected = true;
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportAllowDuplicate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Third option, with value "2". Its text comes from the ImportPgLblSvrImportDoNotDuplicate
        /// resource.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control19() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "2";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportDoNotDuplicate"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        /// <summary>
        /// Items are added in the order 0, 1, 2, which is also their display order. The values are
        /// strings, so SelectedValue returns "0", "1" or "2".
        /// </summary>
        private void @__BuildControl__control16(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl4);
        }

        /// <summary>
        /// Radio list built with its three items before it is placed in the cell. AutoPostBack is
        /// left at its default of false, so a choice is sent only when the form is submitted.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList @__BuildControlRadioButtonListOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioButtonListOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadioButtonListOption";
            this.@__BuildControl__control16(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// Next button. Its Click runs cmdnext_Click, which this class inherits because it does not
        /// declare that method.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlcmdnext() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdnext = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdnext";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNext"), System.Globalization.CultureInfo.CurrentCulture);
            // The handler is attached while the tree is built, so it is already in place when
            // postback events are raised later in the life cycle.
            @__ctrl.Click += new System.EventHandler(this.cmdnext_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Note label, hidden at start. Its content comes from the render delegate, which writes
        /// the ErrMsgNoInvalidFiles resource, and it shows only once Visible is set to true.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllabelNoInvalidResults() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.labelNoInvalidResults = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "labelNoInvalidResults";
            @__ctrl.CssClass = "note-text";
            @__ctrl.Visible = false;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderlabelNoInvalidResults));
            return @__ctrl;
        }

        private void @__RenderlabelNoInvalidResults(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "ErrMsgNoInvalidFiles"));
        }

        /// <summary>
        /// Header span for the repeater. "Invalid files:" is fixed text, not a resource lookup, so
        /// it stays the same in every culture.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            // TemplateControl is set because this span is created inside a template, so it
            // resolves against this page.
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "note-text");
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("Invalid files:"));
            return @__ctrl;
        }

        /// <summary>
        /// The repeater calls this each time it builds its header and passes in the container to
        /// fill. The method adds whitespace, the span and then two line breaks.
        /// </summary>
        private void @__BuildControl__control20(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control21();
            @__parser3.AddParsedSubObject(@__ctrl2);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <br />\r\n                    "));
        }

        /// <summary>
        /// Holds four fixed strings and three bound slots, rendered alternately: static 0, value 0,
        /// static 1, value 1, static 2, value 2, static 3. That gives the File, File Size and
        /// Mime-type lines.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control23() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t<div class=\"note-text\">\r\n\t\t\t\t\t\t\tFile:\r\n\t\t\t\t\t\t\t");
            @__ctrl.SetStaticString(1, "\r\n\t\t\t\t\t\t\t<br />\r\n\t\t\t\t\t\t\tFile Size:\r\n\t\t\t\t\t\t\t");
            @__ctrl.SetStaticString(2, "\r\n\t\t\t\t\t\t\t<br />\r\n\t\t\t\t\t\t\tMime-type:\r\n\t\t\t\t\t\t\t");
            @__ctrl.SetStaticString(3, "\r\n\t\t\t\t\t\t</div>\r\n                        <br />\r\n                        <br />\r\n  " +
                    "                  ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control23);
            return @__ctrl;
        }

        /// <summary>
        /// Runs on each item's DataBinding event. The control's binding container is the
        /// RepeaterItem, whose DataItem supplies FileName, ContentLength and ContentType by name
        /// through DataBinder.Eval, so any bound list must expose those three members.
        /// </summary>
        public void @__DataBind__control23(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // FileName is HTML-encoded before it is stored. Example: for FileName a.csv,
            // ContentLength 120 and ContentType text/csv, the item renders File: a.csv, File Size:
            // 120 bytes, Mime-type: text/csv, with line breaks between them.
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "FileName"), System.Globalization.CultureInfo.CurrentCulture)));
            // The length goes through its own ToString and gets " bytes" appended. This slot is
            // not HTML-encoded.
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ContentLength").ToString() + " bytes", System.Globalization.CultureInfo.CurrentCulture));
            // ContentType is converted to text and then HTML-encoded, like FileName.
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "ContentType").ToString(), System.Globalization.CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// The repeater calls this once per data item. Each item gets a new literal control, so
        /// bound strings from one item never carry over to the next.
        /// </summary>
        private void @__BuildControl__control22(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control23();
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(@__ctrl2);
        }

        /// <summary>
        /// Hidden at start, so even after binding it renders nothing until Visible is set. Its
        /// header and item templates wrap the two template methods above.
        /// </summary>
        private System.Web.UI.WebControls.Repeater @__BuildControlrepeaterInvalidResults() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.repeaterInvalidResults = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control20));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control22));
            @__ctrl.ID = "repeaterInvalidResults";
            @__ctrl.Visible = false;
            return @__ctrl;
        }

        /// <summary>
        /// The upload cell. Children are added in this order: form decorator, size note, progress
        /// manager, upload, progress area, then an inner table with the checkbox, options heading
        /// and radio list, then the Next button, the no-invalid note and the invalid-files
        /// repeater.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadFormDecorator @__ctrl2;
            @__ctrl2 = this.@__BuildControlRadFormDecorator1();
            @__parser3.AddParsedSubObject(@__ctrl2);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControlspan1();
            @__parser3.AddParsedSubObject(@__ctrl3);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <br />\r\n        " +
                        "        "));
            Telerik.Web.UI.RadProgressManager @__ctrl4;
            @__ctrl4 = this.@__BuildControlRadProgressManager1();
            @__parser3.AddParsedSubObject(@__ctrl4);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadUpload @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadUpload1();
            @__parser3.AddParsedSubObject(@__ctrl5);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadProgressArea @__ctrl6;
            @__ctrl6 = this.@__BuildControlRadProgressArea1();
            @__parser3.AddParsedSubObject(@__ctrl6);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <table width=\"100%\">\r\n\t\t\t\t\t<tr>\r\n                        <t" +
                        "d nowrap=\"nowrap\" valign=\"top\">\r\n                            "));
            System.Web.UI.WebControls.CheckBox @__ctrl7;
            @__ctrl7 = this.@__BuildControlchk1();
            @__parser3.AddParsedSubObject(@__ctrl7);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <br />\r\n                            <br />\r\n   " +
                        "                     </td>\r\n                    </tr>\r\n                    <tr>" +
                        "\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n                " +
                        "            "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8;
            @__ctrl8 = this.@__BuildControlspan2();
            @__parser3.AddParsedSubObject(@__ctrl8);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                 " +
                        "   <tr>\r\n                        <td nowrap=\"nowrap\" valign=\"top\">\r\n     " +
                        "                       "));
            System.Web.UI.WebControls.RadioButtonList @__ctrl9;
            @__ctrl9 = this.@__BuildControlRadioButtonListOption();
            @__parser3.AddParsedSubObject(@__ctrl9);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n      " +
                        "          </table>\r\n                <br />\r\n                <hr />\r\n  " +
                        "              "));
            System.Web.UI.WebControls.Button @__ctrl10;
            @__ctrl10 = this.@__BuildControlcmdnext();
            @__parser3.AddParsedSubObject(@__ctrl10);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl11;
            @__ctrl11 = this.@__BuildControllabelNoInvalidResults();
            @__parser3.AddParsedSubObject(@__ctrl11);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Repeater @__ctrl12;
            @__ctrl12 = this.@__BuildControlrepeaterInvalidResults();
            @__parser3.AddParsedSubObject(@__ctrl12);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }

        /// <summary>
        /// Same two-column layout as the first row: an empty cell, then the upload cell.
        /// </summary>
        private void @__BuildControl__control13(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Second table row, which holds the upload controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control13(@__ctrl.Cells);
            return @__ctrl;
        }

        /// <summary>
        /// Rows are added in order, error row first and upload row second, so lblerror renders
        /// above the upload controls.
        /// </summary>
        private void @__BuildControl__control7(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Server table stored in the page field tblload. It holds both the error row and the
        /// upload row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltblload() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.tblload = @__ctrl;
            @__ctrl.ID = "tblload";
            this.@__BuildControl__control7(@__ctrl.Rows);
            return @__ctrl;
        }

        /// <summary>
        /// Ajax manager with only its skin and ID set. No Ajax settings are declared here.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            return @__ctrl;
        }

        /// <summary>
        /// Sets the captions of the window buttons and commands from resources. Each null resource
        /// value becomes an empty caption.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control24() {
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
        /// Window manager with the ID Singleton. Its localization captions are assigned through a
        /// RadWindowBase cast.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control24();
            ((Telerik.Web.UI.RadWindowBase)(@__ctrl)).Localization = @__ctrl2;
            return @__ctrl;
        }

        /// <summary>
        /// Loading panel whose only content is whitespace.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Form that holds every server control. The order is script manager, stylesheet manager,
        /// table, Ajax manager, window manager, then loading panel.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlscm();
            @__parser3.AddParsedSubObject(@__ctrl2);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager @__ctrl3;
            @__ctrl3 = this.@__BuildControlRadStyleSheetManager1();
            @__parser3.AddParsedSubObject(@__ctrl3);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlTable @__ctrl4;
            @__ctrl4 = this.@__BuildControltblload();
            @__parser3.AddParsedSubObject(@__ctrl4);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadAjaxManager1();
            @__parser3.AddParsedSubObject(@__ctrl5);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager @__ctrl6;
            @__ctrl6 = this.@__BuildControlSingleton();
            @__parser3.AddParsedSubObject(@__ctrl6);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser3.AddParsedSubObject(@__ctrl7);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Root html element. It holds the head, then static body markup with class admin wrapped
        /// around the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control3();
            @__parser3.AddParsedSubObject(@__ctrl2);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.@__BuildControlform1();
            @__parser3.AddParsedSubObject(@__ctrl3);
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return @__ctrl;
        }

        /// <summary>
        /// Fills the page's own control collection: the doctype literal first, then the html
        /// element with everything below it.
        /// </summary>
        private void @__BuildControlTree(ASP.webadmin_domain_contactimport_aspx @__ctrl) {
            // Turns on scroll-position restore, so the browser returns to the same place after
            // each postback, for example after the Next button is pressed.
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // Called before any resource lookup in the tree, so a culture set by an
            // InitializeCulture override is the one used to read the Translation resources.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser3;
            @__parser3 = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser3.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://ww" +
                        "w.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser3.AddParsedSubObject(@__ctrl2);
        }

        /// <summary>
        /// Order matters here. The base setup runs first, the string-resource pointer is set before
        /// the tree reads from it, dependencies are registered after the build, and request
        /// validation is switched on last.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Must come before the tree build, because the head's resource-based literal reads
            // through this pointer.
            base.SetStringResourcePointer(ASP.webadmin_domain_contactimport_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Adds the shared dependency list, built once in the constructor, to this instance.
            base.AddWrappedFileDependencies(ASP.webadmin_domain_contactimport_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when first read. Input that looks like markup raises HttpRequestValidationException.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Returns a constant for this page type. It is the same for every instance and every
        /// request.
        /// </summary>
        public override int GetTypeHashCode() {
            return -276725300;
        }

        /// <summary>
        /// Implements IHttpHandler by passing the request to the Page pipeline. That pipeline runs
        /// FrameworkInitialize, the life-cycle events and rendering.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
