<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_ContactImport1" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "ContactPgLblSvrImportContactTitle") %></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    var comboHidden;
	var webrequest = null;

    function pageLoad(sender, eventArgs)
    {
        comboHidden = "<%= comboHidden.ClientID %>";
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" AsyncPostBackTimeout="1800">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.ContactImport1.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table id="container" runat="server">
        <tr>
            <td nowrap="nowrap" valign="top">
                <asp:Label ID="lblerror" runat="server" CssClass="note-text" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <span class="formlabel" runat="server"><%= GetGlobalResourceObject("Translation", "ImportPgSvrMapField") %></span>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <div style="overflow-y: scroll; height: 255px; width: 430px;">
                    <telerik:RadGrid ID="RadGrid1" runat="server" ShowStatusBar="true" GridLines="None"
                        HorizontalAlign="NotSet" AllowMultiRowEdit="false" AllowMultiRowSelection="true"
                        AutoGenerateColumns="false" OnNeedDataSource="RadGrid1_NeedDataSource"
                        OnItemDataBound="RadGrid1_ItemDataBound">
                        <MasterTableView ClientDataKeyNames="torlanorField,csvField" DataKeyNames="torlanorField,csvField">
                            <RowIndicatorColumn>
                                <HeaderStyle Width="20px" />
                            </RowIndicatorColumn>
                            <ExpandCollapseColumn>
                                <HeaderStyle Width="20px" />
                            </ExpandCollapseColumn>
                            <Columns>
                                <telerik:GridBoundColumn DataField="torlanorField" UniqueName="torlanorField"
                                    HeaderText="<%$ Resources:Translation, ImportPgTorlaNorField %>" />
                                <telerik:GridTemplateColumn DataField="csvField" UniqueName="csvField" SortExpression="csvField"
                                    GroupByExpression="csvField [csvField] Group By csvField" DataType="System.String"
                                    FilterListOptions="VaryByDataType" HeaderText="<%$ Resources:Translation, ImportPgSvrImportField %>">
                                    <ItemTemplate>
                                        <telerik:RadComboBox ID="cbcsv" runat="server" OnClientDropDownOpening="cbcsv_ClientDropDownOpening">
                                        </telerik:RadComboBox>
                                        <asp:HiddenField ID="csvFieldHidden" runat="server" Value='<%# Eval("csvField") %>' />
                                    </ItemTemplate>
                                </telerik:GridTemplateColumn>
                            </Columns>
                        </MasterTableView>
                    </telerik:RadGrid>
                    <asp:HiddenField ID="comboHidden" runat="server" />
                </div>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" valign="top">
                <asp:Button ID="cmdfinish" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrFinish %>" OnClick="cmdfinish_Click" />
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdfinish">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="container" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    </form>
</body>
</html>
