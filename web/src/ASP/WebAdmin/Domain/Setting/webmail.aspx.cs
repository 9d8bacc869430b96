/*
 * Builds, in code, the control trees for parts of a webmail settings form: a reading tab and a
 * sending tab as Telerik RadPageView objects, plus compose-option controls such as localized radio
 * lists, a checkbox and labels. Each page-view builder creates its view, stores it in a page
 * field, and then appends literal HTML fragments and child controls through
 * IParserAccessor.AddParsedSubObject in exactly the order they must appear in the output. Each
 * child builder creates one control, assigns it to its page field when it has one, sets its ID,
 * skin and attributes, and returns it to the caller, which inserts it into the parent. Label text
 * is not stored in the controls: render delegates write a "Translation" global resource each time
 * the control renders, and list item texts are read from the same resource set when the item is
 * built. Info images are paired with RadToolTips, which find them by server ID and wrap a
 * settinginfo user control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;

namespace ASP
{
public partial class webadmin_domain_setting_webmail_aspx : global::WebAdmin_Domain_Setting_Webmail, System.Web.IHttpHandler
{

    #region Function To Build The Control

    /// <summary>
    /// Returns the reading tab with its contents already attached. AddParsedSubObject appends
    /// children in call order, so the sequence of calls below is the sequence of the rendered
    /// markup. Each literal opens or closes the table cells that the next control sits in, so
    /// moving a single call can put a control outside its cell or leave the table unbalanced.
    /// </summary>
    Telerik.Web.UI.RadPageView __BuildControlPageViewReading()
    {
        Telerik.Web.UI.RadPageView __ctrl;
        this.PageViewReading = new Telerik.Web.UI.RadPageView();
        __ctrl = this.PageViewReading;
        // Applies the page theme's skin to the view before the ID is set and before any children
        // are added.
        this.PageViewReading.ApplyStyleSheetSkin(this);
        this.PageViewReading.ID = "PageViewReading";
        // Children are added through the parser interface, the same path a declaratively parsed
        // child takes, rather than through Controls.Add.
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        // Opens the two-column form table. Each row below follows the same pattern: a label cell,
        // then a cell holding a combo box and an info image.
        __parser.AddParsedSubObject(new LiteralControl(@"
            <table class=""form-area-tabs"">
                <tr>
                    <td nowrap=""nowrap"" valign=""top"">&nbsp;<br />
                        "));

        HtmlGenericControl __ctrl1;
        // The returned label control fills the first cell of the first row; its literal closes
        // that cell and opens the value cell.
        __ctrl1 = this.__BuildControl__control23();
        __parser.AddParsedSubObject(__ctrl1);

        __parser.AddParsedSubObject(new LiteralControl(@"</td>
                    <td nowrap=""nowrap"" valign=""top"">&nbsp;<br />
                        "));

        Telerik.Web.UI.RadComboBox __ctrl2;
        // The page-count combo box is created and stored in its field by its builder, then placed
        // in the value cell beside info image imread1.
        __ctrl2 = this.__BuildControlDropDownPageCount();
        __parser.AddParsedSubObject(__ctrl2);

        __parser.AddParsedSubObject(new LiteralControl(@"&nbsp;
                        "));

        Image __ctrl3;
        __ctrl3 = this.__BuildControlimread1();
        __parser.AddParsedSubObject(__ctrl3);

        __parser.AddParsedSubObject(new LiteralControl(@"
                    </td>
                </tr>
                <tr>
                    <td nowrap=""nowrap"" valign=""top"">
                        "));

        HtmlGenericControl __ctrl4;
        __ctrl4 = this.__BuildControl__control32();
        __parser.AddParsedSubObject(__ctrl4);

        __parser.AddParsedSubObject(new LiteralControl(@"</td>
                    <td>
                        "));

        Telerik.Web.UI.RadComboBox __ctrl5;
        // Second row: the sort-folder combo box, followed by info image imread2.
        __ctrl5 = this.__BuildControlDropDownSortFolder();
        __parser.AddParsedSubObject(__ctrl5);

        __parser.AddParsedSubObject(new LiteralControl(@"&nbsp;
                        "));

        Image __ctrl6;
        __ctrl6 = this.__BuildControlimread2();
        __parser.AddParsedSubObject(__ctrl6);

        __parser.AddParsedSubObject(new LiteralControl(@"
                    </td>
                </tr>
                <tr>
                    <td nowrap=""nowrap"" valign=""top"">
                        "));

        HtmlGenericControl __ctrl7;
        __ctrl7 = this.__BuildControl__control43();
        __parser.AddParsedSubObject(__ctrl7);

        __parser.AddParsedSubObject(new LiteralControl(@"</td>
                    <td nowrap=""nowrap"" valign=""top"">
                        "));

        Telerik.Web.UI.RadComboBox __ctrl8;
        // Third row: the sort-direction combo box, followed by info image imread3.
        __ctrl8 = this.__BuildControlDropDownSortDir();
        __parser.AddParsedSubObject(__ctrl8);

        __parser.AddParsedSubObject(new LiteralControl(@"&nbsp;
                        "));

        Image __ctrl9;
        __ctrl9 = this.__BuildControlimread3();
        __parser.AddParsedSubObject(__ctrl9);

        __parser.AddParsedSubObject(new LiteralControl(@"
                    </td>
                </tr>
                <tr>
                    <td>
                        "));

        HtmlGenericControl __ctrl10;
        __ctrl10 = this.__BuildControl__control47();
        __parser.AddParsedSubObject(__ctrl10);

        __parser.AddParsedSubObject(new LiteralControl(@"</td>
                    <td nowrap=""nowrap"" valign=""top"">
                        "));

        Telerik.Web.UI.RadComboBox __ctrl11;
        // Fourth row: the check-mail-frequency combo box. Unlike the other rows, an extra
        // HtmlGenericControl sits between the combo box and its info image imread4.
        __ctrl11 = this.__BuildControlDropDownCheckMailFreq();
        __parser.AddParsedSubObject(__ctrl11);

        __parser.AddParsedSubObject(new LiteralControl(@"&nbsp;"));

        HtmlGenericControl __ctrl12;
        __ctrl12 = this.__BuildControl__control54();
        __parser.AddParsedSubObject(__ctrl12);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        Image __ctrl13;
        __ctrl13 = this.__BuildControlimread4();
        __parser.AddParsedSubObject(__ctrl13);

        __parser.AddParsedSubObject(new LiteralControl(@"
                    </td>
                </tr>
                <tr>
                    <td nowrap=""nowrap"" valign=""top"">
                        "));

        HtmlGenericControl __ctrl14;
        __ctrl14 = this.__BuildControl__control55();
        __parser.AddParsedSubObject(__ctrl14);

        __parser.AddParsedSubObject(new LiteralControl(@"</td>
                    <td nowrap=""nowrap"" valign=""top"">
                        <table>
                            <tr>
                                <td nowrap=""nowrap"" valign=""top"">
                                    "));

        RadioButtonList __ctrl15;
        // The pane-option radio list gets its own nested one-row table, so that its info image
        // imread6 stays in a separate cell beside the list.
        __ctrl15 = this.__BuildControlRadioPaneOption();
        __parser.AddParsedSubObject(__ctrl15);

        __parser.AddParsedSubObject(new LiteralControl(@"
                                </td>
                                <td nowrap=""nowrap"" valign=""top"">
                                    "));

        Image __ctrl16;
        __ctrl16 = this.__BuildControlimread6();
        __parser.AddParsedSubObject(__ctrl16);

        // The markup that follows the pane-option image comes from
        // CreateResourceBasedLiteralControl with fixed arguments rather than from an inline string
        // literal like the other fragments here.
        __parser.AddParsedSubObject(CreateResourceBasedLiteralControl(34599, 305, true));

        HtmlInputCheckBox __ctrl17;
        // Four checkbox lines follow, each made of a checkbox, its label, an info image and a line
        // break. Their order here is their on-screen order.
        __ctrl17 = this.__BuildControlchkautopre();
        __parser.AddParsedSubObject(__ctrl17);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlGenericControl __ctrl18;
        __ctrl18 = this.__BuildControllblchkautopre();
        __parser.AddParsedSubObject(__ctrl18);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        Image __ctrl19;
        __ctrl19 = this.__BuildControlimread7();
        __parser.AddParsedSubObject(__ctrl19);

        __parser.AddParsedSubObject(new LiteralControl(@"<br />
                        "));

        HtmlInputCheckBox __ctrl20;
        __ctrl20 = this.__BuildControlchkplaintext();
        __parser.AddParsedSubObject(__ctrl20);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlGenericControl __ctrl21;
        __ctrl21 = this.__BuildControllblchkplaintext();
        __parser.AddParsedSubObject(__ctrl21);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        Image __ctrl22;
        __ctrl22 = this.__BuildControlimread8();
        __parser.AddParsedSubObject(__ctrl22);

        __parser.AddParsedSubObject(new LiteralControl(@"<br />
                        "));

        HtmlInputCheckBox __ctrl23;
        __ctrl23 = this.__BuildControlchkdispimg();
        __parser.AddParsedSubObject(__ctrl23);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlGenericControl __ctrl24;
        __ctrl24 = this.__BuildControllblchkdispimg();
        __parser.AddParsedSubObject(__ctrl24);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        Image __ctrl25;
        __ctrl25 = this.__BuildControlimread9();
        __parser.AddParsedSubObject(__ctrl25);

        __parser.AddParsedSubObject(new LiteralControl(@"<br />
                        "));

        HtmlInputCheckBox __ctrl26;
        __ctrl26 = this.__BuildControlchkdisptxt();
        __parser.AddParsedSubObject(__ctrl26);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlGenericControl __ctrl27;
        __ctrl27 = this.__BuildControllblchkdisptxt();
        __parser.AddParsedSubObject(__ctrl27);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        Image __ctrl28;
        __ctrl28 = this.__BuildControlimread10();
        __parser.AddParsedSubObject(__ctrl28);

        __parser.AddParsedSubObject(new LiteralControl(@"<br />
                        "));

        HtmlInputHidden __ctrl29;
        // One hidden input for each of the four checkboxes above, named after it with a _hiddeninp
        // suffix. They are added only after all four checkbox lines and in the same order.
        __ctrl29 = this.__BuildControlchkautopre_hiddeninp();
        __parser.AddParsedSubObject(__ctrl29);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        HtmlInputHidden __ctrl30;
        __ctrl30 = this.__BuildControlchkplaintext_hiddeninp();
        __parser.AddParsedSubObject(__ctrl30);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        HtmlInputHidden __ctrl31;
        __ctrl31 = this.__BuildControlchkdispimg_hiddeninp();
        __parser.AddParsedSubObject(__ctrl31);

        __parser.AddParsedSubObject(new LiteralControl(@"
                        "));

        HtmlInputHidden __ctrl32;
        __ctrl32 = this.__BuildControlchkdisptxt_hiddeninp();
        __parser.AddParsedSubObject(__ctrl32);

        __parser.AddParsedSubObject(new LiteralControl(@"
                    </td>
                </tr>
                <tr>
                    <td colspan=""2""><hr /></td>
                </tr>
                <tr>
                    <td nowrap=""nowrap"" valign=""top"">
                        "));

        HtmlGenericControl __ctrl33;
        // After the horizontal rule, the alert-option row repeats the nested-table layout used for
        // the pane option, with info image imread5.
        __ctrl33 = this.__BuildControl__control60();
        __parser.AddParsedSubObject(__ctrl33);

        __parser.AddParsedSubObject(new LiteralControl(@"</td>
                    <td nowrap=""nowrap"" valign=""top"">
                        <table>
                            <tr>
                                <td nowrap=""nowrap"" valign=""top"">
                                    "));

        RadioButtonList __ctrl34;
        __ctrl34 = this.__BuildControlRadioAlertOption();
        __parser.AddParsedSubObject(__ctrl34);

        __parser.AddParsedSubObject(new LiteralControl(@"
                                </td>
                                <td nowrap=""nowrap"" valign=""top"">
                                    "));

        Image __ctrl35;
        __ctrl35 = this.__BuildControlimread5();
        __parser.AddParsedSubObject(__ctrl35);

        __parser.AddParsedSubObject(new LiteralControl(@"
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
            "));

        Telerik.Web.UI.RadToolTip __ctrl36;
        // The ten reading-tab tooltips are appended after the table closes, so they are children
        // of the page view and not of any table cell.
        __ctrl36 = this.__BuildControlttread1();
        __parser.AddParsedSubObject(__ctrl36);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl37;
        __ctrl37 = this.__BuildControlttread2();
        __parser.AddParsedSubObject(__ctrl37);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl38;
        __ctrl38 = this.__BuildControlttread3();
        __parser.AddParsedSubObject(__ctrl38);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl39;
        __ctrl39 = this.__BuildControlttread4();
        __parser.AddParsedSubObject(__ctrl39);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl40;
        __ctrl40 = this.__BuildControlttread5();
        __parser.AddParsedSubObject(__ctrl40);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl41;
        __ctrl41 = this.__BuildControlttread6();
        __parser.AddParsedSubObject(__ctrl41);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl42;
        __ctrl42 = this.__BuildControlttread7();
        __parser.AddParsedSubObject(__ctrl42);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl43;
        __ctrl43 = this.__BuildControlttread8();
        __parser.AddParsedSubObject(__ctrl43);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl44;
        __ctrl44 = this.__BuildControlttread9();
        __parser.AddParsedSubObject(__ctrl44);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl45;
        __ctrl45 = this.__BuildControlttread10();
        __parser.AddParsedSubObject(__ctrl45);

        __parser.AddParsedSubObject(new LiteralControl(@"
        "));

        // The caller receives the fully populated view and decides where it is attached; this
        // method does not add it to any parent.
        return __ctrl;
    }
    /// <summary>
    /// Builds the first sending checkbox and stores it in this.chksendoption1. The local variable
    /// has the same name as the field, so the this. prefix is what separates the two.
    /// </summary>
    protected HtmlInputCheckBox __BuildControlchksendoption1()
    {
        HtmlInputCheckBox chksendoption1;
        chksendoption1 = new HtmlInputCheckBox();
        // The field and the returned object are the same instance, so code elsewhere in the class
        // that reads this.chksendoption1 sees the control that is placed in the tree.
        this.chksendoption1 = chksendoption1;
        chksendoption1.ID = "chksendoption1";
        ((System.Web.UI.IAttributeAccessor)(chksendoption1)).SetAttribute("type", "checkbox");
        ((System.Web.UI.IAttributeAccessor)(chksendoption1)).SetAttribute("onclick", "ToggleCheck(this);");

        // The onclick attribute set above renders on the input, so clicking the box calls the
        // client-side ToggleCheck function with the element itself.
        return chksendoption1;
    }

    /// <summary>
    /// Builds the label for the first sending checkbox. Its for attribute is the literal string
    /// "chksendoption1", so renaming the checkbox ID requires changing this string too.
    /// </summary>
    protected HtmlGenericControl __BuildControllblchksendopt1()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
        this.lblchksendopt1 = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
        __ctrl = this.lblchksendopt1;
        this.lblchksendopt1.ID = "lblchksendopt1";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("for", "chksendoption1");
        // The render delegate replaces the label's normal child rendering, so its text comes from
        // __Renderlblchksendopt1 each time the label is rendered.
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksendopt1));
        return __ctrl;
    }

    private void __Renderlblchksendopt1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        // Writes the localized text straight into the output; no Convert.ToString call is made
        // here, unlike the list item and tooltip texts.
        __w.Write(base.GetGlobalResourceObject("Translation", "WebMailSaveCopyOfSentMessage"));
    }

    /// <summary>
    /// Info image for the first sending option; ttsend1 targets it by the ID set below.
    /// </summary>
    protected Image __BuildControlimsend1()
    {
        System.Web.UI.WebControls.Image __ctrl;
        __ctrl = new System.Web.UI.WebControls.Image();
        this.imsend1 = __ctrl;
        // SkinID must be set before ApplyStyleSheetSkin, because the skin lookup uses it. In the
        // reverse order, the default image skin would be applied instead of "Info".
        this.imsend1.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this);
        this.imsend1.ID = "imsend1";
        return __ctrl;
    }

    /// <summary>
    /// Same pattern as chksendoption1: stores the field, sets the ID, and wires the same
    /// ToggleCheck handler.
    /// </summary>
    protected HtmlInputCheckBox __BuildControlchksendoption2()
    {
        HtmlInputCheckBox chksendoption2;
        chksendoption2 = new HtmlInputCheckBox();
        this.chksendoption2 = chksendoption2;
        chksendoption2.ID = "chksendoption2";
        ((System.Web.UI.IAttributeAccessor)(chksendoption2)).SetAttribute("type", "checkbox");
        ((System.Web.UI.IAttributeAccessor)(chksendoption2)).SetAttribute("onclick", "ToggleCheck(this);");

        return chksendoption2;
    }

    protected HtmlGenericControl __BuildControllblchksendopt2()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
        this.lblchksendopt2 = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
        __ctrl = this.lblchksendopt2;
        this.lblchksendopt2.ID = "lblchksendopt2";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("for", "chksendoption2");
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchksendopt2));
        return __ctrl;
    }

    private void __Renderlblchksendopt2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(base.GetGlobalResourceObject("Translation", "WebMailAutomaticallyAddPeopleIReply"));
    }

    /// <summary>
    /// Info image for the second sending option; ttsend2 targets it by ID.
    /// </summary>
    protected Image __BuildControlimsend2()
    {
        System.Web.UI.WebControls.Image __ctrl;
        __ctrl = new System.Web.UI.WebControls.Image();
        this.imsend2 = __ctrl;
        this.imsend2.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this);
        this.imsend2.ID = "imsend2";
        return __ctrl;
    }

    /// <summary>
    /// Hidden input paired by name with chksendoption1. It sets only its ID and the type attribute,
    /// with no value.
    /// </summary>
    protected HtmlInputHidden __BuildControlchksendoption1_hiddeninp()
    {
        HtmlInputHidden chksendoption1_hiddeninp;
        chksendoption1_hiddeninp = new HtmlInputHidden();
        this.chksendoption1_hiddeninp = chksendoption1_hiddeninp;
        chksendoption1_hiddeninp.ID = "chksendoption1_hiddeninp";
        ((System.Web.UI.IAttributeAccessor)(chksendoption1_hiddeninp)).SetAttribute("type", "hidden");

        return chksendoption1_hiddeninp;
    }

    /// <summary>
    /// Hidden input paired by name with chksendoption2, built the same way as the first.
    /// </summary>
    protected HtmlInputHidden __BuildControlchksendoption2_hiddeninp()
    {
        HtmlInputHidden chksendoption2_hiddeninp;
        chksendoption2_hiddeninp = new HtmlInputHidden();
        this.chksendoption2_hiddeninp = chksendoption2_hiddeninp;
        chksendoption2_hiddeninp.ID = "chksendoption2_hiddeninp";
        ((System.Web.UI.IAttributeAccessor)(chksendoption2_hiddeninp)).SetAttribute("type", "hidden");

        return chksendoption2_hiddeninp;
    }

    /// <summary>
    /// Creates the settinginfo user control shown inside ttsend1. InitializeAsUserControl runs with
    /// the page before the ID and properties are set.
    /// </summary>
    protected webadmin_control_settinginfo_ascx __BuildControlsinfosend1()
    {
        ASP.webadmin_control_settinginfo_ascx __ctrl;
        __ctrl = new ASP.webadmin_control_settinginfo_ascx();
        this.sinfosend1 = __ctrl;
        __ctrl.InitializeAsUserControl(this.Page);
        this.sinfosend1.ID = "sinfosend1";
        // Convert.ToString with a null resource value returns an empty string, so a missing key
        // leaves the tooltip text empty instead of throwing.
        this.sinfosend1.ToolBarTooltip = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Builds the tooltip for the first sending option. It opens when the user clicks imsend1,
    /// shows at the top center of that element with no animation or callout, and hides when the
    /// pointer leaves the tooltip itself.
    /// </summary>
    protected Telerik.Web.UI.RadToolTip __BuildControlttsend1()
    {
        Telerik.Web.UI.RadToolTip __ctrl;
        this.ttsend1 = new Telerik.Web.UI.RadToolTip();
        __ctrl = this.ttsend1;
        this.ttsend1.ApplyStyleSheetSkin(this);
        this.ttsend1.ID = "ttsend1";
        this.ttsend1.TargetControlID = "imsend1";
        this.ttsend1.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
        this.ttsend1.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
        this.ttsend1.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
        this.ttsend1.Animation = Telerik.Web.UI.ToolTipAnimation.None;
        this.ttsend1.IsClientID = false;
        this.ttsend1.ShowCallout = false;
        this.ttsend1.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        __parser.AddParsedSubObject(new LiteralControl(@"
				"));

        // The tooltip's only control content is sinfosend1, with whitespace literals before and
        // after it.
        ASP.webadmin_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfosend1();
        __parser.AddParsedSubObject(__ctrl1);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        return __ctrl;
    }

    protected webadmin_control_settinginfo_ascx __BuildControlsinfosend2()
    {
        ASP.webadmin_control_settinginfo_ascx __ctrl;
        __ctrl = new ASP.webadmin_control_settinginfo_ascx();
        this.sinfosend2 = __ctrl;
        __ctrl.InitializeAsUserControl(this.Page);
        this.sinfosend2.ID = "sinfosend2";
        this.sinfosend2.ToolBarTooltip = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDomainApply"), CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Same settings as ttsend1, but targeting imsend2 and containing sinfosend2.
    /// </summary>
    protected Telerik.Web.UI.RadToolTip __BuildControlttsend2()
    {
        Telerik.Web.UI.RadToolTip __ctrl;
        this.ttsend2 = new Telerik.Web.UI.RadToolTip();
        __ctrl = this.ttsend2;
        this.ttsend2.ApplyStyleSheetSkin(this);
        this.ttsend2.ID = "ttsend2";
        this.ttsend2.TargetControlID = "imsend2";
        this.ttsend2.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
        this.ttsend2.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
        this.ttsend2.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
        this.ttsend2.Animation = Telerik.Web.UI.ToolTipAnimation.None;
        this.ttsend2.IsClientID = false;
        this.ttsend2.ShowCallout = false;
        this.ttsend2.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        __parser.AddParsedSubObject(new LiteralControl(@"
				"));

        ASP.webadmin_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfosend2();
        __parser.AddParsedSubObject(__ctrl1);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        return __ctrl;
    }

    /// <summary>
    /// Returns the sending tab. It has a single two-column cell holding two checkbox lines, then
    /// the two hidden inputs, and its two tooltips follow after the table closes.
    /// </summary>
    Telerik.Web.UI.RadPageView __BuildControlPageViewSending()
    {
        Telerik.Web.UI.RadPageView __ctrl;
        this.PageViewSending = new Telerik.Web.UI.RadPageView();
        __ctrl = this.PageViewSending;
        this.PageViewSending.ApplyStyleSheetSkin(this);
        this.PageViewSending.ID = "PageViewSending";
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

        __parser.AddParsedSubObject(new LiteralControl(@"
            <table class=""form-area-tabs"">
                <tr>
                    <td colspan=""2"" nowrap=""nowrap"" valign=""top"">
                        <br />
						"));

        // Each checkbox line is added as checkbox, label, info image, then a line break, in that
        // order.
        HtmlInputCheckBox __ctrl1;
        __ctrl1 = this.__BuildControlchksendoption1();
        __parser.AddParsedSubObject(__ctrl1);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlGenericControl __ctrl2;
        __ctrl2 = this.__BuildControllblchksendopt1();
        __parser.AddParsedSubObject(__ctrl2);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        Image __ctrl3;
        __ctrl3 = this.__BuildControlimsend1();
        __parser.AddParsedSubObject(__ctrl3);

        __parser.AddParsedSubObject(new LiteralControl(@"<br />
						"));

        HtmlInputCheckBox __ctrl4;
        __ctrl4 = this.__BuildControlchksendoption2();
        __parser.AddParsedSubObject(__ctrl4);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlGenericControl __ctrl5;
        __ctrl5 = this.__BuildControllblchksendopt2();
        __parser.AddParsedSubObject(__ctrl5);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        Image __ctrl6;
        __ctrl6 = this.__BuildControlimsend2();
        __parser.AddParsedSubObject(__ctrl6);

        __parser.AddParsedSubObject(new LiteralControl(@"<br />
						"));

        HtmlInputHidden __ctrl7;
        // The hidden inputs are added only after both checkbox lines and stay inside the same
        // cell.
        __ctrl7 = this.__BuildControlchksendoption1_hiddeninp();
        __parser.AddParsedSubObject(__ctrl7);

        __parser.AddParsedSubObject(new LiteralControl(@"
						"));

        HtmlInputHidden __ctrl8;
        __ctrl8 = this.__BuildControlchksendoption2_hiddeninp();
        __parser.AddParsedSubObject(__ctrl8);

        __parser.AddParsedSubObject(new LiteralControl(@"
                    </td>
                </tr>
            </table>
            "));

        // The tooltips sit outside the table and are added after the images they target.
        Telerik.Web.UI.RadToolTip __ctrl9;
        __ctrl9 = this.__BuildControlttsend1();
        __parser.AddParsedSubObject(__ctrl9);

        __parser.AddParsedSubObject(new LiteralControl(@"
			"));

        Telerik.Web.UI.RadToolTip __ctrl10;
        __ctrl10 = this.__BuildControlttsend2();
        __parser.AddParsedSubObject(__ctrl10);

        __parser.AddParsedSubObject(new LiteralControl(@"
        "));

        return __ctrl;
    }
    /// <summary>
    /// Render delegate for an unnamed label span; it writes the localized "compose mail in" caption
    /// each time the span renders.
    /// </summary>
    private void __Render__control66(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(base.GetGlobalResourceObject("Translation", "WebMailComposeMailIn"));
    }

    /// <summary>
    /// The span has no ID and is not stored in a field, so other code can reach it only through the
    /// control tree. Its class attribute is set to formlabel.
    /// </summary>
    private HtmlGenericControl __BuildControl__control66()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
        __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control66));
        return __ctrl;
    }

    /// <summary>
    /// The item's Value is a fixed English string, while its Text is localized. Code that reads the
    /// selected value sees "Plain text" (with the space) in every culture.
    /// </summary>
    private ListItem __BuildControl__control68()
    {
        System.Web.UI.WebControls.ListItem __ctrl;
        __ctrl = new System.Web.UI.WebControls.ListItem();
        __ctrl.Value = "Plain text";
        __ctrl.Text = Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailPlainText"), CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// HTML format item: its value is "HTML", and its text comes from the GeneralLblSvrHtml
    /// resource.
    /// </summary>
    private ListItem __BuildControl__control69()
    {
        System.Web.UI.WebControls.ListItem __ctrl;
        __ctrl = new System.Web.UI.WebControls.ListItem();
        __ctrl.Value = "HTML";
        __ctrl.Text = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrHtml"), CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Fills the format list in a fixed order: index 0 is "Plain text" and index 1 is "HTML". The
    /// add order sets both the display order and the item indexes.
    /// </summary>
    private void __BuildControl__control67(System.Web.UI.WebControls.ListItemCollection __ctrl)
    {
        System.Web.UI.WebControls.ListItem listitem;
        listitem = this.__BuildControl__control68();
        __ctrl.Add(listitem);
        System.Web.UI.WebControls.ListItem listitem1;
        listitem1 = this.__BuildControl__control69();
        __ctrl.Add(listitem1);
    }

    /// <summary>
    /// Builds the compose-format radio list. The skin is applied before the ID is set, and the
    /// items are added last.
    /// </summary>
    protected RadioButtonList __BuildControlRadioFormatOption()
    {
        System.Web.UI.WebControls.RadioButtonList __ctrl;
        this.RadioFormatOption = new System.Web.UI.WebControls.RadioButtonList();
        __ctrl = this.RadioFormatOption;
        this.RadioFormatOption.ApplyStyleSheetSkin(this);
        this.RadioFormatOption.ID = "RadioFormatOption";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "rb_Click();");
        this.__BuildControl__control67(__ctrl.Items);
        return __ctrl;
    }

    protected Image __BuildControlimcomp2()
    {
        System.Web.UI.WebControls.Image __ctrl;
        __ctrl = new System.Web.UI.WebControls.Image();
        this.imcomp2 = __ctrl;
        this.imcomp2.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this);
        this.imcomp2.ID = "imcomp2";
        return __ctrl;
    }

    private void __Render__control70(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(base.GetGlobalResourceObject("Translation", "WebMailWhenForwardingInclude"));
    }

    /// <summary>
    /// Unnamed formlabel span whose delegate writes the "when forwarding include" caption.
    /// </summary>
    private HtmlGenericControl __BuildControl__control70()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
        __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "formlabel");
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control70));
        return __ctrl;
    }

    /// <summary>
    /// Forward item with the fixed value "an attachment"; the value includes the article and space,
    /// whatever the display language.
    /// </summary>
    private ListItem __BuildControl__control72()
    {
        System.Web.UI.WebControls.ListItem __ctrl;
        __ctrl = new System.Web.UI.WebControls.ListItem();
        __ctrl.Value = "an attachment";
        __ctrl.Text = Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailAnAttachment"), CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Forward item with the fixed value "inline".
    /// </summary>
    private ListItem __BuildControl__control73()
    {
        System.Web.UI.WebControls.ListItem __ctrl;
        __ctrl = new System.Web.UI.WebControls.ListItem();
        __ctrl.Value = "inline";
        __ctrl.Text = Convert.ToString(base.GetGlobalResourceObject("Translation", "WebMailInline"), CultureInfo.CurrentCulture);
        return __ctrl;
    }

    /// <summary>
    /// Fills the forward list: index 0 is "an attachment" and index 1 is "inline".
    /// </summary>
    private void __BuildControl__control71(System.Web.UI.WebControls.ListItemCollection __ctrl)
    {
        System.Web.UI.WebControls.ListItem listitem;
        listitem = this.__BuildControl__control72();
        __ctrl.Add(listitem);
        System.Web.UI.WebControls.ListItem listitem1;
        listitem1 = this.__BuildControl__control73();
        __ctrl.Add(listitem1);
    }

    /// <summary>
    /// Builds the forward-option radio list with the same rb_Click handler and setup order as
    /// RadioFormatOption.
    /// </summary>
    protected RadioButtonList __BuildControlRadioFwdOption()
    {
        System.Web.UI.WebControls.RadioButtonList __ctrl;
        this.RadioFwdOption = new System.Web.UI.WebControls.RadioButtonList();
        __ctrl = this.RadioFwdOption;
        this.RadioFwdOption.ApplyStyleSheetSkin(this);
        this.RadioFwdOption.ID = "RadioFwdOption";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onclick", "rb_Click();");
        this.__BuildControl__control71(__ctrl.Items);
        return __ctrl;
    }

    /// <summary>
    /// Info image for the forward option, skinned "Info" the same way as imcomp2.
    /// </summary>
    protected Image __BuildControlimcomp3()
    {
        System.Web.UI.WebControls.Image __ctrl;
        __ctrl = new System.Web.UI.WebControls.Image();
        this.imcomp3 = __ctrl;
        this.imcomp3.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this);
        this.imcomp3.ID = "imcomp3";
        return __ctrl;
    }

    /// <summary>
    /// Checkbox stored in this.chkincmsg, wired to the same client-side ToggleCheck handler as the
    /// sending checkboxes.
    /// </summary>
    protected HtmlInputCheckBox __BuildControlchkincmsg()
    {
        HtmlInputCheckBox chkincmsg;
        chkincmsg = new HtmlInputCheckBox();
        this.chkincmsg = chkincmsg;
        chkincmsg.ID = "chkincmsg";
        ((System.Web.UI.IAttributeAccessor)(chkincmsg)).SetAttribute("type", "checkbox");
        ((System.Web.UI.IAttributeAccessor)(chkincmsg)).SetAttribute("onclick", "ToggleCheck(this);");

        return chkincmsg;
    }

    protected HtmlGenericControl __BuildControllblchkincmsg()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
        this.lblchkincmsg = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
        __ctrl = this.lblchkincmsg;
        this.lblchkincmsg.ID = "lblchkincmsg";
        ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("for", "chkincmsg");
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkincmsg));
        return __ctrl;
    }

    private void __Renderlblchkincmsg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        // Writes the localized "include original" text when the label renders.
        __w.Write(base.GetGlobalResourceObject("Translation", "WebMailIncludeOriginal"));
    }

    #endregion
}
}
