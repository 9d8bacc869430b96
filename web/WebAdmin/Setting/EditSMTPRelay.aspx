<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_EditSMTPRelay" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "SmtpPgEditSmtpRelay") %></title>
    <script type="text/javascript">
    // The dialog opens in the SMTPRelayDialog window of SMTPRelay.aspx; the server's ResponseScripts call
    // ShowError and CloseAndRebind.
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

    // The route is saved: the window closes and the relay page reads its grid again.
    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        opener.$find("RadAjaxManager1").ajaxRequest("RebindAndNavigate");
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <input type="hidden" id="authtypeedit" runat="server" />
    <input type="hidden" id="ignorecerterror1edit" runat="server" />
    <input type="hidden" id="ignorecerterror2edit" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomain") %> <asp:TextBox ID="txtdmname" runat="server" /> <asp:Image ID="im1" runat="server" SkinID="Info" /></div>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrRelaying") %> <asp:Image ID="im2" runat="server" SkinID="Info" /></div>
    <div><asp:RadioButton ID="opt1" runat="server" GroupName="opt" Text="<%$ Resources:Translation, SmtpPgRouteToTheFollowingIP %>" /> <asp:Image ID="im3" runat="server" SkinID="Info" /></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" OnNeedDataSource="RadGrid1_NeedDataSource" OnItemDataBound="RadGrid1_ItemDataBound" OnItemCommand="RadGrid1_ItemCommand" OnInsertCommand="RadGrid1_InsertCommand" OnUpdateCommand="RadGrid1_UpdateCommand" />
    <span id="opt1panel" runat="server"></span>
    <div><asp:RadioButton ID="opt2" runat="server" GroupName="opt" Text="<%$ Resources:Translation, SmtpPgReSolveMxRecordDNS %>" /> <asp:Image ID="im4" runat="server" SkinID="Info" /></div>
    <telerik:RadGrid ID="RadGrid2" runat="server" OnNeedDataSource="RadGrid2_NeedDataSource" OnItemCommand="RadGrid2_ItemCommand" OnInsertCommand="RadGrid2_InsertCommand" OnUpdateCommand="RadGrid2_UpdateCommand" />
    <span id="opt2panel" runat="server"></span>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt4" runat="server" TargetControlID="im4" ShowEvent="OnClick" HideEvent="LeaveToolTip"><uc1:webadmin_control_settingdescinfo_ascx ID="sdesc4" runat="server" /></telerik:RadToolTip>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
