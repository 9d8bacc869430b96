<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_LookupUser" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Namespace="WebAdmin.Custom" Assembly="TorlaNorWeb" TagPrefix="WebAdmin" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server"><title><%= GetGlobalResourceObject("Translation", "LookUpUserPgLblSvrTitle")%></title><telerik:RadScriptBlock runat="server" ID="RadScriptBlock1">
    <script type="text/javascript">
    function Save()
    {
        var SelectUser = '<%= GetGlobalResourceObject("Translation", "JavaUserNoSelected") %>';
        if (!window.opener || window.opener.closed)
		    return;
		    
		var grid = $find("<%= RadGrid1.ClientID %>");
		var SelectedUserArray = grid.get_selectedItems();
		if(SelectedUserArray && SelectedUserArray.length > 0) {
		    var name = SelectedUserArray[0].getDataKeyValue("AccountName")
		    window.opener.OnUserLookupFinished(name);
		    CancelEdit();
        }
        else
            alert(SelectUser);
    }
    
    function CloseLookup() {
        CancelEdit();
    }

    function CancelEdit()
    {
        GetRadWindow().Close();
    }
    
    function GetRadWindow()
    {
        var ThisWindow = null;
        if (window.radWindow)
            ThisWindow = window.radWindow;
        if (window.frameElement.radWindow)
            ThisWindow = window.frameElement.radWindow;
        return ThisWindow;
    }
    
    var GetWindow = GetRadWindow;
    
    function RadOpen(pageurl, winname) {
        if(!winname)
            winname = "new_window";
        
        var oWnd = radopen(pageurl, winname);
        if(winname == "new_window" && oWnd)
            oWnd.setSize(screen.width*2/3, screen.height*2/3);
        oWnd.center ? oWnd.center() : oWnd.SetCenter(true);
    }
    
    function ScrollTop(scrolltop_p)
    {
        var pageheight = document.documentElement.scrollHeight;
        var windowheight = document.documentElement.offsetHeight;
        var maxscroll = pageheight-windowheight;

        var windowwidth = document.documentElement.offsetWidth;
        if(!scrolltop_p) scrolltop_p = 0;
        var scroll = maxscroll*scrolltop_p;
        window.scrollTo(0, scroll);
    }

    </script>
</telerik:RadScriptBlock></head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table class="formlabel">
        <tr>
            <td nowrap="nowrap" valign="top">
                <span runat="server"><%=GetGlobalResourceObject("Translation","GeneralLblSvrDomainName")%></span></td>
            <td nowrap="nowrap" valign="top">
                <span id="dom" style="font-weight: bold;"></span></td>
        </tr>
    </table>
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="True"
        AllowMultiRowEdit="false" AllowMultiRowSelection="True" AutoGenerateColumns="false"
        AllowCustomPaging="True" AllowPaging="true" AllowSorting="true" VirtualItemCount="10"
        ShowStatusBar="true" GridLines="None" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings AllowColumnHide="True" AllowColumnsReorder="True" AllowDragToGroup="True"
            ReorderColumnsOnClient="True" AllowKeyboardNavigation="true" AllowRowsDragDrop="True">
            <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="true" />
            <Selecting AllowRowSelect="true" />
        </ClientSettings>
        <PagerStyle Mode="Advanced" />
        <MasterTableView CommandItemDisplay="Top" AllowMultiColumnSorting="false" ClientDataKeyNames="AccountName">
            <CommandItemTemplate>
                <div style="padding:5px 0px;">
                    <asp:LinkButton runat="server" ID="refreshlink" CommandName="RebindGrid"><asp:Image runat="server" ID="imrefresh" SkinID="Refresh" /><%=GetGlobalResourceObject("Translation","GeneralLblSvrRefresh")%></asp:LinkButton>
                </div>
            </CommandItemTemplate>
            <RowIndicatorColumn HeaderStyle-Width="20">
            </RowIndicatorColumn>
            <ExpandCollapseColumn HeaderStyle-Width="20">
            </ExpandCollapseColumn>
            <Columns>
                <telerik:GridClientSelectColumn HeaderStyle-Width="20">
                </telerik:GridClientSelectColumn>
                <WebAdmin:UsersBoundColumn DataField="AccountName" UniqueName="AccountName" HeaderText="<%$ Resources:Translation, UserPageLblSvrAccountName %>">
                </WebAdmin:UsersBoundColumn>
                <WebAdmin:UsersBoundColumn DataField="FirstName" UniqueName="FirstName" HeaderText="<%$ Resources:Translation, UserPageLblSvrFirstName %>">
                </WebAdmin:UsersBoundColumn>
                <WebAdmin:UsersBoundColumn DataField="MiddleName" UniqueName="MiddleName" HeaderText="<%$ Resources:Translation, UserPageLblSvrMiddleName %>">
                </WebAdmin:UsersBoundColumn>
                <WebAdmin:UsersBoundColumn DataField="LastName" UniqueName="LastName" HeaderText="<%$ Resources:Translation, UserPageLblSvrLastName %>">
                </WebAdmin:UsersBoundColumn>
            </Columns>
        </MasterTableView>
    </telerik:RadGrid><br />
    <input id="cmdsave" runat="server" type="button" causesvalidation="False" onclick="Save();" value="<%$ Resources:Translation, GeneralLblSvrSave %>" />
    <input id="cmdclose" runat="server" type="button" causesvalidation="False" onclick="CloseLookup();" value="<%$ Resources:Translation, GeneralLblSvrClose %>" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
