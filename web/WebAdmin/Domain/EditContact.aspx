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
    <table>
        <tr><td colspan="2" valign="top"><div class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrPersonalInfo") %></div></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td><td valign="top"><telerik:RadTextBox ID="txtfullname" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrDisplayAs") %></span></td><td valign="top"><telerik:RadComboBox ID="cbDisplayAs" runat="server" AllowCustomText="true" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrOtherPhoneNumber") %></span></td><td valign="top"><telerik:RadTextBox ID="txtphoneother" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrIMAddress") %></span></td><td valign="top"><telerik:RadTextBox ID="txtimaddress" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrMobileNumber") %></span></td><td valign="top"><telerik:RadTextBox ID="txtmobile" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrNotes") %></span></td><td valign="top"><telerik:RadTextBox ID="txtnotes" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td colspan="2" valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrEmailAddress") %></span></td></tr>
        <tr><td colspan="2" valign="top">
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
        </td></tr>
        <tr><td colspan="2" valign="top"><div class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeInfo") %></div></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPhone") %></span></td><td valign="top"><telerik:RadTextBox ID="txtphonehome" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrFax") %></span></td><td valign="top"><telerik:RadTextBox ID="txtfaxhome" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrWebSite") %></span></td><td valign="top"><telerik:RadTextBox ID="txtwebsitepersonal" runat="server" /></td></tr>
        <tr><td colspan="2" valign="top"><div class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeAddress") %></div></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrStreet") %></span></td><td valign="top"><telerik:RadTextBox ID="txtstreet" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCity") %></span></td><td valign="top"><telerik:RadTextBox ID="txtcity" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrState") %></span></td><td valign="top"><telerik:RadTextBox ID="txtstate" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPostalCode") %></span></td><td valign="top"><telerik:RadTextBox ID="txtpostalcode" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCountry") %></span></td><td valign="top"><telerik:RadComboBox ID="cbCountry" runat="server" /></td></tr>
        <tr><td colspan="2" valign="top"><div class="formlabel"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrBusinessInfo") %></div></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrJobTitle") %></span></td><td valign="top"><telerik:RadTextBox ID="txtjobtitle" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrDept") %></span></td><td valign="top"><telerik:RadTextBox ID="txtdept" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrOffice") %></span></td><td valign="top"><telerik:RadTextBox ID="txtoffice" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCompany") %></span></td><td valign="top"><telerik:RadTextBox ID="txtcompany" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPhone") %></span></td><td valign="top"><telerik:RadTextBox ID="txtphoneoffice" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrFax") %></span></td><td valign="top"><telerik:RadTextBox ID="txtfaxoffice" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPager") %></span></td><td valign="top"><telerik:RadTextBox ID="txtpager" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrWebSite") %></span></td><td valign="top"><telerik:RadTextBox ID="txtwebsitebusiness" runat="server" /></td></tr>
        <tr><td colspan="2" valign="top"><div class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrBusinessAddress") %></div></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrStreet") %></span></td><td valign="top"><telerik:RadTextBox ID="txtstreetbusiness" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCity") %></span></td><td valign="top"><telerik:RadTextBox ID="txtcitybusiness" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrState") %></span></td><td valign="top"><telerik:RadTextBox ID="txtstatebusiness" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPostalCode") %></span></td><td valign="top"><telerik:RadTextBox ID="txtpostalcodebusiness" runat="server" /></td></tr>
        <tr><td valign="top"><span class="formlabel"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCountry") %></span></td><td valign="top"><telerik:RadComboBox ID="cbCountryBusiness" runat="server" /></td></tr>
        <tr><td colspan="2" valign="top"><div class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrCategories") %></div></td></tr>
        <tr><td colspan="2" valign="top"><asp:CheckBoxList ID="chkistCategory" runat="server" /></td></tr>
    </table>
    <input id="cmdsave" type="button" value="<%= GetGlobalResourceObject("Translation", "GeneralLblSvrSave") %>"
        onclick="<%= ClientScript.GetPostBackEventReference(RadAjaxManager1, "Save") %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    </form>
</body>
</html>
