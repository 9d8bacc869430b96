// Scripts.WebMail.Scripts.Contact.js: the script of the same name that the pages reference (the original is not in the repository).
// Contact.aspx's pageLoad sets RadGrid1, RadContextMenu1 and RadAjaxManager1 to the controls' client IDs
// and the Java* texts; a contact opens in ContactItem.aspx (its id in "id") in a window of this page.

function DisplayError(message)
{
    radalert(message);
}

// Opens the contact of the given id, or a new contact when id is empty.
function OpenContact(id)
{
    OpenDialog("ContactItem.aspx" + (id ? "?id=" + encodeURIComponent(id) : ""), "ContactItem");
}

// Opens a row of the grid: a distribution list (its IsContact key holds the list image) in EditDistList.aspx,
// a contact in ContactItem.aspx.
function OpenItem(item)
{
    if (item.getDataKeyValue("IsContact"))
        OpenDialog("EditDistList.aspx?id=" + encodeURIComponent(item.getDataKeyValue("ID")), "EditDistList");
    else
        OpenContact(item.getDataKeyValue("ID"));
}

// A dialog of this page in a centred window.
function OpenDialog(url, name)
{
    var wnd = radopen(url, name);
    wnd.setSize(700, 550);
    wnd.center();
}

// The grid's first selected row, or null (with a message) if none is selected.
function GetSelectedContact()
{
    var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
    if (items.length == 0)
    {
        radalert(JavaMsgPleaseChoosRecord);
        return null;
    }
    return items[0];
}

function DeleteContacts()
{
    if ($find(RadGrid1).get_masterTableView().get_selectedItems().length == 0)
    {
        radalert(JavaMsgPleaseChoosRecord);
        return;
    }
    radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) $find(RadAjaxManager1).ajaxRequest("DeleteContact"); }, 330, 130, null, JavaRecordConfirm);
}

// The search panel's OK (and Enter in the search box) lists the contacts that match; Cancel closes it.
function FindContact()
{
    $find(findpanel).hide();
    $find(RadAjaxManager1).ajaxRequest("SearchContact");
}

function CancelFind()
{
    $find(findpanel).hide();
}

function txtsearch_KeyPress(sender, args)
{
    if (args.get_keyCode() == 13)
    {
        args.set_cancel(true);
        FindContact();
    }
}

// The exports the server wrote: the CSV file, or the numbered vCard files, in its export folder.
function OpenContactFile(folder)
{
    window.open("ExportContact.ashx?folder=" + folder);
}

function OpenMultipleFile(folder, count)
{
    for (var i = 0; i < count; i++)
        window.open("ExportContact.ashx?folder=" + folder + "&idx=" + i + "&vcf=1");
}

// New, Edit, Delete, Refresh, the search panel, a new distribution list and the imports are done here;
// the other buttons (views, exports) post back.
function mainToolBar_ClientButtonClicking(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Contact")
        OpenContact("");
    else if (value == "Distribution List")
        OpenDialog("InsertDistList.aspx", "InsertDistList");
    else if (value == "Import a VCARD file (.vcf)" || value.indexOf("Import from CSV file") == 0)
        OpenDialog("ContactImport.aspx", "ImportDialog");
    else if (value == "SearchOptions")
        $find(findpanel).show();
    else if (value == "Edit")
    {
        var item = GetSelectedContact();
        if (item != null)
            OpenItem(item);
    }
    else if (value == "Dele<u>t</u>e")
        DeleteContacts();
    else if (value == "Refresh")
        refreshGrid("");
    else if (value == "Select All")
        $find(RadGrid1).get_masterTableView().selectAllItems();
    else if (value == "Deselect All")
        $find(RadGrid1).get_masterTableView().clearSelectedItems();
    else
        return;
    args.set_cancel(true);
}

// A new mail to the row: Compose (type "emailcontact") puts the contact's addresses in To, or a list as
// "name <mail@distribution.list>", which it expands into the members when sending.
function EmailContact(item)
{
    window.open("Compose.aspx?type=emailcontact&id=" + encodeURIComponent(item.getDataKeyValue("ID")), "_blank",
        "location=0,status=1,toolbar=0,scrollbars=yes,resizable=yes,width=790,height=670");
}

function RadContextMenu1_ClientItemClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "OpenContact")
    {
        var item = GetSelectedContact();
        if (item != null)
            OpenItem(item);
    }
    else if (value == "EmailContact")
    {
        var item = GetSelectedContact();
        if (item != null)
            EmailContact(item);
    }
    else if (value == "DeleteContact")
        DeleteContacts();
    else if (value == "ForwardContact" || value == "Export to VCARD")
        $find(RadAjaxManager1).ajaxRequest(value);
}

// The row under the pointer becomes the selected row and the context menu opens there.
function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

function RadGrid1_RowDblClick(sender, args)
{
    OpenItem(args.get_item());
}

// The grid's Delete key deletes the selected contacts, as the toolbar does.
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46)
        DeleteContacts();
}

// Called by ContactItem.aspx (CloseAndRebind) once it has saved: the grid is read again.
function refreshGrid(arg)
{
    $find(RadAjaxManager1).ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate1" : "Rebind1");
}
