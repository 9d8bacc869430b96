// Scripts.Scripts.ErrorHandler.js: the script of the same name that the pages reference (the original is not in the repository).
// The WebMail master pages call InitHandler() at the end of each page: from then on a script error of the
// page is written to the browser's console with where it happened; the browser's own handling goes on.

function InitHandler()
{
    window.addEventListener("error", function (e)
    {
        if (window.console)
            console.error(e.message + " (" + e.filename + ":" + e.lineno + ")");
    });
}
