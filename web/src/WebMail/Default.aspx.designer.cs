// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebMail_Default
{
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu2;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected global::Telerik.Web.UI.RadDatePicker RadDatePicker2;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadPane RadPane3;
    protected global::Telerik.Web.UI.RadPane RadPane4;
    protected global::Telerik.Web.UI.RadSplitter RadSplitter2;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact1;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact2;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioDateOption;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioSearchOption;
    protected global::Control_Header header;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden isfindmail;
    protected global::System.Web.UI.WebControls.Label lblFolderName;
    protected global::System.Web.UI.WebControls.Label lblerror;
    protected global::Telerik.Web.UI.RadToolBar mainToolBar;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tt2;
    protected global::System.Web.UI.WebControls.TextBox txtbody;
    protected global::System.Web.UI.WebControls.TextBox txtfrom;
    protected global::System.Web.UI.WebControls.TextBox txtsub;
    protected global::System.Web.UI.WebControls.TextBox txtto;
    protected global::Telerik.Web.UI.RadContextMenu RadGrid_ContextMenu;
    protected global::Telerik.Web.UI.RadTreeView RadTreeViewSideNav;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden autopre;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden checkfre;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden editedNodeValue;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden newNodeValue;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden radGridCmdArg;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden radGridCmdName;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden readalert;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden readreceipt;
}
