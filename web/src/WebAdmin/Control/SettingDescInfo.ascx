<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SettingDescInfo.ascx.cs" Inherits="WebAdmin_Control_SettingDescInfo" %><%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<div>
    <telerik:RadTextBox ID="txt" runat="server" TextMode="MultiLine"
        Rows="5"
        Width="300px"
        ReadOnly="true" />
</div>
