<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_InsertWhitelist" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrWhiteList") %></title>
    <script type="text/javascript">
    // The server's replies call ShowError and CloseAndRebind; the whitelist page that opened this window reads its grid again.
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

    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        if (opener.refreshGrid)
            opener.refreshGrid(arg);
    }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrWhiteList") %> <telerik:RadTextBox ID="txt" runat="server" /></div>
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
