<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Domain_LookupContact" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "ContactPgLookup") %></title>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AllowPaging="true" AllowMultiRowSelection="true" AutoGenerateColumns="false"
        OnNeedDataSource="RadGrid1_NeedDataSource">
        <MasterTableView ClientDataKeyNames="Name,Email,UID">
            <Columns>
                <telerik:GridBoundColumn DataField="Name" UniqueName="Name" HeaderText="<%$ Resources:Translation, GeneralLblSvrName %>" />
                <telerik:GridBoundColumn DataField="Email" UniqueName="Email" HeaderText="<%$ Resources:Translation, GeneralLblSvEmailAddress %>" />
                <telerik:GridBoundColumn DataField="UID" UniqueName="UID" HeaderText="UID" Visible="false" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <input type="button" value="<%$ Resources:Translation, GeneralLblSvrClose %>" id="cmdclose" runat="server" onclick="CloseLookup();" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    </form>
</body>
</html>
