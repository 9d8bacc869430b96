<%@ Page Language="C#" AutoEventWireup="true" Inherits="ErrorPage" MaintainScrollPositionOnPostBack="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server"><title><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrTitle") %></title>
    <script type="text/javascript">
        function ToggleInfo() {
            var info = document.getElementById("moreinfo");
            info.style.display = (info.style.display == "none") ? "block" : "none";
        }
    </script>
</head>
<body class="error">
    <form id="form1" runat="server">
		<div id="err-wrapper">
			<h1 class="err-head"><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrInternalError") %></h1>
			<h2 class="err-head"><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrApologize") %></h2>
			<p class="error-txt"><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrTryRefresh") %></p>
			<p class="error-txt"><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrContactAdmin") %></p>
			<input id="cmd" runat="server" type="button" onclick="ToggleInfo();" value="<%$ Resources:Translation, ErrorPgLblSvrMoreInfo %>" />
			<div id="moreinfo" style="display: none;">
				<asp:TextBox ID="txt" runat="server" ReadOnly="true" TextMode="MultiLine" Wrap="true" Height="300px" Width="665px"></asp:TextBox>
			</div>
			<div id="copyright"><p><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrCopyRight") %> TaldaTec International Sdn Bhd </p></div>
		</div>
    </form>
</body>
</html>
