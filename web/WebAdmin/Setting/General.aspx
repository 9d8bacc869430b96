<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_General" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrGeneral") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" /></Items></telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %> <asp:TextBox ID="txtpwd" runat="server" TextMode="Password" /></div>
    <div><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrAdministratorConfirm") %> <asp:TextBox ID="txtcpwd" runat="server" TextMode="Password" />
        <asp:CustomValidator ID="validatePasswordValidator" runat="server" ValidationGroup="gu" OnServerValidate="ValidatePassword" ErrorMessage="<%$ Resources:Translation, ExceptionPasswordAndCofirmMustMatch %>" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrDefaultDomain") %> <telerik:RadComboBox ID="cbdom" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrHttpProxy") %> <telerik:RadTextBox ID="txthphost" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrHttpPort") %> <telerik:RadTextBox ID="txthpport" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrHostName") %> <telerik:RadTextBox ID="txthostname" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrWebmailUrl") %> <telerik:RadTextBox ID="txtwebmailurl" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
