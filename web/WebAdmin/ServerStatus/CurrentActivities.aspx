<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_ServerStatus_CurrentActivities" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "CurrentPgLblSvrCurrentActivities") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Services>
            <asp:ServiceReference Path="../AdminService.asmx" />
        </Services>
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.ServerStatus.Scripts.CurrentActivities.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <div id="activities"></div>
    </form>
</body>
</html>
