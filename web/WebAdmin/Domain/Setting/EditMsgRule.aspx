<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_EditMsgRule" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
    var dialogFolder = "../../Control/Message Rule/", dialogType = 5; // a domain rule being edited.
    </script>
    <script type="text/javascript" src="../../Control/Message Rule/MsgRuleEditor.js"></script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadComboBox ID="cbpred" runat="server" />
    <telerik:RadListBox ID="list1" runat="server" />
    <telerik:RadListBox ID="list2" runat="server" />
    <asp:CheckBox ID="chkenabled" runat="server" />
    <asp:TextBox ID="txtname" runat="server" />
    <asp:RequiredFieldValidator ID="rulenameRequired" runat="server" ControlToValidate="txtname" />
    <asp:Button ID="cmdsave" runat="server" OnClientClick="CheckItems()" OnClick="cmdsave_Click" />
    <asp:ValidationSummary ID="vs" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <input type="hidden" id="selectedcon" runat="server" />
    <input type="hidden" id="selectedact" runat="server" />
    </form>
</body>
</html>
