<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_SMTPRelay" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgRelaySetting") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    // The toolbar, row menu, double click and dialogs are SMTPRelay.js's.
    function RadGrid1_KeyDown(event)
    {
        if (event.keyCode == 46 && event.target.tagName != "INPUT" && $get("chklocked").value != "locked")
            DeleteSelected();
    }

    function pageLoad(sender, eventArgs)
    {
        ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
    }

    window.onload = function()
    {
        window.parent.SetSelectedNode("System SMTP Relay");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.SMTPRelay.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, SmtpPgSaveSystemRelay %>" />
            <telerik:RadToolBarButton SkinID="AddNew" Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" ToolTip="<%$ Resources:Translation, SmtpPgAddNewSmtpRelay %>" />
            <telerik:RadToolBarButton SkinID="Edit" Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" ToolTip="<%$ Resources:Translation, SmtpPgEditSmtpRelay %>" />
            <telerik:RadToolBarButton SkinID="Delete" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" ToolTip="<%$ Resources:Translation, SmtpPgDeleteSmtpRelay %>" />
            <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, SmtpPgRefreshSmtpRelay %>" />
        </Items>
    </telerik:RadToolBar>
    <asp:Image ID="immain" runat="server" SkinID="Info" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True" AllowSorting="True"
        AllowFilteringByColumn="True" AutoGenerateColumns="False" onkeydown="RadGrid1_KeyDown(event)"
        OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings AllowKeyboardNavigation="True"><Selecting AllowRowSelect="True" /><ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" /></ClientSettings>
        <MasterTableView DataKeyNames="DomainName" ClientDataKeyNames="DomainName">
            <Columns>
                <telerik:GridBoundColumn DataField="DomainName" UniqueName="DomainName" HeaderText="<%$ Resources:Translation, DomainPgLblSvrDomaiName %>" />
                <telerik:GridTemplateColumn DataField="RelayOption" UniqueName="RelayOption" SortExpression="RelayOption" HeaderText="<%$ Resources:Translation, GeneralLblSvrRelaying %>">
                    <ItemTemplate><span><%# GetRelayOption(Eval("DomainName")) %></span></ItemTemplate>
                </telerik:GridTemplateColumn>
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="SMTPRelayDialog" runat="server" Width="650px" Height="450px" Modal="true" Title="<%$ Resources:Translation, SmtpPgRelayDialog %>" />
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
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadContextMenu>
    <telerik:RadToolTip ID="ttmain" runat="server" TargetControlID="immain" ShowEvent="OnClick" HideEvent="LeaveToolTip">
        <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    </telerik:RadToolTip>
    <input type="hidden" id="chklocked" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    </form>
</body>
</html>
