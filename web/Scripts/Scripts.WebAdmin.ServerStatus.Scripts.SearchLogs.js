// Scripts.WebAdmin.ServerStatus.Scripts.SearchLogs.js: the script of the same name that the pages reference (the original is not in the repository).
// The page's pageLoad sets RadGrid1, RadioOption and RadAjaxManager1 to the controls' client IDs and calls
// InitNode; the server's ResponseScripts call ShowError, the log rows' Details links ToggleDetails.

function InitNode()
{
    if (window.parent && window.parent.SetSelectedNode)
        window.parent.SetSelectedNode("Search Logs");
}

// The search option list has one choice (a mail sent out): nothing to switch.
function CheckRadioOption()
{
}

function ShowError(message)
{
    radalert(message);
}

// Search: the grid is read again with the posted fields (RadAjaxManager1_AjaxRequest "Search1").
function stoolmain_ClientButtonClicked(sender, args)
{
    if (args.get_item().get_value() == "Search")
        $find(RadAjaxManager1).ajaxRequest("Search1");
}

// Shows or hides a log row's details.
function ToggleDetails(id)
{
    var details = document.getElementById(id);
    details.style.display = details.style.display == "none" ? "" : "none";
}
