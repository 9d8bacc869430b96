<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Schedule_POP3Download" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Schedule.Scripts.Backup.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
            <telerik:RadToolBarButton SkinID="AddNew" Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" />
            <telerik:RadToolBarButton SkinID="Delete" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
            <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" />
        </Items>
    </telerik:RadToolBar>
    <asp:Image ID="immain" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /><ClientEvents OnRowDblClick="RadGrid1_RowDblClick" /></ClientSettings>
        <MasterTableView DataKeyNames="Index" ClientDataKeyNames="Index">
            <Columns>
                <telerik:GridBoundColumn DataField="Day" UniqueName="Day" />
                <telerik:GridBoundColumn DataField="When" UniqueName="When" />
                <telerik:GridBoundColumn DataField="Between" UniqueName="Between" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindow ID="POP3ScheduleDialog" runat="server" Width="500px" Height="350px" Modal="true" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <telerik:RadToolTip ID="ttmain" runat="server" />
    <input type="hidden" id="chklocked" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
