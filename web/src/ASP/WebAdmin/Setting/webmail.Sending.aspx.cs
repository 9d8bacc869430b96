/*
 * Builds and renders part of a webmail settings admin page: a sending tab with two checkboxes,
 * their labels, info icons, hidden inputs and click tooltips, plus the controls for composing
 * options (format and forwarding radio lists, an include-original checkbox and a numeric autosave
 * box). Each __BuildControl method creates one control, stores it in the page field of the same
 * name when there is one, sets its ID, skin and attributes, and returns it so a parent builder can
 * attach it through IParserAccessor.AddParsedSubObject. Render methods set through
 * SetRenderMethodDelegate write fixed markup and localized "Translation" resource strings, then
 * render child controls by index. Because of that, the order in which a builder adds children must
 * match the indices its render method reads. The tooltips point at the info images by server ID,
 * so those IDs must stay in step.
 */
namespace ASP
{
    using System;
    using Telerik.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI;
    public partial class webadmin_setting_webmail_aspx : global::WebAdmin_Setting_Webmail, System.Web.IHttpHandler
    {
        /// <summary>
        /// Writes the tab's table layout and renders the container's children by fixed position,
        /// Controls[0] through Controls[43], between the markup strings. The container must hold at
        /// least 44 children. With fewer, indexing throws ArgumentOutOfRangeException. If children
        /// are inserted or reordered, every later control shifts into a different table cell
        /// without any error. Rows follow one pattern: a label cell and a value cell. Controls[0],
        /// [3], [6], [9] and [12] fill the left cells, and the rest fill the value cells.
        /// </summary>
        private void __RenderPageViewReading(HtmlTextWriter __w, Control parameterContainer) {
            __w.Write("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n     " +
                    "                   ");
            // The first child goes in the left cell of the first row. Its sibling controls [1] and
            // [2] share the right cell, separated by a non-breaking space.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("&nbsp;\r\n                        ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                " +
                    "    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("</td>\r\n                    <td>\r\n                        ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("&nbsp;\r\n                        ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n          " +
                    "          <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("&nbsp;\r\n                        ");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n            " +
                    "        <td>\r\n                        ");
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[10].RenderControl(__w);
            // Adds a localized unit word in a normal-text span straight after control [10]. That
            // control is presumably numeric, but only its position is fixed here.
            __w.Write("&nbsp;<span class=\"normal-text\">");
            // Looks up the key in the "Translation" global resource class for the current UI
            // culture. The returned object is written as text, so the words change with the user's
            // language while the markup stays the same.
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinutes"));
            __w.Write("</span>\r\n                        ");
            parameterContainer.Controls[11].RenderControl(__w);
            __w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n            " +
                    "        <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[12].RenderControl(__w);
            __w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <ta" +
                    "ble>\r\n                            <tr>\r\n                                <td nowrap=\"" +
                    "nowrap\" valign=\"top\">\r\n                                    ");
            parameterContainer.Controls[13].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td nowrap=\"n" +
                    "owrap\" valign=\"top\">\r\n                                    ");
            parameterContainer.Controls[14].RenderControl(__w);
            // Writes a block of literal markup stored in the page's UTF-8 resource data, given by
            // an offset and a length, instead of an inline string. The last argument marks the
            // block as ASCII-only. Editing the layout around this call means the stored block and
            // these two numbers must stay consistent.
            base.WriteUTF8ResourceString(__w, 30478, 287, true);
            parameterContainer.Controls[15].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
            // Controls [15] to [26] come in groups of three. The third control of each group is
            // followed by a line break, so each group sits on its own line inside the value cell.
            parameterContainer.Controls[16].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[17].RenderControl(__w);
            __w.Write("<br />\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[18].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[19].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[20].RenderControl(__w);
            __w.Write("<br />\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[21].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[22].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[23].RenderControl(__w);
            __w.Write("<br />\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[24].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
            parameterContainer.Controls[25].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[26].RenderControl(__w);
            __w.Write("<br />\r\n                        ");
            parameterContainer.Controls[27].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[28].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[29].RenderControl(__w);
            __w.Write("\r\n                        ");
            parameterContainer.Controls[30].RenderControl(__w);
            // Closes the nested table and the row. It then adds a full-width row with a horizontal
            // rule to separate the controls above from the last labelled row.
            __w.Write("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n          " +
                    "          <td colspan=\"2\"><hr /></td>\r\n                </tr>\r\n                <tr" +
                    ">\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
            parameterContainer.Controls[31].RenderControl(__w);
            __w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <ta" +
                    "ble>\r\n                            <tr>\r\n                                <td nowrap=\"" +
                    "nowrap\" valign=\"top\">\r\n                                    ");
            // Controls [32] and [33] sit side by side in a one-row nested table, mirroring the
            // earlier nested table that holds [13] and [14].
            parameterContainer.Controls[32].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                                <td nowrap=\"n" +
                    "owrap\" valign=\"top\">\r\n                                    ");
            parameterContainer.Controls[33].RenderControl(__w);
            __w.Write("\r\n                                </td>\r\n                            </tr>\r\n         " +
                    "               </table>\r\n                    </td>\r\n                </tr>\r\n   " +
                    "         </table>\r\n\t\t\t");
            // Controls [34] to [43] render after the outer table has closed. They are placed
            // outside the grid, one after another, with only whitespace between them.
            parameterContainer.Controls[34].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[35].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[36].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[37].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[38].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[39].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[40].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[41].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[42].RenderControl(__w);
            __w.Write("\r\n\t\t\t");
            parameterContainer.Controls[43].RenderControl(__w);
            __w.Write("\r\n        ");
        }
        
        /// <summary>
        /// Creates the first sending checkbox. The field is assigned before any property is set, so
        /// page code can reach the same instance. The onclick attribute calls the client-side
        /// ToggleCheck function, passing the clicked input element.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchksendoption1() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksendoption1 = @__ctrl;
            @__ctrl.ID = "chksendoption1";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a label element whose "for" attribute names the checkbox ID. Clicking the text in
        /// the browser can then toggle that checkbox.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchksendopt1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksendopt1 = @__ctrl;
            @__ctrl.ID = "lblchksendopt1";
            @__ctrl.Attributes["for"] = "chksendoption1";
            // The render delegate takes over the label's inner content. Instead of rendering child
            // controls, the label writes the localized text from __Renderlblchksendopt1.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksendopt1));
            return @__ctrl;
        }
        
