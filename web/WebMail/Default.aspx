<%@ Page Title="TorlaNor! 5" Language="C#" MasterPageFile="MasterPage.master" AutoEventWireup="true" Inherits="WebMail_Default" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Src="../Control/Header.ascx" TagName="Header" TagPrefix="uc1" %>
<%@ Register src="../Control/Footer.ascx" tagname="Footer" tagprefix="uc2" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphHeader" runat="Server">
    <uc1:Header ID="header" runat="server" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="cphContent" Runat="Server">
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        RadSplitter1 = "<%=RadSplitter1.ClientID %>";
        RadPane1 = "<%=RadPane1.ClientID %>";
        RadTreeViewSideNav = "<%=RadTreeViewSideNav.ClientID %>";
        tt1 = "<%=tt1.ClientID %>";
		tt2 = "<%=tt2.ClientID %>";
        RadPane2 = "<%=RadPane2.ClientID %>";
		mainToolBar = "<%=mainToolBar.ClientID %>";
        RadSplitter2 = "<%=RadSplitter2.ClientID %>";
        RadPane3 = "<%=RadPane3.ClientID %>";
        RadGrid1 = "<%=RadGrid1.ClientID %>";
        RadPane4 = "<%=RadPane4.ClientID %>";
        RadGrid_ContextMenu = "<%=RadGrid_ContextMenu.ClientID %>";
        RadAjaxManager1 = "<%=RadAjaxManager1.ClientID %>";
        nodeValueHiddenField = "<%=nodeValueHiddenField.ClientID %>";
        newNodeValue = "<%=newNodeValue.ClientID %>";
        editedNodeValue = "<%=editedNodeValue.ClientID %>";
		radGridCmdName = "<%=radGridCmdName.ClientID %>";
        radGridCmdArg = "<%=radGridCmdArg.ClientID %>";
        checkfre = "<%=checkfre.ClientID %>";
		autopre = "<%=autopre.ClientID %>";
		readalert = "<%=readalert.ClientID %>";
		readreceipt = "<%=readreceipt.ClientID %>";
		isfindmail = "<%=isfindmail.ClientID %>";
		findpanel = "<%=findpanel.ClientID %>";
		RadioDateOption = "<%=RadioDateOption.ClientID %>";
		RadioSearchOption = "<%=RadioSearchOption.ClientID %>";
		
        JavaMailConfirmDeleteInThisPage = '<%=GetGlobalResourceObject("Translation", "JavaMailConfirmDeleteInThisPage") %>';
        JavaMailConfirmDeletion = '<%=GetGlobalResourceObject("Translation", "JavaMailConfirmDeletion") %>';
        JavaMailConfirmDeleteAllMail = '<%=GetGlobalResourceObject("Translation", "JavaMailConfirmDeleteAllMail") %>';
        JavaMailPleaseSelect = '<%=GetGlobalResourceObject("Translation", "JavaMailPleaseSelect") %>';
        ExceptionFolderSpecifiedAlreadyExist = '<%=GetGlobalResourceObject("Translation", "ExceptionFolderSpecifiedAlreadyExist") %>';
        JavaEmailYouReceiveFrom = '<%=GetGlobalResourceObject("Translation", "JavaEmailYouReceiveFrom") %>';
        JavaEmailYouHaveGot = '<%=GetGlobalResourceObject("Translation", "JavaEmailYouHaveGot") %>';
        GeneralLblSvrItem = '<%=GetGlobalResourceObject("Translation", "GeneralLblSvrItem") %>';
		GeneralLblSvrOf = '<%=GetGlobalResourceObject("Translation", "GeneralLblSvrOf") %>';
        GeneralLblSvrTo = '<%=GetGlobalResourceObject("Translation", "GeneralLblSvrTo") %>';
		ExceptionMailYouSelectNoLonger = '<%=GetGlobalResourceObject("Translation", "ExceptionMailYouSelectNoLonger") %>';

        jq110(function ($) {
        jq110('#divinp').append("<input type='hidden' id='radGridClickedRowIndex' name='radGridClickedRowIndex' />");
        jq110('#divinp').append("<input type='hidden' id='radGridPageCmd' name='radGridPageCmd' />");

        if (jq110().off) jq110().off("mouseover");
            else
            jq110().unbind("mouseover");
        });
