/*
 * Builds the server control tree for a page where the user enters To and Cc addresses for a
 * message rule condition: two multi-line text boxes with localized labels, an OK button, a Cancel
 * button and Telerik AJAX and window support. FrameworkInitialize drives the build by registering
 * the shared string resource, building the tree through __BuildControlTree and then adding file
 * dependencies. Each __BuildControl method creates one control, stores named controls in the
 * protected fields of the base page and returns the control to its parent builder. The static
 * fields are filled by the first instance and reused by all later ones.
 */
namespace ASP
{
    using Microsoft.VisualBasic;
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Globalization;
    using System.Web;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;

    public class webadmin_control_message_rule_msgruleconditiontoorccaddr_aspx : WebAdmin_Setting_Message_Rule_MsgRuleConditionToOrCcAddr, IHttpHandler
    {
        /// <summary>
        /// Set after the first construction so the string resource and file dependency list are
        /// loaded once per type, not once per request.
        /// </summary>
        private static bool __initialized;
        private static object __stringResource;
        private static object __fileDependencies;

        public webadmin_control_message_rule_msgruleconditiontoorccaddr_aspx()
        {
            // Set on every instance, before the static one-time setup, because each page object
            // needs its own virtual path.
            base.AppRelativeVirtualPath = "~/WebAdmin/Control/Message Rule/MsgRuleConditionToOrCcAddr.aspx";
            if (!__initialized)
            {
                // Shared by all instances; FrameworkInitialize passes it to
                // SetStringResourcePointer so resource-based literals, such as the script block
                // content, can read from it.
                __stringResource = this.ReadStringResource();
                // Covers both the markup file and this code file; FrameworkInitialize attaches the
                // wrapped list to every instance.
                __fileDependencies = base.GetWrappedFileDependencies(new string[] { "~/WebAdmin/Control/Message Rule/MsgRuleConditionToOrCcAddr.aspx", "~/WebAdmin/Control/Message Rule/MsgRuleConditionToOrCcAddr.aspx.cs" });
                __initialized = true;
            }
        }

        /// <summary>
        /// Left empty here; __BuildControlTree later sets Page.Title, which writes its text into
        /// this title element.
        /// </summary>
        private HtmlTitle __BuildControl__control4()
        {
            HtmlTitle title = new HtmlTitle();
            return title;
        }

        private RadScriptBlock __BuildControlRadScriptBlock1()
        {
            RadScriptBlock block = new RadScriptBlock();
            this.RadScriptBlock1 = block;
            block.ID = "RadScriptBlock1";
            IParserAccessor accessor = block;
            // The script text is not inline; it is read from the string resource that
            // FrameworkInitialize registered, so this control only renders correctly after
            // SetStringResourcePointer has run.
            accessor.AddParsedSubObject(base.CreateResourceBasedLiteralControl(6427, 1194, true));
            return block;
        }

        private HtmlHead __BuildControl__control3()
        {
            // The head is server-side, which Page.Title needs; the title is added before the
            // script block, so that order is kept in the output.
            HtmlHead head = new HtmlHead("head");
            HtmlTitle child = this.__BuildControl__control4();
            IParserAccessor accessor = head;
            accessor.AddParsedSubObject(child);
            RadScriptBlock block = this.__BuildControlRadScriptBlock1();
            accessor.AddParsedSubObject(block);
            return head;
        }

        private RadScriptManager __BuildControlscm()
        {
            RadScriptManager manager = new RadScriptManager();
            // The control is stored in the inherited field so page logic can reach it. The ID must
            // stay "scm" for anything that looks it up by ID.
            this.scm = manager;
            manager.ID = "scm";
            return manager;
        }

        private RadStyleSheetManager __BuildControlRadStyleSheetManager1()
        {
            RadStyleSheetManager manager = new RadStyleSheetManager();
            this.RadStyleSheetManager1 = manager;
            manager.ID = "RadStyleSheetManager1";
            return manager;
        }

        private RadFormDecorator __BuildControlRadFormDecorator1()
        {
            RadFormDecorator decorator = new RadFormDecorator();
            this.RadFormDecorator1 = decorator;
            // The theme skin is applied right after creation, before the ID and other properties
            // are set, so values set afterwards override the skin.
            decorator.ApplyStyleSheetSkin(this.Page);
            decorator.ID = "RadFormDecorator1";
            return decorator;
        }

        private HtmlGenericControl __BuildControl__control5()
        {
            HtmlGenericControl control = new HtmlGenericControl("div");
            control.Attributes["class"] = "normal-text";
            // Uses a render delegate instead of child controls, so the label text is looked up and
            // written only when the div renders.
            control.SetRenderMethodDelegate(new RenderMethod(this.__Render__control5));
            return control;
        }

        private void __Render__control5(HtmlTextWriter __w, Control parameterContainer)
        {
            // GetGlobalResourceObject reads the key from the global "Translation" resource for the
            // current UI culture; the object is written as is.
            __w.Write(base.GetGlobalResourceObject("Translation", "MessageRulePgLblToAdsOneMailLine"));
        }

