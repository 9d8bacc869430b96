// Stand-in for the outside library Telerik.Web.UI: toolbar, menus and tree view.
// Items keep their state in the owner's view state; the client objects (Telerik.Web.UI.js) raise the
// pages' OnClient* handlers and post back to the server events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    internal static class ItemScript
    {
        /// <summary>Client data of a list of items: value, text, flags, attributes and children.</summary>
        public static string Items(IEnumerable<ControlItem> items, Func<ControlItem, IEnumerable<ControlItem>> children, Func<ControlItem, string> extra)
        {
            var sb = new StringBuilder("[");
            foreach (var i in items)
            {
                if (sb.Length > 1) sb.Append(',');
                var attrs = new StringBuilder("{");
                foreach (string k in i.Attributes.Keys) { if (attrs.Length > 1) attrs.Append(','); attrs.Append(ClientScript.Quote(k)).Append(':').Append(ClientScript.Quote(i.Attributes[k])); }
                attrs.Append('}');
                var kids = children == null ? null : children(i);
                sb.Append(ClientScript.Props("value", i.Value, "text", i.Text, "enabled", i.Enabled, "visible", i.Visible,
                    "attributes", ClientScript.Raw(attrs.ToString()),
                    "items", kids == null ? null : ClientScript.Raw(Items(kids, children, extra)),
                    "x", extra == null ? null : ClientScript.Raw(extra(i))));
            }
            return sb.Append(']').ToString();
        }

        public static void Label(HtmlTextWriter w, Control owner, ControlItem i)
        {
            if (!string.IsNullOrEmpty(i.ImageUrl))
            {
                w.AddAttribute(HtmlTextWriterAttribute.Src, owner.ResolveUrl(i.ImageUrl));
                w.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                w.RenderBeginTag(HtmlTextWriterTag.Img);
                w.RenderEndTag();
            }
            w.AddAttribute(HtmlTextWriterAttribute.Class, "rText");
            w.RenderBeginTag(HtmlTextWriterTag.Span);
            w.Write(i.Text); // item texts are HTML (the mail folders add their unread count in markup)
            w.RenderEndTag();
        }
    }

    // ---- ToolBar ----
    public class RadToolBarItem : ControlItem
    {
        public bool PostBack { get { return (bool)(ViewState["PostBack"] ?? true); } set { ViewState["PostBack"] = value; } }
        public string CommandName { get; set; }
        public string CommandArgument { get; set; }
        public bool IsSeparator { get { return (bool)(ViewState["IsSeparator"] ?? false); } set { ViewState["IsSeparator"] = value; } }
        public string ValidationGroup { get; set; }
        public bool CausesValidation { get; set; }
        [TemplateContainer(typeof(RadToolBarItem)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ControlTemplate { get; set; }
        public RadToolBar ToolBar { get; internal set; }
        internal Control TemplateHolder;
    }

    public class RadToolBarButton : RadToolBarItem
    {
        public RadToolBarButton() { }
        public RadToolBarButton(string text) { Text = text; }
        public RadToolBarButton(string text, bool isChecked, string group) { Text = text; Checked = isChecked; Group = group; }
        public bool Checked { get { return (bool)(ViewState["Checked"] ?? false); } set { ViewState["Checked"] = value; } }
        public bool CheckOnClick { get { return (bool)(ViewState["CheckOnClick"] ?? false); } set { ViewState["CheckOnClick"] = value; } }
        public bool AllowSelfUnCheck { get { return (bool)(ViewState["AllowSelfUnCheck"] ?? false); } set { ViewState["AllowSelfUnCheck"] = value; } }
        public string Group { get { return (string)ViewState["Group"] ?? ""; } set { ViewState["Group"] = value; } }
    }

    public class RadToolBarButtonCollection : ControlItemCollection<RadToolBarButton> { }

    [ParseChildren(true)]
    public class RadToolBarDropDown : RadToolBarItem
    {
        public RadToolBarDropDown() { }
        public RadToolBarDropDown(string text) { Text = text; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadToolBarButtonCollection Buttons { get; } = new RadToolBarButtonCollection();
        internal override object SaveChildren() { return SaveList(Buttons); }
        internal override void LoadChildren(object state) { var l = new List<ControlItem>(); LoadList(Buttons, state); }
    }

    public class RadToolBarItemCollection : ControlItemCollection<RadToolBarItem> { }

    public class RadToolBarEventArgs : EventArgs
    {
        public RadToolBarEventArgs(RadToolBarItem item) { Item = item; }
        public RadToolBarItem Item { get; private set; }
    }

    public delegate void RadToolBarEventHandler(object sender, RadToolBarEventArgs e);

    /// <summary>Toolbar: buttons' checked state comes back in a hidden field; a click posts back when the page handles ButtonClick.</summary>
    [ParseChildren(true)]
    public class RadToolBar : RadDataBoundControl, IPostBackEventHandler, IPostBackDataHandler
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadToolBarItemCollection Items { get; } = new RadToolBarItemCollection();
        public AnimationSettings CollapseAnimation { get; } = new AnimationSettings();
        public AnimationSettings ExpandAnimation { get; } = new AnimationSettings();
        public string OnClientButtonClicked { get; set; }
        public string OnClientButtonClicking { get; set; }
        public Orientation Orientation { get; set; }
        public event RadToolBarEventHandler ButtonClick;

        public RadToolBarItem FindItemByValue(string value) { return AllItems().Find(i => i.Value == value); }
        public RadToolBarItem FindItemByText(string text) { return AllItems().Find(i => i.Text == text); }

        internal List<RadToolBarItem> AllItems()
        {
            var l = new List<RadToolBarItem>();
            foreach (var i in Items) { l.Add(i); if (i is RadToolBarDropDown d) l.AddRange(d.Buttons); }
            return l;
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        protected override object SaveViewState() { return new object[] { base.SaveViewState(), ControlItem.SaveList(Items) }; }
        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            ControlItem.LoadList(Items, a[1]);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string state = postCollection[UniqueID + "$checked"];
            if (state == null) return false;
            var all = AllItems();
            var flags = state.Split(',');
            for (int i = 0; i < all.Count && i < flags.Length; i++)
                if (all[i] is RadToolBarButton b && flags[i].Length > 0) b.Checked = flags[i] == "1";
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            int i;
            var all = AllItems();
            if (int.TryParse(eventArgument, out i) && i >= 0 && i < all.Count)
                ButtonClick?.Invoke(this, new RadToolBarEventArgs(all[i]));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var all = AllItems();
            var sb = new StringBuilder("[");
            for (int i = 0; i < all.Count; i++)
            {
                var it = all[i];
                var b = it as RadToolBarButton;
                if (i > 0) sb.Append(',');
                sb.Append(ClientScript.Props("value", it.Value, "text", it.Text, "enabled", it.Enabled, "visible", it.Visible,
                    "checked", b != null && b.Checked, "checkOnClick", b != null && b.CheckOnClick, "allowSelfUnCheck", b != null && b.AllowSelfUnCheck,
                    "group", b?.Group, "commandName", it.CommandName, "postBack", it.PostBack && ButtonClick != null && !it.IsSeparator,
                    "isDropDown", it is RadToolBarDropDown, "parent", it.Owner != Items ? (object)FindParent(it) : null));
            }
            sb.Append(']');
            ClientScript.Create(this, "ToolBar", ClientScript.Props("items", ClientScript.Raw(sb.ToString()),
                "onClientButtonClicked", OnClientButtonClicked, "onClientButtonClicking", OnClientButtonClicking, "onClientLoad", OnClientLoad));
        }

        int FindParent(RadToolBarItem it)
        {
            var all = AllItems();
            for (int i = 0; i < all.Count; i++) if (all[i] is RadToolBarDropDown d && d.Buttons.Contains((RadToolBarButton)it)) return i;
            return -1;
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            foreach (var it in AllItems())
                if (it.ControlTemplate != null) { var h = new TemplateHolder { ID = "t" + Controls.Count }; it.ControlTemplate.InstantiateIn(h); Controls.Add(h); it.TemplateHolder = h; }
        }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); EnsureChildControls(); }

        protected override void Render(HtmlTextWriter w)
        {
            var all = AllItems();
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, ("RadToolBar " + CssClass).Trim());
            foreach (string k in Attributes.Keys) w.AddAttribute(k, Attributes[k]);
            foreach (string k in Style.Keys) w.AddStyleAttribute(k, Style[k]);
            if (!Visible) return;
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$checked");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_checked");
            var flags = new List<string>();
            foreach (var it in all) flags.Add(it is RadToolBarButton b ? (b.Checked ? "1" : "0") : "");
            w.AddAttribute(HtmlTextWriterAttribute.Value, string.Join(",", flags));
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            w.AddAttribute(HtmlTextWriterAttribute.Class, "rtbUL");
            w.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < all.Count; i++)
            {
                var it = all[i];
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_i" + i);
                var cls = "rtbItem";
                if (it.Owner != Items) cls += " rtbSubItem";
                if (it.IsSeparator) cls += " rtbSeparator";
                if (it is RadToolBarButton bb && bb.Checked) cls += " rtbChecked";
                if (!it.Enabled) cls += " rtbDisabled";
                w.AddAttribute(HtmlTextWriterAttribute.Class, (cls + " " + it.CssClass).Trim());
                if (!string.IsNullOrEmpty(it.ToolTip)) w.AddAttribute(HtmlTextWriterAttribute.Title, it.ToolTip);
                if (!it.Visible || it.Owner != Items) w.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                w.RenderBeginTag(HtmlTextWriterTag.Li);
                if (it.TemplateHolder != null) it.TemplateHolder.RenderControl(w);
                else if (!it.IsSeparator)
                {
                    w.AddAttribute(HtmlTextWriterAttribute.Href, string.IsNullOrEmpty(it.NavigateUrl) ? "#" : ResolveUrl(it.NavigateUrl));
                    if (!string.IsNullOrEmpty(it.AccessKey)) w.AddAttribute(HtmlTextWriterAttribute.Accesskey, it.AccessKey);
                    w.AddAttribute(HtmlTextWriterAttribute.Class, "rtbWrap");
                    w.RenderBeginTag(HtmlTextWriterTag.A);
                    ItemScript.Label(w, this, it);
                    w.RenderEndTag();
                }
                w.RenderEndTag();
            }
            w.RenderEndTag();
            w.RenderEndTag();
        }
    }

    // ---- Menus ----
    [ParseChildren(true)]
    public class RadMenuItem : ControlItem
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, string navigateUrl) { Text = text; NavigateUrl = navigateUrl; }
        public bool IsSeparator { get { return (bool)(ViewState["IsSeparator"] ?? false); } set { ViewState["IsSeparator"] = value; } }
        public bool PostBack { get; set; } = true;
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get; } = new RadMenuItemCollection();
        internal override object SaveChildren() { return SaveList(Items); }
        internal override void LoadChildren(object state) { LoadList(Items, state); }
    }

    public class RadMenuItemCollection : ControlItemCollection<RadMenuItem> { }

    /// <summary>Menu: nested lists; a click raises OnClientItemClicked and posts back when the page handles ItemClick.</summary>
    [ParseChildren(true)]
    public class RadMenu : RadDataBoundControl
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get; } = new RadMenuItemCollection();
        public AnimationSettings CollapseAnimation { get; } = new AnimationSettings();
        public AnimationSettings ExpandAnimation { get; } = new AnimationSettings();
        public string OnClientItemClicked { get; set; }
        public string OnClientItemClicking { get; set; }
        public string OnClientShowing { get; set; }
        internal virtual bool IsContext { get { return false; } }

        public RadMenuItem FindItemByValue(string value) { return Find(Items, i => i.Value == value); }

        static RadMenuItem Find(RadMenuItemCollection items, Predicate<RadMenuItem> p)
        {
            foreach (var i in items) { if (p(i)) return i; var f = Find(i.Items, p); if (f != null) return f; }
            return null;
        }

        protected override object SaveViewState() { return new object[] { base.SaveViewState(), ControlItem.SaveList(Items) }; }
        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            ControlItem.LoadList(Items, a[1]);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ClientScript.Create(this, "Menu", ClientScript.Props("items", ClientScript.Raw(ItemScript.Items(Items, i => ((RadMenuItem)i).Items, null)), "context", IsContext,
                "onClientItemClicked", OnClientItemClicked, "onClientItemClicking", OnClientItemClicking, "onClientShowing", OnClientShowing));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, (IsContext ? "RadMenu RadMenu_Context" : "RadMenu") + " " + CssClass);
            if (IsContext) { w.AddStyleAttribute(HtmlTextWriterStyle.Display, "none"); w.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute"); w.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "7000"); }
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderItems(w, Items, "");
            w.RenderEndTag();
        }

        void RenderItems(HtmlTextWriter w, RadMenuItemCollection items, string path)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Class, "rmList");
            w.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < items.Count; i++)
            {
                var it = items[i];
                string p = path.Length == 0 ? i.ToString() : path + "_" + i;
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_i" + p);
                w.AddAttribute(HtmlTextWriterAttribute.Class, (it.IsSeparator ? "rmItem rmSeparator " : "rmItem ") + it.CssClass);
                if (!it.Visible) w.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                w.RenderBeginTag(HtmlTextWriterTag.Li);
                if (!it.IsSeparator)
                {
                    w.AddAttribute(HtmlTextWriterAttribute.Href, string.IsNullOrEmpty(it.NavigateUrl) ? "#" : ResolveUrl(it.NavigateUrl));
                    if (!string.IsNullOrEmpty(it.ToolTip)) w.AddAttribute(HtmlTextWriterAttribute.Title, it.ToolTip);
                    w.AddAttribute(HtmlTextWriterAttribute.Class, "rmLink");
                    w.RenderBeginTag(HtmlTextWriterTag.A);
                    ItemScript.Label(w, this, it);
                    w.RenderEndTag();
                    if (it.Items.Count > 0) RenderItems(w, it.Items, p);
                }
                w.RenderEndTag();
            }
            w.RenderEndTag();
        }
    }

    public class RadContextMenu : RadMenu
    {
        internal override bool IsContext { get { return true; } }
    }

    public class RadTreeViewContextMenu : RadContextMenu { }

    public class RadTreeViewContextMenuCollection : System.Collections.ObjectModel.Collection<RadTreeViewContextMenu> { }

    // ---- TreeView ----
    public enum TreeNodeExpandMode { ClientSide, ServerSide, ServerSideCallBack, WebService }
    public enum TreeNodeCheckState { Unchecked, Checked, Indeterminate }

    public class RadTreeNodeCollection : ControlItemCollection<RadTreeNode>
    {
        internal RadTreeNode ParentNode;
        protected override void InsertItem(int index, RadTreeNode item) { item.ParentNodeInternal = ParentNode; base.InsertItem(index, item); }

        public RadTreeNode FindNodeByValue(string value) { return FindNode(n => n.Value == value, false); }
        public RadTreeNode FindNodeByValue(string value, bool ignoreCase)
        {
            return FindNode(n => string.Equals(n.Value, value, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal), false);
        }
        public RadTreeNode FindNodeByAttribute(string key, string value) { return FindNode(n => n.Attributes[key] == value, false); }

        internal RadTreeNode FindNode(Predicate<RadTreeNode> p, bool unused)
        {
            foreach (var n in this) { if (p(n)) return n; var f = n.Nodes.FindNode(p, unused); if (f != null) return f; }
            return null;
        }
    }

    [ParseChildren(true)]
    public class RadTreeNode : ControlItem
    {
        public RadTreeNode() { nodes = new RadTreeNodeCollection { ParentNode = this }; }
        public RadTreeNode(string text) : this() { Text = text; }
        public RadTreeNode(string text, string value) : this() { Text = text; Value = value; }
        public RadTreeNode(string text, string value, string navigateUrl) : this(text, value) { NavigateUrl = navigateUrl; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes { get { return nodes; } }
        readonly RadTreeNodeCollection nodes;
        internal RadTreeNode ParentNodeInternal;
        public RadTreeNode ParentNode { get { return ParentNodeInternal; } }
        public int Level { get { int l = 0; for (var n = ParentNodeInternal; n != null; n = n.ParentNodeInternal) l++; return l; } }
        public RadTreeNode Prev { get { int i = Index; return i > 0 ? (RadTreeNode)Owner[i - 1] : null; } }
        public RadTreeNode Next { get { int i = Index; return i >= 0 && i + 1 < Owner.Count ? (RadTreeNode)Owner[i + 1] : null; } }

        public string Category { get { return (string)ViewState["Category"] ?? ""; } set { ViewState["Category"] = value; } }
        public string ContextMenuID { get { return (string)ViewState["ContextMenuID"] ?? ""; } set { ViewState["ContextMenuID"] = value; } }
        public string ContentCssClass { get { return (string)ViewState["ContentCssClass"] ?? ""; } set { ViewState["ContentCssClass"] = value; } }
        public string SelectedCssClass { get { return (string)ViewState["SelectedCssClass"] ?? ""; } set { ViewState["SelectedCssClass"] = value; } }
        public bool Expanded { get { return (bool)(ViewState["Expanded"] ?? false); } set { ViewState["Expanded"] = value; } }
        public bool Selected { get { return (bool)(ViewState["Selected"] ?? false); } set { ViewState["Selected"] = value; } }
        public bool Checked { get { return (bool)(ViewState["Checked"] ?? false); } set { ViewState["Checked"] = value; } }
        public bool PostBack { get { return (bool)(ViewState["PostBack"] ?? true); } set { ViewState["PostBack"] = value; } }
        public string Target { get { return (string)ViewState["Target"] ?? ""; } set { ViewState["Target"] = value; } }
        public TreeNodeExpandMode ExpandMode { get { return (TreeNodeExpandMode)(ViewState["ExpandMode"] ?? TreeNodeExpandMode.ClientSide); } set { ViewState["ExpandMode"] = value; } }
        /// <summary>Checked, unchecked, or indeterminate when only some of its child nodes are checked.</summary>
        public TreeNodeCheckState CheckState
        {
            get
            {
                if (Nodes.Count == 0) return Checked ? TreeNodeCheckState.Checked : TreeNodeCheckState.Unchecked;
                int c = 0;
                foreach (var n in Nodes) if (n.CheckState == TreeNodeCheckState.Checked) c++; else if (n.CheckState == TreeNodeCheckState.Indeterminate) return TreeNodeCheckState.Indeterminate;
                return c == 0 ? TreeNodeCheckState.Unchecked : c == Nodes.Count ? TreeNodeCheckState.Checked : TreeNodeCheckState.Indeterminate;
            }
        }
        internal string Path { get { return ParentNodeInternal == null ? Index.ToString() : ParentNodeInternal.Path + "_" + Index; } }

        public void Remove() { Owner?.Remove(this); }
        public RadTreeNode FindNodeByValue(string value) { return Nodes.FindNodeByValue(value); }

        internal override object SaveChildren() { return SaveList(Nodes); }
        internal override void LoadChildren(object state) { LoadList(Nodes, state); }
    }

    public class RadTreeNodeEventArgs : EventArgs
    {
        public RadTreeNodeEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeNodeEditEventArgs : RadTreeNodeEventArgs
    {
        public RadTreeNodeEditEventArgs(RadTreeNode node, string text) : base(node) { Text = text; }
        public string Text { get; private set; }
    }

    public delegate void RadTreeViewEventHandler(object sender, RadTreeNodeEventArgs e);
    public delegate void RadTreeViewEditEventHandler(object sender, RadTreeNodeEditEventArgs e);

    /// <summary>Tree view: nested lists of links. Clicks on nodes that post back, edits and load-on-demand
    /// expansions come back as postbacks ("click:path", "edit:path:text", "expand:path").</summary>
    [ParseChildren(true)]
    public class RadTreeView : RadDataBoundControl, IPostBackEventHandler, IPostBackDataHandler
    {
        public RadTreeView() { nodes = new RadTreeNodeCollection(); }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes { get { return nodes; } }
        readonly RadTreeNodeCollection nodes;
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeViewContextMenuCollection ContextMenus { get; } = new RadTreeViewContextMenuCollection();
        public AnimationSettings CollapseAnimation { get; } = new AnimationSettings();
        public AnimationSettings ExpandAnimation { get; } = new AnimationSettings();
        public bool ShowLineImages { get; set; } = true;
        public bool AllowNodeEditing { get; set; }
        public bool MultipleSelect { get; set; }
        public bool CheckBoxes { get; set; }
        public bool PersistLoadOnDemandNodes { get; set; }
        public string OnClientNodeClicking { get; set; }
        public string OnClientNodeClicked { get; set; }
        public string OnClientNodeEditing { get; set; }
        public string OnClientNodeEditStart { get; set; }
        public string OnClientContextMenuItemClicked { get; set; }
        public string OnClientContextMenuShowing { get; set; }
        public string OnClientMouseOut { get; set; }
        public string OnClientMouseOver { get; set; }
        public string OnClientNodeExpanded { get; set; }
        public string OnClientNodeCollapsed { get; set; }
        public event RadTreeViewEventHandler NodeClick;
        public event RadTreeViewEventHandler NodeExpand;
        public event RadTreeViewEditEventHandler NodeEdit;

        public RadTreeNode SelectedNode { get { return Nodes.FindNode(n => n.Selected, false); } }
        public RadTreeNode FindNodeByValue(string value) { return Nodes.FindNodeByValue(value); }
        public RadTreeNode FindNodeByValue(string value, bool ignoreCase) { return Nodes.FindNodeByValue(value, ignoreCase); }
        public RadTreeNode FindNodeByAttribute(string key, string value) { return Nodes.FindNodeByAttribute(key, value); }
        internal IList<RadTreeNode> GetAllNodes() { var l = new List<RadTreeNode>(); Collect(Nodes, l); return l; }
        internal void ClearSelection() { foreach (var n in GetAllNodes()) n.Selected = false; }

        static void Collect(RadTreeNodeCollection nodes, List<RadTreeNode> l) { foreach (var n in nodes) { l.Add(n); Collect(n.Nodes, l); } }

        RadTreeNode NodeAt(string path)
        {
            RadTreeNode node = null;
            var nodes = Nodes;
            foreach (var s in path.Split('_')) { int i; if (!int.TryParse(s, out i) || i < 0 || i >= nodes.Count) return null; node = nodes[i]; nodes = node.Nodes; }
            return node;
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); EnsureChildControls(); }

        /// <summary>The context menus are the tree's child controls: they keep their items and render after the nodes.</summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            foreach (var m in ContextMenus) Controls.Add(m);
        }

        protected override object SaveViewState() { return new object[] { base.SaveViewState(), ControlItem.SaveList(Nodes) }; }
        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            ControlItem.LoadList(Nodes, a[1]);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string sel = postCollection[UniqueID + "$selected"];
            if (sel != null) { ClearSelection(); foreach (var p in sel.Split(',')) { var n = p.Length > 0 ? NodeAt(p) : null; if (n != null) n.Selected = true; } }
            string exp = postCollection[UniqueID + "$expanded"];
            if (exp != null) { foreach (var n in GetAllNodes()) n.Expanded = false; foreach (var p in exp.Split(',')) { var n = p.Length > 0 ? NodeAt(p) : null; if (n != null) n.Expanded = true; } }
            string chk = postCollection[UniqueID + "$checked"];
            if (chk != null && CheckBoxes) { foreach (var n in GetAllNodes()) n.Checked = false; foreach (var p in chk.Split(',')) { var n = p.Length > 0 ? NodeAt(p) : null; if (n != null) n.Checked = true; } }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            var parts = eventArgument.Split(new[] { ':' }, 3);
            var node = parts.Length > 1 ? NodeAt(parts[1]) : null;
            if (node == null) return;
            switch (parts[0])
            {
                case "click": ClearSelection(); node.Selected = true; NodeClick?.Invoke(this, new RadTreeNodeEventArgs(node)); break;
                case "expand":
                    node.Expanded = true;
                    if (node.Nodes.Count == 0 || !PersistLoadOnDemandNodes) { if (node.ExpandMode != TreeNodeExpandMode.ClientSide) node.Nodes.Clear(); }
                    NodeExpand?.Invoke(this, new RadTreeNodeEventArgs(node));
                    if (node.ExpandMode != TreeNodeExpandMode.ClientSide) node.ExpandMode = TreeNodeExpandMode.ClientSide;
                    break;
                case "edit": NodeEdit?.Invoke(this, new RadTreeNodeEditEventArgs(node, parts.Length > 2 ? parts[2] : "")); break;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var menus = new StringBuilder("[");
            foreach (var m in ContextMenus) { if (menus.Length > 1) menus.Append(','); menus.Append(ClientScript.Quote(m.ID)).Append(':').Append(ClientScript.Quote(m.ClientID)); }
            menus.Append(']');
            ClientScript.Create(this, "TreeView", ClientScript.Props(
                "nodes", ClientScript.Raw(ItemScript.Items(Nodes, n => ((RadTreeNode)n).Nodes, n => ClientScript.Props(
                    "category", ((RadTreeNode)n).Category, "contextMenuID", ((RadTreeNode)n).ContextMenuID, "expanded", ((RadTreeNode)n).Expanded,
                    "selected", ((RadTreeNode)n).Selected, "checked", ((RadTreeNode)n).Checked, "navigateUrl", ((RadTreeNode)n).NavigateUrl,
                    "postBack", ((RadTreeNode)n).PostBack && NodeClick != null,
                    "expandOnServer", ((RadTreeNode)n).ExpandMode != TreeNodeExpandMode.ClientSide))),
                "contextMenus", ClientScript.Raw(menus.ToString().Replace("[", "{").Replace("]", "}")),
                "allowNodeEditing", AllowNodeEditing, "editPostBack", NodeEdit != null, "checkBoxes", CheckBoxes,
                "onClientNodeClicking", OnClientNodeClicking, "onClientNodeClicked", OnClientNodeClicked,
                "onClientNodeEditing", OnClientNodeEditing, "onClientNodeEditStart", OnClientNodeEditStart,
                "onClientContextMenuItemClicked", OnClientContextMenuItemClicked, "onClientContextMenuShowing", OnClientContextMenuShowing,
                "onClientMouseOver", OnClientMouseOver, "onClientMouseOut", OnClientMouseOut, "onClientLoad", OnClientLoad,
                "onClientNodeExpanded", OnClientNodeExpanded, "onClientNodeCollapsed", OnClientNodeCollapsed));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, ("RadTreeView " + CssClass).Trim());
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            foreach (var f in new[] { "selected", "expanded", "checked" })
            {
                w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
                w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$" + f);
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + f);
                var l = new List<string>();
                foreach (var n in GetAllNodes()) if (f == "selected" ? n.Selected : f == "expanded" ? n.Expanded : n.Checked) l.Add(n.Path);
                w.AddAttribute(HtmlTextWriterAttribute.Value, string.Join(",", l));
                w.RenderBeginTag(HtmlTextWriterTag.Input);
                w.RenderEndTag();
            }
            RenderNodes(w, Nodes, true);
            foreach (var m in ContextMenus) m.RenderControl(w);
            w.RenderEndTag();
        }

        void RenderNodes(HtmlTextWriter w, RadTreeNodeCollection nodes, bool open)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Class, "rtUL");
            if (!open) w.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            w.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var n in nodes)
            {
                w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_n" + n.Path);
                w.AddAttribute(HtmlTextWriterAttribute.Class, "rtLI");
                if (!n.Visible) w.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                w.RenderBeginTag(HtmlTextWriterTag.Li);
                w.AddAttribute(HtmlTextWriterAttribute.Class, "rtTop");
                w.RenderBeginTag(HtmlTextWriterTag.Div);
                if (n.Nodes.Count > 0 || n.ExpandMode != TreeNodeExpandMode.ClientSide)
                {
                    // A visible expander (the skin's image is not served): a click toggles the node.
                    w.AddAttribute(HtmlTextWriterAttribute.Class, n.Expanded ? "rtMinus" : "rtPlus");
                    w.AddStyleAttribute(HtmlTextWriterStyle.Cursor, "pointer");
                    w.RenderBeginTag(HtmlTextWriterTag.Span);
                    w.Write(n.Expanded ? "[&minus;]" : "[+]");
                    w.RenderEndTag();
                }
                if (CheckBoxes)
                {
                    w.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    w.AddAttribute(HtmlTextWriterAttribute.Class, "rtChk");
                    if (n.Checked) w.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    w.RenderBeginTag(HtmlTextWriterTag.Input);
                    w.RenderEndTag();
                }
                w.AddAttribute(HtmlTextWriterAttribute.Href, string.IsNullOrEmpty(n.NavigateUrl) ? "#" : ResolveUrl(n.NavigateUrl));
                if (!string.IsNullOrEmpty(n.Target)) w.AddAttribute(HtmlTextWriterAttribute.Target, n.Target);
                if (!string.IsNullOrEmpty(n.ToolTip)) w.AddAttribute(HtmlTextWriterAttribute.Title, n.ToolTip);
                w.AddAttribute(HtmlTextWriterAttribute.Class, ("rtIn " + n.ContentCssClass + " " + n.CssClass + (n.Selected ? " rtSelected " + n.SelectedCssClass : "")).Trim());
                foreach (string k in n.Style.Keys) w.AddStyleAttribute(k, n.Style[k]);
                if (n.Font.Bold) w.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                w.RenderBeginTag(HtmlTextWriterTag.A);
                ItemScript.Label(w, this, n);
                w.RenderEndTag();
                w.RenderEndTag();
                if (n.Nodes.Count > 0) RenderNodes(w, n.Nodes, n.Expanded);
                w.RenderEndTag();
            }
            w.RenderEndTag();
        }
    }
}
