// Scripts.WebAdmin.Alias.Scripts.EditAlias.js: the script of the same name that the pages reference (the original is not in the repository).
// EditAlias.aspx opens in a window of the aliases page; its head script's InitControlIds sets the controls' IDs and texts. Members are added through the combo box and
// the Add button or the LookupUser window (AJAX request with the address), deleted through the row menu
// (AJAX request "Delete"); the server's ResponseScripts call ShowError, CancelEditMode and CloseAndRebind.

function pageLoad()
{
    InitControlIds();
}

// The domain the page was opened for (its query string).
function GetDomain()
{
    var m = /[?&]domain=([^&]*)/.exec(location.search);
    return m ? decodeURIComponent(m[1]) : "";
}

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

// Adds an address to the members (called by the Add button and by the lookup window).
function InsertMember(email)
{
    if (email == null || email == "")
        return;
    $find(RadAjaxManager1).ajaxRequest(email);
}

function cmdadd_click()
{
    // The box is emptied before the request posts the page, so the page comes back with it empty.
    var combo = $find(cbm), email = combo.get_text();
    combo.set_text("");
    InsertMember(email);
}

function OpenLookup()
{
    radopen("LookupUser.aspx?domain=" + encodeURIComponent(GetDomain()), "LookupDialog");
    return false;
}

// A member's edit form: LookupUser1 puts the chosen user into the form's combo box.
function OpenEditLookup(member)
{
    radopen("LookupUser1.aspx?domain=" + encodeURIComponent(GetDomain()), "LookupDialog");
    return false;
}

// A member is edited in its row.
function RadGrid1_RowDblClick(sender, args)
{
    sender.get_masterTableView().editItem(args.get_item());
}

function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

function RadContextMenu1_ClientItemClicked(sender, args)
{
    var value = args.get_item().get_value();
    var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
    if (items.length == 0)
    {
        radalert(JavaRecordPleaseSelectRecord);
        return;
    }
    if (value == "Delete member")
        radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find(RadAjaxManager1).ajaxRequest("Delete"); }, 330, 130, null, JavaRecordConfirm);
    else if (value == "Edit member")
        $find(RadGrid1).get_masterTableView().editItem(items[0]);
}

// The edit form was saved or found nothing to change: the grid leaves edit mode.
function CancelEditMode()
{
    $find(RadGrid1).get_masterTableView().fireCommand("CancelAll", "");
}

// The alias is saved: the window closes and the page that opened it reads its grid again.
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

function CancelEdit()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}

function ClearForm()
{
    var inputs = document.forms[0].getElementsByTagName("input");
    for (var i = 0; i < inputs.length; i++)
        if (inputs[i].type == "text")
            inputs[i].value = "";
}
