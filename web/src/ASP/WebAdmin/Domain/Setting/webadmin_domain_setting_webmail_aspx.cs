/*
 * Builds the page's whole control tree in code: FrameworkInitialize calls __BuildControlTree,
 * which adds the doctype literal and the html element, whose body holds form1. Most __BuildControl
 * methods create one control, store it in its page field when there is one, set its properties,
 * and then append its children through IParserAccessor.AddParsedSubObject, with LiteralControl
 * markup between them, so the order of the calls is the render order. form1 holds the script and
 * style managers, the toolbar, the tab strip, the five-view multipage, two hidden status controls,
 * the AJAX manager with its loading panel, the window manager and a hidden translated message. The
 * single AJAX setting makes requests raised through RadAjaxManager1 refresh the toolbar, the
 * multipage and the two hidden status controls.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    
    
    public partial class webadmin_domain_setting_webmail_aspx : global::WebAdmin_Domain_Setting_Webmail, System.Web.IHttpHandler {

/// <summary>
/// Tooltip whose content is a setting-info user control; it opens when its target is clicked, sits
/// above the target's centre with no callout or animation, and closes when the pointer leaves the
/// tooltip itself.
/// </summary>
private Telerik.Web.UI.RadToolTip __BuildControlttmisc1() {
    Telerik.Web.UI.RadToolTip @__ctrl;
    @__ctrl = new Telerik.Web.UI.RadToolTip();
    this.ttmisc1 = @__ctrl;
    ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
    ((System.Web.UI.Control)(@__ctrl)).ID = "ttmisc1";
    // With IsClientID false, this is read as the server ID immisc1, the image that
    // __BuildControlPageViewMiscellaneous builds before this tooltip.
    @__ctrl.TargetControlID = "immisc1";
    @__ctrl.ShowEvent = Telerik.Web.UI.ToolTipShowEvent.OnClick;
    
    @__ctrl.Position = Telerik.Web.UI.ToolTipPosition.TopCenter;
    
    @__ctrl.RelativeTo = Telerik.Web.UI.ToolTipRelativeDisplay.Element;
    
    @__ctrl.Animation = Telerik.Web.UI.ToolTipAnimation.None;
    
    @__ctrl.IsClientID = false;
    
    @__ctrl.ShowCallout = false;
    
    @__ctrl.HideEvent = Telerik.Web.UI.ToolTipHideEvent.LeaveToolTip;
    
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
    
        // The setting-info user control is the tooltip's only non-whitespace child, so it is the
        // whole body shown on click.
        global::ASP.webadmin_control_settinginfo_ascx ctrl = this.__BuildControlsinfomisc1();
        @__parser.AddParsedSubObject(ctrl);
        
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
    return @__ctrl;
}

/// <summary>
/// Miscellaneous tab: a form-area-tabs table with two rows, the first holding the action radio list
/// and the request-receipt checkbox with its label, image and hidden input, the second holding the
/// delete radio list and the immisc1 image; the three tooltips are added after the closing table
/// markup.
/// </summary>
private Telerik.Web.UI.RadPageView __BuildControlPageViewMiscellaneous() {
    Telerik.Web.UI.RadPageView @__ctrl;
    @__ctrl = new Telerik.Web.UI.RadPageView();
    this.PageViewMiscellaneous = @__ctrl;
    ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
    ((System.Web.UI.Control)(@__ctrl)).ID = "PageViewMiscellaneous";
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    // This literal opens tags that later literals close, ending with the one before the first
    // tooltip, so moving a control between literals must keep the markup balanced.
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"form-area-tabs\">\r\n                <tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
    
    System.Web.UI.HtmlControls.HtmlGenericControl actionTitle = this.__BuildControl__control76();
    @__parser.AddParsedSubObject(actionTitle);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
    
    System.Web.UI.WebControls.RadioButtonList actionOption = this.__BuildControlRadioActionOption();
    @__parser.AddParsedSubObject(actionOption);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
    
    System.Web.UI.WebControls.Image imageRr1 = this.__BuildControlimrr1();
    @__parser.AddParsedSubObject(imageRr1);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                        <br />\r\n                        "));
    
    System.Web.UI.HtmlControls.HtmlInputCheckBox requestReceipt = this.__BuildControlchkreqreceipt();
    @__parser.AddParsedSubObject(requestReceipt);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\t"));
    
    System.Web.UI.HtmlControls.HtmlGenericControl requestReceiptLabel = this.__BuildControllblchkreqreceipt();
    @__parser.AddParsedSubObject(requestReceiptLabel);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
    
    System.Web.UI.WebControls.Image imageRr2 = this.__BuildControlimrr2();
    @__parser.AddParsedSubObject(imageRr2);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
    
    System.Web.UI.HtmlControls.HtmlInputHidden requestReceiptHidden = this.__BuildControlchkreqreceipt_hiddeninp();
    @__parser.AddParsedSubObject(requestReceiptHidden);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n\t\t\t\t<tr>\r\n                    <td nowrap=\"nowrap\" valign=\"top\">\r\n                        "));
    
    System.Web.UI.HtmlControls.HtmlGenericControl deleteTitle = this.__BuildControl__control81();
    @__parser.AddParsedSubObject(deleteTitle);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n                        <table>\r\n                            <tr>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
    
    System.Web.UI.WebControls.RadioButtonList deleteOption = this.__BuildControlRadioDeleteOption();
    @__parser.AddParsedSubObject(deleteOption);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td nowrap=\"nowrap\" valign=\"top\">\r\n                                    "));
    
    // immisc1 is the target that ttmisc1 names, so its ID must stay in step with that tooltip's
    // TargetControlID.
    System.Web.UI.WebControls.Image imageMisc1 = this.__BuildControlimmisc1();
    @__parser.AddParsedSubObject(imageMisc1);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            "));
    
    // The tooltips are appended after the table, so each comes after the image it is built
    // alongside.
    Telerik.Web.UI.RadToolTip toolTipRr1 = this.__BuildControlttrr1();
    @__parser.AddParsedSubObject(toolTipRr1);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
    
    Telerik.Web.UI.RadToolTip toolTipRr2 = this.__BuildControlttrr2();
    @__parser.AddParsedSubObject(toolTipRr2);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t"));
    
    Telerik.Web.UI.RadToolTip toolTipMisc1 = this.__BuildControlttmisc1();
    @__parser.AddParsedSubObject(toolTipMisc1);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
    return @__ctrl;
}

/// <summary>
/// Holds the five page views in the order General, Reading, Sending, Composing, Miscellaneous;
/// their positions come from the order of the AddParsedSubObject calls.
/// </summary>
private Telerik.Web.UI.RadMultiPage __BuildControlRadMultiPage1() {
    Telerik.Web.UI.RadMultiPage @__ctrl;
    @__ctrl = new Telerik.Web.UI.RadMultiPage();
    this.RadMultiPage1 = @__ctrl;
    ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
    ((System.Web.UI.Control)(@__ctrl)).ID = "RadMultiPage1";
    // Index 0 is the General view, the first one added below; reordering the views changes which
    // one is shown first.
    @__ctrl.SelectedIndex = 0;
    
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
    
    Telerik.Web.UI.RadPageView generalView = this.__BuildControlPageViewGeneral();
    @__parser.AddParsedSubObject(generalView);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
    
    Telerik.Web.UI.RadPageView readingView = this.__BuildControlPageViewReading();
    @__parser.AddParsedSubObject(readingView);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
    
    Telerik.Web.UI.RadPageView sendingView = this.__BuildControlPageViewSending();
    @__parser.AddParsedSubObject(sendingView);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
    
    Telerik.Web.UI.RadPageView composingView = this.__BuildControlPageViewComposing();
    @__parser.AddParsedSubObject(composingView);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
    
    Telerik.Web.UI.RadPageView miscellaneousView = this.__BuildControlPageViewMiscellaneous();
    @__parser.AddParsedSubObject(miscellaneousView);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    return @__ctrl;
}

/// <summary>
/// Hidden status checkbox; with server-side Visible false it is not rendered at all, but it is
/// listed in the AJAX setting so an AJAX response can refresh it.
/// </summary>
private System.Web.UI.WebControls.CheckBox __BuildControlcurrStatus() {
    System.Web.UI.WebControls.CheckBox @__ctrl;
    @__ctrl = new System.Web.UI.WebControls.CheckBox();
    this.currStatus = @__ctrl;
    @__ctrl.ApplyStyleSheetSkin(this);
    @__ctrl.ID = "currStatus";
    @__ctrl.Visible = false;
    
    return @__ctrl;
}

/// <summary>
/// Hidden literal for error text, kept off the page by Visible false and refreshed by the same AJAX
/// setting as currStatus.
/// </summary>
private System.Web.UI.WebControls.Literal __BuildControlcurrErr() {
    System.Web.UI.WebControls.Literal @__ctrl;
    @__ctrl = new System.Web.UI.WebControls.Literal();
    this.currErr = @__ctrl;
    @__ctrl.ID = "currErr";
    @__ctrl.Visible = false;
    
    return @__ctrl;
}

/// <summary>
/// The toolbar is the only updated control given a loading panel, so RadAjaxLoadingPanel1 appears
/// over it during an AJAX request; the other three update without one.
/// </summary>
private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control88() {
    Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
    @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
    @__ctrl.ControlID = "stoolmain";
    @__ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
    return @__ctrl;
}

/// <summary>
/// The multipage is refreshed as a whole, so every page view is re-rendered on an AJAX request.
/// </summary>
private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control89() {
    Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
    @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
    @__ctrl.ControlID = "RadMultiPage1";
    return @__ctrl;
}

private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control90() {
    Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
    @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
    @__ctrl.ControlID = "currStatus";
    return @__ctrl;
}

private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control91() {
    Telerik.Web.UI.AjaxUpdatedControl @__ctrl;
    @__ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
    @__ctrl.ControlID = "currErr";
    return @__ctrl;
}

/// <summary>
/// Fills the setting's UpdatedControls with four entries in this order: toolbar, multipage,
/// currStatus, currErr; each ControlID must match an ID set elsewhere on this page.
/// </summary>
private void __BuildControl__control87(Telerik.Web.UI.AjaxUpdatedControlsCollection @__ctrl) {
    
        Telerik.Web.UI.AjaxUpdatedControl control1 = this.__BuildControl__control88();
        @__ctrl.Add(control1);
        
        Telerik.Web.UI.AjaxUpdatedControl control2 = this.__BuildControl__control89();
        @__ctrl.Add(control2);
        
        Telerik.Web.UI.AjaxUpdatedControl control3 = this.__BuildControl__control90();
        @__ctrl.Add(control3);
        
        Telerik.Web.UI.AjaxUpdatedControl control4 = this.__BuildControl__control91();
        @__ctrl.Add(control4);
        
}

/// <summary>
/// The initiator is the manager itself, so the four updated controls are refreshed by AJAX requests
/// made through RadAjaxManager1 rather than by postbacks from a particular button.
/// </summary>
private Telerik.Web.UI.AjaxSetting __BuildControl__control86() {
    Telerik.Web.UI.AjaxSetting @__ctrl;
    @__ctrl = new Telerik.Web.UI.AjaxSetting();
    @__ctrl.AjaxControlID = "RadAjaxManager1";
    this.__BuildControl__control87(@__ctrl.UpdatedControls);
    return @__ctrl;
}

private void __BuildControl__control85(Telerik.Web.UI.AjaxSettingsCollection @__ctrl) {
    
        Telerik.Web.UI.AjaxSetting setting1 = this.__BuildControl__control86();
        @__ctrl.Add(setting1);
        
}

/// <summary>
/// AJAX manager with the single setting above; Inline render mode makes its update panels render as
/// span elements instead of div elements.
/// </summary>
private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
    Telerik.Web.UI.RadAjaxManager @__ctrl;
    @__ctrl = new Telerik.Web.UI.RadAjaxManager();
    this.RadAjaxManager1 = @__ctrl;
    ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
    ((System.Web.UI.Control)(@__ctrl)).ID = "RadAjaxManager1";
    @__ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
    
    // The settings are filled before the AjaxRequest handler is attached; both happen while the
    // tree is built, before any request event can fire.
    this.__BuildControl__control85(@__ctrl.AjaxSettings);
    // Server-side requests sent through the manager reach RadAjaxManager1_AjaxRequest, and its
    // output reaches the browser through the four updated controls.
    @__ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
    return @__ctrl;
}

/// <summary>
/// Loading panel referenced by ID from the toolbar's AJAX entry; the ID string there must match the
/// ID set here.
/// </summary>
private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
    Telerik.Web.UI.RadAjaxLoadingPanel @__ctrl;
    @__ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
    this.RadAjaxLoadingPanel1 = @__ctrl;
    ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
    ((System.Web.UI.Control)(@__ctrl)).ID = "RadAjaxLoadingPanel1";
    // Transparency follows the skin, and the background image is placed at the top of the covered
    // area.
    @__ctrl.EnableSkinTransparency = true;
    
    @__ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Top;
    
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    return @__ctrl;
}

/// <summary>
/// Builds the window manager's prompt template: it adds to the given container one literal taken
/// from the page string resource that FrameworkInitialize registers, so the pointer set there must
/// exist before the template is instantiated.
/// </summary>
private void __BuildControl__control92(System.Web.UI.Control @__ctrl) {
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(base.CreateResourceBasedLiteralControl(35209, 799, true));
}

/// <summary>
/// Labels for the window manager's buttons, each read from the global Translation resource in the
/// current culture; Convert.ToString turns a null resource value into an empty string instead of
/// throwing.
/// </summary>
private Telerik.Web.UI.RadWindowLocalization __BuildControl__control93() {
    
        Telerik.Web.UI.RadWindowLocalization __control8 = new Telerik.Web.UI.RadWindowLocalization();
        __control8.OK = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Cancel = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Close = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Maximize = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Minimize = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.No = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Yes = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.PinOff = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.PinOn = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Reload = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
        __control8.Restore = System.Convert.ToString(GetGlobalResourceObject("Translation", @"GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
        return __control8;
    
}

/// <summary>
/// Window manager for the page's dialogs; it gets its prompt template and translated button labels
/// here.
/// </summary>
private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
    Telerik.Web.UI.RadWindowManager @__ctrl;
    @__ctrl = new Telerik.Web.UI.RadWindowManager();
    this.Singleton = @__ctrl;
    ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
    // The template delegate is stored now but run only when a prompt is instantiated, at which
    // point __BuildControl__control92 receives the container to fill.
    @__ctrl.PromptTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control92));
    ((System.Web.UI.Control)(@__ctrl)).ID = "Singleton";
    
        // Localization is a RadWindowBase property, hence the cast when it is assigned.
        Telerik.Web.UI.RadWindowLocalization __control8 = this.__BuildControl__control93();
        ((Telerik.Web.UI.RadWindowBase)(@__ctrl)).Localization = __control8;
    return @__ctrl;
}

/// <summary>
/// Hidden input whose value is the translated JavaGeneralSettingIfYouContinue text, so the
/// translation is present in the page HTML under a fixed ID and name; the type attribute is set
/// explicitly to hidden.
/// </summary>
private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue() {
    System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
    @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
    this.ScriptScriptMisc_JavaGeneralSettingIfYouContinue = @__ctrl;
    ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
    @__ctrl.ID = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
    @__ctrl.Name = "ScriptScriptMisc_JavaGeneralSettingIfYouContinue";
    @__ctrl.Value = System.Convert.ToString(GetGlobalResourceObject("Translation", @"JavaGeneralSettingIfYouContinue"), System.Globalization.CultureInfo.CurrentCulture);
    return @__ctrl;
}

/// <summary>
/// Form contents in render order; the RadScriptManager comes first because ASP.NET AJAX controls
/// need a script manager placed before them, and the AJAX manager, loading panel and window manager
/// follow the controls they serve.
/// </summary>
private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
    System.Web.UI.HtmlControls.HtmlForm @__ctrl;
    @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
    this.form1 = @__ctrl;
    @__ctrl.ID = "form1";
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadScriptManager scriptManager = this.__BuildControlscm();
    @__parser.AddParsedSubObject(scriptManager);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadStyleSheetManager styleSheetManager = this.__BuildControlRadStyleSheetManager1();
    @__parser.AddParsedSubObject(styleSheetManager);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
    
    Telerik.Web.UI.RadFormDecorator formDecorator = this.__BuildControlRadFormDecorator1();
    @__parser.AddParsedSubObject(formDecorator);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadToolBar toolBar = this.__BuildControlstoolmain();
    @__parser.AddParsedSubObject(toolBar);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadTabStrip tabStrip = this.__BuildControlRadTabStrip1();
    @__parser.AddParsedSubObject(tabStrip);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadMultiPage multiPage = this.__BuildControlRadMultiPage1();
    @__parser.AddParsedSubObject(multiPage);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    // The two hidden status controls are added directly to the form so the AJAX setting can find
    // them by their IDs.
    System.Web.UI.WebControls.CheckBox statusBox = this.__BuildControlcurrStatus();
    @__parser.AddParsedSubObject(statusBox);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    System.Web.UI.WebControls.Literal errorLiteral = this.__BuildControlcurrErr();
    @__parser.AddParsedSubObject(errorLiteral);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadAjaxManager ajaxManager = this.__BuildControlRadAjaxManager1();
    @__parser.AddParsedSubObject(ajaxManager);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadAjaxLoadingPanel loadingPanel = this.__BuildControlRadAjaxLoadingPanel1();
    @__parser.AddParsedSubObject(loadingPanel);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    
    Telerik.Web.UI.RadWindowManager windowManager = this.__BuildControlSingleton();
    @__parser.AddParsedSubObject(windowManager);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
    
    // The hidden message is the last control in the form.
    System.Web.UI.HtmlControls.HtmlInputHidden continueMessage = this.__BuildControlScriptScriptMisc_JavaGeneralSettingIfYouContinue();
    @__parser.AddParsedSubObject(continueMessage);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
    return @__ctrl;
}

/// <summary>
/// Root html element with the XHTML namespace; after its head and body children are added, its dir
/// attribute is set from the TextDirection translation, so the page's text direction follows the
/// current culture.
/// </summary>
private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
    System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
    @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"html");
    ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
    
    System.Web.UI.HtmlControls.HtmlHead head = this.__BuildControl__control3();
    @__parser.AddParsedSubObject(head);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\">\r\n    "));
    
    System.Web.UI.HtmlControls.HtmlForm form = this.__BuildControlform1();
    @__parser.AddParsedSubObject(form);
    
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
    ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("dir", System.Convert.ToString(GetGlobalResourceObject("Translation", @"TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
    return @__ctrl;
}

/// <summary>
/// Page-level setup: scroll position is restored after postbacks, and InitializeCulture runs before
/// any control is built, so any culture it sets is in effect for every GetGlobalResourceObject call
/// during the build.
/// </summary>
private void __BuildControlTree(webadmin_domain_setting_webmail_aspx @__ctrl) {
    @__ctrl.MaintainScrollPositionOnPostBack = true;
    this.InitializeCulture();
    System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
    @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
    
    System.Web.UI.HtmlControls.HtmlGenericControl html = this.__BuildControl__control2();
    @__parser.AddParsedSubObject(html);
    
}
        
        /// <summary>
        /// Order matters: the base setup runs first, the string resource pointer is registered
        /// before the tree that reads literals from it, file dependencies are added after the tree,
        /// and Request.ValidateInput turns on validation of the request collections for later reads
        /// of them.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(@__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            return 30712797;
        }
        
        /// <summary>
        /// Request handling is passed unchanged to the base page.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
