<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_InsertTrustedIP" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress") %></title>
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
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <%= GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress") %>
    <asp:TextBox ID="txtip" runat="server" CssClass="textbox" />
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
