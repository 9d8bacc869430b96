/*
 * Builds the WebMail settings page in code rather than from markup, on top of the WebMail_Setting
 * page class. The constructor loads a shared string resource once per application domain, and
 * FrameworkInitialize attaches it before building the control tree. The tree puts a header user
 * control and a main area into the master page's two placeholders. The main area holds a splitter
 * with a navigation tree and an empty content pane, an AJAX manager, a loading panel, a window
 * manager and a div of hidden fields. Each builder stores its control in the matching protected
 * field, so code-behind handlers and the script renderer can reach it later.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;

namespace ASP
{
    public class webmail_setting_aspx : global::WebMail_Setting, System.Web.IHttpHandler
    {
        /// <summary>
        /// Static, so it is shared by every page instance; it makes the resource read happen only
        /// in the first constructor call.
        /// </summary>
        private static bool initialized;
        /// <summary>
        /// Holds the text that RenderScriptBlock writes by offset and length through
        /// WriteUTF8ResourceString.
        /// </summary>
        private static object stringResource;

        public webmail_setting_aspx()
        {
            AppRelativeVirtualPath = "~/WebMail/Setting.aspx";
            if (!initialized)
            {
                // Must be set before the first FrameworkInitialize call, because that method
                // passes this object to SetStringResourcePointer.
                stringResource = ReadStringResource();
                initialized = true;
            }
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Attached before the tree is built so that the script block's render delegate can
            // later write slices of this resource.
            SetStringResourcePointer(stringResource, 0);
            BuildControlTree(this);
        }

        private void BuildControlTree(webmail_setting_aspx page)
        {
            // The master page must be set here, during initialization, so the content templates
            // added below are matched to its cphHeader and cphContent placeholders.
            page.MasterPageFile = "~/WebMail/MasterPageSetting.master";
            page.Title = "TorlaNor! 5";
            page.MaintainScrollPositionOnPostBack = true;
            InitializeCulture();
            AddContentTemplate("cphHeader", new CompiledTemplateBuilder(new BuildTemplateMethod(BuildHeaderContent)));
            AddContentTemplate("cphContent", new CompiledTemplateBuilder(new BuildTemplateMethod(BuildMainContent)));
            IParserAccessor parser = page;
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        private void BuildHeaderContent(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(BuildHeader());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        private control_header_ascx BuildHeader()
        {
            control_header_ascx control = new control_header_ascx();
            // Stored in the header field so code-behind can reach the user control;
            // InitializeAsUserControl ties it to this page before it joins the tree.
            header = control;
            control.InitializeAsUserControl(Page);
            control.ID = "header";
            return control;
        }

        /// <summary>
        /// Adds the main controls in a fixed order, which is also the order they render in the
        /// cphContent placeholder.
        /// </summary>
        private void BuildMainContent(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(BuildScriptBlock());
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(BuildSplitter());
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            parser.AddParsedSubObject(BuildAjaxManager());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
            parser.AddParsedSubObject(BuildLoadingPanel());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
            parser.AddParsedSubObject(BuildWindowManager());
            parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
            parser.AddParsedSubObject(BuildHiddenFieldsContainer());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }

        private RadScriptBlock BuildScriptBlock()
        {
            RadScriptBlock scriptBlock = new RadScriptBlock();
            RadScriptBlock1 = scriptBlock;
            scriptBlock.TemplateControl = this;
            scriptBlock.ID = "RadScriptBlock1";
            // The script block renders through a delegate and not through child controls, so its
            // output is written straight to the response writer.
            scriptBlock.SetRenderMethodDelegate(new RenderMethod(RenderScriptBlock));
            return scriptBlock;
        }

        /// <summary>
        /// Writes a script block that stores the client IDs of the splitter, both panes, the tree,
        /// the AJAX manager and two hidden fields in script variables, followed by translated
        /// message texts. It runs at render time, after BuildMainContent has built every control,
        /// so RadSplitter1 and the others are set even though they are built after the script
        /// block. WriteUTF8ResourceString takes an offset and a size: the first call writes 553
        /// bytes from offset 0, and the second starts at 553, directly after the first.
        /// </summary>
        private void RenderScriptBlock(HtmlTextWriter writer, Control container)
        {
            WriteUTF8ResourceString(writer, 0, 553, true);
            writer.Write(RadSplitter1.ClientID);
            writer.Write("\";\r\n        RadPane1 = \"");
            writer.Write(RadPane1.ClientID);
            writer.Write("\";\r\n        RadTreeViewSideNav = \"");
            writer.Write(RadTreeViewSideNav.ClientID);
            writer.Write("\";\r\n        RadPane2 = \"");
            writer.Write(RadPane2.ClientID);
            writer.Write("\";\r\n        RadAjaxManager1 = \"");
            writer.Write(RadAjaxManager1.ClientID);
            writer.Write("\";\r\n        newNodeValue = \"");
            writer.Write(newNodeValue.ClientID);
            writer.Write("\";\r\n        editedNodeValue = \"");
            writer.Write(editedNodeValue.ClientID);
            WriteUTF8ResourceString(writer, 553, 671, true);
            // Each translated text is written between the single quotes opened by the preceding
            // literal.
            writer.Write(GetGlobalResourceObject("Translation", "JavaFolderNameAlreadyExists"));
            writer.Write("';\r\n\t\tJavaMailConfirmDeletion = '");
            writer.Write(GetGlobalResourceObject("Translation", "JavaMailConfirmDeletion"));
            writer.Write("';\r\n        JavaMailConfirmDeleteAllMail = '");
            writer.Write(GetGlobalResourceObject("Translation", "JavaMailConfirmDeleteAllMail"));
            // The unload handler aborts a pending webrequest, if there is one, and ignores any
            // error from doing so.
            writer.Write("';\r\n\t}\r\n\r\n\twindow.onunload = function()\r\n\t{\r\n\t\ttry\r\n\t\t{\r\n\t\t\tif (webrequest != null)\r\n\t\t\t\twebrequest.abort();\r\n\t\t}\r\n\r\n\t\tcatch (err)\r\n\t\t{\r\n\t\t}\r\n\t}\r\n    </script>\r\n    ");
        }

        /// <summary>
        /// Gives each context menu the same skin and a 200 ms OutQuint collapse animation, so only
        /// the ID differs between the six menus.
        /// </summary>
        private RadTreeViewContextMenu BuildContextMenu(string id)
        {
            RadTreeViewContextMenu menu = new RadTreeViewContextMenu();
            menu.ApplyStyleSheetSkin(this);
            menu.ID = id;
            menu.CollapseAnimation.Duration = 200;
            menu.CollapseAnimation.Type = AnimationType.OutQuint;
            return menu;
        }

        private RadTreeView BuildSideNavTree()
        {
            RadTreeView tree = new RadTreeView();
            RadTreeViewSideNav = tree;
            tree.ApplyStyleSheetSkin(this);
            tree.ID = "RadTreeViewSideNav";
            tree.TabIndex = 1;
            tree.AccessKey = "T";
            tree.AllowNodeEditing = false;
            tree.ShowLineImages = false;
            // These strings name client-side script functions that the browser calls on tree
            // events; renaming one here needs the same change in the page script.
            tree.OnClientContextMenuItemClicked = "RadTreeViewSideNav_ClientContextMenuItemClicked";
            tree.OnClientLoad = "RadTreeViewSideNav_ClientLoad";
            tree.OnClientNodeEditing = "RadTreeViewSideNav_ClientNodeEditing";
            tree.OnClientNodeClicking = "RadTreeViewSideNav_ClientNodeClicking";
            tree.OnClientNodeEditStart = "RadTreeViewSideNav_ClientNodeEditStart";

            // Each menu is stored in its own field and added to the tree's ContextMenus
            // collection, in the order shown.
            RadTreeViewContextMenuEmpty = BuildContextMenu("RadTreeViewContextMenuEmpty");
            tree.ContextMenus.Add(RadTreeViewContextMenuEmpty);
            MainContextMenu = BuildContextMenu("MainContextMenu");
            tree.ContextMenus.Add(MainContextMenu);
            MainContextMenu2 = BuildContextMenu("MainContextMenu2");
            tree.ContextMenus.Add(MainContextMenu2);
            RadTreeViewContextMenuContact = BuildContextMenu("RadTreeViewContextMenuContact");
            tree.ContextMenus.Add(RadTreeViewContextMenuContact);
            RadTreeViewContextMenuContact1 = BuildContextMenu("RadTreeViewContextMenuContact1");
            tree.ContextMenus.Add(RadTreeViewContextMenuContact1);
            RadTreeViewContextMenuContact2 = BuildContextMenu("RadTreeViewContextMenuContact2");
            tree.ContextMenus.Add(RadTreeViewContextMenuContact2);

            tree.CollapseAnimation.Duration = 100;
            tree.CollapseAnimation.Type = AnimationType.OutQuint;
            tree.ExpandAnimation.Duration = 100;
            // Server-side NodeEdit and NodeClick handlers are wired here even though
            // AllowNodeEditing is false above.
            tree.NodeEdit += new RadTreeViewEditEventHandler(RadTreeViewSideNav_NodeEdit);
            tree.NodeClick += new RadTreeViewEventHandler(RadTreeViewSideNav_NodeClick);
            return tree;
        }

        /// <summary>
        /// Left pane holding the navigation tree, 14 percent of the splitter's width, with its own
        /// scrolling turned off.
        /// </summary>
        private RadPane BuildNavigationPane()
        {
            RadPane pane = new RadPane();
            RadPane1 = pane;
            pane.ApplyStyleSheetSkin(this);
            pane.ID = "RadPane1";
            pane.Width = System.Web.UI.WebControls.Unit.Percentage(14);
            pane.Scrolling = SplitterPaneScrolling.None;
            IParserAccessor parser = pane;
            parser.AddParsedSubObject(new LiteralControl("\r\n            "));
            parser.AddParsedSubObject(BuildSideNavTree());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            return pane;
        }

        private RadSplitBar BuildSplitBar()
        {
            RadSplitBar splitBar = new RadSplitBar();
            RadSplitbar1 = splitBar;
            splitBar.ApplyStyleSheetSkin(this);
            splitBar.ID = "RadSplitbar1";
            // The split bar is added between RadPane1 and RadPane2 in BuildSplitter, so it
            // separates the tree from the content pane.
            splitBar.CollapseMode = SplitBarCollapseMode.Backward;
            return splitBar;
        }

        /// <summary>
        /// Holds only whitespace on the server; its client ID is passed to the page script through
        /// RenderScriptBlock.
        /// </summary>
        private RadPane BuildContentPane()
        {
            RadPane pane = new RadPane();
            RadPane2 = pane;
            pane.ApplyStyleSheetSkin(this);
            pane.ID = "RadPane2";
            IParserAccessor parser = pane;
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            return pane;
        }

        private RadSplitter BuildSplitter()
        {
            RadSplitter splitter = new RadSplitter();
            RadSplitter1 = splitter;
            splitter.TemplateControl = this;
            splitter.ApplyStyleSheetSkin(this);
            splitter.ID = "RadSplitter1";
            splitter.CssClass = "content-pane";
            splitter.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            splitter.Height = System.Web.UI.WebControls.Unit.Percentage(100);
            // The splitter fills its container at 100 percent, and HeightOffset takes 40 pixels
            // off the computed height; VisibleDuringInit false keeps it hidden until the client
            // has set it up.
            splitter.HeightOffset = 40;
            splitter.VisibleDuringInit = false;
            splitter.OnClientResized = "RadSplitter1_ClientResized";
            IParserAccessor parser = splitter;
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildNavigationPane());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildSplitBar());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildContentPane());
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            return splitter;
        }

        /// <summary>
        /// Makes a request raised by the given control refresh both the navigation tree and the
        /// divinp hidden-field container in a single AJAX update.
        /// </summary>
        private AjaxSetting BuildAjaxSetting(string ajaxControlId)
        {
            AjaxSetting setting = new AjaxSetting();
            setting.AjaxControlID = ajaxControlId;
            setting.UpdatedControls.Add(new AjaxUpdatedControl() { ControlID = "RadTreeViewSideNav" });
            setting.UpdatedControls.Add(new AjaxUpdatedControl() { ControlID = "divinp" });
            return setting;
        }

        private RadAjaxManager BuildAjaxManager()
        {
            RadAjaxManager manager = new RadAjaxManager();
            RadAjaxManager1 = manager;
            manager.TemplateControl = this;
            manager.ApplyStyleSheetSkin(this);
            manager.ID = "RadAjaxManager1";
            manager.UpdatePanelsRenderMode = UpdatePanelRenderMode.Inline;
            // Two settings: one for requests raised through the manager itself, handled by
            // RadAjaxManager1_AjaxRequest, and one for postbacks raised by the tree.
            manager.AjaxSettings.Add(BuildAjaxSetting("RadAjaxManager1"));
            manager.AjaxSettings.Add(BuildAjaxSetting("RadTreeViewSideNav"));
            manager.AjaxRequest += new RadAjaxControl.AjaxRequestDelegate(RadAjaxManager1_AjaxRequest);
            return manager;
        }

        private RadAjaxLoadingPanel BuildLoadingPanel()
        {
            RadAjaxLoadingPanel panel = new RadAjaxLoadingPanel();
            RadAjaxLoadingPanel1 = panel;
            panel.TemplateControl = this;
            panel.ApplyStyleSheetSkin(this);
            panel.ID = "RadAjaxLoadingPanel1";
            panel.EnableSkinTransparency = true;
            panel.BackgroundPosition = AjaxLoadingPanelBackgroundPosition.Top;
            IParserAccessor parser = panel;
            parser.AddParsedSubObject(new LiteralControl("\r\n    "));
            return panel;
        }

        /// <summary>
        /// Reads a key from the Translation global resources; Convert.ToString turns a null result
        /// into an empty string, so a missing key leaves a blank label and does not throw.
        /// </summary>
        private string Translate(string key)
        {
            return Convert.ToString(GetGlobalResourceObject("Translation", key), CultureInfo.CurrentCulture);
        }

        private RadWindowManager BuildWindowManager()
        {
            RadWindowManager manager = new RadWindowManager();
            RadWindowManager1 = manager;
            manager.TemplateControl = this;
            manager.ApplyStyleSheetSkin(this);
            manager.ID = "RadWindowManager1";
            // Every button and tooltip text of the window manager is taken from the Translation
            // resources for the current culture.
            RadWindowLocalization localization = new RadWindowLocalization();
            localization.OK = Translate("GeneralLblSvrOk");
            localization.Cancel = Translate("GeneralLblSvrCancel");
            localization.Close = Translate("GeneralLblSvrClose");
            localization.Maximize = Translate("GeneralLblSvrMaximize");
            localization.Minimize = Translate("GeneralLblSvrMinimize");
            localization.No = Translate("GeneralLblSvrNo");
            localization.Yes = Translate("GeneralLblSvrYes");
            localization.PinOff = Translate("GeneralLblSvrPinOff");
            localization.PinOn = Translate("GeneralLblSvrPinOn");
            localization.Reload = Translate("GeneralLblSvrReLoad");
            localization.Restore = Translate("GeneralLblSvrRestore");
            manager.Localization = localization;
            return manager;
        }

        private HtmlInputHidden BuildHiddenField(string id)
        {
            HtmlInputHidden field = new HtmlInputHidden();
            ((IAttributeAccessor)field).SetAttribute("type", "hidden");
            field.ID = id;
            return field;
        }

        /// <summary>
        /// Hidden fields sit inside divinp because divinp is an AJAX-updated control, so their
        /// values are refreshed together with the tree.
        /// </summary>
        private HtmlGenericControl BuildHiddenFieldsContainer()
        {
            HtmlGenericControl container = new HtmlGenericControl("div");
            divinp = container;
            container.TemplateControl = this;
            container.ID = "divinp";
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
            nodeValueHiddenField = BuildHiddenField("nodeValueHiddenField");
            parser.AddParsedSubObject(nodeValueHiddenField);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
            newNodeValue = BuildHiddenField("newNodeValue");
            parser.AddParsedSubObject(newNodeValue);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t\t"));
            editedNodeValue = BuildHiddenField("editedNodeValue");
            parser.AddParsedSubObject(editedNodeValue);
            parser.AddParsedSubObject(new LiteralControl("\r\n\t"));
            return container;
        }
    }
}
