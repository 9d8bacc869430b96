<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_LDAPServer" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrLdapServerSetting") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableSetting1(toolbar, item) { $get("chk1").disabled = !item.get_isChecked(); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items>
        <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, LdapPgLblSvrSaveSystemLdapServer %>" />
        <telerik:RadToolBarButton Value="Regenerate" Text="<%$ Resources:Translation, LdapPgLblSvrRegenerate %>" />
    </Items></telerik:RadToolBar>
    <div><input type="checkbox" id="chk1" runat="server" onclick="ToggleCheck(this)" /><label id="lblchk1" runat="server" for="chk1"><%= GetGlobalResourceObject("Translation", "LdapPgLblSvrPublishPersonal") %></label></div>
    <input type="hidden" id="chk1_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadWindowManager ID="Singleton" runat="server"><Windows>
        <telerik:RadWindow ID="LDAPDbDialog" runat="server" Height="300px" Width="500px" ReloadOnShow="true" Modal="true" VisibleStatusbar="false" Title="<%$ Resources:Translation, LdapPgLblSvrRegenerateLdapDatabase %>" />
    </Windows></telerik:RadWindowManager>
    </form>
</body>
</html>
