using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ASP {
    
    
    public class webadmin_alias_lookupuser1_aspx : global::WebAdmin_Alias_LookupUser1, System.Web.IHttpHandler {
        
        public webadmin_alias_lookupuser1_aspx() {
            AppRelativeVirtualPath = "~/WebAdmin/Alias/LookupUser1.aspx";
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildPage();
            Request.ValidateInput();
        }
        
        private string Translate(string key) {
            return Convert.ToString(GetGlobalResourceObject("Translation", key), CultureInfo.CurrentCulture);
        }
        
        private string CurrentAccountName() {
            return Convert.ToString(Eval("AccountName"), CultureInfo.CurrentCulture);
        }
        
        private static string ScriptArgument(string value) {
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value));
        }
        
        private void BuildPage() {
            MaintainScrollPositionOnPostBack = true;
            InitializeCulture();
            Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
            Controls.Add(BuildHtml());
        }
        
        private HtmlGenericControl BuildHtml() {
            HtmlGenericControl html = new HtmlGenericControl("html");
            html.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            html.Controls.Add(new LiteralControl("\r\n"));
            html.Controls.Add(BuildHead());
            html.Controls.Add(new LiteralControl("\r\n<body class=\"admin\">\r\n    "));
            html.Controls.Add(BuildForm());
            html.Controls.Add(new LiteralControl("\r\n</body>\r\n"));
            html.Attributes["dir"] = Translate("TextDirection");
            return html;
        }
        
        private HtmlHead BuildHead() {
            HtmlHead head = new HtmlHead("head");
            
            HtmlTitle title = new HtmlTitle();
            title.Controls.Add(new LiteralControl(Translate("LookUpUserPgLblSvrTitle")));
            head.Controls.Add(title);
            
            RadScriptBlock1 = new RadScriptBlock();
            RadScriptBlock1.ID = "RadScriptBlock1";
            RadScriptBlock1.Controls.Add(new LiteralControl("\r\n    <script type=\"text/javascript\">\r\n    var dom = \"dom\";\r\n\r\n    function pageLoad(sender, eventArgs)\r\n    {\r\n        Init();\r\n    }\r\n    </script>\r\n\t"));
            head.Controls.Add(RadScriptBlock1);
            
            return head;
        }
        
        private HtmlForm BuildForm() {
            form1 = new HtmlForm();
            form1.ID = "form1";
            form1.Controls.Add(new LiteralControl("\r\n    "));
            
            scm = new RadScriptManager();
            scm.ID = "scm";
            scm.Scripts.Add(new ScriptReference { Assembly = "Scripts", Name = "Scripts.WebAdmin.Alias.Scripts.LookupUser1.js" });
            scm.Scripts.Add(new ScriptReference { Assembly = "Scripts", Name = "Scripts.Scripts.Utility.js" });
            form1.Controls.Add(scm);
            form1.Controls.Add(new LiteralControl("\r\n    "));
            
            RadStyleSheetManager1 = new RadStyleSheetManager();
            RadStyleSheetManager1.ID = "RadStyleSheetManager1";
            form1.Controls.Add(RadStyleSheetManager1);
            form1.Controls.Add(new LiteralControl("\r\n    "));
            
            RadFormDecorator1 = new RadFormDecorator();
            RadFormDecorator1.ApplyStyleSheetSkin(this);
            RadFormDecorator1.ID = "RadFormDecorator1";
            form1.Controls.Add(RadFormDecorator1);
            form1.Controls.Add(new LiteralControl("\r\n    <table class=\"info-table1\">\r\n        <tr>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                "));
            
            HtmlGenericControl domainLabel = new HtmlGenericControl("span");
            domainLabel.Controls.Add(new LiteralControl(Translate("GeneralLblSvrDomainName")));
            form1.Controls.Add(domainLabel);
            form1.Controls.Add(new LiteralControl("</td>\r\n            <td nowrap=\"nowrap\" valign=\"top\">\r\n                <span id=\"dom\"></span></td>\r\n        </tr>\r\n    </table>\r\n    "));
            
            form1.Controls.Add(BuildGrid());
            form1.Controls.Add(new LiteralControl("<br />\r\n\t"));
            
            cmdclose = new HtmlInputButton();
            cmdclose.ID = "cmdclose";
            cmdclose.Attributes["type"] = "button";
            cmdclose.CausesValidation = false;
            cmdclose.Attributes["onclick"] = "CloseLookup();";
            cmdclose.Value = Translate("GeneralLblSvrClose");
            form1.Controls.Add(cmdclose);
            form1.Controls.Add(new LiteralControl("\r\n    "));
            
            RadAjaxManager1 = new RadAjaxManager();
            RadAjaxManager1.ApplyStyleSheetSkin(this);
            RadAjaxManager1.ID = "RadAjaxManager1";
            RadAjaxManager1.UpdatePanelsRenderMode = UpdatePanelRenderMode.Inline;
            AjaxSetting gridSetting = new AjaxSetting();
            gridSetting.AjaxControlID = "RadGrid1";
            gridSetting.UpdatedControls.Add(new AjaxUpdatedControl { ControlID = "RadGrid1", LoadingPanelID = "RadAjaxLoadingPanel1" });
            RadAjaxManager1.AjaxSettings.Add(gridSetting);
            form1.Controls.Add(RadAjaxManager1);
            form1.Controls.Add(new LiteralControl("\r\n\t"));
            
            RadAjaxLoadingPanel1 = new RadAjaxLoadingPanel();
            RadAjaxLoadingPanel1.ApplyStyleSheetSkin(this);
            RadAjaxLoadingPanel1.ID = "RadAjaxLoadingPanel1";
            RadAjaxLoadingPanel1.EnableSkinTransparency = true;
            RadAjaxLoadingPanel1.BackgroundPosition = AjaxLoadingPanelBackgroundPosition.Top;
            RadAjaxLoadingPanel1.Controls.Add(new LiteralControl("\r\n    "));
            form1.Controls.Add(RadAjaxLoadingPanel1);
            form1.Controls.Add(new LiteralControl("\r\n    "));
            
            return form1;
        }
        
        private RadGrid BuildGrid() {
            RadGrid1 = new RadGrid();
            RadGrid1.ApplyStyleSheetSkin(this);
            RadGrid1.ID = "RadGrid1";
            RadGrid1.ShowGroupPanel = false;
            RadGrid1.AllowFilteringByColumn = true;
            RadGrid1.ShowStatusBar = true;
            RadGrid1.AllowPaging = true;
            RadGrid1.AllowSorting = true;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.VirtualItemCount = 10;
            RadGrid1.GridLines = GridLines.None;
            RadGrid1.HorizontalAlign = HorizontalAlign.NotSet;
            RadGrid1.AllowMultiRowEdit = false;
            RadGrid1.AllowMultiRowSelection = true;
            RadGrid1.AutoGenerateColumns = false;
            
            GridClientSettings clientSettings = RadGrid1.ClientSettings;
            clientSettings.AllowColumnHide = true;
            clientSettings.AllowColumnsReorder = true;
            clientSettings.AllowDragToGroup = true;
            clientSettings.ReorderColumnsOnClient = true;
            clientSettings.AllowKeyboardNavigation = true;
            clientSettings.AllowRowsDragDrop = true;
            clientSettings.Resizing.AllowColumnResize = true;
            clientSettings.Resizing.ResizeGridOnColumnResize = true;
            clientSettings.Selecting.AllowRowSelect = true;
            
            RadGrid1.PagerStyle.Mode = GridPagerMode.Advanced;
            
            BuildMasterTableView(RadGrid1.MasterTableView);
            
            RadGrid1.FilterMenu.EnableTheming = true;
            RadGrid1.FilterMenu.CollapseAnimation.Duration = 200;
            RadGrid1.FilterMenu.CollapseAnimation.Type = AnimationType.OutQuint;
            
            RadGrid1.NeedDataSource += new GridNeedDataSourceEventHandler(RadGrid1_NeedDataSource);
            return RadGrid1;
        }
        
        private void BuildMasterTableView(GridTableView tableView) {
            tableView.CommandItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildCommandItem));
            tableView.AllowMultiColumnSorting = true;
            tableView.CommandItemDisplay = GridCommandItemDisplay.Top;
            tableView.ClientDataKeyNames = new string[] { "AccountName" };
            
            GridRowIndicatorColumn rowIndicatorColumn = new GridRowIndicatorColumn();
            rowIndicatorColumn.HeaderStyle.Width = Unit.Pixel(20);
            tableView.RowIndicatorColumn = rowIndicatorColumn;
            
            GridExpandColumn expandColumn = new GridExpandColumn();
            expandColumn.HeaderStyle.Width = Unit.Pixel(20);
            tableView.ExpandCollapseColumn = expandColumn;
            
            GridTemplateColumn insertColumn = new GridTemplateColumn();
            insertColumn.ItemTemplate = new CompiledBindableTemplateBuilder(new BuildTemplateMethod(BuildInsertItem), null);
            insertColumn.Groupable = false;
            insertColumn.Reorderable = false;
            insertColumn.AllowFiltering = false;
            insertColumn.HeaderStyle.Width = Unit.Pixel(20);
            tableView.Columns.Add(insertColumn);
            
            GridTemplateColumn accountColumn = new GridTemplateColumn();
            accountColumn.ItemTemplate = new CompiledBindableTemplateBuilder(new BuildTemplateMethod(BuildAccountItem), null);
            accountColumn.DataField = "AccountName";
            accountColumn.UniqueName = "AccountName";
            accountColumn.SortExpression = "AccountName";
            accountColumn.DataType = typeof(string);
            accountColumn.FilterListOptions = GridFilterListOptions.VaryByDataType;
            accountColumn.HeaderText = Translate("UserPageLblSvrAccountName");
            tableView.Columns.Add(accountColumn);
            
            tableView.Columns.Add(BuildBoundColumn("FirstName", "UserPageLblSvrFirstName"));
            tableView.Columns.Add(BuildBoundColumn("MiddleName", "UserPageLblSvrMiddleName"));
            tableView.Columns.Add(BuildBoundColumn("LastName", "UserPageLblSvrLastName"));
        }
        
        private GridBoundColumn BuildBoundColumn(string dataField, string headerKey) {
            GridBoundColumn column = new GridBoundColumn();
            column.DataField = dataField;
            column.UniqueName = dataField;
            column.HeaderText = Translate(headerKey);
            return column;
        }
        
        private void BuildCommandItem(Control container) {
            container.Controls.Add(new LiteralControl("\r\n                <div style=\"padding:5px 0px;\">\r\n                    "));
            
            LinkButton refreshLink = new LinkButton();
            refreshLink.TemplateControl = this;
            refreshLink.ApplyStyleSheetSkin(this);
            refreshLink.ID = "refreshlink";
            refreshLink.CommandName = "RebindGrid";
            
            Image refreshImage = new Image();
            refreshImage.SkinID = "Refresh";
            refreshImage.ApplyStyleSheetSkin(this);
            refreshImage.ID = "imrefresh";
            refreshLink.Controls.Add(refreshImage);
            refreshLink.Controls.Add(new LiteralControl(Translate("GeneralLblSvrRefresh")));
            
            container.Controls.Add(refreshLink);
            container.Controls.Add(new LiteralControl("\r\n                </div>\r\n            "));
        }
        
        private void BuildInsertItem(Control container) {
            LiteralControl openLink = new LiteralControl();
            openLink.TemplateControl = this;
            openLink.DataBinding += new EventHandler(BindInsertLink);
            container.Controls.Add(openLink);
            
            Image insertImage = new Image();
            insertImage.TemplateControl = this;
            insertImage.SkinID = "InsertItem";
            insertImage.ApplyStyleSheetSkin(this);
            insertImage.ID = "iminsert";
            insertImage.ToolTip = Translate("LookUpUserPgLblSvrClickInsert");
            container.Controls.Add(insertImage);
            
            container.Controls.Add(new LiteralControl("</a>\r\n                    "));
        }
        
        private void BindInsertLink(object sender, EventArgs e) {
            LiteralControl openLink = (LiteralControl)sender;
            openLink.Text = "\r\n                        <a href=\"javascript:;\" onclick=\"InsertEditItem('" + ScriptArgument(CurrentAccountName()) + "');\">";
        }
        
        private void BuildAccountItem(Control container) {
            LiteralControl accountLink = new LiteralControl();
            accountLink.TemplateControl = this;
            accountLink.DataBinding += new EventHandler(BindAccountLink);
            container.Controls.Add(accountLink);
        }
        
        private void BindAccountLink(object sender, EventArgs e) {
            LiteralControl accountLink = (LiteralControl)sender;
            string accountName = CurrentAccountName();
            accountLink.Text = "\r\n                       <a href=\"javascript:;\" title='" + Translate("LookUpUserPgLblSvrClickInsert")
                + "' onclick=\"InsertEditItem('" + ScriptArgument(accountName) + "');\">" + HttpUtility.HtmlEncode(accountName) + "</a>\r\n                    ";
        }
    }
}
