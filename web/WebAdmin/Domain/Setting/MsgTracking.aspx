<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Inherits="WebAdmin_Domain_Setting_MsgTracking" %>
<%-- Event validation is off: the style radios post nothing while their override is off, and Mono rejects a radio group posted empty. --%>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMessageTracking") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its fields.
    function EnableFields(ids, item) { for (var i = 0; i < ids.length; i++) if (item.get_isChecked()) $get(ids[i]).removeAttribute("disabled"); else $get(ids[i]).disabled = true; }
    function EnableSetting1(toolbar, item) { EnableFields(["chken", "lblchken"], item); }
    function EnableSetting2(toolbar, item) { $find("txtsend").set_enabled(item.get_isChecked()); }
    function EnableSetting3(toolbar, item) { EnableFields(["chkinint", "lblchkinint"], item); }
    function EnableSetting4(toolbar, item) { EnableFields(["chkinext", "lblchkinext"], item); }
    function EnableSetting5(toolbar, item) { EnableFields(["chkoutint", "lblchkoutint"], item); }
    function EnableSetting6(toolbar, item) { EnableFields(["chkoutext", "lblchkoutext"], item); }
    function EnableSetting7(toolbar, item) { EnableFields(["opt1", "lblopt1", "opt2", "lblopt2", "opt3", "lblopt3"], item); }
    function EnableSetting8(toolbar, item) { CheckTrackStyle(); }
    // The custom folder is open while "save to custom folder" is chosen and its own setting overridden and not locked.
    function CheckTrackStyle() { var items = $find("sinfo8_stool1").get_items(); $find("txtfolder").set_enabled($get("opt3").checked && items.getItem(0).get_isChecked() && !items.getItem(1).get_isChecked()); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, MessageTrackingTplSaveDomain %>" /></Items></telerik:RadToolBar>
    <input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this)" />
    <label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled") %></label>
    <input type="hidden" id="chken_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLbSvrSendTo") %></span>
    <telerik:RadTextBox ID="txtsend" runat="server" />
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
    <telerik:RadTextBox ID="txtfolder" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo8" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
