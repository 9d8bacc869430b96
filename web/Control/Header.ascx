<%@ Control Language="C#" AutoEventWireup="true" Inherits="ASP.control_header_ascx" ClassName="Header" %>

<div id="tabs-stat">
	<ul id="header-tabs">
		<li id="tab-admin"><asp:HyperLink ID="webadminlink" NavigateUrl="~/WebAdmin/Default.aspx" Visible="false" Target="_self" Text='<%$ Resources:Translation, GeneralLblAdmin %>' runat="server" /></li>
		<li id="tab-inbox"><asp:HyperLink ID="webmaillink" NavigateUrl="~/WebMail/Default.aspx" Visible="false" Target="_self" Text='<%$ Resources:Translation, GeneralLblSvrInbox %>' runat="server" /></li>
		<li id="tab-help"><asp:HyperLink ID="helplink" NavigateUrl="javascript:;" onclick="return Help();" Text='<%$ Resources:Translation, GeneralLblSvrHelp %>' runat="server" /></li>
		<li id="tab-logout"><asp:HyperLink ID="logoutlink" NavigateUrl="~/Logout.aspx" Text='<%$ Resources:Translation, GeneralLblLogOut %>' runat="server" /></li>
	</ul>
</div>
<div style="position: absolute; display: inline; height: 30px; left: 190px; top: 0px;">
    <asp:label id="lblalert" runat="server" Font-Bold="True" ForeColor="Red" />
</div>
<div id="user-stat">
	<asp:LoginName ID="LoginName" CssClass="header-access" runat="server" />
	<asp:Label ID="ImpersonateName" CssClass="header-access" Visible="False" runat="server" />
	<asp:label id="quotalbl" CssClass="formlabel-bold" visible="false" runat="server" />
</div>
