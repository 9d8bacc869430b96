<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_Setting_Permission" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPermission") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editors.
    function EnableInputs(name, item) { var els = document.getElementsByName(name); for (var i = 0; i < els.length; i++) els[i].disabled = !item.get_isChecked(); }
    function EnableSetting11(toolbar, item) { EnableInputs("RadioSendingOption", item); EnableInputs("chks1", item); EnableInputs("chks2", item); }
    function EnableSetting12(toolbar, item) { EnableInputs("RadioReceivingOption", item); EnableInputs("chkr1", item); EnableInputs("chkr2", item); }
    function EnableSetting13(toolbar, item) { $find("txtsendopt").set_enabled(item.get_isChecked()); }
    function EnableSetting14(toolbar, item) { $find("txtrecvopt").set_enabled(item.get_isChecked()); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, PermissionPgTlpSaveGroupPermission %>" /></Items></telerik:RadToolBar>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "PermissionPgLblSvrSending") %></div>
    <asp:RadioButtonList ID="RadioSendingOption" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrNone %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, PermissionPgLblSvrInternalRecipient %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:Translation, PermissionPgLblSvrExternalRecipient %>" />
        <asp:ListItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrBoth %>" />
    </asp:RadioButtonList>
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "PermissionPgLblAdvanced") %></div>
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "PermissionPgLblAllowUserSend") %></span>
    <input type="checkbox" id="chks1" runat="server" onclick="ToggleCheck(this)" /><label for="chks1"><%= GetGlobalResourceObject("Translation", "PermissionPgLblLocalDomain") %></label>
    <input type="hidden" id="chks1_hiddeninp" runat="server" />
    <input type="checkbox" id="chks2" runat="server" onclick="ToggleCheck(this)" /><label for="chks2"><%= GetGlobalResourceObject("Translation", "PermissionPgLblFollowingAddress") %></label>
    <input type="hidden" id="chks2_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo11" runat="server" />
    <telerik:RadTextBox ID="txtsendopt" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo13" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "PermissionPgLblSvrReceiving") %></div>
    <asp:RadioButtonList ID="RadioReceivingOption" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrNone %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, PermissionPgLblSvrInternalSender %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:Translation, PermissionPgLblSvrExternalSender %>" />
        <asp:ListItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrBoth %>" />
    </asp:RadioButtonList>
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "PermissionPgLblAdvanced") %></div>
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "PermissionPgLblAllowUserReceive") %></span>
    <input type="checkbox" id="chkr1" runat="server" onclick="ToggleCheck(this)" /><label for="chkr1"><%= GetGlobalResourceObject("Translation", "PermissionPgLblLocalDomain") %></label>
    <input type="hidden" id="chkr1_hiddeninp" runat="server" />
    <input type="checkbox" id="chkr2" runat="server" onclick="ToggleCheck(this)" /><label for="chkr2"><%= GetGlobalResourceObject("Translation", "PermissionPgLblFollowingAddress") %></label>
    <input type="hidden" id="chkr2_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo12" runat="server" />
    <telerik:RadTextBox ID="txtrecvopt" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo14" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    </form>
</body>
</html>
