// Scripts.WebAdmin.Scripts.GroupPoliciesPage.js: the script of the same name that the pages reference (the original is not in the repository).
// The page's pageLoad sets stoolmain, RadGrid1, RadAjaxManager1 and RadContextMenu1 to the controls' client IDs
// and the Java* texts; the group policy dialogs open in the GroupPolicyDialog window. A group policy
// chosen here (its row) is told to the shell, whose tree then opens the group's pages for it.

// The domain the page was opened for (its query string).
function GetDomain()
{
    var m = /[?&]domain=([^&]*)/.exec(location.search);
    return m ? decodeURIComponent(m[1]) : "";
}

function RadGrid1_RowSelected(sender, args)
{
    if (window.parent != window && window.parent.SetNodeText)
        window.parent.SetNodeText("Group Policies", args.get_item().getDataKeyValue("GroupPolicyName"));
}

function DoCommand(value, newWindow)
{
    var query = "?domain=" + encodeURIComponent(GetDomain());
    if (value == "Add New" || value == "Add group policy")
    {
        if (newWindow)
            window.open("Group/InsertGroupPolicy.aspx" + query);
        else
            radopen("Group/InsertGroupPolicy.aspx" + query, "GroupPolicyDialog");
        return;
    }
    if (value == "Refresh")
    {
        refreshGrid("");
        return;
    }
    var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
    if (items.length == 0)
    {
        radalert(JavaRecordPleaseSelectRecord);
        return;
    }
    var url = "Group/EditGroupPolicy.aspx" + query + "&gpName=" + encodeURIComponent(items[0].getDataKeyValue("GroupPolicyName"));
    if ((value == "Edit" || value == "Edit group policy") && newWindow)
        window.open(url);
    else if (value == "Edit" || value == "Edit group policy")
        radopen(url, "GroupPolicyDialog").add_close(function () { refreshGrid(""); });
    else if (value == "Do not delete sub group policy" || value == "Delete sub group policy")
    {
        var arg = value == "Delete sub group policy" ? "DeleteWithChild" : "Delete";
        radconfirm(JavaRecordAreYouSure, function (ok)
        {
            if (ok && window.parent.SetNodeDeleted)
                window.parent.SetNodeDeleted("Group Policies", items, "GroupPolicyName");
            if (ok)
                $find(RadAjaxManager1).ajaxRequest(arg);
        }, 330, 130, null, JavaRecordConfirm);
    }
}

function stoolmain_ClientButtonClicked(sender, args)
{
    DoCommand(args.get_item().get_value(), false);
}

// The "New window" items open the dialog's page in a browser window of its own.
function RadContextMenu1_ClientItemClicked(sender, args)
{
    var item = args.get_item();
    DoCommand(item.get_value(), sender.findItemByText("New window").get_items().indexOf(item) >= 0);
}

// The row under the pointer becomes the selected row and the context menu opens there.
function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

function RadGrid1_RowDblClick(sender, args)
{
    DoCommand("Edit", false);
}

// Called by the dialogs (CloseAndRebind) once they have saved: the grid is read again.
function refreshGrid(arg)
{
    $find(RadAjaxManager1).ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate" : "Rebind");
}
