<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebMail_Control_SettingInfo" ClassName="WebMailSettingInfo" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<table width="80px">
    <tr>
        <td nowrap="nowrap" valign="top">
            <telerik:RadToolBar ID="stool1" runat="server" Skin="Outlook" OnClientButtonClicked="stool1_ClientButtonClicked" EnableEmbeddedSkins="false">
                <Items>
                    <telerik:RadToolBarButton SkinID="OverrideOrInheriting" CheckOnClick="true" AllowSelfUnCheck="true" Group="ooi" ToolTip="<%$ Resources:Translation, GeneralLblSvrOverridingOrInheriting %>" />
                    <telerik:RadToolBarButton SkinID="SetToDefault" CheckOnClick="true" AllowSelfUnCheck="true" Group="g2" ToolTip="<%$ Resources:Translation, GeneralLblSvrSetDefault %>" />
                    <telerik:RadToolBarButton SkinID="About" />
                </Items>
                <CollapseAnimation Duration="200" Type="OutQuint" />
            </telerik:RadToolBar>
        </td>
    </tr>
    <tr>
        <td nowrap="nowrap" valign="top">
            <div id="msg1" runat="server" style="display:none;">
                <telerik:RadTextBox ID="txt" runat="server" TextMode="MultiLine" Rows="5" Width="300px" ReadOnly="true" />
                <br /><br />
                <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvrCurrentSetting") %></span>
                <br />
                <table>
                    <tr>
                        <td nowrap="nowrap" valign="top">
                            <asp:Image ID="imooi" runat="server" SkinID="OverrideOrInheriting" />
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_OverridingOrInheriting") %></span>
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <asp:Label ID="txtooi" runat="server" Font-Size="X-Small" Font-Names="Verdana" />
                        </td>
                    </tr>
                    <tr>
                        <td nowrap="nowrap" valign="top">
                            <asp:Image ID="imlock" runat="server" SkinID="LockSetting" />
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_Lock") %></span>
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <asp:Image ID="imglock" runat="server" />
                        </td>
                    </tr>
                    <tr>
                        <td nowrap="nowrap" valign="top">
                            <asp:Image ID="imvisible" runat="server" SkinID="Visible" />
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_Visible") %></span>
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <asp:Image ID="imgvisible" runat="server" />
                        </td>
                    </tr>
                </table>
                <table id="inheritinfo" runat="server">
                    <tr>
                        <td nowrap="nowrap" valign="top">
                            <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_Inherit") %></span>
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <asp:Label ID="lblinheritfrom" runat="server" Font-Names="Verdana" Font-Size="X-Small" />
                        </td>
                    </tr>
                </table>
                <table id="lockinfo" runat="server" visible="false">
                    <tr>
                        <td nowrap="nowrap" valign="top">
                            <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_LockBy") %></span>
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <asp:Label ID="lbllockedby" runat="server" Font-Names="Verdana" Font-Size="X-Small" />
                        </td>
                    </tr>
                    <tr>
                        <td nowrap="nowrap" valign="top">
                            <span runat="server" style="font-size: x-small; font-family: Verdana;"><%= GetGlobalResourceObject("Translation", "GeneralLblSvr_AccessLevel") %></span>
                        </td>
                        <td nowrap="nowrap" valign="top">
                            <asp:Label ID="lblaccesslevel" runat="server" Font-Names="Verdana" Font-Size="X-Small" />
                        </td>
                    </tr>
                </table>
            </div>
        </td>
    </tr>
</table>
