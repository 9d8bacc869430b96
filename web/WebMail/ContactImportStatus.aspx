<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebMail_ContactImportStatus" EnableTheming="false" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server"><title>Import Contact</title>
    <script type="text/javascript">
    function pageLoad(sender, eventArgs)
    {
        try
        {
            var q = $get("<%= qry.ClientID %>").value;
            if (q != "0")
                CloseAndReloadParent();
                
            else
                CloseWindow();
        }
        
        catch (err)
        {
        }
    }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.WebMail.Scripts.ContactImport1.js" />
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <input id="qry" type="hidden" runat="server" />
    </form>
</body>
</html>
