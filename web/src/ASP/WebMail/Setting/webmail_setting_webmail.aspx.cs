/*
 * Builds the server controls for part of the webmail settings form: four table rows (folder sort
 * field, sort direction, new-mail check interval and preview pane location), plus checkboxes with
 * labels and "Info" images for preview and attachment options. Each row builder creates an
 * HtmlTableRow, assigns it to a page member, and passes its Cells collection to a helper that
 * appends two cells. Input cells call builders for a combo box, radio list or image, and
 * interleave literal whitespace through IParserAccessor so child order follows the page layout.
 * Visible option texts come from the Translation global resources, while option values are fixed
 * tokens for page code to compare against. Label spans and labels write their resource text
 * through render delegates, so that lookup happens each time they render, not when they are built.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    ///Generated Page Class.
    ///</summary>
    public partial class webmail_setting_webmail_aspx : global::WebMail_Setting_Webmail, System.Web.IHttpHandler {
        
        /// <summary>
        /// Builds the sort-field option whose value is the fixed token "Subject". Convert.ToString
        /// turns the looked-up resource object into text, and a null resource becomes an empty
        /// string, so a missing translation leaves a blank entry rather than throwing here.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control60() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            // ApplyStyleSheetSkin runs straight after construction and before Value and Text are
            // assigned, so these explicit assignments win over any skin values for the same
            // properties.
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Subject";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSubject"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sort-field option "Received". The value stays the same in every language, so selection
        /// logic can match on it while the text follows the Translation resource.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control61() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Received";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrReceived"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sort-field option "Size", built in the same order as the others: skin first, then the
        /// fixed value, then the translated text.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control62() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Size";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSize"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sort-field option "Sent". Only the resource key differs from the neighbouring builders;
        /// the value token is what postback code sees.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control63() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Sent";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSent"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sort-field option "To". It is the last item added to the sort-field combo, so it ends up
        /// at index 8.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control64() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "To";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrTo"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the sort-field combo's Items with nine entries. Add appends, so call order is
        /// display order: the four items from __BuildControl__control56 to
        /// __BuildControl__control59 take indices 0 to 3, then Subject 4, Received 5, Size 6, Sent
        /// 7 and To 8. Code that selects by index depends on this order, while selecting by value
        /// does not.
        /// </summary>
        private void __BuildControl__control55(Telerik.Web.UI.RadComboBoxItemCollection @__ctrl) {
            Telerik.Web.UI.RadComboBoxItem @__ctrl2;
            // Each item is built and appended before the next one is created, so reordering these
            // pairs reorders the visible list.
            @__ctrl2 = this.__BuildControl__control56();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadComboBoxItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control57();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadComboBoxItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control58();
            @__ctrl.Add(@__ctrl4);
            Telerik.Web.UI.RadComboBoxItem @__ctrl5;
            @__ctrl5 = this.__BuildControl__control59();
            @__ctrl.Add(@__ctrl5);
            Telerik.Web.UI.RadComboBoxItem @__ctrl6;
            // Subject is the fifth item added, so it sits at index 4.
            @__ctrl6 = this.__BuildControl__control60();
            @__ctrl.Add(@__ctrl6);
            Telerik.Web.UI.RadComboBoxItem @__ctrl7;
            @__ctrl7 = this.__BuildControl__control61();
            @__ctrl.Add(@__ctrl7);
            Telerik.Web.UI.RadComboBoxItem @__ctrl8;
            @__ctrl8 = this.__BuildControl__control62();
            @__ctrl.Add(@__ctrl8);
            Telerik.Web.UI.RadComboBoxItem @__ctrl9;
            @__ctrl9 = this.__BuildControl__control63();
            @__ctrl.Add(@__ctrl9);
            Telerik.Web.UI.RadComboBoxItem @__ctrl10;
            // To is appended last, giving the list nine items in all.
            @__ctrl10 = this.__BuildControl__control64();
            @__ctrl.Add(@__ctrl10);
        }
        
        /// <summary>
        /// Creates the sort-field combo box, wires its client-side selection handler and fills its
        /// items, then returns it to the cell builder that places it in the tree.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownSortFolder() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            // The page member is assigned before ID, skin and items are set, so the instance page
            // code reaches through DropDownSortFolder is the same one that goes into the cell.
            this.DropDownSortFolder = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownSortFolder";
            // Names a client-side script function to call when the selection changes. The same
            // function name is wired to all three combo boxes in this code, so renaming it here
            // alone leaves the other two on the old name.
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            // The live Items collection is handed to the helper, so items are added straight onto
            // this combo after its skin and ID are in place.
            this.__BuildControl__control55(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info image shown beside the sort-field combo.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread2 = @__ctrl;
            // SkinID must be set before ApplyStyleSheetSkin, because that call picks the skin by
            // SkinID; set afterwards, the "Info" skin would not be applied.
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the input cell of the sort-field row. Children go in this order: indentation
        /// literal, the sort-field combo, a non-breaking space, the info image, and a closing
        /// whitespace literal. Unlike the other input cells, this one sets no NoWrap or VAlign.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control54() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // The "td" tag name makes the cell render as a data cell.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // AddParsedSubObject appends each object to the cell's child controls in call order,
            // which fixes the rendered order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            Telerik.Web.UI.RadComboBox @__ctrl2;
            @__ctrl2 = this.__BuildControlDropDownSortFolder();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The &nbsp; puts one space between combo and image that the browser will not
            // collapse.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            System.Web.UI.WebControls.Image @__ctrl3;
            @__ctrl3 = this.__BuildControlimread2();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the two cells of the sort-field row: the cell from __BuildControl__control52
        /// first, then the combo cell from __BuildControl__control54. Add appends, so this order is
        /// the left-to-right column order.
        /// </summary>
        private void __BuildControl__control51(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control52();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.__BuildControl__control54();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the sort-field row, assigns it to the page member ctread2 and gives it the
        /// server ID "ctread2" before its cells are built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctread2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctread2 = @__ctrl;
            @__ctrl.ID = "ctread2";
            // Cells are filled after the ID is set, by passing the row's own Cells collection to
            // the helper.
            this.__BuildControl__control51(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a span with CSS class "formlabel". Its content comes from __Render__control67: a
        /// render delegate replaces normal child rendering, so no child controls are added.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control67() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control67));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the GeneralLblSvrSortFolder resource straight into the span each time it renders,
        /// so the label reflects the resource at render time rather than at build time.
        /// </summary>
        private void __Render__control67(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "GeneralLblSvrSortFolder"));
        }
        
        /// <summary>
        /// Label cell of the sort-direction row. NoWrap keeps a long translated label on one line,
        /// widening the column instead, and VAlign "top" lines it up with the top of the input
        /// cell.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control66() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Only a leading whitespace literal comes before the label span; the cell has no
            // trailing literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.__BuildControl__control67();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sort-direction option with fixed value "Descending" and translated text.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control70() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Descending";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSortDescending"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sort-direction option with fixed value "Ascending" and translated text.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control71() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "Ascending";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrSortAscending"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Descending is added first, so it sits at index 0 and Ascending at index 1. No item is
        /// marked selected here, so the initial selection is left to the combo and to page code.
        /// </summary>
        private void __BuildControl__control69(Telerik.Web.UI.RadComboBoxItemCollection @__ctrl) {
            Telerik.Web.UI.RadComboBoxItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control70();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadComboBoxItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control71();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the sort-direction combo. It follows the same steps as the sort-field combo:
        /// page member, skin, ID, the shared client handler, then items.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownSortDir() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownSortDir = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownSortDir";
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            this.__BuildControl__control69(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info image beside the sort-direction combo, skinned through SkinID "Info" before
        /// ApplyStyleSheetSkin runs.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Input cell of the sort-direction row. It has the same child order as the sort-field cell
        /// (combo, &amp;nbsp;, image), but it also sets NoWrap and top alignment so combo and image
        /// stay on one line.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control68() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            Telerik.Web.UI.RadComboBox @__ctrl2;
            @__ctrl2 = this.__BuildControlDropDownSortDir();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            System.Web.UI.WebControls.Image @__ctrl3;
            @__ctrl3 = this.__BuildControlimread3();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the label cell (__BuildControl__control66) and then the combo cell
        /// (__BuildControl__control68) to the sort-direction row.
        /// </summary>
        private void __BuildControl__control65(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control66();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.__BuildControl__control68();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the sort-direction row, exposed as ctread3 with server ID "ctread3".
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctread3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctread3 = @__ctrl;
            @__ctrl.ID = "ctread3";
            this.__BuildControl__control65(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Span with class "formlabel" whose text is written by __Render__control74 at render time.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control74() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control74));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the WebMailPgLblCheckForNewMail resource into the label span.
        /// </summary>
        private void __Render__control74(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "WebMailPgLblCheckForNewMail"));
        }
        
        /// <summary>
        /// Label cell of the check-interval row. Unlike the other label cells, it sets neither
        /// NoWrap nor VAlign, so a long translation may wrap.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control73() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.__BuildControl__control74();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Check-interval options set Text and Value to the same literal digits, so they are not
        /// translated. The unit word comes from the separate Minutes span placed after the combo.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control77() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "1";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Interval option "5"; the user sees the same text that is posted as the value.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control78() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "5";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Interval option "10".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control79() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "10";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "10";
            return @__ctrl;
        }
        
        /// <summary>
        /// Interval option "15".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control80() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "15";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "15";
            return @__ctrl;
        }
        
        /// <summary>
        /// Interval option "30", the largest interval offered.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control81() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Text = "30";
            ((Telerik.Web.UI.ControlItem)(@__ctrl)).Value = "30";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds 1, 5, 10, 15 and 30 in ascending order at indices 0 to 4. For example, choosing the
        /// fourth entry selects index 3, whose value "15" matches the "15" shown before the Minutes
        /// label.
        /// </summary>
        private void __BuildControl__control76(Telerik.Web.UI.RadComboBoxItemCollection @__ctrl) {
            Telerik.Web.UI.RadComboBoxItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control77();
            @__ctrl.Add(@__ctrl2);
            Telerik.Web.UI.RadComboBoxItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control78();
            @__ctrl.Add(@__ctrl3);
            Telerik.Web.UI.RadComboBoxItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control79();
            @__ctrl.Add(@__ctrl4);
            Telerik.Web.UI.RadComboBoxItem @__ctrl5;
            @__ctrl5 = this.__BuildControl__control80();
            @__ctrl.Add(@__ctrl5);
            Telerik.Web.UI.RadComboBoxItem @__ctrl6;
            @__ctrl6 = this.__BuildControl__control81();
            @__ctrl.Add(@__ctrl6);
        }
        
        /// <summary>
        /// Creates the check-interval combo with the same shared client-side selection handler as
        /// the two sort combos.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownCheckMailFreq() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownCheckMailFreq = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DropDownCheckMailFreq";
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            this.__BuildControl__control76(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Span with CSS class "normal-text" rather than "formlabel". It shows the Minutes unit
        /// beside the interval combo.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control82() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "normal-text");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control82));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the GeneralLblSvrMinutes resource into the span at render time.
        /// </summary>
        private void __Render__control82(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "GeneralLblSvrMinutes"));
        }
        
        /// <summary>
        /// Info image for the check-interval row.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread4() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Input cell of the check-interval row. Children are: the combo, &amp;nbsp;, the Minutes
        /// span, a whitespace literal and the info image, so it reads as combo, unit, then image on
        /// one non-wrapping line.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control75() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            Telerik.Web.UI.RadComboBox @__ctrl2;
            @__ctrl2 = this.__BuildControlDropDownCheckMailFreq();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Here the &nbsp; sits between the combo and the unit span, and the image follows
            // after ordinary whitespace.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.__BuildControl__control82();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.__BuildControlimread4();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the check-interval row's label cell and then its input cell.
        /// </summary>
        private void __BuildControl__control72(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control73();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.__BuildControl__control75();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the check-interval row, exposed as ctread4 with server ID "ctread4".
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctread4() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctread4 = @__ctrl;
            @__ctrl.ID = "ctread4";
            this.__BuildControl__control72(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label span for the preview-pane row. It uses class "formlabel1", unlike the "formlabel"
        /// of the other rows.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control85() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel1");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control85));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the WebMailPgLblPreviewPaneLocation resource at render time.
        /// </summary>
        private void __Render__control85(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "WebMailPgLblPreviewPaneLocation"));
        }
        
        /// <summary>
        /// Label cell of the preview-pane row, kept on one line and aligned to the top like the
        /// sort-direction label.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control84() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.__BuildControl__control85();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// Preview-pane choice "Right". ListItem is not a Control, so no skin is applied. "Right"
        /// is the SelectedValue the radio list reports when this option is chosen.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control88() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Right";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrRight"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Preview-pane choice "Bottom" with translated text.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control89() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Bottom";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrBottom"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Preview-pane choice "Hide" with translated text.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control90() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Hide";
            @__ctrl.Text = System.Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrHide"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds Right, Bottom and Hide at indices 0, 1 and 2. The rendered radio buttons follow
        /// this order.
        /// </summary>
        private void __BuildControl__control87(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control88();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control89();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control90();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Creates the preview-pane radio list, assigns it to RadioPaneOption and applies its skin
        /// before setting the ID.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioPaneOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioPaneOption = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RadioPaneOption";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "rb_Click();");
            // The onclick attribute set just above is rendered on the list's outer element, so a
            // click on any option bubbles up to rb_Click(). The items are added after that
            // attribute.
            this.__BuildControl__control87(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info image for the preview-pane row.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread6() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread6 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread6";
            return @__ctrl;
        }
        
        /// <summary>
        /// Input cell of the preview-pane row. It wraps the radio list and the image in a small
        /// nested HTML table written as literal text, so the two sit side by side in separate
        /// non-wrapping cells.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control86() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This literal opens the nested table, its row and its first cell. The literal after
            // the radio list closes that cell and opens the second one, and the final literal
            // closes everything, so the three must stay balanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList @__ctrl2;
            @__ctrl2 = this.__BuildControlRadioPaneOption();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image @__ctrl3;
            @__ctrl3 = this.__BuildControlimread6();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the preview-pane label cell and then its option cell.
        /// </summary>
        private void __BuildControl__control83(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control84();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.__BuildControl__control86();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the preview-pane row, exposed as ctread6 with server ID "ctread6".
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctread6() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctread6 = @__ctrl;
            @__ctrl.ID = "ctread6";
            this.__BuildControl__control83(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Plain HTML checkbox for automatic preview. It is not a skinned web control, so no
        /// ApplyStyleSheetSkin is called. Its onclick passes the element itself to ToggleCheck.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkautopre() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkautopre = @__ctrl;
            @__ctrl.ID = "chkautopre";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label element tied to the checkbox through its "for" attribute. That attribute holds the
        /// literal text "chkautopre", so it links only while the checkbox renders with that same
        /// id.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkautopre() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkautopre = @__ctrl;
            @__ctrl.ID = "lblchkautopre";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkautopre");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkautopre));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the WebMailPgAutomaticallyPreViewEmailsInPane resource as the label content at
        /// render time.
        /// </summary>
        private void __Renderlblchkautopre(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "WebMailPgAutomaticallyPreViewEmailsInPane"));
        }
        
        /// <summary>
        /// Info image for the automatic-preview option.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread7() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread7 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread7";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox for reading messages as plain text. Like the other option checkboxes, it calls
        /// ToggleCheck(this) on click.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkplaintext() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkplaintext = @__ctrl;
            @__ctrl.ID = "chkplaintext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the plain-text checkbox. Its "for" value must keep matching the checkbox ID
        /// "chkplaintext".
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkplaintext() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkplaintext = @__ctrl;
            @__ctrl.ID = "lblchkplaintext";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkplaintext");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkplaintext));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the WebMailReadAllMessagesInPlainText resource into the label.
        /// </summary>
        private void __Renderlblchkplaintext(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "WebMailReadAllMessagesInPlainText"));
        }
        
        /// <summary>
        /// Info image for the plain-text option.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread8() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread8 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox for automatically displaying image attachments.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkdispimg() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkdispimg = @__ctrl;
            @__ctrl.ID = "chkdispimg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the image-attachment checkbox, linked by the literal "for" value "chkdispimg".
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkdispimg() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkdispimg = @__ctrl;
            @__ctrl.ID = "lblchkdispimg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkdispimg");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkdispimg));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the WebMailAutomaticallyDisplayImageAttach resource into the label.
        /// </summary>
        private void __Renderlblchkdispimg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "WebMailAutomaticallyDisplayImageAttach"));
        }
        
        /// <summary>
        /// Info image for the image-attachment option.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread9() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread9 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread9";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox for automatically displaying text attachments.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkdisptxt() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkdisptxt = @__ctrl;
            @__ctrl.ID = "chkdisptxt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the text-attachment checkbox, linked by the literal "for" value "chkdisptxt".
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkdisptxt() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkdisptxt = @__ctrl;
            @__ctrl.ID = "lblchkdisptxt";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chkdisptxt");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkdisptxt));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the WebMailAutomaticallyDisplayTextAttach resource into the label.
        /// </summary>
        private void __Renderlblchkdisptxt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(GetGlobalResourceObject("Translation", "WebMailAutomaticallyDisplayTextAttach"));
        }
        
        /// <summary>
        /// Info image for the text-attachment option. As with every image here, SkinID "Info" is
        /// set before the skin is applied and the ID is assigned last.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread10() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread10 = @__ctrl;
            @__ctrl.SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imread10";
            return @__ctrl;
        }
    }
}
#pragma warning restore 1591
