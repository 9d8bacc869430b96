<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_InsertContact" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrAddContact") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        txtfullname = "<%= txtfullname.ClientID %>";
        cbDisplayAs = "<%= cbDisplayAs.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        txtstreet = "<%= txtstreet.ClientID %>";
        txtcity = "<%= txtcity.ClientID %>";
        txtstate = "<%= txtstate.ClientID %>";
        txtpostalcode = "<%= txtpostalcode.ClientID %>";
        cbCountry = "<%= cbCountry.ClientID %>";
        txtcompany = "<%= txtcompany.ClientID %>";
        txtwebsitebusiness = "<%= txtwebsitebusiness.ClientID %>";
        txtstreetbusiness = "<%= txtstreetbusiness.ClientID %>";
        txtcitybusiness = "<%= txtcitybusiness.ClientID %>";
        txtstatebusiness = "<%= txtstatebusiness.ClientID %>";
        txtpostalcodebusiness = "<%= txtpostalcodebusiness.ClientID %>";
        cbCountryBusiness = "<%= cbCountryBusiness.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        RadContextMenu1 = "<%= RadContextMenu1.ClientID %>";
        HiddenNameFirst = "<%= HiddenNameFirst.ClientID %>";
        HiddenNameLast = "<%= HiddenNameLast.ClientID %>";
        HiddenNameMiddle = "<%= HiddenNameMiddle.ClientID %>";
        HiddenNameSuffix = "<%= HiddenNameSuffix.ClientID %>";
        HiddenNameTitle = "<%= HiddenNameTitle.ClientID %>";
        HiddenID = "<%= HiddenID.ClientID %>";
        SetResourceText();

	function SetResourceText()
	{
		JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
		JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
		JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
		JavaUserDoYouWantSaveContact = '<%= GetGlobalResourceObject("Translation", "JavaUserDoYouWantSaveContact") %>';
		JavaGeneralConfirmSave = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmSave") %>';
	}

    window.onunload = function()
    {
	    try
	    {
		    if (webrequest != null)
			    webrequest.abort();
	    }

	    catch (err)
	    {
	    }
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Domain.Scripts.InsertContact.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
	<table width="100%">
        <tr>
            <td>
                <telerik:RadToolBar ID="RadToolBar1" runat="server" OnClientButtonClicked="RadToolBar1_ClientButtonClicked" style="width: 100%;">
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                    <Items>
                        <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
                        <telerik:RadToolBarButton SkinID="Close" Value="Close" Text="<%$ Resources:Translation, GeneralLblSvrClose %>" />
                    </Items>
                </telerik:RadToolBar>
            </td>
        </tr>
        <tr>
            <td>
                <asp:Label ID="lblerror" runat="server" CssClass="note-text" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr>
            <td>
                <telerik:RadTabStrip ID="RadTabStrip1" runat="server" SelectedIndex="0" MultiPageID="RadMultiPage1">
                    <Tabs>
                        <telerik:RadTab Selected="true" Value="Personal Info" Text="<%$ Resources:Translation, UserPageLblSvrPersonalInfo %>" />
                        <telerik:RadTab Value="Home Info" Text="<%$ Resources:Translation, UserPageLblSvrHomeInfo %>" />
                        <telerik:RadTab Value="Business Info" Text="<%$ Resources:Translation, UserPageLblSvrBusinessInfo %>" />
                        <telerik:RadTab Value="Categories" Text="<%$ Resources:Translation, GeneralLblSvrCategories %>" />
                    </Tabs>
                </telerik:RadTabStrip>
                <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
                    <telerik:RadPageView ID="PageViewPersonal" runat="server">
                                    <table>
                                        <tr>
                                            <td>
                                                <input id="btnFullName" runat="server" type="button" causesvalidation="false" onclick="OpenWindow();" value="<%$ Resources:Translation, ContactPgLblSvrFullName %>" />
                                            </td>
                                            <td>
                                                <telerik:RadTextBox ID="txtfullname" runat="server" Width="300px">
                                                    <ClientEvents OnValueChanged="txtfullname_ValueChanged" />
                                                </telerik:RadTextBox>
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrDisplayAs") %></span></td>
                                            <td>
                                                <telerik:RadComboBox ID="cbDisplayAs" runat="server" Width="300px" AllowCustomText="true" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrOtherPhoneNumber") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtphoneother" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrIMAddress") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtimaddress" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrMobileNumber") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtmobile" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td valign="top">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrNotes") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtnotes" runat="server" Width="300px" Height="115px" TextMode="MultiLine" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td colspan="2">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrEmailAddress") %></span></td>
                                        </tr>
                                        <tr>
                                            <td colspan="2">
                                                <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="false"
                                                    ShowStatusBar="true" AllowPaging="true" AllowSorting="true" AllowCustomPaging="true" VirtualItemCount="10"
                                                    GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true"
                                                    AutoGenerateColumns="false" onkeydown="RadGrid1_KeyDown(event)" OnNeedDataSource="RadGrid1_NeedDataSource"
                                                    OnInsertCommand="RadGrid1_InsertCommand" OnUpdateCommand="RadGrid1_UpdateCommand">
                                                    <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="false" ReorderColumnsOnClient="true" AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
                                                        <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
                                                        <Selecting AllowRowSelect="true" />
                                                        <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" />
                                                    </ClientSettings>
                                                    <PagerStyle Mode="NextPrevAndNumeric" />
                                                    <MasterTableView AllowMultiColumnSorting="true" CommandItemDisplay="Top" ClientDataKeyNames="StringValue" EditMode="EditForms">
                                                        <CommandItemTemplate>
                                                            <div style="padding:5px 0px;">
                                                                <asp:LinkButton ID="insertlink" runat="server" CommandName="InitInsert"><asp:Image ID="imaddnew" runat="server" SkinID="AddNew" /><%= GetGlobalResourceObject("Translation", "GeneralLblSvrAddNew") %></asp:LinkButton>&nbsp;&nbsp;
                                                                <asp:LinkButton ID="refreshlink" runat="server" CommandName="RebindGrid"><asp:Image ID="imrefresh" runat="server" SkinID="Refresh" /><%= GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh") %></asp:LinkButton>
                                                            </div>
                                                        </CommandItemTemplate>
                                                        <RowIndicatorColumn>
                                                            <HeaderStyle Width="20px" />
                                                        </RowIndicatorColumn>
                                                        <ExpandCollapseColumn>
                                                            <HeaderStyle Width="20px" />
                                                        </ExpandCollapseColumn>
                                                        <Columns>
                                                            <telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
                                                        </Columns>
                                                        <EditFormSettings EditFormType="Template">
                                                            <FormTemplate>
                                                                <table>
                                                                    <tr>
                                                                        <td nowrap="nowrap" valign="top">
                                                                            <asp:TextBox ID="txtemail" runat="server" Width="250px" Text='<%# Bind("StringValue") %>'></asp:TextBox>
                                                                        </td>
                                                                    </tr>
                                                                    <tr>
                                                                        <td nowrap="nowrap" valign="top">
                                                                            <asp:RequiredFieldValidator ID="emailRequired" runat="server" ValidationGroup="gd" ControlToValidate="txtemail"
                                                                                ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionEmailAddressRequired %>">*</asp:RequiredFieldValidator>
				                                                            <asp:RegularExpressionValidator ID="validateEm" runat="server" ValidationGroup="gd" ControlToValidate="txtemail"
				                                                                ValidationExpression="^[A-Za-z0-9._%&+-='*/^~?{}]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,4}$" Display="Dynamic"
				                                                                ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressInvalid %>"></asp:RegularExpressionValidator>
                                                                        </td>
                                                                    </tr>
                                                                    <tr>
                                                                        <td nowrap="nowrap" valign="top">
                                                                            <asp:Button ID="cmdsavem" runat="server" style="width: 50px;" ValidationGroup="gd" CausesValidation="true"
                                                                                Text="<%$ Resources:Translation, GeneralLblSvrOk %>" CommandName='<%# (Container is GridEditFormInsertItem) ? "PerformInsert" : "Update" %>' />
			                                                                <asp:Button ID="cmdcancelm" runat="server" CausesValidation="false" CommandName="Cancel" Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                                                                        </td>
                                                                    </tr>
                                                                </table>
                                                            </FormTemplate>
                                                            <EditColumn UniqueName="EditCommandColumn1" />
                                                        </EditFormSettings>
                                                    </MasterTableView>
                                                    <FilterMenu EnableTheming="true">
                                                        <CollapseAnimation Duration="200" Type="OutQuint" />
                                                    </FilterMenu>
                                                </telerik:RadGrid>
                                            </td>
                                        </tr>
                                    </table>
                    </telerik:RadPageView>
                    <telerik:RadPageView ID="PageViewHome" runat="server">
                                    <table>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPhone") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtphonehome" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrFax") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtfaxhome" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrWebSite") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtwebsitepersonal" runat="server" Width="240px" />
                                                <input id="btnWebsite" runat="server" type="button" causesvalidation="false" onclick="OpenWebsite('Personal');" value="<%$ Resources:Translation, GeneralLblSvrGo %>" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td colspan="2">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "UserPageLblSvrHomeAddress") %></span></td>
                                        </tr>
                                        <tr>
                                            <td valign="top">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrStreet") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtstreet" runat="server" Width="250px" Height="50px" TextMode="MultiLine" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCity") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtcity" runat="server" Width="250px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrState") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtstate" runat="server" Width="250px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPostalCode") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtpostalcode" runat="server" Width="250px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCountry") %></span></td>
                                            <td>
                                                <telerik:RadComboBox ID="cbCountry" runat="server" Width="250px" AllowCustomText="true" MarkFirstMatch="true" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td></td>
                                            <td>
                                                <input id="btnGetMap" runat="server" type="button" causesvalidation="false" onclick="OpenMap('Home');" value="<%$ Resources:Translation, GeneralLblSvrGetMap %>" />
                                            </td>
                                        </tr>
                                    </table>
                    </telerik:RadPageView>
                    <telerik:RadPageView ID="PageViewBusiness" runat="server">
                                    <table>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrJobTitle") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtjobtitle" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrDept") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtdept" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrOffice") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtoffice" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCompany") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtcompany" runat="server" Width="300px">
                                                    <ClientEvents OnValueChanged="txtcompany_ValueChanged" />
                                                </telerik:RadTextBox>
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPhone") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtphoneoffice" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrFax") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtfaxoffice" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPager") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtpager" runat="server" Width="300px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrWebSite") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtwebsitebusiness" runat="server" Width="240px" />
                                                <input id="btnWebsiteBusiness" runat="server" type="button" causesvalidation="false" onclick="OpenWebsite('Business');" value="<%$ Resources:Translation, GeneralLblSvrGo %>" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td colspan="2">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrBusinessAddress") %></span></td>
                                        </tr>
                                        <tr>
                                            <td width="25%" valign="top">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrStreet") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtstreetbusiness" runat="server" Width="250px" Height="50px" TextMode="MultiLine" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCity") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtcitybusiness" runat="server" Width="250px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrState") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtstatebusiness" runat="server" Width="250px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrPostalCode") %></span></td>
                                            <td>
                                                <telerik:RadTextBox ID="txtpostalcodebusiness" runat="server" Width="250px" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td>
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrCountry") %></span></td>
                                            <td>
                                                <telerik:RadComboBox ID="cbCountryBusiness" runat="server" Width="250px" AllowCustomText="true" MarkFirstMatch="true" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td></td>
                                            <td>
                                                <input id="btnGetMapBusiness" runat="server" type="button" causesvalidation="false" onclick="OpenMap('Business');" value="<%$ Resources:Translation, GeneralLblSvrGetMap %>" />
                                            </td>
                                        </tr>
                                    </table>
                    </telerik:RadPageView>
                    <telerik:RadPageView ID="PageViewCategories" runat="server">
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:CheckBoxList ID="chkistCategory" runat="server" />
                                            </td>
                                        </tr>
                                    </table>
                    </telerik:RadPageView>
                </telerik:RadMultiPage>
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadToolBar1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" />
                    <telerik:AjaxUpdatedControl ControlID="txtfullname" />
                    <telerik:AjaxUpdatedControl ControlID="lblerror" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="btnFullName">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="txtfullname" />
                    <telerik:AjaxUpdatedControl ControlID="cbDisplayAs" />
                    <telerik:AjaxUpdatedControl ControlID="txtphoneother" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                    <telerik:AjaxUpdatedControl ControlID="lblerror" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadContextMenu1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="ContactDialog" runat="server" Height="300px" Width="450px" Left="150px" ReloadOnShow="true"
                ShowContentDuringLoad="false" VisibleOnPageLoad="false" Modal="true" style="display:none;"
                Behaviors="Close, Move, Pin, Reload, Resize, Minimize, Maximize" InitialBehaviors="None" NavigateUrl=""
                VisibleStatusbar="false" Title="<%$ Resources:Translation, ContactPgLblSvrContactDialog %>" />
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    <asp:HiddenField ID="HiddenNameFirst" runat="server" />
    <asp:HiddenField ID="HiddenNameLast" runat="server" />
    <asp:HiddenField ID="HiddenNameMiddle" runat="server" />
    <asp:HiddenField ID="HiddenNameSuffix" runat="server" />
    <asp:HiddenField ID="HiddenNameTitle" runat="server" />
    <asp:HiddenField ID="HiddenID" runat="server" />
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    </form>
</body>
</html>
