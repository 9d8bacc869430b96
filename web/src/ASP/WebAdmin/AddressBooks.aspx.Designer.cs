namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Configuration;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using Telerik.Web.UI.Calendar;
    using Telerik.Web.UI.DateTimeFormatInfoScriptGeneration;

    
    public class webadmin_addressbooks_aspx : global::WebAdmin_AddressBooks, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __stringResource;
        
        private static object __fileDependencies;

        public webadmin_addressbooks_aspx() {
            this.AppRelativeVirtualPath = "~/WebAdmin/AddressBooks.aspx";
            if ((global::ASP.webadmin_addressbooks_aspx.__initialized == false)) {
                global::ASP.webadmin_addressbooks_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/WebAdmin/AddressBooks.aspx";
                dependencies[1] = "~/WebAdmin/AddressBooks.aspx.cs";
                global::ASP.webadmin_addressbooks_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.webadmin_addressbooks_aspx.__initialized = true;
            }
        }

        private System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control4));
            return __ctrl;
        }
        
        private void __Render__control4(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(base.GetGlobalResourceObject("Translation", "AddressBookPgLblSvrSetting"));
        }
        
        private Telerik.Web.UI.RadScriptBlock __BuildControlRadScriptBlock1() {
            Telerik.Web.UI.RadScriptBlock __ctrl;
            __ctrl = new Telerik.Web.UI.RadScriptBlock();
            this.RadScriptBlock1 = __ctrl;
            __ctrl.ID = "RadScriptBlock1";
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderRadScriptBlock1));
            return __ctrl;
        }
        
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            this.WriteUTF8ResourceString(__w, 3819, 1196, true);
            __w.Write(((System.Web.UI.Control)(this.RadSplitter1)).ClientID);
            __w.Write("\";\r\n        RadPane1 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadPane1)).ClientID);
            __w.Write("\";\r\n        tv = \"");
            __w.Write(((System.Web.UI.Control)(this.tv)).ClientID);
            __w.Write("\";\r\n        RadGrid1 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadGrid1)).ClientID);
            __w.Write("\";\r\n        RadGrid2 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadGrid2)).ClientID);
            __w.Write("\";\r\n        RadGrid3 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadGrid3)).ClientID);
            __w.Write("\";\r\n        RadGrid4 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadGrid4)).ClientID);
            __w.Write("\";\r\n        RadContextMenu3 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadContextMenu3)).ClientID);
            __w.Write("\";\r\n        RadAjaxManager1 = \"");
            __w.Write(((System.Web.UI.Control)(this.RadAjaxManager1)).ClientID);
            __w.Write("\";\r\n        nodeValueHiddenField = \"");
            __w.Write(this.nodeValueHiddenField.ClientID);
            __w.Write("\";\r\n        newNodeValue = \"");
            __w.Write(this.newNodeValue.ClientID);
            __w.Write("\";\r\n        editedNodeValue = \"");
            __w.Write(this.editedNodeValue.ClientID);
            __w.Write("\";\r\n        txtnodeval = \"");
            __w.Write(this.txtnodeval.ClientID);
            __w.Write("\";\r\n        txtnodecat = \"");
            __w.Write(this.txtnodecat.ClientID);
            __w.Write("\";\r\n        txtnodeview = \"");
            __w.Write(this.txtnodeview.ClientID);
            __w.Write("\";\r\n\t\ttxtnodelevel = \"");
            __w.Write(this.txtnodelevel.ClientID);
            this.WriteUTF8ResourceString(__w, 5015, 692, true);
            __w.Write(base.GetGlobalResourceObject("Translation", "ExceptionFolderSpecifiedAlreadyExist"));
            __w.Write("';\r\n\t\tJavaGlobalAddressBookFolderPleaseMove = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaGlobalAddressBookFolderPleaseMove"));
            __w.Write("';\r\n\t\tAddressBookPgPlsMoveToCustomAddress = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "AddressBookPgPlsMoveToCustomAddress"));
            __w.Write("';\r\n\t\tAddressBookPgLblSvrSetting = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "AddressBookPgLblSvrSetting"));
            __w.Write("';\r\n\t\tJavaRecordPleaseSelectRecord = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord"));
            __w.Write("';\r\n\t\tJavaRecordAreYouSure = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordAreYouSure"));
            __w.Write("';\r\n\t\tJavaRecordConfirm = '");
            __w.Write(base.GetGlobalResourceObject("Translation", "JavaRecordConfirm"));
            __w.Write("';\r\n\t}\r\n\r\n\twindow.onunload = function()\r\n\t{\r\n\t\ttry\r\n\t\t{\r\n\t\t\tif (webrequest != null)\r\n\t\t\t\twebrequest.abort();\r\n\t\t}\r\n\r\n\t\tcatch (err)\r\n\t\t{\r\n\t\t}\r\n\t}\r\n    </script>\r\n    ");
        }
        
        private System.Web.UI.HtmlControls.HtmlHead __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlHead __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle __control4 = this.__BuildControl__control4();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__control4);
            Telerik.Web.UI.RadScriptBlock __control5 = this.__BuildControlRadScriptBlock1();
            __parser.AddParsedSubObject(__control5);
            return __ctrl;
        }
        
        private System.Web.UI.ScriptReference __BuildControl__control6() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new System.Web.UI.ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.WebAdmin.Scripts.AddressBooks.js";
            return __ctrl;
        }
        
        private System.Web.UI.ScriptReference __BuildControl__control7() {
            System.Web.UI.ScriptReference __ctrl;
            __ctrl = new System.Web.UI.ScriptReference();
            __ctrl.Assembly = "Scripts";
            __ctrl.Name = "Scripts.Scripts.Utility.js";
            return __ctrl;
        }
        
        private void __BuildControl__control5(System.Web.UI.ScriptReferenceCollection __ctrl) {
            System.Web.UI.ScriptReference __ctrl1 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl1);
            System.Web.UI.ScriptReference __ctrl2 = this.__BuildControl__control7();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.RadScriptManager __BuildControlscm() {
            Telerik.Web.UI.RadScriptManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadScriptManager();
            this.scm = __ctrl;
            __ctrl.ID = "scm";
            __ctrl.AsyncPostBackTimeout = 300;
            this.__BuildControl__control5(__ctrl.Scripts);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadStyleSheetManager __BuildControlRadStyleSheetManager1() {
            Telerik.Web.UI.RadStyleSheetManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadStyleSheetManager();
            this.RadStyleSheetManager1 = __ctrl;
            __ctrl.ID = "RadStyleSheetManager1";
            return __ctrl;
        }
        
        private void __BuildControl__control9(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control11() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "NewFolder";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AddressBookPgLblSvrNewAddressBook"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control10(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1 = this.__BuildControl__control11();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadTreeViewContextMenu __BuildControltvContextMenu1() {
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl;
            __ctrl = new Telerik.Web.UI.RadTreeViewContextMenu();
            this.tvContextMenu1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "tvContextMenu1";
            this.__BuildControl__control9(__ctrl.CollapseAnimation);
            this.__BuildControl__control10(__ctrl.Items);
            return __ctrl;
        }
        
        private void __BuildControl__control12(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control14() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "NewFolder";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNewFolder"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control13(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1 = this.__BuildControl__control14();
            __ctrl.Add(__ctrl1);
        }
        
        private Telerik.Web.UI.RadTreeViewContextMenu __BuildControltvContextMenu3() {
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl;
            __ctrl = new Telerik.Web.UI.RadTreeViewContextMenu();
            this.tvContextMenu3 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "tvContextMenu3";
            this.__BuildControl__control12(__ctrl.CollapseAnimation);
            this.__BuildControl__control13(__ctrl.Items);
            return __ctrl;
        }
        
        private void __BuildControl__control15(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control17() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "NewFolder";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNewFolder"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control18() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "Rename";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control19() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "DeleteFolder";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control16(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1 = this.__BuildControl__control17();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadMenuItem __ctrl2 = this.__BuildControl__control18();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.RadMenuItem __ctrl3 = this.__BuildControl__control19();
            __ctrl.Add(__ctrl3);
        }
        
        private Telerik.Web.UI.RadTreeViewContextMenu __BuildControltvContextMenu2() {
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl;
            __ctrl = new Telerik.Web.UI.RadTreeViewContextMenu();
            this.tvContextMenu2 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "tvContextMenu2";
            this.__BuildControl__control15(__ctrl.CollapseAnimation);
            this.__BuildControl__control16(__ctrl.Items);
            return __ctrl;
        }
        
        private void __BuildControl__control8(Telerik.Web.UI.RadTreeViewContextMenuCollection __ctrl) {
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl1 = this.__BuildControltvContextMenu1();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl2 = this.__BuildControltvContextMenu3();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.RadTreeViewContextMenu __ctrl3 = this.__BuildControltvContextMenu2();
            __ctrl.Add(__ctrl3);
        }
        
        private void __BuildControl__control20(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 100;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control21(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 100;
        }
        
        private Telerik.Web.UI.RadTreeView __BuildControltv() {
            Telerik.Web.UI.RadTreeView __ctrl;
            __ctrl = new Telerik.Web.UI.RadTreeView();
            this.tv = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "tv";
            __ctrl.AllowNodeEditing = false;
            __ctrl.ShowLineImages = false;
            __ctrl.PersistLoadOnDemandNodes = true;
            __ctrl.OnClientContextMenuItemClicked = "tv_ClientContextMenuItemClicked";
            __ctrl.OnClientMouseOut = "tv_ClientMouseOut";
            __ctrl.OnClientMouseOver = "tv_ClientMouseOver";
            __ctrl.OnClientNodeEditing = "tv_ClientNodeEditing";
            __ctrl.OnClientNodeClicking = "tv_ClientNodeClicking";
            __ctrl.OnClientNodeEditStart = "tv_ClientNodeEditStart";
            this.__BuildControl__control8(__ctrl.ContextMenus);
            this.__BuildControl__control20(__ctrl.CollapseAnimation);
            this.__BuildControl__control21(__ctrl.ExpandAnimation);
            __ctrl.NodeEdit += new Telerik.Web.UI.RadTreeViewEditEventHandler(this.tv_NodeEdit);
            __ctrl.NodeClick += new Telerik.Web.UI.RadTreeViewEventHandler(this.tv_NodeClick);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadPane __BuildControlRadPane1() {
            Telerik.Web.UI.RadPane __ctrl;
            __ctrl = new Telerik.Web.UI.RadPane();
            this.RadPane1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadPane1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(18D);
            __ctrl.Scrolling = Telerik.Web.UI.SplitterPaneScrolling.Both;
            __ctrl.PersistScrollPosition = true;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            Telerik.Web.UI.RadTreeView __control22 = this.__BuildControltv();
            __parser.AddParsedSubObject(__control22);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadSplitBar __BuildControlRadSplitbar1() {
            Telerik.Web.UI.RadSplitBar __ctrl;
            __ctrl = new Telerik.Web.UI.RadSplitBar();
            this.RadSplitbar1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadSplitbar1";
            __ctrl.CollapseMode = Telerik.Web.UI.SplitBarCollapseMode.Backward;
            return __ctrl;
        }
        
        private void __BuildControl__control22(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadToolBar __BuildControlstoolmain() {
            Telerik.Web.UI.RadToolBar __ctrl;
            __ctrl = new Telerik.Web.UI.RadToolBar();
            this.stoolmain = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "stoolmain";
            __ctrl.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 100%;");
            this.__BuildControl__control22(__ctrl.CollapseAnimation);
            return __ctrl;
        }
        
        private void __BuildControl__control24(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control25(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        private void __BuildControl__control26(Telerik.Web.UI.GridScrolling __ctrl) {
            __ctrl.AllowScroll = true;
            __ctrl.UseStaticHeaders = true;
        }
        
        private void __BuildControl__control27(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid4_RowContextMenu";
            __ctrl.OnActiveRowChanged = "RadGrid4_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid4_RowSelected";
            __ctrl.OnCommand = "RadGrid4_Command";
            __ctrl.OnRowDropping = "RadGrid4_RowDropping";
        }
        
        private void __BuildControl__control23(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = true;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            __ctrl.AllowRowsDragDrop = true;
            __ctrl.AllowAutoScrollOnDragDrop = false;
            this.__BuildControl__control24(__ctrl.Resizing);
            this.__BuildControl__control25(__ctrl.Selecting);
            this.__BuildControl__control26(__ctrl.Scrolling);
            this.__BuildControl__control27(__ctrl.ClientEvents);
        }
        
        private void __BuildControl__control28(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        private void __BuildControl__control31(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control30() {
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control31(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private void __BuildControl__control33(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control32() {
            Telerik.Web.UI.GridExpandColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control33(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control37() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t            ");
            __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t            ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control37);
            return __ctrl;
        }
        
        public void __DataBind__control37(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetPic4(this.Eval("IsDomainDistributionList")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void __BuildControl__control36(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control37();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        private Telerik.Web.UI.GridTemplateColumn __BuildControl__control35() {
            Telerik.Web.UI.GridTemplateColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridTemplateColumn();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control36), null);
            __ctrl.DataField = "IsDomainDistributionList";
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(25);
            __ctrl.UniqueName = "IsDomainDistributionList";
            __ctrl.AllowFiltering = false;
            __ctrl.SortExpression = "IsDomainDistributionList";
            __ctrl.GroupByExpression = "IsDomainDistributionList [IsDomainDistributionList] Group By IsDomainDistributionL" +
                "ist";
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn __BuildControl__control38() {
            WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn();
            __ctrl.DataField = "Name";
            __ctrl.UniqueName = "Name";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn __BuildControl__control39() {
            WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn();
            __ctrl.DataField = "Email";
            __ctrl.UniqueName = "Email";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control34(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridTemplateColumn __ctrl1 = this.__BuildControl__control35();
            __ctrl.Add(__ctrl1);
            WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn __ctrl2 = this.__BuildControl__control38();
            __ctrl.Add(__ctrl2);
            WebAdmin.Custom.AddressBook.UsersAliasesBoundColumn __ctrl3 = this.__BuildControl__control39();
            __ctrl.Add(__ctrl3);
        }
        
        private void __BuildControl__control29(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = false;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            __ctrl.RetrieveAllDataFields = false;
            __ctrl.ClientDataKeyNames = new string[] {
                    "Name",
                    "IsDomainDistributionList"};
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl1 = this.__BuildControl__control30();
            __ctrl.RowIndicatorColumn = __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl2 = this.__BuildControl__control32();
            __ctrl.ExpandCollapseColumn = __ctrl2;
            this.__BuildControl__control34(__ctrl.Columns);
        }
        
        private void __BuildControl__control41(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control40(Telerik.Web.UI.GridFilterMenu __ctrl) {
            ((System.Web.UI.Control)(__ctrl)).EnableTheming = true;
            this.__BuildControl__control41(__ctrl.CollapseAnimation);
        }
        
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid4() {
            Telerik.Web.UI.RadGrid __ctrl;
            __ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid4 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadGrid4";
            __ctrl.ShowGroupPanel = false;
            __ctrl.AllowFilteringByColumn = true;
            __ctrl.ShowStatusBar = true;
            __ctrl.AllowPaging = true;
            __ctrl.AllowSorting = true;
            __ctrl.AllowCustomPaging = true;
            __ctrl.PageSize = 50;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            __ctrl.AllowMultiRowEdit = false;
            __ctrl.AllowMultiRowSelection = true;
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeydown", "RadGrid4_KeyDown(event)");
            this.__BuildControl__control23(__ctrl.ClientSettings);
            this.__BuildControl__control28(__ctrl.PagerStyle);
            this.__BuildControl__control29(__ctrl.MasterTableView);
            this.__BuildControl__control40(__ctrl.FilterMenu);
            __ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid4_GroupsChanging);
            __ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid4_NeedDataSource);
            __ctrl.RowDrop += new Telerik.Web.UI.GridDragDropEventHandler(this.RadGrid4_RowDrop);
            return __ctrl;
        }
        
        private void __BuildControl__control43(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control44(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        private void __BuildControl__control45(Telerik.Web.UI.GridScrolling __ctrl) {
            __ctrl.AllowScroll = true;
            __ctrl.UseStaticHeaders = true;
        }
        
        private void __BuildControl__control46(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid1_RowContextMenu";
            __ctrl.OnActiveRowChanged = "RadGrid1_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid1_RowSelected";
            __ctrl.OnCommand = "RadGrid1_Command";
            __ctrl.OnRowDropping = "RadGrid1_RowDropping";
        }
        
        private void __BuildControl__control42(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = true;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            __ctrl.AllowRowsDragDrop = true;
            __ctrl.AllowAutoScrollOnDragDrop = false;
            this.__BuildControl__control43(__ctrl.Resizing);
            this.__BuildControl__control44(__ctrl.Selecting);
            this.__BuildControl__control45(__ctrl.Scrolling);
            this.__BuildControl__control46(__ctrl.ClientEvents);
        }
        
        private void __BuildControl__control47(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        private void __BuildControl__control50(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control49() {
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control50(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private void __BuildControl__control52(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control51() {
            Telerik.Web.UI.GridExpandColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control52(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control56() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n                                    <img src=\"");
            __ctrl.SetStaticString(1, "\" />\r\n                                ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control56);
            return __ctrl;
        }
        
        public void __DataBind__control56(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetHeaderPic(), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void __BuildControl__control55(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control56();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control58() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n                                    <img src=\"");
            __ctrl.SetStaticString(1, "\" title=\"");
            __ctrl.SetStaticString(2, "\" />\r\n                                ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control58);
            return __ctrl;
        }
        
        public void __DataBind__control58(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetPic1(this.Eval("PermissionLevel")), System.Globalization.CultureInfo.CurrentCulture));
            __ctrl.SetDataBoundString(1, System.Convert.ToString(this.GetAccessName(this.Eval("PermissionLevel")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void __BuildControl__control57(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control58();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        private Telerik.Web.UI.GridTemplateColumn __BuildControl__control54() {
            Telerik.Web.UI.GridTemplateColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridTemplateColumn();
            __ctrl.HeaderTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control55), null);
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control57), null);
            __ctrl.DataField = "PermissionLevel";
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(25);
            __ctrl.UniqueName = "PermissionLevel";
            __ctrl.AllowFiltering = false;
            __ctrl.SortExpression = "PermissionLevel";
            __ctrl.GroupByExpression = "PermissionLevel [PermissionLevel] Group By PermissionLevel";
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.UsersBoundColumn __BuildControl__control59() {
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.UsersBoundColumn();
            __ctrl.DataField = "AccountName";
            __ctrl.UniqueName = "AccountName";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "UserPageLblSvrAccountName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.UsersBoundColumn __BuildControl__control60() {
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.UsersBoundColumn();
            __ctrl.DataField = "FirstName";
            __ctrl.UniqueName = "FirstName";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "UserPageLblSvrFirstName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.UsersBoundColumn __BuildControl__control61() {
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.UsersBoundColumn();
            __ctrl.DataField = "MiddleName";
            __ctrl.UniqueName = "MiddleName";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "UserPageLblSvrMiddleName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.UsersBoundColumn __BuildControl__control62() {
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.UsersBoundColumn();
            __ctrl.DataField = "LastName";
            __ctrl.UniqueName = "LastName";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "UserPageLblSvrLastName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.GridClientDeleteColumn __BuildControl__control63() {
            Telerik.Web.UI.GridClientDeleteColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridClientDeleteColumn();
            __ctrl.Visible = false;
            __ctrl.ConfirmText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaDomainAreYouSure"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control53(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridTemplateColumn __ctrl1 = this.__BuildControl__control54();
            __ctrl.Add(__ctrl1);
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl2 = this.__BuildControl__control59();
            __ctrl.Add(__ctrl2);
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl3 = this.__BuildControl__control60();
            __ctrl.Add(__ctrl3);
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl4 = this.__BuildControl__control61();
            __ctrl.Add(__ctrl4);
            WebAdmin.Custom.AddressBook.UsersBoundColumn __ctrl5 = this.__BuildControl__control62();
            __ctrl.Add(__ctrl5);
            Telerik.Web.UI.GridClientDeleteColumn __ctrl6 = this.__BuildControl__control63();
            __ctrl.Add(__ctrl6);
        }
        
        private void __BuildControl__control48(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = false;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            __ctrl.RetrieveAllDataFields = false;
            __ctrl.ClientDataKeyNames = new string[] {
                    "AccountName"};
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl1 = this.__BuildControl__control49();
            __ctrl.RowIndicatorColumn = __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl2 = this.__BuildControl__control51();
            __ctrl.ExpandCollapseColumn = __ctrl2;
            this.__BuildControl__control53(__ctrl.Columns);
        }
        
        private void __BuildControl__control65(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control64(Telerik.Web.UI.GridFilterMenu __ctrl) {
            ((System.Web.UI.Control)(__ctrl)).EnableTheming = true;
            this.__BuildControl__control65(__ctrl.CollapseAnimation);
        }
        
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid1() {
            Telerik.Web.UI.RadGrid __ctrl;
            __ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadGrid1";
            __ctrl.ShowGroupPanel = false;
            __ctrl.AllowFilteringByColumn = true;
            ((System.Web.UI.Control)(__ctrl)).Visible = false;
            __ctrl.ShowStatusBar = true;
            __ctrl.AllowPaging = true;
            __ctrl.AllowSorting = true;
            __ctrl.AllowCustomPaging = true;
            __ctrl.PageSize = 50;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            __ctrl.AllowMultiRowEdit = false;
            __ctrl.AllowMultiRowSelection = true;
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeydown", "RadGrid1_KeyDown(event)");
            this.__BuildControl__control42(__ctrl.ClientSettings);
            this.__BuildControl__control47(__ctrl.PagerStyle);
            this.__BuildControl__control48(__ctrl.MasterTableView);
            this.__BuildControl__control64(__ctrl.FilterMenu);
            __ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid1_GroupsChanging);
            __ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid1_NeedDataSource);
            __ctrl.RowDrop += new Telerik.Web.UI.GridDragDropEventHandler(this.RadGrid1_RowDrop);
            return __ctrl;
        }
        
        private void __BuildControl__control67(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control68(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        private void __BuildControl__control69(Telerik.Web.UI.GridScrolling __ctrl) {
            __ctrl.AllowScroll = true;
            __ctrl.UseStaticHeaders = true;
        }
        
        private void __BuildControl__control70(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid2_RowContextMenu";
            __ctrl.OnActiveRowChanged = "RadGrid2_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid2_RowSelected";
            __ctrl.OnCommand = "RadGrid2_Command";
            __ctrl.OnRowDropping = "RadGrid2_RowDropping";
        }
        
        private void __BuildControl__control66(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = true;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            __ctrl.AllowRowsDragDrop = true;
            __ctrl.AllowAutoScrollOnDragDrop = false;
            this.__BuildControl__control67(__ctrl.Resizing);
            this.__BuildControl__control68(__ctrl.Selecting);
            this.__BuildControl__control69(__ctrl.Scrolling);
            this.__BuildControl__control70(__ctrl.ClientEvents);
        }
        
        private void __BuildControl__control71(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
        }
        
        private void __BuildControl__control74(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control73() {
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control74(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private void __BuildControl__control76(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control75() {
            Telerik.Web.UI.GridExpandColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control76(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.AliasesBoundColumn __BuildControl__control78() {
            WebAdmin.Custom.AddressBook.AliasesBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.AliasesBoundColumn();
            __ctrl.DataField = "AliasName";
            __ctrl.UniqueName = "AliasName";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "AliasPgLblSvrAliasName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private WebAdmin.Custom.AddressBook.AliasesBoundColumn __BuildControl__control79() {
            WebAdmin.Custom.AddressBook.AliasesBoundColumn __ctrl;
            __ctrl = new WebAdmin.Custom.AddressBook.AliasesBoundColumn();
            __ctrl.DataField = "Description";
            __ctrl.UniqueName = "Description";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDescription"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control82() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n                                    <img src=\"");
            __ctrl.SetStaticString(1, "\" />\r\n                                ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control82);
            return __ctrl;
        }
        
        public void __DataBind__control82(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetPic2(this.Eval("VisibleInternally")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void __BuildControl__control81(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control82();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        private Telerik.Web.UI.GridTemplateColumn __BuildControl__control80() {
            Telerik.Web.UI.GridTemplateColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridTemplateColumn();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control81), null);
            __ctrl.DataField = "VisibleInternally";
            __ctrl.UniqueName = "VisibleInternally";
            __ctrl.SortExpression = "VisibleInternally";
            __ctrl.GroupByExpression = "VisibleInternally [VisibleInternally] Group By VisibleInternally";
            __ctrl.DataType = typeof(bool);
            __ctrl.FilterListOptions = Telerik.Web.UI.GridFilterListOptions.VaryByDataType;
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrVisibleInternal"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control85() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n                                    <span>");
            __ctrl.SetStaticString(1, "</span>\r\n                                ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control85);
            return __ctrl;
        }
        
        public void __DataBind__control85(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetMembers(this.Eval("AliasName")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void __BuildControl__control84(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control85();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        private Telerik.Web.UI.GridTemplateColumn __BuildControl__control83() {
            Telerik.Web.UI.GridTemplateColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridTemplateColumn();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control84), null);
            __ctrl.DataField = "Members";
            __ctrl.UniqueName = "Members";
            __ctrl.Groupable = false;
            __ctrl.AllowFiltering = false;
            __ctrl.ItemStyle.Wrap = true;
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMembers"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.GridClientDeleteColumn __BuildControl__control86() {
            Telerik.Web.UI.GridClientDeleteColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridClientDeleteColumn();
            __ctrl.Visible = false;
            __ctrl.ConfirmText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "JavaDomainAreYouSure"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control77(Telerik.Web.UI.GridColumnCollection __ctrl) {
            WebAdmin.Custom.AddressBook.AliasesBoundColumn __ctrl1 = this.__BuildControl__control78();
            __ctrl.Add(__ctrl1);
            WebAdmin.Custom.AddressBook.AliasesBoundColumn __ctrl2 = this.__BuildControl__control79();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.GridTemplateColumn __ctrl3 = this.__BuildControl__control80();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.GridTemplateColumn __ctrl4 = this.__BuildControl__control83();
            __ctrl.Add(__ctrl4);
            Telerik.Web.UI.GridClientDeleteColumn __ctrl5 = this.__BuildControl__control86();
            __ctrl.Add(__ctrl5);
        }
        
        private void __BuildControl__control72(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = false;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            __ctrl.RetrieveAllDataFields = false;
            __ctrl.ClientDataKeyNames = new string[] {
                    "AliasName"};
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl1 = this.__BuildControl__control73();
            __ctrl.RowIndicatorColumn = __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl2 = this.__BuildControl__control75();
            __ctrl.ExpandCollapseColumn = __ctrl2;
            this.__BuildControl__control77(__ctrl.Columns);
        }
        
        private void __BuildControl__control88(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control87(Telerik.Web.UI.GridFilterMenu __ctrl) {
            ((System.Web.UI.Control)(__ctrl)).EnableTheming = true;
            this.__BuildControl__control88(__ctrl.CollapseAnimation);
        }
        
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid2() {
            Telerik.Web.UI.RadGrid __ctrl;
            __ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid2 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadGrid2";
            __ctrl.ShowGroupPanel = false;
            __ctrl.AllowFilteringByColumn = true;
            ((System.Web.UI.Control)(__ctrl)).Visible = false;
            __ctrl.ShowStatusBar = true;
            __ctrl.AllowPaging = true;
            __ctrl.AllowSorting = true;
            __ctrl.AllowCustomPaging = true;
            __ctrl.PageSize = 50;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            __ctrl.AllowMultiRowEdit = false;
            __ctrl.AllowMultiRowSelection = true;
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeydown", "RadGrid2_KeyDown(event)");
            this.__BuildControl__control66(__ctrl.ClientSettings);
            this.__BuildControl__control71(__ctrl.PagerStyle);
            this.__BuildControl__control72(__ctrl.MasterTableView);
            this.__BuildControl__control87(__ctrl.FilterMenu);
            __ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid2_GroupsChanging);
            __ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid2_NeedDataSource);
            __ctrl.RowDrop += new Telerik.Web.UI.GridDragDropEventHandler(this.RadGrid2_RowDrop);
            return __ctrl;
        }
        
        private void __BuildControl__control90(Telerik.Web.UI.GridResizing __ctrl) {
            __ctrl.AllowColumnResize = true;
            __ctrl.ResizeGridOnColumnResize = true;
        }
        
        private void __BuildControl__control91(Telerik.Web.UI.GridSelecting __ctrl) {
            __ctrl.AllowRowSelect = true;
        }
        
        private void __BuildControl__control92(Telerik.Web.UI.GridScrolling __ctrl) {
            __ctrl.AllowScroll = true;
            __ctrl.UseStaticHeaders = true;
        }
        
        private void __BuildControl__control93(Telerik.Web.UI.GridClientEvents __ctrl) {
            __ctrl.OnRowContextMenu = "RadGrid3_RowContextMenu";
            __ctrl.OnRowDblClick = "RadGrid3_RowDblClick";
            __ctrl.OnKeyPress = "RadGrid3_KeyPress";
            __ctrl.OnActiveRowChanged = "RadGrid3_ActiveRowChanged";
            __ctrl.OnRowSelected = "RadGrid3_RowSelected";
            __ctrl.OnCommand = "RadGrid3_Command";
            __ctrl.OnRowDropping = "RadGrid3_RowDropping";
        }
        
        private void __BuildControl__control89(Telerik.Web.UI.GridClientSettings __ctrl) {
            __ctrl.AllowColumnHide = true;
            __ctrl.AllowColumnsReorder = true;
            __ctrl.AllowDragToGroup = true;
            __ctrl.ReorderColumnsOnClient = true;
            __ctrl.AllowKeyboardNavigation = true;
            __ctrl.AllowRowsDragDrop = true;
            __ctrl.AllowAutoScrollOnDragDrop = false;
            this.__BuildControl__control90(__ctrl.Resizing);
            this.__BuildControl__control91(__ctrl.Selecting);
            this.__BuildControl__control92(__ctrl.Scrolling);
            this.__BuildControl__control93(__ctrl.ClientEvents);
        }
        
        private void __BuildControl__control94(Telerik.Web.UI.GridPagerStyle __ctrl) {
            __ctrl.Mode = Telerik.Web.UI.GridPagerMode.NextPrevAndNumeric;
            __ctrl.PageButtonCount = 5;
        }
        
        private void __BuildControl__control97(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridRowIndicatorColumn __BuildControl__control96() {
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridRowIndicatorColumn();
            this.__BuildControl__control97(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private void __BuildControl__control99(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(20);
        }
        
        private Telerik.Web.UI.GridExpandColumn __BuildControl__control98() {
            Telerik.Web.UI.GridExpandColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridExpandColumn();
            this.__BuildControl__control99(__ctrl.HeaderStyle);
            return __ctrl;
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control103() {
            System.Web.UI.DataBoundLiteralControl __ctrl;
            __ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            __ctrl.TemplateControl = this;
            __ctrl.SetStaticString(0, "\r\n\t\t\t\t\t\t            ");
            __ctrl.SetStaticString(1, "\r\n\t\t\t\t\t            ");
            __ctrl.DataBinding += new System.EventHandler(this.__DataBind__control103);
            return __ctrl;
        }
        
        public void __DataBind__control103(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl __ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Telerik.Web.UI.GridItem Container = ((Telerik.Web.UI.GridItem)(__ctrl.BindingContainer));
            __ctrl.SetDataBoundString(0, System.Convert.ToString(this.GetPic3(this.Eval("IsContact")), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void __BuildControl__control102(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1 = this.__BuildControl__control103();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
        }
        
        private Telerik.Web.UI.GridTemplateColumn __BuildControl__control101() {
            Telerik.Web.UI.GridTemplateColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridTemplateColumn();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control102), null);
            __ctrl.DataField = "IsContact";
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(25);
            __ctrl.UniqueName = "IsContact";
            __ctrl.AllowFiltering = false;
            __ctrl.SortExpression = "IsContact";
            __ctrl.GroupByExpression = "IsContact [IsContact] Group By IsContact";
            return __ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control104() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridBoundColumn();
            __ctrl.DataField = "NameFull";
            __ctrl.UniqueName = "NameFull";
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrName"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control105() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridBoundColumn();
            __ctrl.DataField = "Emails";
            __ctrl.UniqueName = "Emails";
            __ctrl.ItemStyle.CssClass = "truncate";
            __ctrl.HeaderStyle.Wrap = false;
            __ctrl.HeaderText = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvEmail"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.GridBoundColumn __BuildControl__control106() {
            Telerik.Web.UI.GridBoundColumn __ctrl;
            __ctrl = new Telerik.Web.UI.GridBoundColumn();
            __ctrl.DataField = "ID";
            __ctrl.HeaderText = "ID";
            __ctrl.UniqueName = "ID";
            __ctrl.Visible = false;
            return __ctrl;
        }
        
        private void __BuildControl__control100(Telerik.Web.UI.GridColumnCollection __ctrl) {
            Telerik.Web.UI.GridTemplateColumn __ctrl1 = this.__BuildControl__control101();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.GridBoundColumn __ctrl2 = this.__BuildControl__control104();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.GridBoundColumn __ctrl3 = this.__BuildControl__control105();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.GridBoundColumn __ctrl4 = this.__BuildControl__control106();
            __ctrl.Add(__ctrl4);
        }
        
        private void __BuildControl__control95(Telerik.Web.UI.GridTableView __ctrl) {
            __ctrl.AllowMultiColumnSorting = false;
            __ctrl.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            __ctrl.GroupLoadMode = Telerik.Web.UI.GridGroupLoadMode.Client;
            __ctrl.RetrieveAllDataFields = false;
            __ctrl.DataKeyNames = new string[] {
                    "ID",
                    "IsContact"};
            __ctrl.ClientDataKeyNames = new string[] {
                    "ID",
                    "IsContact"};
            __ctrl.TableLayout = Telerik.Web.UI.GridTableLayout.Fixed;
            Telerik.Web.UI.GridRowIndicatorColumn __ctrl1 = this.__BuildControl__control96();
            __ctrl.RowIndicatorColumn = __ctrl1;
            Telerik.Web.UI.GridExpandColumn __ctrl2 = this.__BuildControl__control98();
            __ctrl.ExpandCollapseColumn = __ctrl2;
            this.__BuildControl__control100(__ctrl.Columns);
        }
        
        private void __BuildControl__control108(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private void __BuildControl__control107(Telerik.Web.UI.GridFilterMenu __ctrl) {
            ((System.Web.UI.Control)(__ctrl)).EnableTheming = true;
            this.__BuildControl__control108(__ctrl.CollapseAnimation);
        }
        
        private Telerik.Web.UI.RadGrid __BuildControlRadGrid3() {
            Telerik.Web.UI.RadGrid __ctrl;
            __ctrl = new Telerik.Web.UI.RadGrid();
            this.RadGrid3 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadGrid3";
            __ctrl.ShowGroupPanel = false;
            __ctrl.AllowFilteringByColumn = false;
            ((System.Web.UI.Control)(__ctrl)).Visible = false;
            __ctrl.ShowStatusBar = true;
            __ctrl.AllowPaging = true;
            __ctrl.AllowSorting = true;
            __ctrl.AllowCustomPaging = true;
            __ctrl.PageSize = 50;
            __ctrl.GridLines = System.Web.UI.WebControls.GridLines.None;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            __ctrl.AllowMultiRowEdit = false;
            __ctrl.AllowMultiRowSelection = true;
            __ctrl.AutoGenerateColumns = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("onkeydown", "RadGrid3_KeyDown(event)");
            this.__BuildControl__control89(__ctrl.ClientSettings);
            this.__BuildControl__control94(__ctrl.PagerStyle);
            this.__BuildControl__control95(__ctrl.MasterTableView);
            this.__BuildControl__control107(__ctrl.FilterMenu);
            __ctrl.GroupsChanging += new Telerik.Web.UI.GridGroupsChangingEventHandler(this.RadGrid3_GroupsChanging);
            __ctrl.NeedDataSource += new Telerik.Web.UI.GridNeedDataSourceEventHandler(this.RadGrid3_NeedDataSource);
            __ctrl.RowDrop += new Telerik.Web.UI.GridDragDropEventHandler(this.RadGrid3_RowDrop);
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlgridcontainer() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.gridcontainer = __ctrl;
            __ctrl.ID = "gridcontainer";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadGrid __control109 = this.__BuildControlRadGrid4();
            __parser.AddParsedSubObject(__control109);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadGrid __control110 = this.__BuildControlRadGrid1();
            __parser.AddParsedSubObject(__control110);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadGrid __control111 = this.__BuildControlRadGrid2();
            __parser.AddParsedSubObject(__control111);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            Telerik.Web.UI.RadGrid __control112 = this.__BuildControlRadGrid3();
            __parser.AddParsedSubObject(__control112);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadPane __BuildControlRadPane2() {
            Telerik.Web.UI.RadPane __ctrl;
            __ctrl = new Telerik.Web.UI.RadPane();
            this.RadPane2 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadPane2";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(82D);
            __ctrl.Scrolling = Telerik.Web.UI.SplitterPaneScrolling.None;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            Telerik.Web.UI.RadToolBar __control113 = this.__BuildControlstoolmain();
            __parser.AddParsedSubObject(__control113);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlGenericControl __control114 = this.__BuildControlgridcontainer();
            __parser.AddParsedSubObject(__control114);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadSplitter __BuildControlRadSplitter1() {
            Telerik.Web.UI.RadSplitter __ctrl;
            __ctrl = new Telerik.Web.UI.RadSplitter();
            this.RadSplitter1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadSplitter1";
            __ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100D);
            __ctrl.Height = System.Web.UI.WebControls.Unit.Percentage(100D);
            __ctrl.HeightOffset = 0;
            __ctrl.VisibleDuringInit = false;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPane __control115 = this.__BuildControlRadPane1();
            __parser.AddParsedSubObject(__control115);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadSplitBar __control116 = this.__BuildControlRadSplitbar1();
            __parser.AddParsedSubObject(__control116);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            Telerik.Web.UI.RadPane __control117 = this.__BuildControlRadPane2();
            __parser.AddParsedSubObject(__control117);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control112() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "tv";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control113() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control114() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "stoolmain";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control115() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "divinp";
            return __ctrl;
        }
        
        private void __BuildControl__control111(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control112();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control113();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl3 = this.__BuildControl__control114();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl4 = this.__BuildControl__control115();
            __ctrl.Add(__ctrl4);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control110() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadAjaxManager1";
            this.__BuildControl__control111(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control118() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control119() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "divinp";
            return __ctrl;
        }
        
        private void __BuildControl__control117(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control118();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control119();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control116() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadGrid4";
            this.__BuildControl__control117(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control122() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control123() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "divinp";
            return __ctrl;
        }
        
        private void __BuildControl__control121(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control122();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control123();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control120() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadGrid1";
            this.__BuildControl__control121(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control126() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control127() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "divinp";
            return __ctrl;
        }
        
        private void __BuildControl__control125(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control126();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control127();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control124() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadGrid2";
            this.__BuildControl__control125(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control130() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control131() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "divinp";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control132() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadContextMenu1";
            return __ctrl;
        }
        
        private void __BuildControl__control129(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control130();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control131();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl3 = this.__BuildControl__control132();
            __ctrl.Add(__ctrl3);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control128() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadGrid3";
            this.__BuildControl__control129(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control135() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "tv";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control136() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control137() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "stoolmain";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control138() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "divinp";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control139() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadContextMenu1";
            return __ctrl;
        }
        
        private void __BuildControl__control134(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control135();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control136();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl3 = this.__BuildControl__control137();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl4 = this.__BuildControl__control138();
            __ctrl.Add(__ctrl4);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl5 = this.__BuildControl__control139();
            __ctrl.Add(__ctrl5);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control133() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "tv";
            this.__BuildControl__control134(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control142() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control143() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadContextMenu1";
            return __ctrl;
        }
        
        private void __BuildControl__control141(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control142();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control143();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control140() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "stoolmain";
            this.__BuildControl__control141(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control146() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "gridcontainer";
            __ctrl.LoadingPanelID = "RadAjaxLoadingPanel1";
            return __ctrl;
        }
        
        private Telerik.Web.UI.AjaxUpdatedControl __BuildControl__control147() {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxUpdatedControl();
            __ctrl.ControlID = "RadContextMenu1";
            return __ctrl;
        }
        
        private void __BuildControl__control145(Telerik.Web.UI.AjaxUpdatedControlsCollection __ctrl) {
            Telerik.Web.UI.AjaxUpdatedControl __ctrl1 = this.__BuildControl__control146();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxUpdatedControl __ctrl2 = this.__BuildControl__control147();
            __ctrl.Add(__ctrl2);
        }
        
        private Telerik.Web.UI.AjaxSetting __BuildControl__control144() {
            Telerik.Web.UI.AjaxSetting __ctrl;
            __ctrl = new Telerik.Web.UI.AjaxSetting();
            __ctrl.AjaxControlID = "RadContextMenu1";
            this.__BuildControl__control145(__ctrl.UpdatedControls);
            return __ctrl;
        }
        
        private void __BuildControl__control109(Telerik.Web.UI.AjaxSettingsCollection __ctrl) {
            Telerik.Web.UI.AjaxSetting __ctrl1 = this.__BuildControl__control110();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.AjaxSetting __ctrl2 = this.__BuildControl__control116();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.AjaxSetting __ctrl3 = this.__BuildControl__control120();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.AjaxSetting __ctrl4 = this.__BuildControl__control124();
            __ctrl.Add(__ctrl4);
            Telerik.Web.UI.AjaxSetting __ctrl5 = this.__BuildControl__control128();
            __ctrl.Add(__ctrl5);
            Telerik.Web.UI.AjaxSetting __ctrl6 = this.__BuildControl__control133();
            __ctrl.Add(__ctrl6);
            Telerik.Web.UI.AjaxSetting __ctrl7 = this.__BuildControl__control140();
            __ctrl.Add(__ctrl7);
            Telerik.Web.UI.AjaxSetting __ctrl8 = this.__BuildControl__control144();
            __ctrl.Add(__ctrl8);
        }
        
        private Telerik.Web.UI.RadAjaxManager __BuildControlRadAjaxManager1() {
            Telerik.Web.UI.RadAjaxManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadAjaxManager();
            this.RadAjaxManager1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadAjaxManager1";
            __ctrl.UpdatePanelsRenderMode = System.Web.UI.UpdatePanelRenderMode.Inline;
            this.__BuildControl__control109(__ctrl.AjaxSettings);
            __ctrl.AjaxRequest += new Telerik.Web.UI.RadAjaxControl.AjaxRequestDelegate(this.RadAjaxManager1_AjaxRequest);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadAjaxLoadingPanel __BuildControlRadAjaxLoadingPanel1() {
            Telerik.Web.UI.RadAjaxLoadingPanel __ctrl;
            __ctrl = new Telerik.Web.UI.RadAjaxLoadingPanel();
            this.RadAjaxLoadingPanel1 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadAjaxLoadingPanel1";
            __ctrl.EnableSkinTransparency = true;
            __ctrl.BackgroundPosition = Telerik.Web.UI.AjaxLoadingPanelBackgroundPosition.Center;
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadWindow __BuildControlContactDialog() {
            Telerik.Web.UI.RadWindow __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindow();
            this.ContactDialog = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "ContactDialog";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(400);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(800);
            __ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(150);
            __ctrl.ReloadOnShow = true;
            __ctrl.ShowContentDuringLoad = false;
            __ctrl.VisibleOnPageLoad = false;
            __ctrl.Modal = true;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
            __ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            __ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            __ctrl.NavigateUrl = "";
            __ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            __ctrl.VisibleStatusbar = false;
            __ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ContactPgLblSvrContactDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadWindow __BuildControlDistListDialog() {
            Telerik.Web.UI.RadWindow __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindow();
            this.DistListDialog = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "DistListDialog";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(400);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(500);
            __ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(150);
            __ctrl.ReloadOnShow = true;
            __ctrl.ShowContentDuringLoad = false;
            __ctrl.VisibleOnPageLoad = false;
            __ctrl.Modal = true;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
            __ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            __ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            __ctrl.NavigateUrl = "";
            __ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            __ctrl.VisibleStatusbar = false;
            __ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "DistributionPgListDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadWindow __BuildControlImportDialog() {
            Telerik.Web.UI.RadWindow __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindow();
            this.ImportDialog = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "ImportDialog";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(400);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(460);
            __ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(150);
            __ctrl.ReloadOnShow = true;
            __ctrl.ShowContentDuringLoad = false;
            __ctrl.VisibleOnPageLoad = false;
            __ctrl.Modal = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
            __ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            __ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            __ctrl.NavigateUrl = "";
            __ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            __ctrl.VisibleStatusbar = false;
            __ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "ImportPgImportDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadWindow __BuildControlLookupDialog() {
            Telerik.Web.UI.RadWindow __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindow();
            this.LookupDialog = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "LookupDialog";
            __ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(400);
            __ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(550);
            __ctrl.Left = System.Web.UI.WebControls.Unit.Pixel(150);
            __ctrl.ReloadOnShow = true;
            __ctrl.ShowContentDuringLoad = false;
            __ctrl.VisibleOnPageLoad = false;
            __ctrl.Modal = false;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "display:none;");
            __ctrl.Behaviors = Telerik.Web.UI.WindowBehaviors.Default;
            __ctrl.InitialBehaviors = Telerik.Web.UI.WindowBehaviors.None;
            __ctrl.NavigateUrl = "";
            __ctrl.Top = System.Web.UI.WebControls.Unit.Empty;
            __ctrl.VisibleStatusbar = false;
            __ctrl.Title = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvLookupDialog"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control148(Telerik.Web.UI.WindowCollection __ctrl) {
            Telerik.Web.UI.RadWindow __ctrl1 = this.__BuildControlContactDialog();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadWindow __ctrl2 = this.__BuildControlDistListDialog();
            __ctrl.Add(__ctrl2);
            Telerik.Web.UI.RadWindow __ctrl3 = this.__BuildControlImportDialog();
            __ctrl.Add(__ctrl3);
            Telerik.Web.UI.RadWindow __ctrl4 = this.__BuildControlLookupDialog();
            __ctrl.Add(__ctrl4);
        }
        
        private Telerik.Web.UI.RadWindowLocalization __BuildControl__control149() {
            Telerik.Web.UI.RadWindowLocalization __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindowLocalization();
            __ctrl.OK = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrOk"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Cancel = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrCancel"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Close = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrClose"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Maximize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMaximize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Minimize = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrMinimize"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.No = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrNo"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Yes = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrYes"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOff = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOff"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.PinOn = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrPinOn"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Reload = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrReLoad"), System.Globalization.CultureInfo.CurrentCulture);
            __ctrl.Restore = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrRestore"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadWindowManager __BuildControlSingleton() {
            Telerik.Web.UI.RadWindowManager __ctrl;
            __ctrl = new Telerik.Web.UI.RadWindowManager();
            this.Singleton = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "Singleton";
            this.__BuildControl__control148(__ctrl.Windows);
            Telerik.Web.UI.RadWindowLocalization __control150 = this.__BuildControl__control149();
            __ctrl.Localization = ((Telerik.Web.UI.RadWindowLocalization)(__control150));
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control152() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "Edit";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrEdit"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private Telerik.Web.UI.RadMenuItem __BuildControl__control153() {
            Telerik.Web.UI.RadMenuItem __ctrl;
            __ctrl = new Telerik.Web.UI.RadMenuItem();
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.Value = "Delete";
            __ctrl.Text = System.Convert.ToString(base.GetGlobalResourceObject("Translation", "GeneralLblSvrDelete"), System.Globalization.CultureInfo.CurrentCulture);
            return __ctrl;
        }
        
        private void __BuildControl__control151(Telerik.Web.UI.RadMenuItemCollection __ctrl) {
            Telerik.Web.UI.RadMenuItem __ctrl1 = this.__BuildControl__control152();
            __ctrl.Add(__ctrl1);
            Telerik.Web.UI.RadMenuItem __ctrl2 = this.__BuildControl__control153();
            __ctrl.Add(__ctrl2);
        }
        
        private void __BuildControl__control154(Telerik.Web.UI.AnimationSettings __ctrl) {
            __ctrl.Duration = 200;
            __ctrl.Type = Telerik.Web.UI.AnimationType.OutQuint;
        }
        
        private Telerik.Web.UI.RadContextMenu __BuildControlRadContextMenu3() {
            Telerik.Web.UI.RadContextMenu __ctrl;
            __ctrl = new Telerik.Web.UI.RadContextMenu();
            this.RadContextMenu3 = __ctrl;
            ((System.Web.UI.Control)(__ctrl)).ApplyStyleSheetSkin(this);
            __ctrl.ID = "RadContextMenu3";
            __ctrl.OnClientItemClicked = "RadContextMenu3_ClientItemClicked";
            this.__BuildControl__control151(__ctrl.Items);
            this.__BuildControl__control154(__ctrl.CollapseAnimation);
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlnodeValueHiddenField() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.nodeValueHiddenField = __ctrl;
            __ctrl.ID = "nodeValueHiddenField";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControlnewNodeValue() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.newNodeValue = __ctrl;
            __ctrl.ID = "newNodeValue";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControleditedNodeValue() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.editedNodeValue = __ctrl;
            __ctrl.ID = "editedNodeValue";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControltxtnodeval() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.txtnodeval = __ctrl;
            __ctrl.ID = "txtnodeval";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControltxtnodecat() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.txtnodecat = __ctrl;
            __ctrl.ID = "txtnodecat";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControltxtnodeview() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.txtnodeview = __ctrl;
            __ctrl.ID = "txtnodeview";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControltxtnodelevel() {
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            this.txtnodelevel = __ctrl;
            __ctrl.ID = "txtnodelevel";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "hidden");
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivinp() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divinp = __ctrl;
            __ctrl.ID = "divinp";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control155 = this.__BuildControlnodeValueHiddenField();
            __parser.AddParsedSubObject(__control155);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control156 = this.__BuildControlnewNodeValue();
            __parser.AddParsedSubObject(__control156);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control157 = this.__BuildControleditedNodeValue();
            __parser.AddParsedSubObject(__control157);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control158 = this.__BuildControltxtnodeval();
            __parser.AddParsedSubObject(__control158);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control159 = this.__BuildControltxtnodecat();
            __parser.AddParsedSubObject(__control159);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control160 = this.__BuildControltxtnodeview();
            __parser.AddParsedSubObject(__control160);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t"));
            System.Web.UI.HtmlControls.HtmlInputHidden __control161 = this.__BuildControltxtnodelevel();
            __parser.AddParsedSubObject(__control161);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = __ctrl;
            __ctrl.ID = "form1";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "height: 100%; padding: 0; margin: 0;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadScriptManager __control162 = this.__BuildControlscm();
            __parser.AddParsedSubObject(__control162);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadStyleSheetManager __control163 = this.__BuildControlRadStyleSheetManager1();
            __parser.AddParsedSubObject(__control163);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadSplitter __control164 = this.__BuildControlRadSplitter1();
            __parser.AddParsedSubObject(__control164);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxManager __control165 = this.__BuildControlRadAjaxManager1();
            __parser.AddParsedSubObject(__control165);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadAjaxLoadingPanel __control166 = this.__BuildControlRadAjaxLoadingPanel1();
            __parser.AddParsedSubObject(__control166);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            Telerik.Web.UI.RadWindowManager __control167 = this.__BuildControlSingleton();
            __parser.AddParsedSubObject(__control167);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            Telerik.Web.UI.RadContextMenu __control168 = this.__BuildControlRadContextMenu3();
            __parser.AddParsedSubObject(__control168);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl __control169 = this.__BuildControldivinp();
            __parser.AddParsedSubObject(__control169);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5707, 422, true));
            return __ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            __ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("html");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("xmlns", "http://www.w3.org/1999/xhtml");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "height: 100%; padding: 0; margin: 0;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.HtmlControls.HtmlHead __control170 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(__control170);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"admin\" style=\"height: 100%; padding: 0; margin: 0;\">\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm __control171 = this.__BuildControlform1();
            __parser.AddParsedSubObject(__control171);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n"));
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("dir", System.Convert.ToString(base.GetGlobalResourceObject("Translation", "TextDirection"), System.Globalization.CultureInfo.CurrentCulture));
            return __ctrl;
        }
        
        private void __BuildControlTree(webadmin_addressbooks_aspx __ctrl) {
            __ctrl.MaintainScrollPositionOnPostBack = true;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/T" +
                    "R/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            System.Web.UI.HtmlControls.HtmlGenericControl __control172 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__control172);
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.webadmin_addressbooks_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.webadmin_addressbooks_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        public override int GetTypeHashCode() {
            return 1820928077;
        }
        
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
