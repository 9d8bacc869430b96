// Scripts.WebMail.Scripts.ContactImport1.js: the script of the same name that the pages reference (the original is not in the repository).
// ContactImport1.aspx (and WebAdmin's ImportUser1.aspx) map the file's columns to the fields: pageLoad sets
// comboHidden to the hidden field that holds the columns (",A,B"); ContactImportStatus.aspx, the last step of
// the import dialog, calls CloseAndReloadParent (contacts imported) or CloseWindow.

// The window this page is shown in, or null when it is opened on its own.
function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function CloseWindow()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
    else
        window.close();
}

// The contacts are imported: the window closes and the page that opened it reads its grid again.
function CloseAndReloadParent()
{
    var wnd = GetRadWindow();
    if (wnd == null)
    {
        if (window.opener && window.opener.refreshGrid)
            window.opener.refreshGrid("");
        window.close();
        return;
    }
    var opener = wnd.BrowserWindow;
    wnd.close();
    if (opener.refreshGrid)
        opener.refreshGrid("");
}

// A row's combo holds only its mapped column until it opens: then all the file's columns are added.
function cbcsv_ClientDropDownOpening(sender, args)
{
    var columns = document.getElementById(comboHidden).value.split(",");
    sender.trackChanges();
    for (var i = 0; i < columns.length; i++)
    {
        if (sender.findItemByValue(columns[i]) != null)
            continue;
        var item = new Telerik.Web.UI.RadComboBoxItem();
        item.set_text(columns[i]);
        item.set_value(columns[i]);
        sender.get_items().add(item);
    }
    sender.commitChanges();
}
