<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_EditDistList" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "DistributionPgEditList") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
    JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
    function GetRadWindow()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    }
    function DisplayError(message)
    {
        radalert(message);
    }
    // A member's edit is done (or left): the grid leaves its edit mode.
    function CancelEditMode()
    {
        $find("<%= RadGrid1.ClientID %>").get_masterTableView().rebind();
    }
    // The list is saved: the window closes and the contacts page reads its grid again.
    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        if (opener.refreshGrid)
            opener.refreshGrid(arg);
    }
    function CancelEdit()
    {
        var wnd = GetRadWindow();
        if (wnd != null)
            wnd.close();
    }
    // The row under the pointer becomes the selected row and the row menu opens there.
    function RadGrid1_RowContextMenu(sender, args)
    {
        var view = sender.get_masterTableView();
        view.clearSelectedItems();
        view.selectItem(args.get_item());
        $find("<%= RadContextMenu1.ClientID %>").show(args.get_domEvent());
    }
    function RadContextMenu1_ClientItemClicked(sender, args)
    {
        if (args.get_item().get_value() == "Delete")
            DeleteMembers();
    }
    // The selected members are deleted after the page's confirm.
    function DeleteMembers()
    {
        if ($find("<%= RadGrid1.ClientID %>").get_masterTableView().get_selectedItems().length == 0)
            return;
        radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete"); }, 330, 130, null, JavaRecordConfirm);
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <div id="Roll" runat="server">
    <table>
        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td><td>
    <asp:TextBox ID="txtname" runat="server" />
    <asp:RequiredFieldValidator ID="nameRequired" runat="server" ControlToValidate="txtname" ValidationGroup="gu" Text="*"
        ErrorMessage="<%$ Resources:Translation, ExceptionNameIsRequired %>" ToolTip="<%$ Resources:Translation, ExceptionNameIsRequired %>" /></td></tr>
        <tr><td colspan="2"><asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" /></td></tr>
        <tr><td colspan="2"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMembers") %></span></td></tr>
        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td><td>
    <asp:TextBox ID="txtname1" runat="server" />
    <asp:RequiredFieldValidator ID="name1Required" runat="server" ControlToValidate="txtname1" ValidationGroup="gv" Text="*"
        ErrorMessage="<%$ Resources:Translation, ExceptionNameIsRequired %>" ToolTip="<%$ Resources:Translation, ExceptionNameIsRequired %>" /></td></tr>
        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress") %></span></td><td>
    <asp:TextBox ID="txtemail1" runat="server" />
    <asp:RequiredFieldValidator ID="email1Required" runat="server" ControlToValidate="txtemail1" ValidationGroup="gv" Text="*"
        ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" />
    <asp:RegularExpressionValidator ID="validateEm" runat="server" ControlToValidate="txtemail1" ValidationGroup="gv" Display="Dynamic"
        ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressInvalid %>" /></td></tr>
        <tr><td></td><td>
    <asp:Button ID="cmdsaveadd" runat="server" ValidationGroup="gv" Text="<%$ Resources:Translation, GeneralLblSvrAdd %>" OnClick="cmdsaveadd_Click" /></td></tr>
        <tr><td colspan="2"><asp:ValidationSummary ID="vsm" runat="server" ValidationGroup="gv" /></td></tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnUpdateCommand="RadGrid1_UpdateCommand">
        <ClientSettings>
            <Selecting AllowRowSelect="True" />
            <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" />
        </ClientSettings>
        <MasterTableView DataKeyNames="Name,Email,UID" ClientDataKeyNames="Name,Email,UID">
            <Columns>
                <telerik:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                <telerik:GridBoundColumn DataField="Email" UniqueName="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" ValidationGroup="gu" />
    <input id="cmdcancel" runat="server" type="button" onclick="CancelEdit();" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadContextMenu>
    </form>
</body>
</html>
