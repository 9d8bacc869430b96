<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Backup" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, BackupPgSvrLblSaveSystemBackup %>" /></Items></telerik:RadToolBar>
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "BackupSchedule") %></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView DataKeyNames="Index" ClientDataKeyNames="Index">
            <Columns>
                <telerik:GridBoundColumn DataField="Day" UniqueName="Day" HeaderText="<%$ Resources:Translation, GeneralLblDay %>" />
                <telerik:GridBoundColumn DataField="When" UniqueName="When" HeaderText="<%$ Resources:Translation, GeneralLblSvrWhen %>" />
                <telerik:GridBoundColumn DataField="Between" UniqueName="Between" HeaderText="<%$ Resources:Translation, GeneralLblSvrBetween %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <input type="hidden" id="chklocked1" runat="server" />
    <table>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "BackupPgBackupPath") %></span></td><td valign="top">
    <telerik:RadTextBox ID="txtbackupDest" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    </td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "BackupSelectRollingBackup") %></span></td><td valign="top">
    <telerik:RadComboBox ID="cbintervals" runat="server"><Items><telerik:RadComboBoxItem Text="7" Value="7" /><telerik:RadComboBoxItem Text="14" Value="14" /><telerik:RadComboBoxItem Text="30" Value="30" /></Items></telerik:RadComboBox>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    </td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "BackupLimitBackupTo") %></span></td><td valign="top">
    <telerik:RadComboBox ID="cbbktimelimit" runat="server"><Items><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup1Hour %>" Value="1" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup2Hours %>" Value="2" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup4Hours %>" Value="4" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup6Hours %>" Value="6" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup8Hours %>" Value="8" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup12Hours %>" Value="12" /><telerik:RadComboBoxItem Text="<%$ Resources:Translation, Backup24Hours %>" Value="24" /></Items></telerik:RadComboBox>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    </td></tr>
    </table>
    <div><input type="checkbox" id="chkbackupsetting" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchkbackupsetting" runat="server" for="chkbackupsetting"><%= GetGlobalResourceObject("Translation", "BackupPgSvrLblSettings") %></label></div>
    <input type="hidden" id="chkbackupsetting_hiddeninp" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "BackupPgSelectIncludeList") %></div>
    <telerik:RadTreeView ID="RadTreeView1" runat="server" />
    <input type="hidden" id="chklocked2" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "BackupPgSelectExcludeList") %></div>
    <div><input type="checkbox" id="chk1" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchk1" runat="server" for="chk1"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDeletedItems") %></label></div>
    <input type="hidden" id="chk1_hiddeninp" runat="server" />
    <div><input type="checkbox" id="chk2" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchk2" runat="server" for="chk2"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDrafts") %></label></div>
    <input type="hidden" id="chk2_hiddeninp" runat="server" />
    <div><input type="checkbox" id="chk3" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchk3" runat="server" for="chk3"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrSentItems") %></label></div>
    <input type="hidden" id="chk3_hiddeninp" runat="server" />
    <div><input type="checkbox" id="chk4" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchk4" runat="server" for="chk4"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrInbox") %></label></div>
    <input type="hidden" id="chk4_hiddeninp" runat="server" />
    <div><input type="checkbox" id="chk5" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchk5" runat="server" for="chk5"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPersonalAddressBook") %></label></div>
    <input type="hidden" id="chk5_hiddeninp" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
