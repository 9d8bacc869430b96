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
