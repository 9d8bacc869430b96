<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_Autoreply" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Src="~/WebMail/Control/SettingInfo.ascx" TagName="SettingInfo" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrTitleAutoSetting") %></title>
    <script type="text/javascript">
    // The status radio (its onclick, set in code): the dates can be set for its third option (enabled
    // for the dates) where they are not locked and are overridden.
    function CheckRadioAutoreply()
    {
        var on = $get("RadioAutoReply_2").checked;
        $find("RadDatePicker1").set_enabled(on && $get("tb5locked").value != "locked" && $get("tb5ooi").value == "override");
        $find("RadDatePicker2").set_enabled(on && $get("tb6locked").value != "locked" && $get("tb6ooi").value == "override");
    }

    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableInputs(id, item) { var r = $get(id).getElementsByTagName("input"); for (var i = 0; i < r.length; i++) r[i].disabled = !item.get_isChecked(); }
    function EnableSetting1(toolbar, item) { EnableInputs("RadioAutoReply", item); }
    function EnableSetting2(toolbar, item) { $get("chkreplyoption1").disabled = !item.get_isChecked(); }
    function EnableSetting3(toolbar, item) { EnableInputs("RadioAutoReplyFreq", item); }
    function EnableSetting4(toolbar, item) { $find("txtsubject").set_enabled(item.get_isChecked()); }
    function EnableSetting5(toolbar, item) { $get("tb5ooi").value = item.get_isChecked() ? "override" : ""; CheckRadioAutoreply(); }
    function EnableSetting6(toolbar, item) { $get("tb6ooi").value = item.get_isChecked() ? "override" : ""; CheckRadioAutoreply(); }
    function EnableSetting7(toolbar, item) { $find("RadEditor1").set_mode(item.get_isChecked() ? 1 : 4); }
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
    <table>
        <tr id="container1" runat="server">
            <td><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrCurrentSetTo") %></td>
            <td>
                <asp:RadioButtonList ID="RadioAutoReply" runat="server">
                    <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrDisable %>" />
                    <asp:ListItem Value="1" Text="<%$ Resources:Translation, AutoReplyPgLblSvrEnabledIndef %>" />
                    <asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrEnabled %>" />
                </asp:RadioButtonList>
                <%= GetGlobalResourceObject("Translation", "GeneralLblSvrFrom") %> <telerik:RadDatePicker ID="RadDatePicker1" runat="server" />
                <uc1:SettingInfo ID="sinfo5" runat="server" />
                <%= GetGlobalResourceObject("Translation", "GeneralLblSvrTo") %> <telerik:RadDatePicker ID="RadDatePicker2" runat="server" />
                <uc1:SettingInfo ID="sinfo6" runat="server" />
                <input id="chkreplyoption1" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkreplyopt1" runat="server"><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrOnlyReplyDirect") %></span>
                <input id="chkreplyoption1_hiddeninp" type="hidden" runat="server" />
                <asp:Image ID="im2" runat="server" />
                <uc1:SettingInfo ID="sinfo2" runat="server" />
            </td>
            <td><uc1:SettingInfo ID="sinfo1" runat="server" /></td>
        </tr>
        <tr id="container2" runat="server">
            <td><%= GetGlobalResourceObject("Translation", "AutoReplyPgLblSvrReplyFrequency") %></td>
            <td>
                <asp:RadioButtonList ID="RadioAutoReplyFreq" runat="server">
                    <asp:ListItem Value="0" Text="<%$ Resources:Translation, AutoReplyPgLblSvrEveryTime %>" />
                    <asp:ListItem Value="1" Text="<%$ Resources:Translation, AutoReplyPgLblSvrOnceADay %>" />
                    <asp:ListItem Value="2" Text="<%$ Resources:Translation, AutoReplyPgLblSvrWholeVacation %>" />
                </asp:RadioButtonList>
            </td>
            <td><uc1:SettingInfo ID="sinfo3" runat="server" /></td>
        </tr>
        <tr id="container3" runat="server">
            <td><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSubject") %></td>
            <td><telerik:RadTextBox ID="txtsubject" runat="server" /></td>
            <td><uc1:SettingInfo ID="sinfo4" runat="server" /></td>
        </tr>
        <tr id="container4" runat="server">
            <td><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMessage") %></td>
            <td><telerik:RadEditor ID="RadEditor1" runat="server" /></td>
            <td><uc1:SettingInfo ID="sinfo7" runat="server" /></td>
        </tr>
    </table>
    <input id="tb5locked" type="hidden" runat="server" />
    <input id="tb5ooi" type="hidden" runat="server" />
    <input id="tb6locked" type="hidden" runat="server" />
    <input id="tb6ooi" type="hidden" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
