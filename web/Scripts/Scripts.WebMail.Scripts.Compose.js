// Scripts.WebMail.Scripts.Compose.js: the script of the same name that the pages reference (the original is not in the repository).
// Compose.aspx's __Init sets RadToolBar1, RadComboBox_To/CC/BCC, RadAjaxManager1 to the controls' client IDs and
// the texts; Send and Save as Draft post back by themselves (RadToolBar1_ButtonClick); the server's ResponseScripts
// call ShowError, UpdateTime (draft saved by the timer) and OnClientSubmit/OnClientSubmitPreview (draft saved).
// Compose_attach.aspx references it too: its upload replies CloseAndReloadParent.

function pageLoad()
{
    if (window.__Init)
        __Init();
}

// The impersonation part of the page's query ("domain=..&acc=.."), or "" for the signed-in user.
function GetParam()
{
    var query = new URLSearchParams(location.search);
    if (!query.get("domain") || !query.get("acc"))
        return "";
    return "domain=" + encodeURIComponent(query.get("domain")) + "&acc=" + encodeURIComponent(query.get("acc"));
}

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

// Runs before each toolbar button: the page keeps no leave warning, so there is nothing to set.
function setWindowParamClose(sender, args)
{
}

function RadToolBar1_ClientButtonClicked(sender, args)
{
    var value = args.get_item().get_value();
    if (value == "Attach file")
    {
        var query = new URLSearchParams(location.search);
        var param = GetParam();
        radopen("Compose_attach.aspx?folderID=" + encodeURIComponent(query.get("folderID")) + (param ? "&" + param : ""), "AttachDialog");
    }
    else if (value == "Help")
        window.open(folderWesite.replace(/\/$/, "") + "/Help/");
    else if (value == "Close")
        OnClientSubmit(false);
}

// The compose page is done (draft saved, or closed): its window closes, else the mail page is shown.
function OnClientSubmit(saved)
{
    var wnd = GetRadWindow();
    if (wnd != null)
    {
        wnd.close();
        return;
    }
    if (window.opener && !window.opener.closed)
    {
        if (saved && window.opener.refreshGrid)
            window.opener.refreshGrid();
        window.close();
        return;
    }
    var param = GetParam();
    location.href = "Default.aspx" + (param ? "?" + param : "");
}

// As OnClientSubmit, for the compose page shown in the mail page's preview pane.
function OnClientSubmitPreview(saved)
{
    if (window.parent != window && window.parent.refreshGrid)
        window.parent.refreshGrid();
    else
        OnClientSubmit(saved);
}

// The timer has saved the draft: the time of the save is shown.
function UpdateTime()
{
    document.getElementById("currentTime").textContent = SendMailSucceed + " " + new Date().toLocaleTimeString();
}

// The lookup of the recipient combos: ContactService's GetContactEmails reads the user from "param".
function RadComboBox1_ClientItemsRequesting(sender, args)
{
    args.get_context()["param"] = GetParam();
}

function RadComboBox1_ClientItemsRequested(sender, args)
{
}

function RadComboBox1_ClientItemsRequestFailed(sender, args)
{
    radalert(MessageUnable);
}

function RadAjaxManager1_RequestStart(sender, args)
{
}

function RadAjaxManager1_ResponseEnd(sender, args)
{
}

// The To/Cc/Bcc buttons: the contacts are picked in a window.
function OpenContactWindow()
{
    var param = GetParam();
    radopen("ContactWindow.aspx" + (param ? "?" + param : ""), "ContactWindow");
}

// Compose_attach has saved the uploaded files: its window closes and the compose page reads its attachment list again.
function CloseAndReloadParent()
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    wnd.close();
    opener.$find(opener.RadAjaxManager1).ajaxRequest("ReloadGrid");
}
