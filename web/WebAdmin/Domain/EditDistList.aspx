<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_EditDistList" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "DistributionPgEditList") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        txtname = "<%= txtname.ClientID %>";
        txtname1 = "<%= txtname1.ClientID %>";
        txtemail1 = "<%= txtemail1.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        RadContextMenu1 = "<%= RadContextMenu1.ClientID %>";
        SetResourceText();

	function SetResourceText()
	{
		JavaGeneralDoYouWantSaveChange = '<%= GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantSaveChange") %>';
		JavaGeneralConfirmSaveChanges = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmSaveChanges") %>';
		JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
		JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
		JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
		ExceptionEmailAddress = '<%= GetGlobalResourceObject("Translation", "ExceptionEmailAddress") %>';
	}

	// Delete (not in a text box) removes the selected members after the confirm, as the row menu's Delete does.
	function RadGrid1_KeyDown(e)
	{
		if (e.keyCode == 46 && e.target.tagName != "INPUT")
			DeleteMembers();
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
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Domain.Scripts.EditDistList.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
	<div id="Roll" runat="server">
	    <table>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td>
                <td nowrap="nowrap" valign="top">
                    <asp:TextBox ID="txtname" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="nameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtname" ErrorMessage="<%$ Resources:Translation, ExceptionNameIsRequired %>" ToolTip="<%$ Resources:Translation, ExceptionNameIsRequired %>">*</asp:RequiredFieldValidator>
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
	                <a href="javascript:;" onclick="return OpenLookup();" class="hyperlink"><span id="span1" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvLookup") %></span></a>
	            </td>
	        </tr>
            <tr>
                <td nowrap="nowrap" valign="top"></td>
                <td nowrap="nowrap" valign="top">
                    <table>
                        <tr>
                            <td nowrap="nowrap" valign="top">
                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td>
                            <td nowrap="nowrap" valign="top">
                                <asp:TextBox ID="txtname1" runat="server"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="name1Required" runat="server" ValidationGroup="gv" ControlToValidate="txtname1" ErrorMessage="<%$ Resources:Translation, ExceptionNameIsRequired %>" ToolTip="<%$ Resources:Translation, ExceptionNameIsRequired %>">*</asp:RequiredFieldValidator>
                            </td>
                        </tr>
                        <tr>
                            <td nowrap="nowrap" valign="top">
                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress") %></span></td>
                            <td nowrap="nowrap" valign="top">
                                <asp:TextBox ID="txtemail1" runat="server" Width="250px"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="email1Required" runat="server" ValidationGroup="gv" ControlToValidate="txtemail1" ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionEmailAddressRequired %>">*</asp:RequiredFieldValidator>
                                <asp:RegularExpressionValidator ID="validateEm" runat="server" ValidationGroup="gv" ControlToValidate="txtemail1" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressInvalid %>"></asp:RegularExpressionValidator>
                            </td>
                        </tr>
                        <tr>
                            <td nowrap="nowrap" valign="top"></td>
                            <td nowrap="nowrap" valign="top">
                                <asp:Button ID="cmdsaveadd" runat="server" ValidationGroup="gv" CausesValidation="true" OnClientClick="javascript:cmdsaveadd_ClientClick();" Text="<%$ Resources:Translation, GeneralLblSvrAdd %>" OnClick="cmdsaveadd_Click" />
                            </td>
                        </tr>
                        <tr>
                            <td colspan="2" nowrap="nowrap" valign="top">
                                <asp:ValidationSummary ID="vsm" runat="server" ShowMessageBox="false" ValidationGroup="gv" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span></span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="true"
                        ShowStatusBar="true" AllowPaging="true" AllowSorting="true" AllowCustomPaging="true" VirtualItemCount="10"
                        GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true"
                        AutoGenerateColumns="false" onkeydown="RadGrid1_KeyDown(event)"
                        OnNeedDataSource="RadGrid1_NeedDataSource" OnUpdateCommand="RadGrid1_UpdateCommand" OnItemCommand="RadGrid1_ItemCommand">
                        <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="false" ReorderColumnsOnClient="true" AllowKeyboardNavigation="true" AllowRowsDragDrop="true">
                            <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
                            <Selecting AllowRowSelect="true" />
                            <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" />
                        </ClientSettings>
                        <PagerStyle Mode="NextPrevAndNumeric" />
                        <MasterTableView AllowMultiColumnSorting="true" CommandItemDisplay="Top" ClientDataKeyNames="Name,Email,UID" EditMode="EditForms">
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
                                <telerik:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                                <telerik:GridBoundColumn DataField="Email" UniqueName="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
                                <telerik:GridBoundColumn DataField="UID" HeaderText="UID" UniqueName="UID" Visible="false" />
                            </Columns>
                            <EditFormSettings EditFormType="Template">
                                <FormTemplate>
                                    <table>
                                        <tr>
                                            <td nowrap="nowrap" valign="top">
                                                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrName") %></span></td>
                                            <td nowrap="nowrap" valign="top">
                                                <asp:TextBox ID="txtname2" runat="server" ValidationGroup="gd" Text='<%# Bind("Name") %>'></asp:TextBox>
                                                <a href="javascript:;" onclick="return OpenEditLookup('<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Name")))) %>', '<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "Email")))) %>', '<%# HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "UID")))) %>');" class="hyperlink"><span id="span2" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvLookup") %></span></a>
                                                <asp:RequiredFieldValidator ID="nameRequired" runat="server" ValidationGroup="gd" ControlToValidate="txtname2" ErrorMessage="<%$ Resources:Translation, ExceptionNameIsRequired %>" ToolTip="<%$ Resources:Translation, ExceptionNameIsRequired %>">*</asp:RequiredFieldValidator>
                                            </td>
                                        </tr>
                                        <tr>
                                            <td nowrap="nowrap" valign="top">
                                                <span class="formlabel"><%= GetGlobalResourceObject("Translation", "GeneralLblSvEmailAddress") %></span></td>
                                            <td nowrap="nowrap" valign="top">
                                                <asp:TextBox ID="txtemail2" runat="server" Width="250px" ValidationGroup="gd" Text='<%# Bind("Email") %>'></asp:TextBox>
                                                <asp:RequiredFieldValidator ID="emailRequired" runat="server" ValidationGroup="gd" ControlToValidate="txtemail2" ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressRequired %>" ToolTip="<%$ Resources:Translation, ExceptionEmailAddressRequired %>">*</asp:RequiredFieldValidator>
				                                <asp:RegularExpressionValidator ID="validateEm" runat="server" ValidationGroup="gd" ControlToValidate="txtemail2" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" Display="Dynamic" ErrorMessage="<%$ Resources:Translation, ExceptionEmailAddressInvalid %>"></asp:RegularExpressionValidator>
                                            </td>
                                        </tr>
                                        <tr>
                                        </tr>
                                        <tr>
                                            <td nowrap="nowrap" valign="top"></td>
                                            <td nowrap="nowrap" valign="top">
                                                <asp:Button ID="cmdsavem" runat="server" ValidationGroup="gd" CommandName="Update" CausesValidation="true" OnClientClick="javascript:cmdsavem_ClientClick();" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" />
			                                    <asp:Button ID="cmdcancelm" runat="server" CausesValidation="false" CommandName="Cancel" Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
                                            </td>
                                        </tr>
                                        <tr>
                                            <td colspan="2" nowrap="nowrap" valign="top">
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
		            <asp:Button ID="cmdsave" runat="server" ValidationGroup="gu" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" OnClick="cmdsave_Click" />
			        <input id="cmdcancel" runat="server" type="button" causesvalidation="false" onclick="CancelEdit();" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" />
		        </td>
	        </tr>
        </table>
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="Roll" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="Roll" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="Roll" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadContextMenu1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="Roll" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="cmdsaveadd">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="Roll" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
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
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    </form>
</body>
</html>
