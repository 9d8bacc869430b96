<%@ Page Language="C#" Inherits="WebAdmin_Alias_EditAlias" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AliasPgLblSvrTitleEditAlias") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function InitControlIds()
    {
        txtalsname = "<%= txtalsname.ClientID %>";
        txtdesc = "<%= txtdesc.ClientID %>";
        cbm = "<%= cbm.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        RadContextMenu1 = "<%= RadContextMenu1.ClientID %>";
        SetResourceText();
    }

	function SetResourceText()
    {
        JavaGeneralDoYouWantSaveChange = '<%= GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange") %>';
        JavaGeneralConfirmSaveChanges = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges") %>';
        JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
        JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
        JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
        ExceptionEmailAddress = '<%= GetGlobalResourceObject("Translation", "ExceptionEmailAddress") %>';
        ExceptionEmailAddressRequired = '<%= GetGlobalResourceObject("Translation", "ExceptionEmailAddressRequired") %>';
        ExceptionEmailAddressInvalid = '<%= GetGlobalResourceObject("Translation", "ExceptionEmailAddressInvalid") %>';
        AliasPgLblSvrTitleEditAlias = '<%= GetGlobalResourceObject("Translation", "AliasPgLblSvrTitleEditAlias") %>';
    }

    // A member's edit form posts the grid's Update command (RadGrid1_UpdateCommand): nothing to do before it.
    function cmdsavem_ClientClick()
    {
    }

    // Delete (not in a text box) removes the selected members, as the row menu's Delete member does.
    function RadGrid1_KeyDown(e)
    {
        if (e.keyCode == 46 && e.target.tagName != "INPUT")
            radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find(RadAjaxManager1).ajaxRequest("Delete"); }, 330, 130, null, JavaRecordConfirm);
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Alias.Scripts.EditAlias.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
	<script type="text/javascript">
    Telerik.Web.UI.RadComboBox.prototype.get_endOfItems = function() { return false; };
    </script>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td colspan="2" nowrap="nowrap" valign="top">&nbsp;</td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
	            <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "AliasPgLblSvrAliasName") %></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtalsname" runat="server" ReadOnly="true" TabIndex="1"></asp:TextBox>
		        <asp:RequiredFieldValidator ID="alsnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtalsname"
		            ErrorMessage="<%$ Resources:Translation, ExceptionAliasRequiredName %>" ToolTip="<%$ Resources:Translation, ExceptionAliasRequiredName %>">*</asp:RequiredFieldValidator>
            </td>
	    </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDescription") %></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtdesc" runat="server" Width="250px" TabIndex="2"></asp:TextBox>
			    <asp:RequiredFieldValidator ID="descRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtdesc"
			        ErrorMessage="<%$ Resources:Translation, ExceptionDescriptionRequired %>" ToolTip="<%$ Resources:Translation, ExceptionDescriptionRequired %>">*</asp:RequiredFieldValidator>
		    </td>
	    </tr>
	    <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrVisibleInternal") %></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:CheckBox ID="chkvi" runat="server" TabIndex="3" />
            </td>
	    </tr>
	    <tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" runat="server" ShowMessageBox="false" ValidationGroup="gu" />
	        </td>
	    </tr>
	    <tr>
	        <td nowrap="nowrap" valign="top">
	            <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrMembers") %></span></td>
	        <td nowrap="nowrap" valign="top">
	            <telerik:RadComboBox ID="cbm" runat="server" AllowCustomText="true" EnableLoadOnDemand="true" MarkFirstMatch="false"
	                HighlightTemplatedItems="true" ItemRequestTimeout="200" ShowMoreResultsBox="true" EnableVirtualScrolling="true"
	                EnableScreenBoundaryDetection="true" OnClientItemsRequesting="cbm_ClientItemsRequesting"
	                OnClientItemsRequested="cbm_ClientItemsRequested" OnClientKeyPressing="cbm_ClientKeyPressing"
	                AutoCompleteSeparator=";" Filter="Contains" ShowDropDownOnTextboxClick="false" IsCaseSensitive="false"
	                Width="255px" TabIndex="4" LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>"
	                OnItemsRequested="cbm_ItemsRequested">
	                <CollapseAnimation Duration="200" Type="OutQuint" />
	            </telerik:RadComboBox>&nbsp;&nbsp;
				<input id="cmdadd" type="button" runat="server" causesvalidation="false" onclick="cmdadd_click();" tabindex="5" value="<%$ Resources:Translation, GeneralLblSvrAdd %>" />
	            <a href="javascript:;" runat="server" onclick="return OpenLookup();" class="hyperlink" tabindex="6"><%= GetGlobalResourceObject("Translation", "GeneralLblSvLookup") %></a>
	        </td>
	    </tr>
	    <tr>
	        <td nowrap="nowrap" valign="top">
	            <span></span></td>
	        <td nowrap="nowrap" valign="top">
	            <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="true" ShowStatusBar="true"
	                AllowPaging="true" AllowSorting="true" AllowCustomPaging="true" VirtualItemCount="10" GridLines="None"
	                HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true" AutoGenerateColumns="false"
	                onkeydown="RadGrid1_KeyDown(event)" OnNeedDataSource="RadGrid1_NeedDataSource" OnUpdateCommand="RadGrid1_UpdateCommand" OnItemCommand="RadGrid1_ItemCommand">
	                <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="false" ReorderColumnsOnClient="true"
	                    AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
	                    <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
	                    <Selecting AllowRowSelect="true" />
	                    <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" />
	                </ClientSettings>
	                <PagerStyle Mode="NextPrevAndNumeric" />
	                <MasterTableView AllowMultiColumnSorting="true" CommandItemDisplay="Top" ClientDataKeyNames="StringValue" EditMode="EditForms" TabIndex="7">
                        <CommandItemTemplate>
                            <div style="padding:5px 0px;">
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
                                            <telerik:RadComboBox ID="cbem" runat="server" Text='<%# Bind("StringValue") %>' AllowCustomText="true"
                                                EnableLoadOnDemand="true" MarkFirstMatch="false" HighlightTemplatedItems="true" ItemRequestTimeout="200"
                                                ShowMoreResultsBox="true" EnableVirtualScrolling="true" EnableScreenBoundaryDetection="true"
                                                OnClientItemsRequesting="cbem_ClientItemsRequesting" OnClientItemsRequested="cbem_ClientItemsRequested"
                                                OnClientKeyPressing="cbem_ClientKeyPressing" AutoCompleteSeparator=";" Filter="Contains"
                                                ShowDropDownOnTextboxClick="false" IsCaseSensitive="false" Width="255px" ValidationGroup="gd"
                                                CausesValidation="true" LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>"
                                                OnItemsRequested="cbem_ItemsRequested">
                                                <CollapseAnimation Duration="200" Type="OutQuint" />
                                            </telerik:RadComboBox>&nbsp;&nbsp;
                                            <a href="javascript:;" onclick="return OpenEditLookup('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "StringValue")))) %>');" class="hyperlink"><span runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvLookup") %></span></a>
                                        </td>
                                    </tr>
                                    <tr>
                                        <td nowrap="nowrap" valign="top">
				                            <asp:RequiredFieldValidator ID="emailRequired" runat="server" ValidationGroup="gd" ControlToValidate="cbem"
				                                ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionEmailAddressRequired %>">*</asp:RequiredFieldValidator>
				                            <asp:RegularExpressionValidator ID="validateEm" runat="server" ValidationGroup="gd" ControlToValidate="cbem"
				                                ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" Display="Dynamic"
				                                ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressInvalid %>"></asp:RegularExpressionValidator>
                                        </td>
                                    </tr>
                                    <tr>
                                        <td nowrap="nowrap" valign="top">
			                                <asp:Button ID="cmdsavem" runat="server" ValidationGroup="gd" CommandName="Update" CausesValidation="true"
			                                    OnClientClick="javascript:cmdsavem_ClientClick();" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
			                                <asp:Button ID="cmdcancelm" runat="server" CausesValidation="false" CommandName="Cancel"
			                                    Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                                        </td>
                                    </tr>
	                                <tr>
	                                    <td nowrap="nowrap" valign="top">
	                                        <asp:ValidationSummary ID="vsm" runat="server" ShowMessageBox="false" ValidationGroup="gd" />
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
	    <tr>
		    <td nowrap="nowrap" valign="top"></td>
		    <td nowrap="nowrap" valign="top">
		        <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" TabIndex="8" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
			    <input id="cmdcancel" type="button" runat="server" causesvalidation="false" onclick="CancelEdit();" tabindex="9" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
		    </td>
	    </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdsave" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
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
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <input type="hidden" id="oldemail" name="oldemail" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit member" Text="<%$ Resources:Translation, GeneralLblSvEditMember %>" />
            <telerik:RadMenuItem Value="Delete member" Text="<%$ Resources:Translation, GeneralLblSvDeleteMember %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    </form>
</body>
</html>
