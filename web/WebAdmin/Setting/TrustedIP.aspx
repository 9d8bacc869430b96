<%@ Page language="c#" AutoEventWireup="True" Inherits="WebAdmin_Setting_TrustedIP" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="web" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">

<head runat="server">
    <title><%=GetGlobalResourceObject("Translation", "TrustedIpPgSecurityTrustedIpSetting")%></title>

    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    
    function RadGrid1_RowContextMenu(sender, eventArgs)
    {
        var menu = $find("<%=RadContextMenu1.ClientID%>");
        var evt = eventArgs.get_domEvent();

        if (evt.target.tagName == "INPUT" || evt.target.tagName == "A")
        {
            return;
        }

        if ($get("<%= chklocked.ClientID %>").value == "locked")
            return false;

        if (eventArgs.get_itemIndexHierarchical())
        {
            document.getElementById("radGridClickedRowIndex").value = eventArgs.get_itemIndexHierarchical();
            evt.cancelBubble = true;
            evt.returnValue = false;

            if (evt.stopPropagation)
            {
                evt.stopPropagation();
                evt.preventDefault();
            }

            menu.show(evt);
        }
    }

    function RadGrid1_KeyDown(event)
    {
        if (event.keyCode == 46 && event.target.tagName != "INPUT")
        {
            $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete");
	    }
    }

    function CheckSelectedItems()
    {
		if ($get("<%= chklocked.ClientID %>").value == "locked")
            return false;

        var grid = $find("<%= RadGrid1.ClientID %>");
		var Confirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
	    var PleaseSelect = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
	    var AreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';

	    var MasterTable = grid.get_masterTableView();		 		
         if (MasterTable.get_selectedItems().length > 0) //if there is at least 1 selected item
        {
            return confirm(AreYouSure);
        }

        alert(PleaseSelect);
	    return false;
	}

	function RefreshGrid()
	{
	    var grid = $find("<%= RadGrid1.ClientID %>");

	    if (grid.get_masterTableView().get_editItems().length > 0)
	        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Rebind");

	    else
	        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindAndNavigate");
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
	        window.radopen("EditTrustedIP.aspx?ip=" + val, "TrustedIPDialog");
	}

	function RadGrid1_RowDblClick(sender, eventArgs)
	{
	    var grid = $find("<%= RadGrid1.ClientID %>");
	    var index = eventArgs.get_itemIndexHierarchical();

	    if (index || index == 0)
	    {
	        if ($get("<%= chklocked.ClientID %>").value == "locked")
                return false;

	        var val = eventArgs.get_item().getDataKeyValue("StringValue");

	        ShowEditForm(true, val);
	    }
	}

	function stoolmain_ClientButtonClicked(toolbar, args)
	{
		var chk2 = $find("<%= sinfo1.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck1 = $find("<%= sinfo1.ToolbarID %>").get_items().getItem(1).get_isChecked();
		var grid = $find("<%= RadGrid1.ClientID %>");
	    var index = document.getElementById("radGridClickedRowIndex").value;
	    var mst = grid.get_masterTableView();
        var Pleselect = '<%= GetGlobalResourceObject("Translation", "JavaTrustedIPSelect") %>';

		switch(args.get_item().get_value())
		{
			case "Save":
				$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("SaveCurrent1");
				break;

			case "Edit":
	            if (index)
	            {
                    ShowEditForm(true, mst.get_dataItems()[index].getDataKeyValue("StringValue"));
                    break;
	            }
	            else
	            {
		            if( mst.get_selectedItems().length == 1 )
		            {
					    ShowEditForm(true, mst.get_selectedItems()[0].getDataKeyValue("StringValue"));
					    break;
				    }
		            else
		            {
			            alert(Pleselect);
			            break;
		            }
		        }
				break;

			case "Delete":
				if (CheckSelectedItems())
				    $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete");

				break;

			case "Refresh":
                RefreshGrid();
		        break;

		    case "Add New":
                if ($get("<%= chklocked.ClientID %>").value == "locked")
                    return false;

	            window.radopen("InsertTrustedIP.aspx", "TrustedIPDialog");
	            break;
		}
	}

	// The row menu edits or deletes the row it was opened on.
	function RadContextMenu1_ClientItemClicked(sender, args)
	{
	    var mst = $find("<%= RadGrid1.ClientID %>").get_masterTableView();
	    var row = mst.get_dataItems()[document.getElementById("radGridClickedRowIndex").value];

	    if (args.get_item().get_value() == "Edit")
	        ShowEditForm(true, row.getDataKeyValue("StringValue"));

	    else
	    {
	        mst.clearSelectedItems();
	        mst.selectItem(row);
	        if (CheckSelectedItems())
	            $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete");
	    }
	}

	function CheckLocked(toolbar)
	{
		var LockSet = '<%= GetGlobalResourceObject("Translation", "JavaUserDoYouReally") %>';
		var Confirm = '<%= GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply") %>';

		if (confirm(Confirm))
		{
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
		ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
	}

	window.onload = function()
    {
        window.parent.SetSelectedNode("System Trusted IPs");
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
    <telerik:RadStyleSheetManager id="RadStyleSheetManager1" runat="server" />

    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" style="width: 100%;" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
                    <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
                    <Items>
                        <telerik:RadToolBarButton SkinID="Save" Value="Save" 
                            Text="<%$ Resources:Translation, GeneralLblSvrSave %>" 
                            ToolTip="<%$ Resources:Translation, TrustedIPPgSaveSystemSecurity %>" />
                        <telerik:RadToolBarButton SkinID="AddNew" Value="Add New" 
                            Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>" 
                            ToolTip="<%$ Resources:Translation, TrustedIPPgAddNewSecurityTrustedIp %>" />
                        <telerik:RadToolBarButton SkinID="Edit" Value="Edit" 
                            Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" 
                            ToolTip="<%$ Resources:Translation, TrustedIpPgEditSecurityTrustedIp %>" />
                        <telerik:RadToolBarButton SkinID="Delete" Value="Delete" 
                            Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" 
                            ToolTip="<%$ Resources:Translation, TrustedIpPgDeleteSecurityTrustedIp %>" />
                        <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" 
                            Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" 
                            ToolTip="<%$ Resources:Translation, TrustedIpPgRefreshSecurityTrustedIp %>" />
                    </Items>
                </telerik:RadToolBar>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <asp:Image ID="immain" SkinID="Info" runat="server"></asp:Image>
            </td>
        </tr>
    </table>
    
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="True" AllowFilteringByColumn="True" 
        ShowStatusBar="True" AllowPaging="True" AllowSorting="True" AllowCustomPaging="True" 
        VirtualItemCount="10" GridLines="None" AllowMultiRowEdit="False" 
        AllowMultiRowSelection="True" AutoGenerateColumns="False" 
        HorizontalAlign="NotSet" onkeydown="RadGrid1_KeyDown(event)" 
        OnGroupsChanging="RadGrid1_GroupsChanging" OnNeedDataSource="RadGrid1_NeedDataSource" 
        OnDataBound="RadGrid1_DataBound">
        
        <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" 
            AllowDragToGroup="True" ReorderColumnsOnClient="True" 
            AllowKeyboardNavigation="True">
            <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
            <Selecting AllowRowSelect="True" />
            <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" 
                OnKeyPress="RadGrid1_KeyPress" OnActiveRowChanged="RadGrid1_ActiveRowChanged" OnRowSelected="RadGrid1_RowSelected" OnMasterTableViewCreated="RadGrid1_MasterTableViewCreated" />
        </ClientSettings>
        
        <PagerStyle Mode="NextPrevAndNumeric" />
        <MasterTableView AllowMultiColumnSorting="True" CommandItemDisplay="None" 
            GroupLoadMode="Client" ClientDataKeyNames="StringValue">
            
            <RowIndicatorColumn>
                <HeaderStyle Width="20px" />
            </RowIndicatorColumn>
            
            <ExpandCollapseColumn>
                <HeaderStyle Width="20px" />
            </ExpandCollapseColumn>
            
            <Columns>
            
                <telerik:GridBoundColumn DataField="StringValue" 
                    UniqueName="StringValue" 
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrTrustedIP %>">
                </telerik:GridBoundColumn>
                
            </Columns>
        </MasterTableView>
        <FilterMenu EnableTheming="True">
            <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
        </FilterMenu>
    </telerik:RadGrid>
    
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" 
        UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" 
                        LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="chklocked" />
                    <telerik:AjaxUpdatedControl ControlID="sinfo1" />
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
        EnableSkinTransparency="True" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="TrustedIPDialog" runat="server" 
                ReloadOnShow="True" ShowContentDuringLoad="False" VisibleOnPageLoad="False" 
                Modal="True" style="display:none;" Behaviors="Default" 
                InitialBehaviors="None" NavigateUrl="" Title="<%$ Resources:Translation, TrustedIpPgTrustedDialog %>" 
                VisibleStatusbar="False" Height="200px" Width="400px" Left="70px" Top="">
            </telerik:RadWindow>
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" 
            Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>" 
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" 
            Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>" 
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" 
            No="<%$ Resources:Translation, GeneralLblSvrNo %>" Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" 
            PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>" 
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" 
            Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>" 
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" 
        OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
        <Items>
            <telerik:RadMenuItem value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>">
            </telerik:RadMenuItem>
            <telerik:RadMenuItem value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>">
            </telerik:RadMenuItem>
        </Items>
    </telerik:RadContextMenu>
    
    <telerik:RadToolTip ID="ttmain" runat="server" 
        TargetControlID="immain" 
        ShowEvent="OnClick" 
        Position="TopCenter" 
        RelativeTo="Element" 
        Animation="None" 
        IsClientID="False" 
        ShowCallout="False" HideEvent="LeaveToolTip">

        <web:webadmin_control_settinginfo_ascx id="sinfo1" runat="server" />
    </telerik:RadToolTip>
    
    <input type="hidden" id="chklocked" name="chklocked" runat="server" />
    
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" 
        name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" 
        value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" 
        runat="server" />
    </form>
</body>
</html>
