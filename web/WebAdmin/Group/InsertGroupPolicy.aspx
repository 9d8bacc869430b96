<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_InsertGroupPolicy" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrGroup_Policy") %></title>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Group.Scripts.EditGroupPolicy.js" /></Scripts></telerik:RadScriptManager>
    <table>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GroupPgLblSvrGroupPolicyName") %></span></td><td valign="top">
    <telerik:RadTextBox ID="txtgpname" runat="server" />
    <asp:RequiredFieldValidator ID="gpnameRequired" runat="server" ControlToValidate="txtgpname" ValidationGroup="gu"
        Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionGroupPolicyRequiredName %>" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDescription") %></span></td><td valign="top">
    <asp:TextBox ID="txtdesc" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GroupPgLblSvrGroupShouldBeUnder") %></span></td><td valign="top">
    <telerik:RadComboBox ID="cbgp" runat="server" AllowCustomText="true" EnableLoadOnDemand="true" OnItemsRequested="cbgp_ItemsRequested" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrUsers") %></span></td><td valign="top">
    <telerik:RadComboBox ID="cbm" runat="server" AllowCustomText="true" EnableLoadOnDemand="true" OnItemsRequested="cbm_ItemsRequested" OnClientKeyPressing="cbm_ClientKeyPressing" /> <a href="javascript:;" onclick="return OpenLookup();"><%= GetGlobalResourceObject("Translation", "GeneralLblSvLookup") %></a></td></tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowSorting="True" AllowCustomPaging="True"
        AllowMultiRowSelection="True" AutoGenerateColumns="False" OnNeedDataSource="RadGrid1_NeedDataSource"
        OnGroupsChanging="RadGrid1_GroupsChanging" OnUpdateCommand="RadGrid1_UpdateCommand">
        <ClientSettings><Selecting AllowRowSelect="True" /></ClientSettings>
        <MasterTableView DataKeyNames="AccountName" ClientDataKeyNames="AccountName">
            <Columns>
                <telerik:GridBoundColumn DataField="AccountName" UniqueName="AccountName" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
