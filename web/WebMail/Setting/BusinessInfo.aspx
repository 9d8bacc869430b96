<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Setting_BusinessInfo" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "UserPageLblSvrBusinessInfo") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrSave %>" />
        </Items>
    </telerik:RadToolBar>
    <table>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrJobTitle") %></td><td><asp:TextBox ID="txtjobtitle" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrDepart") %></td><td><asp:TextBox ID="txtdept" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOffice") %></td><td><asp:TextBox ID="txtoff" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrCompany") %></td><td><asp:TextBox ID="txtcompany" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficePhone") %></td><td><asp:TextBox ID="txtphone" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficeFax") %></td><td><asp:TextBox ID="txtfax" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrPageNo") %></td><td><asp:TextBox ID="txtpager" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeWeb") %></td><td><asp:TextBox ID="txtwebsite" runat="server" /></td></tr>
        <tr><td colspan="2"><span class="formlabel-bold"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficeAddress") %></span></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeStreet") %></td><td><asp:TextBox ID="txtstreet" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeCity") %></td><td><asp:TextBox ID="txtcity" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeState") %></td><td><asp:TextBox ID="txtstate" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomePostalCode") %></td><td><asp:TextBox ID="txtpcode" runat="server" /></td></tr>
        <tr><td><%= GetGlobalResourceObject("Translation", "UserPageLblSvrCountry") %></td><td><asp:TextBox ID="txtcountry" runat="server" /></td></tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
