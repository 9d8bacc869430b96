/*
 * Builds part of the control tree for a webmail settings page in code. It covers the Reading tab,
 * plus the pieces of the sending options: the display-name and reply-address rows, two option
 * checkboxes with labels, info icons and hidden inputs, and four help tooltips. Each builder
 * creates one control, stores it in its page field, applies the page skin, sets its ID, and
 * attaches its children through IParserAccessor. Parents call child builders and attach the
 * results at once, so the order of calls is the render order. Label text is written only at render
 * time, from the Translation global resources. Each tooltip finds its info image by a server ID
 * string, so those strings must keep matching the image IDs.
 */
namespace ASP
{
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    
    
    public partial class webmail_setting_webmail_aspx : WebMail_Setting_Webmail, System.Web.IHttpHandler {
        
        #region Control Tree Construction
        
        /// <summary>
        /// Builds the Reading tab: one table of option rows and checkboxes, followed by ten help
        /// tooltips. Children render in the order they are added here, so the order of the
        /// AddParsedSubObject calls is the order of the markup on the page.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewReading() {
            // @__ctrl holds the view while it is filled in. It is returned only after every child
            // has been attached, so the caller always gets a complete subtree.
            Telerik.Web.UI.RadPageView @__ctrl;
            // A new RadPageView is made on each call. Calling this builder a second time would
            // create another view and point PageViewReading at the newer one.
            @__ctrl = new Telerik.Web.UI.RadPageView();
            
            #line 65 "webmail/setting/webmail.aspx"
            // The field is set before the skin and ID are applied, so code-behind can reach this
            // view through PageViewReading as soon as the tree is built.
            this.PageViewReading = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 65 "webmail/setting/webmail.aspx"
            // The ID is the same string as the field name. Any lookup of this view by ID, such as
            // FindControl("PageViewReading"), must change together with it.
            @__ctrl.ID = "PageViewReading";
            
            #line default
            #line hidden
            // Children go through IParserAccessor, the same path used for markup children, so
            // literal text and controls end up mixed in one Controls collection.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 65 "webmail/setting/webmail.aspx"
            // This literal opens the table and the closing literal near the end of the method
            // closes it. The rows added between them rely on that pair, so removing or splitting
            // either literal leaves the table rows unbalanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                "));
            
            #line default
            #line hidden
            // Rows ctread1 to ctread4 are built and attached one at a time, and they render in
            // that numeric order. For these first four rows the variable number matches the
            // builder number.
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = this.__BuildControlctread1();
            
            #line 66 "webmail/setting/webmail.aspx"
            // Attaching each row right after it is built keeps the tree in markup order. A row
            // that is built but never passed to AddParsedSubObject would not render at all.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 66 "webmail/setting/webmail.aspx"
            // This whitespace literal between rows only indents the HTML source. Between table
            // rows, browsers give it no visible effect.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            // The second row comes from ctread2. It uses the same build-then-attach step as the
            // first.
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2 = this.__BuildControlctread2();
            
            #line 67 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 67 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            // The third row comes from ctread3 and is placed directly after ctread2.
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl3 = this.__BuildControlctread3();
            
            #line 68 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 68 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            // ctread4 is the last row whose builder number matches its place in the table.
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl4 = this.__BuildControlctread4();
            
            #line 69 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl4);
            
            #line default
            #line hidden
            
            #line 69 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            // The fifth row placed here comes from ctread6, not ctread5. ctread5 is added later,
            // below the separator lines, so the variable numbers do not follow the builder names.
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl5 = this.__BuildControlctread6();
            
            #line 71 "webmail/setting/webmail.aspx"
            // Attaching ctread6 here makes it the fifth row, ahead of the checkbox cell. If it
            // were swapped with the ctread5 call further down, the two rows would change places on
            // the page.
            @__parser.AddParsedSubObject(__ctrl5);
            
            #line default
            #line hidden
            
            #line 71 "webmail/setting/webmail.aspx"
            // This literal opens a row and a two-column cell that stays open until the literal
            // after the hidden inputs closes it. Every checkbox, label, info image and hidden
            // input added in between sits inside that one cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        <hr />\r\n                        "));
            
            #line default
            #line hidden
            // Each reading option is a group of four: a checkbox, its label, an info image, and a
            // line break carried by the next literal. Keep each group together so the label and
            // icon stay next to their checkbox.
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl6 = this.__BuildControlchkautopre();
            
            #line 75 "webmail/setting/webmail.aspx"
            // chkautopre is the first control in the option cell, so its checkbox renders first in
            // the list of reading options.
            @__parser.AddParsedSubObject(__ctrl6);
            
            #line default
            #line hidden
            
