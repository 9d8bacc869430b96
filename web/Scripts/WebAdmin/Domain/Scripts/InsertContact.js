// Scripts.WebAdmin.Domain.Scripts.InsertContact.js: the script of the same name that the pages reference (the original is not in the repository).
// InsertContact.aspx and EditContact.aspx open in the ContactDialog window of the address book page; InsertContact's toolbar Save asks the
// server (RadAjaxManager1) to save, whose ResponseScripts call ShowError and CloseAndRebind.

// The window this page is shown in, or null when it is opened on its own.
function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function ShowError(message)
{
    radalert(message);
}

function DisplayError(message)
{
    radalert(message);
}

// The contact is saved: the window closes and the page that opened it reads its grid again.
function CloseAndRebind(arg)
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    wnd.close();
    if (opener.refreshGrid)
        opener.refreshGrid(arg);
}

function RadToolBar1_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Save")
        $find("RadAjaxManager1").ajaxRequest("Save");
    else if (value == "Close")
    {
        var wnd = GetRadWindow();
        if (wnd != null)
            wnd.close();
    }
}

// The e-mail grid's Delete key deletes the selected addresses (RadAjaxManager1 "Delete").
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46 && e.target.tagName != "INPUT")
        $find("RadAjaxManager1").ajaxRequest("Delete");
}

// The Full name button opens WebMail's FullName.aspx (WebAdmin has no page of its own) in a browser window with the name
// parts; its OK (UpdateParent) writes them back into the hidden name fields whose IDs it is given (DropDownNameTitle,
// txtNameFirst, ... in the query string).
function OpenWindow()
{
    var fields = { DropDownNameTitle: HiddenNameTitle, txtNameFirst: HiddenNameFirst, txtNameMiddle: HiddenNameMiddle,
        txtNameLast: HiddenNameLast, DropDownNameSuffix: HiddenNameSuffix };
    var query = [];
    for (var name in fields)
        query.push(name + "=" + encodeURIComponent(fields[name]) + "&" + name.replace(/^(DropDown|txt)/, "") + "="
            + encodeURIComponent($get(fields[name]).value));
    window.open("../../WebMail/FullName.aspx?" + query.join("&"), "FullName", "width=450,height=250,resizable=yes");
}

function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

// An address is edited in its row.
function RadGrid1_RowDblClick(sender, args)
{
    sender.get_masterTableView().editItem(args.get_item());
}

// The row menu edits the address in its row or deletes the selected addresses (RadAjaxManager1 "Delete").
function RadContextMenu1_ClientItemClicked(sender, args)
{
    var view = $find(RadGrid1).get_masterTableView();
    var items = view.get_selectedItems();
    if (items.length == 0)
        return;
    if (args.get_item().get_value() == "Edit")
        view.editItem(items[0]);
    else if (args.get_item().get_value() == "Delete")
        radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find("RadAjaxManager1").ajaxRequest("Delete"); }, 330, 130, null, JavaRecordConfirm);
}
