// Scripts.WebAdmin.Alias.Scripts.LookupUser1.js: the script of the same name that the pages reference (the original is not in the repository).
// LookupUser1.aspx opens in a window of the alias dialog for a member's edit form; a click on a user puts
// user@domain into the form's combo box (cbem, its ID within the grid's) and closes the window.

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

function InsertEditItem(accountName)
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    var inputs = opener.document.querySelectorAll("[id*='cbem']");
    for (var i = 0; i < inputs.length; i++)
        if (opener.$find(inputs[i].id) != null)
        {
            opener.$find(inputs[i].id).set_text(accountName + "@" + GetDomain());
            break;
        }
    wnd.close();
}

function CloseLookup()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}