            #line 75 "webmail/setting/webmail.aspx"
            // The tabs in this literal only indent the source. The browser collapses them into one
            // space, which keeps the checkbox slightly apart from its label.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            
            #line default
            #line hidden
            // The label for chkautopre comes from its own builder. It is attached right after the
            // checkbox so the two render side by side on one line.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl7 = this.__BuildControllblchkautopre();
            
            #line 76 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl7);
            
            #line default
            #line hidden
            
            #line 76 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // imread7 to imread10 are the info images for the four checkboxes in this cell,
            // numbered in the same order as the checkboxes.
            System.Web.UI.WebControls.Image __ctrl8 = this.__BuildControlimread7();
            
            #line 77 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl8);
            
            #line default
            #line hidden
            
            #line 77 "webmail/setting/webmail.aspx"
            // The <br /> ends the first option's line, so the next checkbox starts a new line.
            // Without it, all four options would run together on one line.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        "));
            
            #line default
            #line hidden
            // The second option group starts with chkplaintext and follows the same order:
            // checkbox, label, image, break.
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl9 = this.__BuildControlchkplaintext();
            
            #line 78 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl9);
            
            #line default
            #line hidden
            
            #line 78 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            
            #line default
            #line hidden
            // This is the label for chkplaintext, placed between its checkbox and the imread8
            // icon.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl10 = this.__BuildControllblchkplaintext();
            
            #line 79 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl10);
            
            #line default
            #line hidden
            
            #line 79 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // imread8 is the info icon for the second option.
            System.Web.UI.WebControls.Image __ctrl11 = this.__BuildControlimread8();
            
            #line 80 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl11);
            
            #line default
            #line hidden
            
            #line 80 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        "));
            
            #line default
            #line hidden
            // The third option group starts with chkdispimg.
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl12 = this.__BuildControlchkdispimg();
            
            #line 81 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl12);
            
            #line default
            #line hidden
            
            #line 81 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            
            #line default
            #line hidden
            // The label for chkdispimg comes from its own builder, like the other labels in this
            // cell.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl13 = this.__BuildControllblchkdispimg();
            
            #line 82 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl13);
            
            #line default
            #line hidden
            
            #line 82 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // imread9 is the info icon for the third option.
            System.Web.UI.WebControls.Image __ctrl14 = this.__BuildControlimread9();
            
            #line 83 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl14);
            
            #line default
            #line hidden
            
            #line 83 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        "));
            
            #line default
            #line hidden
            // chkdisptxt is the fourth and last option. After its break literal come the hidden
            // inputs, not another checkbox.
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl15 = this.__BuildControlchkdisptxt();
            
            #line 84 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl15);
            
            #line default
            #line hidden
            
            #line 84 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl16 = this.__BuildControllblchkdisptxt();
            
            #line 85 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl16);
            
            #line default
            #line hidden
            
            #line 85 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // imread10 is the info icon for the last option in the cell.
            System.Web.UI.WebControls.Image __ctrl17 = this.__BuildControlimread10();
            
            #line 86 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl17);
            
            #line default
            #line hidden
            
            #line 86 "webmail/setting/webmail.aspx"
            // This break follows the last info image. The hidden inputs that come next render
            // nothing visible, so the break only ends the last option's line.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        "));
            
            #line default
            #line hidden
            // The four hidden inputs are named after the four checkboxes above with a _hiddeninp
            // suffix. They sit in the same cell, so they post back with the form together with the
            // checkboxes.
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl18 = this.__BuildControlchkautopre_hiddeninp();
            
            #line 87 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl18);
            
            #line default
            #line hidden
            
            #line 87 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // The hidden inputs are added in the same order as their checkboxes: chkautopre,
            // chkplaintext, chkdispimg, chkdisptxt.
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl19 = this.__BuildControlchkplaintext_hiddeninp();
            
            #line 88 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl19);
            
            #line default
            #line hidden
            
            #line 88 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // This hidden input is paired by name with chkdispimg. Its place in the cell has no
            // visible effect.
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl20 = this.__BuildControlchkdispimg_hiddeninp();
            
            #line 89 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl20);
            
            #line default
            #line hidden
            
            #line 89 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // This is the last hidden input. The literal after it closes the cell that the
            // checkboxes share.
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl21 = this.__BuildControlchkdisptxt_hiddeninp();
            
            #line 90 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl21);
            
            #line default
            #line hidden
            
            #line 90 "webmail/setting/webmail.aspx"
            // This closes the option cell and row, then adds a full-width separator row before the
            // last option row.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\"><hr /></td>\r\n                </tr>\r\n                "));
            
            #line default
            #line hidden
            // ctread5 is built only now, after the separator row, so it renders as the last row of
            // the table even though its number is lower than ctread6.
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl22 = this.__BuildControlctread5();
            
            #line 95 "webmail/setting/webmail.aspx"
            // Once ctread5 is attached, every table row of this tab is in place. Only the table's
            // closing tag and the tooltips remain.
            @__parser.AddParsedSubObject(__ctrl22);
            
