// Scripts.WebAdmin.Setting.Scripts.SMTPRelay.js: the script of Setting/SMTPRelay.aspx (the relay rules) and, served
// as SMTPDomainAliasing.js, of Setting/SMTPDomainAliasing.aspx (the domain aliasing rules). The relay page's inline
// script is lost with the generated page's literal markup; the aliasing page's names no toolbar or row menu handler,
// and its ShowEditForm opens SMTPDomainAlias.aspx, which does not exist. The dialogs are Insert<page> and Edit<page>
// (the row's DomainName in "domain"), opened in the <page>Dialog window. The toolbar saves the rules, adds, edits,
// deletes the selected rows and reads them again from the setting; the row menu edits and deletes. A locked list
// (chklocked "locked") only saves.

var rulesPage = location.pathname.replace(/^.*\/|\.aspx$/gi, "");

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Save")
    {
        changed = false;
        $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
    }
    else if ($get("chklocked").value == "locked")
        return;
    else if (value == "Add New")
        radopen("Insert" + rulesPage + ".aspx", rulesPage + "Dialog");
    else if (value == "Edit")
        EditSelected();
    else if (value == "Delete")
        DeleteSelected();
    else if (value == "Refresh")
        $find("RadAjaxManager1").ajaxRequest("RebindGrid");
}

function EditSelected()
{
    var items = $find("RadGrid1").get_masterTableView().get_selectedItems();
    if (items.length == 1)
        radopen("Edit" + rulesPage + ".aspx?domain=" + encodeURIComponent(items[0].getDataKeyValue("DomainName")), rulesPage + "Dialog");
}

function DeleteSelected()
{
    if ($find("RadGrid1").get_masterTableView().get_selectedItems().length > 0)
        radconfirm("Are you sure?", function (ok) { if (ok) $find("RadAjaxManager1").ajaxRequest("Delete"); });
}

function RadContextMenu1_ClientItemClicked(sender, args)
{
    if (args.get_item().get_value() == "Edit")
        EditSelected();
    else
        DeleteSelected();
}

// The row under the pointer becomes the selected row; a double click edits it, a right click opens the row menu.
function SelectRow(grid, args)
{
    var view = grid.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
}

function RadGrid1_RowDblClick(sender, args)
{
    if ($get("chklocked").value == "locked")
        return;
    SelectRow(sender, args);
    EditSelected();
}

function RadGrid1_RowContextMenu(sender, args)
{
    if ($get("chklocked").value == "locked")
        return;
    SelectRow(sender, args);
    $find("RadContextMenu1").show(args.get_domEvent());
}
