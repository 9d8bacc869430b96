// Scripts.WebAdmin.Alias.Scripts.LookupUser.js: the script of the same name that the pages reference (the original is not in the repository).
// LookupUser.aspx opens in a window of the alias dialog; a click on a user adds user@domain to the
// dialog's members.

function GetDomain()
{
    var m = /[?&]domain=([^&]*)/.exec(location.search);
    return m ? decodeURIComponent(m[1]) : "";
}

function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

// Called by the page's pageLoad: the domain is shown in the span the variable dom names.
function Init()
{
    document.getElementById(dom).innerHTML = "";
    document.getElementById(dom).appendChild(document.createTextNode(GetDomain()));
}

function InsertItem(accountName)
{
    var wnd = GetRadWindow();
    if (wnd != null && wnd.BrowserWindow.InsertMember)
        wnd.BrowserWindow.InsertMember(accountName + "@" + GetDomain());
}

function CloseLookup()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}
