<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_EditPOP3" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "Pop3PgLblSvrEditPop3Account") %></title>
    <script type="text/javascript">
    // The server's replies call ShowError and CloseAndRebind; the POP3 downloads page that opened this window
    // reads its grid again. The delete options call CheckDelOption: the days box is for the second one.
    function GetRadWindow()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    }

    function ShowError(message)
    {
        radalert(message);
    }

    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        if (opener.refreshGrid)
            opener.refreshGrid(arg);
    }

    function CancelEdit()
    {
        var wnd = GetRadWindow();
        if (wnd != null)
            wnd.close();
    }
    function CheckDelOption()
    {
        $find("txtday").set_enabled($get("opt2").checked);
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr><td colspan="2" valign="top">
    <asp:CheckBox ID="chk1" runat="server" Text="<%$ Resources:Translation, Pop3PgLblSvrEnableDownLoadAccount %>" />
    <asp:Image ID="im1" runat="server" SkinID="Info" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPgSvrLblUserName") %></span></td><td valign="top">
    <asp:TextBox ID="txtusername" runat="server" />
    <asp:RequiredFieldValidator ID="usernameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtusername" ErrorMessage="<%$ Resources:Translation, ExceptionUserNameRequire %>" ToolTip="<%$ Resources:Translation, ExceptionUserNameRequire %>">*</asp:RequiredFieldValidator>
    <asp:Image ID="im2" runat="server" SkinID="Info" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %></span></td><td valign="top">
    <asp:TextBox ID="txtpwd" runat="server" TextMode="Password" MaxLength="20" />
    <asp:RequiredFieldValidator ID="pwdRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtpwd" ErrorMessage="<%$ Resources:Translation, ExceptionPasswordRequired %>" ToolTip="<%$ Resources:Translation, ExceptionPasswordRequired %>">*</asp:RequiredFieldValidator>
    <asp:Image ID="im3" runat="server" SkinID="Info" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrServer") %></span></td><td valign="top">
    <asp:TextBox ID="txtserver" runat="server" />
    <asp:RequiredFieldValidator ID="serverRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtserver" ErrorMessage="<%$ Resources:Translation, ExceptionServerRequired %>" ToolTip="<%$ Resources:Translation, ExceptionServerRequired %>">*</asp:RequiredFieldValidator>
    <asp:Image ID="im4" runat="server" SkinID="Info" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPort") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtport" runat="server" />
    <asp:Image ID="im5" runat="server" SkinID="Info" /></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:CheckBox ID="chk2" runat="server" Text="<%$ Resources:Translation, Pop3PgLblSvrConnectUsingSecured %>" />
    <asp:Image ID="im6" runat="server" SkinID="Info" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgIgnoreCertError") %></span></td><td valign="top">
    <telerik:RadComboBox ID="DropDownIgnoreCertError" runat="server" />
    <asp:Image ID="im11" runat="server" SkinID="Info" /></td></tr>
        <tr><td colspan="2" valign="top">
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "Pop3PgLblSvrOnceAMessageDownLoad") %>
    <asp:Image ID="im7" runat="server" SkinID="Info" /></div></td></tr>
        <tr><td colspan="2" valign="top"><table>
            <tr><td valign="top"><asp:RadioButton ID="opt1" runat="server" GroupName="select_action" /></td>
            <td valign="top"><span id="lblopt1" runat="server"><%= GetGlobalResourceObject("Translation", "Pop3PgLblSvrDeleteIt") %></span></td></tr>
            <tr style="display: none;"><td valign="top"><asp:RadioButton ID="opt2" runat="server" GroupName="select_action" /></td>
            <td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "Pop3PgLblSvrDeleteItOnlyAfter") %><telerik:RadNumericTextBox ID="txtday" runat="server" /><asp:CustomValidator ID="daysRequired" runat="server" ValidationGroup="gu" OnServerValidate="CheckOption" ErrorMessage="<%$ Resources:Translation, ExceptionDaysRequired %>" ToolTip="<%$ Resources:Translation, ExceptionDaysRequired %>">*</asp:CustomValidator><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrDays") %></span>
    <asp:Image ID="im10" runat="server" SkinID="Info" /></td></tr>
            <tr><td valign="top"><asp:RadioButton ID="opt3" runat="server" GroupName="select_action" /></td>
            <td valign="top"><span id="lblopt3" runat="server"><%= GetGlobalResourceObject("Translation", "Pop3PgLblSvrLeaveItOnServer") %></span></td></tr>
        </table></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:CheckBox ID="chk3" runat="server" Text="<%$ Resources:Translation, Pop3PgLblSvrParseHeader %>" />
    <asp:Image ID="im8" runat="server" SkinID="Info" /></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:CheckBox ID="chk4" runat="server" Text="<%$ Resources:Translation, Pop3PgLblSvrParseDropRecipients %>" />
    <asp:Image ID="im12" runat="server" SkinID="Info" /></td></tr>
        <tr><td colspan="2" valign="top">
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDescription") %>
    <asp:Image ID="im9" runat="server" SkinID="Info" /></div>
    <asp:TextBox ID="txtdesc" runat="server" /></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" ValidationGroup="gu" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="CancelEdit();" /></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" /></td></tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt4" runat="server" TargetControlID="im4" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc4" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt5" runat="server" TargetControlID="im5" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc5" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt6" runat="server" TargetControlID="im6" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc6" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt7" runat="server" TargetControlID="im7" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc7" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt8" runat="server" TargetControlID="im8" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc8" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt9" runat="server" TargetControlID="im9" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc9" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt10" runat="server" TargetControlID="im10" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc10" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt11" runat="server" TargetControlID="im11" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc11" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt12" runat="server" TargetControlID="im12" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
        Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
        <web:webadmin_control_settingdescinfo_ascx ID="sdesc12" runat="server" />
    </telerik:RadToolTip>
    </form>
</body>
</html>
