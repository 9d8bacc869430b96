<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_MsgRule" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "MessageRulePgTitleMessageRule") %></title>
    <script type="text/javascript">
    // Save stores the rules; Add and Edit open the rule dialogs, which close with CloseAndRebind (RefreshGrid);
    // Delete drops the selected rules.
    function stoolmain_ClientButtonClicked(sender, args)
    {
        var value = args.get_item().get_value();
        var item = $find("lst1").get_selectedItem();
        if (value == "Save")
            $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
        else if (value == "Insert")
            radopen("InsertMsgRule.aspx" + location.search, "RuleDialog");
        else if (value == "Edit" && item != null)
            radopen("EditMsgRule.aspx?index=" + item.get_value() + "&" + location.search.substring(1), "RuleDialog");
        else if (value == "Delete" && item != null)
            $find("RadAjaxManager1").ajaxRequest("Delete");
    }

    function RefreshGrid()
    {
        $find("RadAjaxManager1").ajaxRequest("ReloadList");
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
    <telerik:RadListBox ID="lst1" runat="server" AllowReorder="true" AutoPostBackOnReorder="true" SelectionMode="Multiple" OnReordering="lst1_Reordering">
        <ItemTemplate>
            <asp:CheckBox ID="chkenabled" runat="server" Checked='<%# (bool)Eval("Enabled") %>' />
            <asp:Label ID="lblrulename" runat="server" Text='<%# Eval("RuleName") %>' />
        </ItemTemplate>
    </telerik:RadListBox>
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <input type="hidden" id="chklocked" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
