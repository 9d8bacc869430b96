<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_QuotaLimits" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrLimitSetting") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableEditor(id, item) { if (item.get_isChecked()) $find(id).enable(); else $find(id).disable(); }
    function EnableSetting1(toolbar, item) { EnableEditor("txtmboxsize", item); }
    function EnableSetting2(toolbar, item) { EnableEditor("txtwarnth", item); }
    function EnableSetting3(toolbar, item) { EnableEditor("txtincint", item); }
    function EnableSetting4(toolbar, item) { EnableEditor("txtincext", item); }
    function EnableSetting5(toolbar, item) { EnableEditor("txtoutint", item); }
    function EnableSetting6(toolbar, item) { EnableEditor("txtoutext", item); }
    function EnableSetting7(toolbar, item) { EnableEditor("txtdmmboxsize", item); }
    function EnableSetting8(toolbar, item) { EnableEditor("txtdmsmtpqsize", item); }
    function EnableSetting9(toolbar, item) { EnableEditor("txtdmsmtpqcount", item); }
    function EnableSetting10(toolbar, item) { EnableEditor("DropDownLimitsAction", item); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, QuotaPgTlpSaveDomainPermission %>" /></Items></telerik:RadToolBar>
    <table>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrMailbox") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtmboxsize" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrWarningthreshold") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtwarnth" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrIncomingInternalEmailSize") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtincint" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuataPgLblSvrIncomingExternalEmailSize") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtincext" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuataPgLblSvrOutgoingInternalEmailSize") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtoutint" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuataPgLblSvrOutgoingExternalEmailSize") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtoutext" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr style="display: none;"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrDomainMailboxSize") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtdmmboxsize" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr style="display: none;"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrQueueDomainSMTPSize") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtdmsmtpqsize" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo8" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr style="display: none;"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrQueueDomainSMTPCount") %></span></td><td valign="top">
    <telerik:RadNumericTextBox ID="txtdmsmtpqcount" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo9" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrMailboxquotalimit") %></span></td><td valign="top">
    <telerik:RadComboBox ID="DropDownLimitsAction" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo10" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" /></td></tr>
    </table>
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
