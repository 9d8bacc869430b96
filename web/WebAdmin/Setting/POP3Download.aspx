<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_POP3Download" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "Pop3PgDownLoadSetting") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, Pop3PgSaveSystemDownLoad %>" /></Items></telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "Pop3PgMaximumConcurrentDownLoad") %> <telerik:RadTextBox ID="txtmaxcd" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "Pop3PgConnectionRetry") %> <telerik:RadTextBox ID="txtconretry" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "Pop3PgRetryTime") %> <telerik:RadTextBox ID="txtretrytime" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "CertificatePgTimeOut") %> <telerik:RadTextBox ID="txttimeout" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "Pop3PgFieldParse") %> <telerik:RadTextBox ID="txtftp" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "Pop3PgNoOfMessagePerDownLoad") %> <telerik:RadTextBox ID="txtnumofmsg" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <div><input type="checkbox" id="chkdup" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkdup" runat="server" for="chkdup"><%= GetGlobalResourceObject("Translation", "Pop3PgMessageIdDuplicate") %></label></div>
    <input type="hidden" id="chkdup_hiddeninp" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
