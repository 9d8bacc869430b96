<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Blacklist" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
    // Add New opens the insert dialog, Delete removes the selected rows, Save saves the list; a locked list only saves.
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
            radopen("../../Setting/InsertBlacklist.aspx" + location.search, "BlacklistDialog");
        else if (value == "Delete")
            $find("RadAjaxManager1").ajaxRequest("Delete");
    }

    // Called by the insert dialog (CloseAndRebind) once it has added the entry.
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
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowMultiRowSelection="True" AutoGenerateColumns="False"
        OnDataBound="RadGrid1_DataBound" OnNeedDataSource="RadGrid1_NeedDataSource" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView ClientDataKeyNames="StringValue" DataKeyNames="StringValue">
            <Columns>
                <telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" HeaderText="<%$ Resources:Translation, BlackListPgLblSvrTitleBlacklistSetting %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <input type="hidden" id="chklocked" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" value="<%= GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue") %>" />
    </form>
</body>
</html>
