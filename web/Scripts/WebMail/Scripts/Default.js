// Scripts.WebMail.Scripts.Default.js: the script of the same name that the pages reference (the original is not in the repository).
// Default.aspx's script block sets mainToolBar, RadGrid1, RadGrid_ContextMenu, RadAjaxManager1 to the controls'
// client IDs and the Java* texts. Delete, move and mark go through MailService.asmx (the master page's
// ServiceReference); the grid is then read again through the AJAX manager ("ReloadTreeAndGrid,index").

// Default.aspx calls jQuery 1.x as jq110 (Scripts.Scripts.jquery.min.js, jQuery 1.11.3 from npm: 1.10 is not served).
var jq110 = jQuery.noConflict(true);

// The impersonation part of the page's query ("domain=..&acc=.."), or "" for the signed-in user.
function GetParam()
{
    var query = new URLSearchParams(location.search);
    if (!query.get("domain") || !query.get("acc"))
        return "";
    return "domain=" + encodeURIComponent(query.get("domain")) + "&acc=" + encodeURIComponent(query.get("acc"));
}

function WithParam(url)
{
    var param = GetParam();
    return param ? url + (url.indexOf("?") < 0 ? "?" : "&") + param : url;
}

function DisplayError(message)
{
    radalert(message);
}

function GetSelectedMails()
{
    var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
    if (items.length == 0)
        radalert(JavaMailPleaseSelect);
    return items;
}

// Called when a mail has been saved or sent elsewhere (compose, open): the grid is read again.
function refreshGrid(arg)
{
    $find(RadAjaxManager1).ajaxRequest("ReloadTreeAndGrid,0");
}

// Runs a MailService method on the selected mails, then reads the grid again at the first handled row.
function CallMailService(method, before, after)
{
    var items = GetSelectedMails();
    if (items.length == 0)
        return;
    var ids = [], indexes = [];
    for (var i = 0; i < items.length; i++)
    {
        ids.push(items[i].getDataKeyValue("ID"));
        indexes.push(items[i].get_itemIndex());
    }
    var folder = items[0].getDataKeyValue("FolderPath");
    var args = before.concat([ids, indexes]).concat(after).concat([folder, GetParam(),
        function (result) { $find(RadAjaxManager1).ajaxRequest("ReloadTreeAndGrid," + (result.Index && result.Index.length ? result.Index[0] : 0)); },
        function (error) { DisplayError(error.get_message()); }]);
    MailService[method].apply(MailService, args);
}

// The mail opens in a window of its own; the grid's "RowClick" command (RadGrid1_ItemCommand) marks it read.
function OpenMail(item)
{
    var url = "Open.aspx?id=" + encodeURIComponent(item.getDataKeyValue("ID")) + "&fpath=" + item.getDataKeyValue("FolderPath");
    window.open(WithParam(url));
    $find(RadGrid1).get_masterTableView().fireCommand("RowClick", item.get_itemIndex());
}

function ComposeFrom(type)
{
    var items = GetSelectedMails();
    if (items.length == 0)
        return;
    var url = "Compose.aspx?type=" + encodeURIComponent(type) + "&id=" + encodeURIComponent(items[0].getDataKeyValue("ID")) + "&fpath=" + items[0].getDataKeyValue("FolderPath");
    window.open(WithParam(url));
}

// Move to Folder: the folder is picked in FoldersWindowCt, which closes with the folder's path.
function MoveMails()
{
    if (GetSelectedMails().length == 0)
        return;
    var wnd = radopen(WithParam("FoldersWindowCt.aspx"), "FoldersDialog");
    wnd.callbackFunction = function (sender, args)
    {
        var path = args.get_argument();
        if (path)
            CallMailService("MoveSelectedMails", [path], []);
    };
}

// The toolbar and the grid's context menu share the commands; true when the command was handled here.
function DoCommand(value)
{
    if (value == "New")
        window.open(WithParam("Compose.aspx"));
    else if (value == "Reply")
        ComposeFrom("reply");
    else if (value == "Reply To All" || value == "Reply to All")
        ComposeFrom("reply to all");
    else if (value == "Forward")
        ComposeFrom("forward");
    else if (value == "Forward As Attachment")
        ComposeFrom("forward as attachment");
    else if (value == "Open")
    {
        var items = GetSelectedMails();
        if (items.length > 0)
            OpenMail(items[0]);
    }
    else if (value == "Refresh")
        refreshGrid("");
    else if (value == "Delete")
    {
        if (GetSelectedMails().length > 0)
            radconfirm(JavaMailConfirmDeletion, function (ok) { if (ok) CallMailService("DeleteSelectedMails", [], []); });
    }
    else if (value == "Move to Folder...")
        MoveMails();
    else if (value == "Mark as unread")
        CallMailService("MarkSelectedMails", [], [true]);
    else if (value == "Mark as read")
        CallMailService("MarkSelectedMails", [], [false]);
    else if (value == "Search mail")
        $find(findpanel).show();
    else if (value == "Delete all messages in this folder")
    {
        radconfirm(JavaMailConfirmDeleteAllMail, function (ok) { if (ok) $find(RadAjaxManager1).ajaxRequest("DeleteAll"); });
    }
    else
        return false;
    return true;
}

// The search panel's OK searches as its fields and scope say; its Cancel closes it.
function FindMail()
{
    $find(findpanel).hide();
    $find(RadAjaxManager1).ajaxRequest("SearchMail");
}

function CancelFind()
{
    $find(findpanel).hide();
}

// The date pickers show for the "advanced" received-date option only.
function RadioDateOption_Click()
{
    document.getElementById("divcustom").style.display = document.getElementById(RadioDateOption + "_2").checked ? "" : "none";
}

// Commands handled here don't post back; the others (sign out) go to mainToolBar_ButtonClick.
function mainToolBar_ClientButtonClicking(sender, args)
{
    if (DoCommand(args.get_item().get_value()))
        args.set_cancel(true);
}

function RadGrid_ContextMenu_ClientItemClicking(sender, args)
{
    if (DoCommand(args.get_item().get_value()))
        args.set_cancel(true);
}

function RadGrid1_RowDblClick(sender, args)
{
    OpenMail(args.get_item ? args.get_item() : sender.get_masterTableView().get_dataItems()[args.get_itemIndexHierarchical()]);
}

// The row under the pointer becomes the selected row and the context menu opens there.
function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item ? args.get_item() : view.get_dataItems()[args.get_itemIndexHierarchical()]);
    $find(RadGrid_ContextMenu).show(args.get_domEvent());
}

// The folder tree's menu: new and deleted folders and contact lists go to RadAjaxManager1_AjaxRequest
// ("NewFolder|parent", "DeleteFolder|path"); a rename edits the node in place (RadTreeViewSideNav_NodeEdit).
function RadTreeViewSideNav_ClientContextMenuItemClicked(sender, args)
{
    var node = args.get_node();
    var value = args.get_menuItem().get_value();
    if (value == "NewFolder" || value == "NewContactList")
        $find(RadAjaxManager1).ajaxRequest(value + "|" + node.get_value());
    else if (value == "Rename" || value == "RenameContactList")
        node.startEdit();
    else if (value == "DeleteFolder" || value == "DeleteContactList")
        radconfirm(JavaMailConfirmDeletion, function (ok) { if (ok) $find(RadAjaxManager1).ajaxRequest(value + "|" + node.get_value()); });
    else if (value == "EmptyFolder" && node.get_selected()) // the server empties the folder shown
        DoCommand("Delete all messages in this folder");
}
