<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_POP3Download" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPop3DownLoad") %></title>
    <script type="text/javascript">
    // Add New and Edit open the account dialogs (for this page's domain and user), Delete removes the selected
    // rows, Save saves the list; a locked list only saves.
    function stoolmain_ClientButtonClicked(sender, args)
    {
        var value = args.get_item().get_value();
        if (value == "Save")
        {
            changed = false;
            $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
            return;
        }
        if ($get("chklocked").value == "locked")
            return;
        if (value == "Add New")
            radopen("InsertPOP3.aspx" + location.search, "POP3Dialog");
        else if (value == "Delete")
            $find("RadAjaxManager1").ajaxRequest("Delete");
        else if (value == "Edit")
        {
            var items = $find("RadGrid1").get_masterTableView().get_selectedItems();
            if (items.length == 1)
                radopen("EditPOP3.aspx" + location.search + "&userName=" + encodeURIComponent(items[0].getDataKeyValue("UserName")), "POP3Dialog");
        }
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
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" />
            <telerik:RadToolBarButton Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowMultiRowSelection="True" AutoGenerateColumns="False"
        OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView ClientDataKeyNames="UserName" DataKeyNames="UserName">
            <Columns>
                <telerik:GridTemplateColumn UniqueName="Enabled" HeaderText="<%$ Resources:Translation, GeneralLblSvrEnabled %>">
                    <ItemTemplate><asp:CheckBox ID="chkenabled" runat="server" Checked='<%# Eval("Enabled") %>' /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="UserName" UniqueName="UserName" HeaderText="<%$ Resources:Translation, LoginPgLblSvrUserName %>" />
                <telerik:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Translation, GeneralLblSvrDescription %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <input type="hidden" id="chklocked" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" value="<%= GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue") %>" />
    </form>
</body>
</html>
