// Scripts.WebAdmin.Group.Scripts.LookupUser1.js: the script of the same name that the pages reference (the original is not in the repository).
// LookupUser1.aspx opens in a window of the group policy dialog for a member's edit form (its inline script holds only
// the message text, so the domain span is filled here); a click on a user puts the account into the form's combo box (cbem,
// its ID within the grid's) and closes the window, unless the user belongs to a group policy.

function pageLoad()
{
    document.getElementById("dom").innerHTML = "";
    document.getElementById("dom").appendChild(document.createTextNode(GetDomain()));
}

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

function InsertEditItem(accountName, groupPolicy)
{
    if (groupPolicy != "")
    {
        radalert(ExceptionGroupPolicyUserBelongs + " " + groupPolicy);
        return;
    }
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    var inputs = opener.document.querySelectorAll("[id*='cbem']");
    for (var i = 0; i < inputs.length; i++)
        if (opener.$find(inputs[i].id) != null)
        {
            opener.$find(inputs[i].id).set_text(accountName);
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
