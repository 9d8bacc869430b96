<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_LDAPServer" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrLdapServerSetting") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items>
        <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, LdapPgLblSvrSaveSystemLdapServer %>" />
        <telerik:RadToolBarButton SkinID="Generate" Value="Regenerate" Text="<%$ Resources:Translation, LdapPgLblSvrRegenerate %>" ToolTip="<%$ Resources:Translation, LdapPgLblSvrRegenerate %>" />
    </Items></telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPort") %> <telerik:RadNumericTextBox ID="txtport" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><input type="checkbox" id="chk1" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchk1" runat="server" for="chk1"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrPublishPersonal") %></label></div>
    <input type="hidden" id="chk1_hiddeninp" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadWindowManager ID="Singleton" runat="server"><Windows>
        <telerik:RadWindow ID="LDAPDbDialog" runat="server" Height="300px" Width="500px" ReloadOnShow="true" Modal="true" VisibleStatusbar="false" Title="<%$ Resources:Translation, LdapPgLblSvrRegenerateLdapDatabase %>" />
    </Windows></telerik:RadWindowManager>
    </form>
</body>
</html>
