<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_Setting_EditMsgRule" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "MessageRulePgTitleMessageRule") %></title>
    <script type="text/javascript">
    var dialogFolder = "../../Control/Message Rule/", dialogType = 6; // a group rule being edited.
    </script>
    <script type="text/javascript" src="../../Control/Message Rule/MsgRuleEditor.js"></script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "MessageRulePgLblRuleName") %></span>
    <asp:TextBox ID="txtname" runat="server" />
    <asp:CheckBox ID="chkenabled" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrEnabled %>" />
    <telerik:RadComboBox ID="cbpred" runat="server">
        <Items>
            <telerik:RadComboBoxItem Value="NOT" Text="NOT" />
            <telerik:RadComboBoxItem Value="OR" Text="OR" />
            <telerik:RadComboBoxItem Value="AND" Text="AND" />
        </Items>
    </telerik:RadComboBox>
    <div><%= GetGlobalResourceObject("Translation", "MessageRulePgLblSelectConditions") %></div>
    <telerik:RadListBox ID="list1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "MessageRulePgLblSelectActions") %></div>
    <telerik:RadListBox ID="list2" runat="server" />
    <input type="hidden" id="selectedact" runat="server" />
    <input type="hidden" id="selectedcon" runat="server" />
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClientClick="CheckItems()" OnClick="cmdsave_Click" />
    </form>
</body>
</html>
