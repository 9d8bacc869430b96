<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Autoreply" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrCurrentSetTo") %></title>
    <script type="text/javascript">
    // The server adds CheckRadioAutoreply to the auto-reply choice.
    function CheckRadioAutoreply()
    {
        changed = true;
    }
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor's inputs.
    function EnableInputs(name, item) { var els = document.getElementsByName(name); for (var i = 0; i < els.length; i++) els[i].disabled = !item.get_isChecked(); }
    function EnableSetting1(toolbar, item) { EnableInputs("RadioAutoReply", item); }
    function EnableSetting2(toolbar, item) { EnableInputs("chkreplyoption1", item); }
    function EnableSetting3(toolbar, item) { EnableInputs("RadioAutoReplyFreq", item); }
    function EnableSetting4(toolbar, item) { EnableInputs("txtsubject", item); }
    function EnableSetting5(toolbar, item) { EnableInputs("RadDatePicker1", item); }
    function EnableSetting6(toolbar, item) { EnableInputs("RadDatePicker2", item); }
    function EnableSetting7(toolbar, item) { $find("RadEditor1").enableEditing(item.get_isChecked()); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrCurrentSetTo") %></div>
    <asp:RadioButtonList ID="RadioAutoReply" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrDisable %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, AutoReplyPgLblSvrEnabledIndef %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrEnabled %>" />
    </asp:RadioButtonList>
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrFrom") %> <telerik:RadDatePicker ID="RadDatePicker1" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrTo") %> <telerik:RadDatePicker ID="RadDatePicker2" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <div><input type="checkbox" id="chkreplyoption1" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkreplyopt1" runat="server" for="chkreplyoption1"><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrOnlyReplyDirect") %></label></div>
    <input type="hidden" id="chkreplyoption1_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrReplyFrequency") %></div>
    <asp:RadioButtonList ID="RadioAutoReplyFreq" runat="server">
        <asp:ListItem Value="0" Text="<%$ Resources:Translation, AutoReplyPgLblSvrEveryTime %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:Translation, AutoReplyPgLblSvrOnceADay %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:Translation, AutoReplyPgLblSvrWholeVacation %>" />
    </asp:RadioButtonList>
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSubject") %> <telerik:RadTextBox ID="txtsubject" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMessage") %></div>
    <telerik:RadEditor ID="RadEditor1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" value="<%= GetGlobalResourceObject("Translation", "JavaGeneralSettingIfYouContinue") %>" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
