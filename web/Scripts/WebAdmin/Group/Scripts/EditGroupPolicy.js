// Scripts.WebAdmin.Group.Scripts.EditGroupPolicy.js: the script of the same name that the pages reference (the original is not in the repository).
// EditGroupPolicy.aspx and InsertGroupPolicy.aspx open in a window of the group policies page (or in the
// WebAdmin frame); EditGroupPolicy's GetRadControls sets RadGrid1, RadAjaxManager1, RadContextMenu1 and the texts.
// Members are added through the combo box (Enter) or the LookupUser window (AJAX request with the account name),
// changed through the row's edit form (or the LookupUser1 window), deleted through the row menu (AJAX request
// "Delete"); Save is the AJAX request "Save". The server's ResponseScripts call ShowError, CancelEditMode and
// (once inserted) CloseAndRebind.

function pageLoad()
{
    RadGrid1 = "RadGrid1";
    RadAjaxManager1 = "RadAjaxManager1";
    RadContextMenu1 = "RadContextMenu1";
    if (window.GetRadControls)
        GetRadControls();
}

function InitNode()
{
    if (window.parent && window.parent != window && window.parent.SetSelectedNode)
        window.parent.SetSelectedNode("Group Info");
}

// The query string's value of name.
function GetQuery(name)
{
    var m = new RegExp("[?&]" + name + "=([^&]*)").exec(location.search);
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

// The policy is inserted: the window closes and the page that opened it reads its grid again.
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

// Save, or one of the policy's settings pages (in the same window).
function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Save")
    {
        $find(RadAjaxManager1).ajaxRequest("Save");
        return;
    }
    var pages = { "Quota Limits": "QuotaLimits.aspx", "Auto-Reply": "Autoreply.aspx", "Signature": "Signature.aspx", "Webmail": "Webmail.aspx", "Message Tracking": "MsgTracking.aspx" };
    if (pages[value])
        window.location.href = "Setting/" + pages[value] + location.search;
}

// Enter in the description saves.
function txt_KeyPress(e)
{
    if (e.keyCode != 13)
        return;
    e.preventDefault();
    $find(RadAjaxManager1).ajaxRequest("Save");
}

// Adds an account to the members (called by Enter in the combo box and by the lookup window).
function InsertMember(account)
{
    if (account == null || account == "")
        return;
    $find(RadAjaxManager1).ajaxRequest(account);
}

function cbm_ClientKeyPressing(sender, args)
{
    var e = args.get_domEvent();
    if (e.keyCode != 13)
        return;
    e.preventDefault();
    InsertMember(sender.get_text());
    sender.set_text("");
}

function OpenLookup()
{
    radopen("LookupUser.aspx?domain=" + encodeURIComponent(GetQuery("domain")), "LookupDialog");
    return false;
}

// The row's edit form: the LookupUser1 window puts the account it picks into the form's combo box.
function OpenEditLookup(account)
{
    radopen("LookupUser1.aspx?domain=" + encodeURIComponent(GetQuery("domain")), "LookupDialog");
    return false;
}

// The edit form's Save posts the grid's Update command (RadGrid1_UpdateCommand): nothing to do before it.
function cmdsavem_ClientClick()
{
}

// Delete removes the selected members (not while a box of the edit form is typed in).
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46 && e.target.tagName != "INPUT")
        DeleteMembers();
}

function DeleteMembers()
{
    if ($find(RadGrid1).get_masterTableView().get_selectedItems().length == 0)
    {
        radalert(JavaRecordPleaseSelectRecord);
        return;
    }
    radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find(RadAjaxManager1).ajaxRequest("Delete"); }, 330, 130, null, JavaRecordConfirm);
}

function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

function RadGrid1_RowDblClick(sender, args)
{
    sender.get_masterTableView().editItem(args.get_item());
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
    if (value == "Delete user")
        DeleteMembers();
    else if (value == "Edit user")
        $find(RadGrid1).get_masterTableView().editItem(items[0]);
}

// The edit form was saved or found nothing to change: the grid leaves edit mode.
function CancelEditMode()
{
    $find(RadGrid1).get_masterTableView().fireCommand("CancelAll", "");
}
