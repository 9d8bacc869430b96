<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Signature" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SignaturePgLblSvrLimitSetting") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    // Locking a setting (its toolbar's item 1) disables its editor: the check box and its label, the rich text
    // editor (the server shows it in preview) and the plain text box.
    function LockSetting1(toolbar, toolbarItem)
    {
        $get("<%= chken.ClientID %>").disabled = $get("<%= lblchken.ClientID %>").disabled = toolbarItem.get_isChecked();
        if (toolbarItem.get_isChecked())
            DisableToolbar(toolbar);
        else
            EnableToolbar(toolbar);
    }

    function LockSetting2(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
            DisableToolbar(toolbar);
        else
            EnableToolbar(toolbar);
        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest(toolbarItem.get_isChecked() ? "LockEditor" : "UnlockEditor");
    }

    function LockSetting3(toolbar, toolbarItem)
    {
        $get("<%= txt.ClientID %>").disabled = toolbarItem.get_isChecked();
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
        window.parent.SetSelectedNode("System Signature");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <div id="maincontainer" runat="server">
        <table class="form-area-corpsignature1">
            <tr>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                        <Items>
                            <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, SignaturePgTlpSaveSystemPolicy %>" />
                        </Items>
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadToolBar>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <br />
                    <input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this);" />
                    <label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled") %></label>
                    <asp:Image ID="im1" runat="server" SkinID="Info" />
                    <input type="hidden" id="chken_hiddeninp" runat="server" />
                </td>
            </tr>
        </table>
        <table class="form-area-corpsignature2">
            <tr>
                <td valign="top">
                    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "SignatureRichTextVersion") %> <asp:Image ID="im2" runat="server" SkinID="Info" /></div>
                    <telerik:RadEditor ID="RadEditor1" runat="server" EditModes="Design, Html, Preview" Height="250px" ToolsFile="~/App_Data/ToolsFile.xml" EnableAjaxSkinRendering="true" /><br /><br />
                </td>
            </tr>
            <tr>
                <td valign="top">
                    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "SignaturePlainTextVersion") %> <asp:Image ID="im3" runat="server" SkinID="Info" /></div>
                    <textarea id="txt" runat="server" style="width: 99.4%; height: 200px; overflow: auto;"></textarea>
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
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="maincontainer" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top" />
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
