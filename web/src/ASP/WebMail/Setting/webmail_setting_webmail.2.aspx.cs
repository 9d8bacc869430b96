/*
 * Builds the server control tree for part of a webmail settings page: a Telerik multi-page whose
 * views hold the composing, signature and miscellaneous options, each laid out as rows of an HTML
 * table. Each builder creates one control, stores it in a page field when it has a server ID,
 * applies the theme skin, sets properties, and then adds its children in markup order, separated
 * by literal HTML and whitespace fragments. Info icons are paired with tooltips by server ID, and
 * each tooltip's content is a setting-info user control. Visible text comes from the "Translation"
 * global resource, read either while items are built or while labels render.
 */
namespace ASP {
    using System;
    using System.Security;
    using System.Net.Mail;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Web;
    using System.Web.UI;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Configuration;
    using System.Data.SqlTypes;
    using System.Web.Services;
    using System.Web.Script.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Data.Sql;
    using System.Web.Security.AntiXss;
    using System.Linq;
    using Telerik.Web.UI;
    
    
    public partial class webmail_setting_webmail_aspx : global::WebMail_Setting_Webmail, System.Web.IHttpHandler {
        
        /// <summary>
        /// Builds the composing tab. Four rows from ctcomp2 to ctcomp5 go inside a form-area-tabs
        /// table, followed by four tooltips. The opening and closing table tags live in separate
        /// literal fragments, so the rows must be added between those two literals. If the
        /// AddParsedSubObject calls are reordered, rows can end up outside the table in the
        /// rendered HTML.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewComposing() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            // The field is assigned as soon as the control exists, so page code can reach this
            // page view through PageViewComposing once the tree is built.
            this.PageViewComposing = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "PageViewComposing";
            // Children go through IParserAccessor.AddParsedSubObject rather than Controls.Add, so
            // the page view receives them the same way it would from declarative markup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
            __ctrl2 = this.__BuildControlctcomp2();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl3;
            __ctrl3 = this.__BuildControlctcomp3();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl4;
            __ctrl4 = this.__BuildControlctcomp4();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl5;
            __ctrl5 = this.__BuildControlctcomp5();
            @__parser.AddParsedSubObject(__ctrl5);
            // The tooltips follow the closing table tag but stay inside the page view. Each one
            // finds its info icon through TargetControlID, not through its position in the tree.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl6;
            __ctrl6 = this.__BuildControlttcomp2();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl7;
            __ctrl7 = this.__BuildControlttcomp3();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl8;
            __ctrl8 = this.__BuildControlttcomp4();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl9;
            __ctrl9 = this.__BuildControlttcomp5();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info icon for the signature row. SkinID "Info" is set before
        /// ApplyStyleSheetSkin so that the skin lookup uses the theme's Info image skin instead of
        /// the default Image skin.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsign1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            // The ID "imsign1" is the string that ttsign1 uses as its TargetControlID, so renaming
            // one of them means renaming the other too.
            this.imsign1 = @__ctrl;
            ((System.Web.UI.WebControls.Image)(@__ctrl)).SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "imsign1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the signature editor. It allows all edit modes, is 500 pixels tall, and loads its
        /// toolbar definition from ~/App_Data/ToolsFile.xml. The ID "RadEditor1" and the field let
        /// page code read and set the edited content.
        /// </summary>
        private Telerik.Web.UI.RadEditor __BuildControlRadEditor1() {
            Telerik.Web.UI.RadEditor @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadEditor();
            this.RadEditor1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "RadEditor1";
            ((Telerik.Web.UI.RadEditor)(@__ctrl)).EditModes = (Telerik.Web.UI.EditModes.All);
            ((System.Web.UI.WebControls.WebControl)(@__ctrl)).Height = new System.Web.UI.WebControls.Unit(500, System.Web.UI.WebControls.UnitType.Pixel);
            ((Telerik.Web.UI.RadEditor)(@__ctrl)).ToolsFile = "~/App_Data/ToolsFile.xml";
            ((Telerik.Web.UI.RadEditor)(@__ctrl)).EnableAjaxSkinRendering = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the single top-aligned cell of the signature row. The info icon is added first
        /// and the editor second, so in the rendered cell the icon comes before the editor.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control130() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "top";
            System.Web.UI.Control __parser = @__ctrl;
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image __ctrl2;
            __ctrl2 = this.__BuildControlimsign1();
            __parser.Controls.Add(__ctrl2);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            Telerik.Web.UI.RadEditor __ctrl3;
            __ctrl3 = this.__BuildControlRadEditor1();
            __parser.Controls.Add(__ctrl3);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the cell collection it is given instead of returning a cell. The row's Cells
        /// collection is passed in, so the cell is attached straight to ctsign1.
        /// </summary>
        private void __BuildControl__control129(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control130();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the signature table row. The ID is set before the cells are built; the row is
        /// stored in ctsign1 so page code can show or hide the whole row by that field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctsign1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctsign1 = @__ctrl;
            @__ctrl.ID = "ctsign1";
            this.__BuildControl__control129(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the setting-info user control that fills the signature tooltip.
        /// InitializeAsUserControl binds it to this page before the ID is assigned, so the control
        /// is set up as if it had been declared in markup.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfosign1() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinfosign1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfosign1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the signature tooltip. IsClientID false means "imsign1" is read as a server ID
        /// and resolved by the tooltip itself. It opens on mouse-over, centred above the icon, with
        /// no animation and no callout arrow. HideEvent LeaveToolTip keeps it open while the
        /// pointer moves from the icon into the tooltip; ttrr1, ttrr2 and ttmisc1 use the same
        /// settings.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsign1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttsign1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ttsign1";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).TargetControlID = "imsign1";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowEvent = (Telerik.Web.UI.ToolTipShowEvent.OnMouseOver);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).Position = (Telerik.Web.UI.ToolTipPosition.TopCenter);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).RelativeTo = (Telerik.Web.UI.ToolTipRelativeDisplay.Element);
            ((Telerik.Web.UI.RadToolTipBase)(@__ctrl)).Animation = (Telerik.Web.UI.ToolTipAnimation.None);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).IsClientID = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowCallout = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).HideEvent = (Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip);
            // The tooltip's body is the sinfosign1 user control, wrapped in whitespace literals,
            // so whatever that control renders is what the user sees on hover.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            webmail_control_settinginfo_ascx __ctrl2;
            __ctrl2 = this.__BuildControlsinfosign1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the signature tab. It holds a one-row form-area-tabs table with the ctsign1 row
        /// (editor and icon), followed by the ttsign1 tooltip after the closing table tag, in the
        /// same layout as the composing tab.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewSignature() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewSignature = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "PageViewSignature";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
            __ctrl2 = this.__BuildControlctsign1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n            "));
            Telerik.Web.UI.RadToolTip __ctrl3;
            __ctrl3 = this.__BuildControlttsign1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label span above the read-receipt response options. It has no child controls;
        /// its text is written by a render delegate, so the resource is looked up each time the
        /// span renders, not while the tree is built.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control133() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control133));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the "WebMailUponReceivingRequest" resource with the direct string cast.
        /// HtmlTextWriter.Write does not HTML-encode, so the resource value is emitted exactly as
        /// stored, markup included.
        /// </summary>
        private void __Render__control133(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(((string)(this.GetGlobalResourceObject("Translation", "WebMailUponReceivingRequest"))));
        }
        
        /// <summary>
        /// Builds the first read-receipt option. Value is a fixed English phrase and Text is the
        /// localized resource. A postback reports the Value of the chosen item, so switching
        /// culture changes only what the user reads. Convert.ToString turns a missing resource
        /// (null) into an empty string, so the item still renders with an empty caption.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control135() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Never send a read receipt";
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailNeverSendAReadReceipt"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second read-receipt option. Its Value is the fixed phrase "Prompt before
        /// replying", and its caption comes from the "WebMailPromptBeforeRelying" resource key
        /// exactly as spelled.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control136() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Prompt before replying";
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailPromptBeforeRelying"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the third read-receipt option. Its Value is "Always send a read receipt", and its
        /// caption comes from the "WebMailAlwaysSendARead" resource.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control137() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Always send a read receipt";
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailAlwaysSendARead"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three read-receipt items in a fixed order: never is index 0, prompt is 1 and
        /// always is 2. Nothing is selected here, so at build time the list has SelectedIndex -1
        /// until page code or posted data picks an item.
        /// </summary>
        private void __BuildControl__control134(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control135();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.ListItem __ctrl3;
            __ctrl3 = this.__BuildControl__control136();
            @__ctrl.Add(__ctrl3);
            System.Web.UI.WebControls.ListItem __ctrl4;
            __ctrl4 = this.__BuildControl__control137();
            @__ctrl.Add(__ctrl4);
        }
        
        /// <summary>
        /// Builds the read-receipt radio list. The onclick attribute goes on the list's outer
        /// element, so a click on any of its radio buttons bubbles up and calls the client function
        /// rb_Click with no arguments. The items are added only after ApplyStyleSheetSkin and the
        /// ID are set.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioActionOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioActionOption = @__ctrl;
            ((System.Web.UI.WebControls.RadioButtonList)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.WebControls.RadioButtonList)(@__ctrl)).ID = "RadioActionOption";
            // RadioDeleteOption uses the same rb_Click call, so a single client function handles
            // clicks in both radio lists and cannot tell from its arguments which list fired.
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            this.__BuildControl__control134(((System.Web.UI.WebControls.RadioButtonList)(@__ctrl)).Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info icon beside the read-receipt options. It uses the Info skin like the
        /// other icons, and its ID "imrr1" is the TargetControlID of ttrr1.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimrr1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imrr1 = @__ctrl;
            ((System.Web.UI.WebControls.Image)(@__ctrl)).SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "imrr1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top-aligned, no-wrap cell for the read-receipt setting. The label span comes
        /// first, then literal HTML opens a nested one-row table whose left cell holds the radio
        /// list and whose right cell holds the info icon. The nested table's tags are split across
        /// three literals, so the list and the icon must stay between their own cell tags.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control132() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.Control __parser = @__ctrl;
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control133();
            __parser.Controls.Add(__ctrl2);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList __ctrl3;
            __ctrl3 = this.__BuildControlRadioActionOption();
            __parser.Controls.Add(__ctrl3);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image __ctrl4;
            __ctrl4 = this.__BuildControlimrr1();
            __parser.Controls.Add(__ctrl4);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches the read-receipt cell to the Cells collection of ctrr1.
        /// </summary>
        private void __BuildControl__control131(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control132();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the read-receipt table row. It is kept in the ctrr1 field so page code can show
        /// or hide the whole setting as one unit.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctrr1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctrr1 = @__ctrl;
            @__ctrl.ID = "ctrr1";
            this.__BuildControl__control131(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "request a read receipt" checkbox as a plain HTML input. Its onclick passes
        /// the checkbox element itself to the client function ToggleCheck.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkreqreceipt() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkreqreceipt = @__ctrl;
            @__ctrl.ID = "chkreqreceipt";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the checkbox's label element. The for attribute holds the literal string
        /// "chkreqreceipt", so clicking the label toggles the checkbox only while the checkbox's
        /// rendered id is exactly that string.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkreqreceipt() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkreqreceipt = @__ctrl;
            @__ctrl.ID = "lblchkreqreceipt";
            @__ctrl.Attributes["for"] = "chkreqreceipt";
            // The label text is supplied by a render delegate, not a child literal, so it is read
            // from resources at render time.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkreqreceipt));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the "WebMailRequestForReadReceipt" resource into the label without HTML encoding.
        /// </summary>
        private void __Renderlblchkreqreceipt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(((string)(this.GetGlobalResourceObject("Translation", "WebMailRequestForReadReceipt"))));
        }
        
        /// <summary>
        /// Builds the info icon for the request-receipt checkbox. ttrr2 targets it by the ID
        /// "imrr2".
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimrr2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imrr2 = @__ctrl;
            ((System.Web.UI.WebControls.Image)(@__ctrl)).SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "imrr2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a hidden input that shares the checkbox's cell. No value is assigned here, so it
        /// posts whatever value page or client code puts into it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkreqreceipt_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkreqreceipt_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkreqreceipt_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the request-receipt cell. It adds the checkbox, label, info icon and hidden input
        /// in that order, separated by whitespace literals, so the label renders right after the
        /// box and the icon after the label.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control139() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.Control __parser = @__ctrl;
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl2;
            __ctrl2 = this.__BuildControlchkreqreceipt();
            __parser.Controls.Add(__ctrl2);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl3 = this.__BuildControllblchkreqreceipt();
            __parser.Controls.Add(__ctrl3);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Image __ctrl4;
            __ctrl4 = this.__BuildControlimrr2();
            __parser.Controls.Add(__ctrl4);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl5;
            __ctrl5 = this.__BuildControlchkreqreceipt_hiddeninp();
            __parser.Controls.Add(__ctrl5);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches the request-receipt cell to the Cells collection of ctrr2.
        /// </summary>
        private void __BuildControl__control138(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control139();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the request-receipt row. It is stored in ctrr2 so the row can be handled apart
        /// from the read-receipt response row above it.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctrr2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctrr2 = @__ctrl;
            @__ctrl.ID = "ctrr2";
            this.__BuildControl__control138(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label span above the delete-behaviour options. Like the read-receipt label,
        /// its text is drawn by a render delegate.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control142() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control142));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the "WebMailWhenDeleteingMail" resource, keyed by the name exactly as spelled,
        /// without HTML encoding.
        /// </summary>
        private void __Render__control142(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(((string)(this.GetGlobalResourceObject("Translation", "WebMailWhenDeleteingMail"))));
        }
        
        /// <summary>
        /// Builds the first delete option. Its Value is the fixed phrase "Sent it to the Trash
        /// folder", which is what a postback reports, and its caption comes from
        /// "WebMailSentItToFolder".
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control144() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Sent it to the Trash folder";
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailSentItToFolder"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second delete option. Its Value is "Delete it permanently", and its caption
        /// comes from "WebMailDeleteItPermanently"; a missing resource leaves the caption empty.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control145() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Value = "Delete it permanently";
            ((System.Web.UI.WebControls.ListItem)(@__ctrl)).Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailDeleteItPermanently"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the delete options in order: the trash option is index 0 and permanent deletion is
        /// index 1. No item is preselected here.
        /// </summary>
        private void __BuildControl__control143(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control144();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.ListItem __ctrl3;
            __ctrl3 = this.__BuildControl__control145();
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Builds the delete-behaviour radio list. It uses the same skin and ID pattern as
        /// RadioActionOption and the same shared rb_Click client call.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioDeleteOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioDeleteOption = @__ctrl;
            ((System.Web.UI.WebControls.RadioButtonList)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.WebControls.RadioButtonList)(@__ctrl)).ID = "RadioDeleteOption";
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            this.__BuildControl__control143(((System.Web.UI.WebControls.RadioButtonList)(@__ctrl)).Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the info icon beside the delete options. ttmisc1 targets it by the ID "immisc1".
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimmisc1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.immisc1 = @__ctrl;
            ((System.Web.UI.WebControls.Image)(@__ctrl)).SkinID = "Info";
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "immisc1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the delete-behaviour cell. It has the same nested layout as the read-receipt
        /// cell: the label span, then a one-row table with the radio list on the left and the info
        /// icon on the right.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control141() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.NoWrap = true;
            @__ctrl.VAlign = "top";
            System.Web.UI.Control __parser = @__ctrl;
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControl__control142();
            __parser.Controls.Add(__ctrl2);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.RadioButtonList __ctrl3;
            __ctrl3 = this.__BuildControlRadioDeleteOption();
            __parser.Controls.Add(__ctrl3);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
            System.Web.UI.WebControls.Image __ctrl4;
            __ctrl4 = this.__BuildControlimmisc1();
            __parser.Controls.Add(__ctrl4);
            __parser.Controls.Add(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches the delete-behaviour cell to the Cells collection of ctmisc1.
        /// </summary>
        private void __BuildControl__control140(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control141();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// Builds the delete-behaviour row and keeps it in ctmisc1 so it can be handled as one
        /// unit.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControlctmisc1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.ctmisc1 = @__ctrl;
            @__ctrl.ID = "ctmisc1";
            this.__BuildControl__control140(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the user control that fills ttrr1. It is bound to the page with
        /// InitializeAsUserControl before its ID is set.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinforr1() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinforr1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforr1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for the read-receipt response icon. It targets the server ID "imrr1"
        /// and has the same show, position and hide behaviour as ttsign1.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttrr1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttrr1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ttrr1";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).TargetControlID = "imrr1";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowEvent = (Telerik.Web.UI.ToolTipShowEvent.OnMouseOver);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).Position = (Telerik.Web.UI.ToolTipPosition.TopCenter);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).RelativeTo = (Telerik.Web.UI.ToolTipRelativeDisplay.Element);
            ((Telerik.Web.UI.RadToolTipBase)(@__ctrl)).Animation = (Telerik.Web.UI.ToolTipAnimation.None);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).IsClientID = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowCallout = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).HideEvent = (Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webmail_control_settinginfo_ascx __ctrl2;
            __ctrl2 = this.__BuildControlsinforr1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the user control that fills ttrr2, in the same way as sinforr1.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinforr2() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinforr2 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinforr2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for the request-receipt icon, targeting the server ID "imrr2".
        /// Pointing it at another icon needs only TargetControlID changed, because the layout does
        /// not depend on where the tooltip sits.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttrr2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttrr2 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ttrr2";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).TargetControlID = "imrr2";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowEvent = (Telerik.Web.UI.ToolTipShowEvent.OnMouseOver);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).Position = (Telerik.Web.UI.ToolTipPosition.TopCenter);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).RelativeTo = (Telerik.Web.UI.ToolTipRelativeDisplay.Element);
            ((Telerik.Web.UI.RadToolTipBase)(@__ctrl)).Animation = (Telerik.Web.UI.ToolTipAnimation.None);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).IsClientID = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowCallout = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).HideEvent = (Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webmail_control_settinginfo_ascx __ctrl2;
            __ctrl2 = this.__BuildControlsinforr2();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the user control that fills ttmisc1, in the same way as the other setting-info
        /// controls.
        /// </summary>
        private webmail_control_settinginfo_ascx __BuildControlsinfomisc1() {
            webmail_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webmail_control_settinginfo_ascx();
            this.sinfomisc1 = @__ctrl;
            ((System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfomisc1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the tooltip for the delete-behaviour icon, targeting the server ID "immisc1".
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttmisc1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttmisc1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "ttmisc1";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).TargetControlID = "immisc1";
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowEvent = (Telerik.Web.UI.ToolTipShowEvent.OnMouseOver);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).Position = (Telerik.Web.UI.ToolTipPosition.TopCenter);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).RelativeTo = (Telerik.Web.UI.ToolTipRelativeDisplay.Element);
            ((Telerik.Web.UI.RadToolTipBase)(@__ctrl)).Animation = (Telerik.Web.UI.ToolTipAnimation.None);
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).IsClientID = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).ShowCallout = false;
            ((Telerik.Web.UI.RadToolTip)(@__ctrl)).HideEvent = (Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webmail_control_settinginfo_ascx __ctrl2;
            __ctrl2 = this.__BuildControlsinfomisc1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the miscellaneous tab. A form-area-tabs table holds three rows in order: the
        /// read-receipt response, the request-receipt checkbox and the delete behaviour. The three
        /// tooltips follow the closing table tag. Adding a row means placing its AddParsedSubObject
        /// call between the opening and closing table literals.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewMiscellaneous() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewMiscellaneous = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "PageViewMiscellaneous";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
            __ctrl2 = this.__BuildControlctrr1();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl3;
            __ctrl3 = this.__BuildControlctrr2();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl4;
            __ctrl4 = this.__BuildControlctmisc1();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n            "));
            Telerik.Web.UI.RadToolTip __ctrl5;
            __ctrl5 = this.__BuildControlttrr1();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl6;
            __ctrl6 = this.__BuildControlttrr2();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip __ctrl7;
            __ctrl7 = this.__BuildControlttmisc1();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the container for the settings tabs. Its six page views are added in order:
        /// General, Reading, Sending, Composing, Signature, Miscellaneous, so their indices run
        /// from 0 to 5. SelectedIndex 0 shows General first, and selecting index 4, for example,
        /// shows the signature editor. Inserting or reordering a view shifts the index of every
        /// later view for anything that selects views by position.
        /// </summary>
        private Telerik.Web.UI.RadMultiPage __BuildControlRadMultiPage1() {
            Telerik.Web.UI.RadMultiPage @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadMultiPage();
            this.RadMultiPage1 = @__ctrl;
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.Control)(@__ctrl)).ID = "RadMultiPage1";
            ((Telerik.Web.UI.RadMultiPage)(@__ctrl)).SelectedIndex = 0;
            // Page views are handed over through the parser accessor, so the multi-page collects
            // them as its views in the order they are added.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl2;
            __ctrl2 = this.__BuildControlPageViewGeneral();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl3;
            __ctrl3 = this.__BuildControlPageViewReading();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl4;
            __ctrl4 = this.__BuildControlPageViewSending();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl5;
            __ctrl5 = this.__BuildControlPageViewComposing();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl6;
            __ctrl6 = this.__BuildControlPageViewSignature();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPageView __ctrl7;
            __ctrl7 = this.__BuildControlPageViewMiscellaneous();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
    }
}
