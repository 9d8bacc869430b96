<%@ Page MaintainScrollPositionOnPostBack="true" Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Certificate" %>
<%@ Import Namespace="Telerik.Web.UI"%>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" dir="<%$ Resources:Translation, TextDirection %>" runat="server">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "CertificatePgListSetting") %></title>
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

        if ($get("<%=chklocked.ClientID%>").value == "locked")
            return false;   
       
        var index = eventArgs.get_itemIndexHierarchical();
        document.getElementById("radGridClickedRowIndex").value = index;
        menu.show(evt);

        evt.cancelBubble = true;
        evt.returnValue = false;

        if (evt.stopPropagation)
        {
            evt.stopPropagation();
            evt.preventDefault();
        }
    } 

    function RadContextMenu1_ClientItemClicked(sender, eventArgs)
    {
        if (eventArgs.get_item().get_value() == "Delete")
        {
            $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete");
		}
    }
    
    function CheckSelectedItems()
    {
		if ($get("<%=chklocked.ClientID%>").value == "locked")
            return false;  

        var grid = $find("<%=RadGrid1.ClientID%>");
		var PleaseSelectReocord = '<%=GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord")%>';
        var AreYouSure = '<%=GetGlobalResourceObject("Translation", "JavaRecordAreYouSure")%>';
        var Confirm = '<%=GetGlobalResourceObject("Translation", "JavaRecordConfirm")%>';

        if (document.getElementById("chkShowAll_0").checked == false)
        {
		    if (grid.get_selectedItems().length == 0)
		
		    	return alert(PleaseSelectReocord);
    		
		    if (!confirm(AreYouSure + grid.get_selectedItems().length + " ?"))
			    return false;
        }
        else
        {
            if (!confirm(Confirm))
                return false;
        }

        if ($find("<%=RadGrid1.ClientID%>").get_masterTableView().get_dataItems().length > grid.get_selectedItems().length)
            $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Rebind");

	    else
	        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindAndNavigate");
	}

	function RebindGrid()
	{
		$find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindGrid");
	}

	function ShowImportForm(arg)
	{
	    if ($get("<%=chklocked.ClientID%>").value == "locked")
            return false;  

	    var IsSaveImportFormContent = $get(ScriptScriptMisc_JavaGeneralSettingIfYouContinue).value;
	    var locked = $get("<%=chklocked.ClientID%>").value;
	    var lck = $find("<%=sinfo1.ToolbarID%>").get_items().getItem(6).get_isChecked();
		var lck1 = $find("<%=sinfo1.ToolbarID%>").get_items().getItem(1).get_isChecked();
		var grid = $find("<%=RadGrid1.ClientID%>");

		switch (arg)
		{
		    case true:
	            var manager = $find("<%=RadAjaxManager1.ClientID%>");
	            manager.ajaxRequest("Import");	
	            break;
		    
		    case false:
	            if (grid.get_masterTableView().get_dataItems().length > 0 && lck == true && lck1 == false && locked != "locked")
	            {
	                RadConfirm(IsSaveImportFormContent, ConfirmCallback, 330, 180, null, document.title);
	                
                    function ConfirmCallback(arg) {
                        if (arg) {
			                confirmCallBackFn1(true);
			            }
			            else {
			                confirmCallBackFn2(true);
			            }
			        }
	            }
	            else
	            {
	                if ($get("<%=chklocked.ClientID%>").value == "locked")
                        return false;  

	                RebindGrid();
	            }
	            break;
		}
    }

    function CheckLocked()
	{
		var LockSet = '<%=GetGlobalResourceObject("Translation", "JavaUserDoYouReally")%>';
	    var Confirm = '<%=GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply")%>';
        var toolbar = $find("<%=sinfo1.ToolbarID%>");
		var toggleButton = toolbar.findItemByValue("Locked");

		if (!toggleButton.get_isChecked())
		{
		    if (!confirm(Confirm))
		    {
		        toolbar.get_items().getItem(6).set_isChecked(true);
		        return false;
		    }
		        
			$find("<%=RadAjaxManager1.ClientID%>").ajaxRequest("DisableGrid");
		}

		else
		{
		    EnableToolbar(toolbar);
		    if (toolbar.get_items().getItem(0).get_isChecked())
		        $find("<%=RadAjaxManager1.ClientID%>").ajaxRequest("EnableGrid");

		    else
		        $find("<%=RadAjaxManager1.ClientID%>").ajaxRequest("DisableGrid");
		}
	}

	/*=======================================================================*/

	function pageLoad(sender, eventArgs)
	{
		ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%=ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID%>";
	}

	window.onload = function()
    {
        window.parent.SetSelectedNode("System SSL Certificate List");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebAdmin.Setting.Scripts.Certificate.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <telerik:RadToolBar ID="stoolmain" runat="server" 
                    OnClientButtonClicked="stoolmain_ClientButtonClicked" 
                    style="width: 100%;">
                    <Items>
                       <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>"
                            ToolTip="<%$ Resources:Translation, CertificatePgSaveSystemSSL %>" />
                        <telerik:RadToolBarButton SkinID="Import" Value="Import" Text="<%$ Resources:Translation, GeneralLblSvrImport %>"
                            ToolTip="<%$ Resources:Translation, CertificatePgImport %>" />
                        <telerik:RadToolBarButton SkinID="Delete" Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>"
                            ToolTip="<%$ Resources:Translation, CertificatePgRemove %>" />
                        <telerik:RadToolBarButton SkinID="Generate" Value="Generate" Text="<%$ Resources:Translation, GeneralLblSvrGenerate %>"
                            ToolTip="<%$ Resources:Translation, CertificatePgGenerate %>" />
                        <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>"
                            ToolTip="<%$ Resources:Translation, CertificatePgRefresh %>" />
                    </Items>
                    <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
                </telerik:RadToolBar>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <asp:Image SkinID="Info" ID="immain" runat="server" />
            </td>
        </tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="True"
        OnGroupsChanging="RadGrid1_GroupsChanging" OnNeedDataSource="RadGrid1_NeedDataSource"
        AllowFilteringByColumn="True" ShowStatusBar="True" AllowPaging="True" AllowSorting="True"
        AllowCustomPaging="True" VirtualItemCount="10" GridLines="None" HorizontalAlign="NotSet" OnDataBound="RadGrid1_DataBound"
        AllowMultiRowEdit="false" AllowMultiRowSelection="true" AutoGenerateColumns="false"
        onkeydown="RadGrid1_KeyDown(event)">
        <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="true"
            ReorderColumnsOnClient="true" AllowKeyboardNavigation="true">
            <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
            <Selecting AllowRowSelect="True" />
            <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnActiveRowChanged="RadGrid1_ActiveRowChanged"
                          OnRowSelected="RadGrid1_RowSelected" OnMasterTableViewCreated="RadGrid1_MasterTableViewCreated" />
        </ClientSettings>
        <PagerStyle Mode="Advanced"></PagerStyle>
        <MasterTableView AllowMultiColumnSorting="true" 
            CommandItemDisplay="None" GroupLoadMode="Client" 
            ClientDataKeyNames="FileName">
            <RowIndicatorColumn>
                <HeaderStyle Width="20px" />
            </RowIndicatorColumn>
            <ExpandCollapseColumn>
                <HeaderStyle Width="20px" />
            </ExpandCollapseColumn>
            <Columns>
                <telerik:GridBoundColumn DataField="IssuedTo" UniqueName="IssuedTo" 
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrIssuedTo %>">
                </telerik:GridBoundColumn>
                <telerik:GridBoundColumn DataField="IssuedBy" UniqueName="IssuedBy"
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrIssuedBy %>">
                </telerik:GridBoundColumn>             
                <telerik:GridBoundColumn DataField="ValidFrom" UniqueName="ValidFrom" 
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrIssuedValidFrom %>">
                </telerik:GridBoundColumn>
                <telerik:GridBoundColumn DataField="ValidTo" UniqueName="ValidTo" 
                    HeaderText="<%$ Resources:Translation, GeneralLblSvrIssuedValidTo %>">
                </telerik:GridBoundColumn>
                <telerik:GridBoundColumn DataField="FileName" UniqueName="FileName" 
                    HeaderText="<%$ Resources:Translation, CertificatePgFileName %>">
                </telerik:GridBoundColumn>
            </Columns>
        </MasterTableView>
        <FilterMenu EnableTheming="True">
            <CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
        </FilterMenu>
    </telerik:RadGrid>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" 
        OnAjaxRequest="RadAjaxManager1_AjaxRequest" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="chklocked" />
                    <telerik:AjaxUpdatedControl ControlID="sinfo1" />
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
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
        EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    <input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="CertificateDialog" runat="server" Height="300px" Width="500px"
                Left="120px" ReloadOnShow="true" ShowContentDuringLoad="false" VisibleOnPageLoad="false"
                Modal="true" Style="display:none;" Behaviors="Default" InitialBehaviors="None" NavigateUrl=""
                Top="" VisibleStatusbar="False" Title="<%$ Resources:Translation, CertificatePgDialog %>" >
            </telerik:RadWindow>
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
                      Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
                      Close="<%$ Resources:Translation, GeneralLblSvrClose %>" 
                      Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>" 
                      Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" 
                      No="<%$ Resources:Translation, GeneralLblSvrNo %>" 
                      Yes="<%$ Resources:Translation, GeneralLblSvrYes %>"
                      PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
                      PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" 
                      Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>" 
                      Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>">
        </Localization>
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <CollapseAnimation Duration="200" Type="OutQuint" />
        <Items>
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>">
            </telerik:RadMenuItem>
        </Items>
    </telerik:RadContextMenu>
    <telerik:RadToolTip ID="ttmain" runat="server" 
            TargetControlID="immain" 
            ShowEvent="OnClick" Position="TopCenter" 
            RelativeTo="Element" Animation="None" IsClientID="False" 
            ShowCallout="False"  
            HideEvent="LeaveToolTip">
        <uc:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    </telerik:RadToolTip>
    <input type="hidden" id="chklocked" name="chklocked" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" runat="server" />
    </form>
</body>
</html>
