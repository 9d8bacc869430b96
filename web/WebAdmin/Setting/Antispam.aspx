<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Antispam" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AntispamPgTitleSvrSetting") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, AntispamPgLblSaveSystemAntispam %>" /></Items></telerik:RadToolBar>
    <div><input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "AntispamPgLblEnableSpam") %></label>
    <asp:Image ID="im1" runat="server" /></div>
    <input type="hidden" id="chken_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" />
    <span id="container1" runat="server"></span>
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
        <Tabs>
            <telerik:RadTab Value="General" Text="<%$ Resources:Translation, GeneralLblSvrGeneral %>" />
            <telerik:RadTab Value="Update" Text="<%$ Resources:Translation, GeneralLblSvrUpdate %>" />
            <telerik:RadTab Value="Subscription" Text="<%$ Resources:Translation, AntispamPgLblSupscription %>" />
            <telerik:RadTab Value="Purge" Text="<%$ Resources:Translation, GeneralLblSvrPurge %>" />
            <telerik:RadTab Value="Scan" Text="<%$ Resources:Translation, GeneralLblSvrScan %>" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="PageViewGeneral" runat="server">
    <asp:Panel ID="panel1" runat="server" GroupingText="<%$ Resources:Translation, AntispamPgStatus %>">
    <asp:Label ID="lblstatus1" runat="server" />
    <asp:TextBox ID="txt1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="panel2" runat="server" GroupingText="<%$ Resources:Translation, GeneralLblSvrVersion %>">
    <div><%= GetGlobalResourceObject("Translation", "AntispamLblSvrEngineVersion") %> <asp:Label ID="lblengvs" runat="server" /></div>
    <div><%= GetGlobalResourceObject("Translation", "AntispamLblSvrDataVersion") %> <asp:Label ID="lbldbvs" runat="server" /></div>
    <div><%= GetGlobalResourceObject("Translation", "AntispamLblSvrLastVersion") %> <asp:Label ID="lbllastchecked" runat="server" /></div>
    </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewUpdate" runat="server">
    <div><input type="checkbox" id="chkupdateen" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkupdateen" runat="server" for="chkupdateen"><%= GetGlobalResourceObject("Translation", "AntispamPgLblUpdateSchedule") %></label>
    <asp:Image ID="im6" runat="server" /></div>
    <input type="hidden" id="chkupdateen_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <telerik:RadToolTip ID="tt6" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamLblSvrUpdateSchedule") %> <asp:Image ID="im7" runat="server" /></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView DataKeyNames="Index" ClientDataKeyNames="Index">
            <Columns>
                <telerik:GridBoundColumn DataField="Day" UniqueName="Day" HeaderText="<%$ Resources:Translation, GeneralLblDay %>" />
                <telerik:GridBoundColumn DataField="When" UniqueName="When" HeaderText="<%$ Resources:Translation, GeneralLblSvrWhen %>" />
                <telerik:GridBoundColumn DataField="Between" UniqueName="Between" HeaderText="<%$ Resources:Translation, GeneralLblSvrBetween %>" />
                <telerik:GridBoundColumn DataField="Index" UniqueName="Index" Visible="false" HeaderText="<%$ Resources:Translation, GeneralLblSvrIndex %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <web:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    <telerik:RadToolTip ID="tt7" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewSubscription" runat="server">
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrExpiryDate") %> <asp:Label ID="lblsubexp" runat="server" /></div>
    <div><%= GetGlobalResourceObject("Translation", "AntispamPgLblLastcheckedOn") %> <asp:Label ID="lblsublastchk" runat="server" /></div>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewPurge" runat="server">
    <div><input type="checkbox" id="chkpurgeen" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkpurgeen" runat="server" for="chkpurgeen"><%= GetGlobalResourceObject("Translation", "AntispamPgLblEnablePurgeQuarantined") %></label>
    <asp:Image ID="im10" runat="server" /></div>
    <input type="hidden" id="chkpurgeen_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo10" runat="server" />
    <telerik:RadToolTip ID="tt10" runat="server" />
    <div><input type="checkbox" id="chkpurgelogen" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkpurgelogen" runat="server" for="chkpurgelogen"><%= GetGlobalResourceObject("Translation", "AntispamPgLblEnablePurgeLogging") %></label>
    <asp:Image ID="im12" runat="server" /></div>
    <input type="hidden" id="chkpurgelogen_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo12" runat="server" />
    <telerik:RadToolTip ID="tt12" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "AntispamPgLblPurgeOlderThan") %> <telerik:RadNumericTextBox ID="txtdaystokeep" runat="server" /> <%= GetGlobalResourceObject("Translation", "LoginPgLblSvrDays") %>
    <asp:Image ID="im13" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo13" runat="server" />
    <telerik:RadToolTip ID="tt13" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamLblSvrPurgeSchedule") %> <asp:Image ID="im11" runat="server" /></div>
    <telerik:RadGrid ID="RadGrid2" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid2_NeedDataSource" OnDataBound="RadGrid2_DataBound" OnGroupsChanging="RadGrid2_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView DataKeyNames="Index" ClientDataKeyNames="Index">
            <Columns>
                <telerik:GridBoundColumn DataField="Day" UniqueName="Day" HeaderText="<%$ Resources:Translation, GeneralLblDay %>" />
                <telerik:GridBoundColumn DataField="When" UniqueName="When" HeaderText="<%$ Resources:Translation, GeneralLblSvrWhen %>" />
                <telerik:GridBoundColumn DataField="Between" UniqueName="Between" HeaderText="<%$ Resources:Translation, GeneralLblSvrBetween %>" />
                <telerik:GridBoundColumn DataField="Index" UniqueName="Index" Visible="false" HeaderText="<%$ Resources:Translation, GeneralLblSvrIndex %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <web:webadmin_control_settinginfo_ascx ID="sinfo11" runat="server" />
    <telerik:RadToolTip ID="tt11" runat="server" />
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewScan" runat="server">
    <div><input type="checkbox" id="chkscan1" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkscan1" runat="server" for="chkscan1"><%= GetGlobalResourceObject("Translation", "AntispamPgBlockRussianMail") %></label>
    <asp:Image ID="im14" runat="server" /></div>
    <input type="hidden" id="chkscan1_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo14" runat="server" />
    <telerik:RadToolTip ID="tt14" runat="server" />
    <div><input type="checkbox" id="chkscan2" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkscan2" runat="server" for="chkscan2"><%= GetGlobalResourceObject("Translation", "AntispamPgBlockChineseJapanese") %></label>
    <asp:Image ID="im15" runat="server" /></div>
    <input type="hidden" id="chkscan2_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo15" runat="server" />
    <telerik:RadToolTip ID="tt15" runat="server" />
    <div><input type="checkbox" id="chkscan3" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkscan3" runat="server" for="chkscan3"><%= GetGlobalResourceObject("Translation", "AntispamPgNotificationBounce") %></label>
    <asp:Image ID="im16" runat="server" /></div>
    <input type="hidden" id="chkscan3_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo16" runat="server" />
    <telerik:RadToolTip ID="tt16" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "AntispamPgMaximumScan") %> <telerik:RadNumericTextBox ID="txtscanmaxsize" runat="server" /> <%= GetGlobalResourceObject("Translation", "GeneralLblSvrKB") %>
    <asp:Image ID="im17" runat="server" /></div>
    <web:webadmin_control_settinginfo_ascx ID="sinfo17" runat="server" />
    <telerik:RadToolTip ID="tt17" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamPgScanFollowingMail") %> <asp:Image ID="im18" runat="server" /></div>
    <div><input type="checkbox" id="chksd4" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchksd4" runat="server" for="chksd4"><%= GetGlobalResourceObject("Translation", "AntispamPgInComeNonTrustedIp") %></label></div>
    <div><input type="checkbox" id="chksd5" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchksd5" runat="server" for="chksd5"><%= GetGlobalResourceObject("Translation", "AntispamPgInComeTrustedIp") %></label></div>
    <div><input type="checkbox" id="chksd3" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchksd3" runat="server" for="chksd3"><%= GetGlobalResourceObject("Translation", "AntispamPgOutgoingMail") %></label></div>
    <div style="display: none;">
    <input type="checkbox" id="chksd1" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchksd1" runat="server" for="chksd1"><%= GetGlobalResourceObject("Translation", "AntispamInComMailFromExternal") %></label><br />
    <input type="checkbox" id="chksd2" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchksd2" runat="server" for="chksd2"><%= GetGlobalResourceObject("Translation", "AntispamInComMailFromInternal") %></label><br />
    </div>
    <input type="hidden" id="chksd1_hiddeninp" runat="server" />
    <input type="hidden" id="chksd2_hiddeninp" runat="server" />
    <input type="hidden" id="chksd3_hiddeninp" runat="server" />
    <input type="hidden" id="chksd4_hiddeninp" runat="server" />
    <input type="hidden" id="chksd5_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo18" runat="server" />
    <telerik:RadToolTip ID="tt18" runat="server" />
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <input type="hidden" id="chklocked1" runat="server" />
    <input type="hidden" id="chklocked2" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadWindow ID="ScheduleDialog" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu2" runat="server" />
    </form>
</body>
</html>
