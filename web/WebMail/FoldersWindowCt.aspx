<%@ Page MaintainScrollPositionOnPostback="true" Culture="auto" UICulture="auto" Language="C#" Inherits="WebMail_FoldersWindowCt" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="radW" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" dir="<%=GetGlobalResourceObject("Translation","TextDirection")%>" style="height: 100%; padding: 0; margin: 0;">
<head runat="server">
<title><%=GetGlobalResourceObject("Translation","GeneralLbSvr_MoveItems")%></title>
    <radW:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    var tv;
    
    function pageLoad(sender, eventArgs)
    {
        tv = $find("<%=tv.ClientID%>");
    }
    </script>
    </radW:RadScriptBlock>
</head>
<body class="admin" style="height: 100%; padding: 0; margin: 0;">
    <form id="form1" style="height: 100%; padding: 0; margin: 0; overflow: hidden" runat="server">
    <radW:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.FoldersWindowCt.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </radW:RadScriptManager>
    <radW:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<radW:RadFormDecorator id="RadFormDecorator1" runat="server"></radW:RadFormDecorator>
	<br/>
	<span id="Span1" runat="server" class="normal-text"><%=GetGlobalResourceObject("Translation","FolderWindowPgMoveSelectedMail")%></span>
	<telerik:RadSplitter ID="RadSplitter1" runat="server" Width="100%" 
        Height="100%" HeightOffset="20" VisibleDuringInit="false">
	    <telerik:radpane ID="RadPane1" Width="80%" Scrolling="Both" runat="server">
	        <radW:RadTreeView ShowLineImages="false" ID="tv" runat="server"></radW:RadTreeView>
	    </telerik:radpane>
	    <telerik:radpane ID="RadPane2" Width="20%" scrolling="none" runat="server">
	        <input id="cmdok" type="button" style="width: 55px" onclick="Move();" value='<%=GetGlobalResourceObject("Translation","GeneralLblSvrOk")%>' runat="server"/><br />
            <input id="cmdcancel" type="button" causesvalidation="false" onclick="Cancel();" value='<%=GetGlobalResourceObject("Translation","GeneralLblSvrCancel")%>' runat="server"/>
	    </telerik:radpane>
	</telerik:RadSplitter>
    </form>
</body>
</html>
