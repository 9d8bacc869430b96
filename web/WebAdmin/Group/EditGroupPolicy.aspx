<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_EditGroupPolicy" MaintainScrollPositionOnPostback="true" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html dir="<%$ Resources:Translation, TextDirection %>" xmlns="http://www.w3.org/1999/xhtml" runat="server">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GroupPgTlpSvrEditGroupPolicy")%></title>
    <telerik:radscriptblock id="RadScriptBlock1" runat="server">
    <script type="text/javascript">

        var JavaRecordPleaseSelectRecord;
        var JavaRecordAreYouSure;
        var JavaRecordConfirm;
        var ExceptionUserAccountNameRequire;
        var GroupPgTlpSvrEditGroupPolicy;
        //--------------------------------------------------------------------------------------------------
        // define globals
        //--------------------------------------------------------------------------------------------------
        var RadGrid1;
        var RadAjaxManager1;
        var RadContextMenu1;
        var ScriptScriptMisc_JavaGeneralSettingIfYouContinue;

        //--------------------------------------------------------------------------------------------------
        // init
        //--------------------------------------------------------------------------------------------------
        function GetRadControls() {

	        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        RadContextMenu1 = "<%= RadContextMenu1.ClientID %>";
        ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
        SetResourceText();

        InitNode();
    }

	function  SetResourceText()
    {
		JavaRecordPleaseSelectRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord")%>';
        JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure")%>';
        JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm")%>';
        ExceptionUserAccountNameRequire = '<%= GetGlobalResourceObject("Translation", "ExceptionUserAccountNameRequire")%>';
        GroupPgTlpSvrEditGroupPolicy = '<%= GetGlobalResourceObject("Translation", "GroupPgTlpSvrEditGroupPolicy")%>';
    }
    </script>
    </telerik:radscriptblock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:radscriptmanager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Group.Scripts.EditGroupPolicy.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:radscriptmanager>
	<script type="text/javascript">
    Telerik.Web.UI.RadComboBox.prototype.get_endOfItems = function() { return false; };
    </script>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat='server' />
    <table width="100%">
		<tr>
			<td nowrap="nowrap" valign="top">
				<telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
                   <Items>
                        <telerik:RadToolBarButton SkinID="Save" runat="server" ToolTip="<%$ Resources:Translation, GeneralLblSvrSave %>" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ValidationGroup="gu" />
                        <telerik:RadToolBarDropDown SkinID="Settings2" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSettings %>">
                            <Buttons>
                                <telerik:RadToolBarButton runat="server" Value="Quota Limits" Text="<%$ Resources:Translation, GeneralLblSvrQuotaLimits %>" />
                                <telerik:RadToolBarButton runat="server" Value="Auto-Reply" Text="<%$ Resources:Translation, GeneralLblSvrAutoReply %>" />
                                <telerik:RadToolBarButton runat="server" Value="Signature" Text="<%$ Resources:Translation, GeneralLblSvrSignature %>" />
                                <telerik:RadToolBarButton runat="server" Value="Webmail" Text="<%$ Resources:Translation, GeneralLblSvrWebMail %>" />
                                <telerik:RadToolBarButton runat="server" Value="Message Tracking" Text="<%$ Resources:Translation, GeneralLblSvrMessageTracking %>" />
                            </Buttons>
                        </telerik:RadToolBarDropDown>
                    </Items>
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                </telerik:RadToolBar>
			</td>
		</tr>
	</table>
    <table>
        <tr>
            <td nowrap="nowrap" valign="top">
	            <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GroupPgLblSvrGroupPolicyName")%></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtgpname" runat="server" ReadOnly="true" TabIndex="1"></asp:TextBox>
		        <asp:RequiredFieldValidator ID="gpnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtgpname" ErrorMessage="<%$ Resources:Translation, ExceptionGroupPolicyRequiredName %>" ToolTip="<%$ Resources:Translation, ExceptionGroupPolicyRequiredName %>">*</asp:RequiredFieldValidator>
            </td>
	    </tr>
        <tr>
		    <td nowrap="nowrap" valign="top">
			    <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrDescription")%></span></td>
		    <td nowrap="nowrap" valign="top">
			    <asp:TextBox ID="txtdesc" runat="server" Width="250px" onkeypress="txt_KeyPress(event)" TabIndex="2"></asp:TextBox>
			    <asp:RequiredFieldValidator ID="descRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtdesc" ErrorMessage="<%$ Resources:Translation, ExceptionDescriptionRequired %>" ToolTip="<%$ Resources:Translation, ExceptionDescriptionRequired %>">*</asp:RequiredFieldValidator>
		    </td>
	    </tr>
        <tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" runat="server" ShowMessageBox="False" ValidationGroup="gu" />
	        </td>
	    </tr>
        <tr>
	        <td nowrap="nowrap" valign="top">
	            <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrUsers")%></span></td>
	        <td nowrap="nowrap" valign="top">
	            <telerik:RadComboBox
                     ID="cbm" runat="server"
                    AllowCustomText="true" EnableLoadOnDemand="True" MarkFirstMatch="false" HighlightTemplatedItems="true"
                    ItemRequestTimeout="200" EnableVirtualScrolling="True" ShowMoreResultsBox="true" EnableScreenBoundaryDetection="true"
                    OnClientItemsRequesting="cbm_ClientItemsRequesting" OnClientItemsRequested="cbm_ClientItemsRequested"
                    OnClientKeyPressing="cbm_ClientKeyPressing" AutoCompleteSeparator=";" Filter="Contains" ShowDropDownOnTextboxClick="false"
                    LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>"
                    CollapseAnimation-Type="OutQuint" CollapseAnimation-Duration="200"
                    OnItemsRequested="cbm_ItemsRequested" IsCaseSensitive="false" Width="255px" TabIndex="3" >
                </telerik:RadComboBox>&nbsp;&nbsp;
	            <a href="javascript:;" onclick="return OpenLookup();" class="hyperlink" tabindex="4"><span id="span2" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvLookup")%></span></a>
	        </td>
	    </tr>
	    <tr>
	        <td nowrap="nowrap" valign="top">
	            <span></span></td>
	        <td nowrap="nowrap" valign="top">
	            <telerik:RadGrid ID="RadGrid1" runat="server" OnNeedDataSource="RadGrid1_NeedDataSource" ShowGroupPanel="True" 
                    AllowFilteringByColumn="True" 
                    ShowStatusBar="True" AllowPaging="True" AllowSorting="True" 
                    AllowCustomPaging="True" VirtualItemCount="10"  GridLines="None" 
                    HorizontalAlign="NotSet" onitemcommand="RadGrid1_ItemCommand" onupdatecommand="RadGrid1_UpdateCommand" 
                    AllowMultiRowEdit="False" AllowMultiRowSelection="True" AutoGenerateColumns="False" ongroupschanging="RadGrid1_GroupsChanging" onkeydown="RadGrid1_KeyDown(event)" >
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True"
                        ReorderColumnsOnClient="True" AllowKeyboardNavigation="true">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" OnCommand="RadGrid1_Command"  />
                    </ClientSettings>
                    <PagerStyle Mode="Advanced" />
                    <MasterTableView AllowMultiColumnSorting="True" CommandItemDisplay="Top" 
                        GroupLoadMode="Client" ClientDataKeyNames="AccountName" EditMode="InPlace" TabIndex="5"  >
                        <CommandItemTemplate>
                            <div style="padding:5px 0px;">
                                <asp:LinkButton ID="refreshlink" runat="server" CommandName="RebindGrid" ><asp:Image ID="imrefresh" SkinID="Refresh" runat="server" /><%= GetGlobalResourceObject("Translation", "UserPageLblSvrRefreshUser")%></asp:LinkButton>
                            </div>
                        </CommandItemTemplate>
                        <RowIndicatorColumn>
                            <HeaderStyle Width="20px"></HeaderStyle>
                        </RowIndicatorColumn>
                        <ExpandCollapseColumn>
                            <HeaderStyle Width="20px"></HeaderStyle>                            
                        </ExpandCollapseColumn>
                        <Columns>
                            <telerik:GridBoundColumn DataField="AccountName" UniqueName="AccountName" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>">
                            </telerik:GridBoundColumn>
                            <telerik:GridBoundColumn DataField="FirstName" UniqueName="FirstName" HeaderText="<%$ Resources:Translation, UserPageLblSvrFirstName %>">
                            </telerik:GridBoundColumn>
                            <telerik:GridBoundColumn DataField="MiddleName" UniqueName="MiddleName" HeaderText="<%$ Resources:Translation, UserPageLblSvrMiddleName %>">
                            </telerik:GridBoundColumn>
                            <telerik:GridBoundColumn DataField="LastName" UniqueName="LastName" HeaderText="<%$ Resources:Translation, UserPageLblSvrLastName %>">
                            </telerik:GridBoundColumn>
                        </Columns>
                        <EditFormSettings EditFormType="Template">
                            <FormTemplate>
                                            <table width="100%" class="formtable">
                                            <tr>
                                                <td nowrap="nowrap" valign="top">
                                                    <span class="formlabel"><%# GetGlobalResourceObject("Translation", "GeneralLblSvrUsers")%></span></td>
                                                <td nowrap="nowrap" valign="top">
                                                    <telerik:RadComboBox ID="cbem" runat="server"
                                                        AllowCustomText="true" EnableLoadOnDemand="True" MarkFirstMatch="false" HighlightTemplatedItems="true"
                                                        ItemRequestTimeout="200" EnableVirtualScrolling="True" ShowMoreResultsBox="true" EnableScreenBoundaryDetection="true"
                                                        OnClientItemsRequesting="cbem_ClientItemsRequesting" OnClientItemsRequested="cbem_ClientItemsRequested"
                                                        OnClientKeyPressing="cbem_ClientKeyPressing" AutoCompleteSeparator=";" Filter="Contains" ShowDropDownOnTextboxClick="false"
                                                        LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>"
                                                        CollapseAnimation-Type="OutQuint" CollapseAnimation-Duration="200" OnItemsRequested="cbem_ItemsRequested" 
                                                        IsCaseSensitive="false" Width="255px" Text='<%# Bind("AccountName") %>' ValidationGroup="gd" CausesValidation="True" >
                                                    </telerik:RadComboBox>&nbsp;&nbsp;
                                            <a href="javascript:;" onclick="return OpenEditLookup('<%# HttpUtility.JavaScriptStringEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "AccountName"))) %>');" class="hyperlink">Lookup</a>
                                        </td>
                                    </tr>
                                    <tr>
                                        <td nowrap="nowrap" valign="top"></td>
                                        <td nowrap="nowrap" valign="top">
                                            <asp:RequiredFieldValidator ID="accnameRequired" runat="server" ValidationGroup="gd" ControlToValidate="cbem" ErrorMessage="<%$ Resources:Translation, ExceptionUserAccountNameRequire %>" Font-Names="Verdana" Font-Size="XSmall" ToolTip="<%$ Resources:Translation, ExceptionUserAccountNameRequire %>">*</asp:RequiredFieldValidator>
                                                </td>
                                            </tr>
                                            <tr>
			                                <td style="height:30px;" colspan="2" align="">
                                                <asp:Button ID="cmdsavem" runat="server" ValidationGroup="gd" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" CommandName="Update" CausesValidation="True" OnClientClick="javascript:cmdsavem_ClientClick();" />
			                                <asp:Button ID="cmdcancelm" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrCancel %>" CausesValidation="False"
				                                    CommandName="Cancel" />
                                            </td>
                                            </tr>
                                            <tr>
                                                <td colspan="2">
                                                    <asp:ValidationSummary ID="vsm" runat="server" ShowMessageBox="False" ValidationGroup="gd" />
	                                    </td>
	                                </tr>
                                </table>
                            </FormTemplate>
                            <EditColumn UniqueName="EditCommandColumn1"/>
                        </EditFormSettings>
                    </MasterTableView>
                    <FilterMenu EnableTheming="True">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </FilterMenu>
                </telerik:RadGrid>
            </td>
	    </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" onajaxrequest="RadAjaxManager1_AjaxRequest" 
             UpdatePanelsRenderMode="Inline">
            <AjaxSettings>
                <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                    <UpdatedControls>
                        <telerik:AjaxUpdatedControl ControlID="RadGrid1" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                        <telerik:AjaxUpdatedControl ControlID="stoolmain" />
                    </UpdatedControls>
                </telerik:AjaxSetting>
                <telerik:AjaxSetting AjaxControlID="RadGrid1">
                    <UpdatedControls>
                        <telerik:AjaxUpdatedControl ControlID="RadGrid1" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                        <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                    </UpdatedControls>
                </telerik:AjaxSetting>
                <telerik:AjaxSetting AjaxControlID="RadContextMenu1">
                    <UpdatedControls>
                        <telerik:AjaxUpdatedControl ControlID="RadGrid1" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                        <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                    </UpdatedControls>
                </telerik:AjaxSetting>
            </AjaxSettings>
        </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top" >
    </telerik:RadAjaxLoadingPanel>
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <input type="hidden" id="olduser" name="olduser" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server"
        value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadWindowManager id="Singleton" runat="server" >
        <Windows>
            <telerik:RadWindow ID="LookupDialog" runat='server' Title="User List Dialog" Height="400px" Width="550px" Left="250px" ReloadOnShow="true" ShowContentDuringLoad="true" modal="false" style="display:none;" Behaviors="Default" InitialBehaviors="None" NavigateUrl="" top="50px" VisibleStatusbar="false" >
            </telerik:RadWindow>
        </Windows>

        <Localization Close="<%$ Resources:Translation, GeneralLblSvrClose %>"
            Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>"
            No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
            Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>" 
            PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>" 
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" 
            Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>" 
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" 
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu id="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit user" Text="<%$ Resources:Translation, UserPageLblSvrEditUser %>" />
            <telerik:RadMenuItem Value="Delete user" Text="<%$ Resources:Translation, UserPageLblSvrDeleteUser %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    </form>
</body>
</html>
