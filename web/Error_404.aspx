<%@ Page Language="C#" AutoEventWireup="true" Inherits="Error_404" MaintainScrollPositionOnPostBack="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" dir="<%$ Resources:Translation, TextDirection %>" runat="server">
<head runat="server">
	<title><%= GetGlobalResourceObject("Translation", "Error404PgLblSvrTitle") %></title>
</head>
<body class="error">
    <form id="form1" runat="server">
        <div id="err-wrapper">
            <h1 class="err-head"><%= GetGlobalResourceObject("Translation","Error404PgLblSvrNotFound") %></h1>
            <h2 class="err-head"><%= GetGlobalResourceObject("Translation","Error404PgLblSvrApologize") %></h2>
            <p class="error-txt"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrClick") %> <a href="javascript:;" onclick="history.back(); return false;"><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrHere") %></a> <%= GetGlobalResourceObject("Translation", "Error404PgLblSvrReturn") %></p>
            <div id="copyright"><p><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrCopyRight") %> TaldaTec International Sdn Bhd</p></div>
        </div>
    </form>
</body>
</html>
