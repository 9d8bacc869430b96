<%@ Page Language="C#" Inherits="WebAdmin_Setting_Message_Rule_MsgRuleConditionNumOfAtt" MaintainScrollPositionOnPostBack="true" Title="<%$Resources:Translation,MessageRulePglblNumberOfAttach %>" %>
<%@ Import Namespace="System.Resources" %>
<%@ Import Namespace="System.Reflection" %>
<%@ Import Namespace="System.Globalization" %>
<%@ Import Namespace="System.Xml" %>
<%@ Import Namespace="System.IO" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$Resources:Translation,TextDirection %>">
<head runat="server">
    <title></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript" src="MsgRuleDialog.js"></script>
    <script type="text/javascript" >
        function CancelEdit()
        {
            CloseWindow();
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
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "MessageRulePglblNumberOfAttach")%></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadNumericTextBox ID="txtnumofatt" runat="server" Width="200px" MinValue="0" Type="Number"><NumberFormat DecimalDigits="0" /></telerik:RadNumericTextBox>
				<asp:RequiredFieldValidator ID="valueRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtnumofatt" ErrorMessage="<%$Resources:Translation,ExceptionNumberAttachRequired %>" ToolTip="<%$Resources:Translation,ExceptionNumberAttachRequired %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
		<tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" ValidationGroup="gu" runat="server" ShowMessageBox="false" />
	        </td>
	    </tr>
    </table>
    <asp:Button ID="cmdsave" ValidationGroup="gu" runat="server" style="width: 50px;" Text="<%$Resources:Translation,GeneralLblSvrOk %>" onclick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" CausesValidation="false" onclick="CancelEdit();" value="<%$Resources:Translation,GeneralLblSvrCancel %>" />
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
        <Localization
            OK="<%$Resources:Translation,GeneralLblSvrOk %>" Cancel="<%$Resources:Translation,GeneralLblSvrCancel %>" 
            Close="<%$Resources:Translation,GeneralLblSvrClose %>" Maximize="<%$Resources:Translation,GeneralLblSvrMaximize %>" 
            Minimize="<%$Resources:Translation,GeneralLblSvrMinimize %>" No="<%$Resources:Translation,GeneralLblSvrNo %>" 
            PinOff="<%$Resources:Translation,GeneralLblSvrPinOff %>" PinOn="<%$Resources:Translation,GeneralLblSvrPinOn %>" 
            Reload="<%$Resources:Translation,GeneralLblSvrReLoad %>" Restore="<%$Resources:Translation,GeneralLblSvrRestore %>" 
            Yes="<%$Resources:Translation,GeneralLblSvrYes %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
