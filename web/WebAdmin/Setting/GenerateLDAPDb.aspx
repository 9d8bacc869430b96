<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_GenerateLDAPDb" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "LdapPgTitleSvrRegenerateLdapDatabase") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Services>
            <asp:ServiceReference Path="../AdminService.asmx" />
        </Services>
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.GenerateLDAPDb.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrProceedGeneration") %></span></td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <div style="margin-left: 20px;">
                    <input id="chkgen2" type="checkbox" checked="checked" />
                    <label id="lblchkgen2" runat="server" for="chkgen2"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrGenerateGlobalAddressBook") %></label><br />
                    <input id="chkgen1" type="checkbox" checked="checked" />
                    <label id="lblchkgen1" runat="server" for="chkgen1"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrGenerateDomainLevelBook") %></label><br />
                    <input id="chkgen3" type="checkbox" />
                    <label id="lblchkgen3" runat="server" for="chkgen3"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrGeneratePersonalAddressBook") %></label>
                </div>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <input id="cmdgen" runat="server" type="button" causesvalidation="false" onclick="Generate();" tabindex="5" value="<%$ Resources:Translation, GeneralLblSvrGenerate %>" />
                <input id="cmdcancel" runat="server" type="button" disabled="disabled" causesvalidation="false" onclick="CancelGenerate();" tabindex="6" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                <input id="cmdclose" runat="server" type="button" causesvalidation="false" onclick="Close();" tabindex="7" value="<%$ Resources:Translation, GeneralLblSvrClose %>" />
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdgen">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdgen" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <input id="token" type="hidden" />
    </form>
</body>
</html>
