// Scripts.WebAdmin.Setting.Scripts.SSLCert.js: the script of the certificate dialogs (GenerateSSLCert.aspx,
// ImportSSLCert.aspx), opened in the CertificateDialog window of Setting/Certificate.aspx, and of the server
// pages' SSL binding dialogs (InsertSSLConfig.aspx, EditSSLConfig.aspx). The server's ResponseScripts call
// ShowError and CloseAndRebind; GenerateSSLCert's and EditSSLConfig's Cancel call CancelGenerate.

// The window this page is shown in, or null when it is opened on its own.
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

// The certificate is in the list: the window closes and the list page reads its grid again.
function CloseAndRebind(arg)
{
    var wnd = GetRadWindow();
    if (wnd == null)
        return;
    var opener = wnd.BrowserWindow;
    wnd.close();
    if (opener.refreshGrid)
        opener.refreshGrid(arg);
}

function CancelGenerate()
{
    var wnd = GetRadWindow();
    if (wnd != null)
        wnd.close();
}
