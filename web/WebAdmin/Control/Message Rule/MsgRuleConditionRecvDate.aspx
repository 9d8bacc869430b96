<%@ Page Language="C#" AutoEventWireup="true" MaintainScrollPositionOnPostBack="true" Title="<%$Resources:Translation,MessageRulePgTitleReceiveDate %>"
    Inherits="WebAdmin_Setting_Message_Rule_MsgRuleConditionRecvDate" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$Resources:Translation,TextDirection %>">
<head runat="server"><title></title><telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript" src="MsgRuleDialog.js"></script></telerik:RadScriptBlock></head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrFrom") %></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadDatePicker ID="RadDatePicker1" runat="server" MaxDate="12/31/2020" MinDate="1/1/2008">
                    <DateInput DateFormat="d/M/yyyy" />
                </telerik:RadDatePicker>
				<asp:RequiredFieldValidator ID="fromRequired" ValidationGroup="gu" ControlToValidate="RadDatePicker1"
					ErrorMessage="<%$Resources:Translation,ExceptionFromRequired %>"
					ToolTip="<%$Resources:Translation,ExceptionFromRequired %>"
					runat="server">*</asp:RequiredFieldValidator>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrTo") %></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadDatePicker ID="RadDatePicker2" runat="server" MaxDate="12/31/2020" MinDate="1/1/2008">
                    <DateInput DateFormat="d/M/yyyy" />
                </telerik:RadDatePicker>
				<asp:RequiredFieldValidator ID="toRequired" ValidationGroup="gu" ControlToValidate="RadDatePicker2"
					ErrorMessage="<%$Resources:Translation,ExceptionToRequired %>"
					ToolTip="<%$Resources:Translation,ExceptionToRequired %>"
					runat="server">*</asp:RequiredFieldValidator>
            </td>
        </tr>
		<tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
				<asp:CustomValidator 
					ID="validatedate"	 
					ValidationGroup="gu" 
					display="None"
					OnServerValidate="CheckDateValue"
					ErrorMessage="<%$Resources:Translation,ExceptionFromGreaterToDate %>"
					 runat="server"></asp:CustomValidator>
	            <asp:ValidationSummary 
					ID="vs" 
					ShowMessageBox="false" 
					ValidationGroup="gu" 
					runat="server" />
	        </td>
	    </tr>
    </table>
    <asp:Button ID="cmdsave" ValidationGroup="gu" Text="<%$Resources:Translation,GeneralLblSvrOk %>"
        style="width: 50px;" runat="server" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" onclick="CancelEdit();" causesvalidation="false"
        value="<%$Resources:Translation,GeneralLblSvrCancel %>" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" UpdatePanelsRenderMode="Inline"
        runat="server">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="vs" />
                    <telerik:AjaxUpdatedControl ControlID="cmdsave" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1"
        BackgroundPosition="Top" EnableSkinTransparency="true" runat="server">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager
		ID="Singleton"
		runat="server"
		>
		   <localization 
						OK="<%$Resources:Translation,GeneralLblSvrOk %>" 
						Cancel="<%$Resources:Translation,GeneralLblSvrCancel %>" 
						Close="<%$Resources:Translation,GeneralLblSvrClose %>" 
						Maximize="<%$Resources:Translation,GeneralLblSvrMaximize %>" 
						Minimize="<%$Resources:Translation,GeneralLblSvrMinimize %>" 
						No="<%$Resources:Translation,GeneralLblSvrNo %>" 
						Yes="<%$Resources:Translation,GeneralLblSvrYes %>" 
						PinOff="<%$Resources:Translation,GeneralLblSvrPinOff %>" 
						PinOn="<%$Resources:Translation,GeneralLblSvrPinOn %>" 
						Reload="<%$Resources:Translation,GeneralLblSvrReLoad %>" 
						Restore="<%$Resources:Translation,GeneralLblSvrRestore %>" 
		/>
	</telerik:RadWindowManager>
    </form>
</body>
</html>
