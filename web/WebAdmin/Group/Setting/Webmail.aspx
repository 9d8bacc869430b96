<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_Setting_Webmail" %>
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
        <span class="formlabel1"><%= GetGlobalResourceObject("Translation", "WebMailInitialPageWhen") %></span>
        <asp:RadioButtonList ID="RadioInitOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrSummary %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrInbox %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfogen1" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrTimeZone") %></span>
        <telerik:RadComboBox ID="DropDownTimezone" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfogen2" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrTheme") %></span>
        <telerik:RadComboBox ID="DropDownTheme" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfogen3" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblLanguage") %></span>
        <telerik:RadComboBox ID="DropDownLanguage" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfogen4" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewReading" runat="server">
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblNumberOfMessage") %></span>
        <telerik:RadComboBox ID="DropDownPageCount" runat="server"><Items><telerik:RadComboBoxItem Text="10" Value="10" /><telerik:RadComboBoxItem Text="20" Value="20" /><telerik:RadComboBoxItem Text="25" Value="25" /><telerik:RadComboBoxItem Text="50" Value="50" /><telerik:RadComboBoxItem Text="100" Value="100" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead1" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblAutomaticallySortFolderBy") %></span>
        <telerik:RadComboBox ID="DropDownSortFolder" runat="server"><Items><telerik:RadComboBoxItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrPriority %>" /><telerik:RadComboBoxItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrAttachment %>" /><telerik:RadComboBoxItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrFlag %>" /><telerik:RadComboBoxItem Value="4" Text="<%$ Resources:Translation, GeneralLblSvrFrom %>" /><telerik:RadComboBoxItem Value="5" Text="<%$ Resources:Translation, GeneralLblSvrSubject %>" /><telerik:RadComboBoxItem Value="6" Text="<%$ Resources:Translation, GeneralLblSvrReceived %>" /><telerik:RadComboBoxItem Value="7" Text="<%$ Resources:Translation, GeneralLblSvrSize %>" /><telerik:RadComboBoxItem Value="8" Text="<%$ Resources:Translation, GeneralLblSvrSent %>" /><telerik:RadComboBoxItem Value="9" Text="<%$ Resources:Translation, GeneralLblSvrTo %>" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead2" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSortFolder") %></span>
        <telerik:RadComboBox ID="DropDownSortDir" runat="server"><Items><telerik:RadComboBoxItem Value="Descending" Text="<%$ Resources:Translation, GeneralLblSvrSortDescending %>" /><telerik:RadComboBoxItem Value="Ascending" Text="<%$ Resources:Translation, GeneralLblSvrSortAscending %>" /></Items></telerik:RadComboBox>
        <web:webadmin_control_settinginfo_ascx ID="sinforead3" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblCheckForNewMail") %></span>
        <telerik:RadComboBox ID="DropDownCheckMailFreq" runat="server"><Items><telerik:RadComboBoxItem Text="1" Value="1" /><telerik:RadComboBoxItem Text="5" Value="5" /><telerik:RadComboBoxItem Text="10" Value="10" /><telerik:RadComboBoxItem Text="15" Value="15" /><telerik:RadComboBoxItem Text="30" Value="30" /></Items></telerik:RadComboBox>
        <span class="normal-text"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMinutes") %></span>
        <web:webadmin_control_settinginfo_ascx ID="sinforead4" runat="server" />
        <span class="formlabel1"><%= GetGlobalResourceObject("Translation", "WebMailNotifyArrivalOfNewMessage") %></span>
        <asp:RadioButtonList ID="RadioAlertOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailPopUpAlert %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailSoundAlert %>" /><asp:ListItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrBoth %>" /><asp:ListItem Value="4" Text="<%$ Resources:Translation, GeneralLblSvrNone %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinforead5" runat="server" />
        <span class="formlabel1"><%= GetGlobalResourceObject("Translation", "WebMailPgLblPreviewPaneLocation") %></span>
        <asp:RadioButtonList ID="RadioPaneOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrRight %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrBottom %>" /><asp:ListItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrHide %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinforead6" runat="server" />
        <input type="checkbox" id="chkautopre" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkautopre" runat="server" for="chkautopre"><%= GetGlobalResourceObject("Translation", "WebMailPgAutomaticallyPreViewEmailsInPane") %></label>
        <input type="hidden" id="chkautopre_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead7" runat="server" />
        <input type="checkbox" id="chkplaintext" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkplaintext" runat="server" for="chkplaintext"><%= GetGlobalResourceObject("Translation", "WebMailReadAllMessagesInPlainText") %></label>
        <input type="hidden" id="chkplaintext_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead8" runat="server" />
        <input type="checkbox" id="chkdispimg" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkdispimg" runat="server" for="chkdispimg"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallyDisplayImageAttach") %></label>
        <input type="hidden" id="chkdispimg_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead9" runat="server" />
        <input type="checkbox" id="chkdisptxt" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkdisptxt" runat="server" for="chkdisptxt"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallyDisplayTextAttach") %></label>
        <input type="hidden" id="chkdisptxt_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforead10" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewSending" runat="server">
        <input type="checkbox" id="chksendoption1" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksendopt1" runat="server" for="chksendoption1"><%= GetGlobalResourceObject("Translation", "WebMailSaveCopyOfSentMessage") %></label>
        <input type="hidden" id="chksendoption1_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfosend1" runat="server" />
        <input type="checkbox" id="chksendoption2" runat="server" onclick="ToggleCheck(this)" /><label id="lblchksendopt2" runat="server" for="chksendoption2"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallyAddPeopleIReply") %></label>
        <input type="hidden" id="chksendoption2_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfosend2" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewComposing" runat="server">
        <span class="formlabel1"><%= GetGlobalResourceObject("Translation", "WebMailComposeMailIn") %></span>
        <asp:RadioButtonList ID="RadioFormatOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailPlainText %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrHtml %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp2" runat="server" />
        <span class="formlabel1"><%= GetGlobalResourceObject("Translation", "WebMailWhenForwardingInclude") %></span>
        <asp:RadioButtonList ID="RadioFwdOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailAnAttachment %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailInline %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp3" runat="server" />
        <input type="checkbox" id="chkincmsg" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkincmsg" runat="server" for="chkincmsg"><%= GetGlobalResourceObject("Translation", "WebMailIncludeOriginal") %></label>
        <input type="hidden" id="chkincmsg_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp4" runat="server" />
        <div class="normal-text"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallySaveMessage") %>
        <telerik:RadNumericTextBox ID="txtautosave" runat="server" /><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMins") %></div>
        <web:webadmin_control_settinginfo_ascx ID="sinfocomp5" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewMiscellaneous" runat="server">
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailUponReceivingRequest") %></span>
        <asp:RadioButtonList ID="RadioActionOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailNeverSendAReadReceipt %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailPromptBeforeRelying %>" /><asp:ListItem Value="3" Text="<%$ Resources:Translation, WebMailAlwaysSendARead %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinforr1" runat="server" />
        <input type="checkbox" id="chkreqreceipt" runat="server" onclick="ToggleCheck(this)" /><label id="lblchkreqreceipt" runat="server" for="chkreqreceipt"><%= GetGlobalResourceObject("Translation", "WebMailRequestForReadReceipt") %></label>
        <input type="hidden" id="chkreqreceipt_hiddeninp" runat="server" />
        <web:webadmin_control_settinginfo_ascx ID="sinforr2" runat="server" />
        <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailWhenDeleteingMail") %></span>
        <asp:RadioButtonList ID="RadioDeleteOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailSentItToFolder %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailDeleteItPermanently %>" /></asp:RadioButtonList>
        <web:webadmin_control_settinginfo_ascx ID="sinfomisc1" runat="server" />
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    <asp:Literal ID="currErr" runat="server" Visible="false" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
