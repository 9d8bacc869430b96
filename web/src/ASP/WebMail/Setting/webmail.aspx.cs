/*
 * Builds part of the control tree for a web mail settings page: a sending tab view and several
 * table rows that set compose, forward, reply and autosave options. Each builder creates one
 * control, stores it in a page field where one exists, and sets its ID and attributes. It then
 * adds children through IParserAccessor.AddParsedSubObject, in the same order they render, with
 * literal markup between them. Label text comes from the global "Translation" resource, either as
 * localized list item text or through render delegates that write strings directly. Order matters
 * in the autosave block, where a render delegate picks the div's child controls by their position.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP {
public partial class webmail_setting_webmail_aspx : WebMail_Setting_Webmail, System.Web.IHttpHandler {
    
    /// <summary>
    /// Creates the sending tab's page view and stores it in PageViewSending. It adds children in
    /// render order: an opening table literal, the rows from the ctsend1 and ctsend2 builders, a
    /// full-width cell with two checkbox, label and info-image groups, two hidden inputs, the
    /// closing table literal, and then four tooltips. Moving any AddParsedSubObject call moves that
    /// control in the emitted HTML. The table's open and close tags are split across separate
    /// literals, so the controls between them must stay in this sequence.
    /// </summary>
    private global::Telerik.Web.UI.RadPageView __BuildControlPageViewSending() {
        global::Telerik.Web.UI.RadPageView @__ctrl;
        @__ctrl = new global::Telerik.Web.UI.RadPageView();
        this.PageViewSending = @__ctrl;
        // Applies the page's style sheet theme skin before the ID and content are set, so anything
        // this method assigns afterwards overrides the skin's values.
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "PageViewSending";
        // The IParserAccessor cast lets children be appended as if they had been parsed from
        // markup; each AddParsedSubObject call adds the control or literal to the end of the page
        // view's Controls collection.
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        // Opens the form table; its closing tags come in the literal after the hidden inputs, so
        // every row and cell added before that literal renders inside this table.
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                "));

        global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl1;
        __ctrl1 = this.__BuildControlctsend1();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));

        global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
        __ctrl2 = this.__BuildControlctsend2();
        @__parser.AddParsedSubObject(__ctrl2);

        // Writes a plain HTML row and cell around the two checkbox groups; unlike the rows above,
        // this row is not a server control and has no field to reach it by.
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        "));

        global::System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl3;
        __ctrl3 = this.__BuildControlchksendoption1();
        @__parser.AddParsedSubObject(__ctrl3);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
        __ctrl4 = this.__BuildControllblchksendopt1();
        @__parser.AddParsedSubObject(__ctrl4);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.WebControls.Image __ctrl5;
        __ctrl5 = this.__BuildControlimsend3();
        @__parser.AddParsedSubObject(__ctrl5);

        // The single break puts the second checkbox group on its own line; the double break after
        // the second group leaves a blank line before the hidden inputs.
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl6;
        __ctrl6 = this.__BuildControlchksendoption2();
        @__parser.AddParsedSubObject(__ctrl6);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7;
        __ctrl7 = this.__BuildControllblchksendopt2();
        @__parser.AddParsedSubObject(__ctrl7);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.WebControls.Image __ctrl8;
        __ctrl8 = this.__BuildControlimsend4();
        @__parser.AddParsedSubObject(__ctrl8);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br /><br />\r\n\t\t\t\t\t\t"));

        // Both hidden inputs go into the same cell as the checkboxes, after them; nothing here
        // sets their values.
        global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl9;
        __ctrl9 = this.__BuildControlchksendoption1_hiddeninp();
        @__parser.AddParsedSubObject(__ctrl9);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl10;
        __ctrl10 = this.__BuildControlchksendoption2_hiddeninp();
        @__parser.AddParsedSubObject(__ctrl10);

        // Closes the cell, row and table opened by the earlier literals; everything added after
        // this point is a sibling of the table inside the page view.
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));

        // The four tooltips come after the table, so they are not part of any table cell.
        global::Telerik.Web.UI.RadToolTip __ctrl11;
        __ctrl11 = this.__BuildControlttsend1();
        @__parser.AddParsedSubObject(__ctrl11);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        global::Telerik.Web.UI.RadToolTip __ctrl12;
        __ctrl12 = this.__BuildControlttsend2();
        @__parser.AddParsedSubObject(__ctrl12);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        global::Telerik.Web.UI.RadToolTip __ctrl13;
        __ctrl13 = this.__BuildControlttsend3();
        @__parser.AddParsedSubObject(__ctrl13);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        global::Telerik.Web.UI.RadToolTip __ctrl14;
        __ctrl14 = this.__BuildControlttsend4();
        @__parser.AddParsedSubObject(__ctrl14);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));

        return @__ctrl;
    }
    
    /// <summary>
    /// Builds an unnamed span with class formlabel; it gets no child controls, and its text comes
    /// only from the render delegate attached below.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control112() {
        global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");

        @__ctrl.Attributes.Add("class", "formlabel");

        // The render delegate takes over rendering of the span's content: the span tags are still
        // written, and __Render__control112 writes what goes between them.
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control112));

        return @__ctrl;
    }
    
    private void __Render__control112(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

        // Writes the localized string for WebMailComposeMailIn. A missing resource key gives null,
        // and writing a null string outputs nothing, so the label would render empty.
        __w.Write(((string)(base.GetGlobalResourceObject("Translation", "WebMailComposeMailIn"))));

    }
    
    /// <summary>
    /// Label cell for the compose-format row: a td with no wrapping and top alignment that holds a
    /// whitespace literal and the formlabel span.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control111() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");

        @__ctrl.NoWrap = true;

        @__ctrl.VAlign = "top";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
        __ctrl1 = this.__BuildControl__control112();
        @__parser.AddParsedSubObject(__ctrl1);

        return @__ctrl;
    }
    
    /// <summary>
    /// Value stays the fixed string "Plain text" in every culture, so code that reads the selection
    /// compares against the same value in any language. Only Text is localized; Convert.ToString
    /// turns a missing resource into an empty label.
    /// </summary>
    private global::System.Web.UI.WebControls.ListItem __BuildControl__control115() {
        global::System.Web.UI.WebControls.ListItem @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.ListItem();

        @__ctrl.Value = "Plain text";

        @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailPlainText"), global::System.Globalization.CultureInfo.CurrentCulture);

        return @__ctrl;
    }
    
    /// <summary>
    /// Second format option: its posted value is always "HTML", and its label is the localized
    /// GeneralLblSvrHtml text.
    /// </summary>
    private global::System.Web.UI.WebControls.ListItem __BuildControl__control116() {
        global::System.Web.UI.WebControls.ListItem @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.ListItem();

        @__ctrl.Value = "HTML";

        @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrHtml"), global::System.Globalization.CultureInfo.CurrentCulture);

        return @__ctrl;
    }
    
    /// <summary>
    /// Fills the format list with plain text at index 0 and HTML at index 1; any code that selects
    /// or reads by index depends on this order.
    /// </summary>
    private void __BuildControl__control114(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {

        global::System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control115();

        @__ctrl.Add(__ctrl1);

        global::System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control116();

        @__ctrl.Add(__ctrl2);

    }
    
    /// <summary>
    /// Stores the radio list in RadioFormatOption and adds its two items after skin and ID are set.
    /// The onclick attribute goes on the list's outer element, so a click on either radio button
    /// reaches the same client function, rb_Click.
    /// </summary>
    private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioFormatOption() {
        global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
        this.RadioFormatOption = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "RadioFormatOption";

        @__ctrl.Attributes.Add("onclick", "rb_Click();");

        this.__BuildControl__control114(@__ctrl.Items);

        return @__ctrl;
    }
    
    /// <summary>
    /// Info image for the format row. SkinID "Info" is set before ApplyStyleSheetSkin, because that
    /// call uses SkinID to choose which named skin to apply; setting it afterwards would leave the
    /// skin unapplied.
    /// </summary>
    private global::System.Web.UI.WebControls.Image __BuildControlimcomp2() {
        global::System.Web.UI.WebControls.Image @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Image();
        this.imcomp2 = @__ctrl;

        @__ctrl.SkinID = "Info";

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "imcomp2";

        return @__ctrl;
    }
    
    /// <summary>
    /// Options cell: a nested one-row table that puts the radio list and its info image side by
    /// side in two top-aligned, non-wrapping cells.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control113() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");

        @__ctrl.NoWrap = true;

        @__ctrl.VAlign = "top";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));

        global::System.Web.UI.WebControls.RadioButtonList __ctrl1;
        __ctrl1 = this.__BuildControlRadioFormatOption();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));

        global::System.Web.UI.WebControls.Image __ctrl2;
        __ctrl2 = this.__BuildControlimcomp2();
        @__parser.AddParsedSubObject(__ctrl2);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    "));

        return @__ctrl;
    }
    
    /// <summary>
    /// Fills the ctcomp2 row's cell collection with the label cell first and the options cell
    /// second, giving a two-column row.
    /// </summary>
    private void __BuildControl__control110(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control111();

        @__ctrl.Add(__ctrl1);

        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControl__control113();

        @__ctrl.Add(__ctrl2);

    }
    
    /// <summary>
    /// Stores the row in ctcomp2 and gives it an ID, so other members of the class can reach the
    /// whole row through that field.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctcomp2() {
        global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
        this.ctcomp2 = @__ctrl;

        @__ctrl.ID = "ctcomp2";

        this.__BuildControl__control110(@__ctrl.Cells);

        return @__ctrl;
    }
    
    /// <summary>
    /// Builds another formlabel span whose only content comes from __Render__control119.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control119() {
        global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");

        @__ctrl.Attributes.Add("class", "formlabel");

        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control119));

        return @__ctrl;
    }
    
    private void __Render__control119(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

        // Writes the localized WebMailWhenForwardingInclude text inside the span; a missing key
        // renders an empty label.
        __w.Write(((string)(base.GetGlobalResourceObject("Translation", "WebMailWhenForwardingInclude"))));

    }
    
    /// <summary>
    /// Fixed posted value "an attachment" with a localized label. Code that reads RadioFwdOption
    /// compares against this literal text, spaces included.
    /// </summary>
    private global::System.Web.UI.WebControls.ListItem __BuildControl__control121() {
        global::System.Web.UI.WebControls.ListItem @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.ListItem();

        @__ctrl.Value = "an attachment";

        @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailAnAttachment"), global::System.Globalization.CultureInfo.CurrentCulture);

        return @__ctrl;
    }
    
    /// <summary>
    /// Second forwarding option; its posted value is always "inline".
    /// </summary>
    private global::System.Web.UI.WebControls.ListItem __BuildControl__control122() {
        global::System.Web.UI.WebControls.ListItem @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.ListItem();

        @__ctrl.Value = "inline";

        @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailInline"), global::System.Globalization.CultureInfo.CurrentCulture);

        return @__ctrl;
    }
    
    /// <summary>
    /// Adds the attachment option at index 0 and the inline option at index 1.
    /// </summary>
    private void __BuildControl__control120(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {

        global::System.Web.UI.WebControls.ListItem __ctrl1 = this.__BuildControl__control121();

        @__ctrl.Add(__ctrl1);

        global::System.Web.UI.WebControls.ListItem __ctrl2 = this.__BuildControl__control122();

        @__ctrl.Add(__ctrl2);

    }
    
    /// <summary>
    /// Stores the forward list in RadioFwdOption. It uses the same rb_Click client handler as
    /// RadioFormatOption, so that one function is called from both lists.
    /// </summary>
    private global::System.Web.UI.WebControls.RadioButtonList __BuildControlRadioFwdOption() {
        global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
        this.RadioFwdOption = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "RadioFwdOption";

        @__ctrl.Attributes.Add("onclick", "rb_Click();");

        this.__BuildControl__control120(@__ctrl.Items);

        return @__ctrl;
    }
    
    /// <summary>
    /// Info image for the forwarding row, using the same skin order rule as imcomp2.
    /// </summary>
    private global::System.Web.UI.WebControls.Image __BuildControlimcomp3() {
        global::System.Web.UI.WebControls.Image @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Image();
        this.imcomp3 = @__ctrl;

        @__ctrl.SkinID = "Info";

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "imcomp3";

        return @__ctrl;
    }
    
    /// <summary>
    /// A single cell that spans both columns, so this row has no separate label cell. The formlabel
    /// span sits above a nested table that holds the radio list and the info image, and break tags
    /// separate them.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control118() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");

        @__ctrl.ColSpan = 2;

        @__ctrl.NoWrap = true;

        @__ctrl.VAlign = "top";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t<br />\r\n                        "));

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
        __ctrl1 = this.__BuildControl__control119();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));

        global::System.Web.UI.WebControls.RadioButtonList __ctrl2;
        __ctrl2 = this.__BuildControlRadioFwdOption();
        @__parser.AddParsedSubObject(__ctrl2);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));

        global::System.Web.UI.WebControls.Image __ctrl3;
        __ctrl3 = this.__BuildControlimcomp3();
        @__parser.AddParsedSubObject(__ctrl3);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    "));

        return @__ctrl;
    }
    
    /// <summary>
    /// The ctcomp3 row gets exactly one cell, the two-column one built above.
    /// </summary>
    private void __BuildControl__control117(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control118();

        @__ctrl.Add(__ctrl1);

    }
    
    /// <summary>
    /// Stores the forwarding row in ctcomp3 so it can be reached as a unit.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctcomp3() {
        global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
        this.ctcomp3 = @__ctrl;

        @__ctrl.ID = "ctcomp3";

        this.__BuildControl__control117(@__ctrl.Cells);

        return @__ctrl;
    }
    
    /// <summary>
    /// Stores the checkbox in chkincmsg. The onclick handler passes the checkbox element itself,
    /// through this, to the client function ToggleCheck.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkincmsg() {
        global::System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputCheckBox();
        this.chkincmsg = @__ctrl;

        @__ctrl.ID = "chkincmsg";

        @__ctrl.Attributes.Add("type", "checkbox");

        @__ctrl.Attributes.Add("onclick", "ToggleCheck(this);");

        return @__ctrl;
    }
    
    /// <summary>
    /// The label's for attribute is the literal text "chkincmsg". Clicking the label toggles the
    /// checkbox only when the checkbox's rendered id is exactly that string, which depends on the
    /// naming containers above it.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkincmsg() {
        global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
        this.lblchkincmsg = @__ctrl;

        @__ctrl.ID = "lblchkincmsg";

        @__ctrl.Attributes.Add("for", "chkincmsg");

        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkincmsg));

        return @__ctrl;
    }
    
    /// <summary>
    /// Writes the localized WebMailIncludeOriginal text as the label's content.
    /// </summary>
    private void __Renderlblchkincmsg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

        __w.Write(((string)(base.GetGlobalResourceObject("Translation", "WebMailIncludeOriginal"))));

    }
    
    /// <summary>
    /// Info image for the include-original row, skinned the same way as the other info images.
    /// </summary>
    private global::System.Web.UI.WebControls.Image __BuildControlimcomp4() {
        global::System.Web.UI.WebControls.Image @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Image();
        this.imcomp4 = @__ctrl;

        @__ctrl.SkinID = "Info";

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "imcomp4";

        return @__ctrl;
    }
    
    /// <summary>
    /// Stores a hidden input in chkincmsg_hiddeninp and places it in the same cell as the checkbox;
    /// no value is assigned here.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkincmsg_hiddeninp() {
        global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
        this.chkincmsg_hiddeninp = @__ctrl;

        @__ctrl.ID = "chkincmsg_hiddeninp";

        @__ctrl.Attributes.Add("type", "hidden");

        return @__ctrl;
    }
    
    /// <summary>
    /// A full-width cell holding, in order, the checkbox, its label, the info image and the hidden
    /// input, with whitespace literals between them.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control124() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");

        @__ctrl.ColSpan = 2;

        @__ctrl.NoWrap = true;

        @__ctrl.VAlign = "top";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));

        global::System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl1;
        __ctrl1 = this.__BuildControlchkincmsg();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
        __ctrl2 = this.__BuildControllblchkincmsg();
        @__parser.AddParsedSubObject(__ctrl2);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));

        global::System.Web.UI.WebControls.Image __ctrl3;
        __ctrl3 = this.__BuildControlimcomp4();
        @__parser.AddParsedSubObject(__ctrl3);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));

        global::System.Web.UI.HtmlControls.HtmlInputHidden __ctrl4;
        __ctrl4 = this.__BuildControlchkincmsg_hiddeninp();
        @__parser.AddParsedSubObject(__ctrl4);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));

        return @__ctrl;
    }
    
    /// <summary>
    /// The ctcomp4 row gets one cell, the full-width cell built above.
    /// </summary>
    private void __BuildControl__control123(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control124();

        @__ctrl.Add(__ctrl1);

    }
    
    /// <summary>
    /// Stores the include-original row in ctcomp4.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctcomp4() {
        global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
        this.ctcomp4 = @__ctrl;

        @__ctrl.ID = "ctcomp4";

        this.__BuildControl__control123(@__ctrl.Cells);

        return @__ctrl;
    }
    
    /// <summary>
    /// OnKeyPress holds the name of a client function, radtxt_KeyPress, not script code; the
    /// control calls that function on key presses in the box.
    /// </summary>
    private void __BuildControl__control128(global::Telerik.Web.UI.InputClientEvents @__ctrl) {

        @__ctrl.OnKeyPress = "radtxt_KeyPress";

    }
    
    /// <summary>
    /// Stores the numeric box in txtautosave. The width is parsed with the invariant culture, so
    /// "20px" is read the same way under any server culture.
    /// </summary>
    private global::Telerik.Web.UI.RadNumericTextBox __BuildControltxtautosave() {
        global::Telerik.Web.UI.RadNumericTextBox @__ctrl;
        @__ctrl = new global::Telerik.Web.UI.RadNumericTextBox();
        this.txtautosave = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "txtautosave";

        @__ctrl.Width = ((global::System.Web.UI.WebControls.Unit)(global::System.Web.UI.WebControls.Unit.Parse("20px", global::System.Globalization.CultureInfo.InvariantCulture)));

        this.__BuildControl__control128(@__ctrl.ClientEvents);

        return @__ctrl;
    }
    
    /// <summary>
    /// Stores the span in span1. Its content comes only from __Renderspan1.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlspan1() {
        global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
        this.span1 = @__ctrl;

        @__ctrl.ID = "span1";

        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderspan1));

        return @__ctrl;
    }
    
    /// <summary>
    /// Writes the localized GeneralLblSvrMins text, then a non-breaking space, so the unit text
    /// stays separated from the info image that follows.
    /// </summary>
    private void __Renderspan1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

        __w.Write(((string)(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMins"))));

        __w.Write("&nbsp;");

    }
    
    /// <summary>
    /// Info image for the autosave row, skinned like the other info images.
    /// </summary>
    private global::System.Web.UI.WebControls.Image __BuildControlimcomp5() {
        global::System.Web.UI.WebControls.Image @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Image();
        this.imcomp5 = @__ctrl;

        @__ctrl.SkinID = "Info";

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "imcomp5";

        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a div with class normal-text and adds three children in a fixed order: the numeric
    /// box at index 0, span1 at index 1 and the info image at index 2. The render delegate set at
    /// the end picks these by index, so reordering the AddParsedSubObject calls changes which
    /// control appears at each spot in the sentence.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control127() {
        global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");

        @__ctrl.Attributes.Add("class", "normal-text");

        global::Telerik.Web.UI.RadNumericTextBox __ctrl1;
        __ctrl1 = this.__BuildControltxtautosave();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(__ctrl1);

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
        __ctrl2 = this.__BuildControlspan1();
        @__parser.AddParsedSubObject(__ctrl2);

        global::System.Web.UI.WebControls.Image __ctrl3;
        __ctrl3 = this.__BuildControlimcomp5();
        @__parser.AddParsedSubObject(__ctrl3);

        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control127));

        return @__ctrl;
    }
    
    /// <summary>
    /// Writes the localized WebMailAutomaticallySaveMessage text first, then renders the three
    /// children by position with whitespace between them, giving: message text, number box, minutes
    /// text with a trailing non-breaking space, info icon. Any child the delegate does not index is
    /// never rendered, and a div with fewer than three children makes the indexer throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private void __Render__control127(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

        __w.Write(((string)(base.GetGlobalResourceObject("Translation", "WebMailAutomaticallySaveMessage"))));

        __w.Write("\r\n\t\t\t\t\t\t\t");

        parameterContainer.Controls[0].RenderControl(__w);

        __w.Write("\r\n\t\t\t\t\t\t\t      ");

        parameterContainer.Controls[1].RenderControl(__w);

        __w.Write("\r\n\t\t\t\t\t\t\t");

        parameterContainer.Controls[2].RenderControl(__w);

        __w.Write("\r\n\t\t\t\t\t\t");

    }
    
    /// <summary>
    /// A full-width cell that holds the autosave div followed by a line break.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control126() {
        global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");

        @__ctrl.ColSpan = 2;

        @__ctrl.NoWrap = true;

        @__ctrl.VAlign = "top";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));

        global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
        __ctrl1 = this.__BuildControl__control127();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<br />\r\n                    "));

        return @__ctrl;
    }
    
    /// <summary>
    /// The ctcomp5 row gets one cell, the autosave cell.
    /// </summary>
    private void __BuildControl__control125(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

        global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control126();

        @__ctrl.Add(__ctrl1);

    }
    
    /// <summary>
    /// Stores the autosave row in ctcomp5.
    /// </summary>
    private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctcomp5() {
        global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
        this.ctcomp5 = @__ctrl;

        @__ctrl.ID = "ctcomp5";

        this.__BuildControl__control125(@__ctrl.Cells);

        return @__ctrl;
    }
    
    /// <summary>
    /// Creates a settinginfo user control and stores it in sinfocomp2. InitializeAsUserControl
    /// binds it to this page before it gets an ID and becomes the tooltip's content.
    /// </summary>
    private webmail_control_settinginfo_ascx __BuildControlsinfocomp2() {
        webmail_control_settinginfo_ascx @__ctrl;
        @__ctrl = new webmail_control_settinginfo_ascx();
        this.sinfocomp2 = @__ctrl;

        @__ctrl.InitializeAsUserControl(this.Page);

        @__ctrl.ID = "sinfocomp2";

        return @__ctrl;
    }
    
    /// <summary>
    /// Stores the tooltip in ttcomp2 and targets it at imcomp2. Because IsClientID is false,
    /// TargetControlID is treated as a server ID rather than a rendered client id. The tooltip
    /// opens on click, centered above the image, with no animation or callout, and closes when the
    /// pointer leaves the tooltip. Its only control content is the sinfocomp2 user control.
    /// </summary>
    private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp2() {
        global::Telerik.Web.UI.RadToolTip @__ctrl;
        @__ctrl = new global::Telerik.Web.UI.RadToolTip();
        this.ttcomp2 = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "ttcomp2";

        @__ctrl.TargetControlID = "imcomp2";

        @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;

        @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;

        @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;

        @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;

        @__ctrl.IsClientID = false;

        @__ctrl.ShowCallout = false;

        @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

        webmail_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp2();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return @__ctrl;
    }
    
    /// <summary>
    /// User control stored in sinfocomp3, bound to the page before its ID is set, for use as
    /// ttcomp3's content.
    /// </summary>
    private webmail_control_settinginfo_ascx __BuildControlsinfocomp3() {
        webmail_control_settinginfo_ascx @__ctrl;
        @__ctrl = new webmail_control_settinginfo_ascx();
        this.sinfocomp3 = @__ctrl;

        @__ctrl.InitializeAsUserControl(this.Page);

        @__ctrl.ID = "sinfocomp3";

        return @__ctrl;
    }
    
    /// <summary>
    /// Same settings as ttcomp2, but stored in ttcomp3 and targeted at imcomp3, the forwarding
    /// row's info image, with sinfocomp3 as its content.
    /// </summary>
    private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp3() {
        global::Telerik.Web.UI.RadToolTip @__ctrl;
        @__ctrl = new global::Telerik.Web.UI.RadToolTip();
        this.ttcomp3 = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "ttcomp3";

        @__ctrl.TargetControlID = "imcomp3";

        @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;

        @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;

        @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;

        @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;

        @__ctrl.IsClientID = false;

        @__ctrl.ShowCallout = false;

        @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

        webmail_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp3();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return @__ctrl;
    }
    
    /// <summary>
    /// User control stored in sinfocomp4, bound to the page before its ID is set, for use inside
    /// ttcomp4.
    /// </summary>
    private webmail_control_settinginfo_ascx __BuildControlsinfocomp4() {
        webmail_control_settinginfo_ascx @__ctrl;
        @__ctrl = new webmail_control_settinginfo_ascx();
        this.sinfocomp4 = @__ctrl;

        @__ctrl.InitializeAsUserControl(this.Page);

        @__ctrl.ID = "sinfocomp4";

        return @__ctrl;
    }
    
    /// <summary>
    /// Stored in ttcomp4 and targeted at imcomp4, the include-original info image. It shows on
    /// click and hides when the pointer leaves, like the other tooltips, and hosts sinfocomp4.
    /// </summary>
    private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp4() {
        global::Telerik.Web.UI.RadToolTip @__ctrl;
        @__ctrl = new global::Telerik.Web.UI.RadToolTip();
        this.ttcomp4 = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "ttcomp4";

        @__ctrl.TargetControlID = "imcomp4";

        @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;

        @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;

        @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;

        @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;

        @__ctrl.IsClientID = false;

        @__ctrl.ShowCallout = false;

        @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

        webmail_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp4();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return @__ctrl;
    }
    
    /// <summary>
    /// User control stored in sinfocomp5, bound to the page before its ID is set, for use inside
    /// ttcomp5.
    /// </summary>
    private webmail_control_settinginfo_ascx __BuildControlsinfocomp5() {
        webmail_control_settinginfo_ascx @__ctrl;
        @__ctrl = new webmail_control_settinginfo_ascx();
        this.sinfocomp5 = @__ctrl;

        @__ctrl.InitializeAsUserControl(this.Page);

        @__ctrl.ID = "sinfocomp5";

        return @__ctrl;
    }
    
    /// <summary>
    /// Stored in ttcomp5 and targeted at imcomp5, the autosave row's info image, with sinfocomp5 as
    /// its content. The target is given as a server ID, so it depends on imcomp5 keeping that ID.
    /// </summary>
    private global::Telerik.Web.UI.RadToolTip __BuildControlttcomp5() {
        global::Telerik.Web.UI.RadToolTip @__ctrl;
        @__ctrl = new global::Telerik.Web.UI.RadToolTip();
        this.ttcomp5 = @__ctrl;

        @__ctrl.ApplyStyleSheetSkin(this);

        @__ctrl.ID = "ttcomp5";

        @__ctrl.TargetControlID = "imcomp5";

        @__ctrl.ShowEvent = global::Telerik.Web.UI.ToolTipShowEvent.OnClick;

        @__ctrl.Position = global::Telerik.Web.UI.ToolTipPosition.TopCenter;

        @__ctrl.RelativeTo = global::Telerik.Web.UI.ToolTipRelativeDisplay.Element;

        @__ctrl.Animation = global::Telerik.Web.UI.ToolTipAnimation.None;

        @__ctrl.IsClientID = false;

        @__ctrl.ShowCallout = false;

        @__ctrl.HideEvent = global::Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

        webmail_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp5();
        @__parser.AddParsedSubObject(__ctrl1);

        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return @__ctrl;
    }
}
}
