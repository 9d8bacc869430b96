<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_UsersPage" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "UserPageLblSvrEditUsers") %></title>
    <script type="text/javascript">
    function pageLoad()
    {
        domain = "<%= Server.HtmlEncode(Request.QueryString["domain"]) %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
        JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
        JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Scripts.UsersPage.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" />
            <telerik:RadToolBarButton Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
            <telerik:RadToolBarButton Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" />
            <telerik:RadToolBarButton Value="Import" Text="<%$ Resources:Translation, GeneralLblSvrImport %>" ToolTip="<%$ Resources:Translation, UserPageTlpSvrImportUser %>" />
            <telerik:RadToolBarButton Value="Export" Text="<%$ Resources:Translation, GeneralLblSvExport %>" ToolTip="<%$ Resources:Translation, UserPageTlpSvrExportUser %>" />
        </Items>
    </telerik:RadToolBar>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowSorting="True" AllowCustomPaging="True"
        AllowMultiRowSelection="True" AutoGenerateColumns="False" PageSize="50" OnNeedDataSource="RadGrid1_NeedDataSource"
        OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /><ClientEvents OnRowSelected="RadGrid1_RowSelected" /></ClientSettings>
        <MasterTableView DataKeyNames="AccountName" ClientDataKeyNames="AccountName">
            <Columns>
                <telerik:GridTemplateColumn UniqueName="PermissionLevel">
                    <ItemTemplate><img src="<%# GetPic(Eval("PermissionLevel")) %>" alt="<%# GetAccessName(Eval("PermissionLevel")) %>" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="AccountName" UniqueName="AccountName" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>" />
                <telerik:GridBoundColumn DataField="FirstName" UniqueName="FirstName" HeaderText="<%$ Resources:Translation, UserPageLblSvrFirstName %>" />
                <telerik:GridBoundColumn DataField="LastName" UniqueName="LastName" HeaderText="<%$ Resources:Translation, UserPageLblSvrLastName %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="UserDialog" runat="server" Height="400px" Width="500px" Modal="true" VisibleStatusbar="false" />
            <telerik:RadWindow ID="ImportUserDialog" runat="server" Height="400px" Width="500px" Modal="true" VisibleStatusbar="false"
                Title="<%$ Resources:Translation, UserPageImportUserDialog %>" />
        </Windows>
    </telerik:RadWindowManager>
    </form>
</body>
</html>
