<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Schedule_InsertPOP3Sch" %>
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
    <telerik:RadComboBox ID="DropDownDay" runat="server" />
    <telerik:RadDatePicker ID="RadDatePicker1" runat="server" />
    <asp:CustomValidator ID="dateValidator" runat="server" ValidationGroup="gu" OnServerValidate="CheckDate" ErrorMessage="<%$ Resources:Translation, ExceptionDateSelectPlease %>">*</asp:CustomValidator>
    <asp:RadioButton ID="opt1" runat="server" GroupName="opt" Checked="true" />
    <telerik:RadMaskedTextBox ID="txtfixedtime" runat="server" Mask="##:##" />
    <asp:RadioButton ID="opt2" runat="server" GroupName="opt" />
    <telerik:RadComboBox ID="DropDownInterval" runat="server" />
    <telerik:RadMaskedTextBox ID="txtfromtime" runat="server" Mask="##:##" />
    <telerik:RadMaskedTextBox ID="txttotime" runat="server" Mask="##:##" />
    <asp:CustomValidator ID="intervalValidator" runat="server" ValidationGroup="gu" OnServerValidate="CheckInterval" ErrorMessage="<%$ Resources:Translation, ExceptionTimeInterval %>">*</asp:CustomValidator>
    <asp:CheckBox ID="chk1" runat="server" />
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
