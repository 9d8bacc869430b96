<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_EditUserInfo" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "UserPageLblSvrEditUser") %></title>
    <script type="text/javascript">
    // Save posts the form to RadAjaxManager1_AjaxRequest; its reply calls ShowError.
    function stoolmain_ClientButtonClicked(sender, args) { $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest(args.get_item().get_value()); }
    function ShowError(message) { radalert(message); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <table>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrAccountName") %></td><td><asp:TextBox ID="txtaccname" runat="server" Enabled="false" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %></td><td><asp:TextBox ID="txtpwd" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="pwdRequired" runat="server" ControlToValidate="txtpwd" ValidationGroup="gu"
        Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionPasswordRequired %>" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "GeneralLblSvrConfirmPass") %></td><td><asp:TextBox ID="txtcpwd" runat="server" TextMode="Password" />
    <asp:CompareValidator ID="validatePwd" runat="server" ControlToCompare="txtpwd" ControlToValidate="txtcpwd" ValidationGroup="gu"
        Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionPasswordAndCofirmMustMatch %>" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrFirstName") %></td><td><asp:TextBox ID="txtfnm" runat="server" />
    <asp:RequiredFieldValidator ID="firstNameRequired" runat="server" ControlToValidate="txtfnm" ValidationGroup="gu"
        Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionUserFirstNameRequire %>" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrMiddleName") %></td><td><asp:TextBox ID="txtmnm" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrLastName") %></td><td><asp:TextBox ID="txtlnm" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrPermissionLevel") %></td><td><telerik:RadComboBox ID="cbpm" runat="server" /></td></tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
