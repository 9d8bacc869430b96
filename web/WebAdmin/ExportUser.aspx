<%@ Page Language="C#" AutoEventWireup="true" EnableTheming="false" Inherits="WebAdmin_ExportUser" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Export User</title></head>
<body></body>
</html>
