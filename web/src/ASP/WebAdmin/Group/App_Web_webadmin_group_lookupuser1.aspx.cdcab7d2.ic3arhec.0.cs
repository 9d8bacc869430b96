/*
 * Builds the server control tree for a lookup page that lists user accounts in a paged, sortable,
 * filterable RadGrid. Each row offers a link that passes the account name and a group-policy value
 * to the client function InsertEditItem. FrameworkInitialize drives everything: it points the page
 * at a shared string resource, calls the build-tree method, registers file dependencies and then
 * turns on request validation. The build-tree method nests builder calls from the html element
 * through head and form down to the grid's columns and row templates. Each builder creates one
 * control, stores it in the matching page field where one exists, sets its properties and adds its
 * children in order; render delegates later write those children back by index, so build order and
 * render order must agree. Per-row values come from data-binding handlers that call
 * Eval("AccountName") and the base class helpers GetGroupPolicy, GetPic and IsBelongToGroup.
 */
namespace ASP {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Security.Authentication.ExtendedProtection;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.XPath;
    using WebAdmin.Custom;
    using Telerik.Web.UI;
    
    
    /// <summary>
    /// Derives from the code-behind class WebAdmin_Group_LookupUser1, which supplies the fields
    /// assigned below (RadGrid1, scm, form1 and others), the RadGrid1_NeedDataSource handler and
    /// the row helpers. As an IHttpHandler, the runtime hands requests straight to ProcessRequest.
    /// </summary>
    public class webadmin_group_lookupuser1_aspx : global::WebAdmin_Group_LookupUser1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first constructor has filled the two statics below; later
        /// instances skip that work and reuse what was stored.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Handle to the page's string resource, passed to SetStringResourcePointer in
        /// FrameworkInitialize so that WriteUTF8ResourceString can copy text blocks from it during
        /// rendering.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the .aspx and .aspx.cs paths, attached to every page instance so the
        /// runtime can react when either file changes.
        /// </summary>
        private static object @__fileDependencies;
        
        public webadmin_group_lookupuser1_aspx() {
            string[] dependencies;
            // Set on every instance, unlike the statics, because each page object needs its own
            // app-relative path for resolving ~ URLs and local resources.
            this.AppRelativeVirtualPath = "~/WebAdmin/Group/LookupUser1.aspx";
            // Only the first constructed instance reads the resource and builds the dependency
            // list. The flag is set last, so an instance created before it flips simply repeats
            // the same reads.
            if ((global::ASP.webadmin_group_lookupuser1_aspx.@__initialized == false)) {
                global::ASP.webadmin_group_lookupuser1_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/Group/LookupUser1.aspx";
                dependencies[1] = "~/WebAdmin/Group/LookupUser1.aspx.cs";
                global::ASP.webadmin_group_lookupuser1_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_group_lookupuser1_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The title control has no children; its text is produced entirely by the render delegate
        /// at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Looked up on every render rather than at build time, so the title follows the
            // culture chosen by InitializeCulture for the current request.
            @__w.Write(this.GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrTitle"));
        }
        
        /// <summary>
        /// Builds the script block and stores it in RadScriptBlock1; its whole content is produced
        /// by the render delegate rather than by child controls.
        /// </summary>
        private Telerik.Web.UI.RadScriptBlock @__BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = @__ctrl;
            @__ctrl.ID = "RadScriptBlock1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderRadScriptBlock1));
            return @__ctrl;
        }
        
        private void @__RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Copies a fixed block of script text out of the shared string resource that
            // FrameworkInitialize registered. The numeric arguments select that block and must
            // stay in step with the resource.
            WriteUTF8ResourceString(@__w, 278, 278, true);
            // The translated message is written between the resource block and the closing text
            // below, which begins with a quote, so the message lands inside a single-quoted script
            // string literal.
            @__w.Write(this.GetGlobalResourceObject("Translation", "ExceptionGroupPolicyUserBelongs"));
            // Closes that string literal, the enclosing function body and the script element, in
            // that order.
            @__w.Write("\';\r\n    }\r\n    </script>\r\n    ");
        }
        
