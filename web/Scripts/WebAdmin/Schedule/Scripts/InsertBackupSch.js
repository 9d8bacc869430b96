// Scripts.WebAdmin.Schedule.Scripts.InsertBackupSch.js: the script of Schedule/InsertBackupSch.aspx, opened in
// the BackupScheduleDialog window of Schedule/Backup.aspx (and of InsertPOP3Sch.aspx, in POP3Download.aspx's POP3ScheduleDialog; of the antispam and antivirus
// schedules' InsertAntispamSch, EditAntispamSch, InsertAntivirusSch and EditAntivirusSch). The type options call CheckTypeOption; the server's
// ResponseScripts call ShowError and CloseAndRebind.

// The window this page is shown in, or null when it is opened on its own.
function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function ShowError(message)
{
    radalert(message);
}

// The rule is added: the window closes and the schedule page reads its grid again.
function CloseAndRebind(arg)
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    wnd.close();
    if (opener.refreshGrid)
        opener.refreshGrid(arg);
}

// Fixed time (opt1) or an interval between two times (opt2): only the chosen type's inputs are enabled.
function CheckTypeOption()
{
    var fixedTime = $get("opt1").checked;
    $find("txtfixedtime").set_enabled(fixedTime);
    $find("DropDownInterval").set_enabled(!fixedTime);
    $find("txtfromtime").set_enabled(!fixedTime);
    $find("txttotime").set_enabled(!fixedTime);
}
