<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_POP3Download" %>
<%@ Register Src="~/WebMail/Control/SettingInfo.ascx" TagName="SettingInfo" TagPrefix="uc1" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPop3DownLoad") %></title>
    <script type="text/javascript">
    // Save stores the list (with each row's enabled box); Edit opens the account dialog, which closes
    // with CloseAndRebind (refreshGrid); Delete drops the selected accounts from the list.
    function stoolmain_ClientButtonClicked(sender, args)
    {
        var value = args.get_item().get_value();
        var query = location.search ? "&" + location.search.substring(1) : "";
        var rows = $find("RadGrid1").get_masterTableView().get_selectedItems();
        if (value == "Save")
        {
            changed = false;
            $find("RadAjaxManager1").ajaxRequest("SaveCurrent");
        }
        else if (value == "Edit" && rows.length > 0)
            radopen("EditPOP3.aspx?userName=" + encodeURIComponent(rows[0].getDataKeyValue("UserName")) + query, "POP3Dialog");
        else if (value == "Delete" && rows.length > 0)
        {
            changed = true;
            $find("RadAjaxManager1").ajaxRequest("Delete");
        }
    }

    function refreshGrid(arg)
    {
        changed = true;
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
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
            <telerik:RadToolBarButton Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadToolBar>
    <asp:Image ID="immain" runat="server" />
    <uc1:SettingInfo ID="sinfo1" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnGroupsChanging="RadGrid1_GroupsChanging" OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound">
        <ClientSettings>
            <Selecting AllowRowSelect="True" />
        </ClientSettings>
        <MasterTableView DataKeyNames="UserName" ClientDataKeyNames="UserName">
            <Columns>
                <telerik:GridTemplateColumn UniqueName="Enabled" HeaderText="<%$ Resources:Translation, GeneralLblSvrEnabled %>">
                    <ItemTemplate><asp:CheckBox ID="chkenabled" runat="server" Checked='<%# Eval("Enabled") %>' /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="UserName" UniqueName="UserName" HeaderText="<%$ Resources:Translation, LoginPgLblSvrUserName %>" />
                <telerik:GridBoundColumn DataField="Description" UniqueName="Description" HeaderText="<%$ Resources:Translation, GeneralLblSvrDescription %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
