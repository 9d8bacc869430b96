<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_InsertSSLConfig" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "CertificatePgAddNewSSLConfiguration") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.SSLCert.js" /></Scripts></telerik:RadScriptManager>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress") %> <telerik:RadComboBox ID="DropDownIP" runat="server" /> <asp:Image ID="im1" runat="server" SkinID="Info" /></div>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPort") %> <telerik:RadNumericTextBox ID="txtport" runat="server" /> <asp:Image ID="im2" runat="server" SkinID="Info" /></div>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrCertificate") %> <telerik:RadComboBox ID="DropDownCert" runat="server" /> <asp:Image ID="im3" runat="server" SkinID="Info" /></div>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" /></telerik:RadToolTip>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
