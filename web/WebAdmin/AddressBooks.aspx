<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_AddressBooks" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="WebAdmin.Custom.AddressBook" TagPrefix="custom" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>" style="height: 100%; padding: 0; margin: 0;">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AddressBookPgLblSvrSetting") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        RadSplitter1 = "<%= RadSplitter1.ClientID %>";
        RadPane1 = "<%= RadPane1.ClientID %>";
        tv = "<%= tv.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadGrid2 = "<%= RadGrid2.ClientID %>";
        RadGrid3 = "<%= RadGrid3.ClientID %>";
        RadGrid4 = "<%= RadGrid4.ClientID %>";
        RadContextMenu3 = "<%= RadContextMenu3.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        nodeValueHiddenField = "<%= nodeValueHiddenField.ClientID %>";
        newNodeValue = "<%= newNodeValue.ClientID %>";
        editedNodeValue = "<%= editedNodeValue.ClientID %>";
        txtnodeval = "<%= txtnodeval.ClientID %>";
        txtnodecat = "<%= txtnodecat.ClientID %>";
        txtnodeview = "<%= txtnodeview.ClientID %>";
        txtnodelevel = "<%= txtnodelevel.ClientID %>";
        ExceptionFolderSpecifiedAlreadyExist = '<%= GetGlobalResourceObject("Translation", "ExceptionFolderSpecifiedAlreadyExist") %>';
        JavaGlobalAddressBookFolderPleaseMove = '<%= GetGlobalResourceObject("Translation", "JavaGlobalAddressBookFolderPleaseMove") %>';
        AddressBookPgPlsMoveToCustomAddress = '<%= GetGlobalResourceObject("Translation", "AddressBookPgPlsMoveToCustomAddress") %>';
        AddressBookPgLblSvrSetting = '<%= GetGlobalResourceObject("Translation", "AddressBookPgLblSvrSetting") %>';
        JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
        JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
        JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin" style="height: 100%; padding: 0; margin: 0;">
    <form id="form1" runat="server" style="height: 100%; padding: 0; margin: 0;">
    <telerik:RadScriptManager ID="scm" runat="server" AsyncPostBackTimeout="300">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Scripts.AddressBooks.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadSplitter ID="RadSplitter1" runat="server" Width="100%" Height="100%" HeightOffset="0" VisibleDuringInit="false">
        <telerik:RadPane ID="RadPane1" runat="server" Width="18%" Scrolling="Both" PersistScrollPosition="true">
            <telerik:RadTreeView ID="tv" runat="server" AllowNodeEditing="false" ShowLineImages="false" PersistLoadOnDemandNodes="true"
                OnClientContextMenuItemClicked="tv_ClientContextMenuItemClicked" OnClientNodeClicking="tv_ClientNodeClicking"
                OnNodeEdit="tv_NodeEdit" OnNodeClick="tv_NodeClick">
                <ContextMenus>
                    <telerik:RadTreeViewContextMenu ID="tvContextMenu1">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                        <Items>
                            <telerik:RadMenuItem Value="NewFolder" Text="<%$ Resources:Translation, AddressBookPgLblSvrNewAddressBook %>" />
                        </Items>
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="tvContextMenu3">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                        <Items>
                            <telerik:RadMenuItem Value="NewFolder" Text="<%$ Resources:Translation, GeneralLblSvrNewFolder %>" />
                        </Items>
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="tvContextMenu2">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                        <Items>
                            <telerik:RadMenuItem Value="NewFolder" Text="<%$ Resources:Translation, GeneralLblSvrNewFolder %>" />
                            <telerik:RadMenuItem Value="Rename" Text="<%$ Resources:Translation, GeneralLblSvrReName %>" />
                            <telerik:RadMenuItem Value="DeleteFolder" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
                        </Items>
                    </telerik:RadTreeViewContextMenu>
                </ContextMenus>
                <CollapseAnimation Duration="100" Type="OutQuint" />
                <ExpandAnimation Duration="100" />
            </telerik:RadTreeView>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="RadSplitbar1" runat="server" CollapseMode="Backward" />
        <telerik:RadPane ID="RadPane2" runat="server" Width="82%" Scrolling="None">
            <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                <CollapseAnimation Duration="200" Type="OutQuint" />
            </telerik:RadToolBar>
            <div id="gridcontainer" runat="server">
                <telerik:RadGrid ID="RadGrid4" runat="server" ShowGroupPanel="False" AllowFilteringByColumn="True" ShowStatusBar="True"
                    AllowPaging="True" AllowSorting="True" AllowCustomPaging="True" PageSize="50" GridLines="None" AllowMultiRowEdit="False"
                    AllowMultiRowSelection="True" AutoGenerateColumns="False" OnGroupsChanging="RadGrid4_GroupsChanging"
                    OnNeedDataSource="RadGrid4_NeedDataSource" OnRowDrop="RadGrid4_RowDrop">
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True" ReorderColumnsOnClient="True"
                        AllowKeyboardNavigation="True" AllowRowsDragDrop="True" AllowAutoScrollOnDragDrop="False">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <Scrolling AllowScroll="True" UseStaticHeaders="True" />
                    </ClientSettings>
                    <PagerStyle Mode="NextPrevAndNumeric" />
                    <MasterTableView AllowMultiColumnSorting="False" CommandItemDisplay="None" GroupLoadMode="Client" RetrieveAllDataFields="False"
                        ClientDataKeyNames="Name,IsDomainDistributionList">
                        <RowIndicatorColumn><HeaderStyle Width="20px" /></RowIndicatorColumn>
                        <ExpandCollapseColumn><HeaderStyle Width="20px" /></ExpandCollapseColumn>
                        <Columns>
                            <telerik:GridTemplateColumn DataField="IsDomainDistributionList" UniqueName="IsDomainDistributionList" AllowFiltering="False"
                                SortExpression="IsDomainDistributionList" GroupByExpression="IsDomainDistributionList [IsDomainDistributionList] Group By IsDomainDistributionList">
                                <HeaderStyle Width="25px" />
                                <ItemTemplate><%# GetPic4(Eval("IsDomainDistributionList")) %></ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <custom:UsersAliasesBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                            <custom:UsersAliasesBoundColumn DataField="Email" UniqueName="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
                        </Columns>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True"><CollapseAnimation Duration="200" Type="OutQuint" /></FilterMenu>
                </telerik:RadGrid>
                <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="False" AllowFilteringByColumn="True" Visible="False" ShowStatusBar="True"
                    AllowPaging="True" AllowSorting="True" AllowCustomPaging="True" PageSize="50" GridLines="None" AllowMultiRowEdit="False"
                    AllowMultiRowSelection="True" AutoGenerateColumns="False" OnGroupsChanging="RadGrid1_GroupsChanging"
                    OnNeedDataSource="RadGrid1_NeedDataSource" OnRowDrop="RadGrid1_RowDrop">
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True" ReorderColumnsOnClient="True"
                        AllowKeyboardNavigation="True" AllowRowsDragDrop="True" AllowAutoScrollOnDragDrop="False">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <Scrolling AllowScroll="True" UseStaticHeaders="True" />
                    </ClientSettings>
                    <PagerStyle Mode="NextPrevAndNumeric" />
                    <MasterTableView AllowMultiColumnSorting="False" CommandItemDisplay="None" GroupLoadMode="Client" RetrieveAllDataFields="False"
                        ClientDataKeyNames="AccountName">
                        <RowIndicatorColumn><HeaderStyle Width="20px" /></RowIndicatorColumn>
                        <ExpandCollapseColumn><HeaderStyle Width="20px" /></ExpandCollapseColumn>
                        <Columns>
                            <telerik:GridTemplateColumn DataField="PermissionLevel" UniqueName="PermissionLevel" AllowFiltering="False"
                                SortExpression="PermissionLevel" GroupByExpression="PermissionLevel [PermissionLevel] Group By PermissionLevel">
                                <HeaderStyle Width="25px" />
                                <HeaderTemplate><img src="<%# GetHeaderPic() %>" /></HeaderTemplate>
                                <ItemTemplate><img src="<%# GetPic1(Eval("PermissionLevel")) %>" title="<%# GetAccessName(Eval("PermissionLevel")) %>" /></ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <custom:UsersBoundColumn DataField="AccountName" UniqueName="AccountName" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>" />
                            <custom:UsersBoundColumn DataField="FirstName" UniqueName="FirstName" HeaderText="<%$ Resources:Translation, UserPageLblSvrFirstName %>" />
                            <custom:UsersBoundColumn DataField="MiddleName" UniqueName="MiddleName" HeaderText="<%$ Resources:Translation, UserPageLblSvrMiddleName %>" />
                            <custom:UsersBoundColumn DataField="LastName" UniqueName="LastName" HeaderText="<%$ Resources:Translation, UserPageLblSvrLastName %>" />
                            <telerik:GridClientDeleteColumn Visible="False" ConfirmText="<%$ Resources:Translation, JavaDomainAreYouSure %>" />
                        </Columns>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True"><CollapseAnimation Duration="200" Type="OutQuint" /></FilterMenu>
                </telerik:RadGrid>
                <telerik:RadGrid ID="RadGrid2" runat="server" ShowGroupPanel="False" AllowFilteringByColumn="True" Visible="False" ShowStatusBar="True"
                    AllowPaging="True" AllowSorting="True" AllowCustomPaging="True" PageSize="50" GridLines="None" AllowMultiRowEdit="False"
                    AllowMultiRowSelection="True" AutoGenerateColumns="False" OnGroupsChanging="RadGrid2_GroupsChanging"
                    OnNeedDataSource="RadGrid2_NeedDataSource" OnRowDrop="RadGrid2_RowDrop">
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True" ReorderColumnsOnClient="True"
                        AllowKeyboardNavigation="True" AllowRowsDragDrop="True" AllowAutoScrollOnDragDrop="False">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <Scrolling AllowScroll="True" UseStaticHeaders="True" />
                    </ClientSettings>
                    <PagerStyle Mode="NextPrevAndNumeric" />
                    <MasterTableView AllowMultiColumnSorting="False" CommandItemDisplay="None" GroupLoadMode="Client" RetrieveAllDataFields="False"
                        ClientDataKeyNames="AliasName">
                        <RowIndicatorColumn><HeaderStyle Width="20px" /></RowIndicatorColumn>
                        <ExpandCollapseColumn><HeaderStyle Width="20px" /></ExpandCollapseColumn>
                        <Columns>
                            <custom:AliasesBoundColumn DataField="AliasName" UniqueName="AliasName" HeaderText="<%$ Resources:Translation, AliasPgLblSvrAliasName %>" />
                            <custom:AliasesBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Translation, GeneralLblSvrDescription %>" />
                            <telerik:GridTemplateColumn DataField="VisibleInternally" UniqueName="VisibleInternally" SortExpression="VisibleInternally"
                                GroupByExpression="VisibleInternally [VisibleInternally] Group By VisibleInternally" DataType="System.Boolean"
                                FilterListOptions="VaryByDataType" HeaderText="<%$ Resources:Translation, GeneralLblSvrVisibleInternal %>">
                                <ItemTemplate><img src="<%# GetPic2(Eval("VisibleInternally")) %>" /></ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <telerik:GridTemplateColumn DataField="Members" UniqueName="Members" Groupable="False" AllowFiltering="False"
                                HeaderText="<%$ Resources:Translation, GeneralLblSvrMembers %>">
                                <ItemStyle Wrap="True" />
                                <ItemTemplate><span><%# GetMembers(Eval("AliasName")) %></span></ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <telerik:GridClientDeleteColumn Visible="False" ConfirmText="<%$ Resources:Translation, JavaDomainAreYouSure %>" />
                        </Columns>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True"><CollapseAnimation Duration="200" Type="OutQuint" /></FilterMenu>
                </telerik:RadGrid>
                <telerik:RadGrid ID="RadGrid3" runat="server" ShowGroupPanel="False" AllowFilteringByColumn="False" Visible="False" ShowStatusBar="True"
                    AllowPaging="True" AllowSorting="True" AllowCustomPaging="True" PageSize="50" GridLines="None" AllowMultiRowEdit="False"
                    AllowMultiRowSelection="True" AutoGenerateColumns="False" OnGroupsChanging="RadGrid3_GroupsChanging"
                    OnNeedDataSource="RadGrid3_NeedDataSource" OnRowDrop="RadGrid3_RowDrop">
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True" ReorderColumnsOnClient="True"
                        AllowKeyboardNavigation="True" AllowRowsDragDrop="True" AllowAutoScrollOnDragDrop="False">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <Scrolling AllowScroll="True" UseStaticHeaders="True" />
                        <ClientEvents OnRowContextMenu="RadGrid3_RowContextMenu" OnRowDblClick="RadGrid3_RowDblClick" />
                    </ClientSettings>
                    <PagerStyle Mode="NextPrevAndNumeric" PageButtonCount="5" />
                    <MasterTableView AllowMultiColumnSorting="False" CommandItemDisplay="None" GroupLoadMode="Client" RetrieveAllDataFields="False"
                        DataKeyNames="ID,IsContact" ClientDataKeyNames="ID,IsContact" TableLayout="Fixed">
                        <RowIndicatorColumn><HeaderStyle Width="20px" /></RowIndicatorColumn>
                        <ExpandCollapseColumn><HeaderStyle Width="20px" /></ExpandCollapseColumn>
                        <Columns>
                            <telerik:GridTemplateColumn DataField="IsContact" UniqueName="IsContact" AllowFiltering="False" SortExpression="IsContact"
                                GroupByExpression="IsContact [IsContact] Group By IsContact">
                                <HeaderStyle Width="25px" />
                                <ItemTemplate><%# GetPic3(Eval("IsContact")) %></ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <telerik:GridBoundColumn DataField="NameFull" UniqueName="NameFull" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                            <telerik:GridBoundColumn DataField="Emails" UniqueName="Emails" HeaderText="<%$ Resources:Translation, GeneralLblSvEmail %>">
                                <ItemStyle CssClass="truncate" />
                                <HeaderStyle Wrap="False" />
                            </telerik:GridBoundColumn>
                            <telerik:GridBoundColumn DataField="ID" HeaderText="ID" UniqueName="ID" Visible="False" />
                        </Columns>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True"><CollapseAnimation Duration="200" Type="OutQuint" /></FilterMenu>
                </telerik:RadGrid>
            </div>
        </telerik:RadPane>
    </telerik:RadSplitter>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="tv" />
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="stoolmain" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid4">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid2">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid3">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="tv">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="tv" />
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="stoolmain" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="stoolmain">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="ContactDialog" runat="server" Height="400px" Width="800px" Left="150px" ReloadOnShow="true"
                ShowContentDuringLoad="false" Modal="true" style="display:none;" VisibleStatusbar="false" Title="<%$ Resources:Translation, ContactPgLblSvrContactDialog %>" />
            <telerik:RadWindow ID="DistListDialog" runat="server" Height="400px" Width="500px" Left="150px" ReloadOnShow="true"
                ShowContentDuringLoad="false" Modal="true" style="display:none;" VisibleStatusbar="false" Title="<%$ Resources:Translation, DistributionPgListDialog %>" />
            <telerik:RadWindow ID="ImportDialog" runat="server" Height="400px" Width="460px" Left="150px" ReloadOnShow="true"
                ShowContentDuringLoad="false" Modal="false" style="display:none;" VisibleStatusbar="false" Title="<%$ Resources:Translation, ImportPgImportDialog %>" />
            <telerik:RadWindow ID="LookupDialog" runat="server" Height="400px" Width="550px" Left="150px" ReloadOnShow="true"
                ShowContentDuringLoad="false" Modal="false" style="display:none;" VisibleStatusbar="false" Title="<%$ Resources:Translation, GeneralLblSvLookupDialog %>" />
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu3" runat="server" OnClientItemClicked="RadContextMenu3_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    <div id="divinp" runat="server">
        <input type="hidden" id="nodeValueHiddenField" runat="server" />
        <input type="hidden" id="newNodeValue" runat="server" />
        <input type="hidden" id="editedNodeValue" runat="server" />
        <input type="hidden" id="txtnodeval" runat="server" />
        <input type="hidden" id="txtnodecat" runat="server" />
        <input type="hidden" id="txtnodeview" runat="server" />
        <input type="hidden" id="txtnodelevel" runat="server" />
    </div>
    </form>
</body>
</html>
