// Scripts.Scripts.Utility.js: the script of the same name that the pages reference (the original is not in the repository).
// Compose.aspx sets window.session.notify right after the script manager's scripts; the object it is set on is this one.
var session = {};

// The window a dialog page is shown in, or null when it is opened on its own (the import status pages
// move their window on to the report with it). A page's own script may define it before this one does.
if (typeof GetRadWindow != "function")
    window.GetRadWindow = function ()
    {
        if (window.radWindow)
            return window.radWindow;
        if (window.frameElement && window.frameElement.radWindow)
            return window.frameElement.radWindow;
        return null;
    };

// The import is done (the reports' OK, WebMail's import status): the window closes and the page that opened
// it reads its grid again.
if (typeof CloseAndReloadParent != "function")
    window.CloseAndReloadParent = function ()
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
    };
