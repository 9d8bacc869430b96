<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_ContactWindow" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Namespace="WebMail.Custom.ContactWindow" Assembly="TorlaNorWeb" TagPrefix="cw" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" style="height: 100%; padding: 0; margin: 0;" dir="<%$ Resources:Translation, TextDirection %>" runat="server">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrContact") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript">//<![CDATA[

        function GetRadWindow() {
            console.log('ContactWindow::GetRadWindow');
            var contents = window.frameElement;

                var wnd = null;
                var current = window;

                //Make sure there is no infinite loop (just in case)
                var maxIterations = 12, iterations = 0;
                while (wnd == null && iterations < maxIterations) {
                    //Search for radwindow down to 12 levels
                    if (current != window && current.GetRadWindow)
                        wnd = current.GetRadWindow();//Found the RadWindow - break the loop and return the reference.

                    if (!wnd) {
                        if (current.frameElement && current.frameElement.radWindow) {
                            wnd = current.frameElement.radWindow;
                        }
                        if (current.frameElement) {
                            current = current.frameElement.ownerDocument.parentWindow;
                        }
                    }

                    iterations++; //Incerement the counter
                }

            return wnd;
        }
        var cb1 = "<%= cb1.ClientID %>";
        txt_To = "<%= txt_To.ClientID %>";
        txt_CC = "<%= txt_CC.ClientID %>";
        txt_BCC = "<%= txt_BCC.ClientID %>";
        RadGrid1 = "<%= RadGrid1.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        txtnodeval = "<%= txtnodeval.ClientID %>";
		txtnodecat = "<%= txtnodecat.ClientID %>";
        txtnodegpname = "<%= txtnodegpname.ClientID %>";
        function CloseContactWnd() {
            var win = null;
            if (GetRadWindow != null) {
                win = GetRadWindow();
                win.close();
            }
            else {
                win = parent.window.Singleton;
                var oWindow = win.get_activeWindow();
                oWindow.close();
            }
        }
        function MyCloseWnd() {
            var win;
            if (GetRadWindow != null) {
                win = GetRadWindow();
                win.close();
            }
            else {
                win = parent.window.Singleton;
                var oWindow = win.get_activeWindow();
                oWindow.close();
            }
        }
        function AddToComposeWnd() {
            var mywind;
            var win;
            var srecs;
            var bContinueAdd = true;
            srecs = GetPhsn(RadGrid1);
            var To = $get(txt_To).value;
            var CC = $get(txt_CC).value;
            var BCC = $get(txt_BCC).value;
            if (Shift_Pressed
                && GetRadWindow != null) {
                if (window.confirm("<%= GetGlobalResourceObject("Translation", "JavaComposeDiscardIfYouClose") %>")) {
                    wnd = GetRadWindow();
                    wnd.close();

                    if (rcc)
                        bContinueAdd = fnc_rcc(srecs);

                    if (bContinueAdd) {
                        if ((srecs.indexOf(String.fromCharCode(1)) == -1)
                            && (srecs.indexOf(String.fromCharCode(2)) == -1)
                            && srecs != '') {
                            window.setTimeout(function () { v_doolall(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                        } else {
                            window.setTimeout(function () { v_dobymultiple(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                        }
                    }
                }
            } else if (GetRadWindow != null) {
                wnd = GetRadWindow();
                wnd.close();
                if (rcc)
                    bContinueAdd = fnc_rcc(srecs);

                if (bContinueAdd) {
                    if ((srecs.indexOf(String.fromCharCode(1)) == -1) 
                        && (srecs.indexOf(String.fromCharCode(2)) == -1) 
                        && srecs != '') {
                         window.setTimeout(function () { v_doolall(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                    } else {
                        window.setTimeout(function () { v_dobymultiple(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                    }
                }
                return;
            }
            if (Shift_Pressed
                && window.name == "ipb") {
                if (window.confirm("<%= GetGlobalResourceObject("Translation", "JavaComposeDiscardIfYouClose") %>")) {
                    mywind = parent.window;
                    win = parent.window.Singleton;
                    var oWindow = win.get_activeWindow();
                    oWindow.close();

                    if (rcc)
                        bContinueAdd = fnc_rcc(srecs);

                    if (bContinueAdd) {

                        if ((srecs.indexOf(String.fromCharCode(1)) == -1) 
                            && (srecs.indexOf(String.fromCharCode(2)) == -1) 
                            && srecs != '') {
                            window.setTimeout(function () { v_doolall(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                        } else {
                             window.setTimeout(function () { v_dobymultiple(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                        }
                    }
                }

            } else if (window.name == "ipb") {
                mywind = parent.window;
                win = parent.window.Singleton;
                var oWindow = win.get_activeWindow();
                oWindow.close();

                if (rcc)
                    bContinueAdd = fnc_rcc(srecs);

                if (bContinueAdd) {
                    if ((srecs.indexOf(String.fromCharCode(1)) == -1) 
                        && (srecs.indexOf(String.fromCharCode(2)) == -1) 
                        && srecs != '') {
                       window.setTimeout(function () { v_doolall(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                    } else {
                        window.setTimeout(function () { v_dobymultiple(String(srecs), String(To), String(CC), String(BCC)); }, 100);
                    }
                }
            };
        }
        function RefreshGrid(node) {
            document.getElementById('ctl00_ContentPlaceHolder1_txtnodeval').value = node;
            document.getElementById('ctl00_ContentPlaceHolder1_txtnodecat').value = 'System';
            document.getElementById('ctl00_ContentPlaceHolder1_txtnodegpname').value = node;
            $find('<%= RadGrid1.ClientID %>').get_masterTableView().rebind();
                  
        }
        function fnc_rcc(srecs) {
                var returnArray = new Array();

                for (i = 0; i <= srecs.length - 2; i++) {
                    if (i > 0) returnArray += ',';
                    if (srecs[i + 1].charCodeAt(0) == 0) {
                        var strvalue = srecs[i].split(String.fromCharCode(15));
                        var strvalue1;
                        strvalue1 = StripAX_Address(trim(strvalue[1]));

                        returnArray += trim(strvalue[0]) + ' <' + strvalue1 + '>';
                    } else {
                        var strvalue = srecs[i].split(String.fromCharCode(15));
                        var strvalue1;
                        strvalue1 = StripAX_Address(trim(strvalue[1]));
                        returnArray += trim(strvalue[0]) + ' <' + strvalue1 + '>';
                    }
                }
                try {
                    rcc(returnArray);
                } catch(err) {
                    return true;
                }
                return false;
            }
            function stoolmain_ClientButtonClicked(sender, args) {
                var button = args.get_item();
                switch (button.get_value()) {
                    case 'Done':
                        AddToComposeWnd();
                        break;
                    case 'Refresh':
                        document.getElementById('ctl00_ContentPlaceHolder1_imrefresh').src =
                                                       GetAppPath(true) + '/<%= Page.Theme %>/Refresh.gif';
                        $find('ctl00_ContentPlaceHolder1_RadAjaxManager1').ajaxRequest('Refresh_gv1');
                        document.getElementById('ctl00_ContentPlaceHolder1_imrefresh').src =
                                                       GetAppPath(true) + '/<%= Page.Theme %>/RefreshDis.gif';
                        break;
                    case 'Search':
                        break;
                    case 'Close':
                        CloseContactWnd();
                        break;
                }
            }
            function RadGrid1_RowDropping(sender, eventArgs) {
                var htmlElement = eventArgs.get_destinationHtmlElement();
                switch (htmlElement.getAttribute('id')) {
                    case 'ctl00_ContentPlaceHolder1_txt_To': {
                            var tbTo = $get('ctl00_ContentPlaceHolder1_txt_To');
                            if (tbTo.value == '') {
                                tbTo.value = concatenateItems(eventArgs.get_sourceItems());
                            }
                            else {
                                tbTo.value = tbTo.value + ';' + concatenateItems(eventArgs.get_sourceItems());
                            }

                        }
                        break;
                    case 'ctl00_ContentPlaceHolder1_txt_CC': {
                            var tbCC = $get('ctl00_ContentPlaceHolder1_txt_CC');
                            if (tbCC.value == '') {
                                tbCC.value = concatenateItems(eventArgs.get_sourceItems());
                            }
                            else {
                                tbCC.value = tbCC.value + ';' + concatenateItems(eventArgs.get_sourceItems());
                            }
                        }
                        break;
                    case 'ctl00_ContentPlaceHolder1_txt_BCC': {
                            var tbBCC = $get('ctl00_ContentPlaceHolder1_txt_BCC');
                            if (tbBCC.value == '') {
                                tbBCC.value = concatenateItems(eventArgs.get_sourceItems());
                            }
                            else {
                                tbBCC.value = tbBCC.value + ';' + concatenateItems(eventArgs.get_sourceItems());
                            }
                        }
                        break;
                }
            }
            var Shift_Pressed = false;
            var rcc = null;
            function StopPropagation(e) {
                (e || window.event).stopPropagation();
            }
            function cb1_ClientDropDownOpened(sender, args) {
            }
            // An address book of the tree is chosen: the grid lists its entries.
            function tvcb1_ClientNodeClicking(sender, args) {
                var node = args.get_node();
                $get(txtnodeval).value = node.get_value();
                $get(txtnodecat).value = node.get_category();
                $get(txtnodegpname).value = node.get_attributes().getAttribute("GroupName") || "";
                var combo = $find(cb1);
                combo.set_text(node.get_text());
                combo.hideDropDown();
                $find(RadAjaxManager1).ajaxRequest("RebindGrid1");
            }
            // The arrow buttons add the grid's selected entries to the To (0), Cc (1) or Bcc (2) box.
            function SetAddress(n) {
                var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
                if (items.length == 0)
                    return;
                var box = $get([txt_To, txt_CC, txt_BCC][n]);
                box.value = (box.value == '' ? '' : box.value + ';') + concatenateItems(items);
            }
            // The grid's selected entries that are not yet in a box, or '' if none is selected.
            function GetPhsn(grid) {
                var items = $find(grid).get_masterTableView().get_selectedItems();
                if (items.length == 0 || $get(txt_To).value != '' || $get(txt_CC).value != '' || $get(txt_BCC).value != '')
                    return '';
                return concatenateItems(items);
            }
            // Adds the addresses to the compose page's recipient boxes.
            function AddToCompose(combo, addresses) {
                addresses = addresses.replace(/^[;\s]+|[;\s]+$/g, '');
                if (addresses == '')
                    return;
                var compose = GetRadWindow().BrowserWindow;
                var box = compose.$find(compose[combo]);
                var text = box.get_text().replace(/[;\s]+$/, '');
                box.set_text((text == '' ? '' : text + ';') + addresses + ';');
            }
            // Selected entries and no box filled: they all go to To.
            function v_doolall(srecs, To, CC, BCC) {
                AddToCompose('RadComboBox_To', srecs);
            }
            function v_dobymultiple(srecs, To, CC, BCC) {
                AddToCompose('RadComboBox_To', To);
                AddToCompose('RadComboBox_CC', CC);
                AddToCompose('RadComboBox_BCC', BCC);
            }
            function concatenateItems(itemArray) {
                var result = itemArray[0].getDataKeyValue('Name') + ' <' + itemArray[0].getDataKeyValue('Email') + '>';
                for (var i = 1; i < itemArray.length; i++) {
                    result += '; ' + itemArray[i].getDataKeyValue('Name') + ' <' + itemArray[i].getDataKeyValue('Email') + '>';
                }
                return result;
            }
            //]]>
        </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin" style="height: 100%; padding: 0; margin: 0;">
    <form id="form1" runat="server" style="height: 100%; padding: 0; margin: 0;">
    <telerik:RadScriptManager ID="scm" runat="server" AsyncPostBackTimeout="300">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
        <Items>
            <telerik:RadToolBarButton Value="Done" Text="<%$ Resources:Translation, GeneralLblSvrDone %>" ToolTip="<%$ Resources:Translation, ComposePgLblSvrClickHereToCloseComposePage %>" />
            <telerik:RadToolBarButton SkinID="Refresh" Value="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>" ToolTip="<%$ Resources:Translation, GeneralLblSvrRefresh %>" />
            <telerik:RadToolBarButton SkinID="Search" Value="Search" Text="Search" Visible="false" />
            <telerik:RadToolBarButton SkinID="Close" Value="Close" Text="<%$ Resources:Translation, GeneralLblSvrClose %>" />
        </Items>
        <CollapseAnimation Duration="200" Type="OutQuint" />
    </telerik:RadToolBar>
    <table width="100%">
        <tr>
            <td style="width: 150px;">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ContactPgSelectAddressBook") %></span></td>
            <td>
                <telerik:RadComboBox ID="cb1" runat="server" Width="100%" Height="400px" AllowCustomText="false" ItemRequestTimeout="300" OnClientDropDownOpened="cb1_ClientDropDownOpened">
                    <ItemTemplate>
                        <div id="div1">
                            <telerik:RadTreeView ID="tvcb1" runat="server" Width="100%" ShowLineImages="false" PersistLoadOnDemandNodes="true" OnClientNodeClicking="tvcb1_ClientNodeClicking" OnNodeExpand="tvcb1_NodeExpand" />
                        </div>
                    </ItemTemplate>
                    <Items>
                        <telerik:RadComboBoxItem Text="" />
                    </Items>
                </telerik:RadComboBox>
            </td>
        </tr>
    </table>
    <script type="text/javascript">
    var div1 = document.getElementById("div1");
    div1.onclick = StopPropagation;
    </script>
    <div class="formlabel" style="height: 10px;"></div>
    <telerik:RadGrid ID="RadGrid1" runat="server" ShowGroupPanel="false" AllowFilteringByColumn="true" ShowStatusBar="true"
        AllowPaging="true" AllowSorting="true" AllowCustomPaging="true" VirtualItemCount="10" Width="100%" GridLines="None"
        HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true" AutoGenerateColumns="false"
        ToolTip="<%$ Resources:Translation, ComposePgLblSvrYouCanDragTheSelectedContact %>" OnNeedDataSource="RadGrid1_NeedDataSource">
        <ClientSettings AllowColumnHide="true" AllowColumnsReorder="true" AllowDragToGroup="true" ReorderColumnsOnClient="true"
            AllowKeyboardNavigation="true" AllowRowsDragDrop="true" AllowAutoScrollOnDragDrop="false">
            <Resizing AllowColumnResize="true" ResizeGridOnColumnResize="true" />
            <Selecting AllowRowSelect="true" />
            <ClientEvents OnRowDropping="RadGrid1_RowDropping" />
        </ClientSettings>
        <PagerStyle Mode="Advanced" />
        <MasterTableView AllowMultiColumnSorting="false" CommandItemDisplay="None" RetrieveAllDataFields="false" ClientDataKeyNames="Name,Email,UID,IsContact">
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
                <telerik:GridTemplateColumn DataField="IsContact" HeaderStyle-Width="25px" UniqueName="IsContact" AllowFiltering="false"
                    SortExpression="IsContact" GroupByExpression="IsContact [IsContact] Group By IsContact">
                    <ItemTemplate>
						<%# GetPic(Eval("IsContact")) %>
					</ItemTemplate>
                </telerik:GridTemplateColumn>
                <cw:ContactsBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                <cw:ContactsBoundColumn DataField="Email" UniqueName="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
                <cw:ContactsBoundColumn DataField="Department" UniqueName="Department" HeaderText="<%$ Resources:Translation, UserPageLblSvrDepart %>" />
                <telerik:GridBoundColumn DataField="UID" HeaderText="UID" UniqueName="UID" Visible="false" />
            </Columns>
        </MasterTableView>
        <FilterMenu EnableTheming="true">
            <CollapseAnimation Duration="200" Type="OutQuint" />
        </FilterMenu>
    </telerik:RadGrid>
    <br /><br />
    <table width="100%">
        <tr>
            <td style="text-align: right; width: 55px;">
                <input type="button" runat="server" onclick="SetAddress(0);" style="text-align: right; width: 55px;" value="<%$ Resources:Translation, GeneralLblSvrToArrow %>" />
            </td>
            <td>
                <asp:TextBox ID="txt_To" runat="server" Width="100%" />
            </td>
        </tr>
        <tr>
            <td style="text-align: right; width: 55px;">
                <input type="button" runat="server" onclick="SetAddress(1);" style="text-align: right; width: 55px;" value="<%$ Resources:Translation, GeneralLblSvrCcArrow %>" />
            </td>
            <td>
                <asp:TextBox ID="txt_CC" runat="server" Width="100%" />
            </td>
        </tr>
        <tr>
            <td style="text-align: right; width: 55px;">
                <input type="button" runat="server" onclick="SetAddress(2);" style="text-align: right; width: 55px;" value="<%$ Resources:Translation, GeneralLblSvrBccArrow %>" />
            </td>
            <td>
                <asp:TextBox ID="txt_BCC" runat="server" Width="100%" />
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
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
    <input id="txtnodeval" type="hidden" runat="server" />
	<input id="txtnodecat" type="hidden" runat="server" />
	<input id="txtnodegpname" type="hidden" runat="server" />
    <input id="inp1" type="hidden" />
    </form>
</body>
</html>
