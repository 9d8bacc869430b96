// ~/ScriptUtility.js, which InstallWizard/Default.aspx references (the original is not in the repository),
// written from the page: its getClientSize reads Browser and ClientSize, its render calls ScriptScriptUtility_Init.
function ClientSize(width, height)
{
    this.width = width;
    this.height = height;
}

var Browser = {
    Engine: { firefox: navigator.userAgent.indexOf("Firefox") >= 0 },
    GetDisplayView: function () { return { ClientWidth: document.documentElement.clientWidth, ClientHeight: document.documentElement.clientHeight }; }
};

// A browser without the requests the pages make is told so, in the text of the page's hidden field
// ScriptScriptUtility_ExceptionBrowserNotSupport.
function ScriptScriptUtility_Init()
{
    if (window.XMLHttpRequest)
        return true;
    alert(document.getElementById("ScriptScriptUtility_ExceptionBrowserNotSupport").value);
    return false;
}
