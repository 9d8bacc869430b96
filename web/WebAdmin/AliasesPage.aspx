<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_AliasesPage" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAlias") %></title>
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
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Scripts.AliasesPage.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" />
            <telerik:RadToolBarButton Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
            <telerik:RadToolBarButton Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" />
        </Items>
    </telerik:RadToolBar>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowSorting="True" AllowCustomPaging="True"
        AllowMultiRowSelection="True" AutoGenerateColumns="False" PageSize="50" OnNeedDataSource="RadGrid1_NeedDataSource"
        OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView DataKeyNames="AliasName" ClientDataKeyNames="AliasName">
            <Columns>
                <telerik:GridBoundColumn DataField="AliasName" UniqueName="AliasName" HeaderText="<%$ Resources:Translation, AliasPgLblSvrAliasName %>" />
                <telerik:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Translation, GeneralLblSvrDescription %>" />
                <telerik:GridTemplateColumn UniqueName="VisibleInternally" HeaderText="<%$ Resources:Translation, GeneralLblSvrVisibleInternal %>">
                    <ItemTemplate><img src="<%# GetPic(Eval("VisibleInternally")) %>" alt="" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridTemplateColumn UniqueName="Members" HeaderText="<%$ Resources:Translation, GeneralLblSvrMembers %>">
                    <ItemTemplate><%# GetMembers(Eval("AliasName")) %></ItemTemplate>
                </telerik:GridTemplateColumn>
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="AliasDialog" runat="server" Height="550px" Width="600px" Modal="true" VisibleStatusbar="false" />
        </Windows>
    </telerik:RadWindowManager>
    </form>
</body>
</html>
