// Scripts.WebAdmin.Setting.Scripts.GenerateLDAPDb.js: the script of Setting/GenerateLDAPDb.aspx (its inline script is
// lost with the generated class's literal markup) and of Domain/Setting/GenerateLDAPDb.aspx (whose markup sets
// domain). Generate, Cancel and Close are the buttons' onclick; the regeneration runs in the service (AdminService)
// and its status (percent, 100 done, -1 cancelled or failed) is read until it ends.

function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function ShowError(error)
{
    radalert(error.get_message ? error.get_message() : error);
    SetRunning(false);
}

function SetRunning(running)
{
    $get("cmdgen").disabled = running;
    $get("cmdcancel").disabled = !running;
}

// The status follows the buttons (the page has no element of its own for it).
function ShowStatus(text)
{
    var span = $get("ldapstatus");
    if (span == null)
    {
        span = document.createElement("span");
        span.id = "ldapstatus";
        $get("cmdcancel").parentNode.appendChild(span);
    }
    span.innerHTML = "&nbsp;" + text;
}

function Generate()
{
    var dlab = $get("chkgen1").checked, global = $get("chkgen2").checked, personal = $get("chkgen3").checked;
    SetRunning(true);
    ShowStatus("0%");
    if (typeof domain == "string")
        AdminService.StartGenerateLDAPDBForDomain(dlab, global, personal, domain, Started, ShowError);
    else
        AdminService.StartGenerateLDAPDB(dlab, global, personal, Started, ShowError);
}

// false: a regeneration is already running.
function Started(started)
{
    if (!started)
    {
        ShowError("The address book is being regenerated");
        return;
    }
    AdminService.CheckGenerateStatus(Checked, ShowError);
}

function Checked(status)
{
    if (status < 0)
    {
        ShowStatus("Cancelled");
        SetRunning(false);
    }
    else if (status >= 100)
    {
        ShowStatus("Completed");
        SetRunning(false);
    }
    else
    {
        ShowStatus(status + "%");
        AdminService.CheckGenerateStatus(Checked, ShowError);
    }
}

function CancelGenerate()
{
    AdminService.CancelGenerateLDAPDB(null, ShowError);
}

function Close()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}
