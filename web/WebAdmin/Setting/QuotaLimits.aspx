<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_QuotaLimits" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrLimitSetting") %></title>
    <script type="text/javascript">
    // Locking a setting (its toolbar's item 1) disables its editor, as the server does for a locked setting.
    function LockEditor(id, toolbar, item)
    {
        if (item.get_isChecked()) { DisableToolbar(toolbar); $find(id).disable(); }
        else { EnableToolbar(toolbar); $find(id).enable(); }
    }
    function LockSetting1(toolbar, item) { LockEditor("txtmboxsize", toolbar, item); }
    function LockSetting2(toolbar, item) { LockEditor("txtwarnth", toolbar, item); }
    function LockSetting3(toolbar, item) { LockEditor("txtincint", toolbar, item); }
    function LockSetting4(toolbar, item) { LockEditor("txtincext", toolbar, item); }
    function LockSetting5(toolbar, item) { LockEditor("txtoutint", toolbar, item); }
    function LockSetting6(toolbar, item) { LockEditor("txtoutext", toolbar, item); }
    function LockSetting7(toolbar, item) { LockEditor("txtdmmboxsize", toolbar, item); }
    function LockSetting8(toolbar, item) { LockEditor("txtdmsmtpqsize", toolbar, item); }
    function LockSetting9(toolbar, item) { LockEditor("txtdmsmtpqcount", toolbar, item); }
    function LockSetting10(toolbar, item) { LockEditor("DropDownLimitsAction", toolbar, item); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                    <Items>
                        <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, QuotaPgTlpSaveSystemPermission %>" />
                    </Items>
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                </telerik:RadToolBar>
            </td>
        </tr>
    </table>
    <div id="maincontainer" runat="server">
        <table class="form-area0">
            <tr>
                <td nowrap="nowrap" valign="top">&nbsp;<br />
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrMailbox") %></span></td>
                <td nowrap="nowrap" valign="top">&nbsp;<br />
                    <telerik:RadNumericTextBox ID="txtmboxsize" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="1">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im1" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrWarningthreshold") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtwarnth" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="2">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im2" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrIncomingInternalEmailSize") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtincint" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="3">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im3" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuataPgLblSvrIncomingExternalEmailSize") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtincext" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="4">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im4" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuataPgLblSvrOutgoingInternalEmailSize") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtoutint" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="5">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im5" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuataPgLblSvrOutgoingExternalEmailSize") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtoutext" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="6">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im6" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr style="display: none;">
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrDomainMailboxSize") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtdmmboxsize" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="7">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im7" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr style="display: none;">
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrQueueDomainSMTPSize") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtdmsmtpqsize" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="8">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im8" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr style="display: none;">
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrQueueDomainSMTPCount") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtdmsmtpqcount" runat="server" Width="250px" MinValue="0" Type="Number" TabIndex="9">
                        <NumberFormat DecimalDigits="0" />
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
                    <asp:Image ID="im9" runat="server" SkinID="Info" />
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "QuotaPgLblSvrMailboxquotalimit") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadComboBox ID="DropDownLimitsAction" runat="server" Width="300px" TabIndex="10" OnClientSelectedIndexChanged="combobox_ClientSelectedIndexChanged" />
                    <asp:Image ID="im10" runat="server" SkinID="Info" />
                </td>
            </tr>
        </table>
        <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt4" runat="server" TargetControlID="im4" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt5" runat="server" TargetControlID="im5" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt6" runat="server" TargetControlID="im6" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt7" runat="server" TargetControlID="im7" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt8" runat="server" TargetControlID="im8" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo8" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt9" runat="server" TargetControlID="im9" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo9" runat="server" />
        </telerik:RadToolTip>
        <telerik:RadToolTip ID="tt10" runat="server" TargetControlID="im10" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo10" runat="server" />
        </telerik:RadToolTip>
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="stoolmain" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="maincontainer" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    </form>
</body>
</html>
