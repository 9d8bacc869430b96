// Scripts.WebAdmin.Scripts.AddressBooks.js: the script of the same name that the pages reference (the original is not in the repository).
// AddressBooks.aspx: the tree of the domain's address book folders and the global address book's groups, the
// grids of the node clicked (RadGrid3: the folder's contacts and lists) and the contact and list dialogs.
// The controls are found by the ids the server renders; the hidden fields txtnodeval/txtnodecat/txtnodelevel
// tell the server which node is shown, txtnodeview which view of the global address book; the Java* texts are the page's.

function Field(id)
{
    return document.getElementById(id);
}

function QueryValue(name)
{
    var m = new RegExp("[?&]" + name + "=([^&]*)").exec(window.location.search);
    return m == null ? "" : decodeURIComponent(m[1]);
}

// The query string of the dialogs: the domain and the folder shown.
function FolderQuery()
{
    return "?domain=" + encodeURIComponent(QueryValue("domain")) + "&fp=" + encodeURIComponent(Field("txtnodeval").value);
}

function ShowError(message)
{
    radalert(message);
}

function DisplayError(message)
{
    radalert(message);
}

function AjaxRequest(arg)
{
    $find("RadAjaxManager1").ajaxRequest(arg);
}

// The node clicked becomes the node shown; the tree then posts the click back (the NavigateUrl "javascript:;"
// of the folder and group nodes only keeps the link from being followed, so it is dropped).
function tv_ClientNodeClicking(sender, args)
{
    var node = args.get_node();
    node.set_navigateUrl("");
    Field("txtnodeval").value = node.get_value();
    Field("txtnodecat").value = node.get_category();
    Field("txtnodelevel").value = node.get_level();
}

// NewFolder on the domain address book or a folder, NewGroup on the global address book or a group.
function tv_ClientContextMenuItemClicked(sender, args)
{
    var node = args.get_node();
    var value = args.get_menuItem().get_value();
    var group = node.get_category() == "GlobalAddressBook" || node.get_category() == "Group";
    if (value == "NewFolder")
        AjaxRequest((group ? "NewGroup|" : "NewFolder|") + node.get_value() + "|" + node.get_level());
    else if (value == "Rename")
        node.startEdit();
    else if (value == "DeleteFolder")
        radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) AjaxRequest((group ? "DeleteGroup|" : "DeleteFolder|") + node.get_value()); });
}

// Called by the server once it has added a folder or group: its node is opened for the name.
function StartEditNode(attr, value)
{
    var node = $find("tv").findNodeByAttribute(attr, value);
    if (node != null)
        node.startEdit();
}

// The selected row of the contacts grid, or null (with a message) if none is selected.
function GetSelectedItem()
{
    var items = $find("RadGrid3").get_masterTableView().get_selectedItems();
    if (items.length == 0)
    {
        radalert(JavaRecordPleaseSelectRecord);
        return null;
    }
    return items[0];
}

function EditItem()
{
    var item = GetSelectedItem();
    if (item == null)
        return;
    var query = FolderQuery() + "&id=" + encodeURIComponent(item.getDataKeyValue("ID"));
    if (item.getDataKeyValue("IsContact") == "True")
        radopen("Domain/EditContact.aspx" + query, "ContactDialog");
    else
        radopen("Domain/EditDistList.aspx" + query, "DistListDialog");
}

function DeleteItem()
{
    if (GetSelectedItem() == null)
        return;
    radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) AjaxRequest("DeleteContact"); });
}

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "NewContact")
        radopen("Domain/InsertContact.aspx" + FolderQuery(), "ContactDialog");
    else if (value == "NewDistList")
        radopen("Domain/InsertDistList.aspx" + FolderQuery(), "DistListDialog");
    else if (value == "EditContact")
        EditItem();
    else if (value == "DeleteContact")
        DeleteItem();
    else if (value == "Refresh2" || value == "Refresh1")
        AjaxRequest(value == "Refresh2" ? "Rebind2" : "Rebind1");
    else if (value == "ViewBoth" || value == "ViewUsers" || value == "ViewAliases")
    {
        Field("txtnodeview").value = value.toLowerCase();
        AjaxRequest("Rebind" + value);
    }
    else if (value == "DeleteUsersAliases")
        radconfirm(JavaRecordAreYouSure, function (ok) { if (ok) AjaxRequest("DeleteUsersAliases"); });
    else if (value == "ImportCSV" || value == "ImportVCARD")
        radopen("Domain/ContactImport.aspx" + FolderQuery() + "&type=" + (value == "ImportCSV" ? "csv" : "vcf"), "ImportDialog");
    else if (value == "ExpContactCsv")
        AjaxRequest("ExpContact");
    else if (value == "ExpDistCsv")
        AjaxRequest("ExpDist");
}

// The exported file is downloaded.
function OpenContactFile(path)
{
    window.location.href = "ExportHandler.ashx?folder=" + path;
}

function RadGrid3_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find("RadContextMenu3").show(args.get_domEvent());
}

function RadGrid3_RowDblClick(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    EditItem();
}

function RadContextMenu3_ClientItemClicked(sender, args)
{
    if (args.get_item().get_value() == "Edit")
        EditItem();
    else
        DeleteItem();
}

// Called by the dialogs (CloseAndRebind) once they have saved: the folder's grid is read again.
function refreshGrid(arg)
{
    AjaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate2" : "Rebind2");
}
