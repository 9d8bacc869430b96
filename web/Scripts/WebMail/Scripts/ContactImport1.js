// Scripts.WebMail.Scripts.ContactImport1.js: the script of the same name that the pages reference (the original is not in the repository).
// ContactImport1.aspx (and WebAdmin's ImportUser1.aspx) map the file's columns to the fields: pageLoad sets
// comboHidden to the hidden field that holds the columns (",A,B"); ContactImportStatus.aspx, the last step of
// the import dialog, calls CloseAndReloadParent (Utility.js: contacts imported) or CloseWindow.

function CloseWindow()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
    else
        window.close();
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
