using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class WebAdmin_ServerStatus_SearchLogs
{
    protected RadScriptBlock RadScriptBlock1;
    protected HtmlForm form1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadDockLayout RadDockLayout1;
    protected RadDockZone RadDockZone1;
    protected RadDock RadDock1;
    protected RadioButtonList RadioOption;
    protected RadDockZone RadDockZone2;
    protected RadDock RadDock2;
    protected RadToolBar stoolmain;
    protected TextBox txtsend;
    protected TextBox txtrecp;
    protected RadDatePicker RadDatePicker1;
    protected RadDatePicker RadDatePicker2;
    protected RadGrid RadGrid1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        BuildControlTree();
        Request.ValidateInput();
    }

    private string GetTranslation(string key)
    {
        return Convert.ToString(GetGlobalResourceObject("Translation", key), CultureInfo.CurrentCulture);
    }

    private void BuildControlTree()
    {
        MaintainScrollPositionOnPostBack = true;
        InitializeCulture();
        Controls.Add(new LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n"));
        Controls.Add(BuildHtml());
    }

    private HtmlGenericControl BuildHtml()
    {
        HtmlGenericControl html = new HtmlGenericControl("html");
        html.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
        html.Controls.Add(new LiteralControl("\r\n"));
        html.Controls.Add(BuildHead());
        html.Controls.Add(new LiteralControl("\r\n<body class=\"admin\">\r\n    "));
        html.Controls.Add(BuildForm());
        html.Controls.Add(new LiteralControl("\r\n</body>\r\n"));
        html.Attributes["dir"] = GetTranslation("TextDirection");
        return html;
    }

    private HtmlHead BuildHead()
    {
        HtmlHead head = new HtmlHead("head");

        HtmlTitle title = new HtmlTitle();
        title.Text = GetTranslation("SearchPgTitleSearchLogs");
        head.Controls.Add(title);

        RadScriptBlock1 = new RadScriptBlock();
        RadScriptBlock1.ID = "RadScriptBlock1";
        RadScriptBlock1.SetRenderMethodDelegate(RenderScriptBlock);
        head.Controls.Add(RadScriptBlock1);

        return head;
    }

    private void RenderScriptBlock(HtmlTextWriter writer, Control container)
    {
        writer.Write("\r\n    <script type=\"text/javascript\">\r\n    var RadGrid1;\r\n    var RadioOption;\r\n    var panel1 = \"panel1\";\r\n    var panel2 = \"panel2\";\r\n    var RadAjaxManager1;\r\n\r\n    function pageLoad(sender, eventArgs)\r\n    {\r\n        RadGrid1 = \"");
        writer.Write(RadGrid1.ClientID);
        writer.Write("\";\r\n        RadioOption = \"");
        writer.Write(RadioOption.ClientID);
        writer.Write("\";\r\n        RadAjaxManager1 = \"");
        writer.Write(RadAjaxManager1.ClientID);
        writer.Write("\";\r\n        InitNode();\r\n    }\r\n    </script>\r\n    ");
    }

    private HtmlForm BuildForm()
    {
        form1 = new HtmlForm();
        form1.ID = "form1";

        form1.Controls.Add(new LiteralControl("\r\n    "));
        form1.Controls.Add(BuildScriptManager());
        form1.Controls.Add(new LiteralControl("\r\n    "));

        RadStyleSheetManager1 = new RadStyleSheetManager();
        RadStyleSheetManager1.ID = "RadStyleSheetManager1";
        form1.Controls.Add(RadStyleSheetManager1);
        form1.Controls.Add(new LiteralControl("\r\n\t"));

        RadFormDecorator1 = new RadFormDecorator();
        RadFormDecorator1.ApplyStyleSheetSkin(this);
        RadFormDecorator1.ID = "RadFormDecorator1";
        form1.Controls.Add(RadFormDecorator1);
        form1.Controls.Add(new LiteralControl("\r\n    "));

        form1.Controls.Add(BuildDockLayout());
        form1.Controls.Add(new LiteralControl("\r\n    "));
        form1.Controls.Add(BuildGrid());
        form1.Controls.Add(new LiteralControl("\r\n    "));
        form1.Controls.Add(BuildAjaxManager());
        form1.Controls.Add(new LiteralControl("\r\n    "));

        RadAjaxLoadingPanel1 = new RadAjaxLoadingPanel();
        RadAjaxLoadingPanel1.ApplyStyleSheetSkin(this);
        RadAjaxLoadingPanel1.ID = "RadAjaxLoadingPanel1";
        RadAjaxLoadingPanel1.EnableSkinTransparency = true;
        RadAjaxLoadingPanel1.BackgroundPosition = AjaxLoadingPanelBackgroundPosition.Center;
        RadAjaxLoadingPanel1.Controls.Add(new LiteralControl("\r\n    "));
        form1.Controls.Add(RadAjaxLoadingPanel1);
        form1.Controls.Add(new LiteralControl("\r\n    "));

        form1.Controls.Add(BuildWindowManager());
        form1.Controls.Add(new LiteralControl("\r\n    "));

        return form1;
    }

    private RadScriptManager BuildScriptManager()
    {
        scm = new RadScriptManager();
        scm.ID = "scm";
        scm.AsyncPostBackTimeout = 300;
        scm.Services.Add(new System.Web.UI.ServiceReference("../AdminService.asmx"));
        scm.Scripts.Add(new System.Web.UI.ScriptReference("Scripts.WebAdmin.ServerStatus.Scripts.SearchLogs.js", "Scripts"));
        scm.Scripts.Add(new System.Web.UI.ScriptReference("Scripts.Scripts.Utility.js", "Scripts"));
        return scm;
    }

    private RadDockLayout BuildDockLayout()
    {
        RadDockLayout1 = new RadDockLayout();
        RadDockLayout1.ID = "RadDockLayout1";
        RadDockLayout1.Controls.Add(new LiteralControl("\r\n        <table>\r\n            <tr>\r\n                <td nowrap=\"nowrap\" valign=\"top\">\r\n                    "));

        RadDockZone1 = new RadDockZone();
        RadDockZone1.ApplyStyleSheetSkin(this);
        RadDockZone1.ID = "RadDockZone1";
        RadDockZone1.Width = Unit.Pixel(300);
        RadDock1 = new RadDock();
        RadDock1.ApplyStyleSheetSkin(this);
        RadDock1.ContentTemplate = new CompiledTemplateBuilder(BuildSearchOptionContent);
        RadDock1.ID = "RadDock1";
        RadDock1.DefaultCommands = Telerik.Web.UI.Dock.DefaultCommands.ExpandCollapse;
        RadDock1.Title = GetTranslation("SearchPgSearchOption");
        RadDockZone1.Controls.Add(RadDock1);
        RadDockLayout1.Controls.Add(RadDockZone1);

        RadDockLayout1.Controls.Add(new LiteralControl("\r\n                </td>\r\n                <td nowrap=\"nowrap\" valign=\"top\">\r\n                    "));

        RadDockZone2 = new RadDockZone();
        RadDockZone2.ApplyStyleSheetSkin(this);
        RadDockZone2.ID = "RadDockZone2";
        RadDockZone2.Width = Unit.Pixel(450);
        RadDock2 = new RadDock();
        RadDock2.ApplyStyleSheetSkin(this);
        RadDock2.ContentTemplate = new CompiledTemplateBuilder(BuildSearchFieldsContent);
        RadDock2.ID = "RadDock2";
        RadDock2.DefaultCommands = Telerik.Web.UI.Dock.DefaultCommands.ExpandCollapse;
        RadDockZone2.Controls.Add(RadDock2);
        RadDockLayout1.Controls.Add(RadDockZone2);

        RadDockLayout1.Controls.Add(new LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    "));
        return RadDockLayout1;
    }

    private void BuildSearchOptionContent(Control container)
    {
        container.Controls.Add(new LiteralControl("\r\n                                <div class=\"Container\">\r\n                                    "));

        RadioOption = new RadioButtonList();
        RadioOption.ApplyStyleSheetSkin(this);
        RadioOption.ID = "RadioOption";
        ListItem sentOutItem = new ListItem();
        sentOutItem.Value = "0";
        sentOutItem.Selected = true;
        sentOutItem.Text = GetTranslation("SearchPgSearchForAMailSentOut");
        RadioOption.Items.Add(sentOutItem);
        container.Controls.Add(RadioOption);

        container.Controls.Add(new LiteralControl("\r\n\t\t\t\t\t\t\t    </div>\r\n                            "));
    }

    private void BuildSearchFieldsContent(Control container)
    {
        container.Controls.Add(BuildToolBar());
        container.Controls.Add(CreateFormLabel("GeneralLblSvrSenderAddress"));

        txtsend = new TextBox();
        txtsend.ApplyStyleSheetSkin(this);
        txtsend.ID = "txtsend";
        txtsend.Width = Unit.Pixel(300);
        container.Controls.Add(txtsend);

        container.Controls.Add(CreateFormLabel("GeneralLblSvrRecipientAddress"));

        txtrecp = new TextBox();
        txtrecp.ApplyStyleSheetSkin(this);
        txtrecp.ID = "txtrecp";
        txtrecp.Width = Unit.Pixel(300);
        container.Controls.Add(txtrecp);

        container.Controls.Add(CreateFormLabel("GeneralLblSvrSendTime"));
        container.Controls.Add(CreateFormLabel("GeneralLblSvrFrom"));

        RadDatePicker1 = CreateDatePicker("RadDatePicker1");
        container.Controls.Add(RadDatePicker1);

        container.Controls.Add(CreateFormLabel("GeneralLblSvrTo"));

        RadDatePicker2 = CreateDatePicker("RadDatePicker2");
        container.Controls.Add(RadDatePicker2);

        container.Controls.Add(CreateFormLabel("SearchPgSearchExpression"));
    }

    private RadToolBar BuildToolBar()
    {
        stoolmain = new RadToolBar();
        stoolmain.ApplyStyleSheetSkin(this);
        stoolmain.ID = "stoolmain";
        stoolmain.OnClientButtonClicked = "stoolmain_ClientButtonClicked";
        stoolmain.Attributes["style"] = "width: 100%;";

        RadToolBarButton searchButton = new RadToolBarButton();
        searchButton.SkinID = "Search";
        searchButton.ApplyStyleSheetSkin(this);
        searchButton.Value = "Search";
        searchButton.Text = GetTranslation("GeneralLblSvrSearch");
        stoolmain.Items.Add(searchButton);

        stoolmain.CollapseAnimation.Duration = 200;
        stoolmain.CollapseAnimation.Type = AnimationType.OutQuint;
        return stoolmain;
    }

    private HtmlGenericControl CreateFormLabel(string key)
    {
        HtmlGenericControl label = new HtmlGenericControl("span");
        label.Attributes["class"] = "formlabel";
        label.InnerHtml = GetTranslation(key);
        return label;
    }

    private RadDatePicker CreateDatePicker(string id)
    {
        RadDatePicker picker = new RadDatePicker();
        picker.ApplyStyleSheetSkin(this);
        picker.ID = id;
        picker.MinDate = new DateTime(2008, 1, 1);
        picker.MaxDate = DateTime.MaxValue.Date;
        picker.DateInput.DateFormat = "d/M/yyyy";
        return picker;
    }

    private RadGrid BuildGrid()
    {
        RadGrid1 = new RadGrid();
        RadGrid1.ApplyStyleSheetSkin(this);
        RadGrid1.ID = "RadGrid1";
        RadGrid1.ShowGroupPanel = false;
        RadGrid1.AllowFilteringByColumn = false;
        RadGrid1.ShowStatusBar = true;
        RadGrid1.AllowPaging = true;
        RadGrid1.AllowSorting = true;
        RadGrid1.AllowCustomPaging = true;
        RadGrid1.VirtualItemCount = 10;
        RadGrid1.GridLines = GridLines.None;
        RadGrid1.HorizontalAlign = HorizontalAlign.NotSet;
        RadGrid1.AllowMultiRowEdit = false;
        RadGrid1.AllowMultiRowSelection = false;
        RadGrid1.AutoGenerateColumns = false;

        RadGrid1.ClientSettings.AllowColumnHide = true;
        RadGrid1.ClientSettings.AllowColumnsReorder = true;
        RadGrid1.ClientSettings.AllowDragToGroup = false;
        RadGrid1.ClientSettings.ReorderColumnsOnClient = true;
        RadGrid1.ClientSettings.AllowKeyboardNavigation = true;
        RadGrid1.ClientSettings.Resizing.AllowColumnResize = true;
        RadGrid1.ClientSettings.Resizing.ResizeGridOnColumnResize = true;
        RadGrid1.ClientSettings.Selecting.AllowRowSelect = true;

        RadGrid1.PagerStyle.Mode = GridPagerMode.Advanced;

        GridTableView tableView = RadGrid1.MasterTableView;
        tableView.CommandItemDisplay = GridCommandItemDisplay.None;

        GridRowIndicatorColumn rowIndicatorColumn = new GridRowIndicatorColumn();
        rowIndicatorColumn.HeaderStyle.Width = Unit.Pixel(20);
        tableView.RowIndicatorColumn = rowIndicatorColumn;

        GridExpandColumn expandColumn = new GridExpandColumn();
        expandColumn.HeaderStyle.Width = Unit.Pixel(20);
        tableView.ExpandCollapseColumn = expandColumn;

        GridTemplateColumn logColumn = new GridTemplateColumn();
        logColumn.ItemTemplate = new CompiledTemplateBuilder(BuildLogItemTemplate);
        logColumn.DataField = "ID";
        logColumn.UniqueName = "ID";
        logColumn.Groupable = false;
        logColumn.AllowFiltering = false;
        logColumn.ItemStyle.Wrap = true;
        logColumn.HeaderText = GetTranslation("DefaultPgLblSvrLogStep5");
        tableView.Columns.Add(logColumn);

        RadGrid1.NeedDataSource += new GridNeedDataSourceEventHandler(RadGrid1_NeedDataSource);
        return RadGrid1;
    }

    private void BuildLogItemTemplate(Control container)
    {
        LiteralControl logItem = new LiteralControl();
        logItem.DataBinding += new EventHandler(LogItem_DataBinding);
        container.Controls.Add(logItem);
    }

    private void LogItem_DataBinding(object sender, EventArgs e)
    {
        LiteralControl logItem = (LiteralControl)sender;
        object dataItem = ((GridItem)logItem.BindingContainer).DataItem;
        string detailsId = GetDetailsID(DataBinder.Eval(dataItem, "ID"));

        logItem.Text = "\r\n                        <span>" + HttpUtility.HtmlEncode(Convert.ToString(DataBinder.Eval(dataItem, "MainText"), CultureInfo.CurrentCulture))
            + "</span>\r\n                        <div visible=\"" + HttpUtility.HtmlAttributeEncode(CheckDetails(DataBinder.Eval(dataItem, "Details")).ToString())
            + "\">\r\n                            <a href=\"javascript:;\" onclick=\"ToggleDetails('" + detailsId + "');\">"
            + GetTranslation("GeneralLblDetail")
            + " :</a>\r\n                            <div id=\"" + detailsId
            + "\" style=\"display: none;\">\r\n                                <span>" + HttpUtility.HtmlEncode(Convert.ToString(DataBinder.Eval(dataItem, "Details"), CultureInfo.CurrentCulture))
            + "</span>\r\n                            </div>\r\n                        </div>\r\n                        <hr />\r\n                    ";
    }

    private RadAjaxManager BuildAjaxManager()
    {
        RadAjaxManager1 = new RadAjaxManager();
        RadAjaxManager1.ApplyStyleSheetSkin(this);
        RadAjaxManager1.ID = "RadAjaxManager1";
        RadAjaxManager1.UpdatePanelsRenderMode = UpdatePanelRenderMode.Inline;

        AjaxSetting managerSetting = new AjaxSetting();
        managerSetting.AjaxControlID = "RadAjaxManager1";
        managerSetting.UpdatedControls.Add(CreateGridUpdatedControl());
        RadAjaxManager1.AjaxSettings.Add(managerSetting);

        AjaxSetting gridSetting = new AjaxSetting();
        gridSetting.AjaxControlID = "RadGrid1";
        gridSetting.UpdatedControls.Add(CreateGridUpdatedControl());
        RadAjaxManager1.AjaxSettings.Add(gridSetting);

        RadAjaxManager1.AjaxRequest += new RadAjaxControl.AjaxRequestDelegate(RadAjaxManager1_AjaxRequest);
        return RadAjaxManager1;
    }

    private AjaxUpdatedControl CreateGridUpdatedControl()
    {
        AjaxUpdatedControl updatedControl = new AjaxUpdatedControl();
        updatedControl.ControlID = "RadGrid1";
        updatedControl.LoadingPanelID = "RadAjaxLoadingPanel1";
        return updatedControl;
    }

    private RadWindowManager BuildWindowManager()
    {
        Singleton = new RadWindowManager();
        Singleton.ApplyStyleSheetSkin(this);
        Singleton.ID = "Singleton";

        RadWindowLocalization localization = new RadWindowLocalization();
        localization.OK = GetTranslation("GeneralLblSvrOk");
        localization.Cancel = GetTranslation("GeneralLblSvrCancel");
        localization.Close = GetTranslation("GeneralLblSvrClose");
        localization.Maximize = GetTranslation("GeneralLblSvrMaximize");
        localization.Minimize = GetTranslation("GeneralLblSvrMinimize");
        localization.No = GetTranslation("GeneralLblSvrNo");
        localization.Yes = GetTranslation("GeneralLblSvrYes");
        localization.PinOff = GetTranslation("GeneralLblSvrPinOff");
        localization.PinOn = GetTranslation("GeneralLblSvrPinOn");
        localization.Reload = GetTranslation("GeneralLblSvrReLoad");
        localization.Restore = GetTranslation("GeneralLblSvrRestore");
        Singleton.Localization = localization;

        return Singleton;
    }
}
