// Scripts.WebAdmin.Scripts.Default.js: the WebAdmin shell's script (the original is not in the
// repository). The navigation tree's nodes call LoadPage; Redirect.ashx may name the first page
// as #page=<url>.

// The domain, user and group policy chosen (SetNodeText), by the value of their tree node: "Domains", "Users",
// "Group Policies".
var chosen = {};

// Shows a WebAdmin page (url relative to WebAdmin/) in the content pane. The pages under "Domains" open
// for the chosen domain, those under "Users" for the chosen user, those under "Group Policies" for the chosen
// group policy: the query they read.
function LoadPage(url) {
    if (chosen.Domains && /^(Domain\/|AddressBooks|UsersPage|AliasesPage|GroupPoliciesPage)/.test(url))
        url += "?domain=" + encodeURIComponent(chosen.Domains);
    else if (chosen.Domains && chosen.Users && /^User\//.test(url))
        url += "?domain=" + encodeURIComponent(chosen.Domains) + "&accName=" + encodeURIComponent(chosen.Users);
    else if (chosen.Domains && chosen["Group Policies"] && /^Group\//.test(url))
        url += "?domain=" + encodeURIComponent(chosen.Domains) + "&gpName=" + encodeURIComponent(chosen["Group Policies"]);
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
    // A domain administrator's Domains node names his domain (Default.aspx.cs): it is the chosen one.
    chosen.Domains = $find(RadTreeView1).findNodeByValue("Domains").get_attributes().getAttribute("chosen");
});

// The settings pages call this (window.parent.SetSelectedNode) once loaded: the tree shows the node of
// the page in the pane as selected.
function SetSelectedNode(value) {
    var node = $find(RadTreeView1).findNodeByValue(value);
    if (node)
        node.select();
}

// The grids and the domain pages call this (window.parent.SetNodeText) with the domain ("Domains"), user
// ("Users") or group policy ("Group Policies") chosen: the node shows it beside its label, kept in its nodetxt
// attribute (taken from the node while nothing is chosen: Mono leaves the markup's resource expression there
// unevaluated). Another domain clears the user and the group policy.
function SetNodeText(value, text) {
    if (value == "Domains" && text != chosen.Domains) {
        SetNodeText("Users", "");
        SetNodeText("Group Policies", "");
    }
    var node = $find(RadTreeView1).findNodeByValue(value);
    if (node && !chosen[value])
        node.get_attributes().setAttribute("nodetxt", node.get_text());
    chosen[value] = text || "";
    if (node)
        node.set_text(node.get_attributes().getAttribute("nodetxt") + (text ? " (" + text + ")" : ""));
}

// The grids call this (window.parent.SetNodeDeleted) with the rows they delete and the data key that names them:
// the chosen one among them is chosen no more (none is shown, its pages no longer offered).
function SetNodeDeleted(value, items, key) {
    for (var i = 0; i < items.length; i++)
        if (items[i].getDataKeyValue(key) == chosen[value])
            SetNodeText(value, "");
}
