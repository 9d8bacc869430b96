<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_LookupDomain" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Namespace="WebAdmin.Custom" Assembly="TorlaNorWeb" TagPrefix="custom" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server"><title><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrLookupDomain") %></title><telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function Save()
    {
        var NoDomainSelected = '<%= GetGlobalResourceObject("Translation", "ExceptionDomainNoSelected") %>';
        
        if (!window.opener || window.opener.closed)
		    return;
		    
		var grid = $find("<%= RadGrid1.ClientID %>");
        var selectedItems = grid.get_masterTableView().get_selectedItems();
        if (selectedItems.length == 0)
        {
            alert(NoDomainSelected);
            return;
        }
        var domains = new Array();
        for (var i = 0; i < selectedItems.length; i++)
            domains.push(selectedItems[i].getDataKeyValue("DomainName"));
        if (window.opener.SetLookupDomains)
            window.opener.SetLookupDomains(domains);
        CloseLookup();
    }

    function CloseLookup()
    {
        window.close();
    }
    </script>
</telerik:RadScriptBlock></head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="true"
        ShowStatusBar="true" AllowPaging="true" AllowSorting="true" AllowCustomPaging="true" VirtualItemCount="10"
        GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true"
        AutoGenerateColumns="false" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="true"
            ReorderColumnsOnClient="true" AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
            <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
            <Selecting AllowRowSelect="true" />
        </ClientSettings>
        <PagerStyle Mode="Advanced" />
        <MasterTableView AllowMultiColumnSorting="false" CommandItemDisplay="Top" ClientDataKeyNames="DomainName">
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
                <telerik:GridClientSelectColumn HeaderStyle-Width="20px" />
                <custom:DomainsBoundColumn DataField="DomainName" UniqueName="DomainName" HeaderText="<%$ Resources:Translation, GeneralLblSvrDomain %>" />
                <custom:DomainsBoundColumn DataField="NoOfUsers" UniqueName="Users" HeaderText="<%$ Resources:Translation, GeneralLblSvrUsers %>" />
                <custom:DomainsBoundColumn DataField="NoOfAliases" UniqueName="Alias" HeaderText="<%$ Resources:Translation, GeneralLblSvrAlias %>" />
                <custom:DomainsBoundColumn DataField="NoOfGroupPolicies" UniqueName="Group" HeaderText="<%$ Resources:Translation, GeneralLblSvrGroup %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid><br />
    <input id="cmdsave" runat="server" type="button" causesvalidation="false" onclick="Save();" value="<%$ Resources:Translation, GeneralLblSvrSave %>" />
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
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
            Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>"
            Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>"
            No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>"
            PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>"
            Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
