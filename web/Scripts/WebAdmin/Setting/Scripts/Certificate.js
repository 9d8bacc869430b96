// Scripts.WebAdmin.Setting.Scripts.Certificate.js: the script of Setting/Certificate.aspx (the SSL certificate list).
// Its toolbar saves the list, opens the Import (ImportSSLCert) and Generate (GenerateSSLCert) dialogs in the
// CertificateDialog window, deletes the selected rows and reads the grid again; the dialogs' CloseAndRebind calls
// refreshGrid; the server's ResponseScripts call ShowError (Misc.js) and ShowErrorWithTitle. A locked list
// (chklocked "locked") does nothing.

function stoolmain_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if ($get("chklocked").value == "locked")
        return;
    if (value == "Save")
    {
        changed = false;
        $find("RadAjaxManager1").ajaxRequest("SaveCurrent1");
    }
    else if (value == "Import")
        radopen("ImportSSLCert.aspx", "CertificateDialog");
    else if (value == "Generate")
        radopen("GenerateSSLCert.aspx", "CertificateDialog");
    else if (value == "Delete")
        DeleteSelected();
    else if (value == "Refresh")
        RebindGrid();
}

function DeleteSelected()
{
    if ($find("RadGrid1").get_masterTableView().get_selectedItems().length == 0)
    {
        radalert("Please select a record");
        return;
    }
    radconfirm("Are you sure?", function (ok) { if (ok) $find("RadAjaxManager1").ajaxRequest("Delete"); });
}

// The grid's Delete key deletes the selected rows.
function RadGrid1_KeyDown(e)
{
    if (e.keyCode == 46 && e.target.tagName != "INPUT" && $get("chklocked").value != "locked")
        DeleteSelected();
}

function refreshGrid(arg)
{
    RebindGrid();
}

function ShowErrorWithTitle(message, title)
{
    radalert(message, null, null, title);
}