            #line default
            #line hidden
            
            #line 95 "webmail/setting/webmail.aspx"
            // The table is closed before the tooltips, so the tooltips are siblings of the table,
            // not rows inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n            "));
            
            #line default
            #line hidden
            // The ten tooltips are added outside the table, after all rows. Their targets are
            // found by ID, so where they sit in the tree does not change which image they attach
            // to.
            Telerik.Web.UI.RadToolTip __ctrl23 = this.__BuildControlttread1();
            
            #line 97 "webmail/setting/webmail.aspx"
            // ttread1 is the first of the ten tooltips, which are attached in numeric order from
            // ttread1 to ttread10.
            @__parser.AddParsedSubObject(__ctrl23);
            
            #line default
            #line hidden
            
            #line 97 "webmail/setting/webmail.aspx"
            // These tab-indented literals between tooltips only format the source and carry no
            // behaviour.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl24 = this.__BuildControlttread2();
            
            #line 98 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl24);
            
            #line default
            #line hidden
            
            #line 98 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // ttread3 comes next. Each tooltip builder is called once, so every tooltip instance
            // appears in the tree only once.
            Telerik.Web.UI.RadToolTip __ctrl25 = this.__BuildControlttread3();
            
            #line 99 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl25);
            
            #line default
            #line hidden
            
            #line 99 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl26 = this.__BuildControlttread4();
            
            #line 100 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl26);
            
            #line default
            #line hidden
            
            #line 100 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl27 = this.__BuildControlttread5();
            
            #line 101 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl27);
            
            #line default
            #line hidden
            
            #line 101 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // ttread6 is attached sixth, in the same numeric sequence as the others.
            Telerik.Web.UI.RadToolTip __ctrl28 = this.__BuildControlttread6();
            
            #line 102 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl28);
            
            #line default
            #line hidden
            
            #line 102 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl29 = this.__BuildControlttread7();
            
            #line 103 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl29);
            
            #line default
            #line hidden
            
            #line 103 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl30 = this.__BuildControlttread8();
            
            #line 104 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl30);
            
            #line default
            #line hidden
            
            #line 104 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            Telerik.Web.UI.RadToolTip __ctrl31 = this.__BuildControlttread9();
            
            #line 105 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl31);
            
            #line default
            #line hidden
            
            #line 105 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // ttread10 is the last tooltip and the last control child of this view.
            Telerik.Web.UI.RadToolTip __ctrl32 = this.__BuildControlttread10();
            
            #line 106 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl32);
            
            #line default
            #line hidden
            
            #line 106 "webmail/setting/webmail.aspx"
            // The final literal indents the view's closing tag in the source. Nothing is added to
            // the view after it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            // The method does not attach the view anywhere itself. The caller must add the
            // returned view to its parent for it to render.
            return @__ctrl;
        }
        
        /// <summary>
        /// Label cell for the display-name row. NoWrap keeps the translated label on one line, and
        /// VAlign top lines it up with the top of the text box in the next cell.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control101() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // The "td" tag name makes HtmlTableCell render a normal data cell, not a header cell.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 111 "webmail/setting/webmail.aspx"
            @__ctrl.NoWrap = true;
            
            #line default
            #line hidden
            
            #line 110 "webmail/setting/webmail.aspx"
            @__ctrl.VAlign = "top";
            
            #line default
            #line hidden
            // This cell has no ID and no page field. Code can reach it only by walking the row's
            // Cells collection.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 109 "webmail/setting/webmail.aspx"
            // Leading whitespace comes first, so the label span is indented in the rendered
            // source.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // The span built here shows the translated display-name label text.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control102();
            