</script>
</telerik:RadScriptBlock>
    <telerik:RadSplitter ID="RadSplitter1" runat="server" VisibleDuringInit="false" Width="100%" 
        Height="100%" HeightOffset="40" CssClass="content-pane">
        <telerik:RadPane ID="RadPane1" runat="server" Width="14%" Scrolling="Both">
            <telerik:RadTreeView ID="RadTreeViewSideNav" runat="server" TabIndex="1" 
            AccessKey="T" AllowNodeEditing="false" ShowLineImages="false" 
            OnNodeEdit="RadTreeViewSideNav_NodeEdit" onnodeclick="RadTreeViewSideNav_NodeClick" 
            OnClientContextMenuItemClicked="RadTreeViewSideNav_ClientContextMenuItemClicked"
            OnClientMouseOut="RadTreeViewSideNav_ClientMouseOut" OnClientMouseOver ="RadTreeViewSideNav_ClientMouseOver"
            OnClientLoad="RadTreeViewSideNav_ClientLoad" OnClientNodeEditing="RadTreeViewSideNav_ClientNodeEditing"
            OnClientNodeClicking="RadTreeViewSideNav_ClientNodeClicking"
            OnClientNodeEditStart="RadTreeViewSideNav_ClientNodeEditStart">
            <ContextMenus>
				<telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuEmpty">
					<CollapseAnimation Duration="200" Type="OutQuint" />
				</telerik:RadTreeViewContextMenu>

				<telerik:RadTreeViewContextMenu ID="MainContextMenu">
					<CollapseAnimation Duration="200" Type="OutQuint" />
				</telerik:RadTreeViewContextMenu>

				<telerik:RadTreeViewContextMenu ID="MainContextMenu2">
					<CollapseAnimation Duration="200" Type="OutQuint" />
				</telerik:RadTreeViewContextMenu>

				<telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact">
					<CollapseAnimation Duration="200" Type="OutQuint" />
				</telerik:RadTreeViewContextMenu>
				<telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact1">
					<CollapseAnimation Duration="200" Type="OutQuint" />
				</telerik:RadTreeViewContextMenu>
				<telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact2">
					<CollapseAnimation Duration="200" Type="OutQuint" />
				</telerik:RadTreeViewContextMenu>
            </ContextMenus>
            <CollapseAnimation Duration="100" Type="OutQuint" />
            <ExpandAnimation Duration="100" />
            </telerik:RadTreeView>
	        <telerik:RadToolTip ID="tt1" runat="server"
                Position="BottomRight" Width="170" 
                Height="20" Animation="None" Modal="false" ShowCallout="False" 
                AutoCloseDelay ="10000" >
	            <span id="mails" class="formlabel"></span>
	            <div id="spanSound" class="formlabel"></div>
	        </telerik:RadToolTip>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="RadSplitbar1" runat="server" CollapseMode="Forward" />
        <telerik:RadPane ID="RadPane2" runat="server" Width="86%" Height="100%" 
        Scrolling="None">
			<div id="msgpanel" style="display: none; width: 84%; position: absolute;"></div>
            <telerik:RadToolBar ID="mainToolBar" runat="server" style="width: 100%;" 
                OnClientButtonClicking="mainToolBar_ClientButtonClicking" 
                onbuttonclick="mainToolBar_ButtonClick">
            <CollapseAnimation Duration="200" Type="OutQuint" />
            </telerik:RadToolBar>
            <br />
            <telerik:RadSplitter ID="RadSplitter2" runat="server" Width="86%" Height="100%" 
                OnClientLoad="RadSplitter2_ClientLoad" 
                OnClientResized="RadSplitter2_ClientResized">
                <telerik:RadPane ID="RadPane3" runat="server" Width="50%" Scrolling="None" 
                    OnClientResized="RadPane3_ClientResized">
					<div id="gridcontainer" runat="server">
						<asp:Label ID="lblerror" runat="server" Visible="false" CssClass="note-text"></asp:Label>
						<asp:Label ID="lblFolderName" runat="server" Visible="false" ></asp:Label>
						<telerik:RadGrid ID="RadGrid1" runat="server" 
                                GridLines="None" AllowMultiRowSelection="True" AllowPaging="True" 
                                AllowCustomPaging="True" AllowSorting="True" 
                                AllowAutomaticDeletes="True" AutoGenerateColumns="True" ShowStatusBar="False" 
                                HorizontalAlign="NotSet" Visible="False" onitemdatabound="RadGrid1_ItemDataBound" 
                                onneeddatasource="RadGrid1_NeedDataSource" 
                                onitemcommand="RadGrid1_ItemCommand" 
                                ongroupschanging="RadGrid1_GroupsChanging" oncolumncreated="RadGrid1_ColumnCreated" 
								ondatabound="RadGrid1_DataBound" onsortcommand="RadGrid1_SortCommand" 
								onitemcreated="RadGrid1_ItemCreated" onprerender="RadGrid1_PreRender">
								<clientsettings 
                                        enablepostbackonrowclick="False" 
                                        enablerowhoverstyle="True"
                                        allowcolumnhide="True" 
                                        allowcolumnsreorder="True" 
                                        allowdragtogroup="True" 
                                        reordercolumnsonclient="True"
                                        allowkeyboardnavigation="True"
                                        allowrowsdragdrop="True"
                                        allowautoscrollondragdrop="False">
                                <resizing allowcolumnresize="true" enablerealtimeresize="true" resizegridoncolumnresize="true" />
                                <Selecting AllowRowSelect="True" />
                                <scrolling 
                                        usestaticheaders="True" 
                                        savescrollposition="True"
                                        allowscroll="true" />
                                <ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" 
                                        OnRowDropping="RadGrid1_RowDropping" 
                                        OnActiveRowChanged="RadGrid1_ActiveRowChanged" 
                                        OnRowSelected="RadGrid1_RowSelected"  
                                        OnRowDblClick="RadGrid1_RowDblClick"
                                        OnKeyPress="RadGrid1_KeyPress"
                                        onCommand="RadGrid1_Command"
                                        onMasterTableViewCreated="RadGrid1_MasterTableViewCreated" />
                                </clientsettings>
                                <MasterTableView AllowMultiColumnSorting="false" 
                                        DataKeyNames="ID,Unread,FolderPath" Width="100%" 
                                        ClientDataKeyNames="ID,Unread,FolderPath" TableLayout="Fixed">
                                    <PagerStyle Mode="Advanced" PageButtonCount="3" AlwaysVisible="true" />
                                    </MasterTableView>
						</telerik:RadGrid>
					</div>
                </telerik:RadPane>
                <telerik:RadSplitBar ID="RadSplitbar2" runat="server" CollapseMode="Forward" />
                <telerik:RadPane ID="RadPane4" runat="server" Width="50%"></telerik:RadPane>
            </telerik:RadSplitter>
        </telerik:RadPane>
    </telerik:RadSplitter>
    <telerik:RadContextMenu ID="RadGrid_ContextMenu" runat="server"
      OnClientItemClicking="RadGrid_ContextMenu_ClientItemClicking">
    <CollapseAnimation Duration="200" Type="OutQuint" />
  </telerik:RadContextMenu>
	<telerik:RadToolTip ID="findpanel" runat="server" Position="Center"
              Width="400px" Height="100px" Animation="None"   HideEvent="ManualClose" 
		         Modal="false" ShowCallout="False">
	    <table class="form-area-tabs" style="width: 400px !important;">
	        <tr>
	            <td nowrap="nowrap" valign="top">
	                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrFrom")%></span></td>
	            <td nowrap="nowrap" valign="top">
	                <asp:TextBox ID="txtfrom" runat="server" Width="250px"></asp:TextBox>
	            </td>
	        </tr>
	        <tr>
	            <td nowrap="nowrap" valign="top">
	                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrTo")%></span></td>
	            <td nowrap="nowrap" valign="top">
	                <asp:TextBox ID="txtto" runat="server" Width="250px"></asp:TextBox>
	            </td>
	        </tr>
	        <tr>
	            <td nowrap="nowrap" valign="top">
	                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrSubject")%></span></td>
	            <td nowrap="nowrap" valign="top">
	                <asp:TextBox ID="txtsub" runat="server" Width="250px"></asp:TextBox>
	            </td>
	        </tr>
	        <tr>
	            <td nowrap="nowrap" valign="top">
	                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLbSvrBody")%></span></td>
	            <td nowrap="nowrap" valign="top">
	                <asp:TextBox ID="txtbody" runat="server" Width="250px"></asp:TextBox>
	            </td>
	        </tr>
			<tr>
				<td nowrap="nowrap" valign="top">
			        <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrReceived")%></span></td>
				<td valign="top">
	                <asp:RadioButtonList ID="RadioDateOption" runat="server" 
                        RepeatLayout="Table" RepeatDirection="Horizontal" 
                        onclick="RadioDateOption_Click();">
	                    <asp:ListItem Value="0" Text="<%$ Resources:Translation, GeneralLblSvrAmonthAgo %>"></asp:ListItem>
	                    <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:Translation, GeneralLblSvrAweekAgo %>"></asp:ListItem>
	                    <asp:ListItem Value="2" Text="<%$ Resources:Translation, GeneralLblSvrAdvance %>"></asp:ListItem>
	                </asp:RadioButtonList>
	                <div id="divcustom" style="display: none;">
	                    <table>
	                        <tr>
	                            <td nowrap="nowrap" valign="top">
	                                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLbSvrDateFrom")%></span></td>
	                            <td nowrap="nowrap" valign="top">
	                                <telerik:RadDatePicker ID="RadDatePicker2" runat="server" 
                                        MinDate="2008-01-01" MaxDate="2020-12-31" 
                                        ZIndex="8001">
									<DateInput DateFormat="d/M/yyyy">
									</DateInput>
								</telerik:RadDatePicker>
	                            </td>
	                        </tr>
	                        <tr>
	                            <td nowrap="nowrap" valign="top">
	                                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLbSvrDateTo")%></span></td>
	                            <td nowrap="nowrap" valign="top">
	                                <telerik:RadDatePicker ID="RadDatePicker1" runat="server" 
                                        MinDate="2008-01-01" MaxDate="2020-12-31" 
                                        ZIndex="8001">
									<DateInput DateFormat="d/M/yyyy">
									</DateInput>
								</telerik:RadDatePicker>
	                            </td>
	                        </tr>
	                    </table>
	                </div>
	            </td>
			</tr>
	        <tr>
	            <td colspan="2" nowrap="nowrap" valign="top">
					<hr />
				    <asp:RadioButtonList id="RadioSearchOption" runat="server">
                        <asp:ListItem Value="0" Selected="True" Text="<%$ Resources:Translation, DefaultPgSearchOnlyThisFolder %>"></asp:ListItem>
                        <asp:ListItem Value="1" Text="<%$ Resources:Translation, DefaultPgSearchThisFolderAndSubfolder %>"></asp:ListItem>
                        <asp:ListItem Value="2" Text="<%$ Resources:Translation, DefaultPgSearchAllFolders %>"></asp:ListItem>
                    </asp:RadioButtonList>
			    </td>
	        </tr>
	        <tr>
	            <td nowrap="nowrap" valign="top"></td>
		        <td nowrap="nowrap" valign="top">
		            <input id="cmdfind" runat="server" type="button" value="<%$ Resources:Translation, GeneralLblSvrOk %>" style="width: 50px;" onclick="FindMail();" />
                    <input id="cmdcancel" runat="server" type="button" causesvalidation="false" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="CancelFind();" />
		        </td>
	        </tr>
	    </table>
	</telerik:RadToolTip>
	<telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" UpdatePanelsRenderMode="Inline">
    <ajaxsettings>
        <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
            <UpdatedControls>
                <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                    LoadingPanelID="RadAjaxLoadingPanel1" />
                <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                <telerik:AjaxUpdatedControl ControlID="divinp" />
            </UpdatedControls>
        </telerik:AjaxSetting>
        <telerik:AjaxSetting AjaxControlID="RadGrid1" >
            <UpdatedControls>
                <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                    LoadingPanelID="RadAjaxLoadingPanel1" />
                <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                <telerik:AjaxUpdatedControl ControlID="divinp" />
            </UpdatedControls>
        </telerik:AjaxSetting>
        <telerik:AjaxSetting AjaxControlID="RadTreeViewSideNav" >
            <UpdatedControls>
                <telerik:AjaxUpdatedControl ControlID="RadSplitter2" 
                    LoadingPanelID="RadAjaxLoadingPanel1" />
                <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                <telerik:AjaxUpdatedControl ControlID="mainToolBar" />
                <telerik:AjaxUpdatedControl ControlID="divinp" />
                <telerik:AjaxUpdatedControl ControlID="RadGrid_ContextMenu" />
            </UpdatedControls>
        </telerik:AjaxSetting>
        <telerik:AjaxSetting AjaxControlID="RadGrid_ContextMenu">
            <UpdatedControls>
                <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                    LoadingPanelID="RadAjaxLoadingPanel1" />
                <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                <telerik:AjaxUpdatedControl ControlID="divinp" />
            </UpdatedControls>
        </telerik:AjaxSetting>
        <telerik:AjaxSetting AjaxControlID="mainToolBar">
            <UpdatedControls>
                <telerik:AjaxUpdatedControl ControlID="gridcontainer" 
                    LoadingPanelID="RadAjaxLoadingPanel1" />
                <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                <telerik:AjaxUpdatedControl ControlID="divinp" />
            </UpdatedControls>
        </telerik:AjaxSetting>
    </ajaxsettings>
