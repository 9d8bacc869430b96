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
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" /></Items></telerik:RadToolBar>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True"
        AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView DataKeyNames="Index" ClientDataKeyNames="Index">
            <Columns>
                <telerik:GridBoundColumn DataField="Day" UniqueName="Day" />
                <telerik:GridBoundColumn DataField="When" UniqueName="When" />
                <telerik:GridBoundColumn DataField="Between" UniqueName="Between" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <input type="checkbox" id="chk1" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chk1_hiddeninp" runat="server" />
    <input type="checkbox" id="chk2" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chk2_hiddeninp" runat="server" />
    <input type="checkbox" id="chk3" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chk3_hiddeninp" runat="server" />
    <input type="checkbox" id="chk4" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chk4_hiddeninp" runat="server" />
    <input type="checkbox" id="chk5" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chk5_hiddeninp" runat="server" />
    <input type="checkbox" id="chkbackupsetting" runat="server" onclick="ToggleCheck(this)" />
    <input type="hidden" id="chkbackupsetting_hiddeninp" runat="server" />
    <input type="hidden" id="chklocked1" runat="server" />
    <input type="hidden" id="chklocked2" runat="server" />
    <span id="lblchk1" runat="server"></span>
    <span id="lblchk2" runat="server"></span>
    <span id="lblchk3" runat="server"></span>
    <span id="lblchk4" runat="server"></span>
    <span id="lblchk5" runat="server"></span>
    <span id="lblchkbackupsetting" runat="server"></span>
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo5" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo6" runat="server" />
    <uc1:webadmin_control_settinginfo_ascx ID="sinfo7" runat="server" />
    <telerik:RadTextBox ID="txtbackupDest" runat="server" />
    <telerik:RadTreeView ID="RadTreeView1" runat="server" />
    <telerik:RadComboBox ID="cbintervals" runat="server"><Items><telerik:RadComboBoxItem Text="7" Value="7" /><telerik:RadComboBoxItem Text="14" Value="14" /><telerik:RadComboBoxItem Text="30" Value="30" /></Items></telerik:RadComboBox>
    <telerik:RadComboBox ID="cbbktimelimit" runat="server"><Items><telerik:RadComboBoxItem Text="1" Value="1" /><telerik:RadComboBoxItem Text="2" Value="2" /><telerik:RadComboBoxItem Text="4" Value="4" /><telerik:RadComboBoxItem Text="6" Value="6" /><telerik:RadComboBoxItem Text="8" Value="8" /><telerik:RadComboBoxItem Text="12" Value="12" /><telerik:RadComboBoxItem Text="24" Value="24" /></Items></telerik:RadComboBox>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
