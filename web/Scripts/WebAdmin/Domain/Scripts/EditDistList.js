// Scripts.WebAdmin.Domain.Scripts.EditDistList.js: the script of the same name that the pages reference (the original is not in the repository).
// EditDistList.aspx opens in the DistListDialog window of the address book page (its inline script's control ids are
// not set, so the controls are found by the ids the server renders). A contact picked in the LookupContact1.aspx
// window is added to the members ("Insert,name,email,uid") or replaces the member being edited
// ("Update,old name,old email,old uid,name,email,uid") through RadAjaxManager1; its ResponseScripts call ShowError,
// DisplayError, CancelEditMode and CloseAndRebind, the Cancel button CancelEdit.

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

// The list is saved: the window closes and the page that opened it reads its grid again.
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

// The Add and Save buttons post their forms as they are.
function cmdsaveadd_ClientClick()
{
}

function cmdsavem_ClientClick()
{
}

// The member being edited ([name, email, uid]) when the lookup was opened from its row, else null.
var lookupMember = null;

function OpenLookup()
{
    lookupMember = null;
    radopen("LookupContact1.aspx" + window.location.search, null);
    return false;
}

function OpenEditLookup(name, email, uid)
{
    lookupMember = [name, email, uid];
    radopen("LookupContact1.aspx" + window.location.search, null);
    return false;
}

function SetLookupItem(name, email, uid)
{
    var member = [name, email, uid].join(",");
    $find("RadAjaxManager1").ajaxRequest(lookupMember == null ? "Insert," + member : "Update," + lookupMember.join(",") + "," + member);
}

// A member's change is saved: its row leaves edit mode.
function CancelEditMode()
{
    $find("RadGrid1").get_masterTableView().fireCommand("CancelAll", "");
}

function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find("RadContextMenu1").show(args.get_domEvent());
}

// A member is edited in its row.
function RadGrid1_RowDblClick(sender, args)
{
    sender.get_masterTableView().editItem(args.get_item());
}

function RadContextMenu1_ClientItemClicked(sender, args)
{
    var view = $find("RadGrid1").get_masterTableView();
    var items = view.get_selectedItems();
    if (items.length == 0)
        return;
    if (args.get_item().get_value() == "Edit")
        view.editItem(items[0]);
    else
        DeleteMembers();
}

// The selected members are deleted after the page's confirm.
function DeleteMembers()
{
    radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find("RadAjaxManager1").ajaxRequest("Delete"); }, 330, 130, null, JavaRecordConfirm);
}
