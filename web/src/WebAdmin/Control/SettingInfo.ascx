<%@ Control Language="C#" AutoEventWireup="true" CodeFile="SettingInfo.ascx.cs" Inherits="WebAdmin_Control_SettingInfo" %>
<telerik:RadToolBar ID="stoolinfo" runat="server" Style="width: 148px;" SkinID="Default">
	<CollapseAnimation Duration="200" Type="OutQuint"></CollapseAnimation>
	<Items>
		<telerik:RadToolBarButton runat="server" AllowSelfUnCheck="False" SkinID="Information" Text="0.00 MB" ToolTip="<%$ Resources:Translation, GeneralLblSvrCurrentSpace %>">
			<ControlTemplate>
				<table cellspacing="0" cellpadding="0">
					<tr>
						<td>
							<div id="imgcon" runat="server">
								<img border="0" src='<%# this.ImageUrl %>'>
							</div>
						</td>
						<td>
							&nbsp;
						</td>
						<td nowrap>
							<asp:Literal ID="title" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrCurrentSpace %>" />
						</td>
					</tr>
				</table>
			</ControlTemplate>
		</telerik:RadToolBarButton>
		<telerik:RadToolBarButton runat="server" IsSeparator="true">
		</telerik:RadToolBarButton>
		<telerik:RadToolBarButton runat="server" AllowSelfUnCheck="False" SkinID="Lock" >
			<ControlTemplate>
				<table cellspacing="0" cellpadding="0">
					<tr>
						<td>
							<asp:CheckBox ID="chklck" runat="server" OnCheckedChanged="chklck_OnCheckedChanged" AutoPostBack="true" />
							<asp:Literal ID="Literal1" runat="server" Text="<%$ Resources:Translation, GeneralLblSvrLockSetting %>" />
						</td>
					</tr>
				</table>
			</ControlTemplate>
		</telerik:RadToolBarButton>
		<telerik:RadToolBarButton runat="server" IsSeparator="true">
		</telerik:RadToolBarButton>
		<telerik:RadToolBarDropDown runat="server" Text="">
			<ControlTemplate>
				<img src="../../App_Themes/Default/Detail.png" />
			</ControlTemplate>
			<Buttons>
				<telerik:RadToolBarButton runat="server" SkinID="Save" Value="Save"
					Text="<%$ Resources:Translation, GeneralLblSvrSave %>">
				</telerik:RadToolBarButton>
				<telerik:RadToolBarButton runat="server" SkinID="AddNew" Value="AddNew" 
					Text="<%$ Resources:Translation, GeneralLblSvrAddNew %>">
				</telerik:RadToolBarButton>
				<telerik:RadToolBarButton runat="server" SkinID="Edit" Value="Edit" 
					Text="<%$ Resources:Translation, GeneralLblSvrEdit %>">
				</telerik:RadToolBarButton>
				<telerik:RadToolBarButton runat="server" SkinID="Delete" Value="Delete"
					Text="<%$ Resources:Translation, GeneralLblSvrDelete %>">
				</telerik:RadToolBarButton>
				<telerik:RadToolBarButton runat="server" SkinID="Refresh" Value="Refresh" 
					Text="<%$ Resources:Translation, GeneralLblSvrRefresh %>">
				</telerik:RadToolBarButton>
			</Buttons>
		</telerik:RadToolBarDropDown>
	</Items>
</telerik:RadToolBar>
