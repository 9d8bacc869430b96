// Scripts.WebMail.Scripts.ContactItem.js: the script of the same name that the pages reference (the original is not in the repository).
// ContactItem.aspx opens in a window of the contacts page; its toolbar saves (RadAjaxManager1 "Save") or
// closes, and the server's ResponseScripts call DisplayError and CloseAndRebind.

// The window this page is shown in, or null when it is opened on its own.
function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function DisplayError(message)
{
    radalert(message);
}

function CloseWindow()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
    else
        window.close();
}

// The contact is saved: the window closes and the contacts page reads its grid again.
function CloseAndRebind()
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    wnd.close();
    if (opener.refreshGrid)
        opener.refreshGrid("");
}

function RadToolBar1_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Save")
        $find(RadAjaxManager1).ajaxRequest("Save");
    else if (value == "Close")
        CloseWindow();
}

// Typing in a combo box (display as, country) changes the contact, as choosing an item does (Misc.js).
function combobox_ClientKeyPressing(sender, args)
{
    changed = true;
}

// The e-mail grid's Delete key deletes the selected addresses (RadAjaxManager1 "Delete").
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46 && e.target.tagName != "INPUT")
        $find(RadAjaxManager1).ajaxRequest("Delete");
}

// Enter in the e-mail box of the grid's edit form presses the form's OK.
function txt_KeyPress(e)
{
    if (e.keyCode != 13)
        return;
    e.preventDefault();
    $get(e.target.id.replace(/txtemail$/, "cmdsavem")).click();
}
