<%@ Page Language="C#" AutoEventWireup="true" EnableTheming="false" Inherits="WebMail_ExportContact" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Export Contact</title></head>
<body></body>
</html>
