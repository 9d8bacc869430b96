<%@ Page AutoEventWireup="false" Inherits="WebAdmin_User_Setting_Webmail" Language="C#" MaintainScrollPositionOnPostBack="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" dir='<%=Convert.ToString(GetGlobalResourceObject("Translation","TextDirection"))%>'>
<head runat="server">
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager runat="server" ID="scm">
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" Runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" Skin="Metro" DecoratedControls="All" />
    <telerik:RadToolBar runat="server" ID="stoolmain">
    </telerik:RadToolBar>
    <telerik:RadTabStrip runat="server" ID="RadTabStrip1" Orientation="HorizontalTop"
        Skin="Metro" MultiPageID="RadMultiPage1">
    </telerik:RadTabStrip>
    <telerik:RadMultiPage runat="server" ID="RadMultiPage1">
    </telerik:RadMultiPage>
	<asp:CheckBox ID="currStatus" runat="server" Style="display: none" Checked="False" />
    <asp:Literal ID="currErr" runat="server" Visible="false"></asp:Literal>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server">
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel runat="server" ID="RadAjaxLoadingPanel1" Skin="Metro">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager runat="server" ID="Singleton" EnableViewState="False" Skin="Metro">
    </telerik:RadWindowManager>
	<input type="hidden" runat="server" name="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" id="ScriptScriptMisc_JavaGeneralSettingIfYouContinue" value='<%=Convert.ToString(GetGlobalResourceObject("Translation","JavaGeneralSettingIfYouContinue"))%>' />
    </form>
</body>
</html>
