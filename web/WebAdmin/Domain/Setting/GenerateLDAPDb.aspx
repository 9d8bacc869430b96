<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_GenerateLDAPDb" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "LdapPgTitleSvrRegenerateLdapDatabase") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        domain = '<%= HttpUtility.JavaScriptStringEncode(GetDomain()) %>';
    </script>
    </telerik:RadScriptBlock>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Services>
            <asp:ServiceReference Path="../../AdminService.asmx" />
        </Services>
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.GenerateLDAPDb.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <input id="chkgen2" type="checkbox" checked="checked" /><span id="lblchkgen2" runat="server"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrGenerateGlobalAddressBook") %></span>
    <input id="chkgen1" type="checkbox" checked="checked" /><span id="lblchkgen1" runat="server"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrGenerateDomainLevelBook") %></span>
    <input id="chkgen3" type="checkbox" /><span id="lblchkgen3" runat="server"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrGeneratePersonalAddressBook") %></span>
    <input id="cmdgen" runat="server" type="button" onclick="Generate();" value="<%$ Resources:Translation, GeneralLblSvrGenerate %>" />
    <input id="cmdcancel" runat="server" type="button" disabled="disabled" onclick="CancelGenerate();" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
