<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Alias_LookupUser" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrTitle") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    var dom = "dom";

    function pageLoad(sender, eventArgs)
    {
        Init();
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Alias.Scripts.LookupUser.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table class="info-table1">
        <tr>
            <td nowrap="nowrap" valign="top">
                <span runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomainName") %></span></td>
            <td nowrap="nowrap" valign="top">
                <span id="dom"></span></td>
        </tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="False" AllowFilteringByColumn="True"
        ShowStatusBar="True" AllowPaging="True" AllowSorting="True" AllowCustomPaging="True"
        VirtualItemCount="10" GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="False"
        AllowMultiRowSelection="True" AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True"
            ReorderColumnsOnClient="True" AllowKeyboardNavigation="True" AllowRowsDragDrop="True">
            <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
            <Selecting AllowRowSelect="True" />
        </ClientSettings>
        <PagerStyle Mode="Advanced" />
        <MasterTableView AllowMultiColumnSorting="True" CommandItemDisplay="Top" ClientDataKeyNames="AccountName">
            <CommandItemTemplate>
                <div style="padding:5px 0px;">
                    <asp:LinkButton ID="refreshlink" runat="server" CommandName="RebindGrid"><asp:Image ID="imrefresh" runat="server" SkinID="Refresh" /><%= GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh") %></asp:LinkButton>
                </div>
            </CommandItemTemplate>
            <RowIndicatorColumn>
                <HeaderStyle Width="20px" />
            </RowIndicatorColumn>
            <ExpandCollapseColumn>
                <HeaderStyle Width="20px" />
            </ExpandCollapseColumn>
            <Columns>
                <telerik:GridTemplateColumn Groupable="False" Reorderable="False" AllowFiltering="False" HeaderStyle-Width="20px">
                    <ItemTemplate>
                        <a href="javascript:;" onclick="InsertItem('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(Eval("AccountName")))) %>');"><asp:Image ID="iminsert" runat="server" SkinID="InsertItem" ToolTip="<%$ Resources:Translation, LookUpUserPgLblSvrClickInsert %>" /></a>
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridTemplateColumn DataField="AccountName" UniqueName="AccountName" SortExpression="AccountName"
                    DataType="System.String" FilterListOptions="VaryByDataType" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>">
                    <ItemTemplate>
                       <a title='<%= GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrClickInsert") %>' href="javascript:;" onclick="InsertItem('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(Eval("AccountName")))) %>');"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("AccountName"))) %></a>
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="FirstName" UniqueName="FirstName" HeaderText="<%$ Resources:Translation, UserPageLblSvrFirstName %>" />
                <telerik:GridBoundColumn DataField="MiddleName" UniqueName="MiddleName" HeaderText="<%$ Resources:Translation, UserPageLblSvrMiddleName %>" />
                <telerik:GridBoundColumn DataField="LastName" UniqueName="LastName" HeaderText="<%$ Resources:Translation, UserPageLblSvrLastName %>" />
            </Columns>
        </MasterTableView>
        <FilterMenu EnableTheming="True">
            <CollapseAnimation Duration="200" Type="OutQuint" />
        </FilterMenu>
    </telerik:RadGrid><br />
    <input id="cmdclose" runat="server" type="button" causesvalidation="false" onclick="CloseLookup();" value="<%$ Resources:Translation, GeneralLblSvrClose %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    </form>
</body>
</html>
