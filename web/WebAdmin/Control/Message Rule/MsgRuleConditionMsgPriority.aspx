<%@ Page Language="C#" AutoEventWireup="true"
    Inherits="WebAdmin_Setting_Message_Rule_MsgRuleConditionMsgPriority" MaintainScrollPositionOnPostBack="true"
    Title="<%$ Resources:Translation, MessageRulePgMessagePriority %>" %>

<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript" src="MsgRuleDialog.js"></script>
        <script type="text/javascript">
            function GetRadWindow() {
                var oWindow = null;
                if (window.radWindow) oWindow = window.radWindow;
                else if (window.frameElement && window.frameElement.radWindow) oWindow = window.frameElement.radWindow;
                return oWindow;
            }

            function CancelEdit() {
                var oWindow = GetRadWindow();
                if (oWindow) oWindow.close();
            }
        </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "MessageRulePgMessagePriority") %></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadComboBox ID="cbpriority" runat="server" Width="200px">
                    <Items>
                        <telerik:RadComboBoxItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrNormal %>" />
                        <telerik:RadComboBoxItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrHigh %>" />
                        <telerik:RadComboBoxItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrLow %>" />
                    </Items>
                </telerik:RadComboBox>
            </td>
        </tr>
    </table>
    <asp:Button ID="cmdsave" runat="server" style="width: 50px;" Text="<%$ Resources:Translation, GeneralLblSvrOk %>"
        OnClick="cmdsave_Click" />
    <input id="cmdcancel" type="button" runat="server" causesvalidation="false" onclick="CancelEdit();"
        value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdsave" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true"
        BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
