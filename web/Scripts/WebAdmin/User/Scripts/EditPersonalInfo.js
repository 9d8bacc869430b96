// Scripts.WebAdmin.User.Scripts.EditPersonalInfo.js: the script of the same name that the pages reference (the original is not in the repository).
// EditPersonalInfo.aspx (WebAdmin frame); its pageLoad sets RadAjaxManager1 and calls InitNode. Save is the AJAX
// request "Save", whose reply calls ShowError; the other toolbar items open the user's other pages.

// The tree shows the page's node as selected (EditBusinessInfo and EditHomeInfo name theirs).
function InitNode(node)
{
    if (window.parent && window.parent != window && window.parent.SetSelectedNode)
        window.parent.SetSelectedNode(node || "Personal Info");
}

function ShowError(message)
{
    radalert(message);
}

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Save")
    {
        $find(RadAjaxManager1).ajaxRequest("Save");
        return;
    }
    var pages = { "User Info": "EditUserInfo.aspx", "Business Info": "EditBusinessInfo.aspx", "Home Info": "EditHomeInfo.aspx",
        "Blacklist": "Setting/Blacklist.aspx", "Whitelist": "Setting/Whitelist.aspx", "Quota Limits": "Setting/QuotaLimits.aspx",
        "Auto-Reply": "Setting/Autoreply.aspx", "Forwarding": "Setting/Forwarding.aspx", "POP3 Downloads": "Setting/POP3Download.aspx",
        "Webmail": "Setting/Webmail.aspx" };
    if (pages[value])
        window.location.href = pages[value] + location.search;
}

// Enter in a one-line field saves (in the notes box it adds a line).
function txt_KeyPress(e)
{
    if (e.keyCode != 13 || e.target.tagName == "TEXTAREA")
        return;
    e.preventDefault();
    $find(RadAjaxManager1).ajaxRequest("Save");
}
