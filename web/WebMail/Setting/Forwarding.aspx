<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_Forwarding" %>
<%@ Register Src="~/WebMail/Control/SettingInfo.ascx" TagName="SettingInfo" TagPrefix="uc1" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="asp2" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrForwarding") %></title>
    <script type="text/javascript">
    // The save reads the hidden inputs; forwarding on enables the address and the leave-copy option.
    // Forwarding on: its address and leave-copy can be set.
    function ForwardClicked(chk)
    {
        $find("txtforward").set_enabled(chk.checked);
        $get("chkleavecopy").disabled = !chk.checked;
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <div id="maincontainer" runat="server">
        <uc1:SettingInfo ID="sinfo1" runat="server" />
        <div>
        <input id="chkforward" type="checkbox" runat="server" onclick="ToggleCheck(this); ForwardClicked(this)" /><span id="lblchkforward" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled") %></span>
        <input id="chkforward_hiddeninp" type="hidden" runat="server" />
        <asp:Image ID="im1" runat="server" SkinID="Info" /></div>
        <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
            <asp2:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
        </telerik:RadToolTip>
        <div>
        <telerik:RadTextBox ID="txtforward" runat="server" />
        <asp:CustomValidator ID="cvemail" runat="server" ValidationGroup="gu" OnServerValidate="ValidateEmail" Display="Dynamic" Text="*" />
        <asp:CustomValidator ID="cvemails" runat="server" ValidationGroup="gu" OnServerValidate="ValidateEmails" Display="Dynamic" Text="*" />
        <asp:Image ID="im2" runat="server" SkinID="Info" /></div>
        <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
            <asp2:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" />
        </telerik:RadToolTip>
        <div>
        <input id="chkleavecopy" type="checkbox" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkleavecopy" runat="server"></span>
        <input id="chkleavecopy_hiddeninp" type="hidden" runat="server" />
        <asp:Image ID="im3" runat="server" SkinID="Info" /></div>
        <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element"
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
            <asp2:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" />
        </telerik:RadToolTip>
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
