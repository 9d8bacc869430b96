// Scripts.WebMail.Scripts.Open.js: the script of the same name that the pages reference (the original is not in the repository).
// Open.aspx's pageLoad sets RadToolBar1 and RadAjaxManager1 to the controls' client IDs. The mail shown is the
// query's "id" in the folder "fpath"; the server's reply to "DeleteMail" calls OnClientSubmit with the next mail.

function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

// The impersonation part of the page's query ("domain=..&acc=.."), or "" for the signed-in user.
function GetParam()
{
    var query = new URLSearchParams(location.search);
    if (!query.get("domain") || !query.get("acc"))
        return "";
    return "domain=" + encodeURIComponent(query.get("domain")) + "&acc=" + encodeURIComponent(query.get("acc"));
}

// Reply and forward open the compose page on this mail; the reading window does not follow the button's link.
function ComposeFrom(type, args)
{
    args.get_domEvent().preventDefault();
    var query = new URLSearchParams(location.search);
    var param = GetParam();
    window.open("Compose.aspx?type=" + encodeURIComponent(type) + "&id=" + encodeURIComponent(query.get("id"))
        + "&fpath=" + encodeURIComponent(query.get("fpath") || "") + (param ? "&" + param : ""));
}

function CloseMail()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
    else
        window.close();
}

function RadToolBar1_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    var manager = $find(RadAjaxManager1);
    if (value == "<u>R</u>eply")
        ComposeFrom("reply", args);
    else if (value == "Reply to Al<u>l</u>")
        ComposeFrom("reply to all", args);
    else if (value == "<u>F</u>orward")
        ComposeFrom("forward", args);
    else if (value == "Forward As Attachment")
        ComposeFrom("forward as attachment", args);
    else if (value == "Delete")
        manager.ajaxRequest("DeleteMail");
    else if (value == "Previous" || value == "Next")
        manager.ajaxRequest(value);
    else if (value == "View HTML" || value == "View Plain Text" || value == "View Header")
        manager.ajaxRequest(value.replace(/ /g, ""));
    else if (value == "Print")
        window.print();
    else if (value == "Close")
        CloseMail();
}

// The mail is deleted: the mail page's grid is read again and the next mail is shown.
function OnClientSubmit(reload, nextID, folder, param)
{
    var opener = window.opener || (window.parent != window ? window.parent : null);
    if (reload && opener && opener.refreshGrid)
        opener.refreshGrid("");
    location.href = "Open.aspx?id=" + encodeURIComponent(nextID) + "&fpath=" + folder + (param ? "&" + param : "");
}

// An attachment's link: File.aspx sends attachment "index" of the mail "id" in "folder" (or of the opened
// eml file "eml", already URL-encoded) as a download.
function OpenAttachment(id, index, eml, folder, param)
{
    location.href = "File.aspx?id=" + encodeURIComponent(id) + "&file=" + index + (eml ? "&eml=" + eml : "")
        + "&fpath=" + encodeURIComponent(folder) + (param ? "&" + param : "");
}

// An attached mail's link opens it on this page (its "eml" query).
function OpenEmlFile(eml, param)
{
    window.open("Open.aspx?eml=" + eml + (param ? "&" + param : ""));
}
