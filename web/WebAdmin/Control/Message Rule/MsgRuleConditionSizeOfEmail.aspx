<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Message_Rule_MsgRuleConditionSizeOfEmail" MaintainScrollPositionOnPostBack="true"
    Title="<%$ Resources:Translation, MessageRulePgTitleSizeOfMail %>" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    // validatemin: the minimum is not above the maximum (as the server's CheckMinValue).
    function CheckMinValue(sender, args)
    {
        var txt1 = $find("<%= txtsizeofemailmin.ClientID %>");
        var txt2 = $find("<%= txtsizeofemailmax.ClientID %>");
        if (txt1.get_value() != "" && txt2.get_value() != "")
            args.IsValid = parseInt(txt1.get_value(), 10) <= parseInt(txt2.get_value(), 10);
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Path="MsgRuleDialog.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMinimum") %></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadNumericTextBox ID="txtsizeofemailmin" runat="server" Width="200px" MinValue="0" Type="Number"><NumberFormat DecimalDigits="0" /></telerik:RadNumericTextBox>
                <asp:RequiredFieldValidator ID="minRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtsizeofemailmin"
                    ErrorMessage="<%$ Resources:Translation, ExceptionMinimumRequired %>" ToolTip="<%$ Resources:Translation, ExceptionMinimumRequired %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMaximum") %></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadNumericTextBox ID="txtsizeofemailmax" runat="server" Width="200px" MinValue="0" Type="Number"><NumberFormat DecimalDigits="0" /></telerik:RadNumericTextBox>
                <asp:RequiredFieldValidator ID="maxRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtsizeofemailmax"
                    ErrorMessage="<%$ Resources:Translation, ExceptionMaximumRequired %>" ToolTip="<%$ Resources:Translation, ExceptionMaximumRequired %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td colspan="2" nowrap="nowrap" valign="top">
                <asp:CustomValidator ID="validatemin" runat="server" ValidationGroup="gu" Display="None" ClientValidationFunction="CheckMinValue"
                    OnServerValidate="CheckMinValue" ErrorMessage="<%$ Resources:Translation, ExceptionMinGreaterMaxValue %>" />
                <asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" ShowMessageBox="false" />
            </td>
        </tr>
    </table>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" style="width: 50px;" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" onclick="CancelEdit();" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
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
