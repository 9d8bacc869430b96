<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_SMTPDelivery" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgLblSvrDeliverySetting") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, SmtpPgSaveSystemSmtpDelivery %>" /></Items></telerik:RadToolBar>
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgMaximumLocaldeliveryThreads") %> <telerik:RadNumericTextBox ID="txtlocdel" runat="server" />
    <asp:Image ID="im1" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgMaximumExternalDeliveryThreads") %> <telerik:RadNumericTextBox ID="txtextdel" runat="server" />
    <asp:Image ID="im2" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <telerik:RadToolTip ID="tt2" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgDeliveryRetryCount") %> <telerik:RadNumericTextBox ID="txtretrycount" runat="server" />
    <asp:Image ID="im3" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <telerik:RadToolTip ID="tt3" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "SmtpPgDeliveryRetryInterval") %> <telerik:RadComboBox ID="DropDownRetryInterval" runat="server" AllowCustomText="true"><Items><telerik:RadComboBoxItem Text="automatic" Value="automatic" /></Items></telerik:RadComboBox>
    <asp:Image ID="im4" runat="server" /></div>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <telerik:RadToolTip ID="tt4" runat="server" />
    <div><input type="checkbox" id="chkdelsch" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkdelsch" runat="server" for="chkdelsch"><%= GetGlobalResourceObject("Translation", "SmtpPgScheduleDeliveryExternalMail") %></label>
    <asp:Image ID="im5" runat="server" /></div>
    <input type="hidden" id="chkdelsch_hiddeninp" runat="server" />
    <span id="span1" runat="server"></span>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <telerik:RadToolTip ID="tt5" runat="server" />
    <span id="maincontainer" runat="server"></span>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
