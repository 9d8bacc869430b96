<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_MsgTracking" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMessageTracking") %></title>
    <script type="text/javascript">
    // The folder is edited only for the custom folder style (the server adds CheckTrackStyle to the style choice).
    function CheckTrackStyle() { changed = true; $get("txtfolder").disabled = !$get("opt3").checked; }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, MessageTrackingTplSaveSystem %>" /></Items></telerik:RadToolBar>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this)" />
    <label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled") %></label>
    <input type="hidden" id="chken_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLbSvrSendTo") %></span>
    <asp:TextBox ID="txtsend" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLbSvrTrack") %></div>
    <input type="checkbox" id="chkinint" runat="server" onclick="ToggleCheck(this)" />
    <label id="lblchkinint" runat="server" for="chkinint"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailReceivedInternal") %></label>
    <input type="hidden" id="chkinint_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <input type="checkbox" id="chkinext" runat="server" onclick="ToggleCheck(this)" />
    <label id="lblchkinext" runat="server" for="chkinext"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailReceivedExternal") %></label>
    <input type="hidden" id="chkinext_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <input type="checkbox" id="chkoutint" runat="server" onclick="ToggleCheck(this)" />
    <label id="lblchkoutint" runat="server" for="chkoutint"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSentInternal") %></label>
    <input type="hidden" id="chkoutint_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <input type="checkbox" id="chkoutext" runat="server" onclick="ToggleCheck(this)" />
    <label id="lblchkoutext" runat="server" for="chkoutext"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSendExternal") %></label>
    <input type="hidden" id="chkoutext_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrStyle") %></div>
    <asp:RadioButton ID="opt1" runat="server" GroupName="select_style" /><label id="lblopt1" runat="server" for="opt1"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSendToInbox") %></label>
    <asp:RadioButton ID="opt2" runat="server" GroupName="select_style" /><label id="lblopt2" runat="server" for="opt2"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailSendMessageTracking") %></label>
    <asp:RadioButton ID="opt3" runat="server" GroupName="select_style" /><label id="lblopt3" runat="server" for="opt3"><%= GetGlobalResourceObject("Translation", "MessageTrackingLblSvrMailToFolder") %></label>
    <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    <asp:TextBox ID="txtfolder" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo8" runat="server" />
    </form>
</body>
</html>
