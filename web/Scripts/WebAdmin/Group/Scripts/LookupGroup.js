// Scripts.WebAdmin.Group.Scripts.LookupGroup.js: the script of the same name that the pages reference (the original is not in the repository).
// LookupGroup.aspx opens in a window of the group policy dialog; a click on a policy puts its name into the
// dialog's group policy combo box (cbgp) and closes the window.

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

function SetText(groupPolicyName)
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var combo = wnd.BrowserWindow.$find("cbgp");
    if (combo != null)
        combo.set_text(groupPolicyName);
    wnd.close();
}

function CloseLookup()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}
