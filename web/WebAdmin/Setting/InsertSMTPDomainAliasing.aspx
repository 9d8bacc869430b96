<%@ Page Language="C#" AutoEventWireup="true"
    Inherits="WebAdmin_Setting_InsertSMTPDomainAliasing" EnableViewState="true"
    MaintainScrollPositionOnPostBack="true" %>

<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="sdesc" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir='<%$ Resources:Translation, TextDirection %>'>
<head runat="server">
    <title><%=GetGlobalResourceObject("Translation", "SmtpPgAddDomainAliasing")%></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript">
            // The server's ResponseScripts call ShowError and CloseAndRebind (the dialog opens in a window of SMTPDomainAliasing.aspx).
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

            // The rule is added to the page's list: the window closes and the page binds its grid to that list again.
            function CloseAndRebind(arg)
            {
                var wnd = GetRadWindow();
                if (wnd == null)
                    return;
                var opener = wnd.BrowserWindow;
                wnd.close();
                opener.$find("RadAjaxManager1").ajaxRequest("RebindAndNavigate");
            }

            function CancelEdit()
            {
               window.close();
            }

            function IsDomainNameEmpty()
            {
                return document.getElementById("<%=txtdmname.ClientID %>").value == '';
            }

            function RadGrid1_RowContextMenu(sender, eventArgs)
            {
                var menu = $find("<%=RadContextMenu1.ClientID %>");
                var evt = eventArgs.get_domEvent();
                var index = eventArgs.get_itemIndexHierarchical();
                document.getElementById("radGridClickedRowIndex").value = index;
                sender.get_masterTableView().selectItem(sender.get_masterTableView().get_dataItems()[index].get_element(), true);
                menu.show(evt);
                evt.cancelBubble = true;
                evt.returnValue = false;
                if (evt.stopPropagation)
                {
                    evt.stopPropagation();
                    evt.preventDefault();
                }
            }

            function RadGrid1_RowDblClick(sender, eventArgs)
            {
                sender.get_masterTableView().editItem(eventArgs.get_itemIndexHierarchical());
            }

            function cmdsaveedit_ClientClick()
            {
                $find("<%= RadAjaxManager1.ClientID %>").set_enableAJAX(true);
            }

            function InsertAlias(text)
            {
                if (IsDomainNameEmpty())
                    return;
                if (text == '')
                {
                    $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Save");
                    window.close();
                }

                else
                {
                    $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Save");
                }
            }

            // Enter in the alias box sends the alias to the AJAX request (its default branch adds it to the list).
            function txtalias_KeyPress(e)
            {
                if (e.keyCode != 13)
                    return;
                e.preventDefault();
                var box = document.getElementById("<%=txtalias.ClientID %>");
                var text = box.value;
                box.value = '';
                if (text != '')
                    $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest(text);
            }

            function RadContextMenu1_ClientItemClicked(sender, eventArgs)
            {
                var grid = $find("<%= RadGrid1.ClientID %>");
                var PleaseSelectReocord = '<%=GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord")%>';
                var AreYouSure = '<%=GetGlobalResourceObject("Translation", "JavaRecordAreYouSure")%>';
                var Confirm = '<%=GetGlobalResourceObject("Translation", "JavaRecordConfirm")%>';
                var selectedItems = grid.get_masterTableView().get_selectedItems();
                if (selectedItems.length == 0)
                {
                    radalert(PleaseSelectReocord);
                    return;
                }
                switch (eventArgs.get_item().get_value())
                {
                    case "Edit":
                        grid.get_masterTableView().editItem(selectedItems[0].get_element());
                        break;
                    case "Delete":
                        radconfirm(AreYouSure, DeleteCallBack, 330, 100, null, Confirm);
                        break;
                }
            }

            function DeleteCallBack(arg)
            {
                if (arg)
                {
                    $find("<%= RadGrid1.ClientID %>").get_masterTableView().deleteSelectedItems();
                }
            }

            function RadGrid1_KeyDown(e)
            {
                if (e.keyCode == 113)
                {
                    var masterTable = $find("<%= RadGrid1.ClientID %>").get_masterTableView();
                    var selectedItems = masterTable.get_selectedItems();
                    if (selectedItems.length > 0)
                        masterTable.editItem(selectedItems[0].get_element());
                }
            }

            function RefreshGrid()
            {
                $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindGrid");
            }

            function ClearForm()
            {
                document.getElementById("<%=txtdmname.ClientID %>").value = '';
            
                $get("<%=dmnameRequired.ClientID %>").style.visibility = 'hidden';
                $get("<%=vs.ClientID %>").style.display = 'none';

                $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindGrid");
            }
            
	        function CallBackFunction(sender, e)
	        {
	            if (e.get_commandName() == "RebindGrid")
	            {
	                RefreshGrid();
	            }
	            
	            if (e.commandName == "InitInsert")
	            {
	                var text = document.getElementById("<%=txtalias.ClientID %>").value;
	                InsertAlias(text);
	            }
	        }
        </script>

    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrDomain")%></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtdmname" runat="server" Width="300px" TabIndex="1"></asp:TextBox>
			    <asp:RequiredFieldValidator ID="dmnameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtdmname" ErrorMessage='<%$ Resources:Translation, ExceptionDomainRequiredName %>' ToolTip='<%$ Resources:Translation, ExceptionDomainRequiredName %>'>*</asp:RequiredFieldValidator>
				<asp:Image ID="im1" runat="server" SkinID="Info" />
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvr_Alias")%></span></td>
            <td nowrap="nowrap" valign="top">
	            <asp:TextBox ID="txtalias" runat="server" Width="300px"></asp:TextBox>
	            <asp:Image ID="im2" runat="server" SkinID="Info" />
	        </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top"></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadGrid ID="RadGrid1" runat="server" 
                    onneeddatasource="RadGrid1_NeedDataSource" 
                    onupdatecommand="RadGrid1_UpdateCommand" onkeydown="RadGrid1_KeyDown(event)" 
                    FilterMenu-EnableTheming="True" FilterMenu-CollapseAnimation-Duration="200" 
                    FilterMenu-CollapseAnimation-Type="OutQuint" 
                    EnableTheming="True" AllowFilteringByColumn="True" AllowPaging="True" 
                    AllowSorting="True" AllowCustomPaging="True" ShowStatusBar="True" 
                    ShowGroupPanel="False" HorizontalAlign="NotSet" 
                    AutoGenerateColumns="False" GridLines="None" VirtualItemCount="10" 
                    AllowMultiRowEdit="False" AllowMultiRowSelection="True">
                    <PagerStyle Mode="Advanced"></PagerStyle>
                    <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" 
                        AllowDragToGroup="False" ReorderColumnsOnClient="True" 
                        AllowKeyboardNavigation="True" AllowRowsDragDrop="True">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="True" />
                        <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" 
                            OnRowDblClick="RadGrid1_RowDblClick" />
                    </ClientSettings>
                    <MasterTableView CommandItemDisplay="Top" AllowMultiColumnSorting="True" 
                        ClientDataKeyNames="StringValue" EditMode="EditForms" TabIndex="2">
                        <CommandItemTemplate>
                            <div style="padding:5px 0px;">
                                <asp:LinkButton ID="refreshlink" runat="server" CommandName="RebindGrid"><asp:Image ID="imrefresh" runat="server" SkinID="Refresh" /><%=GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh")%></asp:LinkButton>
                            </div>
                        </CommandItemTemplate>
                        <RowIndicatorColumn>
                            <HeaderStyle Width="20px" />
                        </RowIndicatorColumn>
                        <ExpandCollapseColumn>
                            <HeaderStyle Width="20px" />
                        </ExpandCollapseColumn>
                        <Columns>
                            <telerik:GridBoundColumn DataField="StringValue" UniqueName="StringValue" 
                                HeaderText='<%$ Resources:Translation, GeneralLblSvrAlias %>'>
                            </telerik:GridBoundColumn>
                        </Columns>
                        <EditFormSettings EditFormType="Template">
                            <EditColumn UniqueName="EditCommandColumn1">
                            </EditColumn>
                            <FormTemplate>
                                <table cellpadding="0" cellspacing="0">
                                    <tr>
                                        <td nowrap="nowrap">
                                            <%#GetGlobalResourceObject("Translation", "SmtpPgLblAliasName")%>
                                        </td>
                                        <td>
                                            <asp:TextBox ID="txtaliasedit" runat="server" Text='<%# Bind("StringValue")%>' Width="300px">
                                            </asp:TextBox>
                                        </td>
                                        <td>
                                        <asp:RequiredFieldValidator ID="aliasRequired" runat="server" 
                                                    ValidationGroup="gd" ControlToValidate="txtaliasedit" ErrorMessage='<%$ Resources:Translation, ExceptionAliasRequired %>' ToolTip='<%$ Resources:Translation, ExceptionAliasRequired %>' >*</asp:RequiredFieldValidator>
                                            <asp:Button ID="cmdsaveedit" runat="server" ValidationGroup="gd" 
                                                CommandName="Update" style="width: 50px;" onclientclick="javascript:cmdsaveedit_ClientClick();" 
                                                Text='<%$ Resources:Translation, GeneralLblSvrOk %>' 
                                                CausesValidation="true" />
                                            <asp:Button ID="cmdcanceledit" runat="server" 
                                                CommandName="Cancel" CausesValidation="False" 
                                                Text='<%$ Resources:Translation, GeneralLblSvrCancel %>' />
                                            <asp:ValidationSummary ID="vsm" runat="server" 
                                                ValidationGroup="gd" ShowMessageBox="False" />
                                        </td>
                                    </tr>
                                </table>
                            </FormTemplate>
                        </EditFormSettings>
                    </MasterTableView>
                </telerik:RadGrid>
            </td>
        </tr>
        <tr>
		    <td colspan="2" nowrap="nowrap" valign="top">
		        <asp:Button ID="cmdsave" runat="server" OnClick="cmdsave_Click" 
                    ValidationGroup="gu" style="width: 50px;" TabIndex="3" 
                    Text='<%$ Resources:Translation, GeneralLblSvrOk %>' />
			    <input id="cmdcancel" runat="server" type="button" CausesValidation="False" onclick="CancelEdit();" 
                    TabIndex="4" 
                    value='<%$ Resources:Translation, GeneralLblSvrCancel %>' />
				<input id="cmdclr" runat="server" type="button" CausesValidation="False" onclick="ClearForm();" TabIndex="5" 
                    value='<%$ Resources:Translation, GeneralLblSvrClear %>' />
		    </td>
	    </tr>
	    <tr>
	        <td colspan="2" nowrap="nowrap" valign="top">
	            <asp:ValidationSummary ID="vs" runat="server" ValidationGroup="gu" ShowMessageBox="False" />
	        </td>
	    </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" 
        UpdatePanelsRenderMode="Inline" onajaxrequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" 
                        LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdsave" />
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
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
        EnableSkinTransparency="True" 
        BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization 
            OK='<%$ Resources:Translation, GeneralLblSvrOk %>' 
            Cancel='<%$ Resources:Translation, GeneralLblSvrCancel %>' 
            Close='<%$ Resources:Translation, GeneralLblSvrClose %>' 
            Maximize='<%$ Resources:Translation, GeneralLblSvrMaximize %>' 
            Minimize='<%$ Resources:Translation, GeneralLblSvrMinimize %>' 
            No='<%$ Resources:Translation, GeneralLblSvrNo %>' 
            Yes='<%$ Resources:Translation, GeneralLblSvrYes %>' 
            PinOff='<%$ Resources:Translation, GeneralLblSvrPinOff %>' 
            PinOn='<%$ Resources:Translation, GeneralLblSvrPinOn %>' 
            Reload='<%$ Resources:Translation, GeneralLblSvrReLoad %>' 
            Restore='<%$ Resources:Translation, GeneralLblSvrRestore %>' />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" 
        OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
        <Items>
            <telerik:RadMenuItem Value="Edit" 
                Text='<%$ Resources:Translation, GeneralLblSvrEdit %>'>
            </telerik:RadMenuItem>
            <telerik:RadMenuItem Value="Delete" 
                Text='<%$ Resources:Translation, GeneralLblSvrDelete %>'>
            </telerik:RadMenuItem>
        </Items>
    </telerik:RadContextMenu>
    <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" 
        ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element" 
        Animation="None" IsClientID="False" 
        ShowCallout="False" HideEvent="LeaveToolTip">
        <sdesc:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
    </telerik:RadToolTip>
    <telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" 
        ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element" 
        Animation="None" IsClientID="False" 
        ShowCallout="False" HideEvent="LeaveToolTip">
        <sdesc:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" />
    </telerik:RadToolTip>
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    </form>
</body>
</html>
