// Scripts.WebMail.Scripts.ContactList.js (also served as ContactList1.js): the script of the same name that the pages
// reference (the original is not in the repository). ContactList.aspx lists a mail's addresses ("type"
// from/to/cc/bcc) to be added to the contacts, ContactList1.aspx a sent mail's recipients not in them; its script
// block sets RadGrid1, RadAjaxManager1 and RadContextMenu1 to the controls' client IDs. The toolbar's
// buttons are RadAjaxManager1 requests (AddAll, AddSelected, Delete; any other reads the list again);
// the server's ResponseScripts call Close once all are added.

// The window this page is shown in, or null when it is opened on its own.
function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function Close()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
    else
        window.close();
}

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Add All")
        $find(RadAjaxManager1).ajaxRequest("AddAll");
    else if (value == "Add Selected")
        $find(RadAjaxManager1).ajaxRequest("AddSelected");
    else if (value == "Delete")
        $find(RadAjaxManager1).ajaxRequest("Delete");
    else if (value == "Refresh")
        $find(RadAjaxManager1).ajaxRequest("Refresh");
    else if (value == "Close")
        Close();
}

function RadContextMenu1_ClientItemClicked(sender, args)
{
    if (args.get_item().get_value() == "Delete")
        $find(RadAjaxManager1).ajaxRequest("Delete");
}

// The row under the pointer becomes the selected row and the context menu opens there.
function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

// The Delete key deletes the selected rows, as the toolbar does.
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46 && (e.target.tagName || "").toLowerCase() != "input")
        $find(RadAjaxManager1).ajaxRequest("Delete");
}

function RadGrid1_ActiveRowChanged(sender, args)
{
}

function RadGrid1_RowSelected(sender, args)
{
}
