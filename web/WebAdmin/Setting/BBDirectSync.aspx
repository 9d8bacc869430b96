<%@ Page Language="C#" AutoEventWireup="true" MaintainScrollPositionOnPostBack="true"
    Inherits="WebAdmin_Setting_BBDirectSync" Title="<%$ Resources:Translation, GeneralLblSvrBBDirectSync %>" %>

<%@ Import Namespace="System.Reflection" %>
<%@ Import Namespace="System.Diagnostics" %>

<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc2" %>
<%@ Register Assembly="TorlaNorWeb" Namespace="ASP" TagPrefix="uc1" %>

<%@ Register assembly="Telerik.Web.UI, Version=2009.1.402.35, Culture=neutral, PublicKeyToken=121fae78165ba3d4" namespace="Telerik.Web.UI" tagprefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title></title>
    
    <telerik:RadScriptBlock runat="server" ID="RadScriptBlock1">
        <script language="javascript" type="text/javascript">
    
    /*============= START OF NEWER ADMIN LAYOUT UTILITIES ===================*/
    
    function stoolmain_ClientButtonClicked(sender, args)
    {
	    changed = true;
	    
	    var c1 = $find("<%=sinfo1.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck1 = $find("<%=sinfo1.ToolbarID %>").get_items().getItem(1).get_isChecked();
		var c2 = $find("<%=sinfo2.ToolbarID %>").get_items().getItem(6).get_isChecked();
		var lck2 = $find("<%=sinfo2.ToolbarID %>").get_items().getItem(1).get_isChecked();

		if ((!c1 && lck1) || (!c2 && lck2))
	        CheckLocked();
	        
	    else
		{
			changed = false;
	        $find("<%=RadAjaxManager1.ClientID %>").ajaxRequest("SaveCurrent1");
		}
    }
    
    function CheckLocked()
	{
		var LockSet = '<%=GetGlobalResourceObject("Translation", "JavaUserDoYouReally") %>';
		var Confirm = '<%=GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply") %>';

		radconfirm(LockSet, ConfirmLock, 380, 100, null, Confirm);
	}
    
    function ConfirmLock(arg)
	{
		if (arg == true)
		{
			changed = false;
			$find("<%=RadAjaxManager1.ClientID %>").ajaxRequest("SaveCurrent1");
	        $find("<%=txtport.ClientID %>").disable();
	        $find("<%=txtldapport.ClientID %>").disable();
	        $find("<%=txthostname.ClientID %>").disable();
	    }
	    
	    else
	    {
	        EnableToolbar(toolbar);
	        $find("<%=txtport.ClientID %>").enable();
	        $find("<%=txtldapport.ClientID %>").enable();
	        $find("<%=txthostname.ClientID %>").enable();
	    }
	}
	
	function LockSetting2(toolbar, toolbarItem)
	{
	    if (toolbarItem.get_isChecked())
		{
			DisableToolbar(toolbar);
			$find("<%=txtauthls.ClientID %>").disable();
		}

		else
		{
		    EnableToolbar(toolbar);
		    if (toolbar.get_items().getItem(0).get_isChecked())
		        $find("<%=txtauthls.ClientID %>").enable();

		    else
		        $find("<%=txtauthls.ClientID %>").enable();
		}
	}
	
	/*=======================================================================*/

	function pageLoad(sender, eventArgs)
	{
		ScriptScriptMisc_JavaGeneralSettingIfYouContinue = "<%=ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID %>";
	}

	window.onload = function()
    {
        window.parent.SetSelectedNode("System BBDirectSync");
    }
    </script>
    </telerik:RadScriptBlock>
    
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager runat="server" ID="scm">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
    <telerik:RadFormDecorator runat="server" ID="RadFormDecorator1" />
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked" style="width: 100%;">
        <CollapseAnimation Duration="200" Type="OutQuint" />
        <Items>
            <telerik:RadToolBarButton runat="server" SkinID="Save" Value="Save" Text='<%$Resources:Translation, GeneralLblSvrSave%>'
                ToolTip='<%$Resources:Translation, BBDirectSyncPgTlpSaveSystem%>' />
        </Items>
    </telerik:RadToolBar>
    <div id="maincontainer" runat="server" class="form-area0">
        <div class="formlabel" runat="server">
            <%=GetGlobalResourceObject("Translation", "BBDirectSyncPgLblSvrConfig")%>
            <asp:Image ID="imconfig" runat="server" SkinID="Info"/>
        </div>
        <table>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel1" runat="server">Listening port</span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtport" runat="server" Width="200px"
                        MinValue="0" Type="Number">
                        <NumberFormat DecimalDigits="0"></NumberFormat>
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
			        <asp:Image ID="imconfig1" runat="server" SkinID="Info"/>
                </td>
            </tr>
            <tr runat="server" visible="false">
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel1">LDAP server port</span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadNumericTextBox ID="txtldapport" runat="server" Width="200px"
                        MinValue="0" Type="Number">
                        <NumberFormat DecimalDigits="0"></NumberFormat>
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadNumericTextBox>
			        <asp:Image ID="imconfig2" runat="server" SkinID="Info"/>
                </td>
            </tr>
            <tr runat="server" visible="false">
                <td nowrap="nowrap" valign="top">
                    <span class="formlabel1">Hosting server</span></td>
                <td nowrap="nowrap" valign="top">
                    <telerik:RadTextBox ID="txthostname" runat="server" Width="200px">
                        <ClientEvents OnKeyPress="radtxt_KeyPress" />
                    </telerik:RadTextBox>
			        <asp:Image ID="imconfig3" runat="server" SkinID="Info"/>
                </td>
            </tr>
        </table>
        <telerik:RadToolTip ID="ttconfig" runat="server" 
            TargetControlID="imconfig" ShowEvent="OnMouseOver" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
			<uc1:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
		 </telerik:RadToolTip>
		 <telerik:RadToolTip ID="ttconfig1" runat="server" 
            TargetControlID="imconfig1" ShowEvent="OnMouseOver" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
		    <uc2:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
	    </telerik:RadToolTip>
	    <telerik:RadToolTip ID="ttconfig2" runat="server" 
            TargetControlID="imconfig2" ShowEvent="OnMouseOver" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
		    <uc2:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" visible="false" />
	    </telerik:RadToolTip>
	    <telerik:RadToolTip ID="ttconfig3" runat="server" 
            TargetControlID="imconfig3" ShowEvent="OnMouseOver" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
		    <uc2:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" visible="false" />
	    </telerik:RadToolTip>
	    <br />
		<div class="formlabel" runat="server">
			<%=GetGlobalResourceObject("Translation", "BBDirectSyncPgLblSvrAuthList")%>
			<asp:Image ID="imauthlist" runat="server" SkinID="Info"/>
		</div>
		<telerik:RadTextBox ID="txtauthls" runat="server" Width="320px" Height="120px" TextMode="MultiLine">
            <ClientEvents OnKeyPress="radtxt_KeyPress" />
        </telerik:RadTextBox>
		<telerik:RadToolTip ID="ttauthlist" runat="server" 
            TargetControlID="imauthlist" ShowEvent="OnMouseOver" Position="TopCenter" RelativeTo="Element" 
            Animation="None" IsClientID="False" ShowCallout="False" HideEvent="LeaveToolTip">
			<uc1:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
		</telerik:RadToolTip>
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server"
        UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="stoolmain" 
                        LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="maincontainer" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="True" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager runat="server" ID="Singleton">
        <Localization 
            OK='<%$Resources:Translation, GeneralLblSvrOk%>' 
            Cancel='<%$Resources:Translation, GeneralLblSvrCancel%>' 
            Close='<%$Resources:Translation, GeneralLblSvrClose%>' 
            Maximize='<%$Resources:Translation, GeneralLblSvrMaximize%>' 
            Minimize='<%$Resources:Translation, GeneralLblSvrMinimize%>' 
            No='<%$Resources:Translation, GeneralLblSvrNo%>' 
            Yes='<%$Resources:Translation, GeneralLblSvrYes%>' 
            PinOff='<%$Resources:Translation, GeneralLblSvrPinOff%>' 
            PinOn='<%$Resources:Translation, GeneralLblSvrPinOn%>' 
            Reload='<%$Resources:Translation, GeneralLblSvrReLoad%>' 
            Restore='<%$Resources:Translation, GeneralLblSvrRestore%>'/>
    </telerik:RadWindowManager>
    <input type="hidden" runat="server" value='<%$Resources:Translation, JavaGeneralSettingIfYouContinue%>' id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" />
    </form>
</body>
</html>
