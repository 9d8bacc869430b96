<%@ Page Language="C#" MaintainScrollPositionOnPostBack="true"
    AutoEventWireup="true" Inherits="WebAdmin_Group_LookupUser1" %>

<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Namespace="WebAdmin.Custom" Assembly="TorlaNorWeb" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title>
        <%= GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrTitle") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">

        <script type="text/javascript">
        ExceptionGroupPolicyUserBelongs = '<%= GetGlobalResourceObject("Translation", "ExceptionGroupPolicyUserBelongs") %>';
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Group.Scripts.LookupUser1.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table class="formlabel">
        <tr>
            <td nowrap="nowrap" valign="top">
                <span runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomainName")%></span></td>
            <td nowrap="nowrap" valign="top">
                <span id="dom" style="font-weight: bold;"></span></td>
        </tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false"
            OnNeedDataSource="RadGrid1_NeedDataSource" AllowFilteringByColumn="true" ShowStatusBar="true" 
            AllowPaging="true" AllowSorting="true" AllowCustomPaging="True" VirtualItemCount="10" GridLines="None" 
            HorizontalAlign="NotSet" AllowMultiRowEdit="False" AllowMultiRowSelection="True" 
            AutoGenerateColumns="False">
            <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="true"
                    ReorderColumnsOnClient="true" AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
                    <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
                    <Selecting AllowRowSelect="True" />
                </ClientSettings>
            <PagerStyle Mode="NextPrevAndNumeric" />
            <MasterTableView AllowMultiColumnSorting="False" 
                    CommandItemDisplay="Top" ClientDataKeyNames="AccountName">
                        <CommandItemTemplate >
                            <div style="padding:5px 0px;">
                                <asp:LinkButton CommandName="RebindGrid" ID="refreshlink" runat="server">
                                    <asp:Image ID="imrefresh" runat="server" SkinID="Refresh" />
                                    <%= GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh")%>
                                </asp:LinkButton>
                            </div>
                        </CommandItemTemplate>
                <RowIndicatorColumn HeaderStyle-Width="20px" />
                        <ExpandCollapseColumn HeaderStyle-Width="20px" />
                        <Columns>
                            <telerik:GridTemplateColumn Groupable="False" Reorderable="False" AllowFiltering="False" HeaderStyle-Width="16px">
                 <ItemTemplate>
                  <a href="javascript:;" title='<%= GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrClickInsert")%>' onclick="InsertEditItem('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(Eval("AccountName"), System.Globalization.CultureInfo.CurrentCulture))) %>', '<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(GetGroupPolicy(Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture))) %>');"><asp:Image ID="iminsert" runat="server" style="border: none;"
                    ImageUrl='<%# Convert.ToString(GetPic(Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture)%>' /></a>
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
                            <telerik:GridTemplateColumn DataField="AccountName" UniqueName="AccountName" 
                    SortExpression="AccountName" DataType="System.String" 
                    FilterListOptions="VaryByDataType" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>">
                <ItemTemplate>
                    <a href="javascript:;" title='<%= GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrClickInsert")%>' onclick="InsertEditItem('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(Eval("AccountName"), System.Globalization.CultureInfo.CurrentCulture))) %>', '<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(GetGroupPolicy(Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture))) %>');"><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("AccountName"), System.Globalization.CultureInfo.CurrentCulture)) %></a><br />
                  <asp:Image ID="ImgGroup" runat="server" SkinID="Group"
                      Visible='<%# IsBelongToGroup(Eval("AccountName"))%>' ToolTip="<%$ Resources:Translation, LookUpUserPgLblSvrClickInsert %>" />&nbsp;<%# Convert.ToString(GetGroupPolicy(Eval("AccountName")), System.Globalization.CultureInfo.CurrentCulture)%>
                    </ItemTemplate>
                            </telerik:GridTemplateColumn>
                            <uc1:UsersBoundColumn DataField="FirstName" UniqueName="FirstName" 
                    HeaderText="<%$ Resources:Translation, UserPageLblSvrFirstName %>" />
                            <uc1:UsersBoundColumn DataField="MiddleName" UniqueName="MiddleName" 
                    HeaderText="<%$ Resources:Translation, UserPageLblSvrMiddleName %>" />
                            <uc1:UsersBoundColumn DataField="LastName" UniqueName="LastName" HeaderText="<%$ Resources:Translation, UserPageLblSvrLastName %>" />
                        </Columns>
                </MasterTableView>
                        <FilterMenu EnableTheming="True">
                            <CollapseAnimation Duration="200" Type="OutQuint" />
                        </FilterMenu>
            </telerik:RadGrid>
    <input id="cmdclose" runat="server" type="button" causesvalidation="False" onclick="CloseLookup();"
            value="<%$ Resources:Translation, GeneralLblSvrClose %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
            EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager ID="Singleton" runat="server">
		<Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>" 
                         Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>" 
                         Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>" 
                         Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>" 
                         PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>" 
                         Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>"></Localization>
	</telerik:RadWindowManager>
    </form>
</body>
</html>
