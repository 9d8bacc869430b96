<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_Open" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>" style="height: 100%; padding: 0; margin: 0;">
<head runat="server"><title><%= GetGlobalResourceObject("Translation", "GeneralLblMail") %></title><telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
	var RadToolBar1;
	var table5;
    var RadAjaxManager1;
    var errflag;
	var webrequest = null;
    
    function pageLoad(sender, eventArgs)
    {
		RadToolBar1 = "<%= RadToolBar1.ClientID %>";
		table5 = "<%= table5.ClientID %>";
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
        errflag = "<%= errflag.ClientID %>";
    }
    </script>
</telerik:RadScriptBlock></head>
<body style="background:#fff; height: 100%; padding: 0; margin: 0;">
    <form id="form1" runat="server" style="height: 100%; padding: 0; margin: 0;">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.Open.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Shortcut.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <asp:Label ID="lblerror" runat="server" Visible="false"></asp:Label>
    <div id="container" runat="server" style="width: 100%;">
        <table width="100%">
            <tr id="rowtb" runat="server" visible="false">
                <td>
                    <telerik:RadToolBar ID="RadToolBar1" runat="server" OnClientButtonClicked="RadToolBar1_ClientButtonClicked" style="width: 100%;"></telerik:RadToolBar>
                    <br />
                    <br />
                </td>
            </tr>
        </table>
        <table id="table1" runat="server" width="100%" border="1" style="border-color: Gray;">
            <tr id="rowHighlight" runat="server" visible="false">
                <td nowrap="nowrap" valign="top">
                  <asp:Label ID="lblHighlight" runat="server"></asp:Label>
                </td>
            </tr>
            <tr id="rowPriority" runat="server" visible="false">
                <td colspan="2">
                    <asp:Label ID="lblPriority" runat="server"></asp:Label>
                </td>
            </tr>
        </table>
        <table id="table2" runat="server" width="100%" class="info-table1">
            <tr>
                <td valign="top">
                    <asp:Label ID="lblSubject" runat="server" CssClass="subjecttext"></asp:Label>
                </td>
            </tr>
        </table>
		<table id="table3" runat="server" width="100%" class="info-table">
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_From") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lblFrom" runat="server" CssClass="spantext3"></asp:Label>
                    <a href="javascript:;" onclick="return OpenContactList('from');" class="hyperlink-open"><%= GetGlobalResourceObject("Translation", "ContactPgAddToContact") %></a>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_Sent") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lblDateSent" runat="server" CssClass="spantext3"></asp:Label>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_Received") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lblDateReceive" runat="server" CssClass="spantext3"></asp:Label>
                </td>
            </tr>
            <tr>
                <td nowrap="nowrap" valign="top">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_To") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lblTo" runat="server" CssClass="spantext3"></asp:Label>
                    <a href="javascript:;" onclick="return OpenContactList('to');" class="hyperlink-open"><%= GetGlobalResourceObject("Translation", "ContactPgAddToContact") %></a>
                </td>
            </tr>
            <tr id="rowCC" runat="server" visible="false">
                <td nowrap="nowrap" valign="top">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_Cc") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lblCC" runat="server" CssClass="spantext3"></asp:Label>
                    <a href="javascript:;" onclick="return OpenContactList('cc');" class="hyperlink-open"><%= GetGlobalResourceObject("Translation", "ContactPgAddToContact") %></a>
                </td>
            </tr>
            <tr id="rowBCC" runat="server" visible="false">
                <td nowrap="nowrap" valign="top">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_Bcc") %></span>
                </td>
                <td valign="top">
                    <asp:Label ID="lblBCC" runat="server" CssClass="spantext3"></asp:Label>
                    <a href="javascript:;" onclick="return OpenContactList('bcc');" class="hyperlink-open"><%= GetGlobalResourceObject("Translation", "ContactPgAddToContact") %></a>
                </td>
            </tr>
        </table>
        <table id="table4" runat="server" width="100%" class="attach-table">
            <tr id="rowAttach" runat="server" visible="false">
                <td nowrap="nowrap" valign="top" style="width: 120px;">
                    <span class="spantext" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLbSvr_Attachment") %></span>
				</td>
                <td valign="top">
                    <div id="attchdiv" runat="server" class="attachField" style="display: inline; height: 100%;">
                        <asp:Literal ID="lblAttach" runat="server"></asp:Literal>
                    </div>
                    <div class="attachField" style="height: 100%;">
                        <asp:Literal ID="lblAttach1" runat="server"></asp:Literal>
                    </div>
                </td>
            </tr>
        </table>
		<div id="table5" runat="server" style="height: 100%; padding: 0; margin: 0;">
		    <asp:Literal ID="lblBody" runat="server"></asp:Literal>
		    <br />
		    <br />
		    <div id="imgattch" runat="server" visible="false"></div>
		</div>
    </div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" EnablePageHeadUpdate="false" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="container" LoadingPanelID="RadAjaxLoadingPanel1" />
                    <telerik:AjaxUpdatedControl ControlID="lblerror" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="RadToolBar1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="lblerror" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
	<telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Top">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Windows>
            <telerik:RadWindow ID="ContactDialog" runat="server" Height="300px" Width="400px" Left="250px"
                ReloadOnShow="true" ShowContentDuringLoad="true" Modal="true" style="display:none;"
                Behaviors="Default" InitialBehaviors="None" NavigateUrl="" Top="50px" VisibleStatusbar="false"
                Title="<%$ Resources:Translation, TextDirection %>">
            </telerik:RadWindow>
        </Windows>
        <Localization OK="<%$ Resources:Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources:Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" No="<%$ Resources:Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    <input type="hidden" id="errflag" runat="server" />
    </form>
</body>
</html>
