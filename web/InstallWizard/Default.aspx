<%@ Page Language="C#" EnableTheming="True" AutoEventWireup="true" Inherits="_Default" %>

<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
	<title>Mail<span>Now</span>: <%= GetLocalResourceObject("Manual") %></title>
	<meta http-equiv="Content-Type" content="text/html; charset=UTF-8" />
	<link rel="shortcut icon" href="favicon.ico" />
	<link rel="stylesheet" type="text/css" href="../app_scripts/yui/assets/skins/sam/editor.css" />
	<link rel="stylesheet" type="text/css" href="StyleSheet_1.css" media="screen" />
	<link rel="stylesheet" type="text/css" href="StyleSheet_2.css" media="screen" />
	<style type="text/css">
	<!--
		ul.info {margin-left:20px;}
		
		ul.info li {
			list-style: disc;
			line-height:20px;
		}

		ul.info .text-bold {font-weight:bold;}
		
		select {border:1px solid #3F93D1; width:280px;}
		
		.combo {width:260px; border:1px solid #3F93D1; background-color:#FFFFFF;}
		
		.settings
		{
			width:370px;
			padding: 2px!important;
		}
		
		.settings-level-header
		{
			width:370px;
			padding: 2px!important;
			background-color:#E5E5E5;
			border:1px #CCCCCC solid;
		}

		table#suggest
		{
			background-color:#FFFFFF;
			border:0;
			border-collapse:collapse; /* IE */
		}
		
		table#suggest td
		{
			font-family:Fixed,
			    "PT Mono",
			    "Liberation Mono",
			    "Luxi Mono",
			    "DejaVu Sans Mono",
			    "Bitstream Vera Sans Mono",
			    "Courier New",
			    monospace;
			font-size:10px;
			height:12px;
			width:12px;
			padding:0px;
			border:0px!important;
			text-align:center;
		}
		
		table#suggest td span
		{
			color:#CCCCCC;
		}
		
    -->
	</style>
  <telerik:radscriptblock id="RadScriptBlock1" runat="server">
  <script language="javascript" type="text/javascript">
    function getClientSize()
    {
	    if(arguments.length==0) {
		    var currentView = Browser.GetDisplayView();
		    var size=new ClientSize();
		    size.width = currentView.ClientWidth;
		    size.height = currentView.ClientHeight;
		    return size;
	    } else {
		    var scrollX,scrollY;
		    if(Browser.Engine.firefox) {
			    scrollX = this.innerWidth;
			    scrollY = this.innerHeight;
		    } else {
			    scrollX=document.body.clientWidth ||
		          window.document.documentElement.clientWidth;
			    scrollY=this.innerHeight||
			      window.document.documentElement.clientHeight;
		    }
		    return new ClientSize(scrollX, scrollY);
	    }
    }

    var _lastTryMenu;

    function ShowPanel(key, tryMenu) {
        _lastTryMenu = tryMenu;
        var ct = $get(key);
        if (tryMenu)
            ct.style["display"] = 'block';
        else
            ct.style["display"] = 'none';
    }

    function ShowPanel2() {
        var ct = $get("<%= panelFail.ClientID %>");
        ct.style["display"] = "none";
        ShowPanel("<%= panel_1.ClientID %>",_lastTryMenu);
    }

    function CalculateStrength(tbPwd) {
        var pwd = tbPwd.value.replace(/(\t|\s)+/gi, "");
        var arr = Array(pwd.length);
        var cs = {_numer: 0, _symbol: 0, _upper: 0, _lower:0};
        var strength = 0;

        for (var i = 0; i < pwd.length; i++) {
            var t = 0;
            var c = pwd.charCodeAt(i);

            if (c >= 48 && c <= 57) {
                t = 1;
            };

            if (c >= 65 && c <= 90) {
                t = 2;
            };

            if (c >= 97 && c <= 122) {
                t = 3;
            };

            if ((c >= 33 && c <= 47) || (c >= 58 && c <= 64) || (c >= 91 && c <= 96)) {
                t = 4;
            };

            arr[i] = t;
        }

        for (var i = 0; i < pwd.length; i++) {

            switch (arr[i]) {
                case 1: 
                    if (cs._numer == 0) {
                        cs._numer = 10;
                        if (cs._lower == 0 && cs._upper == 0) {
                            strength += 10;
                        }
                    }
                    break;
                case 2:
                    if (cs._upper == 0) {
                        cs._upper = 20;
                        if (cs._numer == 0 && cs._lower == 0) {
                            strength += 10;
                        }
                    }
                    break;
                case 3:
                    if (cs._lower == 0) {
                        cs._lower = 20;
                        if (cs._numer == 0 && cs._upper == 0) {
                            strength += 10;
                        }
                    }
                    break;
                case 4:
                    if (cs._symbol == 0) {
                        cs._symbol = 25;
                        strength += 5;
                    }
                    break;
                default:
                    break;
            };
        }

        if (pwd.length >= 14) {
            strength += cs._numer + cs._symbol + cs._upper + cs._lower;
        } else if (pwd.length >= 10) {
            var upSum = cs._upper + cs._lower;
            strength += (cs._numer > 0) ? 20 : 0;
            strength += (cs._symbol > 0) ? 25 : 0;
            strength += (upSum >= 40) ? 40 : ((upSum >= 20) ? 30 : 0);
        } else if (pwd.length >= 6) {
            var numSum = cs._numer + cs._symbol;

            strength += 7;
            strength += (numSum == 15) ? 15 : ((numSum >= 10 || numSum == 5) ? 10 : 0);
            strength += (cs._symbol > 0) ? 10 : 0;
            strength += (cs._upper > 0 && cs._lower > 0) ? 15 : ((cs._upper > 0 || cs._lower > 0) ? 5 : 0);	
        } else if (pwd.length >= 0) {
            strength += (pwd.length > 4) ? 5 : pwd.length;
        }

        if (pwd.length < 6) {
            if (pwd.length < 3) {
                strength = 0;
            } else {
                strength = pwd.length * 2;
            }
        } else if (strength > 100) {
            strength = 100;
        }

        var strcolor;

        switch (parseInt(strength / 20)) {
            case 5:
                strcolor = "#3399FF";
                break;
            case 4:
                strcolor = "#00FF99";
                break;
            case 3:
                strcolor = "#00FF00";
                break;
            case 2:
                strcolor = "#FFCC00";
                break;
            case 1:
                strcolor = "#FF9900";
                break;
            default:
                strcolor = "#FF3300";
        }
        var sug = null;
        var cells = null;
        for (var i = 0; i < strength / 5; i++) {
            if (!arr[i]) {
                sug = $get("suggest_" + i.toString());
                if (sug) {
                    cells = sug.cells;
                    if (cells && cells.length == 1 && cells[0].tagName == "TD") {
                        cells[0].style["backgroundColor"] = strcolor;
                    }                    
                }
                continue;
            }

            sug = $get("suggest_" + i.toString());

            if (!sug) {
                continue;
            }

            cells = sug.cells;

            if (sug.rows.length > 0 || cells.length != 1 || cells[0].tagName != "TD") {
                sug.deleteRow(0);
            }
            sug.style["backgroundColor"] = strcolor;
        }

        for (var i = Math.ceil(strength / 5); i < 20; i++) {
            sug = $get("suggest_" + i.toString());
            if (!sug) {
                continue;
            }

            cells = sug.cells;

            if (sug.rows.length > 0 || cells.length != 1 || cells[0].tagName != "TD") {
                sug.deleteRow(0);
            }
            sug.style["backgroundColor"] = "#FFFFFF";
        }

    }

    function SelectText() {
        $get("<%= txtkey.ClientID %>").select();
    }

    function Search(search) {
        search = search.replace(/\//gi, "\/").replace(/\\/gi, "\\");
        var path;
        switch (search) {
            case "StoragePath":
                path = $get("<%= txtmailbox.ClientID %>");
                break;
            case "SpoolPath":
                path = $get("<%= txtsmtpqueue.ClientID %>");
                break;
            case "LogPath":
                path = $get("<%= txtlog.ClientID %>");
                break;
        }
         path.value = "";

         var va = document.getElementById("error");
         if (va != null && va.style["display"] != "none")
            va.style["display"] = "none";
            
        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequestWithTarget("<%= form1.UniqueID %>", search + "Search");
    }

    function SaveSettings() {
        $find("<%= RadAjaxManager1.ClientID %>").ajaxRequest("Save");
        return false;
    }

    function render() {
        ScriptScriptUtility_Init();
    }

    function DownloadHelp(sender, eventArgs) {
        if (eventArgs.get_commandArgument() == "Link") {
            if (!confirm('<%= GetLocalResourceObject("DownloadConfirm") %>')) {
                eventArgs.set_cancel(true);
            }
        }
    }
	</script>
  </telerik:radscriptblock>
</head>
<body class="sam">
	<form id="form1" runat="server">
  <telerik:radscriptmanager id="scm" runat="server">
    <scripts>
        <asp:ScriptReference Path="~/ScriptUtility.js" />
    </scripts>
  </telerik:radscriptmanager>
  <telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" DecoratedControls="Buttons" DecorationZoneID="panelcontainer" />
	<div id="container">
		<div id="panelcontainer" runat="server">
			<div id="header">
				<a class="logo-link" href="http://www.mailvendor.example/" target="_blank"></a>
				<a class="logo-link" href="#" target="_blank"></a>
			</div>
			
			<div id="panel_1" runat="server">
				<h1 id="hd1" runat="server"><span><%= GetLocalResourceObject("Welcome") %></span></h1>
				<div class="center">
				  <table cellpadding="8">
					  <tr>
						  <td colspan="2" align="right"><span class="requiredField">*</span><%= GetLocalResourceObject("Required") %></td>
					  </tr>
					  <tr>
						  <td>
						    <%= GetLocalResourceObject("LoginPassword") %><br />
							<asp:TextBox ID="txtpwd" runat="server" TextMode="Password" Width="250px"></asp:TextBox>
						  </td>
						  <td align="right"><span class="requiredField">*</span></td>
					  </tr>
					  <tr>
						  <td align="right">&nbsp;</td>
						  <td>
						    <strong><%= GetLocalResourceObject("PasswordStrength") %></strong><br />
  							<table id="suggest">
								<tr>
									<td>
										<table id="suggest_19">
											<tr height="100%">
												<td>
													<span>1</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_18">
											<tr height="100%">
												<td>
													<span>2</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_17">
											<tr height="100%">
												<td>
													<span>3</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_16">
											<tr height="100%">
												<td>
													<span>4</span>
												</td>
											</tr>						
										</table>
									</td>
								</tr>
								<tr>
									<td>
										<table id="suggest_15">
											<tr height="100%">
												<td>
													<span>1</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_14">
											<tr height="100%">
												<td>
													<span>2</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_13">
											<tr height="100%">
												<td>
													<span>3</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_12">
											<tr height="100%">
												<td>
													<span>4</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_11">
											<tr height="100%">
												<td>
													<span>5</span>
												</td>
											</tr>						
										</table>
									</td>
								</tr>
								<tr>
									<td>
										<table id="suggest_10">
											<tr height="100%">
												<td>
													<span>2</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_9">
											<tr height="100%">
												<td>
													<span>3</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_8">
											<tr height="100%">
												<td>
													<span>4</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_7">
											<tr height="100%">
												<td>
													<span>5</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_6">
											<tr height="100%">
												<td>
													<span>6</span>
												</td>
											</tr>						
										</table>
									</td>
								</tr>
								<tr>
									<td>
										<table id="suggest_5">
											<tr height="100%">
												<td>
													<span>3</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_4">
											<tr height="100%">
												<td>
													<span>4</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_3">
											<tr height="100%">
												<td>
													<span>5</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_2">
											<tr height="100%">
												<td>
													<span>6</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_1">
											<tr height="100%">
												<td>
													<span>7</span>
												</td>
											</tr>						
										</table>
									</td>
									<td>
										<table id="suggest_0">
											<tr height="100%">
												<td>
													<span>8</span>
												</td>
											</tr>						
										</table>
									</td>
								</tr>
							</table>
							<br />
							<div class="settings">
							  <%= GetLocalResourceObject("Legend") %>
							</div>
						  </td>
						  <td align="right">&nbsp;</td>
					  </tr>
					  <tr>
						  <td>
						    <%= GetLocalResourceObject("LoginPasswordConfirm") %><br />
							<asp:TextBox ID="txtcpwd" runat="server" TextMode="Password" Width="250px"></asp:TextBox>
						  </td>
						  <td align="right"><span class="requiredField">*</span></td>
					  </tr>
					  <tr>
						  <td><asp:RequiredFieldValidator ID="pwdRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrAdminPassword %>" ControlToValidate="txtpwd" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator></td>
						  <td><asp:RequiredFieldValidator ID="cpwdRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrConfirmAdminPassword %>" ControlToValidate="txtcpwd" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator>
							    <asp:CompareValidator ID="validatePwd" Runat="server" ControlToValidate="txtpwd" ControlToCompare="txtcpwd" Display="None" ErrorMessage="<%$ Resources:Translation, ServerErrorTorlaNorConfigurePasswordNotMatch %>" Type="String" ViewStateMode="Disabled" ValidationGroup="gu" />
                          </td>
					  </tr>
					  <tr>
						  <td colspan="2" align="center"><asp:ValidationSummary ID="vs" ValidationGroup="gu" runat="server" DisplayMode="SingleParagraph" EnableViewState="False" HeaderText="<%$ Resources:Translation, AddDomainPgLblTopErrorPleaseCheck %>" /></td>
					  </tr>
					  <tr>
						  <td align="right" colspan="2">
							<input id="cmdhelp5" type="button" value="<%= GetLocalResourceObject("cmdhelp5") %>" style="width:80px; height:25px; margin-right:20px" onclick="window.open('https://training.mailvendor.example/schedule/Default.aspx', '_blank');" />
							<asp:Button ID="cmdnext1" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrNext %>" CommandArgument="panel_1" OnClientClick="javascript:ShowPanel('panel_1', true);" Width="94px" ValidationGroup="gu" />
						  </td>
					  </tr>
				  </table>
				</div>
			</div>
			<div id="dot_line"></div>
			
			<div id="panel_2" runat="server">
				<h1 id="hd2" runat="server"><span><%= GetLocalResourceObject("Domain") %></span></h1>
				<div class="center">
				  <table cellpadding="8" width="100%">
					  <tr>
						  <td colspan="2" align="right"><%= GetLocalResourceObject("Example") %></td>
					  </tr>
					  <tr>
						  <td align="right" colspan="2"><span class="requiredField">*</span><%= GetLocalResourceObject("Required") %></td>
					  </tr>
					  <tr>
						  <td><%= GetLocalResourceObject("DefaultDomain") %><span class="requiredField">*</span></td>
						  <td><asp:TextBox ID="txtdmname" runat="server" Width="250px"></asp:TextBox></td>
					  </tr>
					  <tr>
						  <td colspan="2"><asp:RequiredFieldValidator ID="dmnameRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrDefaultDomainNameTxt %>" ControlToValidate="txtdmname" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator></td>
					  </tr>
					  <tr>
						  <td align="right" colspan="2">
						    <asp:Button ID="cmdprev1" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrPrevious %>" Width="94px" OnClientClick="javascript:ShowPanel2();return false;" />
							&nbsp;
							<asp:Button ID="cmdnext2" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrNext %>" CommandArgument="panel_2" OnClientClick="javascript:ShowPanel('panel_2', true);" Width="94px" ValidationGroup="gu" />
						  </td>
					  </tr>
				  </table>
				</div>
			</div>
			
			<div id="panel_3" runat="server">
				<h1 id="hd3" runat="server"><span><%= GetLocalResourceObject("Dns") %></span></h1>
				<div class="center">
				  <table cellspacing="0">
				    <tr>
					    <td valign="top"><asp:TextBox ID="txtdns" runat="server" TextMode="MultiLine" Rows="5" Width="98%"></asp:TextBox></td>
					</tr>
				    <tr>
					    <td><asp:RequiredFieldValidator ID="dnsRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrRelayDNS %>" ControlToValidate="txtdns" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator></td>
					</tr>
					  <tr>
						  <td align="right">
						    <asp:Button ID="cmdprev2" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrPrevious %>" Width="94px" OnClientClick="javascript:ShowPanel('panel_2', true);return false;" />
							&nbsp;
							<asp:Button ID="cmdnext3" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrNext %>" CommandArgument="panel_3" OnClientClick="javascript:ShowPanel('panel_3', true);" Width="94px" ValidationGroup="gu" />
						  </td>
					  </tr>
				  </table>
				</div>
			</div>
			<div id="dot_line"></div>
			
			<div id="panel_4" runat="server">
				<h1 id="hd4" runat="server"><span><%= GetLocalResourceObject("IPAddress") %></span></h1>
				<div class="center">
				  <table cellspacing="0">
				    <tr>
					    <td valign="top"><asp:TextBox ID="txtiplist" runat="server" TextMode="MultiLine" Rows="5" Width="98%"></asp:TextBox></td>
					</tr>
				    <tr>
					    <td><asp:Label ID="lblinfo" runat="server" CssClass="requiredField" Text="<%$ Resources:Translation, InstallWizardPgTxtStep4WarningIPs %>"></asp:Label></td>
					</tr>
					  <tr>
						  <td align="right">
						    <asp:Button ID="cmdprev3" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrPrevious %>" Width="94px" OnClientClick="javascript:ShowPanel('panel_3', true);return false;" />
							&nbsp;
							<asp:Button ID="cmdnext4" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrNext %>" CommandArgument="panel_4" OnClientClick="javascript:ShowPanel('panel_4', true);" Width="94px" ValidationGroup="gu" />
						  </td>
					  </tr>
				  </table>
				</div>
			</div>
			
			<div id="panel_5" runat="server">
				<h1 id="hd5" runat="server"><span><%= GetLocalResourceObject("Storage") %></span></h1>
				<div class="center">
				  <table>
					<tr>
						<td align="right" colspan="2"><span class="requiredField">*</span><%= GetLocalResourceObject("Required") %></td>
					</tr>
					<tr>
						<td><%= GetLocalResourceObject("Storage") %><span class="requiredField">*</span></td>
						<td>
						  <asp:TextBox ID="txtmailbox" runat="server" Width="281px" BackColor="Silver" ReadOnly="true"></asp:TextBox>
						</td>
					</tr>
					<tr>
						<td><asp:RequiredFieldValidator ID="mailboxPathRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrStoragePath %>" ControlToValidate="txtmailbox" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator></td>
						<td />
					</tr>
					<tr>
						<td><%= GetLocalResourceObject("Spool") %><span class="requiredField">*</span></td>
						<td>
						  <asp:TextBox ID="txtsmtpqueue" runat="server" Width="281px" BackColor="Silver" ReadOnly="true"></asp:TextBox>
						</td>
					</tr>
					<tr>
					    <td><asp:RequiredFieldValidator ID="smtpqueuePathRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrSpoolPath %>" ControlToValidate="txtsmtpqueue" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator></td>
					    <td />
					</tr>
					<tr>
						<td><%= GetLocalResourceObject("Log") %><span class="requiredField">*</span></td>
						<td>
						  <asp:TextBox ID="txtlog" runat="server" Width="281px" BackColor="Silver" ReadOnly="true"></asp:TextBox>
						</td>
					</tr>
					<tr>
					  <td><asp:RequiredFieldValidator ID="logPathRequired" runat="server" ErrorMessage="<%$ Resources:Translation, InstallWizardPgLblSvrLogPath %>" ControlToValidate="txtlog" Display="None" SetFocusOnError="True" ViewStateMode="Disabled" ValidationGroup="gu"></asp:RequiredFieldValidator></td>
					  <td />
					</tr>
					<tr>
						<td align="right" colspan="2">
						  <asp:Button ID="cmdprev4" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrPrevious %>" Width="94px" OnClientClick="javascript:ShowPanel('panel_4', true);return false;" />
						      &nbsp;
							<asp:Button ID="cmdnext5" runat="server" Text="<%$ Resources:Translation, GeneralBtnSvrNext %>" CommandArgument="panel_5" OnClientClick="javascript:return SaveSettings();" Width="94px" ValidationGroup="gu" />
						</td>
					</tr>
				  </table>
				</div>
			</div>
			
			<div id="panel_6" runat="server">
			  <h1 id="s6header" runat="server"><span><%= GetLocalResourceObject("Key") %></span></h1>
				<div class="center">
				  <table cellpadding="2" id="tableSuccess" runat="server">
					  <tr>
						  <td align="right" colspan="2"><span class="requiredField">*</span><%= GetLocalResourceObject("Required") %></td>
					  </tr>
					  <tr>
						  <td><strong><%= GetLocalResourceObject("Key") %></strong><span class="requiredField">*</span></td>
						  <td><asp:TextBox ID="txtkey" runat="server" Width="450px"></asp:TextBox></td>
					  </tr>
					  <tr>
					    <td colspan="2" class="requiredField"><asp:RequiredFieldValidator ID="keyRequired" runat="server" ErrorMessage="<%$ Resources:Translation, AC_ManageLicensePgLblTopError %>" ControlToValidate="txtkey" Display="None" SetFocusOnError="True" CssClass="failureNotification" ViewStateMode="Disabled"></asp:RequiredFieldValidator></td>
						</tr>
				  </table>
				  <div id="activateBtnPanel" runat="server" style="text-align: center; width: 100%">
				      <input id="cmdhelp6" type="button" value="<%= GetLocalResourceObject("cmdhelp6") %>" style="width:80px; height:25px; margin-bottom:10px; margin-top:15px;" onclick="javascript:OpenTab(1);" />
				      <asp:Button ID="cmdactivate" runat="server" Text="<%$ Resources:Translation, DefaultPgBtnActiveStep6 %>" EnableViewState="False" />
					  <asp:Button ID="cmdactivatelater" runat="server" Text="<%$ Resources:Translation, DefaultPgBtnActiveLaterStep6 %>" EnableViewState="False" />
				  </div>
				</div>
				<div class="center" id="panelFail" runat="server">
					<h1><span><%= GetLocalResourceObject("Failed") %></span></h1>
					<p class="faildeliver-loglabel">
					    <asp:Label ID="lblerror" runat="server" CssClass="faildeliver-stat"></asp:Label>
					</p>
				</div>
			</div>
			
			<div id="panel_7" runat="server">
			</div>

		</div>
		<div id="footer">
			<span><%= GetLocalResourceObject("Copyright") %></span> 1996 - 2011. <%= GetLocalResourceObject("Rights") %>.
		</div>
	</div>
    <telerik:RadAjaxManager ID="RadAjaxManager1" runat="server" OnAjaxRequest="RadAjaxManager1_AjaxRequest">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadAjaxManager1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="panelcontainer" />
                </UpdatedControls>
            </telerik:AjaxSetting>
            <telerik:AjaxSetting AjaxControlID="Singleton">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="panelcontainer" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadWindowManager ID="Singleton" runat="server" DestroyOnClose="True" KeepInScreenBounds="True" Opacity="100" ReloadOnShow="True" ShowContentDuringLoad="False" VisibleStatusbar="False">
    </telerik:RadWindowManager>
	</form>
	<input type="hidden" runat="server" name="ScriptScriptUtility_ExceptionBrowserNotSupport" id="ScriptScriptUtility_ExceptionBrowserNotSupport" />
</body>
</html>
