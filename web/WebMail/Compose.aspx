<%@ Page Trace="false" Language="C#" ValidateRequest="false" AutoEventWireup="true" MaintainScrollPositionOnPostBack="true" Inherits="WebMail_Compose" %>

<%@ Import Namespace="Telerik.Web.UI" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" style="height: 100%; padding: 0; margin: 0;" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server">
    <title><%=GetGlobalResourceObject("Translation", "ComposeMailPgComposeMail")%></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script language="JavaScript" type="text/javascript" src="../Scripts/WebMail/Scripts/Compose.js"></script>

    <script type="text/javascript">
    var cal, dateField, monthName, yearSelect, hourSelect, minuteSelect;
    function __Init()
    {
       
       
        RadToolBar1 = "<%=RadToolBar1.ClientID %>";
		RadComboBox_To = "<%=RadComboBox_To.ClientID %>";
        RadComboBox_CC = "<%=RadComboBox_CC.ClientID %>";
        RadComboBox_BCC = "<%=RadComboBox_BCC.ClientID %>";
		RadEditor1 = "<%=RadEditor1.ClientID %>";
        RadAjaxManager1 = "<%=RadAjaxManager1.ClientID %>";
        folderWesite = "<%=Config.FolderWebsite%>";
        StartContact= "<%=GetGlobalResourceObject("Translation", "GeneralLbSvrStartTyping")%>";
		NewMail = '<%=GetGlobalResourceObject("Translation", "UserMessageEmailCreateSucess")%>';
		SendMailSucceed = '<%=GetGlobalResourceObject("Translation", "UserMessageEmailSaveSucess")%>';
		MessageUnable  = '<%=GetGlobalResourceObject("Translation", "UserMessageUnable")%>';
		SendMailFailed = '<%=GetGlobalResourceObject("Translation", "UserMessageEmailUnsucccess")%>';
		SendMailLoadingMessage = '<%=GetGlobalResourceObject("Translation", "UserMessageEmailSending")%>';
		SendMailValidateMessage = '<%=GetGlobalResourceObject("Translation", "UserMessageValidationEmail")%>';
		BCCValidateMessage = '<%=GetGlobalResourceObject("Translation", "UserMessageValidationEmailBCC")%>';
		DeleteFileSucceed = '<%=GetGlobalResourceObject("Translation", "UserMessageDeleteFileSucceed").ToString().Replace("{1}","0")%>';
		DeleteFileFailed = '<%=GetGlobalResourceObject("Translation", "UserMessageDeleteFileFailed") %>';
		LeavingPage = '<%=GetGlobalResourceObject("Translation", "JavaMailLeavingPage") %>';
		ExceptionBrowserNotSupport = '<%=GetGlobalResourceObject("Translation", "ExceptionBrowserNotSupport")%>';
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="compose" style="height: 100%; padding: 0; margin: 0;">
    <form id="form1" runat="server" style="height: 100%; padding: 0; margin: 0;">
    <telerik:RadScriptManager AsyncPostBackTimeout="300" ID="scm" runat="server">
    <Scripts>
        <asp:ScriptReference Name="Scripts.WebMail.Scripts.Compose.js" Assembly="Scripts"></asp:ScriptReference> 
        <asp:ScriptReference Name="Scripts.Scripts.Utility.js" Assembly="Scripts"></asp:ScriptReference>  
        <asp:ScriptReference Name="Scripts.Scripts.Shortcut.js" Assembly="Scripts"></asp:ScriptReference>  
    </Scripts>
  </telerik:RadScriptManager>

    <script type="text/javascript">
        window.session.notify = function(ms) { window.Notify(ms); };
   </script>
   
  <asp:Timer ID="Timer1" runat="server" Interval="120000" 
        ontick="Timer1_Tick"></asp:Timer>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table width="100%">
        <tr id="rowtb" runat="server" visible="false">
            <td colspan="2">
                <telerik:RadToolBar ID="RadToolBar1" OnClientButtonClicking="setWindowParamClose" OnClientButtonClicked="RadToolBar1_ClientButtonClicked" 
                    Style="width: 100%;" runat="server" 
                    onbuttonclick="RadToolBar1_ButtonClick"  >
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                </telerik:RadToolBar>
            </td>
        </tr>
        <tr>
            <td colspan="2">
                <asp:Label ID="lblerror" runat="server" CssClass="note-text" Visible="false"></asp:Label>
            </td>
        </tr>
        <tr>
			<td colspan="2">
				<div id="currentTime"></div>
			</td>
        </tr>
        <tr>
            <td style="text-align: right; width: 60px;">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLbSvr_From")%></span>
            </td>
            <td style="width: 100%;">
                <asp:Label ID="txtFrom" runat="server" CssClass="formlabel" 
                    Width="99.5%"></asp:Label>
            </td>
        </tr>
        <tr>
            <td style="text-align: right; width: 55px;">
				<input type="button" runat="server" onclick="OpenContactWindow();" style="text-align: right; width: 55px;" value="<%$ Resources:Translation, GeneralLbSvr_To %>" />
			</td>
            <td style="width: 100%;">
                <telerik:RadComboBox ID="RadComboBox_To" runat="server" Width="100%" AllowCustomText="True"
                    EnableLoadOnDemand="True" MarkFirstMatch="False" HighlightTemplatedItems="True"
                    ItemRequestTimeout="200" ShowMoreResultsBox="True" EnableVirtualScrolling="False"
                    EnableScreenBoundaryDetection="True" AutoCompleteSeparator=";," Filter="Contains"
                    ShowDropDownOnTextboxClick="False" IsCaseSensitive="False" ShowToggleImage="True"
                    ChangeTextOnKeyBoardNavigation="True" EnableTextSelection="False" EnableItemCaching="True"
                    OnClientItemsRequesting="RadComboBox1_ClientItemsRequesting" OnClientItemsRequested="RadComboBox1_ClientItemsRequested"
                    OnClientItemsRequestFailed="RadComboBox1_ClientItemsRequestFailed"
                    LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>">
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                    <WebServiceSettings Method="GetContactEmails" Path="ContactService.asmx" />
                </telerik:RadComboBox>
            </td>
        </tr>
        <tr>
            <td style="text-align: right; width: 55px;">
                <input type="button" runat="server" onclick="OpenContactWindow();" style="text-align: right; width: 55px;" value="<%$ Resources:Translation, GeneralLbSvr_Cc %>" />
            </td>
            <td style="width: 100%;">
                <telerik:RadComboBox ID="RadComboBox_CC" runat="server" Width="100%" 
                    AllowCustomText="True" EnableLoadOnDemand="True" 
                    MarkFirstMatch="False" HighlightTemplatedItems="True" ItemRequestTimeout="200" 
                    ShowMoreResultsBox="True" EnableVirtualScrolling="False" 
                    EnableScreenBoundaryDetection="True" AutoCompleteSeparator=";," Filter="Contains" 
                    ShowDropDownOnTextboxClick="False" IsCaseSensitive="False" 
                    ShowToggleImage="True" ChangeTextOnKeyBoardNavigation="True" 
                    EnableTextSelection="False" EnableItemCaching="True" LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>"
                    OnClientItemsRequesting="RadComboBox1_ClientItemsRequesting" OnClientItemsRequested="RadComboBox1_ClientItemsRequested"
                    OnClientItemsRequestFailed="RadComboBox1_ClientItemsRequestFailed">
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                    <WebServiceSettings Method="GetContactEmails" Path="ContactService.asmx" />
                </telerik:RadComboBox>
            </td>
        </tr>
        <tr>
            <td style="text-align: right; width: 55px;">
                <input type="button" runat="server" onclick="OpenContactWindow();" style="text-align: right; width: 55px;" value="<%$ Resources:Translation, GeneralLbSvr_Bcc %>" />
            </td>
            <td style="width: 100%;">
                <telerik:RadComboBox ID="RadComboBox_BCC" runat="server" Width="100%" 
                    AllowCustomText="True" EnableLoadOnDemand="True" 
                    MarkFirstMatch="False" HighlightTemplatedItems="True" ItemRequestTimeout="200" 
                    ShowMoreResultsBox="True" EnableVirtualScrolling="False" 
                    EnableScreenBoundaryDetection="True" AutoCompleteSeparator=";," 
                    Filter="Contains" ShowDropDownOnTextboxClick="False" 
                    IsCaseSensitive="False" ShowToggleImage="True" 
                    ChangeTextOnKeyBoardNavigation="True" EnableTextSelection="False" 
                    EnableItemCaching="True" OnClientItemsRequesting="RadComboBox1_ClientItemsRequesting" LoadingMessage="<%$ Resources:Translation, GeneralLbSvrLoading %>"
                    OnClientItemsRequested="RadComboBox1_ClientItemsRequested" OnClientItemsRequestFailed="RadComboBox1_ClientItemsRequestFailed">
                    <CollapseAnimation Duration="200" Type="OutQuint" />
                    <WebServiceSettings Method="GetContactEmails" Path="ContactService.asmx" />
                </telerik:RadComboBox>
            </td>
        </tr>
        <tr>
            <td nowrap="nowrap" style="text-align: right; width: 60px;">
                <span class="formlabel" runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLbSvr_Subject")%></span>
            </td>
            <td style="width: 100%;">
                <asp:TextBox ID="txtSubject" runat="server" Width="99.5%"></asp:TextBox>
            </td>
        </tr>
    </table>
	<telerik:RadListView ID="lstview1" runat="server" ItemPlaceholderID="lstph1" DataKeyNames="fileName,folderName"
        OnNeedDataSource="lstview1_NeedDataSource" 
        onitemcommand="lstview1_ItemCommand" AllowPaging="false">
        <ItemTemplate>
            <span class="normal-text" style="white-space: nowrap;"><%#Server.HtmlEncode(Convert.ToString(Eval("fileNameText"))) %>&nbsp;</span>
            <asp:LinkButton ID="lnk1" runat="server" Text="X" CommandName="Delete" 
                CssClass="note-text" Font-Underline="False" ToolTip="<%$ Resources:Translation, GeneralLbSvrRemove %>" />
            <asp:HiddenField ID="hd1" runat="server" Value='<%#Eval("fileName") %>' />
            <asp:HiddenField ID="hd2" runat="server" Value='<%#Eval("folderName") %>' />
        </ItemTemplate>
        <ItemSeparatorTemplate>
            <span class="note-text">&nbsp;::&nbsp;</span>
        </ItemSeparatorTemplate>
        <SortExpressions>
            <telerik:RadListViewSortExpression FieldName="fileName" SortOrder="Ascending" />
        </SortExpressions>
    </telerik:RadListView>
	<telerik:RadEditor ID="RadEditor1" runat="server" Width="99.5%" Height="460px" 
            EditModes="Design"
            ImageManager-ViewPaths="~/Img" ImageManager-UploadPaths="~/Img" ImageManager-DeletePaths="~/Img" 
            ImageManager-MaxUploadFileSize="512000"
            DocumentManager-DeletePaths="~/Documents" FlashManager-DeletePaths="~/Flash" 
            MediaManager-DeletePaths="~/Flash" TemplateManager-DeletePaths="~/Documents" 
            DocumentManager-ViewPaths="~/Documents" DocumentManager-UploadPaths="~/Documents" 
            FlashManager-UploadPaths="~/Flash" MediaManager-UploadPaths="~/Flash" 
            TemplateManager-UploadPaths="~/Documents" FlashManager-ViewPaths="~/Flash" 
            MediaManager-ViewPaths="~/Media" ToolsFile="~/App_Data/ToolsFile.xml">
            <DocumentManager ViewPaths="~/Documents" UploadPaths="~/Documents" 
                DeletePaths="~/Documents" />
            <MediaManager ViewPaths="~/Media" UploadPaths="~/Flash" DeletePaths="~/Flash" />
            <ImageManager ViewPaths="~/Img" UploadPaths="~/Img" DeletePaths="~/Img" 
                MaxUploadFileSize="512000">
            </ImageManager>
            <TemplateManager UploadPaths="~/Documents" DeletePaths="~/Documents" />
            <FlashManager ViewPaths="~/Flash" UploadPaths="~/Flash" 
                DeletePaths="~/Flash" />
        </telerik:RadEditor>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" 
            UpdatePanelsRenderMode="Inline">
            <AjaxSettings>
                <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                    <UpdatedControls>
                        <telerik:AjaxUpdatedControl ControlID="lstview1" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                        <telerik:AjaxUpdatedControl ControlID="lblerror" />
                    </UpdatedControls>
                </telerik:AjaxSetting>
                <telerik:AjaxSetting AjaxControlID="Timer1">
                    <UpdatedControls>
                        <telerik:AjaxUpdatedControl ControlID="draftid">
                        </telerik:AjaxUpdatedControl>
                    </UpdatedControls>
                </telerik:AjaxSetting>
                <telerik:AjaxSetting AjaxControlID="RadToolBar1">
                    <UpdatedControls>
                        <telerik:AjaxUpdatedControl ControlID="RadToolBar1" 
                            LoadingPanelID="RadAjaxLoadingPanel1" />
                        <telerik:AjaxUpdatedControl ControlID="lblerror" />
                    </UpdatedControls>
                </telerik:AjaxSetting>
            </AjaxSettings>
            <ClientEvents OnRequestStart="RadAjaxManager1_RequestStart" OnResponseEnd="RadAjaxManager1_ResponseEnd" />
        </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel ID="RadAjaxLoadingPanel1" runat="server" 
            EnableSkinTransparency="true" BackgroundPosition="Center">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager id="Singleton" runat="server">
     <Windows>
        <telerik:RadWindow   ReloadOnShow="True" ShowContentDuringLoad="False" ID="AttachDialog"
                 runat="server" 
                Height="300px" Width="460px" VisibleOnPageLoad="False" Modal="True"  Behaviors="Resize, Minimize, Close, Pin, Maximize, Move, Reload"
                InitialBehaviors="None" Style="display:none;"  NavigateUrl="" Top="">
            </telerik:RadWindow>
        </Windows><Localization Cancel="<%$ Resources:Translation, GeneralLblSvrCancel %>" Close="<%$ Resources:Translation, GeneralLblSvrClose %>" 
            Maximize="<%$ Resources:Translation, GeneralLblSvrMaximize %>" 
            Minimize="<%$ Resources:Translation, GeneralLblSvrMinimize %>" 
            No="<%$ Resources:Translation, GeneralLblSvrNo %>" 
            PinOff="<%$ Resources:Translation, GeneralLblSvrPinOff %>" 
            PinOn="<%$ Resources:Translation, GeneralLblSvrPinOn %>" 
            Reload="<%$ Resources:Translation, GeneralLblSvrReLoad %>" 
            Restore="<%$ Resources:Translation, GeneralLblSvrRestore %>" 
            OK="<%$ Resources:Translation, GeneralLblSvrOk %>"
            Yes="<%$ Resources:Translation, GeneralLblSvrYes %>" />    
    </telerik:RadWindowManager>
	<input type="hidden" runat="server" id="draftid" />
	<input type="hidden" id="v1" />
    </form>
</body>
</html>
