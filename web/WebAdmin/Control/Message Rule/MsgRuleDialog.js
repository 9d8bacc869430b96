// The script of the message rule's condition and action dialogs: a save replies CloseWindow(n) (n: the
// condition's or action's place in the rule editor, which gets it checked), Cancel closes the window.
function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function CloseWindow(n)
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var check = /MsgRuleAction/.test(location.pathname) ? wnd.BrowserWindow.CheckActAt : wnd.BrowserWindow.CheckConAt;
    if (n != null && check)
        check(n);
    wnd.close();
}

function CancelEdit()
{
    CloseWindow();
}

function ShowError(message)
{
    radalert(message);
}
