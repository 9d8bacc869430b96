<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_SMTPServer" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgLblSvrServerSetting") %></title>
    <script type="text/javascript">
    // Save saves the page; Add New opens the SSL binding dialog, Edit (or a row's double click) the selected binding's edit dialog, Delete removes the selected bindings, Refresh rebinds them (a locked list only saves).
    function stoolmain_ClientButtonClicked(sender, args)
    {
        var value = args.get_item().get_value();
        if (value == "Save")
        {
            changed = false;
            $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
        }
        else if ($get("chklocked").value == "locked")
            return;
        else if (value == "Add New")
            radopen("InsertSSLConfig.aspx?type=smtp", "SSLConfigDialog");
        else if (value == "Edit")
        {
            var rows = $find("RadGrid1").get_masterTableView().get_selectedItems();
            if (rows.length == 0)
                alert('<%= GetGlobalResourceObject("Translation", "JavaSSLPleaseSelectConfiguration") %>');
            else
                radopen("EditSSLConfig.aspx?index=" + rows[0].getDataKeyValue("Index") + "&type=smtp", "SSLConfigDialog");
        }
        else if (value == "Delete")
            $find("RadAjaxManager1").ajaxRequest("Delete");
        else if (value == "Refresh")
            $find("RadAjaxManager1").ajaxRequest("RebindGrid");
    }

    function RadGrid1_RowDblClick(sender, args)
    {
        if ($get("chklocked").value != "locked")
            radopen("EditSSLConfig.aspx?index=" + args.get_item().getDataKeyValue("Index") + "&type=smtp", "SSLConfigDialog");
    }

    // Called by the dialogs (CloseAndRebind) once they have changed the list.
    function refreshGrid(arg)
    {
        $find("RadAjaxManager1").ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate" : "Rebind");
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, SmtpPgLblSaveSystemSMTP %>" />
            <telerik:RadToolBarButton Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" ToolTip="<%$ Resources:Translation, CertificatePgAddNewSSLConfiguration %>" />
            <telerik:RadToolBarButton Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" ToolTip="<%$ Resources:Translation, CertificatePgEditSSLConfiguration %>" />
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" ToolTip="<%$ Resources:Translation, CertificatePgDeleteSSLConfiguration %>" />
            <telerik:RadToolBarButton Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, CertificatePgRefreshSSLConfiguration %>" />
        </Items>
    </telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrServerMode") %> <telerik:RadComboBox ID="DropDownServerMode" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPort") %> <telerik:RadTextBox ID="txtport" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "CertificatePgTimeOut") %> <telerik:RadTextBox ID="txttimeout" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "CertificatePgMaximumConnet") %> <telerik:RadTextBox ID="txtmaxcon" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "SMTPPgLblSvrMaximumMailSize") %> <telerik:RadTextBox ID="txtmaxmailsize" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    <div><input type="checkbox" id="chksupportvrfy" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchksupportvrfy" runat="server" for="chksupportvrfy"><%= GetGlobalResourceObject("Translation", "SmtpPgLblSvrSupport") %></label></div>
    <input type="hidden" id="chksupportvrfy_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "CertificatePgSSLConfiguration") %></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True" AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings><Selecting AllowRowSelect="True" /><ClientEvents OnRowDblClick="RadGrid1_RowDblClick" /></ClientSettings>
        <MasterTableView ClientDataKeyNames="Index" DataKeyNames="Index">
            <Columns>
                <telerik:GridBoundColumn DataField="IPAddress" UniqueName="IPAddress" HeaderText="<%$ Resources:Translation, GeneralLblSvrIPAddress %>" />
                <telerik:GridBoundColumn DataField="Port" UniqueName="Port" HeaderText="<%$ Resources:Translation, GeneralLblSvrPort %>" />
                <telerik:GridBoundColumn DataField="Certificate" UniqueName="Certificate" HeaderText="<%$ Resources:Translation, GeneralLblSvrCertificate %>" />
                <telerik:GridBoundColumn DataField="Index" UniqueName="Index" Visible="false" HeaderText="<%$ Resources:Translation, GeneralLblSvrIndex %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <input type="hidden" id="chklocked" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadWindowManager ID="Singleton" runat="server"><Windows>
        <telerik:RadWindow ID="SSLConfigDialog" runat="server" Height="300px" Width="500px" ReloadOnShow="true" Modal="true" VisibleStatusbar="false" Title="<%$ Resources:Translation, CertificateSSLConfigurationDialog %>" />
    </Windows></telerik:RadWindowManager>
    </form>
</body>
</html>
