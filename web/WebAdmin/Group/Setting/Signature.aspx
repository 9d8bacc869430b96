<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_Setting_Signature" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="web" Namespace="ASP" Assembly="TorlaNorWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
    // A setting's override button (Misc.js stool1_ClientButtonClicked) enables or disables its editor.
    function EnableSetting1(toolbar, item) { $get("chken").disabled = !item.get_isChecked(); }
    function EnableSetting3(toolbar, item) { $get("txt").disabled = !item.get_isChecked(); }
    function EnableSetting2(toolbar, item) { $find("RadEditor1").enableEditing(item.get_isChecked()); }
    </script>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server"><Scripts><asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Misc.js" /></Scripts></telerik:RadScriptManager>
    <telerik:RadToolBar ID="stoolmain" runat="server" OnClientButtonClicked="stoolmain_ClientButtonClicked"><Items><telerik:RadToolBarButton Value="Save" Text="<%$ Resources:Translation, GeneralLblSvrSave %>" /></Items></telerik:RadToolBar>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest" />
    <div><input type="checkbox" id="chken" runat="server" onclick="ToggleCheck(this)" /> <label id="lblchken" runat="server" for="chken"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrEnabled") %></label></div>
    <input type="hidden" id="chken_hiddeninp" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo1" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "SignatureRichTextVersion") %></div>
    <telerik:RadEditor ID="RadEditor1" runat="server" />
    <web:webadmin_control_settinginfo_ascx ID="sinfo2" runat="server" />
    <div class="formlabel"><%= GetGlobalResourceObject("Translation", "SignaturePlainTextVersion") %></div>
    <textarea id="txt" runat="server"></textarea>
    <web:webadmin_control_settinginfo_ascx ID="sinfo3" runat="server" />
    <asp:Literal ID="currErr" runat="server" />
    <asp:CheckBox ID="currStatus" runat="server" Visible="false" />
    </form>
</body>
</html>
