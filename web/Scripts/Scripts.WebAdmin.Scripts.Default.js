// Scripts.WebAdmin.Scripts.Default.js: the WebAdmin shell's script (the original is not in the
// repository). The navigation tree's nodes call LoadPage; Redirect.ashx may name the first page
// as #page=<url>.

// Shows a WebAdmin page (url relative to WebAdmin/) in the content pane.
function LoadPage(url) {
    var pane = document.getElementById(contentPane);
    var frame = pane.getElementsByTagName("iframe")[0];
    if (!frame) {
        frame = document.createElement("iframe");
        frame.style.cssText = "width:100%;height:100%;border:0";
        pane.innerHTML = "";
        pane.appendChild(frame);
    }
    frame.src = url;
}

window.addEventListener("load", function () {
    var page = /[#&]page=([^&]+)/.exec(window.location.hash);
    if (page)
        LoadPage(decodeURIComponent(page[1]));
});

// The settings pages call this (window.parent.SetSelectedNode) once loaded: the tree shows the node of
// the page in the pane as selected.
function SetSelectedNode(value) {
    var node = $find(RadTreeView1).findNodeByValue(value);
    if (node)
        node.select();
}
