// Scripts.WebAdmin.Group.Scripts.LookupUser.js: the script of the same name that the pages reference (the original is not in the repository).
// LookupUser.aspx opens in a window of the group policy dialog (its inline script holds only the message text, so the
// domain span is filled here); a click on a user adds the account to the dialog's members unless it belongs to a group policy.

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

function InsertItem(accountName, groupPolicy)
{
    if (groupPolicy != "")
    {
        radalert(ExceptionGroupPolicyUserBelongs + " " + groupPolicy);
        return;
    }
    var wnd = GetRadWindow();
    if (wnd != null && wnd.BrowserWindow.InsertMember)
        wnd.BrowserWindow.InsertMember(accountName);
}

function CloseLookup()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}
