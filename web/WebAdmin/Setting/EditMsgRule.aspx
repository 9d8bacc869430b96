<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_EditMsgRule" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
    var dialogFolder = "../Control/Message Rule/", dialogType = 4; // a system rule being edited.
    </script>
    <script type="text/javascript" src="../Control/Message Rule/MsgRuleEditor.js"></script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadComboBox ID="cbpred" runat="server" />
    <asp:CheckBox ID="chkenabled" runat="server" />
    <telerik:RadListBox ID="list1" runat="server" />
    <telerik:RadListBox ID="list2" runat="server" />
    <input type="hidden" id="selectedact" runat="server" />
    <input type="hidden" id="selectedcon" runat="server" />
    <asp:TextBox ID="txtname" runat="server" />
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClientClick="CheckItems()" OnClick="cmdsave_Click" />
    </form>
</body>
</html>
