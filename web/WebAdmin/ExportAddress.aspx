<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_ExportAddress" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title>Export Address Book</title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    var RadAjaxManager1;
	var webrequest = null;

    function pageLoad(sender, eventArgs)
    {
        RadAjaxManager1 = "<%= RadAjaxManager1.ClientID %>";
    }

    // The export's replies: the file is downloaded through the export handler (folder: the export's folder id), or its error is shown.
    function OpenContactFile(folder)
    {
        window.location.href = "ExportHandler.ashx?folder=" + folder;
    }

    function DisplayError(message)
    {
        radalert(message);
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="RadScriptManager1" runat="server" AsyncPostBackTimeout="1800" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <asp:Panel ID="Panel1" runat="server">
		<table style="width:580px;height:680px;">
			<tr>
				<td>
					<h1>Export The file</h1>
                </td>
            </tr>
        </table>
	</asp:Panel>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="Panel1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
	<telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server">
    </telerik:RadAjaxLoadingPanel>
    </form>
</body>
</html>
