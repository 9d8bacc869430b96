<%@ Page Title="TorlaNor! 5" Language="C#" MasterPageFile="MasterPageSetting.master" AutoEventWireup="true" Inherits="WebMail_Setting" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Src="../Control/Header.ascx" TagName="Header" TagPrefix="uc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphHeader" runat="Server">
    <uc1:Header ID="header" runat="server" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="cphContent" Runat="Server">
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        RadSplitter1 = "<%=RadSplitter1.ClientID %>";
        RadPane1 = "<%=RadPane1.ClientID %>";
        RadTreeViewSideNav = "<%=RadTreeViewSideNav.ClientID %>";
        RadPane2 = "<%=RadPane2.ClientID %>";
        RadAjaxManager1 = "<%=RadAjaxManager1.ClientID %>";
        newNodeValue = "<%=newNodeValue.ClientID %>";
        editedNodeValue = "<%=editedNodeValue.ClientID %>";
        JavaFolderNameAlreadyExists = '<%=GetGlobalResourceObject("Translation", "JavaFolderNameAlreadyExists") %>';
        JavaMailConfirmDeletion = '<%=GetGlobalResourceObject("Translation", "JavaMailConfirmDeletion") %>';
        JavaMailConfirmDeleteAllMail = '<%=GetGlobalResourceObject("Translation", "JavaMailConfirmDeleteAllMail") %>';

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
    <telerik:RadSplitter ID="RadSplitter1" runat="server" VisibleDuringInit="false" Width="100%"
        Height="100%" HeightOffset="40" CssClass="content-pane" OnClientResized="RadSplitter1_ClientResized">
        <telerik:RadPane ID="RadPane1" runat="server" Width="14%" Scrolling="None">
            <telerik:RadTreeView ID="RadTreeViewSideNav" runat="server" TabIndex="1"
            AccessKey="T" AllowNodeEditing="false" ShowLineImages="false"
            OnNodeEdit="RadTreeViewSideNav_NodeEdit" OnNodeClick="RadTreeViewSideNav_NodeClick"
            OnClientContextMenuItemClicked="RadTreeViewSideNav_ClientContextMenuItemClicked"
            OnClientLoad="RadTreeViewSideNav_ClientLoad" OnClientNodeEditing="RadTreeViewSideNav_ClientNodeEditing"
            OnClientNodeClicking="RadTreeViewSideNav_ClientNodeClicking"
            OnClientNodeEditStart="RadTreeViewSideNav_ClientNodeEditStart">
            <ContextMenus>
                <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuEmpty"><CollapseAnimation Duration="200" Type="OutQuint" /></telerik:RadTreeViewContextMenu>
                <telerik:RadTreeViewContextMenu ID="MainContextMenu"><CollapseAnimation Duration="200" Type="OutQuint" /></telerik:RadTreeViewContextMenu>
                <telerik:RadTreeViewContextMenu ID="MainContextMenu2"><CollapseAnimation Duration="200" Type="OutQuint" /></telerik:RadTreeViewContextMenu>
                <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact"><CollapseAnimation Duration="200" Type="OutQuint" /></telerik:RadTreeViewContextMenu>
                <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact1"><CollapseAnimation Duration="200" Type="OutQuint" /></telerik:RadTreeViewContextMenu>
                <telerik:RadTreeViewContextMenu ID="RadTreeViewContextMenuContact2"><CollapseAnimation Duration="200" Type="OutQuint" /></telerik:RadTreeViewContextMenu>
            </ContextMenus>
            <CollapseAnimation Duration="100" Type="OutQuint" />
            <ExpandAnimation Duration="100" />
            </telerik:RadTreeView>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="RadSplitbar1" runat="server" CollapseMode="Backward" />
        <telerik:RadPane ID="RadPane2" runat="server">
        </telerik:RadPane>
    </telerik:RadSplitter>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadTreeViewSideNav">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadTreeViewSideNav" />
                    <telerik:AjaxUpdatedControl ControlID="divinp" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
	<telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager ID="RadWindowManager1" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
	<div id="divinp" runat="server">
		<input type="hidden" id="nodeValueHiddenField" runat="server" />
		<input type="hidden" id="newNodeValue" runat="server" />
		<input type="hidden" id="editedNodeValue" runat="server" />
	</div>
</asp:Content>
