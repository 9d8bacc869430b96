<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_PersonalInfo" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "UserPageLblSvrPersonalInfo") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <table>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrInstantAddress") %></td><td><asp:TextBox ID="txtimaddr" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrMobileNo") %></td><td><asp:TextBox ID="txtmobile" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficePhone") %></td><td><asp:TextBox ID="txtphone" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrAdditionalNote") %></td><td><asp:TextBox ID="txtnotes" runat="server" TextMode="MultiLine" /></td></tr>
    </table>
    <input id="cmdsave" type="button" value="<%= GetGlobalResourceObject("Translation", "GeneralLblSvrSave") %>"
        onclick="<%= ClientScript.GetPostBackEventReference(RadAjaxManager1, "Save") %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
