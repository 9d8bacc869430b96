<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Webmail" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrWebMail") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableEditor(id, item)
    {
        var on = item.get_isChecked(), c = $find(id);
        if (c) { if (on) c.enable(); else c.disable(); return; }
        var e = document.getElementById(id);
        [e].concat([].slice.call(e.getElementsByTagName("input"))).forEach(function (x) { x.disabled = !on; });
    }
    var editors = { gen1: "RadioInitOption", gen2: "DropDownTimezone", gen3: "DropDownTheme", gen4: "DropDownLanguage",
        read1: "DropDownPageCount", read2: "DropDownSortFolder", read3: "DropDownSortDir", read4: "DropDownCheckMailFreq",
        read5: "RadioAlertOption", read6: "RadioPaneOption", read7: "chkautopre", read8: "chkplaintext", read9: "chkdispimg",
        read10: "chkdisptxt", send1: "chksendoption1", send2: "chksendoption2", comp2: "RadioFormatOption",
        comp3: "RadioFwdOption", comp4: "chkincmsg", comp5: "txtautosave", rr1: "RadioActionOption", rr2: "chkreqreceipt",
        misc1: "RadioDeleteOption" };
    for (var n in editors)
        window["EnableSetting" + n] = (function (id) { return function (toolbar, item) { EnableEditor(id, item); }; })(editors[n]);
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" /></Items></telerik:RadToolBar>
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
        <Tabs>
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrGeneral %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrReading %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrSending %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrComposing %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrMiscellaneous %>" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="PageViewGeneral" runat="server">
        <asp:RadioButtonList ID="RadioInitOption" runat="server"><asp:ListItem Value="1" Text="Inbox" /><asp:ListItem Value="2" Text="Default" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfogen1" runat="server" />
        <telerik:RadComboBox ID="DropDownTimezone" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfogen2" runat="server" />
        <telerik:RadComboBox ID="DropDownTheme" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfogen3" runat="server" />
        <telerik:RadComboBox ID="DropDownLanguage" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfogen4" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewReading" runat="server">
        <telerik:RadComboBox ID="DropDownPageCount" runat="server"><Items><telerik:RadComboBoxItem Text="10" Value="10" /><telerik:RadComboBoxItem Text="20" Value="20" /><telerik:RadComboBoxItem Text="25" Value="25" /><telerik:RadComboBoxItem Text="50" Value="50" /><telerik:RadComboBoxItem Text="100" Value="100" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead1" runat="server" />
        <telerik:RadComboBox ID="DropDownSortFolder" runat="server"><Items><telerik:RadComboBoxItem Text="1" Value="1" /><telerik:RadComboBoxItem Text="2" Value="2" /><telerik:RadComboBoxItem Text="3" Value="3" /><telerik:RadComboBoxItem Text="4" Value="4" /><telerik:RadComboBoxItem Text="5" Value="5" /><telerik:RadComboBoxItem Text="6" Value="6" /><telerik:RadComboBoxItem Text="7" Value="7" /><telerik:RadComboBoxItem Text="8" Value="8" /><telerik:RadComboBoxItem Text="9" Value="9" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead2" runat="server" />
        <telerik:RadComboBox ID="DropDownSortDir" runat="server"><Items><telerik:RadComboBoxItem Text="Descending" Value="Descending" /><telerik:RadComboBoxItem Text="Ascending" Value="Ascending" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead3" runat="server" />
        <telerik:RadComboBox ID="DropDownCheckMailFreq" runat="server"><Items><telerik:RadComboBoxItem Text="1" Value="1" /><telerik:RadComboBoxItem Text="5" Value="5" /><telerik:RadComboBoxItem Text="10" Value="10" /><telerik:RadComboBoxItem Text="15" Value="15" /><telerik:RadComboBoxItem Text="30" Value="30" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead4" runat="server" />
        <asp:RadioButtonList ID="RadioAlertOption" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinforead5" runat="server" />
        <asp:RadioButtonList ID="RadioPaneOption" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinforead6" runat="server" />
        <input type="checkbox" id="chkautopre" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkautopre" runat="server"></span>
        <input type="hidden" id="chkautopre_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead7" runat="server" />
        <input type="checkbox" id="chkplaintext" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkplaintext" runat="server"></span>
        <input type="hidden" id="chkplaintext_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead8" runat="server" />
        <input type="checkbox" id="chkdispimg" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkdispimg" runat="server"></span>
        <input type="hidden" id="chkdispimg_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead9" runat="server" />
        <input type="checkbox" id="chkdisptxt" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkdisptxt" runat="server"></span>
        <input type="hidden" id="chkdisptxt_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead10" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewSending" runat="server">
        <input type="checkbox" id="chksendoption1" runat="server" onclick="ToggleCheck(this)" /><span id="lblchksendopt1" runat="server"></span>
        <input type="hidden" id="chksendoption1_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfosend1" runat="server" />
        <input type="checkbox" id="chksendoption2" runat="server" onclick="ToggleCheck(this)" /><span id="lblchksendopt2" runat="server"></span>
        <input type="hidden" id="chksendoption2_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfosend2" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewComposing" runat="server">
        <asp:RadioButtonList ID="RadioFormatOption" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp2" runat="server" />
        <asp:RadioButtonList ID="RadioFwdOption" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp3" runat="server" />
        <input type="checkbox" id="chkincmsg" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkincmsg" runat="server"></span>
        <input type="hidden" id="chkincmsg_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp4" runat="server" />
        <telerik:RadNumericTextBox ID="txtautosave" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp5" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewMiscellaneous" runat="server">
        <asp:RadioButtonList ID="RadioActionOption" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinforr1" runat="server" />
        <input type="checkbox" id="chkreqreceipt" runat="server" onclick="ToggleCheck(this)" /><span id="lblchkreqreceipt" runat="server"></span>
        <input type="hidden" id="chkreqreceipt_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforr2" runat="server" />
        <asp:RadioButtonList ID="RadioDeleteOption" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfomisc1" runat="server" />
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