</telerik:RadAjaxManager>
	<telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
        EnableSkinTransparency="true" 
        BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager ID="Singleton" runat="server">
<Windows>
<telerik:RadWindow runat="server" ID="FoldersDialog" Width="400px" 
        Height="300px" Left="150px" ReloadOnShow="false" 
        ShowContentDuringLoad="false" VisibleOnPageLoad="false" Modal="true" 
        style="display:none;" Behaviors="Default" InitialBehaviors="None" 
        NavigateUrl="" Top="" VisibleStatusbar="False" 
        Title="<%$ Resources:Translation, GeneralLbSvrSelectFolder %>">
</telerik:RadWindow>
</Windows>
<PromptTemplate>
<wapper>
    <style type="text/css">
    body, .RadWindow_Default .rwTitlebar .rwTitlebarControls .rwWindowIcon
	{
		background-image: none;
		background-color: transparent; 
	}
	.RadWindow_Default .rwTitlebar .rwTitlebarControls .rwWindowIcon em
	{
	    background-image:url(../images/rad/close-grey16.png);
	}
    </style>
    <div>
    <table class="folder-container" width="100%">
    <tr>
        <td class="folder-container-right" style="padding:0px;" align="Center">
            <div style="width:100%; height:100%; overflow:auto;">
                <span id="foldertree">{Body}</span>
            </div>
        </td>
    </tr>
    <tr>
        <td>
            <div style="text-align: center; padding-bottom:10px;">
                <hr />
                <input type="hidden" id="currentfolderpath" />
				<input id="cmdok" type="button" onclick="jq110('#ctl00_FoldersDialog').data('kendoWindow').close(); SubmitFolder();" style="width: 50px;" />
                <input id="cmdcancel2" type="button" onclick="jq110('#ctl00_FoldersDialog').data('kendoWindow').close();" />
            </div>
        </td>
    </tr>
    </table>
     </div>
     </wapper>
        <script src="WebMail/jquery.min.js"></script>
        <script type="text/javascript">
	        function SubmitFolder()
	        {
		        var sel = "";

		        var oWindow = $find("ctl00_FoldersDialog").get_responder();
		        if (typeof(callbackFunction) == 'function')
		        {
			        if (document.getElementById("divnamef").children[1].children[0] != null)
			        {
				        sel = document.getElementById("divnamef").children[1].children[0].href.split("#")[1];
				        sel = sel.split(":")[1];
				        oWindow.callbackFunction(sel + ":" + document.getElementById("divTextBoxDownload").children[1].value);
			        }
		        }
		        else
			        oWindow.close(document.getElementById("divTextBoxDownload").children[1].value);

		        oWindow.close();
	        }
        </script>
</PromptTemplate>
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
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
</telerik:RadWindowManager>
	<div id="divinp" runat="server">
		<input type="hidden" id="nodeValueHiddenField" runat="server" />
		<input type="hidden" id="newNodeValue" runat="server" />
		<input type="hidden" id="editedNodeValue" runat="server" />
		<input type="hidden" id="checkfre" runat="server" />
		<input type="hidden" id="autopre" runat="server" />
		<input type="hidden" id="readalert" runat="server" />
		<input type="hidden" id="readreceipt" runat="server" />
		<input type="hidden" id="isfindmail" runat="server" />
		<div id="tt2" runat="server" style="position: absolute; bottom: 10px; left: 5px; width: 120px; height: 20px;">
			<span class="formlabel" style="font-weight: bold;" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLbSvrLoading")%></span>
		</div>
	</div>
	<input type="hidden" id="radGridClickedRowIndex" name="radGridClickedRowIndex" />
	<input type="hidden" id="radGridPageCmd" name="radGridPageCmd" />
	<input type="hidden" id="radGridCmdName" runat="server" name="radGridCmdName" />
	<input type="hidden" id="radGridCmdArg" runat="server" name="radGridCmdArg" />
</asp:Content>