        private RadTextBox __BuildControltxt1()
        {
            RadTextBox box = new RadTextBox();
            this.txt1 = box;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "txt1";
            // Fixed size of 300 by 120 pixels; MultiLine lets the user put several addresses on
            // separate lines. txt2 below uses the same settings.
            box.Width = new Unit(300.0, UnitType.Pixel);
            box.Height = new Unit(120.0, UnitType.Pixel);
            box.TextMode = InputMode.MultiLine;
            return box;
        }

        private HtmlGenericControl __BuildControl__control6()
        {
            HtmlGenericControl control = new HtmlGenericControl("div");
            control.Attributes["class"] = "normal-text";
            control.SetRenderMethodDelegate(new RenderMethod(this.__Render__control6));
            return control;
        }

        private void __Render__control6(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write(base.GetGlobalResourceObject("Translation", "MessageRulePgLblCcOneMailLine"));
        }

        private RadTextBox __BuildControltxt2()
        {
            RadTextBox box = new RadTextBox();
            this.txt2 = box;
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "txt2";
            box.Width = new Unit(300.0, UnitType.Pixel);
            box.Height = new Unit(120.0, UnitType.Pixel);
            box.TextMode = InputMode.MultiLine;
            return box;
        }

        private Button __BuildControlcmdsave()
        {
            Button button = new Button();
            this.cmdsave = button;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "cmdsave";
            button.Attributes["style"] = "width: 50px;";
            // Convert.ToString on a missing resource (null) gives an empty string, so a missing
            // key leaves a blank caption instead of throwing.
            button.Text = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), CultureInfo.CurrentCulture);
            // Clicking posts back to cmdsave_Click; the AJAX setting built further down sends that
            // postback through RadAjaxManager1.
            button.Click += new EventHandler(this.cmdsave_Click);
            return button;
        }

        private HtmlInputButton __BuildControlcmdcancel()
        {
            HtmlInputButton button = new HtmlInputButton();
            this.cmdcancel = button;
            button.ID = "cmdcancel";
            // type "button" stops the input from submitting the form, so Cancel only runs the
            // client-side CancelEdit() function and skips validation and the server round trip.
            button.Attributes["type"] = "button";
            button.CausesValidation = false;
            button.Attributes["onclick"] = "CancelEdit();";
            button.Value = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), CultureInfo.CurrentCulture);
            return button;
        }

        private AjaxUpdatedControl __BuildControl__control10()
        {
            return new AjaxUpdatedControl { ControlID = "cmdsave" };
        }

        private void __BuildControl__control9(AjaxUpdatedControlsCollection __ctrl)
        {
            AjaxUpdatedControl child = this.__BuildControl__control10();
            __ctrl.Add(child);
        }

        /// <summary>
        /// One AJAX setting: requests started by cmdsave update only cmdsave itself. To refresh
        /// another control after saving, add its ID to UpdatedControls through
        /// __BuildControl__control9.
        /// </summary>
        private AjaxSetting __BuildControl__control8()
        {
            AjaxSetting setting = new AjaxSetting {
                AjaxControlID = "cmdsave"
            };
            this.__BuildControl__control9(setting.UpdatedControls);
            return setting;
        }

        private void __BuildControl__control7(AjaxSettingsCollection __ctrl)
        {
            AjaxSetting child = this.__BuildControl__control8();
            __ctrl.Add(child);
        }

        private RadAjaxManager __BuildControlRadAjaxManager1()
        {
            RadAjaxManager manager = new RadAjaxManager();
            this.RadAjaxManager1 = manager;
            manager.ApplyStyleSheetSkin(this.Page);
            manager.ID = "RadAjaxManager1";
            // Inline mode makes the AJAX update panels render as inline elements rather than
            // blocks, so wrapping them does not change the page layout.
            manager.UpdatePanelsRenderMode = UpdatePanelRenderMode.Inline;
            this.__BuildControl__control7(manager.AjaxSettings);
            return manager;
        }

        private RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1()
        {
            RadAjaxLoadingPanel panel = new RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = panel;
            panel.ApplyStyleSheetSkin(this.Page);
            panel.ID = "RadAjaxLoadingPanel1";
            panel.EnableSkinTransparency = true;
            panel.BackgroundPosition = AjaxLoadingPanelBackgroundPosition.Center;
            IParserAccessor accessor = panel;
            // The panel holds only whitespace, so it shows just its skin background, centered and
            // semi-transparent, while a request runs.
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            return panel;
        }

        private RadWindowLocalization __BuildControl__control11()
        {
            // Every caption on the window manager's dialogs comes from the "Translation" resource.
            // Convert.ToString turns a missing key into an empty label.
            return new RadWindowLocalization { OK = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), CultureInfo.CurrentCulture), Cancel = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), CultureInfo.CurrentCulture), Close = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), CultureInfo.CurrentCulture), Maximize = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), CultureInfo.CurrentCulture), Minimize = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), CultureInfo.CurrentCulture), No = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), CultureInfo.CurrentCulture), Yes = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), CultureInfo.CurrentCulture), PinOff = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), CultureInfo.CurrentCulture), PinOn = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), CultureInfo.CurrentCulture), Reload = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), CultureInfo.CurrentCulture), Restore = Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), CultureInfo.CurrentCulture) };
        }

        private RadWindowManager __BuildControlSingleton()
        {
            RadWindowManager manager = new RadWindowManager();
            this.Singleton = manager;
            manager.ApplyStyleSheetSkin(this.Page);
            manager.ID = "Singleton";
            RadWindowLocalization localization = this.__BuildControl__control11();
            manager.Localization = localization;
            return manager;
        }

        /// <summary>
        /// Children are added in markup order. The script manager comes first because AJAX controls
        /// need it on the page before them, and the literal strings keep the original whitespace
        /// and line breaks.
        /// </summary>
        private HtmlForm __BuildControlform1()
        {
            HtmlForm form = new HtmlForm();
            this.form1 = form;
            form.ID = "form1";
            IParserAccessor accessor = form;
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadScriptManager manager = this.__BuildControlscm();
            accessor.AddParsedSubObject(manager);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadStyleSheetManager manager2 = this.__BuildControlRadStyleSheetManager1();
            accessor.AddParsedSubObject(manager2);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadFormDecorator decorator = this.__BuildControlRadFormDecorator1();
            accessor.AddParsedSubObject(decorator);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            HtmlGenericControl control = this.__BuildControl__control5();
            accessor.AddParsedSubObject(control);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadTextBox box = this.__BuildControltxt1();
            accessor.AddParsedSubObject(box);
            // The literal also carries the line break that puts the Cc label below the first text
            // box.
            accessor.AddParsedSubObject(new LiteralControl("\r\n    <br />\r\n    "));
            HtmlGenericControl child = this.__BuildControl__control6();
            accessor.AddParsedSubObject(child);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadTextBox box2 = this.__BuildControltxt2();
            accessor.AddParsedSubObject(box2);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    <br />\r\n    "));
            Button button = this.__BuildControlcmdsave();
            accessor.AddParsedSubObject(button);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            HtmlInputButton button2 = this.__BuildControlcmdcancel();
            accessor.AddParsedSubObject(button2);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadAjaxManager manager3 = this.__BuildControlRadAjaxManager1();
            accessor.AddParsedSubObject(manager3);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            RadAjaxLoadingPanel panel = this.__BuildControlRadAjaxLoadingPanel1();
            accessor.AddParsedSubObject(panel);
            // The window manager goes after the form content and supplies the localized dialog
            // captions built in __BuildControl__control11.
            accessor.AddParsedSubObject(new LiteralControl("\r\n\t"));
            RadWindowManager manager4 = this.__BuildControlSingleton();
            accessor.AddParsedSubObject(manager4);
            accessor.AddParsedSubObject(new LiteralControl("\r\n    "));
            return form;
        }

        private HtmlGenericControl __BuildControl__control2()
        {
            HtmlGenericControl child = new HtmlGenericControl("html");
            child.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            IParserAccessor accessor = child;
            accessor.AddParsedSubObject(new LiteralControl("\r\n"));
            HtmlHead head = this.__BuildControl__control3();
            accessor.AddParsedSubObject(head);
            // The body element is plain literal text, not a server control, so its class attribute
            // cannot be changed from code.
            accessor.AddParsedSubObject(new LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            HtmlForm form = this.__BuildControlform1();
            accessor.AddParsedSubObject(form);
            accessor.AddParsedSubObject(new LiteralControl("\r\n</body>\r\n"));
            // Set after the children are built. The direction comes from the culture's resource,
            // so a culture whose TextDirection value is "rtl" mirrors the whole page.
            child.Attributes["dir"] = Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), CultureInfo.CurrentCulture);
            return child;
        }

        private void __BuildControlTree(webadmin_control_message_rule_msgruleconditiontoorccaddr_aspx __ctrl)
        {
            // InitializeCulture runs before any resource lookup in the tree, so every label,
            // caption and the dir attribute use the culture it sets.
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            IParserAccessor accessor = __ctrl;
            // The doctype is a literal added directly to the page, ahead of the html element, so
            // it renders first.
            accessor.AddParsedSubObject(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            HtmlGenericControl child = this.__BuildControl__control2();
            accessor.AddParsedSubObject(child);
            // Done last because the head, and the title inside it, must already be in the tree.
            __ctrl.Title = Convert.ToString(base.GetGlobalResourceObject("Translation", "MessageRulePgTitleToOrCcAddress"), CultureInfo.CurrentCulture);
        }

        protected override void FrameworkInitialize()
        {
            // Order matters: the string resource pointer must be set before the tree is built,
            // because the script block reads from it while rendering.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            // Turns on request validation, so request values such as form fields are checked for
            // dangerous content when they are read and an exception is thrown if any are found.
            this.Request.ValidateInput();
        }

        public override int GetTypeHashCode()
        {
            // A constant that identifies this page type to ASP.NET's view state handling; keep it
            // fixed.
            return 433089436;
        }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
