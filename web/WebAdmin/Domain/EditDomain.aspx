<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_EditDomain" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "DomainPgTlpSvrEditDomain") %></title>
    <script type="text/javascript">
    // The server's ResponseScripts report the save's result through ShowError.
    function ShowError(message)
    {
        radalert(message);
    }

    // A saved rename of the domain chosen in the shell's tree (Default.js, the top window of the tree's pane, of
    // the grid's dialog, or of the grid that opened this window) is shown there: the same domain, so its chosen
    // user and group policy stay.
    function Renamed(domain, newName)
    {
        var shell = window.opener ? window.opener.top : window.top;
        if (shell.chosen && shell.chosen.Domains == domain)
        {
            shell.chosen.Domains = newName;
            shell.SetNodeText("Domains", newName);
        }
    }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <%= GetGlobalResourceObject("Translation", "DomainPgLblSvrDomaiName") %>
    <asp:TextBox ID="txtdmname" runat="server" CssClass="textbox" />
    <asp:RequiredFieldValidator ID="dmnameRequired" runat="server" ControlToValidate="txtdmname" ValidationGroup="gu"
        Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionDomainRequiredName %>" />
    <input id="cmdsave" type="button" value="<%= GetGlobalResourceObject("Translation", "GeneralLblSvrSave") %>"
        onclick="<%= ClientScript.GetPostBackEventReference(RadAjaxManager1, "Save") %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
