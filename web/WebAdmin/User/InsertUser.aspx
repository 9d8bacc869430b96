<%@ Page Language="C#" Inherits="WebAdmin_User_InsertUser" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "UserPageLblTitleAddUser") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        txtaccname = "<%= txtaccname.ClientID %>";
        accnameRequired = "<%= accnameRequired.ClientID %>";
        txtpwd = "<%= txtpwd.ClientID %>";
        pwdRequired = "<%= pwdRequired.ClientID %>";
        txtcpwd = "<%= txtcpwd.ClientID %>";
        cpwdRequired = "<%= cpwdRequired.ClientID %>";
        txtfnm = "<%= txtfnm.ClientID %>";
        firstNameRequired = "<%= firstNameRequired.ClientID %>";
        txtmnm = "<%= txtmnm.ClientID %>";
        txtlnm = "<%= txtlnm.ClientID %>";
        cbpm = "<%= cbpm.ClientID %>";
        validatePwd = "<%= validatePwd.ClientID %>";
        vs = "<%= vs.ClientID %>";
        SetResourceText();

	function SetResourceText()
    {
		UserPageLblTitleAddUser = '<%= GetGlobalResourceObject("Translation", "UserPageLblTitleAddUser") %>';
        JavaGeneralDoYouWantSaveChange = '<%= GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange") %>';
        JavaGeneralConfirmSaveChanges = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges") %>';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.User.Scripts.InsertUser.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
		    <td nowrap="nowrap" valign="top">&nbsp;<br />
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrAccountName") %></span></td>
		    <td nowrap="nowrap" valign="top">&nbsp;<br />
			    <asp:TextBox ID="txtaccname" runat="server" TabIndex="1"></asp:TextBox>
			    <asp:RequiredFieldValidator ID="accnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtaccname"
			        ErrorMessage="<%$ Resources:Translation, ExceptionUserAccountNameRequire %>" ToolTip="<%$ Resources:Translation, ExceptionUserAccountNameRequire %>">*</asp:RequiredFieldValidator></td>
	    </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPassword") %></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtpwd" runat="server" MaxLength="20" TextMode="Password" TabIndex="2"></asp:TextBox>
			    <asp:RequiredFieldValidator ID="pwdRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtpwd"
			        ErrorMessage="<%$ Resources:Translation, ExceptionPasswordRequired %>" ToolTip="<%$ Resources:Translation, ExceptionPasswordRequired %>">*</asp:RequiredFieldValidator></td>
	    </tr>
	    <tr>
	        <td nowrap="nowrap" valign="top">
	            <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrConfirmPass") %></span></td>
	        <td nowrap="nowrap" valign="top">
	            <asp:TextBox ID="txtcpwd" runat="server" MaxLength="20" TextMode="Password" TabIndex="3"></asp:TextBox>
	            <asp:RequiredFieldValidator ID="cpwdRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtcpwd"
	                ErrorMessage="<%$ Resources:Translation, ExceptionPasswordConfirmRequired %>" ToolTip="<%$ Resources:Translation, ExceptionPasswordConfirmRequired %>">*</asp:RequiredFieldValidator></td>
	        </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrFirstName") %></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtfnm" runat="server" MaxLength="50" TabIndex="4"></asp:TextBox>
			    <asp:RequiredFieldValidator ID="firstNameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtfnm"
			        ErrorMessage="<%$ Resources:Translation, ExceptionUserFirstNameRequire %>" ToolTip="<%$ Resources:Translation, ExceptionUserFirstNameRequire %>">*</asp:RequiredFieldValidator></td>
	    </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrMiddleName") %></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtmnm" runat="server" MaxLength="50" TabIndex="5"></asp:TextBox></td>
	    </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrLastName") %></span></td>
		    <td nowrap="nowrap" valign="top">
	            <asp:TextBox ID="txtlnm" runat="server" MaxLength="50" TabIndex="6"></asp:TextBox></td>
	    </tr>
	    <tr>
	        <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrPermissionLevel") %></span></td>
			<td nowrap="nowrap" valign="top">
			    <telerik:RadComboBox ID="cbpm" runat="server" />
			</td>
	    </tr>
	    <tr>
	        <td colspan="2" nowrap="nowrap" style="text-align: center" valign="top">
	            <asp:CompareValidator ID="validatePwd" runat="server" ControlToCompare="txtpwd" ControlToValidate="txtcpwd" ValidationGroup="gu"
	                Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionPasswordAndCofirmMustMatch %>"></asp:CompareValidator></td>
	    </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top"></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" TabIndex="7" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
			    <input id="cmdcancel" type="button" runat="server" causesvalidation="false" onclick="CancelEdit();" tabindex="8" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
				<input id="cmdclr" type="button" runat="server" causesvalidation="false" onclick="ClearForm();" tabindex="9" value="<%$ Resources:Translation, GeneralLblSvrClear %>" />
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
