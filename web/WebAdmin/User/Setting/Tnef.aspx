<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_Tnef" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "WinmailDatPgLblSvrTitleSetting") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor's inputs.
    function EnableInputs(name, item) { var els = document.getElementsByName(name); for (var i = 0; i < els.length; i++) els[i].disabled = !item.get_isChecked(); }
    function EnableSetting1(toolbar, item) { EnableInputs("Radio1", item); }
    function EnableSetting2(toolbar, item) { EnableInputs("chktnefinc1", item); }
    function EnableSetting3(toolbar, item) { EnableInputs("Radio2", item); }
    function EnableSetting4(toolbar, item) { EnableInputs("chktnefout1", item); }
    function EnableSetting5(toolbar, item) { EnableInputs("Radio3", item); }
    function EnableSetting6(toolbar, item) { EnableInputs("chktnefout2", item); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, TnefPgLblSvrSaveUser %>" /></Items></telerik:RadToolBar>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrIncoming") %></div>
    <asp:RadioButtonList ID="Radio1" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrDisable %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralPgLblSvrEnabledWebmail %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralPgLblSvrEnabledAll %>" />
    </asp:RadioButtonList>
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><input type="checkbox" id="chktnefinc1" runat="server" onclick="ToggleCheck(this)" /><label id="lblchktnefinc1" runat="server" for="chktnefinc1"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnableTNEFAttOnly") %></label></div>
    <input type="hidden" id="chktnefinc1_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrOutgoing") %></div>
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrToLocalDomain") %></div>
    <asp:RadioButtonList ID="Radio2" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrDisable %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrEnabled %>" />
    </asp:RadioButtonList>
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <div><input type="checkbox" id="chktnefout1" runat="server" onclick="ToggleCheck(this)" /><label id="lblchktnefout1" runat="server" for="chktnefout1"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnableTNEFAttOnly") %></label></div>
    <input type="hidden" id="chktnefout1_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrToNonLocalDomains") %></div>
    <asp:RadioButtonList ID="Radio3" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrDisable %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrEnabled %>" />
    </asp:RadioButtonList>
    <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <div><input type="checkbox" id="chktnefout2" runat="server" onclick="ToggleCheck(this)" /><label id="lblchktnefout2" runat="server" for="chktnefout2"><%= GetGlobalResourceObject("Translation", "GeneralPgLblSvrEnableTNEFAttOnly") %></label></div>
    <input type="hidden" id="chktnefout2_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    </form>
</body>
</html>
