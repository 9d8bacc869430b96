<%@ Page Language="C#" Culture="auto" AutoEventWireup="true" EnableTheming="false" Inherits="WebAdmin_ImportUserStatus" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>Import User</title>
    <script type="text/javascript">
    function pageLoad(sender, eventArgs)
    {
		try
		{
			var w = GetRadWindow();
			var q = $get("<%= qry.ClientID %>").value;
			w.setUrl("ImportUserReport.aspx" + q);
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
            <asp:ScriptReference Assembly="Scripts" Name="Scripts.Scripts.Utility.js" />
        </Scripts>
    </telerik:RadScriptManager>
    <input type="hidden" runat="server" id="qry" />
    </form>
</body>
</html>
