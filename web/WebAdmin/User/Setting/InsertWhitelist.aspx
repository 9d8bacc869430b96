<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_InsertWhitelist" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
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

    function CancelEdit()
    {
        var wnd = GetRadWindow();
        if (wnd != null)
            wnd.close();
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrWhiteList") %> <telerik:RadTextBox ID="txt" runat="server" /></div>
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" value="<%= GetGlobalResourceObject("Translation", "GeneralLblSvrCancel") %>" onclick="CancelEdit();" />
    </form>
</body>
</html>
