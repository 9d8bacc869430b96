<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_EditSMTPDomainAliasing" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgEditDomainAliasing") %></title>
    <script type="text/javascript">
    // The server's replies call ShowError and CloseAndRebind (the dialog opens in a window of SMTPDomainAliasing.aspx).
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

    // The rule is changed in the page's list: the window closes and the page binds its grid to that list again.
    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        opener.$find("RadAjaxManager1").ajaxRequest("RebindAndNavigate");
    }

    // Enter in the alias box sends the alias to the AJAX request (its default branch adds it to the list).
    function txtalias_KeyPress(e)
    {
        if (e.keyCode != 13)
            return;
        e.preventDefault();
        var box = document.getElementById("txtalias");
        var text = box.value;
        box.value = '';
        if (text != '')
            $find("RadAjaxManager1").ajaxRequest(text);
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomain") %> <asp:TextBox ID="txtdmname" runat="server" />
    <asp:RequiredFieldValidator ID="dmnameRequired" runat="server" ControlToValidate="txtdmname" ErrorMessage="<%$ Resources:Translation, ExceptionDomainRequiredName %>" ToolTip="<%$ Resources:Translation, ExceptionDomainRequiredName %>">*</asp:RequiredFieldValidator>
    <asp:Image ID="im1" runat="server" SkinID="Info" /></div>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_Alias") %> <asp:TextBox ID="txtalias" runat="server" />
    <asp:Image ID="im2" runat="server" SkinID="Info" /></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnItemCommand="RadGrid1_ItemCommand" OnUpdateCommand="RadGrid1_UpdateCommand">
        <MasterTableView><Columns><telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" HeaderText="<%$ Resources:Translation, GeneralLblSvrAlias %>" /></Columns></MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="var w = GetRadWindow(); if (w) w.close();" />
    <asp:ValidationSummary ID="vs" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" /></telerik:RadToolTip>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
