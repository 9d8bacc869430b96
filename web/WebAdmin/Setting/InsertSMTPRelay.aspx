<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" Inherits="WebAdmin_Setting_InsertSMTPRelay" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="sdesc" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomain") %></title>
    <script type="text/javascript">
    // The dialog opens in the SMTPRelayDialog window of SMTPRelay.aspx; the server's ResponseScripts call
    // ShowError and CloseAndRebind.
    function GetRadWindow()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    }

    function ShowError(message)
    {
        radalert(message);
    }

    // The route is saved: the window closes and the relay page reads its grid again.
    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        opener.$find("RadAjaxManager1").ajaxRequest("RebindAndNavigate");
    }

    // The route and name server grids: a right click on a row opens its menu (Edit, Delete), a double click
    // edits it; Delete removes the selected rows through the AJAX requests Delete1 and Delete2.
    function RadGrid_RowContextMenu(sender, eventArgs)
    {
        var view = sender.get_masterTableView();
        view.clearSelectedItems();
        view.selectItem(eventArgs.get_itemIndexHierarchical());
        $find(sender.get_id() == "RadGrid1" ? "RadContextMenu1" : "RadContextMenu2").show(eventArgs.get_domEvent());
    }

    function RadGrid_RowDblClick(sender, eventArgs)
    {
        sender.get_masterTableView().editItem(eventArgs.get_itemIndexHierarchical());
    }

    function RadContextMenu_ClientItemClicked(sender, eventArgs)
    {
        var first = sender.get_id() == "RadContextMenu1";
        var view = $find(first ? "RadGrid1" : "RadGrid2").get_masterTableView();
        var selectedItems = view.get_selectedItems();
        if (selectedItems.length == 0)
        {
            radalert('<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>');
            return;
        }
        if (eventArgs.get_item().get_value() == "Edit")
            view.editItem(selectedItems[0].get_element());
        else
            radconfirm('<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>', function (arg)
            {
                if (arg)
                    $find("RadAjaxManager1").ajaxRequest(first ? "Delete1" : "Delete2");
            }, 330, 100, null, '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>');
    }

    // The route form's combos give their choice to the page's hidden fields, which the server reads on insert
    // and update; auth type 1 shows the SMTP login, 2 the POP3 login (POP before SMTP).
    function DropDownAuthTypeedit_SelectedIndexChanged(sender, eventArgs)
    {
        var index = sender.get_selectedIndex();
        $get("authtypeedit").value = index;
        $get(sender.get_id().replace("DropDownAuthTypeedit", "smtp_panel")).style.display = index == 1 ? "block" : "none";
        $get(sender.get_id().replace("DropDownAuthTypeedit", "pop3_panel")).style.display = index == 2 ? "block" : "none";
    }

    function DropDownIgnoreCertError1edit_SelectedIndexChanged(sender, eventArgs)
    {
        $get("ignorecerterror1edit").value = sender.get_selectedIndex();
    }

    function DropDownIgnoreCertError2edit_SelectedIndexChanged(sender, eventArgs)
    {
        $get("ignorecerterror2edit").value = sender.get_selectedIndex();
    }

    // An open route form: the hidden fields and login panels follow what its combos show.
    window.addEventListener("load", function ()
    {
        var combos = document.querySelectorAll("div.RadComboBox[id*='DropDownAuthTypeedit']");
        for (var i = 0; i < combos.length; i++)
        {
            DropDownAuthTypeedit_SelectedIndexChanged($find(combos[i].id));
            DropDownIgnoreCertError1edit_SelectedIndexChanged($find(combos[i].id.replace("DropDownAuthTypeedit", "DropDownIgnoreCertError1edit")));
            DropDownIgnoreCertError2edit_SelectedIndexChanged($find(combos[i].id.replace("DropDownAuthTypeedit", "DropDownIgnoreCertError2edit")));
        }
    });
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDomain") %>
    <asp:TextBox ID="txtdmname" runat="server" />
    <asp:RequiredFieldValidator ID="dmnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtdmname" ErrorMessage="<%$ Resources:Translation, ExceptionDomainRequiredName %>">*</asp:RequiredFieldValidator> <asp:Image ID="im1" runat="server" SkinID="Info" /></div>
    <div><%= GetGlobalResourceObject("Translation", "GeneralLblSvrRelaying") %> <asp:Image ID="im2" runat="server" SkinID="Info" /></div>
    <div><asp:RadioButton ID="opt1" runat="server" GroupName="opt" Text="<%$ Resources:Translation, SmtpPgRouteToTheFollowingIP %>" /> <asp:Image ID="im3" runat="server" SkinID="Info" /></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True" AutoGenerateColumns="False"
        OnNeedDataSource="RadGrid1_NeedDataSource" OnItemDataBound="RadGrid1_ItemDataBound" OnItemCommand="RadGrid1_ItemCommand"
        OnInsertCommand="RadGrid1_InsertCommand" OnUpdateCommand="RadGrid1_UpdateCommand">
        <ClientSettings><Selecting AllowRowSelect="True" /><ClientEvents OnRowContextMenu="RadGrid_RowContextMenu" OnRowDblClick="RadGrid_RowDblClick" /></ClientSettings>
        <MasterTableView DataKeyNames="Host" ClientDataKeyNames="Host" CommandItemDisplay="Top" EditMode="EditForms">
            <CommandItemTemplate>
                <asp:LinkButton ID="insertlink" runat="server" CommandName="InitInsert"><asp:Image ID="imaddnew" runat="server" SkinID="AddNew" /><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew") %></asp:LinkButton>
            </CommandItemTemplate>
            <Columns>
                <telerik:GridBoundColumn DataField="Host" UniqueName="Host" HeaderText="<%$ Resources:Translation, GeneralLblSvrIPAddress %>" />
                <telerik:GridBoundColumn DataField="Port1" UniqueName="Port1" HeaderText="<%$ Resources:Translation, GeneralLblSvrPort %>" />
            </Columns>
            <EditFormSettings EditFormType="Template">
                <FormTemplate>
                    <table>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrIPAddress") %></span></td><td>
                        <asp:TextBox ID="txthostedit" runat="server" Text='<%# Bind("Host") %>' />
                        <asp:RequiredFieldValidator ID="hostRequired" runat="server" ValidationGroup="gd1" ControlToValidate="txthostedit" ErrorMessage="<%$ Resources:Translation, ExceptionIpAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionIpAddressRequired %>">*</asp:RequiredFieldValidator>
                        <asp:Image ID="imsub1" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgPort1ToRoute") %></span></td><td>
                        <telerik:RadNumericTextBox ID="txtport1edit" runat="server" Text='<%# Bind("Port1") %>' /> <asp:Image ID="imsub2" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgAuthenticateType") %></span></td><td>
                        <telerik:RadComboBox ID="DropDownAuthTypeedit" runat="server" OnClientSelectedIndexChanged="DropDownAuthTypeedit_SelectedIndexChanged" />
                        <asp:HiddenField ID="authtypeedit" runat="server" Value='<%# Eval("AuthType") %>' /> <asp:Image ID="imsub3" runat="server" SkinID="Info" /></td></tr>
                    </table>
                    <div id="smtp_panel" runat="server"><table>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgUserNameAccount") %></span></td><td>
                        <asp:TextBox ID="txtusersmtpedit" runat="server" Text='<%# Bind("UsernameSMTP") %>' /> <asp:Image ID="imsub4" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgPasswordAccount") %></span></td><td>
                        <asp:TextBox ID="txtpwdsmtpedit" runat="server" TextMode="Password" Text='<%# Bind("PasswordSMTP") %>' /> <asp:Image ID="imsub5" runat="server" SkinID="Info" /></td></tr>
                    </table></div>
                    <table>
                        <tr><td colspan="2"><asp:CheckBox ID="chkssl1edit" runat="server" Checked='<%# Bind("UseSSL1") %>' Text="<%$ Resources:Translation, SmtpPgUseSSlWhenConnectHost %>" /> <asp:Image ID="imsub6" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgIgnoreCertError") %></span></td><td>
                        <telerik:RadComboBox ID="DropDownIgnoreCertError1edit" runat="server" OnClientSelectedIndexChanged="DropDownIgnoreCertError1edit_SelectedIndexChanged" />
                        <asp:HiddenField ID="ignorecerterror1edit" runat="server" Value='<%# Eval("IgnoreCertError1") %>' /> <asp:Image ID="imsub12" runat="server" SkinID="Info" /></td></tr>
                    </table>
                    <div id="pop3_panel" runat="server"><table>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "Pop3PgUserNameAccount") %></span></td><td>
                        <asp:TextBox ID="txtuserpop3edit" runat="server" Text='<%# Bind("UsernamePOP3") %>' /> <asp:Image ID="imsub7" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "Pop3PgPasswordAccount") %></span></td><td>
                        <asp:TextBox ID="txtpwdpop3edit" runat="server" TextMode="Password" Text='<%# Bind("PasswordPOP3") %>' /> <asp:Image ID="imsub8" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrServer") %></span></td><td>
                        <asp:TextBox ID="txtserveredit" runat="server" Text='<%# Bind("Server") %>' /> <asp:Image ID="imsub9" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgPortConnectPopServer3") %></span></td><td>
                        <telerik:RadNumericTextBox ID="txtport2edit" runat="server" Text='<%# Bind("Port2") %>' /> <asp:Image ID="imsub10" runat="server" SkinID="Info" /></td></tr>
                        <tr><td colspan="2"><asp:CheckBox ID="chkssl2edit" runat="server" Checked='<%# Bind("UseSSL2") %>' Text="<%$ Resources:Translation, SmtpPgUseSSlWhenConnectServer %>" /> <asp:Image ID="imsub11" runat="server" SkinID="Info" /></td></tr>
                        <tr><td><span class="formlabel"><%= GetGlobalResourceObject("Translation", "SmtpPgIgnoreCertError") %></span></td><td>
                        <telerik:RadComboBox ID="DropDownIgnoreCertError2edit" runat="server" OnClientSelectedIndexChanged="DropDownIgnoreCertError2edit_SelectedIndexChanged" />
                        <asp:HiddenField ID="ignorecerterror2edit" runat="server" Value='<%# Eval("IgnoreCertError2") %>' /> <asp:Image ID="imsub13" runat="server" SkinID="Info" /></td></tr>
                    </table></div>
                    <asp:Button ID="cmdsaveedit" runat="server" ValidationGroup="gd1" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" CommandName='<%# (Container is GridEditFormInsertItem) ? "PerformInsert" : "Update" %>' />
                    <asp:Button ID="cmdcanceledit" runat="server" CausesValidation="False" CommandName="Cancel" Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                    <asp:ValidationSummary ID="vsedit" runat="server" ValidationGroup="gd1" />
                    <telerik:RadToolTip ID="ttsub1" runat="server" TargetControlID="imsub1" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub1" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub2" runat="server" TargetControlID="imsub2" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub2" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub3" runat="server" TargetControlID="imsub3" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub3" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub4" runat="server" TargetControlID="imsub4" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub4" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub5" runat="server" TargetControlID="imsub5" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub5" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub6" runat="server" TargetControlID="imsub6" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub6" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub7" runat="server" TargetControlID="imsub7" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub7" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub8" runat="server" TargetControlID="imsub8" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub8" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub9" runat="server" TargetControlID="imsub9" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub9" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub10" runat="server" TargetControlID="imsub10" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub10" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub11" runat="server" TargetControlID="imsub11" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub11" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub12" runat="server" TargetControlID="imsub12" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub12" runat="server" /></telerik:RadToolTip>
                    <telerik:RadToolTip ID="ttsub13" runat="server" TargetControlID="imsub13" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdescsub13" runat="server" /></telerik:RadToolTip>
                </FormTemplate>
            </EditFormSettings>
        </MasterTableView>
    </telerik:RadGrid>
    <div><asp:RadioButton ID="opt2" runat="server" GroupName="opt" Text="<%$ Resources:Translation, SmtpPgReSolveMxRecordDNS %>" /> <asp:Image ID="im4" runat="server" SkinID="Info" /></div>
    <telerik:RadGrid ID="RadGrid2" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True" AutoGenerateColumns="False"
        OnNeedDataSource="RadGrid2_NeedDataSource" OnInsertCommand="RadGrid2_InsertCommand" OnUpdateCommand="RadGrid2_UpdateCommand">
        <ClientSettings><Selecting AllowRowSelect="True" /><ClientEvents OnRowContextMenu="RadGrid_RowContextMenu" OnRowDblClick="RadGrid_RowDblClick" /></ClientSettings>
        <MasterTableView DataKeyNames="StringValue" ClientDataKeyNames="StringValue" CommandItemDisplay="Top" EditMode="EditForms">
            <CommandItemTemplate>
                <asp:LinkButton ID="insertlink" runat="server" CommandName="InitInsert"><asp:Image ID="imaddnew" runat="server" SkinID="AddNew" /><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew") %></asp:LinkButton>
            </CommandItemTemplate>
            <Columns>
                <telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" HeaderText="<%$ Resources:Translation, InstallWizardPgLblSvrRelayDNS %>" />
            </Columns>
            <EditFormSettings EditFormType="Template">
                <FormTemplate>
                    <span class="formlabel"><%= GetGlobalResourceObject("Translation", "InstallWizardPgLblSvrRelayDNS") %></span>
                    <asp:TextBox ID="txtdnsedit" runat="server" Text='<%# Bind("StringValue") %>' />
                    <asp:RequiredFieldValidator ID="dnsRequired" runat="server" ValidationGroup="gd2" ControlToValidate="txtdnsedit" ErrorMessage="<%$ Resources:Translation, ExceptionDnsServerRequired %>" ToolTip="<%$ Resources:Translation, ExceptionDnsServerRequired %>">*</asp:RequiredFieldValidator>
                    <asp:Button ID="cmdsaveedit" runat="server" ValidationGroup="gd2" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" CommandName='<%# (Container is GridEditFormInsertItem) ? "PerformInsert" : "Update" %>' />
                    <asp:Button ID="cmdcanceledit" runat="server" CausesValidation="False" CommandName="Cancel" Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                    <asp:ValidationSummary ID="vsedit" runat="server" ValidationGroup="gd2" />
                </FormTemplate>
            </EditFormSettings>
        </MasterTableView>
    </telerik:RadGrid>
    <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrOk %>" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="var w = GetRadWindow(); if (w) w.close();" />
    <asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" />
    <input type="hidden" id="authtypeedit" runat="server" />
    <input type="hidden" id="ignorecerterror1edit" runat="server" />
    <input type="hidden" id="ignorecerterror2edit" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" /></telerik:RadToolTip>
    <telerik:RadToolTip ID="tt4" runat="server" TargetControlID="im4" ShowEvent="OnClick" HideEvent="LeaveToolTip"><sdesc:webadmin_control_settingdescinfo_ascx ID="sdesc4" runat="server" /></telerik:RadToolTip>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadContextMenu>
    <telerik:RadContextMenu ID="RadContextMenu2" runat="server" OnClientItemClicked="RadContextMenu_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadContextMenu>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