        private void __Renderlblchksendopt1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailSaveCopyOfSentMessage"));
        }
        
        /// <summary>
        /// Builds an info icon. SkinID "Info" is set before ApplyStyleSheetSkin, so the page
        /// theme's "Info" image skin is used. If the order were reversed, the theme's default Image
        /// skin would apply instead. The ID "imsend1" is what ttsend1 targets.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imsend1 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imsend1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second sending checkbox. It repeats the pattern of the first, with its own ID and the
        /// same ToggleCheck click handler.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchksendoption2() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chksendoption2 = @__ctrl;
            @__ctrl.ID = "chksendoption2";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the second checkbox. Its "for" value must match the ID "chksendoption2" for
        /// label clicks to reach the checkbox.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchksendopt2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchksendopt2 = @__ctrl;
            @__ctrl.ID = "lblchksendopt2";
            @__ctrl.Attributes["for"] = "chksendoption2";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksendopt2));
            return @__ctrl;
        }
        
        private void __Renderlblchksendopt2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailAutomaticallyAddPeopleIReply"));
        }
        
        /// <summary>
        /// Info icon for the second option. ttsend2 finds it through the ID "imsend2", so renaming
        /// one requires renaming the other.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimsend2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imsend2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imsend2";
            return @__ctrl;
        }
        
        /// <summary>
        /// A hidden input that posts back with the form next to the first checkbox. Its ID follows
        /// the checkbox ID with a "_hiddeninp" suffix.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchksendoption1_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksendoption1_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksendoption1_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden companion input for the second checkbox. It is built the same way as the first
        /// and also stored in a page field.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchksendoption2_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chksendoption2_hiddeninp = @__ctrl;
            @__ctrl.ID = "chksendoption2_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the settinginfo user control. InitializeAsUserControl binds it to this page
        /// before it is added to a parent, so it can run its own initialization when it joins the
        /// control tree.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfosend1() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfosend1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfosend1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the click tooltip for the first info icon. It opens when imsend1 is clicked, at
        /// top center relative to that element, with no animation or callout arrow, and hides when
        /// the pointer leaves the tooltip. IsClientID is false, so the tooltip treats
        /// TargetControlID as a server ID and resolves it itself, not as a literal client element
        /// ID.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsend1() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttsend1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttsend1";
            @__ctrl.TargetControlID = "imsend1";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            // The tooltip body is built from parsed children: a whitespace literal, the sinfosend1
            // user control, then another whitespace literal. The user control is what appears
            // inside the tooltip.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1 = this.__BuildControlsinfosend1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Second settinginfo user control. It is initialized against the page in the same way and
        /// stored in sinfosend2 for the ttsend2 tooltip body.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfosend2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfosend2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfosend2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Tooltip for the second info icon. It uses the same display settings as ttsend1 but
        /// targets "imsend2".
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttsend2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttsend2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttsend2";
            @__ctrl.TargetControlID = "imsend2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            // Builds the tooltip content through its own builder, so the sinfosend2 field is set
            // by the time the tooltip is returned.
            webadmin_control_settinginfo_ascx @__ctrl1 = this.__BuildControlsinfosend2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the sending tab page view. It has no render delegate, so its children render in
        /// the order added, and the table markup lives in the literal controls between them. The
        /// resulting structure is one table cell containing two checkbox, label and icon lines and
        /// both hidden inputs. The two tooltips follow after the table.
        /// </summary>
        private Telerik.Web.UI.RadPageView __BuildControlPageViewSending() {
            Telerik.Web.UI.RadPageView @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadPageView();
            this.PageViewSending = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PageViewSending";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The opening literal starts the table and a single cell spanning two columns. The
            // leading line break pushes the first checkbox down from the top of the cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    " +
                        "<td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        <br" +
                        " />\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl1 = this.__BuildControlchksendoption1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControllblchksendopt1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl3 = this.__BuildControlimsend1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // The line break after each icon ends that option's line, so each checkbox, label and
            // icon triple renders as one row of text.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl4 = this.__BuildControlchksendoption2();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5 = this.__BuildControllblchksendopt2();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.WebControls.Image @__ctrl6 = this.__BuildControlimsend2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
            // Both hidden inputs go inside the same cell, after the visible options. They produce
            // no visible output.
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl7 = this.__BuildControlchksendoption1_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl8 = this.__BuildControlchksendoption2_hiddeninp();
            @__parser.AddParsedSubObject(@__ctrl8);
            // Closes the table before the tooltips are added, so the tooltip controls are siblings
            // of the table rather than part of its layout.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </t" +
                        "able>\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl9 = this.__BuildControlttsend1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            Telerik.Web.UI.RadToolTip @__ctrl10 = this.__BuildControlttsend2();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a "formlabel" span holding the localized "compose mail in" caption. It has no ID
        /// and no field, so page code can reach it only through its parent's Controls collection.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control65() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control65));
            return @__ctrl;
        }
        
        private void __Render__control65(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailComposeMailIn"));
        }
        
        /// <summary>
        /// The "Plain text" list item pairs a fixed English value with localized display text.
        /// Selecting or reading by Value therefore gives the same result in every UI language.
        /// Convert.ToString turns a missing resource (null) into an empty string, so the item shows
        /// no text rather than failing.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control67() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "Plain text";
            @__ctrl.Text =  System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailPlainText"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// The "HTML" item follows the same split: the value stays "HTML" whatever language the
        /// label text uses.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control68() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "HTML";
            @__ctrl.Text =  System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrHtml"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the format list's Items in a fixed order. Index 0 is "Plain text" and index 1 is
        /// "HTML", so code that selects by index depends on this order.
        /// </summary>
        private void __BuildControl__control66(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control67();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control68();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Creates the format radio list. The skin is applied before the ID and items are set. The
        /// onclick attribute calls the client function rb_Click on any click inside the rendered
        /// list, and the two format items are added last.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioFormatOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioFormatOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadioFormatOption";
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            this.__BuildControl__control66(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon for the composing options, skinned as "Info" like the sending icons. ttcomp2
        /// targets it by the ID "imcomp2".
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimcomp2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imcomp2 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imcomp2";
            return @__ctrl;
        }
        
        /// <summary>
        /// A second unnamed "formlabel" span. Its render delegate writes the localized caption for
        /// the forwarding choice.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control69() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            @__ctrl.Attributes["class"] = "formlabel";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control69));
            return @__ctrl;
        }
        
        private void __Render__control69(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailWhenForwardingInclude"));
        }
        
        /// <summary>
        /// The forwarding item keeps the fixed value "an attachment" and shows localized text. As
        /// with the format items, a null resource shows as empty text.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control71() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "an attachment";
            @__ctrl.Text =  System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailAnAttachment"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second forwarding item, with the fixed value "inline" and its localized text.
        /// </summary>
        private System.Web.UI.WebControls.ListItem __BuildControl__control72() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "inline";
            @__ctrl.Text =  System.Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailInline"), System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the forwarding items in order: index 0 is "an attachment" and index 1 is "inline".
        /// </summary>
        private void __BuildControl__control70(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control71();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control72();
            __ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the forwarding radio list with the same pattern as RadioFormatOption, including
        /// the shared rb_Click client handler.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioFwdOption() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.RadioFwdOption = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RadioFwdOption";
            @__ctrl.Attributes["onclick"] = "rb_Click();";
            this.__BuildControl__control70(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon "imcomp3", skinned as "Info" in the same way as the other icons.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimcomp3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imcomp3 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imcomp3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checkbox for including the original message. It uses the same ToggleCheck client handler
        /// as the sending checkboxes.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkincmsg() {
            System.Web.UI.HtmlControls.HtmlInputCheckBox @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
            this.chkincmsg = @__ctrl;
            @__ctrl.ID = "chkincmsg";
            @__ctrl.Attributes["type"] = "checkbox";
            @__ctrl.Attributes["onclick"] = "ToggleCheck(this);";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label tied to chkincmsg through its "for" attribute. Its text comes from the render
        /// delegate rather than from child controls.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkincmsg() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblchkincmsg = @__ctrl;
            @__ctrl.ID = "lblchkincmsg";
            @__ctrl.Attributes["for"] = "chkincmsg";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkincmsg));
            return @__ctrl;
        }
        
        private void __Renderlblchkincmsg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailIncludeOriginal"));
        }
        
        /// <summary>
        /// Info icon "imcomp4", set up like the other info images.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimcomp4() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imcomp4 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imcomp4";
            return @__ctrl;
        }
        
        /// <summary>
        /// Registers the client function name radtxt_KeyPress. The Telerik input runs that function
        /// on each key press in the box, so it must exist on the client page under exactly this
        /// name.
        /// </summary>
        private void __BuildControl__control74(Telerik.Web.UI.InputClientEvents __ctrl) {
            __ctrl.OnKeyPress = "radtxt_KeyPress";
        }
        
        /// <summary>
        /// Builds the autosave numeric box, fixed at 20 pixels wide. The key-press client event is
        /// attached through its ClientEvents object before the control is returned.
        /// </summary>
        private Telerik.Web.UI.RadNumericTextBox __BuildControltxtautosave() {
            Telerik.Web.UI.RadNumericTextBox @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadNumericTextBox();
            this.txtautosave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtautosave";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
            this.__BuildControl__control74(@__ctrl.ClientEvents);
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon "imcomp5". It is built as the second child of the autosave div, not added to a
        /// table directly.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlimcomp5() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imcomp5 = @__ctrl;
            @__ctrl.SkinID = "Info";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imcomp5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a "normal-text" div and adds the autosave box first and the icon second. Those
        /// positions become Controls[0] and Controls[1], which __Render__control73 relies on. The
        /// render delegate is set after the children are added, and it controls how they are laid
        /// out.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control73() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            @__ctrl.Attributes["class"] = "normal-text";
            Telerik.Web.UI.RadNumericTextBox @__ctrl1 = this.__BuildControltxtautosave();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Image @__ctrl2 = this.__BuildControlimcomp5();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control73));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the localized autosave sentence, then the numeric box (Controls[0]), then the
        /// localized minutes word, a non-breaking space, and the info icon (Controls[1]). The
        /// result is a sentence with the number box inline, followed by the unit and the icon.
        /// </summary>
        private void __Render__control73(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "WebMailAutomaticallySaveMessage"));
            __w.Write("\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMins"));
            __w.Write("&nbsp;\r\n\t\t\t\t\t\t\t");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n\t\t\t\t\t\t");
        }
        
        /// <summary>
        /// Hidden companion input for chkincmsg, using the same "_hiddeninp" naming as the sending
        /// checkboxes.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkincmsg_hiddeninp() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.chkincmsg_hiddeninp = @__ctrl;
            @__ctrl.ID = "chkincmsg_hiddeninp";
            @__ctrl.Attributes["type"] = "hidden";
            return @__ctrl;
        }
        
        /// <summary>
        /// User control that supplies the body of the ttcomp2 tooltip. It is initialized against
        /// the page before its ID is set.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfocomp2() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfocomp2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfocomp2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Click tooltip for the "imcomp2" icon, with the same behavior as the sending tooltips.
        /// Its body is the sinfocomp2 user control wrapped in whitespace literals.
        /// </summary>
        private Telerik.Web.UI.RadToolTip __BuildControlttcomp2() {
            Telerik.Web.UI.RadToolTip @__ctrl;
            @__ctrl = new Telerik.Web.UI.RadToolTip();
            this.ttcomp2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ttcomp2";
            @__ctrl.TargetControlID = "imcomp2";
            @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
            @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
            @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
            @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
            @__ctrl.IsClientID = false;
            @__ctrl.ShowCallout = false;
            @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            webadmin_control_settinginfo_ascx @__ctrl1 = this.__BuildControlsinfocomp2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        /// <summary>
        /// User control stored in sinfocomp3, created and bound to the page like the other
        /// settinginfo instances.
        /// </summary>
        private webadmin_control_settinginfo_ascx __BuildControlsinfocomp3() {
            webadmin_control_settinginfo_ascx @__ctrl;
            @__ctrl = new webadmin_control_settinginfo_ascx();
            this.sinfocomp3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "sinfocomp3";
            return @__ctrl;
        }
    }
}
