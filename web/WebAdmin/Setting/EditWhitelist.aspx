<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_EditWhitelist" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "WhiteListPgEditWhiteList") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrWhiteList") %> <telerik:RadTextBox ID="txt" runat="server" /></div>
    </form>
</body>
</html>
