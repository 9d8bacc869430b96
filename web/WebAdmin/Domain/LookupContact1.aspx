<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_LookupContact1"
    Culture="auto" UICulture="auto" EnableSessionState="True" MaintainScrollPositionOnPostback="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir='<%$ Resources:Translation, TextDirection %>'>
<head runat="server">
<title><%=this.GetGlobalResourceObject("Translation","ContactPgLookup")%></title>
<telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <link type="text/css" rel="Stylesheet" href='<%=ResolveUrl("~/Skins/Common.css")%>' />
</telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
           <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Domain.Scripts.InsertDistList.js" />
           <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" 
    AllowFilteringByColumn="True" AllowMultiRowEdit = "false"
            AllowMultiRowSelection = "true" OnNeedDataSource="RadGrid1_NeedDataSource" ShowStatusBar="True"
            AllowPaging="True" AllowSorting="True" AutoGenerateColumns="false" 
            AllowCustomPaging="True" GridLines="None" HorizontalAlign="NotSet" 
            VirtualItemCount="10">
            <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True"
                ReorderColumnsOnClient="True" AllowKeyboardNavigation="True" AllowRowsDragDrop="True">
                <Resizing AllowColumnResize = "true" ResizeGridOnColumnResize = "true" />
                <Selecting AllowRowSelect = "true" />
            </ClientSettings>
            <PagerStyle Mode="NextPrevAndNumeric" />
            <MasterTableView AllowMultiColumnSorting="True" CommandItemDisplay="Top"
            ClientDataKeyNames='Name,Email,UID,EscapedEmail'  >
            <CommandItemTemplate>
                <div style="padding:5px 0px;">
                    <asp:LinkButton ID="refreshlink" runat="server" CommandName="RebindGrid"><asp:image id="imrefresh" skinId = "Refresh" runat="server"/><%=this.GetGlobalResourceObject("Translation","GeneralLblSvrRefresh")%></asp:LinkButton>
                </div>
            </CommandItemTemplate>
            <RowIndicatorColumn>
                <HeaderStyle Width="20px" />
            </RowIndicatorColumn>
            <ExpandCollapseColumn>
                <HeaderStyle Width="20px" />
            </ExpandCollapseColumn>
            <Columns>
                    <telerik:GridTemplateColumn HeaderStyle-Width="20px" Groupable = "false" Reorderable = "false" AllowFiltering = "false">
                    <ItemTemplate>
                        <a href="javascript:;" title='<%=this.GetGlobalResourceObject("Translation","ContactPgLblSvrClickInsert")%>' onclick="InsertEditItem('<%# Convert.ToString(Eval("Name").ToString().Replace("'","\\'"),System.Globalization.CultureInfo.CurrentCulture) %>', '<%# Eval("EscapedEmail") %>', '<%# Eval("UID") %>');"><asp:image id="iminsert" skinId = "InsertItem" runat="server"/></a>
                    </ItemTemplate>
                    </telerik:GridTemplateColumn>

                    <telerik:GridTemplateColumn DataField = "Name" SortExpression="Name" UniqueName="Name" DataType="System.String" FilterListOptions="VaryByDataType" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>">
                    <ItemTemplate>
                        <a href="javascript:;" title='<%=this.GetGlobalResourceObject("Translation","ContactPgLblSvrClickInsert")%>' onclick="InsertEditItem('<%# Convert.ToString(Eval("Name").ToString().Replace("'","\\'"),System.Globalization.CultureInfo.CurrentCulture) %>', '<%# Eval("EscapedEmail") %>', '<%# Eval("UID") %>');"><%# Convert.ToString(Eval("Name"),System.Globalization.CultureInfo.CurrentCulture) %></a>
                    </ItemTemplate>
                    </telerik:GridTemplateColumn>
                          
                    <telerik:GridBoundColumn DataField="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" UniqueName="Email">
                    </telerik:GridBoundColumn>
                    
                    <telerik:GridBoundColumn DataField="UID" HeaderText="UID" UniqueName="UID" Visible="False">
                    </telerik:GridBoundColumn>
		    </Columns>
            </MasterTableView>
            <FilterMenu EnableTheming="True">
                <CollapseAnimation Duration="200" Type="OutQuint" />
            </FilterMenu>
        </telerik:RadGrid><br />
    <input type="button" value="<%$ Resources:Translation, GeneralLblSvrClose %>" id="cmdclose" runat="server" causesvalidation="false" onclick="CloseLookup();" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server"  UpdatePanelsRenderMode = "Inline" >
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
    EnableSkinTransparency="True" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    </form>
</body>
</html>
