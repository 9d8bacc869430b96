<%@ Page Language="C#" Culture="auto" AutoEventWireup="true" Inherits="WebAdmin_Version" MaintainScrollPositionOnPostback="true"  %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title>Assemblies Information</title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">

    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
    </telerik:RadScriptManager>
    <asp:Literal ID="txt" runat="server"></asp:Literal>
    </form>
</body>
</html>
