// Scripts.WebAdmin.ServerStatus.Scripts.CurrentActivities.js: the script of ServerStatus/CurrentActivities.aspx.
// The service's latest log entries (AdminService.GetLog: the entries after the last one read, 0 for the latest)
// are added to the page as they come, read again every few seconds.

var lastTicket = 0;

function pageLoad(sender, args)
{
    if (window.parent && window.parent.SetSelectedNode)
        window.parent.SetSelectedNode("Current Activities");
    GetLog();
}

function GetLog()
{
    AdminService.GetLog(lastTicket, ShowLog, ShowError);
}

function ShowLog(entries)
{
    var list = $get("activities");
    for (var i = 0; i < entries.length; i++)
    {
        var line = document.createElement("div");
        line.className = "normal-text";
        line.innerHTML = entries[i].MainText;
        list.appendChild(line);
        lastTicket = entries[i].LastTicket;
    }
    setTimeout(GetLog, 3000);
}

function ShowError(error)
{
    radalert(error.get_message ? error.get_message() : error);
}
