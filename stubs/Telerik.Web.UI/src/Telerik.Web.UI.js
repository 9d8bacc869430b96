// Stand-in for the client part of the outside library Telerik.Web.UI: the client objects that the pages'
// scripts reach through $find(id), and radopen/radalert/radconfirm. Server requests are postbacks.
// Telerik, Telerik.Web and Telerik.Web.UI are ASP.NET AJAX namespaces, which a web service's proxy registers again.
var Telerik = window.Telerik || { __namespace: true, __typeName: "Telerik" };
(function (T) {
    T.objs = {};
    if (!window.$get) window.$get = function (id) { return document.getElementById(id); };

    T.onLoad = function (fn) {
        if (document.readyState === "complete") setTimeout(fn, 0); else window.addEventListener("load", fn);
    };
    // Not Telerik's: Mono writes a validating button's __PREVIOUSPAGE as the escaped URL path and compares it
    // with the unescaped file path, so a page whose path has a space ("Message Rule") took its own postback
    // for another page's.
    T.onLoad(function () {
        var f = document.getElementsByName("__PREVIOUSPAGE")[0];
        if (f) f.value = decodeURI(f.value);
    });

    function hookFind() {
        if (T.hooked) return;
        T.hooked = true;
        var orig = window.$find;
        window.$find = function (id, parent) {
            var o = T.objs[id];
            if (o) return o;
            var f = window.Sys && Sys.Application && Sys.Application.findComponent;
            return f ? Sys.Application.findComponent(id, parent) : (orig && orig !== window.$find ? orig(id, parent) : null);
        };
    }

    T.create = function (kind, id, uid, props) {
        hookFind();
        var o = new T[kind](id, uid, props || {});
        T.objs[id] = o;
        if (o.init) o.init();
        if (props.onClientLoad) fire(props.onClientLoad, o, args({}));
        return o;
    };

    // Calls a handler named in a control's OnClient* setting.
    function fire(handler, sender, a) {
        if (!handler) return;
        var f = typeof handler === "function" ? handler : null;
        if (!f) { try { f = eval(handler); } catch (e) { f = window[handler]; } }
        if (typeof f === "function") return f(sender, a);
    }
    T.fire = fire;

    // Event arguments: get_x() for each given value, set_cancel/get_cancel.
    function args(values) {
        var a = { _cancel: false };
        for (var k in values) (function (k, v) { a["get_" + k] = function () { return v; }; })(k, values[k]);
        a.set_cancel = function (c) { a._cancel = !!c; };
        a.get_cancel = function () { return a._cancel; };
        return a;
    }

    function postBack(uid, arg) {
        if (T.beforePostBack) for (var i = 0; i < T.beforePostBack.length; i++) T.beforePostBack[i]();
        if (window.__doPostBack) __doPostBack(uid, arg);
        else { var f = document.forms[0]; f.__EVENTTARGET.value = uid; f.__EVENTARGUMENT.value = arg; f.submit(); }
    }
    T.postBack = postBack;
    T.ajaxRequest = function (uid, arg) { postBack(uid, arg); };

    // A list of client items with getItem(i) and get_count().
    function collection(list) {
        list.getItem = function (i) { return list[i]; };
        list.get_count = function () { return list.length; };
        list.forEach = list.forEach || Array.prototype.forEach;
        list.remove = function (item) { var i = list.indexOf(item); if (i >= 0) { list.splice(i, 1); if (item.get_element()) item.get_element().style.display = "none"; } };
        return list;
    }

    // Members every client object has.
    function base(o, id, uid, props) {
        o._id = id; o._uid = uid; o._p = props; o._enabled = props.enabled !== false;
        o.get_id = function () { return id; };
        o.get_element = function () { return document.getElementById(id); };
        o.get_enabled = function () { return o._enabled; };
        o.set_enabled = function (b) { o._enabled = !!b; var e = o.get_element(); if (e) { e.disabled = !b; e.style.opacity = b ? "" : "0.5"; } };
        o.enable = function () { o.set_enabled(true); };
        o.disable = function () { o.set_enabled(false); };
        o.set_visible = function (b) { var e = o.get_element(); if (e) e.style.display = b ? "" : "none"; };
        o.get_visible = function () { var e = o.get_element(); return !!e && e.style.display !== "none"; };
        o.repaint = function () { };
        o.trackChanges = function () { };
        o.commitChanges = function () { };
        o.focus = function () { var e = o.get_element(); if (e && e.focus) e.focus(); };
        o.fire = function (name, a) { return fire(props[name], o, a); };
    }

    // An item: value, text, enabled, attributes, element.
    function item(data, elementId, owner) {
        var it = { _d: data, _owner: owner, _enabled: data.enabled !== false };
        it.get_value = function () { return data.value || ""; };
        it.get_text = function () { return data.text || ""; };
        it.set_text = function (t) { data.text = t; var e = it.get_textElement(); if (e) e.textContent = t; };
        it.set_value = function (v) { data.value = v; };
        it.get_element = function () { return document.getElementById(elementId); };
        it.get_textElement = function () { var e = it.get_element(); return e && e.querySelector(".rText"); };
        it.get_enabled = function () { return it._enabled; };
        it.set_enabled = function (b) { it._enabled = !!b; var e = it.get_element(); if (e) { e.style.opacity = b ? "" : "0.4"; e.style.pointerEvents = b ? "" : "none"; } };
        it.enable = function () { it.set_enabled(true); };
        it.disable = function () { it.set_enabled(false); };
        it.set_visible = function (b) { var e = it.get_element(); if (e) e.style.display = b ? "" : "none"; };
        it.get_visible = function () { var e = it.get_element(); return !!e && e.style.display !== "none"; };
        it.show = function () { it.set_visible(true); };
        it.hide = function () { it.set_visible(false); };
        var attrs = data.attributes || {};
        it.get_attributes = function () { return { getAttribute: function (k) { return attrs[k]; }, setAttribute: function (k, v) { attrs[k] = v; } }; };
        if (!it._enabled) setTimeout(function () { it.set_enabled(false); }, 0);
        return it;
    }

    function findIn(list, childrenOf, pred) {
        for (var i = 0; i < list.length; i++) {
            if (pred(list[i])) return list[i];
            var c = childrenOf && childrenOf(list[i]);
            if (c) { var f = findIn(c, childrenOf, pred); if (f) return f; }
        }
        return null;
    }

    // ---- AJAX manager: a request is a postback to the manager ----
    T.AjaxManager = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, ajax = true;
        o.ajaxRequest = function (arg) { fire(p.onRequestStart, o, args({ eventTarget: uid, eventArgument: arg })); postBack(uid, arg); };
        o.ajaxRequestWithTarget = function (target, arg) { postBack(target, arg); };
        o.set_enableAJAX = function (b) { ajax = b; };
        o.get_enableAJAX = function () { return ajax; };
    };

    // ---- toolbar ----
    T.ToolBar = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, all = [], top = collection([]);
        var state = function () { return document.getElementById(id + "_checked"); };
        function save() { state().value = all.map(function (b) { return b._d.isDropDown ? "" : (b._d.checked ? "1" : "0"); }).join(","); }
        p.items.forEach(function (d, i) {
            var b = item(d, id + "_i" + i, o);
            b._buttons = collection([]);
            b.get_index = function () { return (d.parent >= 0 ? all[d.parent]._buttons : top).indexOf(b); };
            b.get_isChecked = function () { return !!d.checked; };
            b.get_checked = b.get_isChecked;
            b.set_checked = function (c) {
                d.checked = !!c;
                if (c && d.group) all.forEach(function (x) { if (x !== b && x._d.group === d.group) { x._d.checked = false; x.get_element().classList.remove("rtbChecked"); } });
                var e = b.get_element(); if (e) e.classList.toggle("rtbChecked", !!c);
                save();
            };
            b.set_isChecked = b.set_checked;
            b.check = function () { b.set_checked(true); };
            b.uncheck = function () { b.set_checked(false); };
            b.toggle = function () { b.set_checked(!d.checked); };
            b.get_checkOnClick = function () { return !!d.checkOnClick; };
            b.get_group = function () { return d.group || ""; };
            b.get_commandName = function () { return d.commandName || ""; };
            b.get_buttons = function () { return b._buttons; };
            b.get_toolBar = function () { return o; };
            b.click = function (ev) { click(b, ev); };
            all.push(b);
            if (d.parent >= 0) all[d.parent]._buttons.push(b); else top.push(b);
        });
        o.get_items = function () { return top; };
        o.get_allItems = function () { return collection(all.slice()); };
        o.findItemByValue = function (v) { return findIn(all, null, function (b) { return b.get_value() === v; }); };
        o.findItemByText = function (t) { return findIn(all, null, function (b) { return b.get_text() === t; }); };
        function click(b, ev) {
            if (!o._enabled || !b._enabled) return;
            if (b._d.isDropDown) {
                b._buttons.forEach(function (x) { if (x._d.visible !== false) { var e = x.get_element(); e.style.display = e.style.display === "none" ? "" : "none"; } });
                return;
            }
            var a = args({ item: b, domEvent: ev });
            fire(p.onClientButtonClicking, o, a);
            if (a.get_cancel()) return;
            if (b._d.checkOnClick) b.set_checked(b._d.allowSelfUnCheck || !b._d.group ? !b._d.checked : true);
            if (b._d.parent >= 0) all[b._d.parent]._buttons.forEach(function (x) { x.get_element().style.display = "none"; });
            fire(p.onClientButtonClicked, o, args({ item: b, domEvent: ev }));
            if (b._d.postBack) postBack(uid, String(all.indexOf(b)));
        }
        o.init = function () {
            all.forEach(function (b) {
                var e = b.get_element();
                if (e) e.addEventListener("click", function (ev) { var a = ev.target.closest("a"); if (a && a.getAttribute("href") === "#") ev.preventDefault(); click(b, ev); });
            });
        };
    };

    // ---- menus and context menus ----
    T.Menu = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this;
        function build(list, path) {
            return collection(list.map(function (d, i) {
                var pth = path === "" ? String(i) : path + "_" + i;
                var it = item(d, id + "_i" + pth, o);
                it._path = pth;
                it._items = build(d.items || [], pth);
                it.get_items = function () { return it._items; };
                it.get_menu = function () { return o; };
                it.get_index = function () { return i; };
                return it;
            }));
        }
        var items = build(p.items, "");
        var children = function (x) { return x._items; };
        o.get_items = function () { return items; };
        o.findItemByValue = function (v) { return findIn(items, children, function (x) { return x.get_value() === v; }); };
        o.findItemByText = function (t) { return findIn(items, children, function (x) { return x.get_text() === t; }); };
        o.get_allItems = function () { var l = []; (function walk(c) { c.forEach(function (x) { l.push(x); walk(x._items); }); })(items); return l; };
        o.show = function (ev) { o.showAt(ev.pageX, ev.pageY); if (ev.preventDefault) ev.preventDefault(); };
        o.showAt = function (x, y) {
            var a = args({});
            fire(p.onClientShowing, o, a);
            if (a.get_cancel()) return;
            var e = o.get_element();
            if (p.context && e.parentNode !== document.body) document.body.appendChild(e);
            e.style.left = x + "px"; e.style.top = y + "px"; e.style.display = "block";
            setTimeout(function () { document.addEventListener("click", o.hide, { once: true }); }, 0);
        };
        o.hide = function () { if (p.context) o.get_element().style.display = "none"; };
        function click(it, ev) {
            ev.stopPropagation();
            if (!it._enabled) return;
            if (it._d.navigateUrl) return;
            ev.preventDefault();
            var a = args({ item: it, domEvent: ev });
            fire(p.onClientItemClicking, o, a);
            if (a.get_cancel()) return;
            o.hide();
            fire(p.onClientItemClicked, o, args({ item: it, domEvent: ev }));
            if (o._tree) o._tree._menuItemClicked(o, it, ev);
        }
        o.init = function () {
            o.get_allItems().forEach(function (it) {
                var e = it.get_element();
                var a = e && e.querySelector("a");
                if (a) a.addEventListener("click", function (ev) { click(it, ev); });
            });
        };
    };

    // ---- tree view ----
    T.TreeView = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, all = [];
        function field(name) { return document.getElementById(id + "_" + name); }
        function build(list, parent, path) {
            return collection(list.map(function (d, i) {
                var pth = path === "" ? String(i) : path + "_" + i;
                var x = d.x || {};
                var n = item(d, id + "_n" + pth, o);
                n._x = x; n._path = pth; n._parent = parent;
                n._nodes = build(d.items || [], n, pth);
                n.get_nodes = function () { return n._nodes; };
                n.get_parent = function () { return parent || o; };
                n.get_level = function () { var l = 0; for (var q = parent; q; q = q._parent) l++; return l; };
                n.get_index = function () { return i; };
                n.get_treeView = function () { return o; };
                n.get_category = function () { return x.category || ""; };
                n.get_navigateUrl = function () { return x.navigateUrl || ""; };
                n.set_navigateUrl = function (u) { x.navigateUrl = u; var a = n.get_contentElement(); if (a) a.href = u; };
                n.get_contentElement = function () { var e = n.get_element(); return e && e.querySelector(".rtIn"); };
                n.get_textElement = function () { var e = n.get_contentElement(); return e && e.querySelector(".rText"); };
                n.get_selected = function () { return !!x.selected; };
                n.set_selected = function (b) { if (b) n.select(); else n.unselect(); };
                n.select = function () { all.forEach(function (q) { if (q !== n) q.unselect(); }); x.selected = true; var c = n.get_contentElement(); if (c) c.classList.add("rtSelected"); save(); };
                n.unselect = function () { x.selected = false; var c = n.get_contentElement(); if (c) c.classList.remove("rtSelected"); save(); };
                n.get_expanded = function () { return !!x.expanded; };
                n.set_expanded = function (b) { if (b) n.expand(); else n.collapse(); };
                n.expand = function () {
                    if (x.expandOnServer && n._nodes.length === 0) { x.expanded = true; save(); postBack(uid, "expand:" + pth); return; }
                    show(n, true);
                };
                n.collapse = function () { show(n, false); };
                n.toggle = function () { if (x.expanded) n.collapse(); else n.expand(); };
                n.get_checked = function () { return !!x.checked; };
                n.set_checked = function (b) { x.checked = !!b; var c = n.get_element().querySelector(".rtChk"); if (c) c.checked = !!b; save(); };
                n.check = function () { n.set_checked(true); };
                n.uncheck = function () { n.set_checked(false); };
                n.startEdit = function () { startEdit(n); };
                all.push(n);
                return n;
            }));
        }
        function show(n, open) {
            n._x.expanded = open;
            var ul = n.get_element().querySelector(":scope > ul");
            if (ul) ul.style.display = open ? "" : "none";
            var t = n.get_element().querySelector(":scope > div > .rtPlus, :scope > div > .rtMinus");
            if (t) { t.className = open ? "rtMinus" : "rtPlus"; t.textContent = open ? "[\u2212]" : "[+]"; }
            save();
            fire(open ? p.onClientNodeExpanded : p.onClientNodeCollapsed, o, args({ node: n }));
        }
        function save() {
            var pick = function (f) { return all.filter(f).map(function (q) { return q._path; }).join(","); };
            if (field("selected")) field("selected").value = pick(function (q) { return q._x.selected; });
            if (field("expanded")) field("expanded").value = pick(function (q) { return q._x.expanded; });
            if (field("checked")) field("checked").value = pick(function (q) { return q._x.checked; });
        }
        var nodes = build(p.nodes, null, "");
        var children = function (n) { return n._nodes; };
        o.get_nodes = function () { return nodes; };
        o.get_allNodes = function () { return all.slice(); };
        o.get_selectedNode = function () { return findIn(nodes, children, function (n) { return n._x.selected; }); };
        o.get_selectedNodes = function () { return all.filter(function (n) { return n._x.selected; }); };
        o.get_checkedNodes = function () { return all.filter(function (n) { return n._x.checked; }); };
        o.findNodeByValue = function (v) { return findIn(nodes, children, function (n) { return n.get_value() === v; }); };
        o.findNodeByText = function (t) { return findIn(nodes, children, function (n) { return n.get_text() === t; }); };
        o.findNodeByAttribute = function (k, v) { return findIn(nodes, children, function (n) { return n.get_attributes().getAttribute(k) === v; }); };
        o.unselectAllNodes = function () { all.forEach(function (n) { n.unselect(); }); };
        function startEdit(n) {
            var t = n.get_textElement();
            if (!t) return;
            fire(p.onClientNodeEditStart, o, args({ node: n }));
            var input = document.createElement("input");
            input.value = n.get_text();
            t.style.display = "none";
            t.parentNode.insertBefore(input, t);
            input.focus(); input.select();
            var done = false;
            function end(save) {
                if (done) return; done = true;
                input.parentNode.removeChild(input); t.style.display = "";
                if (!save || input.value === n.get_text()) return;
                var a = args({ node: n, newText: input.value });
                fire(p.onClientNodeEditing, o, a);
                if (a.get_cancel()) return;
                n.set_text(input.value);
                if (p.editPostBack) postBack(uid, "edit:" + n._path + ":" + input.value);
            }
            input.addEventListener("keydown", function (ev) { if (ev.keyCode === 13) { ev.preventDefault(); end(true); } else if (ev.keyCode === 27) end(false); });
            input.addEventListener("blur", function () { end(true); });
        }
        o._menuItemClicked = function (menu, it, ev) {
            fire(p.onClientContextMenuItemClicked, o, args({ menuItem: it, node: o._menuNode, menu: menu, domEvent: ev }));
        };
        o.init = function () {
            all.forEach(function (n) {
                var e = n.get_element();
                if (!e) return;
                var a = n.get_contentElement();
                var toggle = e.querySelector(":scope > div > .rtPlus, :scope > div > .rtMinus");
                if (toggle) toggle.addEventListener("click", function () { n.toggle(); });
                var chk = e.querySelector(":scope > div > .rtChk");
                if (chk) chk.addEventListener("click", function () { n._x.checked = chk.checked; save(); });
                if (!a) return;
                a.addEventListener("click", function (ev) {
                    if (!o._enabled || !n._enabled) { ev.preventDefault(); return; }
                    var ca = args({ node: n, domEvent: ev });
                    fire(p.onClientNodeClicking, o, ca);
                    if (ca.get_cancel()) { ev.preventDefault(); return; }
                    n.select();
                    if (!n._x.navigateUrl) ev.preventDefault();
                    fire(p.onClientNodeClicked, o, args({ node: n, domEvent: ev }));
                    if (n._x.postBack && !n._x.navigateUrl) postBack(uid, "click:" + n._path);
                });
                a.addEventListener("dblclick", function () { if (p.allowNodeEditing) startEdit(n); });
                a.addEventListener("mouseover", function (ev) { fire(p.onClientMouseOver, o, args({ node: n, domEvent: ev })); });
                a.addEventListener("mouseout", function (ev) { fire(p.onClientMouseOut, o, args({ node: n, domEvent: ev })); });
                a.addEventListener("contextmenu", function (ev) {
                    var mid = n._x.contextMenuID, menu = mid && p.contextMenus[mid] && $find(p.contextMenus[mid]);
                    if (!menu || menu.get_items().length === 0) return;
                    for (var k in p.contextMenus) { var m = $find(p.contextMenus[k]); if (m) m.hide(); }
                    var sa = args({ node: n, menu: menu, domEvent: ev });
                    fire(p.onClientContextMenuShowing, o, sa);
                    ev.preventDefault();
                    if (sa.get_cancel()) return;
                    o._menuNode = n; menu._tree = o;
                    menu.show(ev);
                });
            });
        };
    };

    // ---- combo box ----
    T.Web = { __namespace: true, __typeName: "Telerik.Web", UI: { __namespace: true, __typeName: "Telerik.Web.UI", RadComboBoxItem: function () { return item({}, null, null); } } };
    T.ComboBox = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, items = collection([]), selected = -1, timer = null;
        var input = function () { return document.getElementById(id + "_Input"); };
        var hidden = function () { return document.getElementById(id + "_value"); };
        var drop = function () { return document.getElementById(id + "_DropDown"); };
        function add(d) {
            var it = item(d, null, o);
            it.get_index = function () { return items.indexOf(it); };
            it.select = function () { select(it, null); };
            it.get_selected = function () { return items.indexOf(it) === selected; };
            it.get_comboBox = function () { return o; };
            items.push(it);
            return it;
        }
        p.items.forEach(add);
        items.add = function (it) { add(it._d); };
        var v0 = hidden() ? hidden().value : "";
        items.forEach(function (it, i) { if (v0 !== "" && it.get_value() === v0) selected = i; });
        o.get_items = function () { return items; };
        o.get_text = function () { return input().value; };
        o.set_text = function (t) { input().value = t; };
        o.get_value = function () { return hidden().value; };
        o.set_value = function (v) { hidden().value = v; };
        o.get_selectedItem = function () { return items[selected] || null; };
        o.get_selectedIndex = function () { return selected; };
        o.findItemByValue = function (v) { return findIn(items, null, function (x) { return x.get_value() === v; }); };
        o.findItemByText = function (t) { return findIn(items, null, function (x) { return x.get_text() === t; }); };
        o.clearItems = function () { items.length = 0; selected = -1; render(); };
        o.clearSelection = function () { selected = -1; o.set_text(""); o.set_value(""); };
        o.get_inputDomElement = input;
        o.set_enabled = function (b) { o._enabled = !!b; input().disabled = !b; };
        o.showDropDown = function () { var a = args({}); fire(p.onClientDropDownOpening, o, a); if (a.get_cancel()) return; render(); drop().style.display = "block"; fire(p.onClientDropDownOpened, o, args({})); };
        o.hideDropDown = function () { drop().style.display = "none"; };
        o.toggleDropDown = function () { if (drop().style.display === "none") o.showDropDown(); else o.hideDropDown(); };
        o.requestItems = function (text, append) { request(text, append); };
        function render() {
            var d = drop();
            d.style.cssText = "display:" + d.style.display + ";position:absolute;z-index:7000;background:#fff;border:1px solid #999;max-height:200px;overflow:auto;min-width:100%;left:0;top:100%";
            if (p.templated) return; // the items' templates, rendered by the server
            d.innerHTML = "";
            items.forEach(function (it) {
                var e = document.createElement("div");
                e.className = "rcbItem";
                e.textContent = it.get_text();
                e.style.cursor = "pointer";
                e.addEventListener("mousedown", function (ev) { ev.preventDefault(); select(it, ev); o.hideDropDown(); });
                d.appendChild(e);
            });
            if (o._message) { var m = document.createElement("div"); m.className = "rcbMoreResults"; m.textContent = o._message; d.appendChild(m); }
        }
        function select(it, ev) {
            var a = args({ item: it, domEvent: ev });
            fire(p.onClientSelectedIndexChanging, o, a);
            if (a.get_cancel()) return;
            selected = items.indexOf(it);
            var text = it.get_text();
            if (p.separator) {
                var cur = input().value, k = cur.lastIndexOf(p.separator);
                text = (k >= 0 ? cur.substring(0, k + 1) : "") + text + p.separator;
            }
            input().value = text;
            hidden().value = it.get_value();
            fire(p.onClientSelectedIndexChanged, o, args({ item: it, domEvent: ev }));
            if (p.autoPostBack) postBack(uid, "");
        }
        function request(text, append) {
            var context = {};
            var a = args({ text: text, context: context, domEvent: null });
            fire(p.onClientItemsRequesting, o, a);
            if (a.get_cancel()) return;
            if (!append) items.length = 0;
            var done = function (r) {
                (r.items || []).forEach(add);
                o._message = r.message || "";
                o.showDropDown();
                fire(p.onClientItemsRequested, o, args({ text: text }));
            };
            var failed = function (msg) { fire(p.onClientItemsRequestFailed, o, args({ text: text, errorMessage: msg })); };
            if (p.callback) {
                T._combo = { done: done, failed: failed };
                p.callback(items.length + "\t" + text, id);
            } else if (p.servicePath) {
                var x = new XMLHttpRequest();
                x.open("POST", p.servicePath + "/" + p.serviceMethod);
                x.setRequestHeader("Content-Type", "application/json; charset=utf-8");
                x.onload = function () {
                    if (x.status !== 200) { failed(x.responseText); return; }
                    var d = JSON.parse(x.responseText); d = d.d || d;
                    done({ items: (d.Items || []).map(function (i) { return { text: i.Text, value: i.Value, enabled: i.Enabled }; }), message: d.Message, endOfItems: d.EndOfItems });
                };
                context.Text = text; context.NumberOfItems = items.length;
                x.send(JSON.stringify({ context: context }));
            } else {
                // items held on the page: show those that match the text
                o.showDropDown();
            }
        }
        o.init = function () {
            var i = input();
            if (!i) return;
            i.addEventListener("click", function () { if (!p.loadOnDemand || p.showDropDownOnTextboxClick !== false) o.toggleDropDown(); });
            i.addEventListener("blur", function () { setTimeout(o.hideDropDown, 150); });
            if (p.templated) drop().addEventListener("mousedown", function (ev) { ev.preventDefault(); }); // a click in a template keeps the drop-down open
            i.addEventListener("keydown", function (ev) { fire(p.onClientKeyPressing, o, args({ domEvent: ev })); });
            i.addEventListener("input", function () {
                hidden().value = ""; selected = -1;
                if (!p.loadOnDemand) return;
                clearTimeout(timer);
                var t = i.value;
                if (p.separator) t = t.substring(t.lastIndexOf(p.separator) + 1).replace(/^\s+/, "");
                timer = setTimeout(function () { request(t, false); }, 300);
            });
            i.addEventListener("change", function () { if (p.autoPostBack && p.allowCustomText) postBack(uid, ""); });
        };
    };
    T.Web.UI.RadComboBox = T.ComboBox; // the class the pages extend (prototype)
    T.comboCallback = function (result) { if (T._combo) T._combo.done(JSON.parse(result)); };
    T.comboCallbackError = function (msg) { if (T._combo) T._combo.failed(msg); };

    // ---- grid ----
    T.Grid = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, sel = function () { return document.getElementById(id + "_selected"); };
        var selected = {};
        (sel().value || "").split(",").forEach(function (s) { if (s !== "") selected[s] = true; });
        var items = p.items.map(function (d, i) {
            var it = {
                _index: i,
                get_element: function () { return document.getElementById(d.id); },
                getDataKeyValue: function (k) { return d.keys[k]; },
                get_itemIndex: function () { return i; },
                get_itemIndexHierarchical: function () { return String(i); },
                get_selected: function () { return !!selected[i]; },
                set_selected: function (b) { setSel(i, b); },
                get_cells: function () { return it.get_element().cells; },
                get_cell: function (name) { return null; },
                get_owner: function () { return view; },
                get_dataItem: function () { return d.keys; }
            };
            return it;
        });
        function save() { sel().value = Object.keys(selected).filter(function (k) { return selected[k]; }).join(","); }
        function setSel(i, b, ev) {
            if (b && !p.multiSelect) for (var k in selected) if (selected[k] && +k !== i) { selected[k] = false; paint(+k); }
            selected[i] = !!b; paint(i); save();
            if (b) fire(p.onRowSelected, o, rowArgs(i, ev));
        }
        function paint(i) {
            var e = items[i] && items[i].get_element();
            if (!e) return;
            e.classList.toggle("rgSelectedRow", !!selected[i]);
            var c = e.querySelector(".rgSelectBox"); if (c) c.checked = !!selected[i];
        }
        function rowArgs(i, ev) {
            return args({ item: items[i], itemIndexHierarchical: i === undefined ? "" : String(i), gridDataItem: items[i], tableView: view, domEvent: ev, id: items[i] ? items[i].get_element().id : "" });
        }
        function indexOf(x) {
            if (typeof x === "number" || (typeof x === "string" && x !== "" && !isNaN(x))) return +x;
            for (var i = 0; i < items.length; i++) if (items[i].get_element() === x || items[i] === x) return i;
            return -1;
        }
        function command(name, arg) {
            var a = args({ commandName: name, commandArgument: arg, tableView: view });
            fire(p.onCommand, o, a);
            if (!a.get_cancel()) postBack(uid, name === "Page" ? "Page:" + arg : name === "Rebind" ? "Rebind" : "Command:" + name + ":" + arg);
        }
        var view = {
            get_dataItems: function () { return items; },
            get_selectedItems: function () { return items.filter(function (x, i) { return selected[i]; }); },
            get_selectedIndexes: function () { return Object.keys(selected).filter(function (k) { return selected[k]; }); },
            get_editItems: function () { return []; },
            selectItem: function (x) { var i = indexOf(x); if (i >= 0) setSel(i, true); },
            deselectItem: function (x) { var i = indexOf(x); if (i >= 0) setSel(i, false); },
            clearSelectedItems: function () { for (var k in selected) if (selected[k]) setSel(+k, false); },
            selectAllItems: function () { items.forEach(function (x, i) { setSel(i, true); }); },
            get_currentPageIndex: function () { return p.pageIndex; },
            set_currentPageIndex: function (i) { command("Page", i); },
            get_pageCount: function () { return p.pageCount; },
            get_pageSize: function () { return p.pageSize; },
            get_virtualItemCount: function () { return p.total; },
            page: function (what) { command("Page", what === "Next" ? p.pageIndex + 1 : what === "Prev" ? p.pageIndex - 1 : what === "First" ? 0 : what === "Last" ? p.pageCount - 1 : (+what - 1)); },
            rebind: function () { command("Rebind", ""); },
            editItem: function (x) { command("Edit", indexOf(x)); },
            updateItem: function (x) { command("Update", indexOf(x)); },
            deleteItem: function (x) { command("Delete", indexOf(x)); },
            deleteSelectedItems: function () { command("Delete", view.get_selectedIndexes().join(",")); },
            fireCommand: function (name, arg) { command(name, arg); },
            get_element: function () { return o.get_element().querySelector("table"); },
            get_owner: function () { return o; },
            get_name: function () { return ""; }
        };
        o.get_masterTableView = function () { return view; };
        o.get_selectedItems = view.get_selectedItems;
        o.clearSelectedItems = view.clearSelectedItems;
        o.get_selectedIndexes = view.get_selectedIndexes;
        o.set_enabled = function (b) { o._enabled = !!b; o.get_element().style.opacity = b ? "" : "0.5"; };
        o.init = function () {
            var dragged = null;
            items.forEach(function (it, i) {
                var e = it.get_element();
                if (!e) return;
                e.addEventListener("click", function (ev) {
                    if (!o._enabled) return;
                    var t = ev.target;
                    if (t.classList.contains("rgDel")) { ev.preventDefault(); if (!t.getAttribute("data-confirm") || confirm(t.getAttribute("data-confirm"))) command("Delete", i); return; }
                    if (t.classList.contains("rgSelectBox")) { setSel(i, t.checked, ev); return; }
                    if (!p.allowRowSelect) return;
                    if (p.multiSelect && (ev.ctrlKey || ev.metaKey)) setSel(i, !selected[i], ev);
                    else { for (var k in selected) if (selected[k] && +k !== i) { selected[k] = false; paint(+k); } setSel(i, true, ev); }
                    fire(p.onActiveRowChanged, o, rowArgs(i, ev));
                });
                e.addEventListener("dblclick", function (ev) { if (o._enabled) fire(p.onRowDblClick, o, rowArgs(i, ev)); });
                e.addEventListener("contextmenu", function (ev) {
                    if (!o._enabled || !p.onRowContextMenu) return;
                    ev.preventDefault();
                    fire(p.onRowContextMenu, o, rowArgs(i, ev));
                });
                if (p.allowDrag) {
                    e.draggable = true;
                    e.addEventListener("dragstart", function (ev) { if (!selected[i]) setSel(i, true, ev); dragged = view.get_selectedItems(); ev.dataTransfer.setData("text", "row"); });
                }
            });
            if (p.allowDrag) {
                document.addEventListener("dragover", function (ev) { if (dragged) ev.preventDefault(); });
                document.addEventListener("drop", function (ev) {
                    if (!dragged) return;
                    ev.preventDefault();
                    var src = dragged; dragged = null;
                    var a = args({ sourceItems: src, destinationHtmlElement: ev.target, domEvent: ev, targetGridDataItem: null });
                    fire(p.onRowDropping, o, a);
                    if (a.get_cancel()) return;
                    var dest = -1;
                    items.forEach(function (x, k) { if (x.get_element().contains(ev.target)) dest = k; });
                    postBack(uid, "RowDrop:" + src.map(function (x) { return x._index; }).join(",") + ":" + dest);
                });
            }
            o.get_element().addEventListener("keypress", function (ev) { fire(p.onKeyPress, o, args({ domEvent: ev, keyCode: ev.keyCode })); });
            setTimeout(function () { fire(p.onMasterTableViewCreated, o, args({ tableView: view })); }, 0); // once all the page's controls are created, as the client framework initializes them
        };
    };

    // ---- windows, alert, confirm, prompt ----
    T.windows = {};
    T.WindowManager = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this;
        T.manager = T.manager || o;
        T.texts = p;
        (p.windows || []).forEach(function (w) { T.windows[w.id] = w; });
        o.open = function (url, name) { return radopen(url, name); };
        o.getWindowById = function (wid) { return T.open[wid] || T.open[(T.windows[wid] || {}).id] || null; };
        o.getWindowByName = o.getWindowById;
        o.get_activeWindow = function () { return T.active || null; };
        o.get_windows = function () { var l = []; for (var k in T.open) l.push(T.open[k]); return l; };
        o.radalert = radalert; o.radconfirm = radconfirm; o.radprompt = radprompt;
        o.init = function () { (p.windows || []).forEach(function (w) { if (w.visibleOnPageLoad) radopen(w.url, w.id); }); };
    };
    T.Window = function (id, uid, p) {
        base(this, id, uid, p);
        T.windows[p.id] = p;
        this.init = function () { if (p.visibleOnPageLoad) radopen(p.url, p.id); };
    };
    T.open = {};

    // A window: a box in the page with a title bar and the page at url in a frame.
    function makeWindow(name, url, settings) {
        var s = settings || {};
        var box = document.createElement("div");
        var w = +(s.width || 500), h = +(s.height || 400);
        box.className = "RadWindow";
        box.style.cssText = "position:fixed;z-index:8000;background:#fff;border:1px solid #666;box-shadow:0 2px 10px rgba(0,0,0,.4);display:flex;flex-direction:column";
        var bar = document.createElement("div");
        bar.style.cssText = "background:#ddd;padding:3px 6px;display:flex;justify-content:space-between;cursor:move";
        var title = document.createElement("span");
        title.textContent = s.title || "";
        var x = document.createElement("a");
        x.href = "#"; x.textContent = "\u2715"; x.title = (T.texts && T.texts.close) || "Close";
        bar.appendChild(title); bar.appendChild(x);
        box.appendChild(bar);
        var modal = null;
        if (s.modal) { modal = document.createElement("div"); modal.style.cssText = "position:fixed;left:0;top:0;right:0;bottom:0;z-index:7999;background:rgba(0,0,0,.3)"; document.body.appendChild(modal); }
        document.body.appendChild(box);
        var wnd = { _name: name, _closeHandlers: [], argument: null, BrowserWindow: window, _box: box };
        var frame = null;
        wnd.get_name = function () { return name; };
        wnd.get_id = function () { return name; };
        wnd.get_element = function () { return box; };
        wnd.get_contentFrame = function () { return frame; };
        wnd.get_title = function () { return title.textContent; };
        wnd.set_title = function (t) { title.textContent = t; };
        wnd.get_argument = function () { return wnd.argument; };
        wnd.set_argument = function (a) { wnd.argument = a; };
        wnd.setSize = function (nw, nh) { w = nw; h = nh; box.style.width = w + "px"; box.style.height = h + "px"; };
        wnd.set_width = function (nw) { wnd.setSize(nw, h); };
        wnd.set_height = function (nh) { wnd.setSize(w, nh); };
        wnd.center = function () { box.style.left = Math.max(0, (window.innerWidth - box.offsetWidth) / 2) + "px"; box.style.top = Math.max(0, (window.innerHeight - box.offsetHeight) / 2) + "px"; };
        wnd.SetCenter = wnd.center;
        wnd.moveTo = function (l, t) { box.style.left = l + "px"; box.style.top = t + "px"; };
        wnd.setUrl = function (u) {
            if (!frame) { frame = document.createElement("iframe"); frame.name = name; frame.style.cssText = "flex:1;border:0;width:100%"; box.appendChild(frame); }
            frame.radWindow = wnd;
            frame.src = u;
        };
        wnd.set_navigateUrl = wnd.setUrl;
        wnd.reload = function () { if (frame) frame.contentWindow.location.reload(); };
        wnd.show = function () { box.style.display = "flex"; T.active = wnd; };
        wnd.hide = function () { box.style.display = "none"; };
        wnd.isVisible = function () { return box.style.display !== "none"; };
        wnd.maximize = function () { wnd.moveTo(0, 0); wnd.setSize(window.innerWidth - 2, window.innerHeight - 2); };
        wnd.restore = function () { };
        wnd.add_close = function (f) { wnd._closeHandlers.push(f); };
        wnd.remove_close = function (f) { var i = wnd._closeHandlers.indexOf(f); if (i >= 0) wnd._closeHandlers.splice(i, 1); };
        wnd.Close = wnd.close = function (arg) {
            if (arg !== undefined) wnd.argument = arg;
            box.style.display = "none";
            if (modal && modal.parentNode) modal.parentNode.removeChild(modal);
            delete T.open[name];
            if (T.active === wnd) T.active = null;
            var a = args({ argument: wnd.argument });
            wnd._closeHandlers.forEach(function (f) { f(wnd, a); });
            if (typeof wnd.callbackFunction === "function") wnd.callbackFunction(wnd, a);
        };
        x.addEventListener("click", function (ev) { ev.preventDefault(); wnd.close(); });
        bar.addEventListener("mousedown", function (ev) {
            var dx = ev.clientX - box.offsetLeft, dy = ev.clientY - box.offsetTop;
            function move(e) { wnd.moveTo(e.clientX - dx, e.clientY - dy); }
            document.addEventListener("mousemove", move);
            document.addEventListener("mouseup", function () { document.removeEventListener("mousemove", move); }, { once: true });
        });
        wnd.setSize(w, h);
        if (url) wnd.setUrl(url);
        wnd.center();
        wnd.show();
        T.open[name] = wnd;
        return wnd;
    }

    window.radopen = function (url, name) {
        var s = (name && T.windows[name]) || {};
        var n = name || ("RadWindow" + new Date().getTime());
        if (T.open[n]) { if (url) T.open[n].setUrl(url); T.open[n].show(); return T.open[n]; }
        return makeWindow(n, url || (s.url || null), s);
    };

    function dialog(text, w, h, title, buttons, withInput, value) {
        var wnd = makeWindow("RadDialog" + new Date().getTime(), null, { width: w || 330, height: h || 130, title: title || "", modal: true });
        var body = document.createElement("div");
        body.style.cssText = "padding:10px;flex:1;overflow:auto";
        var msg = document.createElement("div");
        msg.innerHTML = text;
        body.appendChild(msg);
        var input = null;
        if (withInput) { input = document.createElement("input"); input.value = value || ""; input.style.width = "95%"; body.appendChild(input); }
        var row = document.createElement("div");
        row.style.cssText = "text-align:center;padding:6px";
        buttons.forEach(function (b) {
            var e = document.createElement("input");
            e.type = "button"; e.value = b.text; e.style.margin = "0 4px";
            e.addEventListener("click", function () { wnd.close(); if (b.fn) b.fn(input ? input.value : undefined); });
            row.appendChild(e);
        });
        body.appendChild(row);
        wnd.get_element().appendChild(body);
        var height = Math.max(h || 0, body.scrollHeight + 40);
        wnd.setSize(w || 330, height);
        wnd.center();
        if (input) input.focus();
        return wnd;
    }
    function txt(k, d) { return (T.texts && T.texts[k]) || d; }
    window.radalert = function (text, w, h, title, callback) {
        return dialog(text, w, h, title, [{ text: txt("ok", "OK"), fn: function () { if (typeof callback === "function") callback(); } }]);
    };
    window.radconfirm = function (text, callback, w, h, caller, title) {
        return dialog(text, w, h, title, [
            { text: txt("ok", "OK"), fn: function () { if (typeof callback === "function") callback(true); } },
            { text: txt("cancel", "Cancel"), fn: function () { if (typeof callback === "function") callback(false); } }]);
    };
    window.radprompt = function (text, callback, w, h, caller, title, value) {
        return dialog(text, w, h, title, [
            { text: txt("ok", "OK"), fn: function (v) { if (typeof callback === "function") callback(v); } },
            { text: txt("cancel", "Cancel"), fn: function () { if (typeof callback === "function") callback(null); } }], true, value);
    };
    var radalert = window.radalert, radconfirm = window.radconfirm, radprompt = window.radprompt;
    window.GetRadWindowManager = function () { return T.manager || { open: radopen, getWindowById: function (n) { return T.open[n] || null; }, get_activeWindow: function () { return T.active || null; } }; };

    // ---- text inputs ----
    T.Input = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, e = function () { return document.getElementById(id); };
        o.get_value = function () { return e().value; };
        o.set_value = function (v) { var old = e().value; e().value = v == null ? "" : v; changed(old); };
        o.get_textBoxValue = o.get_value;
        o.get_displayValue = o.get_value;
        o.set_textBoxValue = o.set_value;
        o.clear = function () { o.set_value(""); };
        o.set_enabled = function (b) { o._enabled = !!b; e().disabled = !b; };
        o.get_textBoxValue = o.get_value;
        function changed(old) { if (old !== e().value) fire(p.onValueChanged, o, args({ oldValue: old, newValue: e().value })); }
        o.init = function () {
            var i = e(), last = i.value;
            i.addEventListener("keypress", function (ev) {
                var a = args({ keyCode: ev.keyCode || ev.which, keyCharacter: String.fromCharCode(ev.keyCode || ev.which), domEvent: ev });
                fire(p.onKeyPress, o, a);
                if (a.get_cancel()) ev.preventDefault();
            });
            i.addEventListener("change", function () { var old = last; last = i.value; changed(old); if (p.autoPostBack) postBack(uid, ""); });
        };
    };

    T.DatePicker = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, e = function () { return document.getElementById(id); };
        function parse(v) { if (!v) return null; var a = v.split("-"); return new Date(+a[0], +a[1] - 1, +a[2]); }
        function fmt(d) { var z = function (n) { return (n < 10 ? "0" : "") + n; }; return d.getFullYear() + "-" + z(d.getMonth() + 1) + "-" + z(d.getDate()); }
        o.get_selectedDate = function () { return parse(e().value); };
        o.set_selectedDate = function (d) { var old = o.get_selectedDate(); e().value = d ? fmt(d) : ""; fire(p.onDateSelected, o, args({ oldDate: old, newDate: d })); };
        o.clear = function () { o.set_selectedDate(null); };
        o.set_enabled = function (b) { o._enabled = !!b; e().disabled = !b; };
        o.get_dateInput = function () { return { get_value: function () { return e().value; }, set_value: function (v) { e().value = v; }, get_element: e, focus: function () { e().focus(); }, set_enabled: o.set_enabled }; };
        o.showPopup = function () { if (e().showPicker) e().showPicker(); };
        o.hidePopup = function () { };
        o.init = function () {
            var i = e(), last = i.value;
            i.addEventListener("mousedown", function (ev) { var a = args({ domEvent: ev }); fire(p.onPopupOpening, o, a); if (a.get_cancel()) { ev.preventDefault(); i.blur(); } });
            i.addEventListener("change", function () { var old = parse(last); last = i.value; fire(p.onDateSelected, o, args({ oldDate: old, newDate: parse(i.value) })); });
        };
    };

    // ---- list box ----
    T.ListBox = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, items = collection([]);
        var field = function (n) { return document.getElementById(id + "_" + n); };
        p.items.forEach(function (d, i) {
            var it = item(d, id + "_i" + i, o);
            it.get_index = function () { return items.indexOf(it); };
            it.get_selected = function () { return it.get_element().classList.contains("rlbSelected"); };
            it.set_selected = function (b) { if (b && !p.multiple) items.forEach(function (x) { if (x !== it) x.get_element().classList.remove("rlbSelected"); }); it.get_element().classList.toggle("rlbSelected", !!b); save(); };
            it.select = function () { it.set_selected(true); };
            it.unselect = function () { it.set_selected(false); };
            it.get_checked = function () { var c = it.get_element().querySelector(".rlbCheck"); return !!c && c.checked; };
            it.set_checked = function (b) { var c = it.get_element().querySelector(".rlbCheck"); if (c) c.checked = !!b; save(); };
            it.check = function () { it.set_checked(true); };
            it.uncheck = function () { it.set_checked(false); };
            it.get_listBox = function () { return o; };
            items.push(it);
        });
        function save() {
            field("selected").value = items.map(function (x, i) { return x.get_selected() ? i : -1; }).filter(function (i) { return i >= 0; }).join(",");
            field("checked").value = items.map(function (x, i) { return x.get_checked() ? i : -1; }).filter(function (i) { return i >= 0; }).join(",");
        }
        o.get_items = function () { return items; };
        o.get_selectedItems = function () { return items.filter(function (x) { return x.get_selected(); }); };
        o.get_selectedItem = function () { return o.get_selectedItems()[0] || null; };
        o.get_selectedIndex = function () { var s = o.get_selectedItem(); return s ? s.get_index() : -1; };
        o.get_checkedItems = function () { return items.filter(function (x) { return x.get_checked(); }); };
        o.findItemByValue = function (v) { return findIn(items, null, function (x) { return x.get_value() === v; }); };
        o.findItemByText = function (t) { return findIn(items, null, function (x) { return x.get_text() === t; }); };
        o.clearSelection = function () { items.forEach(function (x) { x.unselect(); }); };
        o.reorder = function (offset) { postBack(uid, "reorder:" + offset); };
        o.init = function () {
            items.forEach(function (it) {
                var e = it.get_element();
                e.addEventListener("click", function (ev) {
                    if (ev.target.classList.contains("rlbCheck")) { save(); return; }
                    if (p.multiple && (ev.ctrlKey || ev.metaKey)) it.set_selected(!it.get_selected()); else it.set_selected(true);
                    fire(p.onClientSelectedIndexChanged, o, args({ item: it, domEvent: ev }));
                });
                e.addEventListener("dblclick", function (ev) { fire(p.onClientItemDoubleClicked, o, args({ item: it, domEvent: ev })); });
                e.addEventListener("contextmenu", function (ev) { if (p.onClientContextMenu) { ev.preventDefault(); fire(p.onClientContextMenu, o, args({ item: it, domEvent: ev })); } });
            });
        };
    };

    // ---- editor ----
    T.Editor = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, mode = 1;
        var area = function () { return document.getElementById(id + "_contentDiv"); };
        var field = function () { return document.getElementById(id); };
        function html() { return mode === 2 ? area().textContent : area().innerHTML; }
        function sync() { field().value = encodeURIComponent(html()); }
        o.get_html = function () { sync(); return html(); };
        o.set_html = function (h) { if (mode === 2) area().textContent = h; else area().innerHTML = h; sync(); };
        o.get_text = function () { return area().textContent; };
        o.pasteHtml = function (h) { area().focus(); document.execCommand("insertHTML", false, h); sync(); };
        o.get_mode = function () { return mode; };
        o.set_mode = function (m) {
            var h = o.get_html();
            mode = m;
            if (m === 2) area().textContent = h; else area().innerHTML = h;
            area().contentEditable = m === 4 ? "false" : "true";
            sync();
        };
        o.enableEditing = function (b) { area().contentEditable = b ? "true" : "false"; };
        o.set_editable = o.enableEditing;
        o.get_contentArea = area;
        o.get_document = function () { return document; };
        o.init = function () {
            area().addEventListener("input", sync);
            T.beforePostBack = T.beforePostBack || [];
            T.beforePostBack.push(sync);
            var f = field().form;
            if (f) f.addEventListener("submit", sync);
        };
    };

    // ---- tab strip: shows the page view of the selected tab ----
    T.TabStrip = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this, selected = p.selected;
        var tabs = collection(p.tabs.map(function (d, i) {
            var t = item(d, id + "_i" + i, o);
            t.get_index = function () { return i; };
            t.get_selected = function () { return selected === i; };
            t.select = function () { select(i, null); };
            t.get_pageView = function () { var v = p.views[i] && document.getElementById(p.views[i]); return v ? { get_element: function () { return v; }, get_id: function () { return v.id; } } : null; };
            return t;
        }));
        function select(i, ev) {
            selected = i;
            tabs.forEach(function (t, k) { var e = t.get_element(); if (e) e.classList.toggle("rtsSelected", k === i); });
            p.views.forEach(function (v, k) { var e = document.getElementById(v); if (e) e.style.display = k === i ? "" : "none"; });
            document.getElementById(id + "_index").value = i;
        }
        o.get_tabs = function () { return tabs; };
        o.get_selectedTab = function () { return tabs[selected] || null; };
        o.get_selectedIndex = function () { return selected; };
        o.set_selectedIndex = function (i) { select(i, null); };
        o.findTabByValue = function (v) { return findIn(tabs, null, function (t) { return t.get_value() === v; }); };
        o.findTabByText = function (v) { return findIn(tabs, null, function (t) { return t.get_text() === v; }); };
        o.init = function () {
            tabs.forEach(function (t, i) { var e = t.get_element(); if (e) e.addEventListener("click", function (ev) { ev.preventDefault(); if (t._enabled) select(i, ev); }); });
        };
    };

    // ---- tooltip: shown on its target's event ----
    T.ToolTip = function (id, uid, p) {
        base(this, id, uid, p);
        var o = this;
        o.show = function () {
            var e = o.get_element(), t = document.getElementById(p.target);
            e.style.display = "block";
            if (t) { var r = t.getBoundingClientRect(); e.style.left = (r.left + window.scrollX) + "px"; e.style.top = (r.bottom + window.scrollY + 4) + "px"; }
            e.style.zIndex = 7500;
            setTimeout(function () { document.addEventListener("click", function h(ev) { if (!e.contains(ev.target)) { o.hide(); document.removeEventListener("click", h); } }); }, 0);
        };
        o.hide = function () { o.get_element().style.display = "none"; };
        o.set_text = function (t) { o.get_element().innerHTML = t; };
        o.get_text = function () { return o.get_element().innerHTML; };
        o.init = function () {
            var t = document.getElementById(p.target);
            if (!t) return;
            t.addEventListener(p.showEvent === "OnMouseOver" ? "mouseover" : p.showEvent === "OnFocus" ? "focus" : "click", function () { o.show(); });
            o.get_element().addEventListener("mouseleave", o.hide);
        };
    };
})(Telerik);
