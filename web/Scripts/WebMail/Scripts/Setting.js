// Scripts.WebMail.Scripts.Setting.js: the script of the same name that the pages reference (the original is not in the repository).
// Setting.aspx shows the page of the chosen settings node in RadPane2's frame; mail and contact nodes post back
// (RadTreeViewSideNav_NodeClick goes to the mail or contacts page). The controls are found by the IDs the server
// renders inside the master page's cphContent.

// The impersonation part of the page's query ("domain=..&acc=.."), or "" for the signed-in user.
function GetParam()
{
    var query = new URLSearchParams(location.search);
    if (!query.get("domain") || !query.get("acc"))
        return "";
    return "domain=" + encodeURIComponent(query.get("domain")) + "&acc=" + encodeURIComponent(query.get("acc"));
}

function DisplayError(message)
{
    radalert(message);
}

// The settings pages (children of Settings and of the user info node) open in the content pane; the page stores
// itself as the session's SettingPage when it loads.
function RadTreeViewSideNav_ClientNodeClicking(sender, args)
{
    var node = args.get_node();
    var parent = node.get_parent();
    var value = node.get_value();
    if (value == "Settings")
    {
        args.set_cancel(true);
        node.toggle();
        return;
    }
    if (parent == sender || (parent.get_value() != "Settings" && parent.get_value() != "UserInfo"))
        return;
    args.set_cancel(true);
    node.select();
    var param = GetParam();
    document.getElementById("ctl00_cphContent_RadPane2").getElementsByTagName("iframe")[0].src = "Setting/" + value + ".aspx" + (param ? "?" + param : "");
}

// The folder tree's menu: new and deleted folders and contact lists go to RadAjaxManager1_AjaxRequest
// ("NewFolder|parent", "DeleteFolder|path"); a rename edits the node in place (RadTreeViewSideNav_NodeEdit).
function RadTreeViewSideNav_ClientContextMenuItemClicked(sender, args)
{
    var node = args.get_node();
    var value = args.get_menuItem().get_value();
    var manager = $find("ctl00_cphContent_RadAjaxManager1");
    if (value == "NewFolder" || value == "NewContactList")
        manager.ajaxRequest(value + "|" + node.get_value());
    else if (value == "Rename" || value == "RenameContactList")
        node.startEdit();
    else if (value == "DeleteFolder" || value == "DeleteContactList")
        radconfirm(args.get_menuItem().get_text() + "?", function (ok) { if (ok) manager.ajaxRequest(value + "|" + node.get_value()); });
}
