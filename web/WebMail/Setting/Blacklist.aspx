<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASP.WebMail_Setting_Blacklist" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrBlackList") %></title>
    <script type="text/javascript">
    // Save stores the list; Add and Edit open their dialogs, which close with CloseAndRebind (refreshGrid);
    // Delete drops the selected addresses from the list.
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
        else if (value == "Insert")
            radopen("InsertBlacklist.aspx" + location.search, "BlacklistDialog");
        else if (value == "Edit" && rows.length > 0)
            radopen("EditBlacklist.aspx?str=" + encodeURIComponent(rows[0].getDataKeyValue("StringValue")) + query, "BlacklistDialog");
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
            <telerik:RadToolBarButton Value="Insert" Text="<%$ Resources:Translation, GeneralLblSvrAdd %>" />
            <telerik:RadToolBarButton Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadToolBarButton Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadToolBar>
    <asp:Image ID="immain" runat="server" />
    <uc1:webmail_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnGroupsChanging="RadGrid1_GroupsChanging" OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound">
        <ClientSettings>
            <Selecting AllowRowSelect="True" />
        </ClientSettings>
        <MasterTableView DataKeyNames="StringValue" ClientDataKeyNames="StringValue">
            <Columns>
                <telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
