<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_EditMsgRule" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
    // The dialogs of the conditions and actions (by their place in list1 and list2) set their values; the server
    // reads the checked places from selectedcon and selectedact.
    var conditionPages = ["FromAddr", "ToAddr", "CcAddr", "ToOrCcAddr", "Subject", "MsgBody", "SubjectOrMsg", null, "Header", "NumOfAtt",
        "SizeOfEmail", "MsgPriority", null, "AttName", null, null, "RecvDate", "SentDate"];
    var actionPages = { 3: "MoveToFolder", 9: "PrefixSubject", 10: "AddLineToHeader" };

    function GetRadWindow()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    }

    function ShowError(message)
    {
        radalert(message);
    }

    // The rule is kept: the window closes and the rules page reads its list again.
    function CloseAndRebind()
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        if (opener.RefreshGrid)
            opener.RefreshGrid();
    }

    // type=5: a domain rule being edited.
    function ShowDialog1(i)
    {
        radopen("../../Control/Message Rule/MsgRuleCondition" + conditionPages[i] + ".aspx?type=5", "ConditionDialog");
    }

    function ShowDialog2(i)
    {
        radopen("../../Control/Message Rule/MsgRuleAction" + actionPages[i] + ".aspx?type=5", "ActionDialog");
    }

    // A condition or action dialog is saved: its place gets checked.
    function CheckConAt(i)
    {
        $find("list1").get_items().getItem(i).get_element().getElementsByTagName("input")[0].checked = true;
    }

    function CheckActAt(i)
    {
        $find("list2").get_items().getItem(i).get_element().getElementsByTagName("input")[0].checked = true;
    }

    function Checked(list)
    {
        var s = [];
        var items = $find(list).get_items();
        for (var i = 0; i < items.length; i++)
            if (items[i].get_element().getElementsByTagName("input")[0].checked)
                s.push(i);
        return s.join(",");
    }

    function CheckItems()
    {
        $get("selectedcon").value = Checked("list1");
        $get("selectedact").value = Checked("list2");
    }
    </script>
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
