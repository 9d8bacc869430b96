<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_License" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrLicense") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    // Locking the hide-alert setting (its toolbar's item 1) disables the check box and its label.
    function LockSetting1(toolbar, toolbarItem)
    {
        $get("<%= chk1.ClientID %>").disabled = $get("<%= lblchk1.ClientID %>").disabled = toolbarItem.get_isChecked();
        if (toolbarItem.get_isChecked())
            DisableToolbar(toolbar);
        else
            EnableToolbar(toolbar);
    }

    function pageLoad(sender, eventArgs)
    {
        ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
    }

    window.onload = function()
    {
        window.parent.SetSelectedNode("License");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Scripts.License.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "DefaultPgLblSvrActiveKeyStep6") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txt" runat="server" Width="400px" />
                <asp:RequiredFieldValidator ID="keyRequired" runat="server" ValidationGroup="gu" ControlToValidate="txt"
                    ErrorMessage="<%$ Resources:Translation, ExceptionActivationKeyRequire %>" ToolTip="<%$ Resources:Translation, ExceptionActivationKeyRequire %>">*</asp:RequiredFieldValidator><br />
                <a id="keylink" runat="server" href="https://license.vendor.example/Evaluation.aspx" target="_blank" class="hyperlink" title="Not Yet" visible="false"><%= GetGlobalResourceObject("Translation", "DefaultPgLblSvrGetActiveStep6") %></a>
            </td>
            <td nowrap="nowrap" valign="top"><asp:Button ID="cmdactivate" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, DefaultPgBtnActiveStep6 %>" OnClick="cmdactivate_Click" /></td>
            <td nowrap="nowrap" valign="top"><asp:Button ID="cmddeactivate" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrDecative %>" OnClick="cmddeactivate_Click" /></td>
        </tr>
    </table>
    <br />
    <asp:Panel ID="panel1" runat="server" CssClass="normal-text" Width="500px" GroupingText="<%$ Resources:Translation, GeneralLblLicenseInfor %>">
        <table>
            <tr id="rowhead" runat="server" visible="false"><td colspan="2"><asp:Label ID="lbltxt" runat="server" CssClass="note-text" /><br /><br /></td></tr>
            <tr id="row0" runat="server"><td><span class="normal-text"><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrExpireDay") %></span></td><td><span class="normal-text"> : </span><asp:Label ID="lbl0" runat="server" CssClass="normal-text" /></td></tr>
            <tr><td><span class="normal-text"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomains") %></span></td><td><span class="normal-text"> : </span><asp:Label ID="lbl1" runat="server" CssClass="normal-text" /></td></tr>
            <tr><td><span class="normal-text"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrUsers") %></span></td><td><span class="normal-text"> : </span><asp:Label ID="lbl2" runat="server" CssClass="normal-text" /></td></tr>
            <tr><td><span class="normal-text"><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrExpireAntispamDay") %></span></td><td><span class="normal-text"> : </span><asp:Label ID="lbl3" runat="server" CssClass="normal-text" /></td></tr>
            <tr><td><span class="normal-text"><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrExpireAntivirusDay") %></span></td><td><span class="normal-text"> : </span><asp:Label ID="lbl4" runat="server" CssClass="normal-text" /></td></tr>
            <tr id="row5" runat="server" visible="false"><td colspan="2"><br /><asp:Label ID="lbl5" runat="server" CssClass="note-text" style="text-align: left;" /></td></tr>
        </table>
    </asp:Panel>
    <br />
    <asp:Panel ID="panel2" runat="server" CssClass="normal-text" Width="500px" GroupingText="<%$ Resources:Translation, GeneralLblAlertSetting %>">
        <table>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <input type="checkbox" id="chk1" runat="server" onclick="ToggleCheck(this);" />
                    <label id="lblchk1" runat="server" for="chk1"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrHideAlert") %></label>
                    <asp:Image ID="im1" runat="server" SkinID="Info" />
                    <input type="hidden" id="chk1_hiddeninp" runat="server" />
                </td>
                <td nowrap="nowrap" valign="top"><input type="button" id="cmdsave" runat="server" onclick="SaveSetting();" value="<%$ Resources:Translation, GeneralLblSvrSave %>" /></td>
            </tr>
        </table>
        <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
            <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
        </telerik:RadToolTip>
    </asp:Panel>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdactivate">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdactivate" />
                    <telerik:AjaxUpdatedControl ControlID="keylink" />
                    <telerik:AjaxUpdatedControl ControlID="panel1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="cmddeactivate">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmddeactivate" />
                    <telerik:AjaxUpdatedControl ControlID="panel1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="panel2" LoadingPanelID="RadAjaxLoadingPanel1" />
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
