// Scripts.WebMail.Scripts.FoldersWindowCt.js: the script of the same name that the pages reference (the original is not in the repository).
// FoldersWindowCt.aspx opens in the mail page's FoldersDialog window; its pageLoad sets tv to the folder tree.
// The window closes with the picked folder's path as its argument (the mail page then moves the mails).

function GetRadWindow()
{
    if (window.radWindow)
        return window.radWindow;
    if (window.frameElement && window.frameElement.radWindow)
        return window.frameElement.radWindow;
    return null;
}

function Move()
{
    var node = tv.get_selectedNode();
    if (node == null)
        return;
    GetRadWindow().close(node.get_value());
}

function Cancel()
{
    GetRadWindow().close();
}