            #line 112 "webmail/setting/webmail.aspx"
            // No literal follows the span, so the cell's content ends right after it.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The span has only a render delegate, so its text is written at render time and is not
        /// stored in view state.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control102() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // A span tagged HtmlGenericControl. Its formlabel class is set through
            // IAttributeAccessor, so it renders as a plain class attribute.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            
            #line 112 "webmail/setting/webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            
            #line default
            #line hidden
            // A render delegate takes the place of normal child rendering. Controls added to this
            // span's Controls collection would not be written unless the delegate wrote them
            // itself.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control102));
            return @__ctrl;
        }
        
        /// <summary>
        /// This runs while the span renders and writes between its opening and closing tags.
        /// parameterContainer is the span itself and is not used here.
        /// </summary>
        private void __Render__control102(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 112 "webmail/setting/webmail.aspx"
            // Looks up the text in the Translation global resource file on every render. If the
            // key is missing, the lookup returns null and Write(object) writes nothing, so the
            // label comes out empty without any error.
            __w.Write(this.GetGlobalResourceObject("Translation","GeneralLblSvrDisplayName"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Input cell for the display-name row: the text box, then its info image, in that order.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control103() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 116 "webmail/setting/webmail.aspx"
            @__ctrl.NoWrap = true;
            
            #line default
            #line hidden
            
            #line 115 "webmail/setting/webmail.aspx"
            @__ctrl.VAlign = "top";
            
            #line default
            #line hidden
            // The children are added in this order: whitespace, text box, whitespace, info image,
            // whitespace.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 114 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // __BuildControltxtdispname builds the text box and also stores it in the txtdispname
            // field.
            Telerik.Web.UI.RadTextBox __ctrl1 = this.__BuildControltxtdispname();
            
            #line 117 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 117 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // The info image is built after the text box, so it renders to the right of the box in
            // the same cell.
            System.Web.UI.WebControls.Image __ctrl2 = this.__BuildControlimsend1();
            
            #line 118 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 118 "webmail/setting/webmail.aspx"
            // This trailing whitespace only indents the cell's closing tag.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Display-name text box. The field is assigned first so that code-behind can read the
        /// value the user typed through txtdispname.
        /// </summary>
        private Telerik.Web.UI.RadTextBox __BuildControltxtdispname() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            // A new RadTextBox is created on each call. The field assignment below is what links
            // it to the page.
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            
            #line 116 "webmail/setting/webmail.aspx"
            this.txtdispname = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 116 "webmail/setting/webmail.aspx"
            // On postback, the posted value is matched through the unique ID built from this
            // string. Changing the ID would stop the typed value from reaching the new box.
            @__ctrl.ID = "txtdispname";
            
            #line default
            #line hidden
            // A fixed width of 300 pixels, the same as txtreplyto, so the two sending text boxes
            // line up.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line 116 "webmail/setting/webmail.aspx"
            // Wires client-side events onto the text box's ClientEvents object.
            this.__BuildControl__control104(((Telerik.Web.UI.RadInputControl)(@__ctrl)).ClientEvents);
            
            #line default
            #line hidden
            // The box is returned without being attached. __BuildControl__control103 adds it to
            // the input cell.
            return @__ctrl;
        }
        
        /// <summary>
        /// Only OnKeyPress is set on the ClientEvents object. Every other client event keeps its
        /// default value.
        /// </summary>
        private void __BuildControl__control104(Telerik.Web.UI.InputClientEvents __ctrl) {
            
            #line 116 "webmail/setting/webmail.aspx"
            // This is only a function name. The browser looks up radtxt_KeyPress in the page
            // script on every key press, so renaming that function breaks this handler.
            __ctrl.OnKeyPress = "radtxt_KeyPress";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Info icon that ttsend1 targets by the ID "imsend1".
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend1() {
            System.Web.UI.WebControls.Image @__ctrl;
            // Each call makes a new Image, so imsend1 always refers to the most recently built
            // instance.
            @__ctrl = new System.Web.UI.WebControls.Image();
            
            #line 119 "webmail/setting/webmail.aspx"
            // The field is assigned before any property is set. Code-behind therefore sees the
            // same object that ttsend1 later resolves through its target ID.
            this.imsend1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 119 "webmail/setting/webmail.aspx"
            // SkinID must be set before ApplyStyleSheetSkin, because the skin is chosen by SkinID.
            // Setting it later would leave the image with the default skin instead of the "Info"
            // one.
            @__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 119 "webmail/setting/webmail.aspx"
            // ttsend1 finds this image by this exact string, so changing the ID also requires
            // changing TargetControlID there.
            @__ctrl.ID = "imsend1";
            
            #line default
            #line hidden
            // The image is returned to __BuildControl__control103, which adds it after the text
            // box.
            return @__ctrl;
        }
        
        /// <summary>
        /// Display-name row. It has an ID, so code-behind can reach it through ctsend1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctsend1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // HtmlTableRow built with no tag argument renders as a <tr> element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 113 "webmail/setting/webmail.aspx"
            this.ctsend1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 113 "webmail/setting/webmail.aspx"
            // The row's ID is what lets code-behind find it. The cells inside it have no IDs of
            // their own.
            @__ctrl.ID = "ctsend1";
            
            #line default
            #line hidden
            // The cells are filled through the Cells collection, with the label cell first and the
            // input cell second.
            this.__BuildControl__control100(@__ctrl.Cells);
            // The finished row is returned without being attached. The method that calls this
            // builder decides which table it goes in.
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the label cell and then the input cell. The order of the Add calls is the
        /// left-to-right order of the columns.
        /// </summary>
        private void __BuildControl__control100(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            // The label cell is built and added first even though its variable is numbered 2. Only
            // the order of the Add calls decides the column order.
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControl__control101();
            
            #line default
            #line hidden
            
            #line 109 "webmail/setting/webmail.aspx"
            // After this Add the row has one cell, the label. Adding the input cell below makes
            // two.
            __ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control103();
            
            #line default
            #line hidden
            
            #line 115 "webmail/setting/webmail.aspx"
            // The input cell is added second, so the text box sits in the right-hand column.
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Label cell for the reply-address row. It uses the same NoWrap and top alignment as the
        /// display-name row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control106() {
            // The label cell for the reply-address row, built the same way as __control101.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 126 "webmail/setting/webmail.aspx"
            @__ctrl.NoWrap = true;
            
            #line default
            #line hidden
            
            #line 125 "webmail/setting/webmail.aspx"
            @__ctrl.VAlign = "top";
            
            #line default
            #line hidden
            // Child controls go through IParserAccessor, so the whitespace literal and the span
            // share one Controls list in order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 124 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // __BuildControl__control107 builds the span that writes the reply-address label text.
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControl__control107();
            
            #line 127 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            // The cell is returned with the span as its last child and no trailing literal.
            return @__ctrl;
        }
        
        /// <summary>
        /// Span for the reply-address label. Like __control102, it carries the formlabel class and
        /// gets its text only through a render delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control107() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            
            #line 127 "webmail/setting/webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");
            
            #line default
            #line hidden
            // The delegate's text is written on every render and is never stored, so the span has
            // no text of its own between requests.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control107));
            return @__ctrl;
        }
        
        /// <summary>
        /// The render delegate for the reply-address label. It takes the same parameters as
        /// __Render__control102 and differs only in the resource key.
        /// </summary>
        private void __Render__control107(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 127 "webmail/setting/webmail.aspx"
            // The text comes from the WebMailReplyAddress key. A missing key renders an empty
            // label.
            __w.Write(this.GetGlobalResourceObject("Translation","WebMailReplyAddress"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Input cell for the reply-address row: the text box, then its info image.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control108() {
            // The input cell for the reply-address row uses the same NoWrap and top alignment as
            // its label cell.
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 131 "webmail/setting/webmail.aspx"
            @__ctrl.NoWrap = true;
            
            #line default
            #line hidden
            
            #line 130 "webmail/setting/webmail.aspx"
            @__ctrl.VAlign = "top";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 129 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // __BuildControltxtreplyto builds the reply-address text box and stores it in
            // txtreplyto.
            Telerik.Web.UI.RadTextBox __ctrl1 = this.__BuildControltxtreplyto();
            
            #line 132 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 132 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
            // The info icon comes after the text box, so it renders to the box's right.
            System.Web.UI.WebControls.Image __ctrl2 = this.__BuildControlimsend2();
            
            #line 133 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 133 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            
            #line default
            #line hidden
            // The cell is returned to __BuildControl__control105, which adds it as the second
            // column.
            return @__ctrl;
        }
        
        /// <summary>
        /// Reply-address text box. It is configured the same way as txtdispname: 300 px wide and
        /// using the same key-press handler.
        /// </summary>
        private Telerik.Web.UI.RadTextBox __BuildControltxtreplyto() {
            Telerik.Web.UI.RadTextBox @__ctrl;
            // A new RadTextBox is created on each call. The txtreplyto field points at the latest
            // one.
            @__ctrl = new Telerik.Web.UI.RadTextBox();
            
            #line 131 "webmail/setting/webmail.aspx"
            this.txtreplyto = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 131 "webmail/setting/webmail.aspx"
            // Posted text for this box is matched through the unique ID derived from this string.
            @__ctrl.ID = "txtreplyto";
            
            #line default
            #line hidden
            // Unit takes a double, which is why the width is written as 300D. UnitType.Pixel
            // renders it as 300px.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(300D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line 131 "webmail/setting/webmail.aspx"
            // __BuildControl__control109 fills in the client events. The cast to RadInputControl
            // gives access to the ClientEvents property.
            this.__BuildControl__control109(((Telerik.Web.UI.RadInputControl)(@__ctrl)).ClientEvents);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same client handler name as the display-name box, so both text boxes react to
        /// key presses in the same way.
        /// </summary>
        private void __BuildControl__control109(Telerik.Web.UI.InputClientEvents __ctrl) {
            
            #line 131 "webmail/setting/webmail.aspx"
            // Both text boxes name the same radtxt_KeyPress function, so a change to that one
            // function affects both.
            __ctrl.OnKeyPress = "radtxt_KeyPress";
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Info icon that ttsend2 targets by the ID "imsend2". SkinID is set before the skin is
        /// applied, for the same reason as imsend1.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            
            #line 134 "webmail/setting/webmail.aspx"
            // The field is stored before SkinID and the skin are applied, the same order as
            // imsend1.
            this.imsend2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 134 "webmail/setting/webmail.aspx"
            @__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 134 "webmail/setting/webmail.aspx"
            // ttsend2 finds this image by this exact ID string, so the two must change together.
            @__ctrl.ID = "imsend2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Reply-address row. It is built the same way as ctsend1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctsend2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            // HtmlTableRow built with no tag argument renders as a <tr> element.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 128 "webmail/setting/webmail.aspx"
            this.ctsend2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 128 "webmail/setting/webmail.aspx"
            // This ID lets code-behind reach the reply-address row as a whole, for example to show
            // or hide it.
            @__ctrl.ID = "ctsend2";
            
            #line default
            #line hidden
            // The two cells are added through the Cells collection by __BuildControl__control105.
            this.__BuildControl__control105(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the reply-address label cell and then its input cell, the same order as
        /// __BuildControl__control100.
        /// </summary>
        private void __BuildControl__control105(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControl__control106();
            
            #line default
            #line hidden
            
            #line 124 "webmail/setting/webmail.aspx"
            // The label cell is added first, so it becomes the left column.
            __ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control108();
            
            #line default
            #line hidden
            
            #line 130 "webmail/setting/webmail.aspx"
            // The input cell is added second, so it becomes the right column.
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Checkbox for keeping a copy of sent mail. Its onclick calls the page-script function
        /// ToggleCheck with the checkbox element itself as the argument.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchksendoption1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            // HtmlInputCheckBox renders an <input> element. Its checked state is restored from the
            // posted form data using the ID set below.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line 137 "webmail/setting/webmail.aspx"
            this.chksendoption1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 137 "webmail/setting/webmail.aspx"
            // lblchksendopt1 points at this ID through its for attribute, and
            // chksendoption1_hiddeninp is named after it. All three strings must change together.
            @__ctrl.ID = "chksendoption1";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line 137 "webmail/setting/webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            
            #line default
            #line hidden
            // The checkbox is returned without being attached. The caller places it next to its
            // label.
            return @__ctrl;
        }
        
        /// <summary>
        /// A label element whose for attribute points at the checkbox, so clicking the text toggles
        /// the box.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchksendopt1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // The "label" tag gives the for attribute set below its HTML meaning. A span with for
            // would not toggle the checkbox.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line 138 "webmail/setting/webmail.aspx"
            this.lblchksendopt1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 138 "webmail/setting/webmail.aspx"
            // The label's own ID is separate from the for target. Only the for value must match
            // the checkbox ID.
            @__ctrl.ID = "lblchksendopt1";
            
            #line default
            #line hidden
            
            #line 138 "webmail/setting/webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chksendoption1");
            
            #line default
            #line hidden
            // The text is supplied only by the render delegate. Nothing on the server holds the
            // label text between requests.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksendopt1));
            return @__ctrl;
        }
        
        private void __Renderlblchksendopt1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 138 "webmail/setting/webmail.aspx"
            // The text comes from WebMailSaveCopyOfSentMessage. A missing key renders an empty
            // label.
            __w.Write(this.GetGlobalResourceObject("Translation","WebMailSaveCopyOfSentMessage"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Info icon for the save-a-copy option, targeted by ttsend3.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend3() {
            // An Image control for the save-a-copy info icon.
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            
            #line 139 "webmail/setting/webmail.aspx"
            this.imsend3 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 139 "webmail/setting/webmail.aspx"
            // SkinID "Info" is set before ApplyStyleSheetSkin, as with the other info icons, so it
            // gets the Info skin.
            @__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 139 "webmail/setting/webmail.aspx"
            // ttsend3 targets this ID through TargetControlID, so the two must stay identical.
            @__ctrl.ID = "imsend3";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox for adding replied-to people as contacts. It uses the same ToggleCheck handler
        /// as chksendoption1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchksendoption2() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            // HtmlInputCheckBox for the add-contacts option. The checked state posts back under
            // its unique ID.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            
            #line 140 "webmail/setting/webmail.aspx"
            this.chksendoption2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 140 "webmail/setting/webmail.aspx"
            // lblchksendopt2's for attribute and chksendoption2_hiddeninp's name both follow this
            // ID.
            @__ctrl.ID = "chksendoption2";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "checkbox");
            
            #line 140 "webmail/setting/webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "ToggleCheck(this);");
            
            #line default
            #line hidden
            // The checkbox is returned without being attached, like chksendoption1.
            return @__ctrl;
        }
        
        /// <summary>
        /// Label tied to chksendoption2 through its for attribute. The same ID-matching rule
        /// applies as for lblchksendopt1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchksendopt2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // The "label" tag, the same as lblchksendopt1, so clicking the text toggles
            // chksendoption2.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            
            #line 141 "webmail/setting/webmail.aspx"
            this.lblchksendopt2 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 141 "webmail/setting/webmail.aspx"
            @__ctrl.ID = "lblchksendopt2";
            
            #line default
            #line hidden
            
            #line 141 "webmail/setting/webmail.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("for", "chksendoption2");
            
            #line default
            #line hidden
            // The text is written at render time by __Renderlblchksendopt2.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksendopt2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the add-contacts label from the same Translation resource class as the other
        /// labels. Only the key differs.
        /// </summary>
        private void __Renderlblchksendopt2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 141 "webmail/setting/webmail.aspx"
            __w.Write(this.GetGlobalResourceObject("Translation","WebMailAutomaticallyAddPeopleIReply"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Info icon for the add-contacts option, targeted by ttsend4.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend4() {
            System.Web.UI.WebControls.Image @__ctrl;
            // The info icon for the add-contacts option, built the same way as imsend3.
            @__ctrl = new System.Web.UI.WebControls.Image();
            
            #line 142 "webmail/setting/webmail.aspx"
            this.imsend4 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 142 "webmail/setting/webmail.aspx"
            @__ctrl.SkinID = "Info";
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 142 "webmail/setting/webmail.aspx"
            // The ID ttsend4 points at. Changing it means changing that tooltip's TargetControlID
            // too.
            @__ctrl.ID = "imsend4";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input named after chksendoption1. It is built separately from the checkbox, and
        /// nothing links the two here except the name.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchksendoption1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            // An HtmlInputHidden renders as an input of type hidden. Its value is posted with the
            // form under its unique ID.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line 143 "webmail/setting/webmail.aspx"
            this.chksendoption1_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 143 "webmail/setting/webmail.aspx"
            @__ctrl.ID = "chksendoption1_hiddeninp";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            #line default
            #line hidden
            // The hidden input is returned without a value set, so it starts empty unless code or
            // script fills it.
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden input named after chksendoption2, built the same way as the one for
        /// chksendoption1.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchksendoption2_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            
            #line 144 "webmail/setting/webmail.aspx"
            this.chksendoption2_hiddeninp = @__ctrl;
            
            #line default
            #line hidden
            
            #line 144 "webmail/setting/webmail.aspx"
            // The _hiddeninp suffix after the checkbox ID is the only thing that ties this input
            // to chksendoption2.
            @__ctrl.ID = "chksendoption2_hiddeninp";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Help content shown inside ttsend1. InitializeAsUserControl runs before the ID is set, so
        /// the user control is tied to this page first.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfosend1() {
            webmail_control_settinginfo_ascx @__ctrl;
            // The user control is created with new, not loaded from a path.
            // InitializeAsUserControl below sets it up before it is used.
            @__ctrl = new webmail_control_settinginfo_ascx();
            
            #line 146 "webmail/setting/webmail.aspx"
            this.sinfosend1 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this);
            
            #line 146 "webmail/setting/webmail.aspx"
            // The ID is set after initialization, so sinfosend1 already belongs to this page when
            // it gets its name.
            @__ctrl.ID = "sinfosend1";
            
            #line default
            #line hidden
            // Returned to __BuildControlttsend1, which makes it the popup's content.
            return @__ctrl;
        }
        
        /// <summary>
        /// Help tooltip for the display-name icon. ShowEvent is OnClick, so the popup opens when
        /// the icon is clicked rather than on hover.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsend1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            // Each call creates a new RadToolTip, and ttsend1 points at the latest one.
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line 145 "webmail/setting/webmail.aspx"
            this.ttsend1 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 145 "webmail/setting/webmail.aspx"
            // The tooltip's own ID has no effect on which icon it attaches to. Only
            // TargetControlID decides that.
            @__ctrl.ID = "ttsend1";
            
            #line default
            #line hidden
            
            #line 145 "webmail/setting/webmail.aspx"
            // With IsClientID false, "imsend1" is read as a server ID and resolved to the image on
            // the server. This string must match imsend1's ID.
            @__ctrl.TargetControlID = "imsend1";
            
            #line default
            #line hidden
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line 145 "webmail/setting/webmail.aspx"
            // TopCenter together with RelativeTo Element places the popup above the target icon,
            // centred on it, rather than relative to the mouse or the browser window.
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line 145 "webmail/setting/webmail.aspx"
            // No animation and no callout, so the popup appears at once above the icon, centred on
            // it.
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 145 "webmail/setting/webmail.aspx"
            @__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 145 "webmail/setting/webmail.aspx"
            @__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            // LeaveToolTip keeps the popup open while the pointer is inside it, and it closes once
            // the pointer leaves the popup.
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line 147 "webmail/setting/webmail.aspx"
            // Children added to the tooltip become the content of its popup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 146 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // The help user control is the only real child. The literals around it are whitespace
            // only.
            webmail_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfosend1();
            
            #line 147 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 147 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // The finished tooltip is returned to its caller for attaching. It carries the help
            // control inside it.
            return @__ctrl;
        }
        
        /// <summary>
        /// A separate settinginfo instance for ttsend2. It has its own field and ID, so it does not
        /// clash with sinfosend1.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfosend2() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            
            #line 155 "webmail/setting/webmail.aspx"
            this.sinfosend2 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this);
            
            #line 155 "webmail/setting/webmail.aspx"
            // The ID is set after InitializeAsUserControl, in the same order as sinfosend1.
            @__ctrl.ID = "sinfosend2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Help tooltip for the reply-address icon. It uses the same settings as ttsend1, pointed
        /// at imsend2.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsend2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            // A new tooltip instance for the reply-address icon.
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line 154 "webmail/setting/webmail.aspx"
            this.ttsend2 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 154 "webmail/setting/webmail.aspx"
            @__ctrl.ID = "ttsend2";
            
            #line default
            #line hidden
            
            #line 154 "webmail/setting/webmail.aspx"
            // This must equal imsend2's ID for a click on that icon to open this popup.
            @__ctrl.TargetControlID = "imsend2";
            
            #line default
            #line hidden
            // Opens on click, with the same show, position and hide settings as ttsend1.
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line 154 "webmail/setting/webmail.aspx"
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line 154 "webmail/setting/webmail.aspx"
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 154 "webmail/setting/webmail.aspx"
            @__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 154 "webmail/setting/webmail.aspx"
            @__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line 156 "webmail/setting/webmail.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 155 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // sinfosend2 is the only real child, so the popup shows only that help control.
            webmail_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfosend2();
            
            #line 156 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 156 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// A settinginfo instance for ttsend3, built in the same order: field,
        /// InitializeAsUserControl, then ID.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfosend3() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            
            #line 163 "webmail/setting/webmail.aspx"
            this.sinfosend3 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this);
            
            #line 163 "webmail/setting/webmail.aspx"
            // The ID sinfosend3 keeps this instance apart from the other three help controls on
            // the page.
            @__ctrl.ID = "sinfosend3";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Help tooltip for the save-a-copy icon, pointed at imsend3.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsend3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            // A new tooltip instance for the save-a-copy icon.
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line 162 "webmail/setting/webmail.aspx"
            this.ttsend3 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 162 "webmail/setting/webmail.aspx"
            @__ctrl.ID = "ttsend3";
            
            #line default
            #line hidden
            
            #line 162 "webmail/setting/webmail.aspx"
            // This must equal imsend3's ID, which ties this popup to the save-a-copy icon.
            @__ctrl.TargetControlID = "imsend3";
            
            #line default
            #line hidden
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line 162 "webmail/setting/webmail.aspx"
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line 162 "webmail/setting/webmail.aspx"
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 162 "webmail/setting/webmail.aspx"
            // IsClientID false means "imsend3" is looked up as a server ID, not used as a rendered
            // client ID.
            @__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 162 "webmail/setting/webmail.aspx"
            @__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line 164 "webmail/setting/webmail.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 163 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // sinfosend3 becomes the popup's content.
            webmail_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfosend3();
            
            #line 164 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 164 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// A settinginfo instance for ttsend4, built like the other three.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfosend4() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            
            #line 171 "webmail/setting/webmail.aspx"
            this.sinfosend4 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this);
            
            #line 171 "webmail/setting/webmail.aspx"
            // The ID sinfosend4 is the last of the four help-control IDs, and each one is unique.
            @__ctrl.ID = "sinfosend4";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Help tooltip for the add-contacts icon, pointed at imsend4. Each of the four sending
        /// tooltips has its own settinginfo instance, so each popup has separate content.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsend4() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            // A new tooltip instance for the add-contacts icon.
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            
            #line 170 "webmail/setting/webmail.aspx"
            this.ttsend4 = @__ctrl;
            
            #line default
            #line hidden
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line 170 "webmail/setting/webmail.aspx"
            @__ctrl.ID = "ttsend4";
            
            #line default
            #line hidden
            
            #line 170 "webmail/setting/webmail.aspx"
            // This must equal imsend4's ID. Otherwise this popup would not open from the
            // add-contacts icon.
            @__ctrl.TargetControlID = "imsend4";
            
            #line default
            #line hidden
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            
            #line 170 "webmail/setting/webmail.aspx"
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            
            #line default
            #line hidden
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            
            #line 170 "webmail/setting/webmail.aspx"
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            
            #line default
            #line hidden
            
            #line 170 "webmail/setting/webmail.aspx"
            @__ctrl.IsClientID = false;
            
            #line default
            #line hidden
            
            #line 170 "webmail/setting/webmail.aspx"
            @__ctrl.ShowCallout = false;
            
            #line default
            #line hidden
            // The popup hides once the pointer leaves it, as with the other three sending
            // tooltips.
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            
            #line 172 "webmail/setting/webmail.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 171 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            
            #line default
            #line hidden
            // sinfosend4 becomes the only control inside this popup.
            webmail_control_settinginfo_ascx __ctrl1 = this.__BuildControlsinfosend4();
            
            #line 172 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 172 "webmail/setting/webmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            
            #line default
            #line hidden
            // The tooltip is returned for its caller to attach, which completes the fourth sending
            // help popup.
            return @__ctrl;
        }
        #endregion
    }
}
