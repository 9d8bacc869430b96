<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Antispam" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AntispamPgTitleSvrSetting") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableInputs(name, item) { var els = document.getElementsByName(name); for (var i = 0; i < els.length; i++) els[i].disabled = !item.get_isChecked(); }
    function EnableEditor(id, item) { if (item.get_isChecked()) $find(id).enable(); else $find(id).disable(); }
    function EnableSetting1(toolbar, item) { EnableInputs("chken", item); }
    function EnableSetting2(toolbar, item) { EnableInputs("chkpurgeen", item); }
    function EnableSetting3(toolbar, item) { EnableInputs("chkpurgelogen", item); }
    function EnableSetting4(toolbar, item) { EnableEditor("txtdaystokeep", item); }
    function EnableSetting5(toolbar, item) { EnableInputs("chkscan1", item); }
    function EnableSetting6(toolbar, item) { EnableInputs("chkscan2", item); }
    function EnableSetting7(toolbar, item) { EnableInputs("chkscan3", item); }
    function EnableSetting8(toolbar, item) { EnableEditor("txtscanmaxsize", item); }
    function EnableSetting9(toolbar, item) { for (var i = 1; i <= 5; i++) EnableInputs("chksd" + i, item); }
    // The "View" links show the trusted IP list.
    function OpenTrustedIP() { location.href = "../../Setting/TrustedIP.aspx"; }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, AntispamPgLblSaveDomainAntispam %>" /></Items></telerik:RadToolBar>
    <div><input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this)" /><label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "AntispamPgLblEnableSpam") %></label></div>
    <input type="hidden" id="chken_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
        <Tabs>
            <telerik:RadTab Value="Purge" Text="<%$ Resources:Translation, GeneralLblSvrPurge %>" />
            <telerik:RadTab Value="Scan" Text="<%$ Resources:Translation, GeneralLblSvrScan %>" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="PageViewPurge" runat="server">
    <div><input type="checkbox" id="chkpurgeen" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkpurgeen" runat="server" for="chkpurgeen"><%= GetGlobalResourceObject("Translation", "AntispamPgLblEnablePurgeQuarantined") %></label></div>
    <input type="hidden" id="chkpurgeen_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <div><input type="checkbox" id="chkpurgelogen" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkpurgelogen" runat="server" for="chkpurgelogen"><%= GetGlobalResourceObject("Translation", "AntispamPgLblEnablePurgeLogging") %></label></div>
    <input type="hidden" id="chkpurgelogen_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamPgLblPurgeOlderThan") %></span>
    <telerik:RadNumericTextBox ID="txtdaystokeep" runat="server" />
    <span class="normal-text"><%= GetGlobalResourceObject("Translation", "LoginPgLblSvrDays") %></span>
    <web:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewScan" runat="server">
    <div><input type="checkbox" id="chkscan1" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkscan1" runat="server" for="chkscan1"><%= GetGlobalResourceObject("Translation", "AntispamPgBlockRussianMail") %></label></div>
    <input type="hidden" id="chkscan1_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <div><input type="checkbox" id="chkscan2" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkscan2" runat="server" for="chkscan2"><%= GetGlobalResourceObject("Translation", "AntispamPgBlockChineseJapanese") %></label></div>
    <input type="hidden" id="chkscan2_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <div><input type="checkbox" id="chkscan3" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkscan3" runat="server" for="chkscan3"><%= GetGlobalResourceObject("Translation", "AntispamPgNotificationBounce") %></label></div>
    <input type="hidden" id="chkscan3_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamPgMaximumScan") %></span>
    <telerik:RadNumericTextBox ID="txtscanmaxsize" runat="server" />
    <span class="normal-text"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrKB") %></span>
    <web:webadmin_control_settinginfo_ascx ID="sinfo8" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
    <p class="note-text"><%= GetGlobalResourceObject("Translation", "AntispamPgNote1") %></p>
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamPgScanFollowingMail") %></div>
    <div><input type="checkbox" id="chksd4" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksd4" runat="server" for="chksd4"><%= GetGlobalResourceObject("Translation", "AntispamPgInComeNonTrustedIp") %></label>
        <a href="javascript:;" onclick="OpenTrustedIP();return false;" class="hyperlink"><span id="span1" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrView") %></span></a></div>
    <input type="hidden" id="chksd4_hiddeninp" runat="server" />
    <div><input type="checkbox" id="chksd5" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksd5" runat="server" for="chksd5"><%= GetGlobalResourceObject("Translation", "AntispamPgInComeTrustedIp") %></label>
        <a href="javascript:;" onclick="OpenTrustedIP();return false;" class="hyperlink"><span id="span2" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrView") %></span></a></div>
    <input type="hidden" id="chksd5_hiddeninp" runat="server" />
    <div><input type="checkbox" id="chksd3" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksd3" runat="server" for="chksd3"><%= GetGlobalResourceObject("Translation", "AntispamPgOutgoingMail") %></label></div>
    <input type="hidden" id="chksd3_hiddeninp" runat="server" />
    <div style="display: none;">
    <input type="checkbox" id="chksd1" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksd1" runat="server" for="chksd1"><%= GetGlobalResourceObject("Translation", "AntispamInComMailFromExternal") %></label><br />
    <input type="checkbox" id="chksd2" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksd2" runat="server" for="chksd2"><%= GetGlobalResourceObject("Translation", "AntispamInComMailFromInternal") %></label><br />
    </div>
    <input type="hidden" id="chksd1_hiddeninp" runat="server" />
    <input type="hidden" id="chksd2_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo9" runat="server" ToolBarTooltip="<%$ Resources:Translation, GeneralLblSvrDomainApply %>" />
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
