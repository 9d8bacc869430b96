<%@ Page Language="C#" Theme="" EnableTheming="false" Inherits="WebAdmin_Domain_ContactImportStatus" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>Import Contact</title>
    <script type="text/javascript">
    function pageLoad(sender, eventArgs)
    {
        try
        {
            var q = $get("<%=qry.ClientID%>");
            if(q != null)
            {
                if(q.value != "")
                {
                    hideStatus();
                    // The CSV import's counts and errors are shown by the report; a vCard import has none.
                    if (q.value == "1")
                        CloseAndReloadParent();
                    else
                        location.replace("ContactImportReport.aspx?" + q.value);
                }
            }
        }
        catch(err)
        {
            alert(err.description);
        }
    }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
        <Scripts>
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <input type="hidden" id="qry" runat="server" />
    </form>
</body>
</html>
