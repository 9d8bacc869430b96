<%@ Page Language="C#" AutoEventWireup="true" Inherits="ServiceError" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources:Translation, TextDirection %>">
<head runat="server"><title><%= GetGlobalResourceObject("Translation", "GeneralLblSvrError") %></title></head>
<body class="error">
    <form id="form1" runat="server">
        <div id="err-wrapper">
            <h1 class="err-head" runat="server"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrError") %></h1>
            <p class="error-txt" runat="server"><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrServiceError") %></p>
            <div id="copyright" runat="server"><p><%= GetGlobalResourceObject("Translation", "ErrorPgLblSvrCopyRight") %> TaldaTec International Sdn Bhd</p></div>
        </div>
    </form>
</body>
</html>
