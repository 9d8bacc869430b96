// Scripts.WebAdmin.Schedule.Scripts.Backup.js: the script of Schedule/Backup.aspx (the backup schedule rules) and
// Schedule/POP3Download.aspx (the POP3 download schedule rules). Its toolbar saves the rules (RadAjaxManager1_AjaxRequest
// "SaveCurrent1"), opens InsertBackupSch (InsertPOP3Sch) in the BackupScheduleDialog (POP3ScheduleDialog) window, deletes
// the selected rules and reads them again from the setting; the dialog's CloseAndRebind calls refreshGrid; the
// server's ResponseScripts call ShowError (Misc.js). A locked setting (chklocked "locked") does nothing.

var scheduleName = location.pathname.replace(/^.*\/|(Download)?\.aspx$/gi, "");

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
        radopen("Insert" + scheduleName + "Sch.aspx", scheduleName + "ScheduleDialog");
    else if (value == "Delete")
    {
        if ($find("RadGrid1").get_masterTableView().get_selectedItems().length == 0)
        {
            radalert("Please select a record");
            return;
        }
        radconfirm("Are you sure?", function (ok) { if (ok) $find("RadAjaxManager1").ajaxRequest("Delete"); });
    }
    else if (value == "Refresh")
        $find("RadAjaxManager1").ajaxRequest("RebindGrid");
}

// A rule is added: the grid shows the rules with the new one (not saved until Save).
function refreshGrid(arg)
{
    $find("RadAjaxManager1").ajaxRequest("RebindAndNavigate");
}
