<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_GroupPoliciesPage" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="WebAdmin.Custom" TagPrefix="custom" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GroupPgLblSvrTitleGroupPolicy") %></title>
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
        JavaGroupPolicyPleaseSelect = '<%= GetGlobalResourceObject("Translation", "JavaGroupPolicyPleaseSelect") %>';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" AsyncPostBackTimeout="300">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Scripts.GroupPoliciesPage.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                    <Items>
                        <telerik:RadToolBarButton SkinID="AddNew" Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" ToolTip="<%$ Resources:Translation, GroupPgTlpSvrAddNewGroup %>" />
                        <telerik:RadToolBarButton SkinID="Edit" Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" ToolTip="<%$ Resources:Translation, GroupPgTlpSvrEditGroupPolicy %>" />
                        <telerik:RadToolBarDropDown SkinID="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>">
                            <Buttons>
                                <telerik:RadToolBarButton Value="Do not delete sub group policy" Text="<%$ Resources:Translation, GroupPgLblSvrDoNotDeleteSubGroup %>" />
                                <telerik:RadToolBarButton Value="Delete sub group policy" Text="<%$ Resources:Translation, GroupPgLblSvrDeleteSubGroup %>" />
                            </Buttons>
                        </telerik:RadToolBarDropDown>
                        <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, GroupPgTlpSvrRefreshGroupPolicies %>" />
                    </Items>
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                </telerik:RadToolBar>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="True" AllowFilteringByColumn="True" ShowStatusBar="True"
                    AllowPaging="True" AllowSorting="True" AllowCustomPaging="True" PageSize="100" GridLines="None" AllowMultiRowEdit="False"
                    AllowMultiRowSelection="True" AutoGenerateColumns="False" OnGroupsChanging="RadGrid1_GroupsChanging"
                    OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound">
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True" ReorderColumnsOnClient="True" AllowKeyboardNavigation="True">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <Scrolling AllowScroll="True" UseStaticHeaders="True" />
                        <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" OnRowSelected="RadGrid1_RowSelected" />
                    </ClientSettings>
                    <PagerStyle Mode="Advanced" />
                    <MasterTableView AllowMultiColumnSorting="False" CommandItemDisplay="None" GroupLoadMode="Server" ClientDataKeyNames="GroupPolicyName">
                        <RowIndicatorColumn><HeaderStyle Width="20px" /></RowIndicatorColumn>
                        <ExpandCollapseColumn><HeaderStyle Width="20px" /></ExpandCollapseColumn>
                        <Columns>
                            <custom:GroupPoliciesBoundColumn DataField="GroupPolicyName" UniqueName="GroupPolicyName" HeaderText="<%$ Resources:Translation, GeneralLblSvrPolicyName %>" />
                            <custom:GroupPoliciesBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Translation, GeneralLblSvrDescription %>" />
                            <telerik:GridTemplateColumn DataField="Users" UniqueName="Users" Groupable="False" AllowFiltering="False" HeaderText="<%$ Resources:Translation, GeneralLblSvrUsers %>">
                                <ItemStyle Wrap="True" />
                                <ItemTemplate><span><%# GetUsers(Eval("GroupPolicyName")) %></span></ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <telerik:GridClientDeleteColumn Visible="False" ConfirmText="<%$ Resources:Translation, JavaDomainAreYouSure %>" />
                        </Columns>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True"><CollapseAnimation Duration="200" Type="OutQuint" /></FilterMenu>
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
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center" />
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="GroupPolicyDialog" runat="server" Height="400px" Width="700px" Left="150px" ReloadOnShow="true"
                ShowContentDuringLoad="false" Modal="true" style="display:none;" VisibleStatusbar="false" Title="<%$ Resources:Translation, GroupPgTlpSvrGroupPolicyDialog %>" />
            <telerik:RadWindow ID="LookupDialog" runat="server" Height="400px" Width="550px" Left="250px" Top="50px" ReloadOnShow="true"
                ShowContentDuringLoad="true" Modal="false" style="display:none;" VisibleStatusbar="false" Title="<%$ Resources:Translation, UserPgLblSvrDialogList %>" />
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Add group policy" Text="<%$ Resources:Translation, GroupPgTlpSvrAddGroupPolicy %>" />
            <telerik:RadMenuItem Value="Edit group policy" Text="<%$ Resources:Translation, GroupPgTlpSvrEditGroupPolicy %>" />
            <telerik:RadMenuItem Value="Delete group policy" Text="<%$ Resources:Translation, GroupPgTlpSvrDeleteGroupPolicy %>">
                <Items>
                    <telerik:RadMenuItem Value="Do not delete sub group policy" Text="<%$ Resources:Translation, GroupPgLblSvrDoNotDeleteSubGroup %>" />
                    <telerik:RadMenuItem Value="Delete sub group policy" Text="<%$ Resources:Translation, GroupPgLblSvrDeleteSubGroup %>" />
                </Items>
            </telerik:RadMenuItem>
            <telerik:RadMenuItem Text="New window">
                <Items>
                    <telerik:RadMenuItem Value="Add group policy" Text="<%$ Resources:Translation, GroupPgTlpSvrAddGroupPolicy %>" />
                    <telerik:RadMenuItem Value="Edit group policy" Text="<%$ Resources:Translation, GroupPgTlpSvrEditGroupPolicy %>" />
                </Items>
            </telerik:RadMenuItem>
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    </form>
</body>
</html>
