<%@ Page Language="C#" AutoEventWireup="true" EnableViewStateMac="true" EnableViewState="true" Inherits="WebAdmin_ImportUser1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" dir='<%=GetGlobalResourceObject("Translation", "TextDirection") %>'>
<head runat="server">
    <title>
        <%=GetGlobalResourceObject("Translation", "ImportUserPgSvrTitleImportUser")%>
    </title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">

    <script type="text/javascript">
    var comboHidden;
	var webrequest = null;

    function pageLoad(sender, eventArgs)
    {
        comboHidden = "<%=comboHidden.ClientID%>";
    }

    </script>

</telerik:RadScriptBlock>
</head>
<body  class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" AsyncPostBackTimeout="1800">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.ContactImport1.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" 
        >
    </telerik:RadFormDecorator>
    <table id="container" runat="server">
        <tr>
            <td nowrap valign="top">
                <asp:Label ID="lblerror" runat="server"  Visible="false" CssClass="note-text"></asp:Label>
            </td>
        </tr>
        <tr>
            <td nowrap valign="top">
                <span class="formlabel"><%=GetGlobalResourceObject("Translation", "ImportPgSvrMapField")%></span>
            </td>
        </tr>
        <tr>
            <td nowrap valign="top">
                <div style="overflow-y: scroll; height: 255px; width: 430px;">
                    <telerik:RadGrid ID="RadGrid1" runat="server"  ShowStatusBar="true"
                        GridLines="None" AllowMultiRowEdit="false" AllowMultiRowSelection="True" AutoGenerateColumns="False"
                        OnNeedDataSource="RadGrid1_NeedDataSource" OnItemDataBound="RadGrid1_ItemDataBound" >
                        <MasterTableView ClientDataKeyNames="torlanorField,csvField" DataKeyNames="torlanorField,csvField">
                            <RowIndicatorColumn>
                                <HeaderStyle Width="20px" />
                            </RowIndicatorColumn>
                            <ExpandCollapseColumn>
                                <HeaderStyle Width="20px" />
                            </ExpandCollapseColumn>
                            <Columns>
                                <telerik:GridBoundColumn DataField="torlanorField" UniqueName="torlanorField" HeaderText="<%$ Resources:Translation, ImportPgTorlaNorField %>">
                                </telerik:GridBoundColumn>
                                <telerik:GridTemplateColumn DataField="csvField" UniqueName="csvField" SortExpression="csvField"
                                    GroupByExpression="csvField [csvField] Group By csvField" DataType="System.String" FilterListOptions="VaryByDataTypeAllowCustom" HeaderText="<%$ Resources:Translation, ImportPgSvrImportField %>">
                                    <ItemTemplate>
                                        <telerik:RadComboBox ID="cbcsv" runat="server" OnClientDropDownOpening="cbcsv_ClientDropDownOpening" >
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
            <td nowrap valign="top">
                <asp:Button ID="cmdfinish" runat="server" Text='<%#Convert.ToString(GetGlobalResourceObject("Translation", "GeneralLblSvrFinish"))%>'
                     OnClick="cmdfinish_Click" />
            </td>
        </tr>
    </table>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" >
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdfinish">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="container" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="cbcsv">
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
        EnableSkinTransparency="true">
    </telerik:RadAjaxLoadingPanel>
    </form>
</body>
</html>
