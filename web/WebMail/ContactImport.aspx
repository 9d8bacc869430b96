<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_ContactImport" %>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title><%= GetGlobalResourceObject("Translation", "ImportPgImportDialog") %></title></head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadUpload ID="RadUpload1" runat="server" InitialFileInputsCount="1" ControlObjectsVisibility="None" MaxFileSize="4194304" />
    <telerik:RadProgressArea ID="RadProgressArea1" runat="server" />
    <asp:Button ID="cmdnext" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdnext_Click" />
    </form>
</body>
</html>
