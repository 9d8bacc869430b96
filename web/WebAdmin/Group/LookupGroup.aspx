<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_LookupGroup" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GroupPgLblSvrLookupGroupPolicy") %></title>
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
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Group.Scripts.LookupGroup.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table class="formlabel">
        <tr>
            <td nowrap="nowrap" valign="top">
                <span runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomainName") %></span></td>
            <td nowrap="nowrap" valign="top">
                <span id="dom" style="font-weight: bold;"></span></td>
        </tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="true"
        ShowStatusBar="true" AllowPaging="true" AllowSorting="true" AllowCustomPaging="true"
        VirtualItemCount="10" GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="false"
        AllowMultiRowSelection="true" AutoGenerateColumns="false" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="true"
            ReorderColumnsOnClient="true" AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
            <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
            <Selecting AllowRowSelect="true" />
        </ClientSettings>
        <PagerStyle Mode="Advanced" />
        <MasterTableView AllowMultiColumnSorting="true" CommandItemDisplay="Top" ClientDataKeyNames="GroupPolicyName">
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
                <telerik:GridTemplateColumn DataField="GroupPolicyName" HeaderText="Policy Name" UniqueName="GroupPolicyName"
                    SortExpression="GroupPolicyName" DataType="System.String" FilterListOptions="VaryByDataType">
                    <ItemTemplate>
                        <a href="javascript:;" title='<%= GetGlobalResourceObject("Translation", "GroupPgLblSvrClickToSelect") %>' onclick="SetText('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(Eval("GroupPolicyName")))) %>');"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("GroupPolicyName"))) %></a>
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="Description" UniqueName="Description" HtmlEncode="true"
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrDescription %>" />
                <telerik:GridTemplateColumn DataField="Users" UniqueName="Users" Groupable="false" AllowFiltering="false"
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrUsers %>">
                    <ItemStyle Wrap="true" />
                    <ItemTemplate>
                        <span><%# GetUsers(Eval("GroupPolicyName")) %></span>
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
            </Columns>
        </MasterTableView>
        <FilterMenu EnableTheming="true">
            <CollapseAnimation Duration="200" Type="OutQuint" />
        </FilterMenu>
    </telerik:RadGrid><br />
    <input id="cmdclose" type="button" value="Close" causesvalidation="false" onclick="CloseLookup();" />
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
