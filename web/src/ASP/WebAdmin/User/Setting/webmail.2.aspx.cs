/*
 * Builds the server-side control trees for two tabs of a user's webmail settings page: a sending
 * tab with display-name and reply-to fields, and a composing tab with message-format and
 * forward-style choices, an include-original checkbox and an auto-save interval. Each builder
 * creates one control, stores it in the matching page field so page code can reach it, applies the
 * theme skin, sets its ID and returns it; parent builders call the child builders in order. The
 * sending tab adds literal markup as child controls, while the composing tab adds only controls
 * and writes its markup through a render delegate that picks children by index. Info images open
 * click-triggered tooltips, each holding a setting-info user control.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ASP
{
public partial class webadmin_user_setting_webmail_aspx : global::WebAdmin_User_Setting_Webmail, System.Web.IHttpHandler
{
    /// <summary>
    /// Assembles the sending tab by alternating literal table markup with controls from the named
    /// child builders. No render delegate is set here, so the children render in the order they are
    /// added, and the literals must stay between the controls they wrap.
    /// </summary>
    private RadPageView __BuildControlPageViewSending()
    {
        RadPageView __ctrl;

        __ctrl = new RadPageView();
        // Stores the tab in the page field before its children are built, so page code can reach
        // it.
        this.PageViewSending = __ctrl;
        // Applies the page theme's stylesheet skin before the ID and children are set; a later
        // property assignment would override a skin value for the same property.
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "PageViewSending";

        // Adding children through IParserAccessor treats them as if they were declared in markup;
        // RadPageView decides how each parsed object is taken in.
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
        __ctrl1 = this.__BuildControl__control67();
        __parser.AddParsedSubObject(__ctrl1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
        Telerik.Web.UI.RadTextBox __ctrl2;
        __ctrl2 = this.__BuildControltxtdispname();
        __parser.AddParsedSubObject(__ctrl2);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        System.Web.UI.WebControls.Image __ctrl3;
        __ctrl3 = this.__BuildControlimsend1();
        __parser.AddParsedSubObject(__ctrl3);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
        __ctrl4 = this.__BuildControl__control69();
        __parser.AddParsedSubObject(__ctrl4);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
        Telerik.Web.UI.RadTextBox __ctrl5;
        __ctrl5 = this.__BuildControltxtreplyto();
        __parser.AddParsedSubObject(__ctrl5);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
        System.Web.UI.WebControls.Image __ctrl6;
        __ctrl6 = this.__BuildControlimsend2();
        __parser.AddParsedSubObject(__ctrl6);
        // The last row spans both columns with colspan="2" because it holds only checkboxes, with
        // no label cell.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td colspan=\"2\" nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
        System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl7;
        __ctrl7 = this.__BuildControlchksendoption1();
        __parser.AddParsedSubObject(__ctrl7);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
        __ctrl8 = this.__BuildControllblchksendopt1();
        __parser.AddParsedSubObject(__ctrl8);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
        System.Web.UI.WebControls.Image __ctrl9;
        __ctrl9 = this.__BuildControlimsend3();
        __parser.AddParsedSubObject(__ctrl9);
        // The <br /> ends the line of the first checkbox option, so the second option and its info
        // image start on a new line.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
        System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl10;
        __ctrl10 = this.__BuildControlchksendoption2();
        __parser.AddParsedSubObject(__ctrl10);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl11;
        __ctrl11 = this.__BuildControllblchksendopt2();
        __parser.AddParsedSubObject(__ctrl11);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
        System.Web.UI.WebControls.Image __ctrl12;
        __ctrl12 = this.__BuildControlimsend4();
        __parser.AddParsedSubObject(__ctrl12);
        // The two hidden inputs that follow come after both checkboxes and sit in the same table
        // cell.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n\t\t\t\t\t\t"));
        System.Web.UI.HtmlControls.HtmlInputHidden __ctrl13;
        __ctrl13 = this.__BuildControlchksendoption1_hiddeninp();
        __parser.AddParsedSubObject(__ctrl13);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
        System.Web.UI.HtmlControls.HtmlInputHidden __ctrl14;
        __ctrl14 = this.__BuildControlchksendoption2_hiddeninp();
        __parser.AddParsedSubObject(__ctrl14);
        // The tooltips are added after the table is closed, so their markup follows the table
        // rather than sitting in a cell.
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
        Telerik.Web.UI.RadToolTip __ctrl15;
        __ctrl15 = this.__BuildControlttsend1();
        __parser.AddParsedSubObject(__ctrl15);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        Telerik.Web.UI.RadToolTip __ctrl16;
        __ctrl16 = this.__BuildControlttsend2();
        __parser.AddParsedSubObject(__ctrl16);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        Telerik.Web.UI.RadToolTip __ctrl17;
        __ctrl17 = this.__BuildControlttsend3();
        __parser.AddParsedSubObject(__ctrl17);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
        Telerik.Web.UI.RadToolTip __ctrl18;
        __ctrl18 = this.__BuildControlttsend4();
        __parser.AddParsedSubObject(__ctrl18);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));

        // Returns the filled tab to its caller, which places it in the page's control tree.
        return __ctrl;
    }

    /// <summary>
    /// Makes a span styled as a form label whose text comes from the render delegate rather than
    /// from child controls.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control71()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;

        __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
        __ctrl.Attributes.Add("class", "formlabel");
        // With a render delegate set, the span's content comes from the delegate instead of from
        // its child controls.
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control71));

        return __ctrl;
    }

    /// <summary>
    /// Writes the localized label for the message-format choice. A missing resource makes Write
    /// receive null, which writes nothing.
    /// </summary>
    private void __Render__control71(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(this.GetGlobalResourceObject("Translation", "WebMailComposeMailIn"));
    }

    /// <summary>
    /// Builds the plain-text format option. Its Value is a fixed string and only its Text is
    /// localized, so the submitted value stays the same in every UI language.
    /// </summary>
    private System.Web.UI.WebControls.ListItem __BuildControl__control73()
    {
        System.Web.UI.WebControls.ListItem __ctrl;

        __ctrl = new System.Web.UI.WebControls.ListItem();
        // Code comparing the list's SelectedValue must use this exact string, including the space
        // and capital letter.
        __ctrl.Value = "Plain text";
        // Convert.ToString turns a missing (null) resource into an empty string, so the option
        // still renders with blank text.
        __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailPlainText"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Builds the HTML format option; its fixed Value "HTML" is what posts back, whatever the
    /// display language.
    /// </summary>
    private System.Web.UI.WebControls.ListItem __BuildControl__control74()
    {
        System.Web.UI.WebControls.ListItem __ctrl;

        __ctrl = new System.Web.UI.WebControls.ListItem();
        __ctrl.Value = "HTML";
        __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrHtml"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Fills the format list's Items collection in place. Plain text is added first and HTML
    /// second, which sets their display order and indexes 0 and 1.
    /// </summary>
    private void __BuildControl__control72(System.Web.UI.WebControls.ListItemCollection __ctrl)
    {
        System.Web.UI.WebControls.ListItem __ctrl1;

        __ctrl1 = this.__BuildControl__control73();
        __ctrl.Add(__ctrl1);

        System.Web.UI.WebControls.ListItem __ctrl2;

        __ctrl2 = this.__BuildControl__control74();
        __ctrl.Add(__ctrl2);
    }

    /// <summary>
    /// Builds the message-format radio list and fills its items from the helper above.
    /// </summary>
    private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioFormatOption()
    {
        System.Web.UI.WebControls.RadioButtonList __ctrl;

        __ctrl = new System.Web.UI.WebControls.RadioButtonList();
        this.RadioFormatOption = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "RadioFormatOption";
        // Every click inside the list calls the page-script function rb_Click; that function has
        // to exist in the page's client script or the click raises a script error.
        __ctrl.Attributes.Add("onclick", "rb_Click();");

        // Items are added straight to the list's own collection, so no data binding is needed for
        // the two options to appear.
        this.__BuildControl__control72(__ctrl.Items);

        return __ctrl;
    }

    /// <summary>
    /// Info icon for the format choice; ttcomp2 targets it by this ID.
    /// </summary>
    private System.Web.UI.WebControls.Image __BuildControlimcomp2()
    {
        System.Web.UI.WebControls.Image __ctrl;

        __ctrl = new System.Web.UI.WebControls.Image();
        this.imcomp2 = __ctrl;
        // SkinID must be set before ApplyStyleSheetSkin, since the skin is chosen by that ID when
        // the skin is applied.
        __ctrl.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "imcomp2";

        return __ctrl;
    }

    /// <summary>
    /// Label span for the forward-style choice; its text comes from __Render__control75.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control75()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;

        __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
        __ctrl.Attributes.Add("class", "formlabel");
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control75));

        return __ctrl;
    }

    private void __Render__control75(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(this.GetGlobalResourceObject("Translation", "WebMailWhenForwardingInclude"));
    }

    /// <summary>
    /// Forward option whose fixed Value "an attachment" is what posts back; only its Text is
    /// localized.
    /// </summary>
    private System.Web.UI.WebControls.ListItem __BuildControl__control77()
    {
        System.Web.UI.WebControls.ListItem __ctrl;

        __ctrl = new System.Web.UI.WebControls.ListItem();
        __ctrl.Value = "an attachment";
        __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailAnAttachment"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    private System.Web.UI.WebControls.ListItem __BuildControl__control78()
    {
        System.Web.UI.WebControls.ListItem __ctrl;

        __ctrl = new System.Web.UI.WebControls.ListItem();
        // The second forward option posts "inline" whatever the language.
        __ctrl.Value = "inline";
        __ctrl.Text = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "WebMailInline"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Fills the forward-style list in place: attachment first at index 0, inline second at index
    /// 1.
    /// </summary>
    private void __BuildControl__control76(System.Web.UI.WebControls.ListItemCollection __ctrl)
    {
        System.Web.UI.WebControls.ListItem __ctrl1;

        __ctrl1 = this.__BuildControl__control77();
        __ctrl.Add(__ctrl1);

        System.Web.UI.WebControls.ListItem __ctrl2;

        __ctrl2 = this.__BuildControl__control78();
        __ctrl.Add(__ctrl2);
    }

    /// <summary>
    /// Builds the forward-style radio list. It shares the rb_Click handler with the format list, so
    /// that script handles clicks from both lists.
    /// </summary>
    private System.Web.UI.WebControls.RadioButtonList __BuildControlRadioFwdOption()
    {
        System.Web.UI.WebControls.RadioButtonList __ctrl;

        __ctrl = new System.Web.UI.WebControls.RadioButtonList();
        this.RadioFwdOption = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "RadioFwdOption";
        __ctrl.Attributes.Add("onclick", "rb_Click();");

        this.__BuildControl__control76(__ctrl.Items);

        return __ctrl;
    }

    /// <summary>
    /// Info icon for the forward choice, the target of ttcomp3.
    /// </summary>
    private System.Web.UI.WebControls.Image __BuildControlimcomp3()
    {
        System.Web.UI.WebControls.Image __ctrl;

        __ctrl = new System.Web.UI.WebControls.Image();
        this.imcomp3 = __ctrl;
        __ctrl.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "imcomp3";

        return __ctrl;
    }

    /// <summary>
    /// Builds the plain HTML checkbox for including the original message. It is not a WebControls
    /// CheckBox, so it has no skin applied and no server-side change event wired here.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlInputCheckBox __BuildControlchkincmsg()
    {
        System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl;

        __ctrl = new System.Web.UI.HtmlControls.HtmlInputCheckBox();
        this.chkincmsg = __ctrl;
        __ctrl.ID = "chkincmsg";
        // Writes type="checkbox" as an explicit attribute next to the one the control renders on
        // its own.
        __ctrl.Attributes.Add("type", "checkbox");
        // Clicks call the page-script function ToggleCheck with the checkbox element itself as its
        // argument.
        __ctrl.Attributes.Add("onclick", "ToggleCheck(this);");

        return __ctrl;
    }

    /// <summary>
    /// Builds a label element tied to the checkbox, so clicking the text also toggles the box.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblchkincmsg()
    {
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;

        __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("label");
        this.lblchkincmsg = __ctrl;
        __ctrl.ID = "lblchkincmsg";
        // The for value is the server ID chkincmsg. It matches the rendered id only while the
        // checkbox's client ID equals its server ID; a naming container that prefixes IDs would
        // break the link.
        __ctrl.Attributes.Add("for", "chkincmsg");
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderlblchkincmsg));

        return __ctrl;
    }

    /// <summary>
    /// Writes the localized text for the include-original label.
    /// </summary>
    private void __Renderlblchkincmsg(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write(this.GetGlobalResourceObject("Translation", "WebMailIncludeOriginal"));
    }

    /// <summary>
    /// Info icon for the include-original option, the target of ttcomp4.
    /// </summary>
    private System.Web.UI.WebControls.Image __BuildControlimcomp4()
    {
        System.Web.UI.WebControls.Image __ctrl;

        __ctrl = new System.Web.UI.WebControls.Image();
        this.imcomp4 = __ctrl;
        __ctrl.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "imcomp4";

        return __ctrl;
    }

    /// <summary>
    /// Sets the numeric box's client key-press handler by name; radtxt_KeyPress must be defined in
    /// page script.
    /// </summary>
    private void __BuildControl__control79(Telerik.Web.UI.InputClientEvents __ctrl)
    {
        __ctrl.OnKeyPress = "radtxt_KeyPress";
    }

    /// <summary>
    /// Builds the numeric box for the auto-save interval. The composing render writes "mins." right
    /// after it, so the value is read as minutes.
    /// </summary>
    private Telerik.Web.UI.RadNumericTextBox __BuildControltxtautosave()
    {
        Telerik.Web.UI.RadNumericTextBox __ctrl;

        __ctrl = new Telerik.Web.UI.RadNumericTextBox();
        this.txtautosave = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "txtautosave";
        // A fixed width of 20 pixels leaves room for only a few digits.
        __ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);

        // Client events are set on the box's existing ClientEvents object rather than a new one.
        this.__BuildControl__control79(__ctrl.ClientEvents);

        return __ctrl;
    }

    /// <summary>
    /// Info icon next to the auto-save box, the target of ttcomp5.
    /// </summary>
    private System.Web.UI.WebControls.Image __BuildControlimcomp5()
    {
        System.Web.UI.WebControls.Image __ctrl;

        __ctrl = new System.Web.UI.WebControls.Image();
        this.imcomp5 = __ctrl;
        __ctrl.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "imcomp5";

        return __ctrl;
    }

    /// <summary>
    /// Hidden input that sits in the composing tab beside the include-original checkbox; the page
    /// reads and writes its value elsewhere.
    /// </summary>
    private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlchkincmsg_hiddeninp()
    {
        System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;

        __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
        this.chkincmsg_hiddeninp = __ctrl;
        __ctrl.ID = "chkincmsg_hiddeninp";
        __ctrl.Attributes.Add("type", "hidden");

        return __ctrl;
    }

    /// <summary>
    /// Builds the info panel shown inside ttcomp2.
    /// </summary>
    private webadmin_control_settinginfo_ascx __BuildControlsinfocomp2()
    {
        webadmin_control_settinginfo_ascx __ctrl;

        __ctrl = new webadmin_control_settinginfo_ascx();
        this.sinfocomp2 = __ctrl;
        // InitializeAsUserControl binds a user control created with new to the page and starts its
        // lifecycle, in place of loading it with LoadControl.
        __ctrl.InitializeAsUserControl(this.Page);
        __ctrl.ID = "sinfocomp2";
        // ToolBarTooltip takes the localized apply text; a missing resource gives an empty string.
        __ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Builds the tooltip for imcomp2: it opens on click above the icon, centered, with no
    /// animation or callout, and closes when the pointer leaves the tooltip.
    /// </summary>
    private Telerik.Web.UI.RadToolTip __BuildControlttcomp2()
    {
        Telerik.Web.UI.RadToolTip __ctrl;

        __ctrl = new Telerik.Web.UI.RadToolTip();
        this.ttcomp2 = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "ttcomp2";
        // The target is given by server ID; IsClientID = false below tells the tooltip to resolve
        // it as a server ID rather than use it as the rendered element id.
        __ctrl.TargetControlID = "imcomp2";
        __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
        __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
        __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
        __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
        __ctrl.IsClientID = false;
        __ctrl.ShowCallout = false;
        // LeaveToolTip keeps the tooltip open while the pointer is inside it, so the info panel
        // stays usable.
        __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;

        // The info panel is added as parsed content so it renders inside the tooltip body.
        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        webadmin_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp2();
        __parser.AddParsedSubObject(__ctrl1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return __ctrl;
    }

    /// <summary>
    /// Same setup as sinfocomp2, for the forward-style tooltip.
    /// </summary>
    private webadmin_control_settinginfo_ascx __BuildControlsinfocomp3()
    {
        webadmin_control_settinginfo_ascx __ctrl;

        __ctrl = new webadmin_control_settinginfo_ascx();
        this.sinfocomp3 = __ctrl;
        __ctrl.InitializeAsUserControl(this.Page);
        __ctrl.ID = "sinfocomp3";
        __ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Tooltip for imcomp3; its settings match ttcomp2 apart from the target and the panel inside.
    /// </summary>
    private Telerik.Web.UI.RadToolTip __BuildControlttcomp3()
    {
        Telerik.Web.UI.RadToolTip __ctrl;

        __ctrl = new Telerik.Web.UI.RadToolTip();
        this.ttcomp3 = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "ttcomp3";
        __ctrl.TargetControlID = "imcomp3";
        __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
        __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
        __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
        __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
        __ctrl.IsClientID = false;
        __ctrl.ShowCallout = false;
        __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;

        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        webadmin_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp3();
        __parser.AddParsedSubObject(__ctrl1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return __ctrl;
    }

    /// <summary>
    /// Info panel for the include-original tooltip.
    /// </summary>
    private webadmin_control_settinginfo_ascx __BuildControlsinfocomp4()
    {
        webadmin_control_settinginfo_ascx __ctrl;

        __ctrl = new webadmin_control_settinginfo_ascx();
        this.sinfocomp4 = __ctrl;
        __ctrl.InitializeAsUserControl(this.Page);
        __ctrl.ID = "sinfocomp4";
        __ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Tooltip for imcomp4 holding sinfocomp4.
    /// </summary>
    private Telerik.Web.UI.RadToolTip __BuildControlttcomp4()
    {
        Telerik.Web.UI.RadToolTip __ctrl;

        __ctrl = new Telerik.Web.UI.RadToolTip();
        this.ttcomp4 = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "ttcomp4";
        __ctrl.TargetControlID = "imcomp4";
        __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
        __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
        __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
        __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
        __ctrl.IsClientID = false;
        __ctrl.ShowCallout = false;
        __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;

        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        webadmin_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp4();
        __parser.AddParsedSubObject(__ctrl1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return __ctrl;
    }

    /// <summary>
    /// Info panel for the auto-save tooltip.
    /// </summary>
    private webadmin_control_settinginfo_ascx __BuildControlsinfocomp5()
    {
        webadmin_control_settinginfo_ascx __ctrl;

        __ctrl = new webadmin_control_settinginfo_ascx();
        this.sinfocomp5 = __ctrl;
        __ctrl.InitializeAsUserControl(this.Page);
        __ctrl.ID = "sinfocomp5";
        __ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }

    /// <summary>
    /// Tooltip for imcomp5 holding sinfocomp5.
    /// </summary>
    private Telerik.Web.UI.RadToolTip __BuildControlttcomp5()
    {
        Telerik.Web.UI.RadToolTip __ctrl;

        __ctrl = new Telerik.Web.UI.RadToolTip();
        this.ttcomp5 = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "ttcomp5";
        __ctrl.TargetControlID = "imcomp5";
        __ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
        __ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
        __ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
        __ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
        __ctrl.IsClientID = false;
        __ctrl.ShowCallout = false;
        __ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;

        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
        webadmin_control_settinginfo_ascx __ctrl1;
        __ctrl1 = this.__BuildControlsinfocomp5();
        __parser.AddParsedSubObject(__ctrl1);
        __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));

        return __ctrl;
    }

    /// <summary>
    /// Assembles the composing tab. Children are added without literals, in a fixed order from
    /// index 0 (label span) to 15 (last tooltip), and __RenderPageViewComposing draws them by those
    /// indexes; reordering, inserting or removing an add here shifts the indexes and puts controls
    /// in the wrong spots or throws an out-of-range error.
    /// </summary>
    private Telerik.Web.UI.RadPageView __BuildControlPageViewComposing()
    {
        Telerik.Web.UI.RadPageView __ctrl;

        __ctrl = new Telerik.Web.UI.RadPageView();
        this.PageViewComposing = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "PageViewComposing";

        // The label span is built before the parser accessor is obtained, but it is still the
        // first child added, at index 0.
        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
        __ctrl1 = this.__BuildControl__control71();

        System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
        __parser.AddParsedSubObject(__ctrl1);

        System.Web.UI.WebControls.RadioButtonList __ctrl2;
        __ctrl2 = this.__BuildControlRadioFormatOption();
        __parser.AddParsedSubObject(__ctrl2);

        System.Web.UI.WebControls.Image __ctrl3;
        __ctrl3 = this.__BuildControlimcomp2();
        __parser.AddParsedSubObject(__ctrl3);

        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
        __ctrl4 = this.__BuildControl__control75();
        __parser.AddParsedSubObject(__ctrl4);

        System.Web.UI.WebControls.RadioButtonList __ctrl5;
        __ctrl5 = this.__BuildControlRadioFwdOption();
        __parser.AddParsedSubObject(__ctrl5);

        System.Web.UI.WebControls.Image __ctrl6;
        __ctrl6 = this.__BuildControlimcomp3();
        __parser.AddParsedSubObject(__ctrl6);

        System.Web.UI.HtmlControls.HtmlInputCheckBox __ctrl7;
        __ctrl7 = this.__BuildControlchkincmsg();
        __parser.AddParsedSubObject(__ctrl7);

        System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
        __ctrl8 = this.__BuildControllblchkincmsg();
        __parser.AddParsedSubObject(__ctrl8);

        System.Web.UI.WebControls.Image __ctrl9;
        __ctrl9 = this.__BuildControlimcomp4();
        __parser.AddParsedSubObject(__ctrl9);

        Telerik.Web.UI.RadNumericTextBox __ctrl10;
        __ctrl10 = this.__BuildControltxtautosave();
        __parser.AddParsedSubObject(__ctrl10);

        System.Web.UI.WebControls.Image __ctrl11;
        __ctrl11 = this.__BuildControlimcomp5();
        __parser.AddParsedSubObject(__ctrl11);

        System.Web.UI.HtmlControls.HtmlInputHidden __ctrl12;
        __ctrl12 = this.__BuildControlchkincmsg_hiddeninp();
        __parser.AddParsedSubObject(__ctrl12);

        // The four tooltips take indexes 12 to 15, after the hidden input at 11, so they render
        // after the closing table tags.
        Telerik.Web.UI.RadToolTip __ctrl15;
        __ctrl15 = this.__BuildControlttcomp2();
        __parser.AddParsedSubObject(__ctrl15);

        Telerik.Web.UI.RadToolTip __ctrl16;
        __ctrl16 = this.__BuildControlttcomp3();
        __parser.AddParsedSubObject(__ctrl16);

        Telerik.Web.UI.RadToolTip __ctrl17;
        __ctrl17 = this.__BuildControlttcomp4();
        __parser.AddParsedSubObject(__ctrl17);

        Telerik.Web.UI.RadToolTip __ctrl18;
        __ctrl18 = this.__BuildControlttcomp5();
        __parser.AddParsedSubObject(__ctrl18);

        // Setting the delegate means the tab's own markup comes from __RenderPageViewComposing,
        // not from rendering the children one after another.
        __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderPageViewComposing));

        return __ctrl;
    }

    /// <summary>
    /// Writes the composing tab's table markup and renders each child by its position in
    /// parameterContainer.Controls, which is the page view itself. It depends on the exact add
    /// order in __BuildControlPageViewComposing.
    /// </summary>
    private void __RenderPageViewComposing(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
    {
        __w.Write("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        ");
        // Index 0 is the format label span; index 1, next, is the format radio list.
        parameterContainer.Controls[0].RenderControl(__w);
        __w.Write("</td>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    ");
        parameterContainer.Controls[1].RenderControl(__w);
        __w.Write("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    ");
        parameterContainer.Controls[2].RenderControl(__w);
        // Writes a stored block of markup between the format info icon (index 2) and the forward
        // label (index 3); this block holds the table tags between them, so changing it can
        // unbalance the table.
        this.WriteUTF8ResourceString(__w, 34155, 305, true);
        parameterContainer.Controls[3].RenderControl(__w);
        __w.Write("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    ");
        parameterContainer.Controls[4].RenderControl(__w);
        __w.Write("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    ");
        parameterContainer.Controls[5].RenderControl(__w);
        __w.Write("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <br />\r\n                        ");
        // Indexes 6, 7 and 8 are the include-original checkbox, its label and its info icon,
        // written on one line.
        parameterContainer.Controls[6].RenderControl(__w);
        __w.Write("\r\n\t\t\t\t\t\t");
        parameterContainer.Controls[7].RenderControl(__w);
        __w.Write("\r\n                        ");
        parameterContainer.Controls[8].RenderControl(__w);
        __w.Write("<br />\r\n                        <div class=\"normal-text\">");
        // Writes the localized auto-save text straight into the div; a null resource writes
        // nothing.
        __w.Write(this.GetGlobalResourceObject("Translation", "WebMailAutomaticallySaveMessage"));
        __w.Write("\r\n\t\t\t\t\t\t\t");
        parameterContainer.Controls[9].RenderControl(__w);
        // The literal "mins." after the numeric box (index 9) is not localized, unlike the text
        // before it.
        __w.Write("mins.&nbsp;\r\n\t\t\t\t\t\t\t");
        parameterContainer.Controls[10].RenderControl(__w);
        __w.Write("\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t\t");
        // Index 11 is the hidden input, written after the auto-save div inside the same cell.
        parameterContainer.Controls[11].RenderControl(__w);
        __w.Write("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\t\t\t");
        // Indexes 12 to 15 are the tooltips, written after the outer table is closed.
        parameterContainer.Controls[12].RenderControl(__w);
        __w.Write("\r\n\t\t\t");
        parameterContainer.Controls[13].RenderControl(__w);
        __w.Write("\r\n\t\t\t");
        parameterContainer.Controls[14].RenderControl(__w);
        __w.Write("\r\n\t\t\t");
        parameterContainer.Controls[15].RenderControl(__w);
        __w.Write("\r\n        ");
    }

    /// <summary>
    /// Info icon for the signature section, styled by the same "Info" skin as the other icons.
    /// </summary>
    private System.Web.UI.WebControls.Image __BuildControlimsign1()
    {
        System.Web.UI.WebControls.Image __ctrl;

        __ctrl = new System.Web.UI.WebControls.Image();
        this.imsign1 = __ctrl;
        __ctrl.SkinID = "Info";
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "imsign1";

        return __ctrl;
    }

    /// <summary>
    /// Builds the rich text editor and stores it in RadEditor1.
    /// </summary>
    private Telerik.Web.UI.RadEditor __BuildControlRadEditor1()
    {
        Telerik.Web.UI.RadEditor __ctrl;

        __ctrl = new Telerik.Web.UI.RadEditor();
        this.RadEditor1 = __ctrl;
        __ctrl.ApplyStyleSheetSkin(this.Page);
        __ctrl.ID = "RadEditor1";
        // EditModes is a flag set; the bitwise OR turns on design, HTML source and preview modes
        // together.
        __ctrl.EditModes = Telerik.Web.UI.EditModes.Design |
                Telerik.Web.UI.EditModes.Html |
                Telerik.Web.UI.EditModes.Preview;
        __ctrl.Height = new System.Web.UI.WebControls.Unit(500, System.Web.UI.WebControls.UnitType.Pixel);
        // The toolbar is set by an XML file; "~" resolves against the application root, so the
        // file must exist under App_Data at that path.
        __ctrl.ToolsFile = "~/App_Data/ToolsFile.xml";
        // EnableAjaxSkinRendering lets the editor register its skin styles when it is shown during
        // an AJAX request.
        __ctrl.EnableAjaxSkinRendering = true;

        return __ctrl;
    }

    /// <summary>
    /// Info panel for the signature icon, set up like the other setting-info panels with the
    /// localized apply text.
    /// </summary>
    private webadmin_control_settinginfo_ascx __BuildControlsinfosign1()
    {
        webadmin_control_settinginfo_ascx __ctrl;

        __ctrl = new webadmin_control_settinginfo_ascx();
        this.sinfosign1 = __ctrl;
        __ctrl.InitializeAsUserControl(this.Page);
        __ctrl.ID = "sinfosign1";
        __ctrl.ToolBarTooltip = System.Convert.ToString(this.GetGlobalResourceObject("Translation", "GeneralLblSvrUserApply"), System.Globalization.CultureInfo.CurrentCulture);

        return __ctrl;
    }
}
}
