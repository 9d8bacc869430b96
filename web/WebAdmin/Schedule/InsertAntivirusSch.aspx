<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Schedule_InsertAntivirusSch" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSchedule") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Schedule.Scripts.InsertBackupSch.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <table>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblDay") %></span></td><td valign="top">
    <telerik:RadComboBox ID="DropDownDay" runat="server" /></td></tr>
        <tr><td></td><td valign="top">
    <telerik:RadDatePicker ID="RadDatePicker1" runat="server" />
    <asp:CustomValidator ID="dateValidator" runat="server" ValidationGroup="gu" OnServerValidate="CheckDate" ErrorMessage="<%$ Resources:Translation, ExceptionDateSelectPlease %>">*</asp:CustomValidator></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrWhen") %></span></td><td valign="top">
    <asp:RadioButton ID="opt1" runat="server" GroupName="opt" Checked="true" />
    <telerik:RadMaskedTextBox ID="txtfixedtime" runat="server" Mask="##:##" /></td></tr>
        <tr><td></td><td valign="top">
    <asp:RadioButton ID="opt2" runat="server" GroupName="opt" />
    <telerik:RadComboBox ID="DropDownInterval" runat="server" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrBetween") %></span>
    <telerik:RadMaskedTextBox ID="txtfromtime" runat="server" Mask="##:##" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvMsgAnd") %></span>
    <telerik:RadMaskedTextBox ID="txttotime" runat="server" Mask="##:##" />
    <asp:CustomValidator ID="intervalValidator" runat="server" ValidationGroup="gu" OnServerValidate="CheckInterval" ErrorMessage="<%$ Resources:Translation, ExceptionTimeInterval %>">*</asp:CustomValidator></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:CheckBox ID="chk1" runat="server" Text="<%$ Resources:Translation, GeneralLbSvrStartImmediately %>" /></td></tr>
        <tr><td colspan="2" valign="top">
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" /></td></tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