        /// <summary>
        /// Assembles the head element with the title first and the script block second; adding them
        /// through IParserAccessor makes them children in exactly that order.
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
        /// Resolved by full resource name from resources embedded in the Scripts assembly, so
        /// renaming or moving the embedded file breaks this reference.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control6() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.WebAdmin.Group.Scripts.LookupUser1.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second embedded script from the same assembly; it is added after the page script in the
        /// collection.
        /// </summary>
        private System.Web.UI.ScriptReference @__BuildControl__control7() {
            System.Web.UI.ScriptReference @__ctrl;
            @__ctrl = new System.Web.UI.ScriptReference();
            @__ctrl.Assembly = "Scripts";
            @__ctrl.Name = "Scripts.Scripts.Utility.js";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the page script first and the shared utility script second, so the script manager
        /// registers them in that order.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.ScriptReferenceCollection @__ctrl) {
            System.Web.UI.ScriptReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.ScriptReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the script manager, stores it in scm and fills its Scripts collection. It is
        /// placed first in the form because Ajax-enabled controls need a script manager to appear
        /// before them on the page.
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
        /// Style sheet manager with default settings, stored in RadStyleSheetManager1.
        /// </summary>
        private Telerik.Web.UI.RadStyleSheetManager @__BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = @__ctrl;
            @__ctrl.ID = "RadStyleSheetManager1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Form decorator stored in RadFormDecorator1. ApplyStyleSheetSkin runs before any explicit
        /// property is set, so theme skin values come first and explicit settings made afterwards
        /// win.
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
        /// Span whose only content is the translated domain-name label, written at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control8));
            return @__ctrl;
        }
        
        private void @__Render__control8(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainName"));
        }
        
        /// <summary>
        /// Lets users drag column borders; the grid itself grows or shrinks with the column instead
        /// of redistributing width among the other columns.
        /// </summary>
        private void @__BuildControl__control10(Telerik.Web.UI.GridResizing @__ctrl) {
            @__ctrl.AllowColumnResize = true;
            @__ctrl.ResizeGridOnColumnResize = true;
        }
        
        /// <summary>
        /// Enables row selection by click on the client; together with AllowMultiRowSelection on
        /// the grid, several rows can be selected at once.
        /// </summary>
        private void @__BuildControl__control11(Telerik.Web.UI.GridSelecting @__ctrl) {
            @__ctrl.AllowRowSelect = true;
        }
        
        /// <summary>
        /// Client-side behaviour: columns can be hidden and reordered in the browser without a
        /// postback, columns can be dragged to group, rows can be dragged, and keyboard navigation
        /// is on. Resizing and selecting are configured by the two nested builders.
        /// </summary>
        private void @__BuildControl__control9(Telerik.Web.UI.GridClientSettings @__ctrl) {
            @__ctrl.AllowColumnHide = true;
            @__ctrl.AllowColumnsReorder = true;
            @__ctrl.AllowDragToGroup = true;
            @__ctrl.ReorderColumnsOnClient = true;
            @__ctrl.AllowKeyboardNavigation = true;
            @__ctrl.AllowRowsDragDrop = true;
            this.@__BuildControl__control10(@__ctrl.Resizing);
            this.@__BuildControl__control11(@__ctrl.Selecting);
        }
        
        /// <summary>
        /// The pager shows previous and next buttons plus numbered page links.
        /// </summary>
        private void @__BuildControl__control12(Telerik.Web.UI.GridPagerStyle @__ctrl) {
            @__ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        /// <summary>
        /// Refresh icon placed inside the command-item link; its image comes from the Refresh skin
        /// of the current theme.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControl__control16() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.SkinID = "Refresh";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imrefresh";
            return @__ctrl;
        }
        
