<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Whitelist" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" />
    <asp:Image ID="immain" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" OnNeedDataSource="RadGrid1_NeedDataSource" OnGroupsChanging="RadGrid1_GroupsChanging" OnDataBound="RadGrid1_DataBound" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" />
    <telerik:RadWindow ID="WhitelistDialog" runat="server" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <telerik:RadToolTip ID="ttmain" runat="server" />
    <input type="hidden" id="chklocked" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    </form>
</body>
</html>
