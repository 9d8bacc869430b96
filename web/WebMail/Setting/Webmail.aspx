<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_Webmail" %>
<%@ Register Src="~/WebMail/Control/SettingInfo.ascx" TagName="SettingInfo" TagPrefix="uc1" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "WebMailPgLblSvrSetting") %></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableInputs(id, item) { var r = $get(id).getElementsByTagName("input"); for (var i = 0; i < r.length; i++) r[i].disabled = !item.get_isChecked(); }
    function EnableSettinggen1(toolbar, item) { EnableInputs("RadioInitOption", item); }
    function EnableSettinggen2(toolbar, item) { $find("DropDownTimezone").set_enabled(item.get_isChecked()); }
    function EnableSettinggen3(toolbar, item) { $find("DropDownTheme").set_enabled(item.get_isChecked()); }
    function EnableSettinggen4(toolbar, item) { $find("DropDownLanguage").set_enabled(item.get_isChecked()); }
    function EnableSettingread1(toolbar, item) { $find("DropDownPageCount").set_enabled(item.get_isChecked()); }
    function EnableSettingread2(toolbar, item) { $find("DropDownSortFolder").set_enabled(item.get_isChecked()); }
    function EnableSettingread3(toolbar, item) { $find("DropDownSortDir").set_enabled(item.get_isChecked()); }
    function EnableSettingread4(toolbar, item) { $find("DropDownCheckMailFreq").set_enabled(item.get_isChecked()); }
    function EnableSettingread5(toolbar, item) { EnableInputs("RadioAlertOption", item); }
    function EnableSettingread6(toolbar, item) { EnableInputs("RadioPaneOption", item); }
    function EnableSettingread7(toolbar, item) { $get("chkautopre").disabled = !item.get_isChecked(); }
    function EnableSettingread8(toolbar, item) { $get("chkplaintext").disabled = !item.get_isChecked(); }
    function EnableSettingread9(toolbar, item) { $get("chkdispimg").disabled = !item.get_isChecked(); }
    function EnableSettingread10(toolbar, item) { $get("chkdisptxt").disabled = !item.get_isChecked(); }
    function EnableSettingsend3(toolbar, item) { $get("chksendoption1").disabled = !item.get_isChecked(); }
    function EnableSettingsend4(toolbar, item) { $get("chksendoption2").disabled = !item.get_isChecked(); }
    function EnableSettingcomp2(toolbar, item) { EnableInputs("RadioFormatOption", item); }
    function EnableSettingcomp3(toolbar, item) { EnableInputs("RadioFwdOption", item); }
    function EnableSettingcomp4(toolbar, item) { $get("chkincmsg").disabled = !item.get_isChecked(); }
    function EnableSettingcomp5(toolbar, item) { $find("txtautosave").set_enabled(item.get_isChecked()); }
    function EnableSettingrr1(toolbar, item) { EnableInputs("RadioActionOption", item); }
    function EnableSettingrr2(toolbar, item) { $get("chkreqreceipt").disabled = !item.get_isChecked(); }
    function EnableSettingmisc1(toolbar, item) { EnableInputs("RadioDeleteOption", item); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <input id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" type="hidden" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
        <Tabs>
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrGeneral %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrReading %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrSending %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrComposing %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrSignature %>" />
            <telerik:RadTab Text="<%$ Resources:Translation, GeneralLblSvrMiscellaneous %>" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="PageViewGeneral" runat="server">
        <table>
            <tr id="ctgen1" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailInitialPageWhen") %></span></td><td valign="top">
                <asp:RadioButtonList ID="RadioInitOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrSummary %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrInbox %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinfogen1" runat="server" /></td></tr>
            <tr id="ctgen2" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrTimeZone") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownTimezone" runat="server" />
                <uc1:SettingInfo ID="sinfogen2" runat="server" /></td></tr>
            <tr id="ctgen3" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrTheme") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownTheme" runat="server" />
                <uc1:SettingInfo ID="sinfogen3" runat="server" /></td></tr>
            <tr id="ctgen4" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblLanguage") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownLanguage" runat="server" />
                <uc1:SettingInfo ID="sinfogen4" runat="server" /></td></tr>
        </table>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewReading" runat="server">
        <table>
            <tr id="ctread1" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblNumberOfMessage") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownPageCount" runat="server"><Items><telerik:RadComboBoxItem Text="10" Value="10" /><telerik:RadComboBoxItem Text="20" Value="20" /><telerik:RadComboBoxItem Text="25" Value="25" /><telerik:RadComboBoxItem Text="50" Value="50" /><telerik:RadComboBoxItem Text="100" Value="100" /></Items></telerik:RadComboBox>
                <uc1:SettingInfo ID="sinforead1" runat="server" /></td></tr>
            <tr id="ctread2" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblAutomaticallySortFolderBy") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownSortFolder" runat="server"><Items><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrPriority %>" Value="1" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrAttachment %>" Value="2" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrFlag %>" Value="3" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrFrom %>" Value="4" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrSubject %>" Value="5" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrReceived %>" Value="6" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrSize %>" Value="7" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrSent %>" Value="8" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrTo %>" Value="9" /></Items></telerik:RadComboBox>
                <uc1:SettingInfo ID="sinforead2" runat="server" /></td></tr>
            <tr id="ctread3" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSortFolder") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownSortDir" runat="server"><Items><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrSortDescending %>" Value="Descending" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, GeneralLblSvrSortAscending %>" Value="Ascending" /></Items></telerik:RadComboBox>
                <uc1:SettingInfo ID="sinforead3" runat="server" /></td></tr>
            <tr id="ctread4" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblCheckForNewMail") %></span></td><td valign="top">
                <telerik:RadComboBox ID="DropDownCheckMailFreq" runat="server"><Items><telerik:RadComboBoxItem Text="1" Value="1" /><telerik:RadComboBoxItem Text="5" Value="5" /><telerik:RadComboBoxItem Text="10" Value="10" /><telerik:RadComboBoxItem Text="15" Value="15" /><telerik:RadComboBoxItem Text="30" Value="30" /></Items></telerik:RadComboBox>&nbsp;<span class="normal-text"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMinutes") %></span>
                <uc1:SettingInfo ID="sinforead4" runat="server" /></td></tr>
            <tr id="ctread6" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailPgLblPreviewPaneLocation") %></span></td><td valign="top">
                <asp:RadioButtonList ID="RadioPaneOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, GeneralLblSvrRight %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrBottom %>" /><asp:ListItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrHide %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinforead6" runat="server" /></td></tr>
            <tr><td colspan="2" valign="top">
                <hr />
                <input id="chkautopre" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkautopre" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailPgAutomaticallyPreViewEmailsInPane") %></span>
                <asp:Image ID="imread7" runat="server" />
                <uc1:SettingInfo ID="sinforead7" runat="server" />
                <input id="chkplaintext" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkplaintext" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailReadAllMessagesInPlainText") %></span>
                <asp:Image ID="imread8" runat="server" />
                <uc1:SettingInfo ID="sinforead8" runat="server" />
                <input id="chkdispimg" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkdispimg" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallyDisplayImageAttach") %></span>
                <asp:Image ID="imread9" runat="server" />
                <uc1:SettingInfo ID="sinforead9" runat="server" />
                <input id="chkdisptxt" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkdisptxt" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallyDisplayTextAttach") %></span>
                <asp:Image ID="imread10" runat="server" />
                <uc1:SettingInfo ID="sinforead10" runat="server" />
                <input id="chkautopre_hiddeninp" type="hidden" runat="server" />
                <input id="chkplaintext_hiddeninp" type="hidden" runat="server" />
                <input id="chkdispimg_hiddeninp" type="hidden" runat="server" />
                <input id="chkdisptxt_hiddeninp" type="hidden" runat="server" />
            </td></tr>
            <tr><td colspan="2" valign="top"><hr /></td></tr>
            <tr id="ctread5" runat="server"><td valign="top"><span class="formlabel1"><%= GetGlobalResourceObject("Translation", "WebMailNotifyArrivalOfNewMessage") %></span></td><td valign="top">
                <asp:RadioButtonList ID="RadioAlertOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailPopUpAlert %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailSoundAlert %>" /><asp:ListItem Value="3" Text="<%$ Resources:Translation, GeneralLblSvrBoth %>" /><asp:ListItem Value="4" Text="<%$ Resources:Translation, GeneralLblSvrNone %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinforead5" runat="server" /></td></tr>
        </table>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewSending" runat="server">
        <table>
            <tr id="ctsend1" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDisplayName") %></span></td><td valign="top">
                <telerik:RadTextBox ID="txtdispname" runat="server" />
                <uc1:SettingInfo ID="sinfosend1" runat="server" /></td></tr>
            <tr id="ctsend2" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailReplyAddress") %></span></td><td valign="top">
                <telerik:RadTextBox ID="txtreplyto" runat="server" />
                <uc1:SettingInfo ID="sinfosend2" runat="server" /></td></tr>
            <tr><td colspan="2" valign="top">
                <input id="chksendoption1" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchksendopt1" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailSaveCopyOfSentMessage") %></span>
                <asp:Image ID="imsend3" runat="server" />
                <uc1:SettingInfo ID="sinfosend3" runat="server" />
                <input id="chksendoption2" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchksendopt2" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallyAddPeopleIReply") %></span>
                <asp:Image ID="imsend4" runat="server" />
                <uc1:SettingInfo ID="sinfosend4" runat="server" />
                <input id="chksendoption1_hiddeninp" type="hidden" runat="server" />
                <input id="chksendoption2_hiddeninp" type="hidden" runat="server" />
            </td></tr>
        </table>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewComposing" runat="server">
        <table>
            <tr id="ctcomp2" runat="server"><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailComposeMailIn") %></span></td><td valign="top">
                <asp:RadioButtonList ID="RadioFormatOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailPlainText %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrHtml %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinfocomp2" runat="server" /></td></tr>
            <tr id="ctcomp3" runat="server"><td colspan="2" valign="top">
                <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailWhenForwardingInclude") %></span>
                <asp:RadioButtonList ID="RadioFwdOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailAnAttachment %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailInline %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinfocomp3" runat="server" /></td></tr>
            <tr id="ctcomp4" runat="server"><td colspan="2" valign="top">
                <input id="chkincmsg" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkincmsg" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailIncludeOriginal") %></span>
                <input id="chkincmsg_hiddeninp" type="hidden" runat="server" />
                <uc1:SettingInfo ID="sinfocomp4" runat="server" /></td></tr>
            <tr id="ctcomp5" runat="server"><td colspan="2" valign="top">
                <div class="normal-text"><%= GetGlobalResourceObject("Translation", "WebMailAutomaticallySaveMessage") %>
                <telerik:RadNumericTextBox ID="txtautosave" runat="server" /> <%= GetGlobalResourceObject("Translation", "GeneralLblSvrMins") %></div>
                <uc1:SettingInfo ID="sinfocomp5" runat="server" /></td></tr>
        </table>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewSignature" runat="server">
        <table>
            <tr id="ctsign1" runat="server"><td valign="top">
                <telerik:RadEditor ID="RadEditor1" runat="server" />
                <uc1:SettingInfo ID="sinfosign1" runat="server" /></td></tr>
        </table>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewMiscellaneous" runat="server">
        <table>
            <tr id="ctrr1" runat="server"><td colspan="2" valign="top">
                <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailUponReceivingRequest") %></span>
                <asp:RadioButtonList ID="RadioActionOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailNeverSendAReadReceipt %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailPromptBeforeRelying %>" /><asp:ListItem Value="3" Text="<%$ Resources:Translation, WebMailAlwaysSendARead %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinforr1" runat="server" /></td></tr>
            <tr id="ctrr2" runat="server"><td colspan="2" valign="top">
                <input id="chkreqreceipt" type="checkbox" runat="server" onclick="ToggleCheck(this)" />
                <span id="lblchkreqreceipt" runat="server"><%= GetGlobalResourceObject("Translation", "WebMailRequestForReadReceipt") %></span>
                <input id="chkreqreceipt_hiddeninp" type="hidden" runat="server" />
                <uc1:SettingInfo ID="sinforr2" runat="server" /></td></tr>
            <tr id="ctmisc1" runat="server"><td colspan="2" valign="top">
                <span class="formlabel"><%= GetGlobalResourceObject("Translation", "WebMailWhenDeleteingMail") %></span>
                <asp:RadioButtonList ID="RadioDeleteOption" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:Translation, WebMailSentItToFolder %>" /><asp:ListItem Value="2" Text="<%$ Resources:Translation, WebMailDeleteItPermanently %>" /></asp:RadioButtonList>
                <uc1:SettingInfo ID="sinfomisc1" runat="server" /></td></tr>
        </table>
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