        /// <summary>
        /// Link in the grid's command item. RadGrid handles the RebindGrid command name itself by
        /// rebinding and raising NeedDataSource again, so no click handler is wired here.
        /// </summary>
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control15() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "refreshlink";
            @__ctrl.CommandName = "RebindGrid";
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control16();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // The link's content is drawn by the render delegate, which expects the image to be
            // child 0.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control15));
            return @__ctrl;
        }
        
        private void @__Render__control15(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Draws the icon first, then writes the translated Refresh text after it, both inside
            // the link.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh"));
        }
        
        /// <summary>
        /// Fills the command item template container with literal div markup around the refresh
        /// link, adding the pieces in the order they appear on screen.
        /// </summary>
        private void @__BuildControl__control14(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <div style=\"padding:5px 0px;\">\r\n                    "));
            System.Web.UI.WebControls.LinkButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </div>\r\n            "));
        }
        
        private void @__BuildControl__control18(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Row indicator column with a 20-pixel header, assigned to the table view's
        /// RowIndicatorColumn property rather than to its Columns collection.
        /// </summary>
        private Telerik.Web.UI.GridRowIndicatorColumn @__BuildControl__control17() {
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.@__BuildControl__control18(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        private void @__BuildControl__control20(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
        }
        
        /// <summary>
        /// Expand/collapse column, also with a 20-pixel header, assigned to ExpandCollapseColumn.
        /// </summary>
        private Telerik.Web.UI.GridExpandColumn @__BuildControl__control19() {
            Telerik.Web.UI.GridExpandColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.@__BuildControl__control20(@__ctrl.HeaderStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Literal with three static and two bound pieces, rendered alternately starting with a
        /// static one: static 0, bound 0, static 1, bound 1, static 2. The leading quote of static
        /// 0 closes the title attribute opened in the row's render delegate. The pieces then form
        /// onclick="InsertEditItem('name', 'policy');" and the end of the opening anchor tag.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control24() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\' onclick=\"InsertEditItem(\'");
            @__ctrl.SetStaticString(1, "\', \'");
            @__ctrl.SetStaticString(2, "\');\">");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control24);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs as the grid binds each row; Eval reads AccountName from the current row's data
        /// item. Each value is JavaScript-encoded and then HTML-attribute-encoded, because it sits
        /// in a script string inside a double-quoted attribute. Example: o'neil becomes o\'neil,
        /// then o\&amp;#39;neil in the markup; the browser decodes the attribute back to o\'neil,
        /// and the script reads o'neil.
        /// </summary>
        public void @__DataBind__control24(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(System.Convert.ToString(this.Eval("AccountName"), System.Globalization.CultureInfo.CurrentCulture))));
            // Second value: the group-policy result for the same account, converted with the
            // current culture and encoded in the same two layers.
            @__ctrl.SetDataBoundString(1, System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(System.Convert.ToString(this.GetGroupPolicy(this.Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture))));
        }
        
        /// <summary>
        /// Insert icon placed inside the anchor; the inline style removes the border that browsers
        /// draw around linked images.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControl__control25() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "iminsert";
            @__ctrl.Attributes["style"] = "border: none;";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control25);
            return @__ctrl;
        }
        
        /// <summary>
        /// ImageUrl is set per row from GetPic for that row's AccountName, so different rows can
        /// show different icons.
        /// </summary>
        public void @__DataBinding__control25(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Image @__ctrl = ((System.Web.UI.WebControls.Image)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            @__ctrl.ImageUrl = System.Convert.ToString(this.GetPic(this.Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Row template for the insert column: the bound literal goes in as child 0 and the icon as
        /// child 1, matching the indices the render delegate uses.
        /// </summary>
        private void @__BuildControl__control23(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control24();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control25();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control23));
        }
        
        /// <summary>
        /// Writes the anchor start and the title text, then child 0 (which closes the title and the
        /// opening tag), then the icon, then the closing anchor. The result has the shape &lt;a
        /// href="javascript:;" title='[title]' onclick="InsertEditItem('name',
        /// 'policy');"&gt;&lt;img .../&gt;&lt;/a&gt;.
        /// </summary>
        private void @__Render__control23(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n                        <a href=\"javascript:;\" title=\'");
            // Translated title text from the Translation global resources, looked up again for
            // each row that renders.
            @__w.Write(this.GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrClickInsert"));
            parameterContainer.Controls[0].RenderControl(@__w);
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("</a>\r\n                    ");
        }
        
        /// <summary>
        /// Narrow 16-pixel column holding only the insert link; it is excluded from grouping,
        /// reordering and filtering and has no DataField.
        /// </summary>
        private Telerik.Web.UI.GridTemplateColumn @__BuildControl__control22() {
            Telerik.Web.UI.GridTemplateColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridTemplateColumn();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control23), null);
            @__ctrl.Groupable = false;
            @__ctrl.Reorderable = false;
            @__ctrl.AllowFiltering = false;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(16D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same onclick pieces as the insert column's literal, plus a fourth static piece. The
        /// order is static 0, bound 0, static 1, bound 1, static 2, bound 2 (the account name as
        /// link text), then static 3, which closes the anchor and adds a line break.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control28() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\' onclick=\"InsertEditItem(\'");
            @__ctrl.SetStaticString(1, "\', \'");
            @__ctrl.SetStaticString(2, "\');\">");
            @__ctrl.SetStaticString(3, "</a><br />\r\n                        ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control28);
            return @__ctrl;
        }
        
        /// <summary>
        /// The first two values use JavaScript and then attribute encoding for the onclick call.
        /// The third is only HTML-encoded because it is plain element text: the name a&lt;b appears
        /// as a&amp;lt;b in the markup and reads a&lt;b on screen.
        /// </summary>
        public void @__DataBind__control28(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(System.Convert.ToString(this.Eval("AccountName"), System.Globalization.CultureInfo.CurrentCulture))));
            @__ctrl.SetDataBoundString(1, System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.JavaScriptStringEncode(System.Convert.ToString(this.GetGroupPolicy(this.Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture))));
            @__ctrl.SetDataBoundString(2, System.Web.HttpUtility.HtmlEncode(System.Convert.ToString(this.Eval("AccountName"), System.Globalization.CultureInfo.CurrentCulture)));
        }
        
        /// <summary>
        /// Group icon shown under the name, stored under the ID ImgGroup. Its tooltip is the same
        /// translated click-to-insert text, read once when the control is built rather than per
        /// row.
        /// </summary>
        private System.Web.UI.WebControls.Image @__BuildControl__control29() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "Group";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ImgGroup";
            @__ctrl.ToolTip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrClickInsert"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control29);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden in rows where IsBelongToGroup returns false for that row's AccountName; a hidden
        /// image renders no markup at all.
        /// </summary>
        public void @__DataBinding__control29(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Image @__ctrl = ((System.Web.UI.WebControls.Image)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            @__ctrl.Visible = this.IsBelongToGroup(this.Eval("AccountName"));
        }
        
        /// <summary>
        /// Two static pieces around one bound piece: a non-breaking space, then the policy text,
        /// then a newline.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control30() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "&nbsp;");
            @__ctrl.SetStaticString(1, "\r\n                    ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control30);
            return @__ctrl;
        }
        
        public void @__DataBind__control30(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(@__ctrl.BindingContainer));
            // Calls GetGroupPolicy again for the same account, so each row invokes it three times
            // in all: twice in this column and once in the insert column.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetGroupPolicy(this.Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Children in order: the link literal (0), the group icon (1) and the policy literal (2);
        /// the render delegate relies on these exact indices.
        /// </summary>
        private void @__BuildControl__control27(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control28();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control29();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.DataBoundLiteralControl @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control30();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control27));
        }
        
        /// <summary>
        /// Writes the anchor start and title, then the three children. There is no trailing write,
        /// because the closing &lt;/a&gt;&lt;br /&gt; is the last static piece of child 0, so the
        /// anchor is already closed before the icon and the policy text.
        /// </summary>
        private void @__Render__control27(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n                        <a href=\"javascript:;\" title=\'");
            @__w.Write(this.GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrClickInsert"));
            parameterContainer.Controls[0].RenderControl(@__w);
            parameterContainer.Controls[1].RenderControl(@__w);
            parameterContainer.Controls[2].RenderControl(@__w);
        }
        
        /// <summary>
        /// Main account column. It is a template column that still declares DataField,
        /// SortExpression and a string DataType, so sorting and filtering operate on AccountName.
        /// VaryByDataType makes the filter menu offer string operators.
        /// </summary>
        private Telerik.Web.UI.GridTemplateColumn @__BuildControl__control26() {
            Telerik.Web.UI.GridTemplateColumn @__ctrl;
            @__ctrl = new Telerik.Web.UI.GridTemplateColumn();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control27), null);
            @__ctrl.DataField = "AccountName";
            @__ctrl.UniqueName = "AccountName";
            @__ctrl.SortExpression = "AccountName";
            @__ctrl.DataType = typeof(string);
            @__ctrl.FilterListOptions = Telerik.Web.UI.GridFilterListOptions.VaryByDataType;
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrAccountName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// First-name column of the custom UsersBoundColumn type, bound to FirstName, with a
        /// translated header.
        /// </summary>
        private WebAdmin.Custom.UsersBoundColumn @__BuildControl__control31() {
            WebAdmin.Custom.UsersBoundColumn @__ctrl;
            @__ctrl = new WebAdmin.Custom.UsersBoundColumn();
            @__ctrl.DataField = "FirstName";
            @__ctrl.UniqueName = "FirstName";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrFirstName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Middle-name column of the same custom type, bound to MiddleName.
        /// </summary>
        private WebAdmin.Custom.UsersBoundColumn @__BuildControl__control32() {
            WebAdmin.Custom.UsersBoundColumn @__ctrl;
            @__ctrl = new WebAdmin.Custom.UsersBoundColumn();
            @__ctrl.DataField = "MiddleName";
            @__ctrl.UniqueName = "MiddleName";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrMiddleName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Last-name column of the same custom type, bound to LastName.
        /// </summary>
        private WebAdmin.Custom.UsersBoundColumn @__BuildControl__control33() {
            WebAdmin.Custom.UsersBoundColumn @__ctrl;
            @__ctrl = new WebAdmin.Custom.UsersBoundColumn();
            @__ctrl.DataField = "LastName";
            @__ctrl.UniqueName = "LastName";
            @__ctrl.HeaderText = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "UserPageLblSvrLastName"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fixes the on-screen column order: insert icon, account name, first name, middle name,
        /// last name.
        /// </summary>
        private void @__BuildControl__control21(Telerik.Web.UI.GridColumnCollection @__ctrl) {
            Telerik.Web.UI.GridTemplateColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl1);
            Telerik.Web.UI.GridTemplateColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
            WebAdmin.Custom.UsersBoundColumn @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control31();
            @__ctrl.Add(@__ctrl3);
            WebAdmin.Custom.UsersBoundColumn @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl4);
            WebAdmin.Custom.UsersBoundColumn @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control33();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// Master table settings: the command item with the refresh link shows above the rows,
        /// sorting uses one column at a time, and AccountName is exposed as a client data key so
        /// client script can read it from a selected row.
        /// </summary>
        private void @__BuildControl__control13(Telerik.Web.UI.GridTableView @__ctrl) {
            @__ctrl.CommandItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14));
            @__ctrl.AllowMultiColumnSorting = false;
            @__ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.Top;
            @__ctrl.ClientDataKeyNames = new string[] {
                    "AccountName"};
            Telerik.Web.UI.GridRowIndicatorColumn @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control17();
            @__ctrl.RowIndicatorColumn = @__ctrl1;
            Telerik.Web.UI.GridExpandColumn @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control19();
            @__ctrl.ExpandCollapseColumn = @__ctrl2;
            this.@__BuildControl__control21(@__ctrl.Columns);
        }
        
        /// <summary>
        /// The filter menu collapses with a 200 ms OutQuint animation.
        /// </summary>
        private void @__BuildControl__control35(Telerik.Web.UI.AnimationSettings @__ctrl) {
            @__ctrl.Duration = 200;
            @__ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        /// <summary>
        /// The filter menu follows the page theme; its collapse animation is set by the nested
        /// builder.
        /// </summary>
        private void @__BuildControl__control34(Telerik.Web.UI.GridFilterMenu @__ctrl) {
            @__ctrl.EnableTheming = true;
            this.@__BuildControl__control35(@__ctrl.CollapseAnimation);
        }
        
        /// <summary>
        /// Builds the grid and stores it in RadGrid1, with filtering, sorting, paging and multi-row
        /// selection on. Because AllowCustomPaging is set, the pager takes the total row count from
        /// VirtualItemCount instead of counting the data source.
        /// </summary>
        private Telerik.Web.UI.RadGrid @__BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadGrid1";
            @__ctrl.ShowGroupPanel = false;
            @__ctrl.AllowFilteringByColumn = true;
            @__ctrl.ShowStatusBar = true;
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            @__ctrl.AllowCustomPaging = true;
            // Starting total for the custom pager. If nothing changes it, the pager acts as if
            // there were ten rows; with the default page size of 10, that gives a single page.
            @__ctrl.VirtualItemCount = 10;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            @__ctrl.AllowMultiRowEdit = false;
            @__ctrl.AllowMultiRowSelection = true;
            @__ctrl.AutoGenerateColumns = false;
            this.@__BuildControl__control9(@__ctrl.ClientSettings);
            this.@__BuildControl__control12(@__ctrl.PagerStyle);
            this.@__BuildControl__control13(@__ctrl.MasterTableView);
            this.@__BuildControl__control34(@__ctrl.FilterMenu);
            // Data reaches the grid only through RadGrid1_NeedDataSource in the base class. The
            // grid raises that event on first load and whenever it must rebind, for example after
            // paging, sorting, filtering or the RebindGrid command.
            @__ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML button stored in cmdclose. The type attribute keeps it from submitting the
        /// form, and its click runs the client function CloseLookup.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputButton @__BuildControlcmdclose() {
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputButton();
            this.cmdclose = @__ctrl;
            @__ctrl.ID = "cmdclose";
            @__ctrl.Attributes["type"] = "button";
            @__ctrl.CausesValidation = false;
            @__ctrl.Attributes["onclick"] = "CloseLookup();";
            // Caption taken from the same translated Close text that the window manager uses.
            @__ctrl.Value = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Update entry: RadGrid1 is refreshed through Ajax and shows the panel with ID
        /// RadAjaxLoadingPanel1 while waiting. Both IDs are matched as strings, so renaming either
        /// control breaks this link.
        /// </summary>
        private Telerik.Web.UI.AjaxUpdatedControl @__BuildControl__control39() {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            @__ctrl.ControlID = "RadGrid1";
            @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return @__ctrl;
        }
        
        private void @__BuildControl__control38(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// RadGrid1 is both the control that starts the Ajax request and, through the entry above,
        /// the control it updates, so grid postbacks refresh only the grid.
        /// </summary>
        private Telerik.Web.UI.AjaxSetting @__BuildControl__control37() {
            Telerik.Web.UI.AjaxSetting @__ctrl;
            @__ctrl = new Telerik.Web.UI.AjaxSetting();
            @__ctrl.AjaxControlID = "RadGrid1";
            this.@__BuildControl__control38(@__ctrl.UpdatedControls);
            return @__ctrl;
        }
        
        private void @__BuildControl__control36(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
            Telerik.Web.UI.AjaxSetting @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Ajax manager stored in RadAjaxManager1; Inline render mode makes its update panels
        /// render as span elements rather than div elements.
        /// </summary>
        private Telerik.Web.UI.RadAjaxManager @__BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxManager1";
            @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.@__BuildControl__control36(@__ctrl.AjaxSettings);
            return @__ctrl;
        }
        
        /// <summary>
        /// Loading panel stored in RadAjaxLoadingPanel1, centred over the updated control with skin
        /// transparency; its only child is a whitespace literal.
        /// </summary>
        private Telerik.Web.UI.RadAjaxLoadingPanel @__BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadAjaxLoadingPanel1";
            @__ctrl.EnableSkinTransparency = true;
            @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the window manager's button and command captions from the Translation resources,
        /// each read once while the page is built.
        /// </summary>
        private Telerik.Web.UI.RadWindowLocalization @__BuildControl__control40() {
            Telerik.Web.UI.RadWindowLocalization @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowLocalization();
            @__ctrl.OK = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Cancel = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Close = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Maximize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Minimize = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.No = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Yes = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOff = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.PinOn = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Reload = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Restore = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Window manager stored in Singleton; no windows are declared here, only the localized
        /// captions.
        /// </summary>
        private Telerik.Web.UI.RadWindowManager @__BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Singleton";
            Telerik.Web.UI.RadWindowLocalization @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control40();
            @__ctrl.Localization = @__ctrl1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Form content in order: script manager, style sheet manager, decorator, the domain label
        /// table, the grid, the close button, the Ajax manager, the loading panel and the window
        /// manager, separated by whitespace literals.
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
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table class=\"formlabel\">\r\n\t\t<tr>\r\n\t\t\t<td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The span with id dom is sent empty from the server; no server code here writes into
            // it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                <span id=\"dom\" style=\"font-weight: bold;\"></span></td>\r\n\t\t</tr>\r\n\t</table>\r\n\t"));
            Telerik.Web.UI.RadGrid @__ctrl5;
            @__ctrl5 = this.@__BuildControlRadGrid1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlInputButton @__ctrl6;
            @__ctrl6 = this.@__BuildControlcmdclose();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadAjaxManager @__ctrl7;
            @__ctrl7 = this.@__BuildControlRadAjaxManager1();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl8;
            @__ctrl8 = this.@__BuildControlRadAjaxLoadingPanel1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadWindowManager @__ctrl9;
            @__ctrl9 = this.@__BuildControlSingleton();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root html element holding the head and the body; the body tags are literal text placed
        /// around the form.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            @__ctrl.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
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
            // Set from the TextDirection resource after the children are added, so the whole page
            // follows the language's reading direction, such as ltr or rtl.
            @__ctrl.Attributes["dir"] = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Top of the tree: page-level properties first, then the doctype literal, then the html
        /// element with everything inside it.
        /// </summary>
        private void @__BuildControlTree(ASP.webadmin_group_lookupuser1_aspx @__ctrl) {
            @__ctrl.MaintainScrollPositionOnPostBack = true;
            // Called before any child is built, so the resource lookups made during building
            // (column headers, tooltips, button and window captions) use the culture it selects.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Runs once per page instance before the rest of the lifecycle. The string resource
        /// pointer must be set before rendering can call WriteUTF8ResourceString, and the tree must
        /// exist before later lifecycle stages touch its controls.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_group_lookupuser1_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_group_lookupuser1_aspx.@__fileDependencies);
            // Turns on request validation, so form, query-string or cookie values containing
            // potentially dangerous markup raise an exception when they are first read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that identifies this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1179953254;
        }
        
        /// <summary>
        /// Passes straight to the base page handler, which runs the full page lifecycle, including
        /// FrameworkInitialize above.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
