// Scripts.WebAdmin.Schedule.Scripts.Backup.js: the script of Schedule/Backup.aspx (the backup schedule rules),
// Schedule/POP3Download.aspx (the POP3 download schedule rules) and the antispam update, antispam purge and antivirus
// update schedule pages (their generated pages' own script is lost). Its toolbar saves the rules (RadAjaxManager1_AjaxRequest
// "SaveCurrent1"), opens the page's Insert...Sch dialog and, for the selected rule, its Edit...Sch dialog in the
// page's schedule dialog window, deletes the selected rules and reads them again from the setting; the row menu edits and
// deletes, a double click edits, the Delete key deletes; the dialog's CloseAndRebind calls refreshGrid; the server's
// ResponseScripts call ShowError (Misc.js). A locked setting (chklocked "locked") does nothing.

var scheduleName = location.pathname.replace(/^.*\/|(Download)?\.aspx$/gi, "");
// The antispam update and purge rules share the Antispam dialogs (type 1 and 2); the antivirus update rules are added
// and edited in InsertAntivirusSch and EditAntivirusSch (type 1).
var scheduleDialog = { AntispamUpdate: "AntispamSch.aspx?type=1&", AntispamPurge: "AntispamSch.aspx?type=2&",
    AntivirusUpdate: "AntivirusSch.aspx?type=1&" }[scheduleName] || scheduleName + "Sch.aspx?";
// The backup and POP3 pages name their dialog window after the schedule; the antispam and antivirus pages' is ScheduleDialog.
var scheduleWindow = scheduleDialog.indexOf("type=") > 0 ? "ScheduleDialog" : scheduleName + "ScheduleDialog";

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if ($get("chklocked").value == "locked")
        return;
    if (value == "Save")
    {
        changed = false;
        $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
    }
    else if (value == "Add New")
        radopen("Insert" + scheduleDialog, scheduleWindow);
    else if (value == "Edit")
        EditSelected();
    else if (value == "Delete")
        DeleteSelected();
    else if (value == "Refresh")
        $find("RadAjaxManager1").ajaxRequest("RebindGrid");
}

function EditSelected()
{
    var rows = $find("RadGrid1").get_masterTableView().get_selectedItems();
    if (rows.length != 1)
    {
        radalert("Please select a record");
        return;
    }
    radopen("Edit" + scheduleDialog + "index=" + rows[0].getDataKeyValue("Index"), scheduleWindow);
}

function DeleteSelected()
{
    if ($find("RadGrid1").get_masterTableView().get_selectedItems().length == 0)
    {
        radalert("Please select a record");
        return;
    }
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

// The Delete key deletes the selected rules (not while a filter box is typed in).
function RadGrid1_KeyDown(event)
{
    if (event.keyCode == 46 && event.target.tagName != "INPUT" && $get("chklocked").value != "locked")
        DeleteSelected();
}

// A rule is added (or edited): the grid shows the rules with the new one (not saved until Save).
function refreshGrid(arg)
{
    $find("RadAjaxManager1").ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate" : "Rebind");
}
