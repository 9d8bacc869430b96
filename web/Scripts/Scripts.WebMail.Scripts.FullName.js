// Scripts.WebMail.Scripts.FullName.js: the script of the same name that the pages reference (the original is not in the repository).
// FullName.aspx opens in a browser window of the contact page; its OK button (UpdateParent, in the page) hands
// the name parts back to the opener, its Cancel button calls CloseWindow.

function CloseWindow()
{
    try { top.window.opener.focus(); } catch (ex) { }
    top.window.close();
}
