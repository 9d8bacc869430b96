<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_Setting_Blacklist" %>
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
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadGrid ID="RadGrid1" runat="server" OnDataBound="RadGrid1_DataBound" OnNeedDataSource="RadGrid1_NeedDataSource" OnGroupsChanging="RadGrid1_GroupsChanging" />
    <input type="hidden" id="chklocked" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    </form>
</body>
</html>
