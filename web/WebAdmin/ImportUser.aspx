<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_ImportUser" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "ImportUserPgSvrTitleImportUser") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function ShowError(arg)
    {
		var ImportUser = '<%= GetGlobalResourceObject("Translation", "ImportUserPgSvrTitleImportUser") %>';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <table>
        <tr>
            <td></td>
            <td>
                <asp:Label ID="lblerror" runat="server" CssClass="note-text" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr>
            <td></td>
            <td>
                <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
                <span id="span1" runat="server" class="normal-text"><%= GetGlobalResourceObject("Translation", "ImportPgLblSvrNotLarger4MB") %></span>
                <br />
                <br />
                <telerik:RadProgressManager ID="RadProgressManager1" runat="server" />
                <telerik:RadUpload ID="RadUpload1" runat="server" InitialFileInputsCount="1" ControlObjectsVisibility="None" MaxFileSize="4194304" />
                <telerik:RadProgressArea ID="RadProgressArea1" runat="server" />
                <br />
                <asp:Button ID="cmdimport" runat="server" style="width: 50px;" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdimport_Click" /><br />
                <asp:Label ID="labelNoInvalidResults" runat="server" Visible="false"><%= GetGlobalResourceObject("Translation", "ErrMsgNoInvalidFiles") %></asp:Label>
                <asp:Repeater ID="repeaterInvalidResults" runat="server" Visible="false">
                    <HeaderTemplate>
                        <%= GetGlobalResourceObject("Translation", "ErrMsgInvalidFiles") %><br />
                        <br />
                    </HeaderTemplate>
                    <ItemTemplate>
                        File:
                        <%# DataBinder.Eval(Container.DataItem, "FileName") %>
                        <br />
                        File Size:
                        <%# DataBinder.Eval(Container.DataItem, "ContentLength").ToString() + " bytes" %>
                        <br />
                        Mime-type:
                        <%# DataBinder.Eval(Container.DataItem, "ContentType").ToString() %>
                        <br />
                        <br />
                    </ItemTemplate>
                </asp:Repeater>
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization
            OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
            Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>"
            Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>"
            No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>"
            PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>"
            Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
