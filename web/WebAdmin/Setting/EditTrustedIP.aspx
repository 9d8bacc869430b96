<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_EditTrustedIP" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "TrustedIPEditTrustedIp") %></title>
    <script type="text/javascript">
    // The dialog opens in the TrustedIPDialog window of TrustedIP.aspx; the server's ResponseScripts call
    // ShowError and CloseAndRebind.
    function GetRadWindow()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    }

    function ShowError(message)
    {
        radalert(message);
    }

    // The address is saved: the window closes and the trusted IP page reads its grid again.
    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        if (opener.RefreshGrid)
            opener.RefreshGrid(arg);
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress") %> <asp:TextBox ID="txtip" runat="server" />
    <asp:RequiredFieldValidator ID="ipRequired" runat="server" ControlToValidate="txtip" ErrorMessage="<%$ Resources:Translation, ExceptionIpAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionIpAddressRequired %>">*</asp:RequiredFieldValidator></div>
    <asp:Label ID="lblinfo" runat="server" />
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="var w = GetRadWindow(); if (w) w.close();" />
    <asp:ValidationSummary ID="vs" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
