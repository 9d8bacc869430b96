<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_SMTPGateway" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgGatewaySetting") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, SmtpPgSaveSystemGateWay %>" /></Items></telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgVerifyUsing") %> <telerik:RadComboBox ID="DropDownVerify" runat="server" />
    <asp:Image ID="im1" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgVeriryUserList") %> <telerik:RadTextBox ID="txtuserls" runat="server" TextMode="MultiLine" />
    <asp:Image ID="im2" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <telerik:RadToolTip ID="tt2" runat="server" />
    <span id="maincontainer" runat="server"></span>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
