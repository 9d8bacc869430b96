<%@ Page Language="C#" AutoEventWireup="true" Inherits="LoginPage.Login" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>TorlaNor! 5 - <%= GetGlobalResourceObject("Translation", "LoginPgLblSvrLogIn") %></title>
</head>
<body class="login">
    <form id="form1" runat="server" defaultbutton="cmd">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Services>
            <asp:ServiceReference Path="~/AuthService.asmx" />
        </Services>
    </telerik:RadScriptManager>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        // Signs in through AuthService (session-enabled web method), then lets Redirect.ashx pick
        // WebAdmin or WebMail for the user.
        function Login() {
            if (typeof (Page_ClientValidate) == "function" && !Page_ClientValidate("login"))
                return false;
            var user = $get("<%= txtusername.ClientID %>").value;
            var pwd = $get("<%= txtpwd.ClientID %>").value;
            ShowMessage("<%= GetGlobalResourceObject("Translation", "LoginPgLblSvrPleaseWait") %>");
            AuthService.Login(user, pwd, true, function (ok) {
                if (ok)
                    window.location.href = "Redirect.ashx" + window.location.search.replace(/^\?ReturnUrl=/i, "?redirect=");
                else
                    ShowMessage("<%= GetGlobalResourceObject("Translation", "GeneralLblSvrLoginFailed") %>");
            }, function (error) {
                ShowMessage(error.get_message());
            });
            return false;
        }

        function ShowMessage(text) {
            var msg = $get("<%= span2.ClientID %>");
            msg.innerHTML = text;
            msg.style.display = "block";
        }
    </script>
    </telerik:RadScriptBlock>
    <div id="login-wrapper">
        <h1><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrPleaseLog") %></h1>
        <asp:Panel ID="panelalert" runat="server" CssClass="login-alert" Visible="false">
            <asp:Label ID="lblalert" runat="server"></asp:Label>
        </asp:Panel>
        <table>
            <tr>
                <td><span id="span1" runat="server"><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrUserName") %></span></td>
                <td><input id="txtusername" runat="server" type="text" name="username" />
                    <asp:RequiredFieldValidator ID="usernameRequired" runat="server" ControlToValidate="txtusername" Display="Dynamic" ValidationGroup="login" Text="*" /></td>
            </tr>
            <tr>
                <td><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %></td>
                <td><input id="txtpwd" runat="server" type="password" name="password" />
                    <asp:RequiredFieldValidator ID="pwdRequired" runat="server" ControlToValidate="txtpwd" Display="Dynamic" ValidationGroup="login" Text="*" /></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="cmd" runat="server" Text="<%$ Resources:Translation, LoginPgLblSvrLogIn %>" ValidationGroup="login" OnClientClick="return Login();" /></td>
            </tr>
        </table>
        <div id="span2" runat="server" class="login-message" style="display: none;"></div>
    </div>
    <input type="hidden" runat="server" id="ScriptScriptUtility_ExceptionBrowserNotSupport" />
    </form>
</body>
</html>
