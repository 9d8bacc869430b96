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

// The contact dialogs (WebMail ContactItem.aspx, WebAdmin Domain/InsertContact.aspx): their web site and address boxes.
// Go opens the personal or business web site typed in a new browser window.
function OpenWebsite(type)
{
    var url = $find(type == "Business" ? txtwebsitebusiness : "txtwebsitepersonal").get_value();
    if (url == "")
        return;
    window.open(/^\w+:/.test(url) ? url : "http://" + url);
}

// Get map opens a map search of the home or business address in a new browser window (OpenStreetMap's search page).
function OpenMap(type)
{
    var ids = type == "Business" ? [txtstreetbusiness, txtcitybusiness, txtstatebusiness, txtpostalcodebusiness, cbCountryBusiness]
        : [txtstreet, txtcity, txtstate, txtpostalcode, cbCountry];
    var parts = [];
    for (var i = 0; i < ids.length; i++)
    {
        var text = i < 4 ? $find(ids[i]).get_value() : $find(ids[i]).get_text();
        if (text != "")
            parts.push(text.replace(/\s*[\r\n]+\s*/g, ", "));
    }
    if (parts.length > 0)
        window.open("https://www.openstreetmap.org/search?query=" + encodeURIComponent(parts.join(", ")));
}
