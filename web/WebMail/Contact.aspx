<%@ Page Language="C#" MasterPageFile="~/WebMail/MasterPageContact.master" AutoEventWireup="true" Inherits="WebMail_Contact" Title="TorlaNor! 5" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Src="~/Control/Header.ascx" TagName="header" TagPrefix="ucl" %>

<asp:Content ID="Header" ContentPlaceHolderID="cphHeader" Runat="Server">
    <ucl:header id="header" runat="server"></ucl:header>
</asp:Content>

<asp:Content ID="Content" ContentPlaceHolderID="cphContent" Runat="Server">
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        function gotoFolder(folderName) {
            var tree = $find("RadTreeViewSideNav");
            var node = tree.findNodeByValue("Inbox");
            node.select();
        }

        var RadSplitter1;
        var RadPane1;
        var RadTreeViewSideNav;
        var RadGrid1;
        var RadContextMenu1;
        var RadAjaxManager1;
        var nodeValueHiddenField;
        var newNodeValue;
        var editedNodeValue;
        var isfindct;
        var findpanel;
        var RadioSearchOption;
        var eventException = false;

        function pageLoad() {
            RadSplitter1 = "<%=RadSplitter1.ClientID%>";
            RadPane1 = "<%=RadPane1.ClientID%>";
            RadTreeViewSideNav = "<%=RadTreeViewSideNav.ClientID%>";
            RadGrid1 = "<%=RadGrid1.ClientID%>";
            RadContextMenu1 = "<%=RadContextMenu1.ClientID%>";
            RadAjaxManager1 = "<%=RadAjaxManager1.ClientID%>";
            nodeValueHiddenField = "<%=nodeValueHiddenField.ClientID%>";
            newNodeValue = "<%=newNodeValue.ClientID%>";
            editedNodeValue = "<%=editedNodeValue.ClientID%>";
            isfindct = "<%=isfindct.ClientID%>";
            findpanel = "<%=findpanel.ClientID%>";
            RadioSearchOption = "<%=RadioSearchOption.ClientID%>";

            JavaMsgPleaseChoosRecord = '<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>';
            JavaRecordAreYouSure = '<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>';
            JavaRecordConfirm = '<%= GetGlobalResourceObject("Translation", "JavaRecordConfirm") %>';
            JavaMailConfirmDeletion = '<%= GetGlobalResourceObject("Translation", "JavaMailConfirmDeletion") %>';
            JavaMailConfirmDeleteAllMail = '<%= GetGlobalResourceObject("Translation", "JavaMailConfirmDeleteAllMail") %>';
            ExceptionFolderSpecifiedAlreadyExist = '<%= GetGlobalResourceObject("Translation", "ExceptionFolderSpecifiedAlreadyExist") %>';
            GeneralLbSvrThisFunctionNotAllow10Rows = '<%= GetGlobalResourceObject("Translation", "GeneralLbSvrThisFunctionNotAllow10Rows") %>';
            GeneralLbSvrEditFunctionNotAllow10Rows = '<%= GetGlobalResourceObject("Translation", "GeneralLbSvrEditFunctionNotAllow10Rows") %>';
            GeneralLblSvrItem = '<%= GetGlobalResourceObject("Translation", "GeneralLblSvrItem") %>';
            GeneralLblSvrOf = '<%= GetGlobalResourceObject("Translation", "GeneralLblSvrOf") %>';
            GeneralLblSvrTo = '<%= GetGlobalResourceObject("Translation", "GeneralLblSvrTo") %>';
        }

        window.onunload = function () {
            try {
                if (webrequest != null)
                    webrequest.abort();
            }

            catch (err) {
            }
        }
    </script>       
    </telerik:RadScriptBlock>
    <telerik:RadSplitter ID="RadSplitter1" runat="server" CssClass="content-pane"
        Width="100%" Height="100%" HeightOffset="40" VisibleDuringInit="false" OnClientLoad="RadSplitter1_ClientLoad" OnClientResized="RadSplitter1_ClientResized">
        <telerik:RadPane ID="RadPane1" runat="server" Width="14%" Scrolling="Both">
            <telerik:RadTreeView ID="RadTreeViewSideNav" runat="server" TabIndex="1" AccessKey="T" 
                    AllowNodeEditing="false" ShowLineImages="false" onnodeedit="RadTreeViewSideNav_NodeEdit" 
                    OnNodeClick="RadTreeViewSideNav_NodeClick" 
                OnClientContextMenuItemClicked="RadTreeViewSideNav_ClientContextMenuItemClicked" 
                OnClientMouseOut="RadTreeViewSideNav_ClientMouseOut" 
                OnClientMouseOver="RadTreeViewSideNav_ClientMouseOver" 
                OnClientLoad="RadTreeViewSideNav_ClientLoad" 
                OnClientNodeEditing="RadTreeViewSideNav_ClientNodeEditing" 
                OnClientNodeClicking="RadTreeViewSideNav_ClientNodeClicking" 
                OnClientNodeEditStart="RadTreeViewSideNav_ClientNodeEditStart">
                <ContextMenus>
                    <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuEmpty" runat="server">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="MainContextMenu" runat="server">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="MainContextMenu2" runat="server">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact" runat="server">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact1" runat="server">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadTreeViewContextMenu>
                    <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact2" runat="server">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </telerik:RadTreeViewContextMenu>
                </ContextMenus>
                <CollapseAnimation Duration="100" Type="OutQuint" />
                <ExpandAnimation Duration="100" />
            </telerik:RadTreeView>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="RadSplitbar1" runat="server" CollapseMode="Backward" />
        <telerik:RadPane ID="RadPane2" runat="server" Width="86%" Scrolling="None">
			<telerik:RadToolBar runat="server" ID="mainToolBar" style="width: 100%;" 
                    OnButtonClick="mainToolBar_ButtonClick" 
                OnClientButtonClicking="mainToolBar_ClientButtonClicking">
                 <CollapseAnimation Duration="200" Type="OutQuint" />
            </telerik:RadToolBar>
            <br />
			<div id="gridcontainer" runat="server">
				<asp:Label ID="lblerror" runat="server" CssClass="note-text" Visible="False"></asp:Label>
				<asp:Label ID="lblFolderName" runat="server"></asp:Label><br />
				<div class="formlabel">
		            <telerik:RadTextBox ID="txtsearch" runat="server" EmptyMessage="<%$ Resources:Translation, GeneralLblSvrTypeHereToSearch %>" Width="30%">
		                <ClientEvents OnKeyPress="txtsearch_KeyPress" />
		            </telerik:RadTextBox>
		        </div>
				<telerik:RadGrid ID="RadGrid1" runat="server" AutoGenerateColumns="true" 
					HorizontalAlign="NotSet" GridLines="None" onkeydown="RadGrid1_KeyDown(event)"
                    AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True" 
					AllowSorting="True" AllowAutomaticDeletes="True"
                    OnNeedDataSource="RadGrid1_NeedDataSource" 
					OnItemDataBound="RadGrid1_ItemDataBound" 
					OnColumnCreated="RadGrid1_ColumnCreated" 
                    OnDataBound="RadGrid1_DataBound" 
                    OnItemCreated="RadGrid1_ItemCreated" 
                    OnPreRender="RadGrid1_PreRender" 
                    OnRowDrop="RadGrid1_RowDrop">
                    <ClientSettings AllowDragToGroup="True" AllowKeyboardNavigation="true" 
                            AllowRowsDragDrop="True" AllowColumnsReorder="True" AllowColumnHide="True" 
                        ReorderColumnsOnClient="True" AllowAutoScrollOnDragDrop="false" EnableRowHoverStyle="true">
                        <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
                        <Selecting AllowRowSelect="true" />
                        <Scrolling UseStaticHeaders="true" SaveScrollPosition="true" AllowScroll="true" />
                        <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" 
                            OnRowDropping="RadGrid1_RowDropping" 
                            OnActiveRowChanged="RadGrid1_ActiveRowChanged" 
                            OnRowSelected="RadGrid1_RowSelected" OnRowDblClick="RadGrid1_RowDblClick" 
                            OnKeyPress="RadGrid1_KeyPress" 
                            OnMasterTableViewCreated="RadGrid1_MasterTableViewCreated" />
                    </ClientSettings>
                    <MasterTableView DataKeyNames="ID,IsContact,FolderPath" Width="100%" 
                            ClientDataKeyNames="ID,IsContact,FolderPath" 
                            AllowMultiColumnSorting="True" GroupLoadMode="Client" TableLayout="Fixed">
                        <RowIndicatorColumn>
                            <HeaderStyle Width="20px" />
                        </RowIndicatorColumn>
                        <ExpandCollapseColumn>
                            <HeaderStyle Width="20px" />
                        </ExpandCollapseColumn>
                        <PagerStyle Mode="Advanced" PageButtonCount="5" AlwaysVisible="true" />
                    </MasterTableView>
                    <FilterMenu EnableTheming="True">
                        <CollapseAnimation Duration="200" Type="OutQuint" />
                    </FilterMenu>
                </telerik:RadGrid>
			</div>
        </telerik:RadPane>
    </telerik:RadSplitter>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" 
        OnClientItemClicked="RadContextMenu1_ClientItemClicked" >
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    <telerik:RadContextMenu ID="RadContextMenuDataList" runat="server" 
        OnClientItemClicked="RadContextMenuDataList_ClientItemClicked" >
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadContextMenu>
    <telerik:RadToolTip ID="findpanel" runat="server" 
        Position="Center" Width="300px" Height="100px" Animation="None" 
            HideEvent="ManualClose" Modal="False" ShowCallout="False">
	    <table class="form-area-tabs" style="width: 300px !important;">
	        <tr>
	            <td colspan="2" nowrap="nowrap" valign="top">
				    <asp:RadioButtonList ID="RadioSearchOption" runat="server"> 
					    <asp:ListItem Value="0" Selected="true" Text="<%$ Resources:Translation,DefaultPgSearchOnlyThisFolder %>"></asp:ListItem>
					    <asp:ListItem Value="1" Text="<%$ Resources:Translation,DefaultPgSearchThisFolderAndSubfolder %>"></asp:ListItem>
					    <asp:ListItem Value="2" Text="<%$ Resources:Translation,DefaultPgSearchAllFolders %>"></asp:ListItem>
				    </asp:RadioButtonList>
			    </td>
	        </tr>
	        <tr>
	            <td nowrap="nowrap" valign="top"></td>
		        <td nowrap="nowrap" valign="top">
		            <input type="button" ID="cmdfind" runat="server" onclick="FindContact();" style="width: 50px;" 
                            Value="<%$ Resources:Translation, GeneralLblSvrOk %>" />
                    <input type="button" ID="cmdcancel" runat="server" onclick="CancelFind();" 
                            Value="<%$ Resources:Translation, GeneralLblSvrCancel %>" CausesValidation="False" />
		        </td>
	        </tr>
	    </table>
	</telerik:RadToolTip>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="mainToolBar" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadTreeViewSideNav">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="mainToolBar" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="mainToolBar">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenu1" />
                    <telerik:AjaxUpdatedControl ControlID="RadContextMenuDataList" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
	<telerik:RadAjaxLoadingPanel id="RadAjaxLoadingPanel1" runat="server" 
            EnableSkinTransparency="true" 
            BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager ID="RadWindowManager1" runat="server">
        <Localization Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>" 
                        Close="<%$ Resources:Translation, GeneralLblSvrClose %>" 
                        Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
				        Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>"
                        No="<%$ Resources:Translation, GeneralLblSvrNo %>"
				        Yes="<%$ Resources:Translation, GeneralLblSvrYes %>"
				        OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
				        PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
				        PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>"
				        Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
				        Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>"/>
		<Windows>
			<telerik:RadWindow ID="ImportDialog" runat="server" ReloadOnShow="True" 
					ShowContentDuringLoad="True" VisibleOnPageLoad="False" Modal="False" style="display:none;" Height="400" Width="460" Left="150" Behaviors="Default" InitialBehaviors="None" NavigateUrl="" Top="" VisibleStatusbar="False"
					Title="<%$ Resources:Translation, ImportPgImportDialog %>"></telerik:RadWindow>
			<telerik:RadWindow ID="FoldersDialog" runat="server" ReloadOnShow="False" 
					ShowContentDuringLoad="False" VisibleOnPageLoad="False" Modal="True" style="display:none;" Height="300" Width="400" Left="150" Behaviors="Default" InitialBehaviors="None" NavigateUrl="" Top="" VisibleStatusbar="False"	
					Title="<%$ Resources:Translation, GeneralLbSvrSelectFolder %>"></telerik:RadWindow>
		</Windows>
    </telerik:RadWindowManager>
	<div runat="server" id="divinp">
		<input type="hidden" id="nodeValueHiddenField" runat="server" />
		<input type="hidden" id="newNodeValue" runat="server" />
		<input type="hidden" id="editedNodeValue" runat="server" />
		<input type="hidden" id="isfindct" runat="server" />
	</div>
	<input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
</asp:Content>
