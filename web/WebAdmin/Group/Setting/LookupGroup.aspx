<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_Group_Setting_LookupGroup" MaintainScrollPositionOnPostBack="true" %>
<%@ Register Assembly="Telerik.Web.UI" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<%@ Register TagPrefix="custom" Namespace="WebAdmin.Custom" Assembly="TorlaNorWeb" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" runat="server" dir="<%$ Resources: Translation, TextDirection %>">
<head runat="server">
    <title><%=GetGlobalResourceObject("Translation", "GroupPgLblSvrLookupGroupPolicy")%></title>
    <telerik:RadScriptBlock ID="RadScriptBlock1" runat="server">
    <script type="text/javascript">
    function Save()
    {
        var NoGroupPolicy = '<%=GetGlobalResourceObject("Translation", "ExceptionGroupNoSelected")%>';
        
        if (!window.opener || window.opener.closed)
		    return;
		    
		var grid = $find("<%=RadGrid1.ClientID %>");
		var formID = GetQueryValue("MasterPageFormID");
		var valueContainerID = GetQueryValue("MasterPageValueContainer");
		var displayUID = GetQueryValue("MasterPageDisplayUID");
		if (grid != null)
		{
		    var masterFormID = "";
		    if (window.opener.document.getElementById(formID))
		    {
		        masterFormID = getElementById(window.opener.document.getElementsByTagName('head')[0], "form");
    		} 
    		else 
    		{
		        try
			    {
				    if (window.opener.window.opener && !window.opener.window.opener.closed)
				    {
					    if (window.opener.window.opener.document.getElementById(formID))				
					    {
					        masterFormID = getElementById(window.opener.window.opener.document.getElementsByTagName('head')[0], "form");
					    }
				    }
    				
			    }
			    catch ( err )
			    {
			    }
    		} 
		    if (masterFormID.length != 0)
		    {
		        var masterTableView = grid.get_masterTableView();
                var selectedRows = masterTableView.get_selectedItems();

                var length = selectedRows.length;
                if (length == 0){
                    if (NoGroupPolicy != '<GroupNoSelected />'){
                        alert(NoGroupPolicy);
                    }
                    return;
                }else{
                    var gPolicyValue = 0;
                    for (var i = 0; i < length; i++)
                    {   
                        if(selectedRows[i].get_cells().length > 0){
                            var nameCell = selectedRows[i].get_cells()[2];
                            if(nameCell != null){
                                gPolicyValue += parseInt(selectedRows[i]._element.dataItem.ID);
                            }
                        }
                    }
                }

		        var vC = '';
		        if (window.opener.document.getElementById(valueContainerID))
		        {
		            vC = window.opener.document.getElementById(valueContainerID);
		        }
		        else
		        {
		            if (window.opener.document.getElementById(valueContainerID + "_H"))
		            {
		                vC = window.opener.document.getElementById(valueContainerID + "_H");
		            }
		        }
		        if (vC != '')
		        {
		            vC.value = gPolicyValue;
		        }
		        
		        for (var i = 0; i < length; i++)
                {   
                    if(selectedRows[i].get_cells().length > 0)
                    {
                        var nameCell = selectedRows[i].get_cells()[2];
                        var dUID = displayUID;
                        if(nameCell != null)
                        {
                            var value = selectedRows[i].get_cells()[2].innerHTML;
                            var pCID = nameCell.innerHTML;
                            if (value.indexOf("&nbsp;") == 0) 
                            {
                                value = value.substring(6, value.length); 
                            }

                            if ((window.opener.document.getElementById(dUID)) && (window.opener.document.getElementById(dUID).tagName.toLowerCase() == "span"))
		                    {
		                        window.opener.document.getElementById(dUID).innerHTML = value;
		                    }
		                    else if ((window.opener.document.getElementById(dUID)) && ((window.opener.document.getElementById(dUID).tagName.toLowerCase() == "input") && (window.opener.document.getElementById(dUID).type == "text")))
		                    {
		        	            window.opener.document.getElementById(dUID).value = pCID;
		                    }
                            
                            if (window.opener.document.getElementById(dUID + "_H"))
		                    {
		                        window.opener.document.getElementById(dUID + "_H").value = pCID;
		                    }
    		                
		                    var id = selectedRows[i]._element.dataItem.Key[0];
		                    if ((id != null) && (id != ''))
		                    {
		                        try
			                    {
				                    if (window.opener.window.frames)
				                    {
				                        for (var l=0; l<window.opener.window.frames.length; l++)
				                        {
				                            if(window.opener.window.frames[l])
				                            {
				                                if(window.opener.window.frames[l].document.getElementById(dUID)
				                                && (window.opener.window.frames[l].document.getElementById(dUID).tagName.toLowerCase() == "span"))
		                                        {
		                                            window.opener.window.frames[l].document.getElementById(dUID).innerHTML = value;
		                                        }
		                                        else if(window.opener.window.frames[l].document.getElementById(dUID)
		                                        && ((window.opener.window.frames[l].document.getElementById(dUID).tagName.toLowerCase() == "input") 
		                                        && (window.opener.window.frames[l].document.getElementById(dUID).type == "text")))
		                                        {
		        	                                window.opener.window.frames[l].document.getElementById(dUID).value = pCID;
		                                        }
    		                                    													
					                            if (window.opener.window.frames[l].document.getElementById(dUID + "_H"))
		                                        {
                                                    window.opener.window.frames[l].document.getElementById(dUID + "_H").value = pCID;
		                                        }
		                                    }
			                                else
                                            {
                                                continue;
                                            } 
				                        }
				                    }
			                    }
			                    catch ( err )
			                    {
			                    }
		    
		                        try
			                    {
				                    if (window.opener.window.opener && !window.opener.window.opener.closed)
				                    {
				                        var iFrameID = masterFormID + "_" + id;
				                        if(window.opener.window.opener.document.getElementById(iFrameID))
				                        {
				                            var iframe = window.opener.window.opener.document.getElementById(iFrameID);
				                            if(window.opener.window.opener.frames)
                                            {
                                                var serialNumber;
                                                for (var ll=0; ll<window.opener.window.opener.frames.length; ll++)
                                                {
                                                    if (window.opener.window.opener.frames[ll].name.indexOf("_") != -1)
                                                    {
                                                        serialNumber = window.opener.window.opener.frames[ll].name.slice(window.opener.window.opener.frames[ll].name.indexOf("_")+1);   
                                                        if (serialNumber && serialNumber == id)  
                                                        {
                                                            if (window.opener.window.opener.frames[ll].document)
                                                            {
                                                                if(window.opener.window.opener.frames[ll].document.getElementById(dUID) 
                                                                && (window.opener.window.opener.frames[ll].document.getElementById(dUID).tagName.toLowerCase() == "span"))
		                                                        {
		                                                            window.opener.window.opener.frames[ll].document.getElementById(dUID).innerHTML = value;
		                                                        }
		                                                        else if(window.opener.window.opener.frames[ll].document.getElementById(dUID) 
		                                                        && ((window.opener.window.opener.frames[ll].document.getElementById(dUID).tagName.toLowerCase() == "input") 
		                                                        && (window.opener.window.opener.frames[ll].document.getElementById(dUID).type == "text")))
		                                                        {
		        	                                                window.opener.window.opener.frames[ll].document.getElementById(dUID).value = pCID;
		                                                        }
    		                                                    													
					                                            if (window.opener.window.opener.frames[ll].document.getElementById(dUID + "_H"))
		                                                        {
                                                                    window.opener.window.opener.frames[ll].document.getElementById(dUID + "_H").value = pCID;
		                                                        }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if(window.opener.window.opener.frames)
                                            {
                                                var serialNumber;
                                                for (var ll=0; ll<window.opener.window.opener.frames.length; ll++)
                                                {
                                                    if (window.opener.window.opener.frames[ll].name.indexOf("_") != -1)
                                                    {
                                                        serialNumber = window.opener.window.opener.frames[ll].name.slice(window.opener.window.opener.frames[ll].name.indexOf("_")+1);   
                                                        if (serialNumber && serialNumber == id)  
                                                        {
                                                            if (window.opener.window.opener.frames[ll].document)
                                                            {
                                                                if(window.opener.window.opener.frames[ll].document.getElementById(dUID) 
                                                                && (window.opener.window.opener.frames[ll].document.getElementById(dUID).tagName.toLowerCase() == "span"))
		                                                        {
		                                                            window.opener.window.opener.frames[ll].document.getElementById(dUID).innerHTML = value;
		                                                        }
		                                                        else if(window.opener.window.opener.frames[ll].document.getElementById(dUID) 
		                                                        && ((window.opener.window.opener.frames[ll].document.getElementById(dUID).tagName.toLowerCase() == "input") 
		                                                        && (window.opener.window.opener.frames[ll].document.getElementById(dUID).type == "text")))
		                                                        {
		        	                                                window.opener.window.opener.frames[ll].document.getElementById(dUID).value = pCID;
		                                                        }
    		                                                    													
					                                            if (window.opener.window.opener.frames[ll].document.getElementById(dUID + "_H"))
		                                                        {
                                                                    window.opener.window.opener.frames[ll].document.getElementById(dUID + "_H").value = pCID;
		                                                        }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }
                                            } 
                                        }   
				                    }
			                    }
			                    catch ( err )
			                    {
			                    }
		                    }
                        } 
                    }   
                }  
    		
		        if (window.opener.document.forms[0][masterFormID])
		        {
		            window.opener.document.forms[0][masterFormID].submit();
		        }
				else if (window.opener.document.forms[0][masterFormID + "_Hidden"])
		        {
		            window.opener.document.forms[0][masterFormID + "_Hidden"].submit();
		        }		
            }
	        CloseLookup();
		}
    }
    
    function GetQueryValue(name)
    {
        var query = window.location.search.substring(1).split('&');
        for (var i = 0; i < query.length; i++)
        {
            var pair = query[i].split('=');
            if (decodeURIComponent(pair[0]) == name)
            {
                return decodeURIComponent(pair.slice(1).join('='));
            }
        }
        return '';
    }
    
    function CloseLookup()
    {
        if (!window.opener)
		{
		    window.opener = '';
		    window.open('','_parent','');
		}
		
        window.close();
    }
    </script>
    </telerik:RadScriptBlock>
</head>
<body class="admin">
    <form id="form1" runat="server">
    <telerik:RadScriptManager ID="scm" runat="server">
    </telerik:RadScriptManager>
    <telerik:RadStyleSheetManager ID="RadStyleSheetManager1" runat="server">
    </telerik:RadStyleSheetManager>
	<telerik:RadFormDecorator ID="RadFormDecorator1" runat="server" />
    <table class="formlabel">
        <tr>
            <td nowrap="nowrap" valign="top">
                <span runat="server"><%=GetGlobalResourceObject("Translation", "GeneralLblSvrDomainName")%></span></td>
            <td nowrap="nowrap" valign="top">
                <span id="dom" style="font-weight: bold;"></span></td>
        </tr>
    </table>
    <telerik:RadGrid AutoGenerateColumns="False" AllowCustomPaging="True" VirtualItemCount="10"
        OnNeedDataSource="RadGrid1_NeedDataSource"
        ID="RadGrid1" runat="server" AllowPaging="True" AllowSorting="True" 
        ShowGroupPanel="False" GridLines="None" HorizontalAlign="NotSet" 
        AllowMultiRowSelection="True" 
        AllowMultiRowEdit="False" AllowFilteringByColumn="True" ShowStatusBar="True">
        <ClientSettings AllowColumnHide="True" ReorderColumnsOnClient="True" AllowColumnsReorder="True"
            AllowDragToGroup="True" AllowKeyboardNavigation="True" AllowRowsDragDrop="True">
            <Resizing AllowColumnResize="True" ResizeGridOnColumnResize="True" />
            <Selecting AllowRowSelect="True" />
        </ClientSettings>
        <PagerStyle Mode="NextPrevAndNumeric" />
        <MasterTableView AllowMultiColumnSorting="True" CommandItemDisplay="Top" ClientDataKeyNames="GroupPolicyName">
            <CommandItemTemplate>
                <div style="padding:5px 0px;">
                    <asp:LinkButton ID="refreshlink" runat="server" CommandName="RebindGrid"><asp:Image ID="imrefresh" runat="server" SkinID="Refresh" /><%=GetGlobalResourceObject("Translation", "GeneralLblSvrRefresh")%></asp:LinkButton>
                </div>
            </CommandItemTemplate>
            <RowIndicatorColumn>
                <HeaderStyle Width="20px" />
            </RowIndicatorColumn>
            <ExpandCollapseColumn>
                <HeaderStyle Width="20px" />
            </ExpandCollapseColumn>
            <Columns>
                <telerik:GridClientSelectColumn>
                    <HeaderStyle Width="20px" />
                </telerik:GridClientSelectColumn>
                <custom:GroupPoliciesBoundColumn UniqueName="GroupPolicyName" HeaderText="<%$ Resources: Translation, GroupPgLblSvrGroupPolicyName %>"
                    DataField="GroupPolicyName">
                </custom:GroupPoliciesBoundColumn>
                <custom:GroupPoliciesBoundColumn UniqueName="Description" HeaderText="<%$ Resources: Translation, GeneralLblSvrDescription %>"
                    DataField="Description">
                </custom:GroupPoliciesBoundColumn>
            </Columns>
        </MasterTableView>
    </telerik:RadGrid><br />
    <input type="button" id="cmdsave" causesvalidation="false"  runat="server" onclick="Save();" value="<%$ Resources: Translation, GeneralLblSvrSave %>" />
    <input type="button" id="cmdclose" causesvalidation="false" runat="server" onclick="CloseLookup();"
        value="<%$ Resources: Translation, GeneralLblSvrClose %>" />
    <telerik:RadAjaxManager UpdatePanelsRenderMode="Inline" ID="RadAjaxManager1" runat="server">
        <AjaxSettings>
            <telerik:AjaxSetting AjaxControlID="RadGrid1">
                <UpdatedControls>
                    <telerik:AjaxUpdatedControl ControlID="RadGrid1" LoadingPanelID="RadAjaxLoadingPanel1" />
                </UpdatedControls>
            </telerik:AjaxSetting>
        </AjaxSettings>
    </telerik:RadAjaxManager>
    <telerik:RadAjaxLoadingPanel EnableSkinTransparency="true" BackgroundPosition="Center" ID="RadAjaxLoadingPanel1" runat="server">
    </telerik:RadAjaxLoadingPanel>
    <telerik:RadWindowManager ID="Singleton" runat="server">
        <Localization OK="<%$ Resources: Translation, GeneralLblSvrOk %>" Cancel="<%$ Resources: Translation, GeneralLblSvrCancel %>"
            Close="<%$ Resources: Translation, GeneralLblSvrClose %>" Maximize="<%$ Resources: Translation, GeneralLblSvrMaximize %>"
            Minimize="<%$ Resources: Translation, GeneralLblSvrMinimize %>" No="<%$ Resources: Translation, GeneralLblSvrNo %>"
            Yes="<%$ Resources: Translation, GeneralLblSvrYes %>" PinOff="<%$ Resources: Translation, GeneralLblSvrPinOff %>"
            PinOn="<%$ Resources: Translation, GeneralLblSvrPinOn %>" Reload="<%$ Resources: Translation, GeneralLblSvrReLoad %>"
            Restore="<%$ Resources: Translation, GeneralLblSvrRestore %>" />
    </telerik:RadWindowManager>
    </form>
</body>
</html>
