<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Schedule_EditPOP3Sch" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Schedule.Scripts.InsertBackupSch.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadComboBox ID="DropDownDay" runat="server" />
    <telerik:RadComboBox ID="DropDownInterval" runat="server" />
    <telerik:RadDatePicker ID="RadDatePicker1" runat="server" />
    <asp:CheckBox ID="chk1" runat="server" />
    <span id="datediv" runat="server"></span>
    <asp:RadioButton ID="opt1" runat="server" GroupName="opt" />
    <asp:RadioButton ID="opt2" runat="server" GroupName="opt" />
    <telerik:RadMaskedTextBox ID="txtfixedtime" runat="server" Mask="##:##" />
    <telerik:RadMaskedTextBox ID="txtfromtime" runat="server" Mask="##:##" />
    <telerik:RadMaskedTextBox ID="txttotime" runat="server" Mask="##:##" />
    <asp:Button ID="cmdsave" runat="server" Text="OK" OnClick="cmdsave_Click" />
    <asp:CustomValidator ID="checkDateValidator" runat="server" OnServerValidate="CheckDate" ErrorMessage="*" />
    <asp:CustomValidator ID="checkIntervalValidator" runat="server" OnServerValidate="CheckInterval" ErrorMessage="*" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
