<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_MsgRule" %>
<%@ Register Src="~/WebMail/Control/SettingInfo.ascx" TagName="SettingInfo" TagPrefix="uc1" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "MessageRulePgTitleMessageRule") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <asp:Image ID="immain" runat="server" />
    <uc1:SettingInfo ID="sinfo1" runat="server" />
    <telerik:RadListBox ID="lst1" runat="server" AllowReorder="true" AutoPostBackOnReorder="true" SelectionMode="Multiple" OnReordering="lst1_Reordering">
        <ItemTemplate>
            <asp:CheckBox ID="chkenabled" runat="server" Checked='<%# (bool)Eval("Enabled") %>' />
            <asp:Label ID="lblrulename" runat="server" Text='<%# Eval("RuleName") %>' />
        </ItemTemplate>
    </telerik:RadListBox>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
