<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_DomainsPage" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Namespace="WebAdmin.Custom" Assembly="TorlaNorWeb" TagPrefix="custom" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrDomainPage") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function pageLoad()
    {
        stoolmain = "<%= stoolmain.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        RadContextMenu1 = "<%= RadContextMenu1.ClientID %>";
        SetResourceText();
    }

	function SetResourceText()
    {
		JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
		JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
		JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
		JavaDomainPleaseSelectA = '<%= GetGlobalResourceObject("Translation", "JavaDomainPleaseSelectA") %>';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" AsyncPostBackTimeout="300">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Scripts.DomainsPage.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                    <Items>
                        <telerik:RadToolBarButton SkinID="AddNew" Value="Add New" ToolTip="<%$ Resources:Translation, DomainPgTlpSvrAddNewDomain %>" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" />
                        <telerik:RadToolBarDropDown SkinID="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>">
                            <Buttons>
                                <telerik:RadToolBarButton SkinID="Domains" Value="Domain" Text="<%$ Resources:Translation, GeneralLblSvrDomain %>" />
                                <telerik:RadToolBarButton SkinID="Users" Value="Users" Text="<%$ Resources:Translation, GeneralLblSvrUsers %>" />
                                <telerik:RadToolBarButton SkinID="Aliases" Value="Aliases" Text="<%$ Resources:Translation, GeneralLblSvrAlias %>" />
                                <telerik:RadToolBarButton SkinID="GroupPolicies" Value="Group policies" Text="<%$ Resources:Translation, GeneralLblSvrGroupPolicies %>" />
                            </Buttons>
                        </telerik:RadToolBarDropDown>
                        <telerik:RadToolBarButton SkinID="Delete" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" ToolTip="<%$ Resources:Translation, DomainPgTlpSvrDeleteDomain %>" />
                        <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, DomainPgTlpSvrRefreshDomain %>" />
                    </Items>
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                </telerik:RadToolBar>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="False" AllowFilteringByColumn="True"
                    ShowStatusBar="True" AllowPaging="True" AllowSorting="True" AllowCustomPaging="True"
                    PageSize="50" GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="False"
                    AllowMultiRowSelection="True" AutoGenerateColumns="False" onkeydown="RadGrid1_KeyDown(event)"
                    OnGroupsChanging="RadGrid1_GroupsChanging" OnNeedDataSource="RadGrid1_NeedDataSource"
                    OnDataBound="RadGrid1_DataBound">
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True"
                        ReorderColumnsOnClient="True" AllowKeyboardNavigation="True">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <Scrolling AllowScroll="True" UseStaticHeaders="True" />
                        <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick"
                            OnKeyPress="RadGrid1_KeyPress" OnActiveRowChanged="RadGrid1_ActiveRowChanged"
                            OnRowSelected="RadGrid1_RowSelected" OnCommand="RadGrid1_Command"
                            OnMasterTableViewCreated="RadGrid1_MasterTableViewCreated" />
                    </ClientSettings>
                    <PagerStyle Mode="Advanced" />
                    <MasterTableView AllowMultiColumnSorting="False" CommandItemDisplay="None" GroupLoadMode="Client"
                        ClientDataKeyNames="DomainName">
                        <RowIndicatorColumn>
                            <HeaderStyle Width="20px" />
                        </RowIndicatorColumn>
                        <ExpandCollapseColumn>
                            <HeaderStyle Width="20px" />
                        </ExpandCollapseColumn>
                        <Columns>
                            <custom:DomainsBoundColumn DataField="DomainName" UniqueName="DomainName" HeaderText="<%$ Resources:Translation, GeneralLblSvrDomain %>" />
                            <custom:DomainsBoundColumn DataField="NoOfUsers" UniqueName="NoOfUsers" HeaderText="<%$ Resources:Translation, GeneralLblSvrUsers %>" />
                            <custom:DomainsBoundColumn DataField="NoOfAliases" UniqueName="NoOfAliases" HeaderText="<%$ Resources:Translation, GeneralLblSvrAlias %>" />
                            <custom:DomainsBoundColumn DataField="NoOfGroupPolicies" UniqueName="NoOfGroupPolicies" HeaderText="<%$ Resources:Translation, GeneralLblSvrGroup %>" />
                            <telerik:GridEditCommandColumn UniqueName="EditCommandColumn" Visible="False" />
                            <telerik:GridClientDeleteColumn Visible="False" ConfirmText="<%$ Resources:Translation, JavaDomainAreYouSure %>" />
                        </Columns>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </FilterMenu>
                </telerik:RadGrid>
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadContextMenu1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="DomainDialog" runat="server" Height="200px" Width="400px" Left="120px"
                ReloadOnShow="true" ShowContentDuringLoad="false" VisibleOnPageLoad="false" Modal="true"
                style="display:none;" Behaviors="Default" InitialBehaviors="None" NavigateUrl="" Top=""
                VisibleStatusbar="false" Title="<%$ Resources:Translation, DomainPgTlpSvrDomainDialog %>" />
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <CollapseAnimation Duration="200" Type="OutQuint" />
        <Items>
            <telerik:RadMenuItem Value="Edit users" Text="<%$ Resources:Translation, UserPageLblSvrEditUsers %>" />
            <telerik:RadMenuItem Value="Edit aliases" Text="<%$ Resources:Translation, AliasPgTlpSvrEdit %>" />
            <telerik:RadMenuItem Value="Edit group policies" Text="<%$ Resources:Translation, GroupPageLblSvrEditGroupPolicies %>" />
            <telerik:RadMenuItem Value="Delete domain" Text="<%$ Resources:Translation, DomainPgTlpSvrDeleteDomain %>" />
            <telerik:RadMenuItem Value="Edit domain" Text="<%$ Resources:Translation, DomainPgTlpSvrEditDomain %>" />
            <telerik:RadMenuItem Value="New window" Text="<%$ Resources:Translation, GeneralLblSvrNewWindow %>">
                <Items>
                    <telerik:RadMenuItem Value="Edit users" Text="<%$ Resources:Translation, UserPageLblSvrEditUsers %>" />
                    <telerik:RadMenuItem Value="Edit aliases" Text="<%$ Resources:Translation, AliasPgTlpSvrEdit %>" />
                    <telerik:RadMenuItem Value="Edit group policies" Text="<%$ Resources:Translation, GroupPageLblSvrEditGroupPolicies %>" />
                    <telerik:RadMenuItem Value="Edit domain" Text="<%$ Resources:Translation, DomainPgTlpSvrEditDomain %>" />
                </Items>
            </telerik:RadMenuItem>
        </Items>
    </telerik:RadContextMenu>
    </form>
</body>
</html>
