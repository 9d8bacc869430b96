// Scripts.WebAdmin.User.Scripts.InsertUser.js: the script of the same name that the pages reference (the original is not in the repository).
// InsertUser.aspx opens in a window of the users page; the server's ResponseScripts call ShowError and
// CloseAndRebind, the Cancel and Clear buttons CancelEdit and ClearForm.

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

// The user is saved: the window closes and the page that opened it reads its grid again.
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

function CancelEdit()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}

function ClearForm()
{
    var inputs = document.forms[0].getElementsByTagName("input");
    for (var i = 0; i < inputs.length; i++)
        if (inputs[i].type == "text" || inputs[i].type == "password")
            inputs[i].value = "";
}
