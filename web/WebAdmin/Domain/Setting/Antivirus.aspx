<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Antivirus" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AntiVirusTitleSvrSetting") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableSetting1(toolbar, item) { $get("chken").disabled = !item.get_isChecked(); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, AntiVirusSaveDomain %>" /></Items></telerik:RadToolBar>
    <div><input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this)" /><label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "AntiVirusEnableAntiVirus") %></label></div>
    <input type="hidden" id="chken_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
