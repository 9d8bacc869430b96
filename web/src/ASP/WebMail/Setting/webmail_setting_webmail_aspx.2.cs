/*
 * Builds part of a webmail settings page's control tree: the general tab, made of table rows each
 * holding a label cell and a value cell with a Telerik combo box and an info icon, plus the items
 * of the page-size list and of a sort-by list. Each label is a span that writes a string from the
 * global "Translation" resources when it renders, not when it is built. Each value cell holds a
 * combo box, a non-breaking space and an "Info"-skinned image, and a RadToolTip points at that
 * image's server ID and wraps a settinginfo user control. Builders assign each named control to
 * its page field before configuring it, and parents call child builders in sequence and append the
 * results with AddParsedSubObject, so the call order is exactly the rendered order. Literal
 * controls carry the surrounding markup and whitespace, including the opening and closing table
 * tags of the tab.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace ASP
{
    public partial class webmail_setting_webmail_aspx : global::WebMail_Setting_Webmail, System.Web.IHttpHandler
    {
        /// <summary>
        /// Builds the value cell of the ctgen2 row: the combo returned by
        /// __BuildControlDropDownTimezone, then a non-breaking space, then the image from
        /// __BuildControlimgen2. That image's ID is the one ttgen2 targets, so the tooltip only
        /// opens if the image keeps that ID.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control30() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            // NoWrap keeps the combo and its icon on one line, and top alignment lines the cell up
            // with the label cell beside it, which uses the same settings.
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            // Children are appended through IParserAccessor, so each AddParsedSubObject call lands
            // after the previous one; the literal, combo, space and image below render in exactly
            // this sequence.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // Whitespace literals reproduce the page's source indentation; dropping them changes
            // only the spacing in the emitted HTML.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            Telerik.Web.UI.RadComboBox @__ctrl1;
            @__ctrl1 = this.__BuildControlDropDownTimezone();
            @__parser.AddParsedSubObject(@__ctrl1);

            // The non-breaking space is what separates the combo from the info icon on screen.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));

            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.__BuildControlimgen2();
            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

            return @__ctrl;
        }

        /// <summary>
        /// Fills a row's cell collection: the label cell from __BuildControl__control28 first, then
        /// the value cell; the order of the Add calls is the left-to-right column order.
        /// </summary>
        private void __BuildControl__control27(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control28();
            @__ctrl.Add(@__ctrl1);

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control30();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Creates the row and stores it in the ctgen2 field before anything else, so any page code
        /// reading that field works on the same instance the tab renders.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctgen2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctgen2 = @__ctrl;

            @__ctrl.ID = "ctgen2";
            // Cells are added after the ID is set, so the row already has its ID when its children
            // are attached.
            this.__BuildControl__control27(@__ctrl.Cells);

            return @__ctrl;
        }

        /// <summary>
        /// Label span for the theme row: instead of rendering child controls, it renders through
        /// __Render__control33, and the class attribute "formlabel" styles it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control33() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");

            // Using a render delegate means the resource lookup runs at render time, under
            // whatever culture is current then, rather than at build time.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control33));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");

            return @__ctrl;
        }

        /// <summary>
        /// Writes the "GeneralLblSvrTheme" entry of the "Translation" global resources straight
        /// into the span; if the lookup returns null, Write(object) emits nothing and the span
        /// renders empty.
        /// </summary>
        private void __Render__control33(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrTheme"));
        }

        /// <summary>
        /// Label cell of the theme row; unlike the value cells it adds no trailing whitespace
        /// literal after the span.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control32() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control33();
            @__parser.AddParsedSubObject(@__ctrl1);

            return @__ctrl;
        }

        /// <summary>
        /// Theme combo: the field is set first, then ApplyStyleSheetSkin applies the page's
        /// style-sheet theme, and only then are ID, client handler and width set, so these explicit
        /// values override anything the skin supplies.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownTheme() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownTheme = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "DropDownTheme";
            // Names a browser-side function that the combo calls by name on selection change;
            // renaming it here without renaming the script function breaks the client reaction.
            @__ctrl.OnClientSelectedIndexChanged = "DropDownTheme_ClientSelectedIndexChanged";
            // Fixed 200-pixel width, the same as the language combo.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);

            return @__ctrl;
        }

        /// <summary>
        /// SkinID "Info" is assigned before ApplyStyleSheetSkin because the skin lookup uses it;
        /// swapping those two lines would apply the default Image skin instead.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimgen3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imgen3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            // "imgen3" is the TargetControlID of ttgen3, so this ID and that target must change
            // together.
            @__ctrl.ID = "imgen3";

            return @__ctrl;
        }

        /// <summary>
        /// Value cell of the theme row: combo, space and imgen3 icon, laid out like the timezone
        /// and language value cells.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control34() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            // ColSpan 2 makes this row's value cell two columns wide, so the theme row spans three
            // columns while the timezone and language rows built here have two plain cells.
            @__ctrl.ColSpan = 2;
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            Telerik.Web.UI.RadComboBox @__ctrl1;
            @__ctrl1 = this.__BuildControlDropDownTheme();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));

            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.__BuildControlimgen3();
            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

            return @__ctrl;
        }

        /// <summary>
        /// Theme row cells: the label cell from control32, then the spanning value cell from
        /// control34.
        /// </summary>
        private void __BuildControl__control31(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control34();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Theme row, stored in ctgen3 before its cells are built, following the same pattern as
        /// ctgen2.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctgen3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctgen3 = @__ctrl;

            @__ctrl.ID = "ctgen3";
            this.__BuildControl__control31(@__ctrl.Cells);

            return @__ctrl;
        }

        /// <summary>
        /// Label span for the language row, rendered through __Render__control37 with the
        /// "formlabel" class.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control37() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");

            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control37));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");

            return @__ctrl;
        }

        /// <summary>
        /// Writes the "GeneralLblLanguage" resource at render time; a missing entry yields an empty
        /// label.
        /// </summary>
        private void __Render__control37(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblLanguage"));
        }

        /// <summary>
        /// Label cell of the language row, with no-wrap and top alignment matching its value cell.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control36() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control37();
            @__parser.AddParsedSubObject(@__ctrl1);

            return @__ctrl;
        }

        /// <summary>
        /// Language combo, configured in the same skin-then-properties order as the theme combo. No
        /// items are added in this builder, so the list is empty when it returns.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownLanguage() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownLanguage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "DropDownLanguage";
            // Browser-side selection handler looked up by name, separate from the theme combo's
            // handler.
            @__ctrl.OnClientSelectedIndexChanged = "DropDownLanguage_ClientSelectedIndexChanged";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200D, System.Web.UI.WebControls.UnitType.Pixel);

            return @__ctrl;
        }

        /// <summary>
        /// Info icon of the language row; its ID "imgen4" is what ttgen4 targets.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimgen4() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imgen4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "imgen4";

            return @__ctrl;
        }

        /// <summary>
        /// Value cell of the language row: combo, non-breaking space and imgen4 icon, without a
        /// column span.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control38() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            Telerik.Web.UI.RadComboBox @__ctrl1;
            @__ctrl1 = this.__BuildControlDropDownLanguage();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));

            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.__BuildControlimgen4();
            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

            return @__ctrl;
        }

        /// <summary>
        /// Language row cells: label cell first, value cell second.
        /// </summary>
        private void __BuildControl__control35(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control36();
            @__ctrl.Add(@__ctrl1);

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control38();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Language row, stored in ctgen4; it is the fourth row PageViewGeneral places in its
        /// table.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctgen4() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctgen4 = @__ctrl;

            @__ctrl.ID = "ctgen4";
            this.__BuildControl__control35(@__ctrl.Cells);

            return @__ctrl;
        }

        /// <summary>
        /// Creates the settinginfo user control hosted by ttgen1. InitializeAsUserControl binds it
        /// to this page before its ID is set, and each tooltip gets its own instance, one per
        /// sinfogen field.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfogen1() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinfogen1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "sinfogen1";

            return @__ctrl;
        }

        /// <summary>
        /// Tooltip for the imgen1 icon. IsClientID false makes TargetControlID a server ID, so
        /// "imgen1" is matched as the image's ID, not its rendered client ID.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttgen1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttgen1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "ttgen1";
            @__ctrl.TargetControlID = "imgen1";
            // Opens on click and closes when the pointer leaves the tooltip, placed top-centre
            // over the icon with no animation and no callout; ttgen2 to ttgen4 use the same
            // settings and differ only in ID, target and hosted control.
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // The tooltip's content is the whitespace literal, the settinginfo control, and a
            // closing literal, in that order.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinfogen1();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t "));

            return @__ctrl;
        }

        /// <summary>
        /// settinginfo instance for ttgen2, set up the same way as sinfogen1.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfogen2() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinfogen2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "sinfogen2";

            return @__ctrl;
        }

        /// <summary>
        /// Tooltip for imgen2, the icon next to the timezone combo; it uses the same show, hide and
        /// position settings as ttgen1.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttgen2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttgen2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "ttgen2";
            @__ctrl.TargetControlID = "imgen2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinfogen2();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            return @__ctrl;
        }

        /// <summary>
        /// settinginfo instance for ttgen3.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfogen3() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinfogen3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "sinfogen3";

            return @__ctrl;
        }

        /// <summary>
        /// Tooltip for imgen3, the icon in the theme row.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttgen3() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttgen3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "ttgen3";
            @__ctrl.TargetControlID = "imgen3";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinfogen3();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            return @__ctrl;
        }

        /// <summary>
        /// settinginfo instance for ttgen4.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfogen4() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinfogen4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "sinfogen4";

            return @__ctrl;
        }

        /// <summary>
        /// Tooltip for imgen4, the icon in the language row.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttgen4() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttgen4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "ttgen4";
            @__ctrl.TargetControlID = "imgen4";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            webmail_control_settinginfo_ascx @__ctrl1;
            @__ctrl1 = this.__BuildControlsinfogen4();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            return @__ctrl;
        }

        /// <summary>
        /// General tab: a RadPageView whose content opens a table through a literal string, adds
        /// rows ctgen1 to ctgen4 in that order, closes the table through another literal, and then
        /// appends the four tooltips.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewGeneral() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewGeneral = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "PageViewGeneral";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // The table tags exist only as literal text, so the rows count as table rows only
            // because they are added between this literal and the closing one; moving a row call
            // after the closing literal would render it outside the table.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                "));

            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.__BuildControlctgen1();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.__BuildControlctgen2();
            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
            @__ctrl3 = this.__BuildControlctgen3();
            @__parser.AddParsedSubObject(@__ctrl3);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4;
            @__ctrl4 = this.__BuildControlctgen4();
            @__parser.AddParsedSubObject(@__ctrl4);

            // Closes the table; the tooltips come after it, so they are not placed inside any
            // table cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n            "));

            // Tooltips ttgen1 to ttgen4 are appended in numeric order, each matching the icon of
            // the same number.
            Telerik.Web.UI.RadToolTip @__ctrl5;
            @__ctrl5 = this.__BuildControlttgen1();
            @__parser.AddParsedSubObject(@__ctrl5);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t "));

            Telerik.Web.UI.RadToolTip @__ctrl6;
            @__ctrl6 = this.__BuildControlttgen2();
            @__parser.AddParsedSubObject(@__ctrl6);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            Telerik.Web.UI.RadToolTip @__ctrl7;
            @__ctrl7 = this.__BuildControlttgen3();
            @__parser.AddParsedSubObject(@__ctrl7);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

            Telerik.Web.UI.RadToolTip @__ctrl8;
            @__ctrl8 = this.__BuildControlttgen4();
            @__parser.AddParsedSubObject(@__ctrl8);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));

            return @__ctrl;
        }

        /// <summary>
        /// Label span for the messages-per-page setting, rendered through __Render__control41.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control41() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");

            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control41));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");

            return @__ctrl;
        }

        /// <summary>
        /// Writes the "WebMailPgLblNumberOfMessage" resource at render time.
        /// </summary>
        private void __Render__control41(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailPgLblNumberOfMessage"));
        }

        /// <summary>
        /// Label cell of the ctread1 row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control40() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control41();
            @__parser.AddParsedSubObject(@__ctrl1);

            return @__ctrl;
        }

        /// <summary>
        /// First page-size item. The skin is applied before Text and Value are set, and both are
        /// the same digit string, so code reading the selected value receives "25" as text and has
        /// to parse it itself.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control44() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "25";
            @__ctrl.Value = "25";

            return @__ctrl;
        }

        /// <summary>
        /// Page-size item "50".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control45() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "50";
            @__ctrl.Value = "50";

            return @__ctrl;
        }

        /// <summary>
        /// Page-size item "75".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control46() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "75";
            @__ctrl.Value = "75";

            return @__ctrl;
        }

        /// <summary>
        /// Page-size item "100".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control47() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "100";
            @__ctrl.Value = "100";

            return @__ctrl;
        }

        /// <summary>
        /// Page-size item "200".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control48() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "200";
            @__ctrl.Value = "200";

            return @__ctrl;
        }

        /// <summary>
        /// Page-size item "500".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control49() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "500";
            @__ctrl.Value = "500";

            return @__ctrl;
        }

        /// <summary>
        /// Page-size item "1000", the largest choice offered.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control50() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Text = "1000";
            @__ctrl.Value = "1000";

            return @__ctrl;
        }

        /// <summary>
        /// Adds the seven page-size items in ascending order, which is also their display order and
        /// index: index 0 is "25", index 3 is "100", index 6 is "1000".
        /// </summary>
        private void __BuildControl__control43(Telerik.Web.UI.RadComboBoxItemCollection @__ctrl) {

            Telerik.Web.UI.RadComboBoxItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control44();
            @__ctrl.Add(@__ctrl1);

            Telerik.Web.UI.RadComboBoxItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control45();
            @__ctrl.Add(@__ctrl2);

            Telerik.Web.UI.RadComboBoxItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control46();
            @__ctrl.Add(@__ctrl3);

            Telerik.Web.UI.RadComboBoxItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control47();
            @__ctrl.Add(@__ctrl4);

            Telerik.Web.UI.RadComboBoxItem @__ctrl5;
            @__ctrl5 = this.__BuildControl__control48();
            @__ctrl.Add(@__ctrl5);

            Telerik.Web.UI.RadComboBoxItem @__ctrl6;
            @__ctrl6 = this.__BuildControl__control49();
            @__ctrl.Add(@__ctrl6);

            Telerik.Web.UI.RadComboBoxItem @__ctrl7;
            @__ctrl7 = this.__BuildControl__control50();
            @__ctrl.Add(@__ctrl7);
        }

        /// <summary>
        /// Page-size combo: skin first, then ID and client handler, then items. Unlike the theme
        /// and language combos it sets no width, so its width comes from the skin or the control's
        /// default.
        /// </summary>
        private Telerik.Web.UI.RadComboBox __BuildControlDropDownPageCount() {
            Telerik.Web.UI.RadComboBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBox();
            this.DropDownPageCount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "DropDownPageCount";
            // Uses a generically named browser-side handler rather than one named after this
            // combo.
            @__ctrl.OnClientSelectedIndexChanged = "combobox_ClientSelectedIndexChanged";
            this.__BuildControl__control43(@__ctrl.Items);

            return @__ctrl;
        }

        /// <summary>
        /// Info icon next to the page-size combo; it uses the "Info" skin and sets SkinID before
        /// applying the skin, like the other icons.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimread1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imread1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));

            @__ctrl.ID = "imread1";

            return @__ctrl;
        }

        /// <summary>
        /// Value cell of the ctread1 row: page-size combo, non-breaking space and imread1 icon.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control42() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            Telerik.Web.UI.RadComboBox @__ctrl1;
            @__ctrl1 = this.__BuildControlDropDownPageCount();
            @__parser.AddParsedSubObject(@__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));

            System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.__BuildControlimread1();
            @__parser.AddParsedSubObject(@__ctrl2);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));

            return @__ctrl;
        }

        /// <summary>
        /// ctread1 cells: the label cell from control40, then the value cell from control42.
        /// </summary>
        private void __BuildControl__control39(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control40();
            @__ctrl.Add(@__ctrl1);

            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.__BuildControl__control42();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Row holding the page-size setting, stored in the ctread1 field before its cells are
        /// built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctread1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctread1 = @__ctrl;

            @__ctrl.ID = "ctread1";
            this.__BuildControl__control39(@__ctrl.Cells);

            return @__ctrl;
        }

        /// <summary>
        /// Label span for the automatic folder sort setting, rendered through __Render__control53.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control53() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");

            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control53));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formlabel");

            return @__ctrl;
        }

        /// <summary>
        /// Writes the "WebMailPgLblAutomaticallySortFolderBy" resource at render time.
        /// </summary>
        private void __Render__control53(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailPgLblAutomaticallySortFolderBy"));
        }

        /// <summary>
        /// Label cell for the sort setting, built like the other label cells.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control52() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");

            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));

            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control53();
            @__parser.AddParsedSubObject(@__ctrl1);

            return @__ctrl;
        }

        /// <summary>
        /// Sort option whose Value is the fixed token "Priority" while its Text is localized.
        /// Selection logic can therefore rely on the value whatever the language; if the resource
        /// is missing, Convert.ToString turns null into an empty string and the option shows blank
        /// text but keeps its value.
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control56() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Value = "Priority";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPriority"), System.Globalization.CultureInfo.CurrentCulture);

            return @__ctrl;
        }

        /// <summary>
        /// Sort option with value "Attachment" and localized text "GeneralLblSvrAttachment".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control57() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Value = "Attachment";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrAttachment"), System.Globalization.CultureInfo.CurrentCulture);

            return @__ctrl;
        }

        /// <summary>
        /// Sort option with value "Flag" and localized text "GeneralLblSvrFlag".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control58() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Value = "Flag";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrFlag"), System.Globalization.CultureInfo.CurrentCulture);

            return @__ctrl;
        }

        /// <summary>
        /// Sort option with value "From" and localized text "GeneralLblSvrFrom".
        /// </summary>
        private Telerik.Web.UI.RadComboBoxItem __BuildControl__control59() {
            Telerik.Web.UI.RadComboBoxItem @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadComboBoxItem();

            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.Value = "From";
            @__ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrFrom"), System.Globalization.CultureInfo.CurrentCulture);

            return @__ctrl;
        }
    }
}
