<%@ Page Language="C#" AutoEventWireup="true" MaintainScrollPositionOnPostBack="true" Inherits="WebMail_FullName" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%=GetGlobalResourceObject("Translation","GeneralLblSvrFullName")%></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script lang="javascript" type="text/javascript">
        DropDownNameTitle = "<%=DropDownNameTitle.ClientID%>";
        txtNameFirst = "<%=txtNameFirst.ClientID%>";
        txtNameMiddle = "<%=txtNameMiddle.ClientID%>";
        txtNameLast = "<%=txtNameLast.ClientID%>";
        DropDownNameSuffix = "<%=DropDownNameSuffix.ClientID%>";
    function QueryStringValue(name)
    {
            var match = new RegExp('[?&]' + name + '=([^&]*)').exec(window.location.search);
            return match ? decodeURIComponent(match[1]) : '';
    }
    function UpdateParent()
    {
            try
            {
                if (document.getElementById(DropDownNameTitle) != null)
                top.window.opener.document.getElementById(QueryStringValue('DropDownNameTitle')).value = $find(DropDownNameTitle).get_text()
                if (document.getElementById(txtNameFirst) != null)
                top.window.opener.document.getElementById(QueryStringValue('txtNameFirst')).value = document.getElementById(txtNameFirst).value
                if (document.getElementById(txtNameMiddle) != null)
                top.window.opener.document.getElementById(QueryStringValue('txtNameMiddle')).value = document.getElementById(txtNameMiddle).value
                if (document.getElementById(txtNameLast) != null)
                top.window.opener.document.getElementById(QueryStringValue('txtNameLast')).value = document.getElementById(txtNameLast).value
                if (document.getElementById(DropDownNameSuffix) != null)
                top.window.opener.document.getElementById(QueryStringValue('DropDownNameSuffix')).value = $find(DropDownNameSuffix).get_text()
            }
            catch(ex){}
            try{top.window.opener.focus();}catch(ex){}
                top.window.close();
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.FullName.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table width="100%">
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation","GeneralLbSvr_Title")%></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadComboBox ID="DropDownNameTitle" runat="server" Width="280px" AllowCustomText="true" MarkFirstMatch="true" />
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation","GeneralLbSvr_First")%></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtNameFirst" runat="server" />
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation","GeneralLbSvr_Middle")%></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtNameMiddle" runat="server" />
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation","GeneralLbSvr_Last")%></span></td>
            <td nowrap="nowrap" valign="top">
                <asp:TextBox ID="txtNameLast" runat="server" />
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation","GeneralLbSvr_Suffix")%></span></td>
            <td nowrap="nowrap" valign="top">
                <telerik:RadComboBox ID="DropDownNameSuffix" runat="server" Width="280px" AllowCustomText="true" MarkFirstMatch="true" />
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top"></td>
            <td nowrap="nowrap" valign="top">
                <input type="button" id="cmdok" runat="server" value="<%$ Resources:Translation, GeneralLblSvrOk %>" onclick="UpdateParent();"/>
                <input type="button" id="cmdcancel" runat="server" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="CloseWindow();"/>
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
