<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_MsgRule" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "MessageRulePgTitleMessageRule") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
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
