<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Webmail" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" /></Items></telerik:RadToolBar>
    <telerik:RadComboBox ID="DropDownCheckMailFreq" runat="server" />
    <telerik:RadComboBox ID="DropDownLanguage" runat="server" />
    <telerik:RadComboBox ID="DropDownPageCount" runat="server" />
    <telerik:RadComboBox ID="DropDownSortDir" runat="server" />
    <telerik:RadComboBox ID="DropDownSortFolder" runat="server" />
    <telerik:RadComboBox ID="DropDownTheme" runat="server" />
    <telerik:RadComboBox ID="DropDownTimezone" runat="server" />
    <telerik:RadPageView ID="PageViewComposing" runat="server" />
    <telerik:RadPageView ID="PageViewMiscellaneous" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" />
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1">
        <Tabs>
            <telerik:RadTab Text="General" Selected="true" />
            <telerik:RadTab Text="Reading" />
            <telerik:RadTab Text="Sending" />
            <telerik:RadTab Text="Composing" />
            <telerik:RadTab Text="Miscellaneous" />
        </Tabs>
    </telerik:RadTabStrip>
    <asp:RadioButtonList ID="RadioActionOption" runat="server" />
    <asp:RadioButtonList ID="RadioAlertOption" runat="server" />
    <asp:RadioButtonList ID="RadioDeleteOption" runat="server" />
    <asp:RadioButtonList ID="RadioFormatOption" runat="server" />
    <asp:RadioButtonList ID="RadioFwdOption" runat="server" />
    <asp:RadioButtonList ID="RadioInitOption" runat="server">
        <asp:ListItem Value="1" Text="Inbox" />
        <asp:ListItem Value="2" Text="Default" />
    </asp:RadioButtonList>
    <asp:RadioButtonList ID="RadioPaneOption" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <input type="checkbox" id="chkautopre" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkautopre_hiddeninp" runat="server" />
    <input type="checkbox" id="chkdispimg" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkdispimg_hiddeninp" runat="server" />
    <input type="checkbox" id="chkdisptxt" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkdisptxt_hiddeninp" runat="server" />
    <input type="checkbox" id="chkincmsg" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkincmsg_hiddeninp" runat="server" />
    <input type="checkbox" id="chkplaintext" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkplaintext_hiddeninp" runat="server" />
    <input type="checkbox" id="chkreqreceipt" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkreqreceipt_hiddeninp" runat="server" />
    <input type="checkbox" id="chksendoption1" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chksendoption1_hiddeninp" runat="server" />
    <input type="checkbox" id="chksendoption2" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chksendoption2_hiddeninp" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" />
    <asp:Image ID="imcomp2" runat="server" />
    <asp:Image ID="imcomp3" runat="server" />
    <asp:Image ID="imcomp4" runat="server" />
    <asp:Image ID="imcomp5" runat="server" />
    <asp:Image ID="immisc1" runat="server" />
    <asp:Image ID="imrr1" runat="server" />
    <asp:Image ID="imrr2" runat="server" />
    <asp:Image ID="imsend1" runat="server" />
    <asp:Image ID="imsend2" runat="server" />
    <span id="lblchkautopre" runat="server"></span>
    <span id="lblchkdispimg" runat="server"></span>
    <span id="lblchkdisptxt" runat="server"></span>
    <span id="lblchkincmsg" runat="server"></span>
    <span id="lblchkplaintext" runat="server"></span>
    <span id="lblchkreqreceipt" runat="server"></span>
    <span id="lblchksendopt1" runat="server"></span>
    <span id="lblchksendopt2" runat="server"></span>
    <web:webadmin_control_settinginfo_ascx ID="sinfocomp2" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfocomp3" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfocomp4" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfocomp5" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfogen1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfogen2" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfogen3" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfogen4" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfomisc1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead10" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead2" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead3" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead4" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead5" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead6" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead7" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead8" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforead9" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforr1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinforr2" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfosend1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfosend2" runat="server" />
    <telerik:RadToolTip ID="ttcomp2" runat="server" />
    <telerik:RadToolTip ID="ttcomp3" runat="server" />
    <telerik:RadToolTip ID="ttcomp4" runat="server" />
    <telerik:RadToolTip ID="ttcomp5" runat="server" />
    <telerik:RadToolTip ID="ttmisc1" runat="server" />
    <telerik:RadToolTip ID="ttrr1" runat="server" />
    <telerik:RadToolTip ID="ttrr2" runat="server" />
    <telerik:RadNumericTextBox ID="txtautosave" runat="server" />
    </form>
</body>
</html>
