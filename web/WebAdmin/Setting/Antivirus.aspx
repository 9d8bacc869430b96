<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Setting_Antivirus" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "AntiVirusTitleSvrSetting") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    // The update schedule's rules: the toolbar's Add new, Edit, Delete and Refresh, the row menu, a double click and the Delete key;
    // a rule is added in Schedule/InsertAntivirusSch and edited in Schedule/EditAntivirusSch. The rules are kept with Save.
    function RadGrid1_RowContextMenu(sender, eventArgs)
    {
        if ($get("<%= chklocked1.ClientID %>").value == "locked")
            return;
        var view = sender.get_masterTableView();
        view.clearSelectedItems();
        view.selectItem(eventArgs.get_item());
        $find("<%= RadContextMenu1.ClientID %>").show(eventArgs.get_domEvent());
    }

    function RadGrid1_RowDblClick(sender, eventArgs)
    {
        var view = sender.get_masterTableView();
        view.clearSelectedItems();
        view.selectItem(eventArgs.get_item());
        ShowEditForm();
    }

    function RadGrid1_KeyDown(event)
    {
        if (event.keyCode == 46 && event.target.tagName != "INPUT")
            CheckSelectedItems1();
    }

    function RadContextMenu1_ClientItemClicked(sender, eventArgs)
    {
        if (eventArgs.get_item().get_value() == "Edit")
            ShowEditForm();
        else
            CheckSelectedItems1();
    }

    function CheckSelectedItems1()
    {
        if ($get("<%= chklocked1.ClientID %>").value == "locked")
            return;
        if ($find("<%= RadGrid1.ClientID %>").get_masterTableView().get_selectedItems().length == 0)
            radalert('<%= GetGlobalResourceObject("Translation", "JavaRecordPleaseSelectRecord") %>');
        else
            radconfirm('<%= GetGlobalResourceObject("Translation", "JavaRecordAreYouSure") %>', function (ok) { if (ok) $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Delete1"); });
    }

    function ShowEditForm()
    {
        if ($get("<%= chklocked1.ClientID %>").value == "locked")
            return;
        var items = $find("<%= RadGrid1.ClientID %>").get_masterTableView().get_selectedItems();
        if (items.length != 1)
            radalert('<%= GetGlobalResourceObject("Translation", "JavaAntivirusPleaseSelect") %>');
        else
            radopen("../Schedule/EditAntivirusSch.aspx?type=1&index=" + items[0].getDataKeyValue("Index"), "ScheduleDialog");
    }

    // The dialogs' CloseAndRebind: the grid shows the added or edited rule.
    function refreshGrid(arg)
    {
        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate1" : "Rebind1");
    }

    function stoolmain_ClientButtonClicked(sender, eventArgs)
    {
        switch (eventArgs.get_item().get_value())
        {
            case "Save":
                changed = false;
                $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("SaveCurrent1");
                break;
            case "Add new Antivirus Update Schedule Task":
                if ($get("<%= chklocked1.ClientID %>").value != "locked")
                    radopen("../Schedule/InsertAntivirusSch.aspx?type=1", "ScheduleDialog");
                break;
            case "Edit Antivirus Update Schedule Task":
                ShowEditForm();
                break;
            case "Delete Antivirus Update Schedule Task":
                CheckSelectedItems1();
                break;
            case "Refresh Antivirus Update Schedule Task":
                $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("RebindGrid1");
                break;
        }
    }

    function LockSetting1(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
        {
            DisableToolbar(toolbar);
            $get("<%= chken.ClientID %>").disabled = true;
            $get("<%= lblchken.ClientID %>").disabled = true;
        }
        else
        {
            EnableToolbar(toolbar);
            $get("<%= chken.ClientID %>").removeAttribute('disabled');
            $get("<%= lblchken.ClientID %>").removeAttribute('disabled');
        }
    }

    function LockSetting3(toolbar, toolbarItem)
    {
        if (toolbarItem.get_isChecked())
        {
            DisableToolbar(toolbar);
            $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("DisableGrid1");
        }
        else
        {
            EnableToolbar(toolbar);
            if (toolbar.get_items().getItem(0).get_isChecked())
                $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("EnableGrid1");
            else
                $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("DisableGrid1");
        }
    }

    function pageLoad(sender, eventArgs)
    {
        ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%= ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
    }

    window.onload = function()
    {
        window.parent.SetSelectedNode("System Antivirus");
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked">
        <Items>
            <telerik:RadToolBarButton SkinID="Save" Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ToolTip="<%$ Resources:Translation, AntiVirusSaveSystemAntiVirus %>" />
            <telerik:RadToolBarButton IsSeparator="true" />
            <telerik:RadToolBarDropDown SkinID="AddNew" Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>">
                <Buttons><telerik:RadToolBarButton Value="Add new Antivirus Update Schedule Task" Text="<%$ Resources:Translation, AntiVirusUpdateScheduleTask %>" ToolTip="<%$ Resources:Translation, AntiVirusAddNewScheduleTask %>" /></Buttons>
            </telerik:RadToolBarDropDown>
            <telerik:RadToolBarDropDown SkinID="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>">
                <Buttons><telerik:RadToolBarButton Value="Edit Antivirus Update Schedule Task" Text="<%$ Resources:Translation, AntiVirusUpdateScheduleTask %>" ToolTip="<%$ Resources:Translation, AntiVirusEditSheduleTask %>" /></Buttons>
            </telerik:RadToolBarDropDown>
            <telerik:RadToolBarDropDown SkinID="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>">
                <Buttons><telerik:RadToolBarButton Value="Delete Antivirus Update Schedule Task" Text="<%$ Resources:Translation, AntiVirusUpdateScheduleTask %>" ToolTip="<%$ Resources:Translation, AntivirusPgDeleteSystem %>" /></Buttons>
            </telerik:RadToolBarDropDown>
            <telerik:RadToolBarDropDown SkinID="Refresh" Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>">
                <Buttons><telerik:RadToolBarButton Value="Refresh Antivirus Update Schedule Task" Text="<%$ Resources:Translation, AntiVirusUpdateScheduleTask %>" ToolTip="<%$ Resources:Translation, AntiVirusRefreshSheduleTask %>" /></Buttons>
            </telerik:RadToolBarDropDown>
        </Items>
    </telerik:RadToolBar>
    <div id="container1" runat="server" class="form-area0">
        <input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this);" />
        <label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "AntiVirusEnableAntiVirus") %></label>
        <asp:Image ID="im1" runat="server" SkinID="Info" />
        <input type="hidden" id="chken_hiddeninp" runat="server" />
        <hr />
        <telerik:RadToolTip ID="tt1" runat="server" TargetControlID="im1" ShowEvent="OnClick" HideEvent="LeaveToolTip">
            <uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
        </telerik:RadToolTip>
    </div>
    <telerik:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1" SelectedIndex="0">
        <Tabs>
            <telerik:RadTab Value="General" Text="<%$ Resources:Translation, GeneralLblSvrGeneral %>" Selected="true" />
            <telerik:RadTab Value="Update" Text="<%$ Resources:Translation, GeneralLblSvrUpdate %>" />
        </Tabs>
    </telerik:RadTabStrip>
    <telerik:RadMultiPage ID="RadMultiPage1" runat="server" SelectedIndex="0">
        <telerik:RadPageView ID="PageViewGeneral" runat="server">
            <asp:Panel ID="panel1" runat="server" CssClass="normal-text" Width="400px" GroupingText="<%$ Resources:Translation, GeneralLblSvrVersion %>">
                <table>
                    <tr><td><span class="normal-text"><%= GetGlobalResourceObject("Translation", "AntispamLblSvrEngineVersion") %></span></td><td><asp:Label ID="lblengvs" runat="server" CssClass="normal-text" /></td></tr>
                    <tr><td><span id="Span2" runat="server" class="normal-text"><%= GetGlobalResourceObject("Translation", "AntispamLblSvrDataVersion") %></span></td><td><asp:Label ID="lbldbvs" runat="server" CssClass="normal-text" /></td></tr>
                    <tr><td><span id="Span3" runat="server" class="normal-text"><%= GetGlobalResourceObject("Translation", "AntispamLblSvrLastVersion") %></span></td><td><asp:Label ID="lbllastchecked" runat="server" CssClass="normal-text" /></td></tr>
                </table>
            </asp:Panel>
        </telerik:RadPageView>
        <telerik:RadPageView ID="PageViewUpdate" runat="server">
            <div class="formlabel"><%= GetGlobalResourceObject("Translation", "AntispamLblSvrUpdateSchedule") %> <asp:Image ID="im3" runat="server" SkinID="Info" /></div>
            <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowMultiRowSelection="True" AllowSorting="True"
                AllowFilteringByColumn="True" AutoGenerateColumns="False" onkeydown="RadGrid1_KeyDown(event)"
                OnNeedDataSource="RadGrid1_NeedDataSource" OnDataBound="RadGrid1_DataBound" OnGroupsChanging="RadGrid1_GroupsChanging">
                <ClientSettings AllowKeyboardNavigation="True"><Selecting AllowRowSelect="True" /><ClientEvents OnRowContextMenu="RadGrid1_RowContextMenu" OnRowDblClick="RadGrid1_RowDblClick" /></ClientSettings>
                <MasterTableView DataKeyNames="Index" ClientDataKeyNames="Index">
                    <Columns>
                        <telerik:GridBoundColumn DataField="Day" UniqueName="Day" HeaderText="<%$ Resources:Translation, GeneralLblDay %>" />
                        <telerik:GridBoundColumn DataField="When" UniqueName="When" HeaderText="<%$ Resources:Translation, GeneralLblSvrWhen %>" />
                        <telerik:GridBoundColumn DataField="Between" UniqueName="Between" HeaderText="<%$ Resources:Translation, GeneralLblSvrBetween %>" />
                        <telerik:GridBoundColumn DataField="Index" UniqueName="Index" Visible="false" HeaderText="<%$ Resources:Translation, GeneralLblSvrIndex %>" />
                    </Columns>
                </MasterTableView>
            </telerik:RadGrid>
            <telerik:RadToolTip ID="tt3" runat="server" TargetControlID="im3" ShowEvent="OnClick" HideEvent="LeaveToolTip">
                <uc1:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
            </telerik:RadToolTip>
        </telerik:RadPageView>
    </telerik:RadMultiPage>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" />
    <input type="hidden" id="chklocked1" runat="server" />
    <input type="hidden" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" runat="server" value="<%$ Resources:Translation, JavaGeneralSettingIfYouContinue %>" />
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="ScheduleDialog" runat="server" Width="500px" Height="300px" Modal="true" Title="<%$ Resources:Translation, AntiVirusScheduleDialog %>" />
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <telerik:RadContextMenu ID="RadContextMenu1" runat="server" OnClientItemClicked="RadContextMenu1_ClientItemClicked">
        <Items>
            <telerik:RadMenuItem Value="Edit" Text="<%$ Resources:Translation, GeneralLblSvrEdit %>" />
            <telerik:RadMenuItem Value="Delete" Text="<%$ Resources:Translation, GeneralLblSvrDelete %>" />
        </Items>
    </telerik:RadContextMenu>
    </form>
</body>
</html>
