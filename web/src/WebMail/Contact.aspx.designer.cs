#pragma warning disable 1591

/// <summary>
///_WebMail_Contact 的類別。
///</summary>
/// <remarks>
///自動產生的欄位。
///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
///</remarks>
public partial class WebMail_Contact {
    
    /// <summary>
    ///header 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::ASP.control_header_ascx header;
    
    /// <summary>
    ///RadScriptBlock1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    
    /// <summary>
    ///RadTreeViewContextMenuEmpty 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuEmpty;
    
    /// <summary>
    ///MainContextMenu 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu;
    
    /// <summary>
    ///MainContextMenu2 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu MainContextMenu2;
    
    /// <summary>
    ///RadTreeViewContextMenuContact 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact;
    
    /// <summary>
    ///RadTreeViewContextMenuContact1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact1;
    
    /// <summary>
    ///RadTreeViewContextMenuContact2 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeViewContextMenu RadTreeViewContextMenuContact2;
    
    /// <summary>
    ///RadTreeViewSideNav 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTreeView RadTreeViewSideNav;
    
    /// <summary>
    ///RadPane1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadPane RadPane1;
    
    /// <summary>
    ///RadSplitbar1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadSplitBar RadSplitbar1;
    
    /// <summary>
    ///mainToolBar 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolBar mainToolBar;
    
    /// <summary>
    ///lblerror 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblerror;
    
    /// <summary>
    ///lblFolderName 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblFolderName;
    
    /// <summary>
    ///txtsearch 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadTextBox txtsearch;
    
    /// <summary>
    ///RadGrid1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    
    /// <summary>
    ///gridcontainer 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl gridcontainer;
    
    /// <summary>
    ///RadPane2 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadPane RadPane2;
    
    /// <summary>
    ///RadSplitter1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadSplitter RadSplitter1;
    
    /// <summary>
    ///RadContextMenu1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    
    /// <summary>
    ///RadContextMenuDataList 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenuDataList;
    
    /// <summary>
    ///RadioSearchOption 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RadioButtonList RadioSearchOption;
    
    /// <summary>
    ///cmdfind 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdfind;
    
    /// <summary>
    ///cmdcancel 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    
    /// <summary>
    ///findpanel 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip findpanel;
    
    /// <summary>
    ///RadAjaxManager1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    /// <summary>
    ///RadAjaxLoadingPanel1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    
    /// <summary>
    ///ImportDialog 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadWindow ImportDialog;
    
    /// <summary>
    ///FoldersDialog 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadWindow FoldersDialog;
    
    /// <summary>
    ///RadWindowManager1 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::Telerik.Web.UI.RadWindowManager RadWindowManager1;
    
    /// <summary>
    ///nodeValueHiddenField 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden nodeValueHiddenField;
    
    /// <summary>
    ///newNodeValue 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden newNodeValue;
    
    /// <summary>
    ///editedNodeValue 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden editedNodeValue;
    
    /// <summary>
    ///isfindct 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden isfindct;
    
    /// <summary>
    ///divinp 控制項。
    ///</summary>
    /// <remarks>
    ///自動產生的欄位。
    ///若要進行修改，請將宣告從設計師檔案移到程式碼後置檔案。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divinp;
}
