<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_Forwarding" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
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
    <input type="checkbox" id="chkforward" runat="server" onclick="ToggleCheck(this); ForwardClicked(this)" />
    <input type="hidden" id="chkforward_hiddeninp" runat="server" />
    <label id="lblchkforward" runat="server" for="chkforward"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrForwarding") %></label>
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
    <telerik:RadTextBox ID="txtforward" runat="server" />
    <asp:CustomValidator ID="forwardRequired" runat="server" ValidationGroup="gu" Display="Dynamic" OnServerValidate="ValidateEmail"
        ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" />
    <asp:CustomValidator ID="forwardValid" runat="server" ValidationGroup="gu" Display="Dynamic" OnServerValidate="ValidateEmails"
        ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressInvalid %>" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" />
    <input type="checkbox" id="chkleavecopy" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkleavecopy_hiddeninp" runat="server" />
    <label id="lblchkleavecopy" runat="server" for="chkleavecopy"></label>
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
