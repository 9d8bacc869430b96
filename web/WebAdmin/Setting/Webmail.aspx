<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Webmail" %>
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
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadComboBox ID="DropDownCheckMailFreq" runat="server" />
    <telerik:RadComboBox ID="DropDownLanguage" runat="server" />
    <telerik:RadComboBox ID="DropDownPageCount" runat="server" />
    <telerik:RadComboBox ID="DropDownSortDir" runat="server" />
    <telerik:RadComboBox ID="DropDownSortFolder" runat="server" />
    <telerik:RadComboBox ID="DropDownTheme" runat="server" />
    <telerik:RadComboBox ID="DropDownTimezone" runat="server" />
    <telerik:RadPageView ID="PageViewReading" runat="server" />
    <telerik:RadPageView ID="PageViewSending" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" />
    <asp:RadioButtonList ID="RadioActionOption" runat="server" />
    <asp:RadioButtonList ID="RadioAlertOption" runat="server" />
    <asp:RadioButtonList ID="RadioDeleteOption" runat="server" />
    <asp:RadioButtonList ID="RadioFormatOption" runat="server" />
    <asp:RadioButtonList ID="RadioFwdOption" runat="server" />
    <asp:RadioButtonList ID="RadioInitOption" runat="server" />
    <asp:RadioButtonList ID="RadioPaneOption" runat="server" />
    <input type="checkbox" id="chkautopre" runat="server" />
    <input type="hidden" id="chkautopre_hiddeninp" runat="server" />
    <input type="checkbox" id="chkdispimg" runat="server" />
    <input type="hidden" id="chkdispimg_hiddeninp" runat="server" />
    <input type="checkbox" id="chkdisptxt" runat="server" />
    <input type="hidden" id="chkdisptxt_hiddeninp" runat="server" />
    <input type="checkbox" id="chkincmsg" runat="server" />
    <input type="hidden" id="chkincmsg_hiddeninp" runat="server" />
    <input type="checkbox" id="chkplaintext" runat="server" />
    <input type="hidden" id="chkplaintext_hiddeninp" runat="server" />
    <input type="checkbox" id="chkreqreceipt" runat="server" />
    <input type="hidden" id="chkreqreceipt_hiddeninp" runat="server" />
    <input type="checkbox" id="chksendoption1" runat="server" />
    <input type="hidden" id="chksendoption1_hiddeninp" runat="server" />
    <input type="checkbox" id="chksendoption2" runat="server" />
    <input type="hidden" id="chksendoption2_hiddeninp" runat="server" />
    <asp:Image ID="imcomp2" runat="server" />
    <asp:Image ID="imcomp3" runat="server" />
    <asp:Image ID="imcomp4" runat="server" />
    <asp:Image ID="imcomp5" runat="server" />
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
    <telerik:RadToolTip ID="ttread1" runat="server" />
    <telerik:RadToolTip ID="ttread10" runat="server" />
    <telerik:RadToolTip ID="ttread2" runat="server" />
    <telerik:RadToolTip ID="ttread3" runat="server" />
    <telerik:RadToolTip ID="ttread4" runat="server" />
    <telerik:RadToolTip ID="ttread5" runat="server" />
    <telerik:RadToolTip ID="ttread6" runat="server" />
    <telerik:RadToolTip ID="ttread7" runat="server" />
    <telerik:RadToolTip ID="ttread8" runat="server" />
    <telerik:RadToolTip ID="ttread9" runat="server" />
    <telerik:RadToolTip ID="ttsend1" runat="server" />
    <telerik:RadToolTip ID="ttsend2" runat="server" />
    <telerik:RadNumericTextBox ID="txtautosave" runat="server" />
    <telerik:RadPageView ID="PageViewComposing" runat="server" />
    <telerik:RadPageView ID="PageViewGeneral" runat="server" />
    <telerik:RadPageView ID="PageViewMiscellaneous" runat="server" />
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" />
    <asp:Image ID="imgen1" runat="server" />
    <asp:Image ID="imgen2" runat="server" />
    <asp:Image ID="imgen3" runat="server" />
    <asp:Image ID="imgen4" runat="server" />
    <asp:Image ID="immisc1" runat="server" />
    <asp:Image ID="imrr1" runat="server" />
    <asp:Image ID="imrr2" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" /></Items></telerik:RadToolBar>
    <telerik:RadToolTip ID="ttcomp3" runat="server" />
    <telerik:RadToolTip ID="ttcomp4" runat="server" />
    <telerik:RadToolTip ID="ttcomp5" runat="server" />
    <telerik:RadToolTip ID="ttgen1" runat="server" />
    <telerik:RadToolTip ID="ttgen2" runat="server" />
    <telerik:RadToolTip ID="ttgen3" runat="server" />
    <telerik:RadToolTip ID="ttgen4" runat="server" />
    <telerik:RadToolTip ID="ttmisc1" runat="server" />
    <telerik:RadToolTip ID="ttrr1" runat="server" />
    <telerik:RadToolTip ID="ttrr2" runat="server" />
    </form>
</body>
</html>
