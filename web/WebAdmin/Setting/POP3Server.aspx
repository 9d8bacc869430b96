<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_POP3Server" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "Pop3PgServerSetting") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function RadGrid1_RowContextMenu(sender, eventArgs)
    {
        var menu = $find("<%= RadContextMenu1.ClientID %>");
        var evt = eventArgs.get_domEvent();

        if (evt.target.tagName == "INPUT" || evt.target.tagName == "A")
        {
            return;
        }

        if ($get("<%= chklocked.ClientID %>").value == "locked")
            return false;

        var index = eventArgs.get_itemIndexHierarchical();
        document.getElementById("radGridClickedRowIndex").value = index;

        sender.get_masterTableView().selectItem(sender.get_masterTableView().get_dataItems()[index].get_element(), true);
        menu.show(evt);
    }

	function RadGrid1_KeyDown(eventArgs)
	{
	    var evt = eventArgs.target;

	    if (evt.tagName == "INPUT" || evt.tagName == "A")
	    {
	        return;
	    }

	    if (evt.keyCode == 27)
	    {
	        eventArgs.cancelBubble = true;
	        eventArgs.returnValue = false;
	    }

        if (eventArgs.keyCode == 46)
	    {
			$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete");
		}
    }

    function CheckSelectedItems()
    {
		if ($get("<%= chklocked.ClientID %>").value == "locked")
            return false;

        var grid = $find("<%= RadGrid1.ClientID %>");
		var PleaseSelectReocord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
        var AreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
        var Confirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
        
        // ada brpa item yg di select
        var rows = grid.get_masterTableView().get_selectedItems();

        if (rows == 0)
        {
            alert(PleaseSelectReocord);
            return false;
        } 

        var IDs = "";
        for (var index = 0; index < rows.length; index++)
        {
            if (IDs != "")
                IDs += "~~~";
                
            IDs += rows[index].getDataKeyValue("Index");
        }

	    if (confirm(AreYouSure + "" + IDs))
	        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete");
	}

	function refreshGrid(arg)
	{
		$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate" : "Rebind");
	}

	function RebindGrid()
	{
		$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindGrid");
	}

	function ShowEditForm(arg, val)
	{
		if ($get("<%= chklocked.ClientID %>").value == "locked")
            return false;

	    if (arg == true)
	        window.radopen("EditSSLConfig.aspx?index=" + val + "&type=pop3", "SSLConfigDialog");
	}

	function RadGrid1_RowDblClick(sender, eventArgs)
	{
	    var grid = $find("<%= RadGrid1.ClientID %>");
	    var index = document.getElementById("radGridClickedRowIndex").value;
		if ($get("<%= chklocked.ClientID %>").value == "locked")
            return false;

		ShowEditForm(true, $find("<%= RadGrid1.ClientID %>").get_masterTableView().get_dataItems()[eventArgs.get_itemIndexHierarchical()].getDataKeyValue("Index"));
	}

	function RadContextMenu1_ClientItemClicked(sender, eventArgs)
	{
		if (eventArgs.get_item().get_value() == "Delete")
			CheckSelectedItems();
		else
			ShowEditForm(true, $find("<%= RadGrid1.ClientID %>").get_masterTableView().get_dataItems()[document.getElementById("radGridClickedRowIndex").value].getDataKeyValue("Index"));
	}

	function RadGrid1_MasterTableViewCreated(sender, eventArgs)
	{
		var c1 = $find("<%= sinfo1.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck1 = $find("<%= sinfo1.ToolbarID %>").get_items().getItem(1).get_isChecked();
		var c2 = $find("<%= sinfo2.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck2 = $find("<%= sinfo2.ToolbarID %>").get_items().getItem(1).get_isChecked();
		var c3 = $find("<%= sinfo3.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck3 = $find("<%= sinfo3.ToolbarID %>").get_items().getItem(1).get_isChecked();
		var c4 = $find("<%= sinfo4.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck4 = $find("<%= sinfo4.ToolbarID %>").get_items().getItem(1).get_isChecked();
	}

	function stoolmain_ClientButtonClicked(sender, eventArgs)
	{
		var txt = eventArgs.get_item().get_value();
		var grid = $find("<%= RadGrid1.ClientID %>");
	    var index = document.getElementById("radGridClickedRowIndex").value;
	    var mst = grid.get_masterTableView();
        var PleaseSelect = '<%= GetGlobalResourceObject("Translation", "JavaSSLPleaseSelectConfiguration") %>';

	    switch (txt) 
	    {
	        case "Save" :
	            $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("SaveCurrent1");
	            break;
	        case "Add New" :
	            if ($get("<%= chklocked.ClientID %>").value != "locked")
	                window.radopen("InsertSSLConfig.aspx?type=pop3", "SSLConfigDialog");
	            break;
	        case "Edit" :
	            if (mst.get_selectedItems().length == 0)
	                alert(PleaseSelect);
	            else
	                ShowEditForm(true, mst.get_selectedItems()[0].getDataKeyValue("Index"));
	            break;
	        case "Delete" :
	            CheckSelectedItems();
	            break;
	        default :
	            if ($get("<%= chklocked.ClientID %>").value == "locked")
                    return false;

	            RebindGrid();
	            break;
		}
	}

	function CheckLocked()
	{
		var LockSet = '<%= GetGlobalResourceObject("Translation", "JavaUserDoYouReally") %>';
	    var Confirm = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply") %>';

		$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Apply");
	}

	function LockSetting1(toolbar, toolbarItem)
	{
		if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$find("<%= txtport.ClientID %>").disable();
		}

		else
		{
			EnableToolbar(toolbar);
			$find("<%= txtport.ClientID %>").enable();
		}
    }

    function LockSetting2(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$find("<%= txtmaxcon.ClientID %>").disable();
		}

		else
		{
			EnableToolbar(toolbar);
			$find("<%= txtmaxcon.ClientID %>").enable();
		}
    }

    function LockSetting3(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$find("<%= txttimeout.ClientID %>").disable();
		}

		else
		{
			EnableToolbar(toolbar);
			$find("<%= txttimeout.ClientID %>").enable();
		}
    }

	function LockSetting4(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("DisableGrid");
		}

		else
		{
		    EnableToolbar(toolbar);
		    if (toolbar.get_items().getItem(0).get_isChecked())
		        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("EnableGrid");

		    else
		        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("DisableGrid");
		}
    }

	function pageLoad(sender, eventArgs)
	{
		ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID%>";
	}

    window.onload = function()
    {
        window.parent.SetSelectedNode("System POP3 Server");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" runat="server" Style="width: 100%;" 
                    OnClientButtonClicked="stoolmain_ClientButtonClicked">
                    <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
                    <Items>
                        <telerik:RadToolBarButton runat="server" SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrSave %>">
                        </telerik:RadToolBarButton>
                        <telerik:RadToolBarButton runat="server" IsSeparator="true"></telerik:RadToolBarButton>
                        <telerik:RadToolBarButton runat="server" SkinID="AddNew" Value="Add New" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" ToolTip="<%$ Resources:Translation, CertificatePgAddNewSSLConfiguration %>">
                        </telerik:RadToolBarButton>
                        <telerik:RadToolBarButton runat="server" SkinID="Edit" Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" ToolTip="<%$ Resources:Translation, CertificatePgEditSSLConfiguration %>">
                        </telerik:RadToolBarButton>
                        <telerik:RadToolBarButton runat="server" SkinID="Delete" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" ToolTip="<%$ Resources:Translation, CertificatePgDeleteSSLConfiguration %>">
                        </telerik:RadToolBarButton>
                        <telerik:RadToolBarButton runat="server" SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, CertificatePgRefreshSSLConfiguration %>">
                        </telerik:RadToolBarButton>
                    </Items>
                </telerik:RadToolBar>
            </td>
        </tr>
    </table>
	<div id="maincontainer" class="form-area0" runat="server">
		<table width="70%">
			<tr>
				<td nowrap="nowrap" valign="top">
					<span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPort") %></span></td>
				<td nowrap="nowrap" valign="top">
					<telerik:RadTextBox id="txtport" runat="server" Width="200px" TabIndex="1">
						<ClientEvents OnKeyPress="radtxt_KeyPress" />
					</telerik:RadTextBox>
					<asp:Image ID="im1" SkinID="Info" runat="server" />
				</td>
			</tr>
			<tr>
				<td nowrap="nowrap" valign="top">
					<span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "CertificatePgMaximumConnet") %></span></td>
				<td nowrap="nowrap" valign="top">
					<telerik:RadNumericTextBox id="txtmaxcon" runat="server" Width="200px" MinValue="0" 
                        Type="Number" TabIndex="2">
                        <NumberFormat DecimalDigits="0" />
						<ClientEvents OnKeyPress="radtxt_KeyPress" />
					</telerik:RadNumericTextBox>
					<asp:Image ID="im2" SkinID="Info" runat="server" />
				</td>
			</tr>
			<tr>
				<td nowrap="nowrap" valign="top">
					<span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "CertificatePgTimeOut") %></span></td>
				<td nowrap="nowrap" valign="top">
					<telerik:RadNumericTextBox id="txttimeout" runat="server" Width="200px" MinValue="0" 
                        Type="Number" TabIndex="3">
                        <NumberFormat DecimalDigits="0" />
						<ClientEvents OnKeyPress="radtxt_KeyPress" />
					</telerik:RadNumericTextBox>
					<asp:Image ID="im3" SkinID="Info" runat="server" />
				</td>
			</tr>
		</table>
		<div>
			<div class="formlabel" runat="server">
				<%= GetGlobalResourceObject("Translation", "CertificatePgSSLConfiguration") %>
				<asp:Image ID="im4" SkinID="Info" runat="server" />
			</div>
			<telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" 
                AllowFilteringByColumn="True" ShowStatusBar="true" AllowPaging="true" 
                AllowSorting="True" AllowCustomPaging="true" VirtualItemCount="10" 
                GridLines="None" HorizontalAlign="NotSet" AllowMultiRowEdit="False" AllowMultiRowSelection="True" 
                AutoGenerateColumns="False" onkeydown="RadGrid1_KeyDown(event)" 
                OnNeedDataSource="RadGrid1_NeedDataSource">
				<ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" 
                  AllowDragToGroup="false" ReorderColumnsOnClient="True" 
                  AllowKeyboardNavigation="true">
					<Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
					<Selecting AllowRowSelect="True" />
					<ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick"
					  OnKeyPress="RadGrid1_KeyPress" OnActiveRowChanged="RadGrid1_ActiveRowChanged" 
                        OnRowSelected="RadGrid1_RowSelected" 
                        OnMasterTableViewCreated="RadGrid1_MasterTableViewCreated" />
				</ClientSettings>
				<PagerStyle Mode="Advanced" />
				<MasterTableView AllowMultiColumnSorting="True" 
                    CommandItemDisplay="None" GroupLoadMode="Client" ClientDataKeyNames="Index">
					<RowIndicatorColumn>
						<HeaderStyle Width="20px" />
					</RowIndicatorColumn>
					<ExpandCollapseColumn>
						<HeaderStyle Width="20px" />
					</ExpandCollapseColumn>
					<Columns>
						<telerik:GridBoundColumn DataField="IPAddress" 
                            HeaderText="<%$ Resources:Translation, GeneralLblSvrIPAddress %>" 
                            UniqueName="IPAddress">
						</telerik:GridBoundColumn>
						<telerik:GridBoundColumn DataField="Port" 
                            HeaderText="<%$ Resources:Translation, GeneralLblSvrPort %>" 
                            UniqueName="Port">
						</telerik:GridBoundColumn>
						<telerik:GridBoundColumn DataField="Certificate" 
                            HeaderText="<%$ Resources:Translation, GeneralLblSvrCertificate %>" 
                            UniqueName="Certificate">
						</telerik:GridBoundColumn>
						<telerik:GridBoundColumn DataField="Index" Visible="false" 
                            HeaderText="<%$ Resources:Translation, GeneralLblSvrIndex %>" 
                            UniqueName="Index">
						</telerik:GridBoundColumn>
					</Columns>
				</MasterTableView>
				<FilterMenu EnableTheming="True">
					<CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
				</FilterMenu>
			</telerik:RadGrid>
		</div>
		<telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" 
            ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
			<uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
		</telerik:RadToolTip>
		<telerik:RadToolTip ID="tt2" runat="server" TargetControlID="im2" 
            ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
			<uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
		</telerik:RadToolTip>
		<telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" 
            ShowEvent="OnClick" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
			<uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
		</telerik:RadToolTip>
		<telerik:RadToolTip ID="tt4" runat="server" TargetControlID="im4" ShowEvent="OnClick" 
            Position="TopCenter" RelativeTo="Element" Animation="None" IsClientID="false" ShowCallout="false" HideEvent="LeaveToolTip">
			<uc1:webadmin_control_settinginfo_ascx ID="sinfo4" runat="server" />
		</telerik:RadToolTip>
		<input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
		<input type="hidden" id="chklocked" name="chklocked" runat="server" />
	</div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest"
        UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="stoolmain" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="maincontainer" />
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
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="True"
        BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="SSLConfigDialog" runat="server" Height="300px" Left="120px"
                ReloadOnShow="True" ShowContentDuringLoad="False" Title="<%$ Resources:Translation, CertificateSSLConfigurationDialog %>"
                VisibleOnPageLoad="False" Width="500px" Modal="True" 
                style="display:none;" Behaviors="Default" NavigateUrl="" InitialBehaviors="None" 
                Top="" VisibleStatusbar="False">
            </telerik:RadWindow>
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
	<telerik:RadContextMenu ID="RadContextMenu1" runat="server" 
        OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
        <Items>
            <telerik:RadMenuItem runat="server" Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>">
            </telerik:RadMenuItem>
            <telerik:RadMenuItem runat="server" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>">
            </telerik:RadMenuItem>
        </Items>
    </telerik:RadContextMenu>
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    </form>
</body>
</html>
