<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_EditContact" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrEditContact") %></title>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Domain.Scripts.InsertContact.js" /></Scripts></telerik:RadScriptManager>
    <asp:HiddenField ID="HiddenNameFirst" runat="server" />
    <asp:HiddenField ID="HiddenNameMiddle" runat="server" />
    <asp:HiddenField ID="HiddenNameLast" runat="server" />
    <asp:HiddenField ID="HiddenNameSuffix" runat="server" />
    <asp:HiddenField ID="HiddenNameTitle" runat="server" />
    <asp:HiddenField ID="HiddenID" runat="server" />
    <%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %> <telerik:RadTextBox ID="txtfullname" runat="server" />
    <%= GetGlobalResourceObject("Translation", "ContactPgLblSvrDisplayAs") %> <telerik:RadComboBox ID="cbDisplayAs" runat="server" AllowCustomText="true" />
    <telerik:RadTextBox ID="txtphoneother" runat="server" />
    <telerik:RadTextBox ID="txtimaddress" runat="server" />
    <telerik:RadTextBox ID="txtmobile" runat="server" />
    <telerik:RadTextBox ID="txtnotes" runat="server" TextMode="MultiLine" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="true" AllowCustomPaging="true" AllowMultiRowSelection="true"
        AutoGenerateColumns="false" OnNeedDataSource="RadGrid1_NeedDataSource" OnInsertCommand="RadGrid1_InsertCommand" OnUpdateCommand="RadGrid1_UpdateCommand">
        <MasterTableView CommandItemDisplay="Top" ClientDataKeyNames="StringValue" DataKeyNames="StringValue" EditMode="EditForms">
            <CommandItemTemplate>
                <asp:LinkButton ID="insertlink" runat="server" CommandName="InitInsert"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAdd") %></asp:LinkButton>
            </CommandItemTemplate>
            <Columns>
                <telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
                <telerik:GridEditCommandColumn UniqueName="EditCommandColumn1" />
            </Columns>
            <EditFormSettings EditFormType="Template">
                <FormTemplate>
                    <asp:TextBox ID="txtemail" runat="server" Text='<%# Bind("StringValue") %>' />
                    <asp:RequiredFieldValidator ID="emailRequired" runat="server" ValidationGroup="gd" ControlToValidate="txtemail"
                        Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" />
                    <asp:Button ID="cmdsavem" runat="server" ValidationGroup="gd" CausesValidation="true" Text="<%$ Resources:Translation, GeneralLblSvrOk %>"
                        CommandName='<%# (Container is GridEditFormInsertItem) ? "PerformInsert" : "Update" %>' />
                    <asp:Button ID="cmdcancelm" runat="server" CausesValidation="false" CommandName="Cancel" Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                </FormTemplate>
            </EditFormSettings>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadTextBox ID="txtphonehome" runat="server" />
    <telerik:RadTextBox ID="txtfaxhome" runat="server" />
    <telerik:RadTextBox ID="txtwebsitepersonal" runat="server" />
    <telerik:RadTextBox ID="txtstreet" runat="server" />
    <telerik:RadTextBox ID="txtcity" runat="server" />
    <telerik:RadTextBox ID="txtstate" runat="server" />
    <telerik:RadTextBox ID="txtpostalcode" runat="server" />
    <telerik:RadComboBox ID="cbCountry" runat="server" />
    <telerik:RadTextBox ID="txtjobtitle" runat="server" />
    <telerik:RadTextBox ID="txtdept" runat="server" />
    <telerik:RadTextBox ID="txtoffice" runat="server" />
    <telerik:RadTextBox ID="txtcompany" runat="server" />
    <telerik:RadTextBox ID="txtphoneoffice" runat="server" />
    <telerik:RadTextBox ID="txtfaxoffice" runat="server" />
    <telerik:RadTextBox ID="txtpager" runat="server" />
    <telerik:RadTextBox ID="txtwebsitebusiness" runat="server" />
    <telerik:RadTextBox ID="txtstreetbusiness" runat="server" />
    <telerik:RadTextBox ID="txtcitybusiness" runat="server" />
    <telerik:RadTextBox ID="txtstatebusiness" runat="server" />
    <telerik:RadTextBox ID="txtpostalcodebusiness" runat="server" />
    <telerik:RadComboBox ID="cbCountryBusiness" runat="server" />
    <asp:CheckBoxList ID="chkistCategory" runat="server" />
    <input id="cmdsave" type="button" value="<%= GetGlobalResourceObject("Translation", "GeneralLblSvrSave") %>"
        onclick="<%= ClientScript.GetPostBackEventReference(RadAjaxManager1, "Save") %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
