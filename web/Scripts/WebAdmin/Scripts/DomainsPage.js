// Scripts.WebAdmin.Scripts.DomainsPage.js: the script of the same name that the pages reference (the original is not in the repository).
// The page's pageLoad sets stoolmain, RadGrid1, RadAjaxManager1 and RadContextMenu1 to the controls' client IDs
// and the Java* texts; the domain dialogs open in the DomainDialog window. A domain chosen here (its row or its
// commands) is told to the shell, whose tree then opens the domain's pages for it.

// The domain of the grid's selected row, or null (with a message) if none is selected.
function GetSelectedDomain()
{
    var items = $find(RadGrid1).get_masterTableView().get_selectedItems();
    if (items.length == 0)
    {
        radalert(JavaDomainPleaseSelectA);
        return null;
    }
    return items[0].getDataKeyValue("DomainName");
}

function DoCommand(value, newWindow)
{
    if (value == "Add New")
    {
        radopen("Domain/InsertDomain.aspx", "DomainDialog");
        return;
    }
    if (value == "Refresh")
    {
        refreshGrid("");
        return;
    }
    if (value == "Delete" || value == "Delete domain")
    {
        if ($find(RadGrid1).get_masterTableView().get_selectedItems().length == 0)
        {
            radalert(JavaRecordPleaseSelectRecord);
            return;
        }
        radconfirm(JavaRecordAreYouSure, function (ok)
        {
            if (ok && window.parent.SetNodeDeleted)
                window.parent.SetNodeDeleted("Domains", $find(RadGrid1).get_masterTableView().get_selectedItems(), "DomainName");
            if (ok)
                $find(RadAjaxManager1).ajaxRequest("Delete");
        }, 330, 130, null, JavaRecordConfirm);
        return;
    }

    var domain = GetSelectedDomain();
    if (domain == null)
        return;
    ChooseDomain(domain);
    var query = "?domain=" + encodeURIComponent(domain);
    var url = null;
    if (value == "Domain" || value == "Edit domain")
    {
        if (!newWindow)
        {
            // A rename shows in the grid once the dialog is closed.
            radopen("Domain/EditDomain.aspx" + query, "DomainDialog").add_close(function () { refreshGrid(""); });
            return;
        }
        url = "Domain/EditDomain.aspx" + query;
    }
    else if (value == "Users" || value == "Edit users")
        url = "UsersPage.aspx" + query;
    else if (value == "Aliases" || value == "Edit aliases")
        url = "AliasesPage.aspx" + query;
    else if (value == "Group policies" || value == "Edit group policies")
        url = "GroupPoliciesPage.aspx" + query;
    if (url == null)
        return;
    if (newWindow)
        window.open(url);
    else
        window.location.href = url;
}

function ChooseDomain(domain)
{
    if (window.parent != window && window.parent.SetNodeText)
        window.parent.SetNodeText("Domains", domain);
}

function RadGrid1_RowSelected(sender, args)
{
    ChooseDomain(args.get_item().getDataKeyValue("DomainName"));
}

function stoolmain_ClientButtonClicked(sender, args)
{
    DoCommand(args.get_item().get_value(), false);
}

// The Delete key deletes the selected domains, as the toolbar's Delete does (not while a filter box is typed in).
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46 && e.target.tagName != "INPUT")
        DoCommand("Delete", false);
}

function RadContextMenu1_ClientItemClicked(sender, args)
{
    var item = args.get_item();
    DoCommand(item.get_value(), sender.findItemByValue("New window").get_items().indexOf(item) >= 0);
}

// The row under the pointer becomes the selected row and the context menu opens there.
function RadGrid1_RowContextMenu(sender, args)
{
    var view = sender.get_masterTableView();
    view.clearSelectedItems();
    view.selectItem(args.get_item());
    $find(RadContextMenu1).show(args.get_domEvent());
}

// Called by the dialogs (CloseAndRebind) once they have saved: the grid is read again.
function refreshGrid(arg)
{
    $find(RadAjaxManager1).ajaxRequest(arg == "navigateToInserted" ? "RebindAndNavigate" : "Rebind");
}
