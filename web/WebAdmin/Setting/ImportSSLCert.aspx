<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_ImportSSLCert" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrCertificate") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server" enctype="multipart/form-data">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.SSLCert.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadUpload ID="RadUpload1" runat="server" AllowedFileExtensions=".pfx" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %> <asp:TextBox ID="txtpwd" runat="server" TextMode="Password" /></div>
    <asp:Button ID="btnUpload" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="btnUpload_Click" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
