// Scripts.WebAdmin.Scripts.UsersPage.js: the script of the users page (the original is not in the repository).
// The page's pageLoad sets domain, RadGrid1 and RadAjaxManager1 and the Java* texts; the user dialogs
// open in the UserDialog window. A user chosen here (its row, Edit) is told to the shell, whose tree then
// opens the user's pages for it; Edit opens the user's EditPersonalInfo, whose toolbar leads to the rest.

function ChooseUser(account)
{
    if (window.parent != window && window.parent.SetNodeText)
        window.parent.SetNodeText("Users", account);
}

function RadGrid1_RowSelected(sender, args)
{
    ChooseUser(args.get_item().getDataKeyValue("AccountName"));
}

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    var query = "?domain=" + encodeURIComponent(domain);
    if (value == "Add New")
    {
        radopen("User/InsertUser.aspx" + query, "UserDialog");
        return;
    }
    if (value == "Refresh")
    {
        refreshGrid("");
        return;
    }
    if (value == "Import")
    {
        radopen("ImportUser.aspx" + query, "ImportUserDialog");
        return;
    }
    if (value == "Export")
    {
        window.open("ExportUser.aspx" + query);
        return;
    }
    var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
    if (items.length == 0)
    {
        radalert(JavaRecordPleaseSelectRecord);
        return;
    }
    if (value == "Edit")
    {
        ChooseUser(items[0].getDataKeyValue("AccountName"));
        window.location.href = "User/EditPersonalInfo.aspx" + query + "&accName=" + encodeURIComponent(items[0].getDataKeyValue("AccountName"));
    }
    else if (value == "Delete")
        radconfirm(JavaRecordAreYouSure, function (ok)
        {
            if (ok && window.parent.SetNodeDeleted)
                window.parent.SetNodeDeleted("Users", items, "AccountName");
            if (ok)
                $find(RadAjaxManager1).ajaxRequest("Delete");
        }, 330, 130, null, JavaRecordConfirm);
}

// Called by the dialogs (CloseAndRebind) once they have saved: the grid is read again.
function refreshGrid(arg)
{
    $find(RadAjaxManager1).ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate" : "Rebind");
}
