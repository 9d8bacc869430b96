// Controls of the page that its markup or generated class creates and the code uses.
public partial class WebAdmin_AddressBooks
{
    protected global::Telerik.Web.UI.RadWindow ContactDialog;
    protected global::Telerik.Web.UI.RadWindow DistListDialog;
    protected global::Telerik.Web.UI.RadWindow ImportDialog;
    protected global::Telerik.Web.UI.RadWindow LookupDialog;
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu3;
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    protected global::Telerik.Web.UI.RadGrid RadGrid2;
    protected global::Telerik.Web.UI.RadGrid RadGrid3;
    protected global::Telerik.Web.UI.RadGrid RadGrid4;
    protected global::Telerik.Web.UI.RadPane RadPane1;
    protected global::Telerik.Web.UI.RadPane RadPane2;
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected global::Telerik.Web.UI.RadSplitBar RadSplitbar1;
    protected global::Telerik.Web.UI.RadSplitter RadSplitter1;
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divinp;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden editedNodeValue;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl gridcontainer;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden nodeValueHiddenField;
    protected global::Telerik.Web.UI.RadScriptManager scm;
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    protected global::Telerik.Web.UI.RadTreeView tv;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu tvContextMenu1;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu tvContextMenu2;
    protected global::Telerik.Web.UI.RadTreeViewContextMenu tvContextMenu3;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodecat;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodelevel;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodeval;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtnodeview;
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden newNodeValue;
}
