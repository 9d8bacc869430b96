<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_InsertDistList" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "DistributionPgTitleAddDistributionList") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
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
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <table>
        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td><td>
    <asp:TextBox ID="txtname" runat="server" />
    <asp:RequiredFieldValidator ID="nameRequired" runat="server" ControlToValidate="txtname" ValidationGroup="gu" Text="*"
        ErrorMessage="<%$ Resources:Translation, ExceptionNameIsRequired %>" ToolTip="<%$ Resources:Translation, ExceptionNameIsRequired %>" /></td></tr>
        <tr><td colspan="2"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMembers") %></span></td></tr>
        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td><td>
    <asp:TextBox ID="txtname1" runat="server" /></td></tr>
        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress") %></span></td><td>
    <asp:TextBox ID="txtemail1" runat="server" /></td></tr>
        <tr><td></td><td>
    <asp:Button ID="cmdsaveadd" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrAdd %>" OnClick="cmdsaveadd_Click" /></td></tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnUpdateCommand="RadGrid1_UpdateCommand">
        <ClientSettings>
            <Selecting AllowRowSelect="True" />
        </ClientSettings>
        <MasterTableView DataKeyNames="Name,Email,UID" ClientDataKeyNames="Name,Email,UID">
            <Columns>
                <telerik:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                <telerik:GridBoundColumn DataField="Email" UniqueName="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" ValidationGroup="gu" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
