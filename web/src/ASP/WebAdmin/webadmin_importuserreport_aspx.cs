/*
 * Builds the control tree for a localized page that reports the results of a user import: four
 * totals and a grid that lists errors line by line. The constructor fills three static fields
 * once: the shared string resource and the wrapped file dependencies. FrameworkInitialize hands
 * both to each instance, one before __BuildControlTree runs and one after. That method nests
 * builders from the top down: html, then head and form, then the managers, a four-column table of
 * headings and labels, the error grid and the close button. Each builder creates one control,
 * stores it in the inherited field if there is one, sets its properties and returns it. The caller
 * adds it as a child, so the order of children matches the order of the markup.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// webadmin_importuserreport_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class webadmin_importuserreport_aspx : WebAdmin_ImportUserReport, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has loaded the string resource and the file
        /// dependencies, so later instances skip that work.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the shared resource that CreateResourceBasedLiteralControl reads page markup from.
        /// FrameworkInitialize points each instance at it.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Holds the wrapped paths of the page and its code-behind file, registered as dependencies
        /// on every instance.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// webadmin_importuserreport_aspx Constructor
        /// </summary>
        public webadmin_importuserreport_aspx() {
            string[] dependencies;
            // Set on every instance, not only the first, because the virtual path is state of each
            // page instance.
            this.AppRelativeVirtualPath = "~/WebAdmin/ImportUserReport.aspx";
            // The flag is set only after both statics are stored, so an instance that sees true
            // finds both fields filled.
            if ((global::ASP.webadmin_importuserreport_aspx.@__initialized == false)) {
                global::ASP.webadmin_importuserreport_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/ImportUserReport.aspx";
                dependencies[1] = "~/WebAdmin/ImportUserReport.aspx.cs";
                global::ASP.webadmin_importuserreport_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_importuserreport_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// The title gets no child controls. Its text comes from __Render__control4 at render time,
        /// so the resource lookup uses the culture that is current while rendering.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }

        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // A missing "Translation" key returns null, and writing null outputs nothing, so the
            // title would render empty.
            @__w.Write(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrReportImport"));
        }

        /// <summary>
        /// The block's only child is a literal cut from the shared string resource, with the two
        /// numbers selecting its span. It therefore depends on SetStringResourcePointer having run
        /// first.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            // The control is stored in the inherited field so code-behind can reach the block.
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(721, 1538, true));
            return @__ctrl;
        }

        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // The head receives the title first and then the script block, so the title renders
            // before the script.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = @__BuildControl__control4();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            Telerik.Web.UI.RadScriptBlock @__ctrl2 = @__BuildControlRadScriptBlock1();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            // Assembly and Name together load the script as an embedded resource from the
            // "Scripts" assembly, not from a file path.
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1 = @__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
        }
        
        private Telerik.Web.UI.RadScriptManager @__BuildControlscm() {
            Telerik.Web.UI.RadScriptManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = @__ctrl;
            @__ctrl.ID = "scm";
            // The value is in seconds, so an asynchronous postback may run up to 1800 s, that is
            // 30 minutes, before it times out on the client.
            @__ctrl.AsyncPostBackTimeout = 1800;
            // Fills the manager's Scripts collection with the single utility script reference.
            this.@__BuildControl__control5(@__ctrl.Scripts);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.RadFormDecorator @__BuildControlRadFormDecorator1() {
            Telerik.Web.UI.RadFormDecorator @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadFormDecorator();
            this.RadFormDecorator1 = @__ctrl;
            // ApplyStyleSheetSkin applies the page theme's stylesheet skin to this control. It
            // runs before the ID is assigned.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadFormDecorator1";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control10() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            // The update target and the loading panel are found by ID string, so renaming either
            // control means changing these strings as well.
            @__ctrl.ControlID = "container";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control9(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1 = @__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
        }
        
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control8() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            // When RadGrid1 raises an AJAX request, such as paging, the manager refreshes
            // "container" and shows the loading panel.
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control9(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control7(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1 = @__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }
        
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            this.@__BuildControl__control7(@__ctrl.AjaxSettings);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builders __control11 to __control14 differ only in the resource key their render
        /// delegate writes. Each span has no children, and its text is looked up at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control11));
            return @__ctrl;
        }
        
        private void @__Render__control11(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the heading above lbl_Imp_Total_User in the first table column.
            @__w.Write(base.GetGlobalResourceObject("Translation", "UserPageLblSvrTotalUser"));
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportUsers"));
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control13));
            return @__ctrl;
        }
        
        private void @__Render__control13(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "ImportPgLblSvrImportHalf"));
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control14));
            return @__ctrl;
        }
        
        private void @__Render__control14(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrError"));
        }
        
        /// <summary>
        /// Text is never set here, so the four labels render empty unless other code fills them
        /// through the inherited fields.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControllbl_Imp_Total_User() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl_Imp_Total_User = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl_Imp_Total_User";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Label @__BuildControllbl_Imported_Total() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl_Imported_Total = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl_Imported_Total";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Label @__BuildControllbl_ImportHalf() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl_ImportHalf = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl_ImportHalf";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Label @__BuildControllbl_Imp_Total_Error() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lbl_Imp_Total_Error = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lbl_Imp_Total_Error";
            @__ctrl.CssClass = "note-text";
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control17() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            // DataField must match a field of the rows that RadGrid1_NeedDataSource supplies.
            // Otherwise binding the column fails.
            @__ctrl.DataField = "Order";
            @__ctrl.UniqueName = "Order";
            // The header is resolved once, at build time. Convert.ToString turns a null from a
            // missing key into an empty string.
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrErrNbr"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control18() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "KeyName";
            @__ctrl.UniqueName = "KeyName";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control19() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Line";
            @__ctrl.UniqueName = "Line";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrLine"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn @__BuildControl__control20() {
            Telerik.Web.UI.GridBoundColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridBoundColumn();
            @__ctrl.DataField = "Reason";
            @__ctrl.UniqueName = "Reason";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReason"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Columns display in the order they are added: Order, KeyName, Line, Reason. Order is
        /// first, so it is the column that the frozen setting pins.
        /// </summary>
        private void @__BuildControl__control16(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            Telerik.Web.UI.GridBoundColumn @__ctrl1 = @__BuildControl__control17();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.GridBoundColumn @__ctrl2 = @__BuildControl__control18();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.GridBoundColumn @__ctrl3 = @__BuildControl__control19();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.GridBoundColumn @__ctrl4 = @__BuildControl__control20();
            @__ctrl.Add(@__ctrl4);
        }
        
        private void @__BuildControl__control15(Telerik.Web.UI.GridTableView @__ctrl) {
            this.@__BuildControl__control16(@__ctrl.Columns);
        }
        
        private void @__BuildControl__control21(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            // The pager shows next and previous links together with numbered page links.
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        private void @__BuildControl__control23(Telerik.Web.UI.GridScrolling @__ctrl) {
            @__ctrl.AllowScroll = true;
            // With scrolling on, one frozen column keeps Order visible while KeyName, Line and
            // Reason scroll horizontally.
            @__ctrl.FrozenColumnsCount = 1;
        }
        
        private void @__BuildControl__control22(Telerik.Web.UI.GridClientSettings @__ctrl) {
            this.@__BuildControl__control23(@__ctrl.Scrolling);
        }
        
        private Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadGrid1";
            // Only the four declared columns appear, even if the bound rows carry more fields.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.ShowStatusBar = true;
            this.@__BuildControl__control15(@__ctrl.MasterTableView);
            this.@__BuildControl__control21(@__ctrl.PagerStyle);
            this.@__BuildControl__control22(@__ctrl.ClientSettings);
            // The grid gets its rows by raising NeedDataSource whenever it must bind, for example
            // on first load or a page change. The inherited RadGrid1_NeedDataSource handles that
            // event.
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Button @__BuildControlcmdfinish() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.cmdfinish = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "cmdfinish";
            // The caption is localized at build time from the same "Translation" resource.
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            // A click posts back and runs the inherited cmdfinish_Click handler.
            @__ctrl.Click += new System.EventHandler(this.cmdfinish_Click);
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // The script manager is placed first in the form, ahead of the AJAX manager and the
            // grid, which rely on it for their client scripts.
            Telerik.Web.UI.RadScriptManager __ctrl1 = @__BuildControlscm();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadStyleSheetManager __ctrl2 = @__BuildControlRadStyleSheetManager1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadFormDecorator __ctrl3 = @__BuildControlRadFormDecorator1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager __ctrl4 = @__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(__ctrl4);
            // The literals carry raw table markup between the controls. The first row holds the
            // four heading spans.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table>\r\n        <tr>\r\n\t\t\t<td>"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl5 = @__BuildControl__control11();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td>"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl6 = @__BuildControl__control12();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td>"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7 = @__BuildControl__control13();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td>"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8 = @__BuildControl__control14();
            @__parser.AddParsedSubObject(__ctrl8);
            // The second row puts each label under the heading at the same position: total users,
            // imported users, ImportHalf and errors.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n\t\t\t<td>"));
            System.Web.UI.WebControls.Label __ctrl9 = @__BuildControllbl_Imp_Total_User();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td>"));
            System.Web.UI.WebControls.Label __ctrl10 = @__BuildControllbl_Imported_Total();
            @__parser.AddParsedSubObject(__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td>"));
            System.Web.UI.WebControls.Label __ctrl11 = @__BuildControllbl_ImportHalf();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n\t\t\t<td>"));
            System.Web.UI.WebControls.Label __ctrl12 = @__BuildControllbl_Imp_Total_Error();
            @__parser.AddParsedSubObject(__ctrl12);
            // The third row holds only the grid, spanning all four columns with colspan.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n\t\t\t<td colspan=\"4\">\r\n\t\t\t\t"));
            Telerik.Web.UI.RadGrid __ctrl13 = @__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n\t</table>\r\n    "));
            System.Web.UI.WebControls.Button __ctrl14 = @__BuildControlcmdfinish();
            @__parser.AddParsedSubObject(__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // The dir attribute comes from the "TextDirection" resource, so the whole page follows
            // the text direction of the current culture.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __ctrl1 = @__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = @__BuildControlform1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            return @__ctrl;
        }
        
        private void @__BuildControlTree(global::ASP.webadmin_importuserreport_aspx @__ctrl) {
            // InitializeCulture runs before anything is built, so resource lookups made during the
            // build use the request's culture. These include the column headers, the button text
            // and the dir attribute.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The DOCTYPE literal is the first child, so it renders before the html element.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = @__BuildControl__control2();
            @__parser.AddParsedSubObject(__ctrl1);
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The pointer must be set before __BuildControlTree runs, because the script block
            // builder reads its literal from this resource.
            this.SetStringResourcePointer(global::ASP.webadmin_importuserreport_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // The dependencies are registered after the tree is built. Any change to either listed
            // file makes the page stale.
            this.AddWrappedFileDependencies(global::ASP.webadmin_importuserreport_aspx.@__fileDependencies);
            // ValidateInput turns on request validation, so later reads of form, query string and
            // cookie values are checked when they are accessed.
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            // Returns a constant, so every instance of this page type reports the same value.
            return -117058578;
        }
        
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Delegates to the base page, which runs the whole page lifecycle.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
