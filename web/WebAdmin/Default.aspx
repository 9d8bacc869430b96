<%@ Register Src="~/Control/Header.ascx" TagName="Header" TagPrefix="UC" %>
<%@ Register Src="~/Control/Footer.ascx" TagName="Footer" TagPrefix="UC" %>

<%@ Page Title="TorlaNor! 5" Language="C#" MasterPageFile="~/WebAdmin/MasterPage.master"
    AutoEventWireup="true" Inherits="WebAdmin_Default" MaintainScrollPositionOnPostBack="true" %>

<asp:Content ID="Content1" ContentPlaceHolderID="cphHeader" runat="server">
    <UC:Header ID="header"  runat="server" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="cphContent" runat="server">
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
        RadSplitter1 = "<%=RadSplitter1.ClientID %>";
        RadPane1 = "<%=RadPane1.ClientID %>";
        RadTreeView1 = "<%=RadTreeView1.ClientID %>";
        contentPane = "<%=contentPane.ClientID %>";
    </script>
    </telerik:RadScriptBlock>
    <telerik:RadSplitter ID="RadSplitter1" runat="server" CssClass="content-pane" Width="100%"
        Height="100%" HeightOffset="40" VisibleDuringInit="false" OnClientLoad="RadSplitter1_ClientLoad"
        OnClientResized="RadSplitter1_ClientResized">
        <telerik:RadPane ID="RadPane1" runat="server" Width="20%">
            <telerik:RadTreeView ID="RadTreeView1" runat="server" ShowLineImages="false" OnClientLoad="RadTreeView1_ClientLoad">
                <Nodes>
                    <telerik:RadTreeNode runat="server" SkinID="ServerStatus" Value="Server Status" PostBack="false"
                        Text="<%$ Resources:Translation, GeneralServerStatus %>">
                        <Nodes>
                            <telerik:RadTreeNode runat="server" SkinID="CurrentActivities" Value="Current Activities"
                                PostBack="false" NavigateUrl="javascript:LoadPage('ServerStatus/CurrentActivities.aspx');" Attributes-help="20"
                                Text="<%$ Resources:Translation, CurrentPgLblSvrCurrentActivities %>" />
                            <telerik:RadTreeNode runat="server" SkinID="SearchLogs" Value="Search Logs" PostBack="false"
                                NavigateUrl="javascript:LoadPage('ServerStatus/SearchLogs.aspx');" Attributes-help="30"
                                Text="<%$ Resources:Translation, SearchPgTitleSearchLogs %>" />
                        </Nodes>
                    </telerik:RadTreeNode>
                    <telerik:RadTreeNode runat="server" SkinID="Domains" Value="Domains" PostBack="false"
                        NavigateUrl="javascript:LoadPage('DomainsPage.aspx');" Attributes-help="40"
                        Text="<%$ Resources:Translation, GeneralLblSvrDomains %>"
                        Attributes-nodetxt="<%$ Resources:Translation, GeneralLblSvrDomains %>">
                        <Nodes>
                            <telerik:RadTreeNode runat="server" SkinID="DomainInfo" Value="Domain Info" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Domain/EditDomain.aspx');" Attributes-help="44"
                                Text="<%$ Resources:Translation, GeneralLblSvrDomainInfo %>" />
                            <telerik:RadTreeNode runat="server" SkinID="AddressBook" Value="Address Books" PostBack="false"
                                NavigateUrl="javascript:LoadPage('AddressBooks.aspx');"
                                Text="<%$ Resources:Translation, AddressBookPgLblSvrSetting %>" />
                            <telerik:RadTreeNode runat="server" SkinID="DomainSetting" Value="Domain Setting" PostBack="false"
                                Text="<%$ Resources:Translation, GeneralLblSvrDomainSetting %>">
                                <Nodes>
                                    <telerik:RadTreeNode runat="server" SkinID="QuotaLimits" Value="Domain Quota Limits" PostBack="false" Attributes-help="224"
                                        NavigateUrl="javascript:LoadPage('Domain/Setting/QuotaLimits.aspx');"
                                        Text="<%$ Resources:Translation, GeneralLblSvrQuotaLimits %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="AutoReply" Value="Domain Auto-Reply"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Autoreply.aspx');" Attributes-help="225"
                                        Text="<%$ Resources:Translation, GeneralLblSvrAutoReply %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Signature" Value="Domain Signature"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Signature.aspx');" Attributes-help="268"
                                        Text="<%$ Resources:Translation, GeneralLblSvrCoporateSignature %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Webmail" Value="Domain Webmail" PostBack="false" Attributes-help="228"
                                        NavigateUrl="javascript:LoadPage('Domain/Setting/Webmail.aspx');"
                                        Text="<%$ Resources:Translation, GeneralLblSvrWebMail %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Blacklist" Value="Domain Blacklist" 
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Blacklist.aspx');" Attributes-help="234"
                                        Text="<%$ Resources:Translation, GeneralLblSvrBlackList %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Whitelist" Value="Domain Whitelist"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Whitelist.aspx');" Attributes-help="235"
                                        Text="<%$ Resources:Translation, GeneralLblSvrWhiteList %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="MessageTracking" Value="Domain Message Tracking"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/MsgTracking.aspx');" Attributes-help="236"
                                        Text="<%$ Resources:Translation, GeneralLblSvrMessageTracking %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Antispam" Value="Domain Antispam"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Antispam.aspx');" Attributes-help="240"
                                        Text="<%$ Resources:Translation, GeneralLblSvrAntispam %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Antivirus" Value="Domain Antivirus"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Antivirus.aspx');" Attributes-help="241"
                                        Text="<%$ Resources:Translation, GeneralLblSvrAntivirus %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="LDAPServer" Value="Domain LDAP Server"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/LDAPServer.aspx');" Attributes-help="242"
                                        Text="<%$ Resources:Translation, GeneralLblSvrLdapServer %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Permission" Value="Domain Permission"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Permission.aspx');" Attributes-help="265"
                                        Text="<%$ Resources:Translation, GeneralLblSvrPermission %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="MsgRules" Value="Domain Msg Rules" PostBack="false"
                                        NavigateUrl="javascript:LoadPage('Domain/Setting/MsgRule.aspx');" Visible="false"
                                        Text="<%$ Resources:Translation, GeneralLblSvrMessageRules %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="StorageEngine" Value="Domain WinmailDat Parsing"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Domain/Setting/Tnef.aspx');" Attributes-help="267"
                                        Text="<%$ Resources:Translation, GeneralLblSvrWinmail %>" />
                                </Nodes>
                            </telerik:RadTreeNode>
                            <telerik:RadTreeNode runat="server" SkinID="Users" Value="Users" PostBack="false"
                                NavigateUrl="javascript:LoadPage('UsersPage.aspx');" Attributes-help="45"
                                Text="<%$ Resources:Translation, GeneralLblSvrUsers %>"
                                Attributes-nodetxt="<%$ Resources:Translation, GeneralLblSvrUsers %>">
                                <Nodes>
                                    <telerik:RadTreeNode runat="server" SkinID="UserInfo" Value="User Info" PostBack="false"
                                        NavigateUrl="javascript:LoadPage('User/EditUserInfo.aspx');" Attributes-help="223"
                                        Text="<%$ Resources:Translation, UserPageLblSvrUserInfo %>">
                                        <Nodes>
                                            <telerik:RadTreeNode runat="server" SkinID="BusinessInfo" Value="Business Info"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('User/EditBusinessInfo.aspx');"
                                                Attributes-help="223"
                                                Text="<%$ Resources:Translation, UserPageLblSvrBusinessInfo %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="HomeInfo" Value="Home Info" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/EditHomeInfo.aspx');" Attributes-help="223"
                                                Text="<%$ Resources:Translation, UserPageLblSvrHomeInfo %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="PersonalInfo" Value="Personal Info" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/EditPersonalInfo.aspx');" Attributes-help="223"
                                                Text="<%$ Resources:Translation, UserPageLblSvrPersonalInfo %>" />
                                        </Nodes>
                                    </telerik:RadTreeNode>
                                    <telerik:RadTreeNode runat="server" SkinID="UserSetting" Value="User Setting" PostBack="false"
                                        Text="<%$ Resources:Translation, GeneralLblSvrUserSetting %>">
                                        <Nodes>
                                            <telerik:RadTreeNode runat="server" SkinID="QuotaLimits" Value="User Quota Limits"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('User/Setting/QuotaLimits.aspx');" Attributes-help="269"
                                                Text="<%$ Resources:Translation, GeneralLblSvrQuotaLimits %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="AutoReply" Value="User Auto-Reply" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/Autoreply.aspx');" Attributes-help="270"
                                                Text="<%$ Resources:Translation, GeneralLblSvrAutoReply %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Forwarding" Value="User Forwarding" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/Forwarding.aspx');" Attributes-help="226"
                                                Text="<%$ Resources:Translation, GeneralLblSvrForwarding %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="POP3Download" Value="User POP3 Downloads"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('User/Setting/POP3Download.aspx');" Attributes-help="227"
                                                Text="<%$ Resources:Translation, GeneralLblSvrPop3DownLoad %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Webmail" Value="User Webmail" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/Webmail.aspx');" Attributes-help="281"
                                                Text="<%$ Resources:Translation, GeneralLblSvrWebMail %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Blacklist" Value="User Blacklist" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/Blacklist.aspx');" Attributes-help="271"
                                                Text="<%$ Resources:Translation, GeneralLblSvrBlackList %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Whitelist" Value="User Whitelist" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/Whitelist.aspx');" Attributes-help="272"
                                                Text="<%$ Resources:Translation, GeneralLblSvrWhiteList %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="MessageTracking" Value="User Message Tracking" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/MsgTracking.aspx');" Attributes-help="273"
                                                Text="<%$ Resources:Translation, GeneralLblSvrMessageTracking %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Permission" Value="User Permission" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/Permission.aspx');" Attributes-help="274"
                                                Text="<%$ Resources:Translation, GeneralLblSvrPermission %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="MsgRules" Value="User Msg Rules" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('User/Setting/MsgRule.aspx');" Visible="false"
                                                Text="<%$ Resources:Translation, GeneralLblSvrMessageRules %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="StorageEngine" Value="User WinmailDat Parsing"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('User/Setting/Tnef.aspx');" Attributes-help="267"
                                                Text="<%$ Resources:Translation, GeneralLblSvrWinmail %>" />
                                        </Nodes>
                                    </telerik:RadTreeNode>
                                </Nodes>
                            </telerik:RadTreeNode>
                            <telerik:RadTreeNode runat="server" SkinID="Aliases" Value="Aliases" PostBack="false"
                                NavigateUrl="javascript:LoadPage('AliasesPage.aspx');" Attributes-help="238"
                                Text="<%$ Resources:Translation, GeneralLblSvrAlias %>"
                                Attributes-nodetxt="<%$ Resources:Translation, GeneralLblSvrAlias %>" />
                            <telerik:RadTreeNode runat="server" SkinID="GroupPolicies" Value="Group Policies"
                                PostBack="false" NavigateUrl="javascript:LoadPage('GroupPoliciesPage.aspx');" Attributes-help="239"
                                Text="<%$ Resources:Translation, GeneralLblSvrGroupPolicies %>"
                                Attributes-nodetxt="<%$ Resources:Translation, GeneralLblSvrGroupPolicies %>">
                                <Nodes>
                                    <telerik:RadTreeNode runat="server" SkinID="DomainInfo" Value="Group Info" PostBack="false"
                                        NavigateUrl="javascript:LoadPage('Group/EditGroupPolicy.aspx');" Attributes-help="239"
                                        Text="<%$ Resources:Translation, GeneralLblSvrGroupInfo %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="SystemSetting" Value="Group Setting" PostBack="false"
                                        Text="<%$ Resources:Translation, GeneralLblSvrGroupSetting %>">
                                        <Nodes>
                                            <telerik:RadTreeNode runat="server" SkinID="QuotaLimits" Value="Group Quota Limits"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('Group/Setting/QuotaLimits.aspx');" Attributes-help="294"
                                                Text="<%$ Resources:Translation, GeneralLblSvrQuotaLimits %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="AutoReply" Value="Group Auto-Reply" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('Group/Setting/Autoreply.aspx');" Attributes-help="295"
                                                Text="<%$ Resources:Translation, GeneralLblSvrAutoReply %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Signature" Value="Group Signature" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('Group/Setting/Signature.aspx');" Attributes-help="296"
                                                Text="<%$ Resources:Translation, GeneralLblSvrCoporateSignature %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Webmail" Value="Group Webmail" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('Group/Setting/Webmail.aspx');" Attributes-help="297"
                                                Text="<%$ Resources:Translation, GeneralLblSvrWebMail %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="MessageTracking" Value="Group Message Tracking" PostBack="false"
                                                NavigateUrl="javascript:LoadPage('Group/Setting/MsgTracking.aspx');" Attributes-help="303"
                                                Text="<%$ Resources:Translation, GeneralLblSvrMessageTracking %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="Permission" Value="Group Permission"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('Group/Setting/Permission.aspx');" Attributes-help="304"
                                                Text="<%$ Resources:Translation, GeneralLblSvrPermission %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="MsgRules" Value="Group Msg Rules"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('Group/Setting/MsgRule.aspx');" Visible="false"
                                                Text="<%$ Resources:Translation, GeneralLblSvrMessageRules %>" />
                                            <telerik:RadTreeNode runat="server" SkinID="StorageEngine" Value="Group WinmailDat Parsing"
                                                PostBack="false" NavigateUrl="javascript:LoadPage('Group/Setting/Tnef.aspx');" Attributes-help="267"
                                                Text="<%$ Resources:Translation, GeneralLblSvrWinmail %>" />
                                        </Nodes>
                                    </telerik:RadTreeNode>
                                </Nodes>
                            </telerik:RadTreeNode>
                        </Nodes>
                    </telerik:RadTreeNode>
                    <telerik:RadTreeNode runat="server" SkinID="SystemSetting" Value="System Setting" PostBack="false"
                        Text="<%$ Resources:Translation, GeneralLblSvrSystemSetting %>">
                        <Nodes>
                            <telerik:RadTreeNode runat="server" SkinID="General" Value="General" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Setting/General.aspx');" Attributes-help="244"
                                Text="<%$ Resources:Translation, GeneralLblSvrGeneral %>" />
                            <telerik:RadTreeNode runat="server" SkinID="QuotaLimits" Value="System Quota Limits" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Setting/QuotaLimits.aspx');" Attributes-help="275"
                                Text="<%$ Resources:Translation, GeneralLblSvrQuotaLimits %>" />
                            <telerik:RadTreeNode runat="server" SkinID="AutoReply" Value="System Auto-Reply"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Autoreply.aspx');" Attributes-help="276"
                                Text="<%$ Resources:Translation, GeneralLblSvrAutoReply %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Signature" Value="System Signature" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Setting/Signature.aspx');" Attributes-help="268"
                                Text="<%$ Resources:Translation, GeneralLblSvrCoporateSignature %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Webmail" Value="System Webmail" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Setting/Webmail.aspx');" Attributes-help="287"
                                Text="<%$ Resources:Translation, GeneralLblSvrWebMail %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Schedule" Value="Schedule"
                                PostBack="false" Text="<%$ Resources:Translation, GeneralLblScheduler %>">
                                <Nodes>
                                    <telerik:RadTreeNode runat="server" SkinID="POP3Download" Value="System POP3 Download Schedule" 
                                        NavigateUrl="javascript:LoadPage('Schedule/POP3Download.aspx');" Attributes-help="245"
                                        Text="<%$ Resources:Translation, GeneralLblSvrPop3DownLoad %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Antispam" Value="System Antispam Update Schedule"
                                        NavigateUrl="javascript:LoadPage('Schedule/AntispamUpdate.aspx');" Attributes-help="246"
                                        Text="<%$ Resources:Translation, GeneralLblAntispamUPdate %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Antispam" Value="System Antispam Purge Schedule"
                                        NavigateUrl="javascript:LoadPage('Schedule/AntispamPurge.aspx');" Attributes-help="247"
                                        Text="<%$ Resources:Translation, GeneralLblAntispamPurge %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Antivirus" Value="System Antivirus Update Schedule"
                                        NavigateUrl="javascript:LoadPage('Schedule/AntivirusUpdate.aspx');" Attributes-help="248"
                                        Text="<%$ Resources:Translation, GeneralLblAntivirusUpdate %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Backup" Value="System Backup Schedule"
                                        NavigateUrl="javascript:LoadPage('Schedule/Backup.aspx');" Attributes-help="249"
                                        Text="<%$ Resources:Translation, GeneralLblSvrBackUp %>" />
                                </Nodes>
                            </telerik:RadTreeNode>
                            <telerik:RadTreeNode runat="server" SkinID="SMTPIn" Value="SMTP In" PostBack="false"
                                Text="<%$ Resources:Translation, GeneralLblSvrSmtpIn %>">
                                <Nodes>
                                    <telerik:RadTreeNode runat="server" SkinID="SMTPServer" Value="System SMTP Server"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/SMTPServer.aspx');" Attributes-help="250"
                                        Text="<%$ Resources:Translation, GeneralLblSvrSmtpServer %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Security" Value="System SMTP Security"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/SMTPSecurity.aspx');" Attributes-help="251"
                                        Text="<%$ Resources:Translation, GeneralLblSvrSecurity %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="SMTPGateway" Value="System SMTP Gateway"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/SMTPGateway.aspx');" Attributes-help="252"
                                        Text="<%$ Resources:Translation, GeneralLblSvrSmtpGateway %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="DomainAliasing" Value="System SMTP Domain Aliasing"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/SMTPDomainAliasing.aspx');" Attributes-help="253"
                                        Text="<%$ Resources:Translation, GeneralLblSvrSmtpDomainAliasing %>" />
                                </Nodes>
                            </telerik:RadTreeNode>
                            <telerik:RadTreeNode runat="server" SkinID="SMTPOut" Value="SMTP Out" PostBack="false"
                                Text="<%$ Resources:Translation, GeneralLblSvrSmtpOut %>">
                                <Nodes>                                    
                                    <telerik:RadTreeNode runat="server" SkinID="RelayingRoutes" Value="System SMTP Relay"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/SMTPRelay.aspx');" Attributes-help="254"
                                        Text="<%$ Resources:Translation, GeneralLblSvrRelayingRoutes %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="Delivery" Value="System SMTP Delivery"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/SMTPDelivery.aspx');" Attributes-help="255"
                                        Text="<%$ Resources:Translation, GeneralLblSvrDelivery %>" />
                                </Nodes>
                            </telerik:RadTreeNode>
                            <telerik:RadTreeNode runat="server" SkinID="Security" Value="Security" PostBack="false"
                                Text="<%$ Resources:Translation, GeneralLblSvrSecurity %>">
                                <Nodes>
                                    <telerik:RadTreeNode runat="server" SkinID="Certificate" Value="System SSL Certificate List"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Certificate.aspx');" Attributes-help="256"
                                        Text="<%$ Resources:Translation, GeneralLblSvrCertificates %>" />
                                    <telerik:RadTreeNode runat="server" SkinID="TrustedIPs" Value="System Trusted IPs"
                                        PostBack="false" NavigateUrl="javascript:LoadPage('Setting/TrustedIP.aspx');" Attributes-help="257"
                                        Text="<%$ Resources:Translation, GeneralLblSvrTrustedIP %>" />
                                </Nodes>
                            </telerik:RadTreeNode>
                            <telerik:RadTreeNode runat="server" SkinID="POP3Server" Value="System POP3 Server"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/POP3Server.aspx');" Attributes-help="258"
                                Text="<%$ Resources:Translation, GeneralLblSvrPop3Server %>" />
                            <telerik:RadTreeNode runat="server" SkinID="POP3Download" Value="System POP3 Download"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/POP3Download.aspx');" Attributes-help="259"
                                Text="<%$ Resources:Translation, GeneralLblSvr__DownLoad %>" />
                            <telerik:RadTreeNode runat="server" SkinID="IMAPServer" Value="System IMAP Server"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/IMAPServer.aspx');" Attributes-help="261"
                                Text="<%$ Resources:Translation, GeneralLblSvrIMapServer %>" />
                            <telerik:RadTreeNode runat="server" SkinID="LDAPServer" Value="System LDAP Server"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/LDAPServer.aspx');" Attributes-help="260"
                                Text="<%$ Resources:Translation, GeneralLblSvrLdapServer %>" />
                            <telerik:RadTreeNode runat="server" SkinID="StorageEngine" Value="System Storage Engine"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/StorageEngine.aspx');" Attributes-help="262"
                                Text="<%$ Resources:Translation, GeneralLblSvrStorageEngine %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Blacklist" Value="System Blacklist" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Setting/Blacklist.aspx');" Attributes-help="277"
                                Text="<%$ Resources:Translation, GeneralLblSvrBlackList %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Whitelist" Value="System Whitelist"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Whitelist.aspx');" Attributes-help="278"
                                Text="<%$ Resources:Translation, GeneralLblSvrWhiteList %>" />
                            <telerik:RadTreeNode runat="server" SkinID="MessageTracking" Value="System Message Tracking"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/MsgTracking.aspx');" Attributes-help="279"
                                Text="<%$ Resources:Translation, GeneralLblSvrMessageTracking %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Antispam" Value="System Antispam" PostBack="false"
                                NavigateUrl="javascript:LoadPage('Setting/Antispam.aspx');" Attributes-help="240"
                                Text="<%$ Resources:Translation, GeneralLblSvrAntispam %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Antivirus" Value="System Antivirus"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Antivirus.aspx');" Attributes-help="264"
                                Text="<%$ Resources:Translation, GeneralLblSvrAntivirus %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Permission" Value="System Permission"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Permission.aspx');" Attributes-help="280"
                                Text="<%$ Resources:Translation, GeneralLblSvrPermission %>" />
                            <telerik:RadTreeNode runat="server" SkinID="Backup" Value="System Backup"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Backup.aspx');" Attributes-help="266"
                                Text="<%$ Resources:Translation, GeneralLblSvrBackUp %>" />
                            <telerik:RadTreeNode runat="server" SkinID="MsgRules" Value="System Msg Rules"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/MsgRule.aspx');" Visible="false"
                                Text="<%$ Resources:Translation, GeneralLblSvrMessageRules %>" />
                            <telerik:RadTreeNode runat="server" SkinID="BBDirectSync" Value="System BBDirectSync"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/BBDirectSync.aspx');"
                                Text="<%$ Resources:Translation, GeneralLblSvrBBDirectSync %>" />
                            <telerik:RadTreeNode runat="server" SkinID="StorageEngine" Value="System WinmailDat Parsing"
                                PostBack="false" NavigateUrl="javascript:LoadPage('Setting/Tnef.aspx');" Attributes-help="267"
                                Text="<%$ Resources:Translation, GeneralLblSvrWinmail %>" />
                        </Nodes>
                    </telerik:RadTreeNode>
                    <telerik:RadTreeNode runat="server" SkinID="License" Value="License" PostBack="false"
                        NavigateUrl="javascript:LoadPage('License.aspx');"
                        Text="<%$ Resources:Translation, GeneralLblSvrLicense %>" />
                    <telerik:RadTreeNode runat="server" SkinID="Version" Value="Version" PostBack="false"
                        NavigateUrl="javascript:LoadPage('Version.aspx');"
                        Text="<%$ Resources:Translation, GeneralLblSvrVersion %>" />
                </Nodes>
                <CollapseAnimation Duration="100" Type="OutQuint">
                </CollapseAnimation>
                <ExpandAnimation Duration="100">
                </ExpandAnimation>
            </telerik:RadTreeView>
        </telerik:RadPane>
        <telerik:RadSplitBar ID="RadSplitbar1" runat="server" CollapseMode="Backward">
        </telerik:RadSplitBar>
        <telerik:RadPane ID="contentPane" runat="server">
        </telerik:RadPane>
    </telerik:RadSplitter>
</asp:Content>
