public partial class WebMail_Setting {
    
    /// <summary>
    /// RadScriptBlock1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    
    /// <summary>
    /// RadTreeViewContextMenuEmpty control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuEmpty;
    
    /// <summary>
    /// MainContextMenu control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu;
    
    /// <summary>
    /// MainContextMenu2 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu2;
    
    /// <summary>
    /// RadTreeViewContextMenuContact control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact;
    
    /// <summary>
    /// RadTreeViewContextMenuContact1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact1;
    
    /// <summary>
    /// RadTreeViewContextMenuContact2 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact2;
    
    /// <summary>
    /// RadTreeViewSideNav control.
    /// </summary>
    protected global::Telerik.Web.UI.RadTreeView RadTreeViewSideNav;
    
    /// <summary>
    /// RadPane1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadPane RadPane1;
    
    /// <summary>
    /// RadSplitbar1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadSplitBar RadSplitbar1;
    
    /// <summary>
    /// RadPane2 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadPane RadPane2;
    
    /// <summary>
    /// RadSplitter1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadSplitter RadSplitter1;
    
    /// <summary>
    /// RadAjaxManager1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    /// <summary>
    /// RadAjaxLoadingPanel1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    
    /// <summary>
    /// RadWindowManager1 control.
    /// </summary>
    protected global::Telerik.Web.UI.RadWindowManager RadWindowManager1;
    
    /// <summary>
    /// nodeValueHiddenField control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden nodeValueHiddenField;
    
    /// <summary>
    /// newNodeValue control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden newNodeValue;
    
    /// <summary>
    /// editedNodeValue control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden editedNodeValue;
    
    /// <summary>
    /// divinp control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divinp;
    
    /// <summary>
    /// header control.
    /// </summary>
    protected global::ASP.control_header_ascx header;
}
