<%@ Page Language="C#" Inherits="WebAdmin_Domain_InsertDomain" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "DomainPgSvrTitleAddDomain") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        txtdmname = "<%= txtdmname.ClientID %>";
        dmnameRequired = "<%= dmnameRequired.ClientID %>";
        vs = "<%= vs.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        SetResourceText();

	function SetResourceText()
    {
		JavaGeneralDoYouWantSaveChange = '<%= GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange") %>';
		JavaGeneralConfirmSaveChanges = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges") %>';
		DomainPgSvrTitleAddDomain = '<%= GetGlobalResourceObject("Translation", "DomainPgSvrTitleAddDomain") %>';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Domain.Scripts.InsertDomain.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "DomainPgLblSvrDomaiName") %></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtdmname" runat="server" TabIndex="1"></asp:TextBox>
                <asp:RequiredFieldValidator ID="dmnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtdmname"
                    ErrorMessage="<%$ Resources:Translation, ExceptionDomainRequiredName %>" ToolTip="<%$ Resources:Translation, ExceptionDomainRequiredName %>">*</asp:RequiredFieldValidator></td>
        </tr>
        <tr>
		    <td nowrap="nowrap" valign="top"></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" TabIndex="2" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
			    <input id="cmdcancel" type="button" runat="server" causesvalidation="false" onclick="CancelEdit();" tabindex="3" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
				<input id="cmdclr" type="button" runat="server" causesvalidation="false" onclick="ClearForm();" tabindex="4" value="<%$ Resources:Translation, GeneralLblSvrClear %>" />
		    </td>
	    </tr>
	    <tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" runat="server" ShowMessageBox="false" ValidationGroup="gu" />
	        </td>
	    </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdsave" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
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
