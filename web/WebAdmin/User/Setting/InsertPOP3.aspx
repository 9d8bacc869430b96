<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_User_Setting_InsertPOP3" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrPop3DownLoad") %></title>
    <script type="text/javascript">
    // The server's replies call ShowError and CloseAndRebind; the POP3 downloads page that opened this window
    // reads its grid again. The delete options call CheckDelOption: the days box is for the second one.
    function GetRadWindow()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    }

    function ShowError(message)
    {
        radalert(message);
    }

    function CloseAndRebind(arg)
    {
        var wnd = GetRadWindow();
        if (wnd == null)
            return;
        var opener = wnd.BrowserWindow;
        wnd.close();
        if (opener.refreshGrid)
            opener.refreshGrid(arg);
    }

    function CancelEdit()
    {
        var wnd = GetRadWindow();
        if (wnd != null)
            wnd.close();
    }

    function ClearForm()
    {
        var inputs = document.forms[0].getElementsByTagName("input");
        for (var i = 0; i < inputs.length; i++)
            if (inputs[i].type == "text" || inputs[i].type == "password")
                inputs[i].value = "";
    }
    function CheckDelOption()
    {
        $find("txtday").set_enabled($get("opt2").checked);
    }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server" />
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server" />
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server" />
    <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <asp:CheckBox ID="chk1" runat="server" />
    <asp:Image ID="im1" runat="server" />
    <asp:TextBox ID="txtusername" runat="server" />
    <asp:RequiredFieldValidator ID="usernameRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtusername" />
    <asp:Image ID="im2" runat="server" />
    <asp:TextBox ID="txtpwd" runat="server" />
    <asp:RequiredFieldValidator ID="pwdRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtpwd" />
    <asp:Image ID="im3" runat="server" />
    <asp:TextBox ID="txtserver" runat="server" />
    <asp:RequiredFieldValidator ID="serverRequired" runat="server" ValidationGroup="gu" ControlToValidate="txtserver" />
    <asp:Image ID="im4" runat="server" />
    <telerik:RadNumericTextBox ID="txtport" runat="server" />
    <asp:Image ID="im5" runat="server" />
    <asp:CheckBox ID="chk2" runat="server" />
    <asp:Image ID="im6" runat="server" />
    <telerik:RadComboBox ID="DropDownIgnoreCertError" runat="server" />
    <asp:Image ID="im11" runat="server" />
    <asp:Image ID="im7" runat="server" />
    <asp:RadioButton ID="opt1" runat="server" GroupName="leave" Checked="true" />
    <span id="lblopt1" runat="server"></span>
    <asp:RadioButton ID="opt2" runat="server" GroupName="leave" />
    <telerik:RadNumericTextBox ID="txtday" runat="server" />
    <asp:CustomValidator ID="daysRequired" runat="server" ValidationGroup="gu" OnServerValidate="CheckOption" />
    <asp:Image ID="im10" runat="server" />
    <asp:RadioButton ID="opt3" runat="server" GroupName="leave" />
    <span id="lblopt3" runat="server"></span>
    <asp:CheckBox ID="chk3" runat="server" />
    <asp:Image ID="im8" runat="server" />
    <asp:CheckBox ID="chk4" runat="server" />
    <asp:Image ID="im12" runat="server" />
    <asp:Image ID="im9" runat="server" />
    <asp:TextBox ID="txtdesc" runat="server" />
    <asp:Button ID="cmdsave" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" ValidationGroup="gu" OnClick="cmdsave_Click" />
    <input type="button" id="cmdcancel" runat="server" value="<%$ Resources:Translation, GeneralLblSvrCancel %>" onclick="CancelEdit();" />
    <input type="button" id="cmdclr" runat="server" value="<%$ Resources:Translation, GeneralLblSvrClear %>" onclick="ClearForm();" />
    <asp:ValidationSummary ID="vs" runat="server" />
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <telerik:RadWindowManager ID="Singleton" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc1" runat="server" />
    <telerik:RadToolTip ID="tt1" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc2" runat="server" />
    <telerik:RadToolTip ID="tt2" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc3" runat="server" />
    <telerik:RadToolTip ID="tt3" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc4" runat="server" />
    <telerik:RadToolTip ID="tt4" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc5" runat="server" />
    <telerik:RadToolTip ID="tt5" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc6" runat="server" />
    <telerik:RadToolTip ID="tt6" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc7" runat="server" />
    <telerik:RadToolTip ID="tt7" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc8" runat="server" />
    <telerik:RadToolTip ID="tt8" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc9" runat="server" />
    <telerik:RadToolTip ID="tt9" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc10" runat="server" />
    <telerik:RadToolTip ID="tt10" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc11" runat="server" />
    <telerik:RadToolTip ID="tt11" runat="server" />
    <web:webadmin_control_settingdescinfo_ascx ID="sdesc12" runat="server" />
    <telerik:RadToolTip ID="tt12" runat="server" />
    </form>
</body>
</html>
