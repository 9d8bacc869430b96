<%@ Page Language="C#" MaintainScrollPositionOnPostBack="true" Title="<%$ Resources:Translation, GeneralLblSvrHeader %>"
    AutoEventWireup="true" Inherits="WebAdmin_Setting_Message_Rule_MsgRuleConditionHeader" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
        <script type="text/javascript" src="MsgRuleDialog.js"></script>
        <script type="text/javascript">
            function on_dialog_load(sender, args)
            {
                var dialog_args = GetDialogArgs(sender);
            }

            function CancelEdit()
            {
                CloseWindow();
            }
        </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" DecoratedControls="All"
        EnableRoundedCorners="false" />
    <div class="normal-text">
        <%=GetGlobalResourceObject("Translation", "MessageRulePgLblHeaderOneHeaderLine")%>
    </div>
    <br />
    <asp:CheckBox ID="chk" runat="server" Text='<%$ Resources: Translation, MessageRulePgLblCaseSensitive %>'>
    </asp:CheckBox>
    <br />
    <telerik:RadTextBox ID="txt" runat="server" TextMode="MultiLine" Width="300px" Height="260px">
    </telerik:RadTextBox>
    <br />
    <asp:Button ID="cmdsave" Text='<%$ Resources: Translation, GeneralLblSvrOk %>' Style="width: 50px;"
        runat="server" OnClick="cmdsave_Click"></asp:Button>
    <input id="cmdcancel" type="button" runat="server" causesvalidation="false" onclick="CancelEdit();"
        value='<%$ Resources: Translation, GeneralLblSvrCancel %>' />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" UpdatePanelsRenderMode="Inline">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="cmdsave">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="cmdsave"></telerik:AjaxUpdatedControl>
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" EnableSkinTransparency="true"
        BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
	<telerik:RadWindowManager 
		ID="Singleton" 
        runat="server">
		<Localization OK='<%$ Resources: Translation, GeneralLblSvrOk %>'
            Cancel='<%$ Resources: Translation, GeneralLblSvrCancel %>' Close='<%$ Resources: Translation, GeneralLblSvrClose %>'
            Maximize='<%$ Resources: Translation, GeneralLblSvrMaximize %>' Minimize='<%$ Resources: Translation, GeneralLblSvrMinimize %>'
            No='<%$ Resources: Translation, GeneralLblSvrNo %>' Yes='<%$ Resources: Translation, GeneralLblSvrYes %>'
            PinOff='<%$ Resources: Translation, GeneralLblSvrPinOff %>' PinOn='<%$ Resources: Translation, GeneralLblSvrPinOn %>'
            Reload='<%$ Resources: Translation, GeneralLblSvrReLoad %>' Restore='<%$ Resources: Translation, GeneralLblSvrRestore %>' />
	</telerik:RadWindowManager>
    </form>
</body>
</html>
