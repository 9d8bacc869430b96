<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_ContactList1" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" style="height: 100%; padding: 0; margin: 0;" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "ContactPgContactList") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        RadSplitter1 = "<%= RadSplitter1.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        RadContextMenu1 = "<%= RadContextMenu1.ClientID %>";
        resize = "<%= resize.ClientID %>";

    function getSelectRecordMessage()
    {
        return '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
    }

	window.onunload = function()
	{
		try
		{
			if (webrequest != null)
				webrequest.abort();
		}

		catch (err)
		{
		}
	}
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin" style="height: 100%; padding: 0; margin: 0;">
    <form id="form1" runat="server" style="height: 100%; padding: 0; margin: 0;">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.ContactList1.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <div id="sentpanel" runat="server" style="height: 180px; padding: 0; margin: 0;">
        <table width="100%" class="info-table1">
            <tr>
                <td nowrap="nowrap" valign="top">
                    <asp:Label ID="lbl1" runat="server" CssClass="subjecttext" Text="<%$ Resources:Translation, ContactPgMessageSent %>"></asp:Label>
                </td>
            </tr>
        </table>
        <table width="100%" class="info-table11">
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgDateSent") %></span>
                </td>
                <td nowrap="nowrap" valign="top">
                    <asp:Label ID="lbl2" runat="server" CssClass="spantext2"></asp:Label>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSubject") %></span>
                </td>
                <td nowrap="nowrap" valign="top">
                    <asp:Label ID="lbl3" runat="server" CssClass="spantext2"></asp:Label>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrRecipient") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lbl4" runat="server" CssClass="spantext2"></asp:Label>
                </td>
            </tr>
        </table>
    </div>
    <telerik:RadSplitter ID="RadSplitter1" runat="server" Width="100%" Height="100%" HeightOffset="180" VisibleDuringInit="false">
        <telerik:RadPane ID="LeftPane" runat="server" Width="22px">
            <telerik:RadSlidingZone ID="SlidingZone1" runat="server" Width="22px">
                <telerik:RadSlidingPane ID="RadSlidingPane1" runat="server" Width="150px" Title="<%$ Resources:Translation, ContactPgContactFolder %>">
                    <telerik:RadTreeView ID="tv" runat="server" AllowNodeEditing="false" ShowLineImages="false" MultipleSelect="false" />
                </telerik:RadSlidingPane>
            </telerik:RadSlidingZone>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="Radsplitbar1" runat="server" />
        <telerik:RadPane ID="MiddlePane1" runat="server">
            <asp:Label ID="lblerror" runat="server" CssClass="note-text" Visible="false"></asp:Label>
			<table width="100%" class="info-table1" visible="false">
            <tr>
                <td nowrap="nowrap" valign="top">
                    <asp:Label ID="lbl5" runat="server" CssClass="subjecttext" Text="<%$ Resources:Translation, ContactPgLblSvrNotInContactList %>"></asp:Label>
                </td>
            </tr>
        </table>
        <table width="100%">
            <tr>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                        <Items>
                            <telerik:RadToolBarButton SkinID="Add" Value="Add All" Text="<%$ Resources:Translation, GeneralLblSvrAddAll %>" ToolTip="<%$ Resources:Translation, ContactPgAddAllintoContact %>" />
                            <telerik:RadToolBarButton SkinID="Add" Value="Add Selected" Text="<%$ Resources:Translation, GeneralLblSvrAddSelected %>" ToolTip="<%$ Resources:Translation, ContactPgAddSelectedEmailIntoContact %>" />
                            <telerik:RadToolBarButton SkinID="Delete" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
                            <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrRefresh %>" />
                            <telerik:RadToolBarButton SkinID="Close" Value="Close" Text="<%$ Resources:Translation, GeneralLblSvrClose %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrClose %>" />
                        </Items>
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadToolBar>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <asp:Label ID="notes" runat="server" CssClass="note-text" Text="<%$ Resources:Translation, ExceptionNoteNameRequired %>"></asp:Label>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadGrid ID="RadGrid1" runat="server" Visible="false" ShowGroupPanel="false" AllowFilteringByColumn="false"
                        ShowStatusBar="true" AllowPaging="false" AllowSorting="true" AllowCustomPaging="false" GridLines="None"
                        HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true" AutoGenerateColumns="false"
                        onkeydown="RadGrid1_KeyDown(event)" OnNeedDataSource="RadGrid1_NeedDataSource">
                        <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="false" ReorderColumnsOnClient="true"
                            AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
                            <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
                            <Selecting AllowRowSelect="true" />
                            <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnActiveRowChanged="RadGrid1_ActiveRowChanged" OnRowSelected="RadGrid1_RowSelected" />
                        </ClientSettings>
                        <PagerStyle Mode="NextPrevAndNumeric" />
                        <MasterTableView AllowMultiColumnSorting="true" CommandItemDisplay="None" GroupLoadMode="Client" ClientDataKeyNames="Index">
                            <RowIndicatorColumn>
                                <HeaderStyle Width="20px" />
                            </RowIndicatorColumn>
                            <ExpandCollapseColumn>
                                <HeaderStyle Width="20px" />
                            </ExpandCollapseColumn>
                            <Columns>
                                <telerik:GridClientSelectColumn />
                                <telerik:GridTemplateColumn DataField="Name" UniqueName="Name" SortExpression="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>">
                                    <ItemTemplate>
                                        <asp:TextBox ID="txtname" runat="server" Text='<%# Bind("Name") %>'></asp:TextBox>
                                    </ItemTemplate>
                                </telerik:GridTemplateColumn>
                                <telerik:GridTemplateColumn DataField="Email" UniqueName="Email" SortExpression="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>">
                                    <ItemTemplate>
                                        <asp:TextBox ID="txtemail" runat="server" Width="250px" Text='<%# Bind("Email") %>'></asp:TextBox>
                                    </ItemTemplate>
                                </telerik:GridTemplateColumn>
                                <telerik:GridBoundColumn DataField="Index" UniqueName="Index" Visible="false" HeaderText="<%$ Resources:Translation, GeneralLblSvrIndex %>" />
                            </Columns>
                        </MasterTableView>
                        <FilterMenu EnableTheming="true">
                            <CollapseAnimation Duration="200" Type="OutQuint" />
                        </FilterMenu>
                    </telerik:RadGrid>
                </td>
            </tr>
        </table>
        </telerik:RadPane>
    </telerik:RadSplitter>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="lblerror" />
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
	<telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    <input id="resize" type="hidden" runat="server" />
    </form>
</body>
</html>
