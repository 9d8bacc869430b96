<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_EditBusinessInfo" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "UserPageLblTitleEditBusInfo") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    // The toolbar, ShowError, txt_KeyPress and InitNode are EditPersonalInfo.aspx's (its script): Save is the AJAX request "Save".
    var RadAjaxManager1;
    var ScriptScriptMisc_JavaGeneralSettingIfYouContinue;

    function pageLoad(sender, eventArgs)
    {
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
        InitNode("Business Info");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.User.Scripts.EditPersonalInfo.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                    <Items>
                        <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrSave %>" />
                    </Items>
                </telerik:RadToolBar>
            </td>
        </tr>
    </table>
    <table class="form-area0">
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrJobTitle") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtjobtitle" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrDepart") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtdept" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOffice") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtoff" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrCompany") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtcompany" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficePhone") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtphone" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficeFax") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtfax" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrPageNo") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtpager" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeWeb") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtwebsite" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td colspan="2"><span class="formlabel-bold"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrOfficeAddress") %></span></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeStreet") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtstreet" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeCity") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtcity" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeState") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtstate" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomePostalCode") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtpcode" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
        <tr><td nowrap="nowrap" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrCountry") %></span></td><td nowrap="nowrap" valign="top"><asp:TextBox ID="txtcountry" runat="server" Width="200px" onkeypress="txt_KeyPress(event)" /></td></tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>" Close="<%$ Resources:Translation, GeneralLblSvrClose %>" />
    </telerik:RadWindowManager>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    </form>
</body>
</html>
