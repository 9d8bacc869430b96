<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Message_Rule_MsgRuleActionAddLineToHeader" Title="<%$ Resources:Translation, MessageRulePgTitleAddLineHeader %>" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript" src="MsgRuleDialog.js"></script>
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
                <span runat="server" class="formlabel"><%= GetGlobalResourceObject("Translation", "MessageRulePgLblFieldname") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txt1" runat="server" Width="300px"></asp:TextBox>
				<asp:RequiredFieldValidator ID="fieldnameRequired" runat="server" ValidationGroup="gu"
                    ControlToValidate="txt1"
                    ErrorMessage="<%$ Resources:Translation, ExceptionFieldNameRequired %>"
                    ToolTip="<%$ Resources:Translation, ExceptionFieldNameRequired %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span runat="server" class="formlabel"><%= GetGlobalResourceObject("Translation", "MessageRulePgLblFieldvalue") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txt2" runat="server" Width="300px"></asp:TextBox>
				<asp:RequiredFieldValidator ID="fieldvalueRequired" runat="server" ValidationGroup="gu"
                    ControlToValidate="txt2"
                    ErrorMessage="<%$ Resources:Translation, ExceptionFieldValueRequired %>"
                    ToolTip="<%$ Resources:Translation, ExceptionFieldValueRequired %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
		<tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" runat="server" ShowMessageBox="false" ValidationGroup="gu" />
	        </td>
	    </tr>
    </table>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" style="width: 50px;"
        Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <input id="cmdcancel" runat="server" type="button" causesvalidation="false" onclick="CancelEdit();"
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
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
            Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>"
            Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>"
            No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>"
            PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>"
            Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
