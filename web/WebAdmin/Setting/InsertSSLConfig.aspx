<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_InsertSSLConfig" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.SSLCert.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadComboBox ID="DropDownCert" runat="server" />
    <telerik:RadComboBox ID="DropDownIP" runat="server" />
    <uc1:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
    <uc1:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" />
    <uc1:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" />
    <telerik:RadNumericTextBox ID="txtport" runat="server" />
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="OK" OnClick="cmdsave_Click" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
