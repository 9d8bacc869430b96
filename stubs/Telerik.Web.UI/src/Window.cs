// Stand-in for the outside library Telerik.Web.UI: windows, tooltips, splitter, tabs, multipage and dock.
// Windows are opened by the client script (radopen/radalert); the server controls hand it their settings.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [Flags]
    public enum WindowBehaviors { None = 0, Resize = 1, Minimize = 2, Close = 4, Pin = 8, Maximize = 16, Move = 32, Reload = 64, Default = 127 }

    public class RadWindowLocalization
    {
        public string OK { get; set; } = "OK";
        public string Cancel { get; set; } = "Cancel";
        public string Close { get; set; } = "Close";
        public string Maximize { get; set; } = "Maximize";
        public string Minimize { get; set; } = "Minimize";
        public string No { get; set; } = "No";
        public string Yes { get; set; } = "Yes";
        public string PinOff { get; set; } = "Unpin";
        public string PinOn { get; set; } = "Pin";
        public string Reload { get; set; } = "Reload";
        public string Restore { get; set; } = "Restore";
    }

    public class RadWindowBase : RadWebControl
    {
        public RadWindowLocalization Localization { get; set; } = new RadWindowLocalization();
        public string NavigateUrl { get; set; }
        public string Title { get; set; }
        public Unit Left { get; set; }
        public Unit Top { get; set; }
        public bool Modal { get; set; }
        public bool VisibleOnPageLoad { get; set; }
        public bool ReloadOnShow { get; set; }
        public bool ShowContentDuringLoad { get; set; } = true;
        public bool VisibleStatusbar { get; set; } = true;
        public bool DestroyOnClose { get; set; }
        public bool KeepInScreenBounds { get; set; }
        public int Opacity { get; set; } = 100;
        public WindowBehaviors Behaviors { get; set; } = WindowBehaviors.Default;
        public WindowBehaviors InitialBehaviors { get; set; }

        internal string WindowProps(Control resolver)
        {
            string url = string.IsNullOrEmpty(NavigateUrl) ? null : NavigateUrl.StartsWith("~") ? resolver.ResolveUrl(NavigateUrl) : NavigateUrl;
            return ClientScript.Props("id", ID, "url", url, "title", Title,
                "width", Width.IsEmpty ? null : ((int)Width.Value).ToString(), "height", Height.IsEmpty ? null : ((int)Height.Value).ToString(),
                "modal", Modal, "visibleOnPageLoad", VisibleOnPageLoad);
        }
    }

    public class RadWindow : RadWindowBase
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!(Parent is RadWindowManager)) ClientScript.Create(this, "Window", WindowProps(this));
        }
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class WindowCollection : Collection<RadWindow> { }

    /// <summary>Holds the page's windows and the texts of the alert/confirm/prompt dialogs.</summary>
    public class RadWindowManager : RadWindowBase
    {
        public WindowCollection Windows { get; } = new WindowCollection();
        [TemplateContainer(typeof(RadWindowManager))] public ITemplate PromptTemplate { get; set; }
        public ITemplate AlertTemplate { get; set; }
        public ITemplate ConfirmTemplate { get; set; }

        /// <summary>Shows an alert once the page has loaded.</summary>
        public void RadAlert(string text, int? width, int? height, string title, string callBackFn)
        {
            Page.ClientScript.RegisterStartupScript(typeof(RadWindowManager), "alert" + ClientID + text.GetHashCode(),
                "Telerik.onLoad(function(){radalert(" + ClientScript.Quote(text) + "," + (width ?? 330) + "," + (height ?? 100) + "," + ClientScript.Quote(title) + "," + (string.IsNullOrEmpty(callBackFn) ? "null" : callBackFn) + ");});", true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var list = new System.Text.StringBuilder("[");
            foreach (var w in Windows) { if (list.Length > 1) list.Append(','); list.Append(w.WindowProps(this)); }
            list.Append(']');
            var l = Localization;
            ClientScript.Create(this, "WindowManager", ClientScript.Props("windows", ClientScript.Raw(list.ToString()),
                "ok", l.OK, "cancel", l.Cancel, "close", l.Close, "yes", l.Yes, "no", l.No));
        }

        protected override void Render(HtmlTextWriter writer) { }
    }

    public enum ToolTipShowEvent { OnMouseOver, OnClick, OnRightClick, OnFocus, FromCode }
    public enum ToolTipHideEvent { Default, LeaveToolTip, ManualClose, LeaveTargetAndToolTip, FromCode }
    public enum ToolTipPosition { TopLeft, TopCenter, TopRight, MiddleLeft, Center, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ToolTipRelativeDisplay { Mouse, Element, BrowserWindow }
    public enum ToolTipAnimation { None, Resize, Fade, Slide, FlyIn }

    public class RadToolTipBase : RadWebControl
    {
        public string TargetControlID { get; set; }
        public bool IsClientID { get; set; }
        public ToolTipShowEvent ShowEvent { get; set; }
        public ToolTipHideEvent HideEvent { get; set; }
        public ToolTipPosition Position { get; set; }
        public ToolTipRelativeDisplay RelativeTo { get; set; }
        public ToolTipAnimation Animation { get; set; }
        public bool ShowCallout { get; set; } = true;
        public bool Modal { get; set; }
        public int AutoCloseDelay { get; set; }
        public string Text { get; set; }
        public string Content { get { return Text; } set { Text = value; } }
    }

    /// <summary>Tooltip: its content is rendered hidden and the client script shows it on the target's event.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadToolTip : RadToolTipBase
    {
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string target = TargetControlID;
            if (!string.IsNullOrEmpty(target) && !IsClientID)
            {
                var c = NamingContainer?.FindControl(target);
                if (c != null) target = c.ClientID;
            }
            ClientScript.Create(this, "ToolTip", ClientScript.Props("target", target, "showEvent", ShowEvent.ToString()));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadToolTip");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
            foreach (string k in Style.Keys) writer.AddStyleAttribute(k, Style[k]);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            if (!string.IsNullOrEmpty(Text)) writer.Write(Text);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    // ---- Splitter ----
    public enum SplitterPaneScrolling { Both, X, Y, None }
    public enum SplitBarCollapseMode { None, Forward, Backward, Both }

    [ParseChildren(false), PersistChildren(true)]
    public class RadSplitter : RadWebControl
    {
        public Orientation Orientation { get { return (Orientation)(ViewState["Orientation"] ?? Orientation.Vertical); } set { ViewState["Orientation"] = value; } }
        public int HeightOffset { get; set; }
        public bool VisibleDuringInit { get; set; } = true;
        public string OnClientResized { get; set; }

        public RadPane GetPaneById(string id) { return FindControl(id) as RadPane; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ("RadSplitter " + CssClass).Trim());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "flex");
            writer.AddStyleAttribute("flex-direction", Orientation == Orientation.Vertical ? "row" : "column");
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    /// <summary>A pane: shows its children, or the page at ContentUrl in a frame.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadPane : RadWebControl
    {
        public string ContentUrl { get { return (string)ViewState["ContentUrl"]; } set { ViewState["ContentUrl"] = value; } }
        public SplitterPaneScrolling Scrolling { get; set; }
        public bool PersistScrollPosition { get; set; }
        public string OnClientResized { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadPane");
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString()); else writer.AddStyleAttribute("flex", "1");
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, Scrolling == SplitterPaneScrolling.None ? "hidden" : "auto");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            if (!string.IsNullOrEmpty(ContentUrl))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveUrl(ContentUrl));
                writer.AddAttribute(HtmlTextWriterAttribute.Name, ID);
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
                writer.AddStyleAttribute("border", "0");
                writer.RenderBeginTag(HtmlTextWriterTag.Iframe);
                writer.RenderEndTag();
            }
            else RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    public class RadSplitBar : RadWebControl
    {
        public SplitBarCollapseMode CollapseMode { get; set; }
        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadSplitBar");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadSlidingZone : RadWebControl { }
    [ParseChildren(false), PersistChildren(true)]
    public class RadSlidingPane : RadWebControl { public string Title { get; set; } }

    // ---- Tabs and pages ----
    public class RadTab : ControlItem
    {
        public bool Selected { get { return (bool)(ViewState["Selected"] ?? false); } set { ViewState["Selected"] = value; } }
    }

    public class RadTabCollection : ControlItemCollection<RadTab> { }

    /// <summary>Tab strip: a tab click selects the tab and shows the matching page view of the multipage in the
    /// browser; the selected index comes back in a hidden field.</summary>
    public enum TabStripOrientation { HorizontalTop, HorizontalBottom, VerticalLeft, VerticalRight }

    public class RadTabStrip : RadDataBoundControl, IPostBackDataHandler
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTabCollection Tabs { get; } = new RadTabCollection();
        public string MultiPageID { get; set; }
        public TabStripOrientation Orientation { get; set; }

        public int SelectedIndex
        {
            get { for (int i = 0; i < Tabs.Count; i++) if (Tabs[i].Selected) return i; return -1; }
            set { for (int i = 0; i < Tabs.Count; i++) Tabs[i].Selected = i == value; var mp = MultiPage; if (mp != null && value >= 0) mp.SelectedIndex = value; }
        }

        RadMultiPage MultiPage { get { return string.IsNullOrEmpty(MultiPageID) ? null : NamingContainer?.FindControl(MultiPageID) as RadMultiPage; } }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        protected override object SaveViewState() { return new object[] { base.SaveViewState(), ControlItem.SaveList(Tabs) }; }
        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            ControlItem.LoadList(Tabs, a[1]);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            int i;
            if (int.TryParse(postCollection[UniqueID + "$index"], out i) && i >= 0 && i < Tabs.Count) SelectedIndex = i;
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (SelectedIndex < 0 && Tabs.Count > 0) { var mp = MultiPage; Tabs[mp != null && mp.SelectedIndex < Tabs.Count ? Math.Max(0, mp.SelectedIndex) : 0].Selected = true; }
            var views = new System.Text.StringBuilder("[");
            var m = MultiPage;
            if (m != null) foreach (var v in m.PageViews) { if (views.Length > 1) views.Append(','); views.Append(ClientScript.Quote(v.ClientID)); }
            views.Append(']');
            ClientScript.Create(this, "TabStrip", ClientScript.Props("tabs", ClientScript.Raw(ItemScript.Items(Tabs, null, null)), "views", ClientScript.Raw(views.ToString()),
                "selected", SelectedIndex));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ("RadTabStrip " + CssClass).Trim());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$index");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_index");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedIndex.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < Tabs.Count; i++)
            {
                var t = Tabs[i];
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_i" + i);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, t.Selected ? "rtsLI rtsSelected" : "rtsLI");
                if (!t.Visible) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "rText");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(t.Text);
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadPageView : RadWebControl
    {
        public bool Selected
        {
            get { var mp = Parent as RadMultiPage; return mp != null && mp.SelectedIndex == mp.PageViews.IndexOf(this); }
            set { var mp = Parent as RadMultiPage; if (mp != null && value) mp.SelectedIndex = mp.PageViews.IndexOf(this); }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (!Selected) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : RadWebControl
    {
        public int SelectedIndex { get { return (int)(ViewState["SelectedIndex"] ?? 0); } set { ViewState["SelectedIndex"] = value; } }
        public System.Collections.Generic.List<RadPageView> PageViews
        {
            get { var l = new System.Collections.Generic.List<RadPageView>(); foreach (Control c in Controls) if (c is RadPageView v) l.Add(v); return l; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    // ---- Dock ----
    public class RadDockLayout : Control { }

    [ParseChildren(false), PersistChildren(true)]
    public class RadDockZone : RadWebControl { }

    public class RadDock : RadWebControl
    {
        public string Title { get; set; }
        public Dock.DefaultCommands DefaultCommands { get; set; }
        [TemplateInstance(TemplateInstance.Single)] public ITemplate ContentTemplate { get; set; }

        protected override void CreateChildControls()
        {
            if (ContentTemplate != null) { var c = new TemplateHolder(); ContentTemplate.InstantiateIn(c); Controls.Add(c); }
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); EnsureChildControls(); }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "RadDock");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            if (!string.IsNullOrEmpty(Title)) { writer.AddAttribute(HtmlTextWriterAttribute.Class, "rdTitleBar"); writer.RenderBeginTag(HtmlTextWriterTag.Div); writer.WriteEncodedText(Title); writer.RenderEndTag(); }
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}

namespace Telerik.Web.UI.Dock
{
    [Flags]
    public enum DefaultCommands { None = 0, Close = 1, ExpandCollapse = 2, PinUnpin = 4, All = 7 }
}
