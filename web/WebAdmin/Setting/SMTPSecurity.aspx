<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_SMTPSecurity" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgSecuritySetting") %></title>
    <script type="text/javascript">
    // A relay choice's check boxes (1: external mails, 2: sender address) keep their state in their hidden fields
    // (ToggleCheck), which the server reads; "any body" checked unchecks the other two (Uncheck11, Uncheck21), either
    // of those checked unchecks "any body" (Uncheck12, Uncheck22).
    function Uncheck(chk, others)
    {
        for (var i = 0; i < others.length; i++)
        {
            if (chk.checked)
                $get(others[i]).checked = false;
            ToggleCheck($get(others[i]));
        }
        ToggleCheck(chk);
    }
    function Uncheck11(arg) { Uncheck(arg, ["chkls11", "chkls12"]); }
    function Uncheck12(arg) { Uncheck(arg, ["chkls13"]); }
    function Uncheck21(arg) { Uncheck(arg, ["chkls21", "chkls22"]); }
    function Uncheck22(arg) { Uncheck(arg, ["chkls23"]); }

    // The "View" links show the trusted IP list.
    function OpenTrustedIP()
    {
        location.href = "TrustedIP.aspx";
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, SmtpPgSaveSystemSecurity %>" /></Items></telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgRelayExternalMails") %></div>
    <div><input type="checkbox" id="chkls11" runat="server" onclick="Uncheck12(this);" /> <label id="lblchkls11" runat="server" for="chkls11"><%= GetGlobalResourceObject("Translation", "SmtpPgTrustedIPAddress") %></label>
        <a href="javascript:;" onclick="OpenTrustedIP();return false;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrView") %></a></div>
    <div><input type="checkbox" id="chkls12" runat="server" onclick="Uncheck12(this);" /> <label id="lblchkls12" runat="server" for="chkls12"><%= GetGlobalResourceObject("Translation", "SmtpPgAuthenticatedUsers") %></label></div>
    <div><input type="checkbox" id="chkls13" runat="server" onclick="Uncheck11(this);" /> <label id="lblchkls13" runat="server" for="chkls13"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAnyBody") %></label></div>
    <input type="hidden" id="chkls11_hiddeninp" runat="server" />
    <input type="hidden" id="chkls12_hiddeninp" runat="server" />
    <input type="hidden" id="chkls13_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgRelayMailsSenderAddress") %></div>
    <div><input type="checkbox" id="chkls21" runat="server" onclick="Uncheck22(this);" /> <label id="lblchkls21" runat="server" for="chkls21"><%= GetGlobalResourceObject("Translation", "SmtpPgTrustedIPAddress") %></label>
        <a href="javascript:;" onclick="OpenTrustedIP();return false;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrView") %></a></div>
    <div><input type="checkbox" id="chkls22" runat="server" onclick="Uncheck22(this);" /> <label id="lblchkls22" runat="server" for="chkls22"><%= GetGlobalResourceObject("Translation", "SmtpPgAuthenticatedUsers") %></label></div>
    <div><input type="checkbox" id="chkls23" runat="server" onclick="Uncheck21(this);" /> <label id="lblchkls23" runat="server" for="chkls23"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAnyBody") %></label></div>
    <input type="hidden" id="chkls21_hiddeninp" runat="server" />
    <input type="hidden" id="chkls22_hiddeninp" runat="server" />
    <input type="hidden" id="chkls23_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div><input type="checkbox" id="chk3" runat="server" onclick="ToggleCheck(this);" /> <label id="lblchk3" runat="server" for="chk3"><%= GetGlobalResourceObject("Translation", "SmtpPgDisableAuthentication") %></label></div>
    <input type="hidden" id="chk3_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
