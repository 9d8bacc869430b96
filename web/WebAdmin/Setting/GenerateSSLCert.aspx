<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_GenerateSSLCert" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "CertificatePgGenerateSSL") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function ClearForm() {
        $get("<%= txtfname.ClientID %>").value = '';
		$get("<%= txtcommonname.ClientID %>").value = '';
        $get("<%= txtissuedto.ClientID %>").value = '';
        $get("<%= txtpwd.ClientID %>").value = '';
        
        $get("<%= fnameRequired.ClientID %>").style.visibility = 'hidden';
		$get("<%= commonNameRequired.ClientID %>").style.visibility = 'hidden';
        $get("<%= issuedToRequired.ClientID %>").style.visibility = 'hidden';
        $get("<%= vs.ClientID %>").style.display = 'none';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.SSLCert.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "CertificatePgFileName") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtfname" runat="server" Width="300px" TabIndex="1"></asp:TextBox>
                <asp:RequiredFieldValidator ID="fnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtfname"
                    ErrorMessage="<%$ Resources:Translation, ExceptionCertificateRequiredName %>"
                    ToolTip="<%$ Resources:Translation, ExceptionCertificateRequiredName %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
		<tr>
            <td nowrap="nowrap" valign="top">

                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrCommonName") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtcommonname" runat="server" Width="300px" TabIndex="2"
                    ToolTip="<%$ Resources:Translation, SmtpPgLblSvrTlpCommonName %>"></asp:TextBox>
                <asp:RequiredFieldValidator ID="commonNameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtcommonname"
                    ErrorMessage="<%$ Resources:Translation, ExceptionCommonNameRequired %>"
                    ToolTip="<%$ Resources:Translation, ExceptionCommonNameRequired %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrIssuedTo") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtissuedto" runat="server" Width="300px" TabIndex="3"
                    ToolTip="<%$ Resources:Translation, SmtpPgLblSvrOrganisationThatCertificateIsIssued %>"></asp:TextBox>
                <asp:RequiredFieldValidator ID="issuedToRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtissuedto"
                    ErrorMessage="<%$ Resources:Translation, ExceptionCertificateRequiredIssuedTo %>"
                    ToolTip="<%$ Resources:Translation, ExceptionCertificateRequiredIssuedTo %>">*</asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtpwd" runat="server" Width="300px" MaxLength="20" TextMode="Password" TabIndex="4"
                    ToolTip="<%$ Resources:Translation, SmtpPgLblSvrPasswordToProtectFile %>"></asp:TextBox>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrIssuedValidTo") %></span>
            </td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadDatePicker ID="RadDatePicker1" runat="server" DateInput-DateFormat="d/M/yyyy" TabIndex="5"
                    ToolTip="<%$ Resources:Translation, SmtpPgLblSvrDateCertificateValidUntil %>">
                </telerik:RadDatePicker>
            </td>
        </tr>
        <tr> 
		    <td colspan="2" nowrap="nowrap" valign="top">
		        <asp:Button ID="cmdgen" runat="server" ValidationGroup="gu" TabIndex="6"
		            Text="<%$ Resources:Translation, GeneralLblSvrGenerate %>" OnClick="cmdgen_Click" />
			    <input id="cmdcancel" runat="server" type="button" causesvalidation="false" onclick="CancelGenerate();" TabIndex="7"
			        value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
			    <input id="cmdclr" runat="server" type="button" causesvalidation="false" onclick="ClearForm();" TabIndex="8"
			        value="<%$ Resources:Translation, GeneralLblSvrClear %>" />
		    </td>
	    </tr>
	    <tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" runat="server" ShowMessageBox="false" ValidationGroup="gu" />
	        </td>
	    </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdgen">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdgen" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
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
	<input id="helpct" type="hidden" value="202" />
    </form>
</body>
</html>
