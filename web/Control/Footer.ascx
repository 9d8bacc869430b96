<%@ Control Language="C#" AutoEventWireup="true" Inherits="Control_Footer" %>
<div class="footer-text">
	Copyright &copy; 2009 Example Software Ltd. All rights reserved.
</div>
