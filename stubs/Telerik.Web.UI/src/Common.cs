// Stand-in for the outside library Telerik.Web.UI: the shared base of the controls, written from the
// callers in the web pages. Controls are System.Web controls; the client objects come from Telerik.Web.UI.js.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

[assembly: WebResource("Telerik.Web.UI.js", "text/javascript")]

namespace Telerik.Web.UI
{
    public enum AnimationType { None, Linear, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint }

    public class AnimationSettings
    {
        public AnimationType Type { get; set; }
        public int Duration { get; set; }
    }

    /// <summary>Helpers shared by the controls: the client script and the client objects.</summary>
    internal static class ClientScript
    {
        public static string Quote(string s)
        {
            if (s == null) return "null";
            var sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '<': sb.Append("\\u003c"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.Append('"').ToString();
        }

        public static void Register(Control c)
        {
            if (c.Page == null) return;
            c.Page.ClientScript.RegisterClientScriptResource(typeof(ClientScript), "Telerik.Web.UI.js");
        }

        /// <summary>Creates the client object of a control once the page has loaded.</summary>
        public static void Create(Control c, string kind, string props)
        {
            if (c.Page == null) return;
            Register(c);
            c.Page.ClientScript.RegisterStartupScript(typeof(ClientScript), c.ClientID,
                "Telerik.create(" + Quote(kind) + "," + Quote(c.ClientID) + "," + Quote(c.UniqueID) + "," + (props ?? "{}") + ");\n", true);
        }

        public static string Props(params object[] kv)
        {
            var sb = new StringBuilder("{");
            for (int i = 0; i + 1 < kv.Length; i += 2)
            {
                if (kv[i + 1] == null || (kv[i + 1] as string) == "") continue;
                if (sb.Length > 1) sb.Append(',');
                sb.Append(kv[i]).Append(':');
                object v = kv[i + 1];
                if (v is bool) sb.Append((bool)v ? "true" : "false");
                else if (v is int) sb.Append((int)v);
                else if (v is RawJs) sb.Append(((RawJs)v).Code);
                else sb.Append(Quote(v.ToString()));
            }
            return sb.Append('}').ToString();
        }

        public static RawJs Raw(string code) { return new RawJs { Code = code }; }
        public class RawJs { public string Code; }
    }

    /// <summary>Base of the controls: skin properties are plain settings.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadWebControl : WebControl
    {
        public RadWebControl() : base(HtmlTextWriterTag.Div) { }
        protected RadWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public virtual string Skin { get { return (string)ViewState["Skin"] ?? ""; } set { ViewState["Skin"] = value; } }
        public bool EnableEmbeddedSkins { get; set; } = true;
        public bool EnableAjaxSkinRendering { get; set; }
        public string OnClientLoad { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }

    /// <summary>Base of the bound controls (themes cast to it for the skin).</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadDataBoundControl : DataBoundControl
    {
        public virtual string Skin { get { return (string)ViewState["Skin"] ?? ""; } set { ViewState["Skin"] = value; } }
        public bool EnableEmbeddedSkins { get; set; } = true;
        public bool EnableAjaxSkinRendering { get; set; }
        public string OnClientLoad { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
        protected override void PerformDataBinding(IEnumerable data) { }
        /// <summary>The controls bind when the page asks (DataBind, Rebind, NeedDataSource), not by themselves.</summary>
        protected override void EnsureDataBound() { }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }
    }

    /// <summary>Base of the items (tree nodes, toolbar buttons, menu items, combo items, tabs).</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ControlItem : WebControl, IAttributeAccessor
    {
        /// <summary>Markup sets an item's attribute as Attributes-name="value".</summary>
        void IAttributeAccessor.SetAttribute(string key, string value) { Attributes[key.StartsWith("Attributes-") ? key.Substring(11) : key] = value; }
        string IAttributeAccessor.GetAttribute(string key) { return Attributes[key]; }

        public ControlItem() : base(HtmlTextWriterTag.Li) { TrackViewState(); }
        public virtual string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public virtual string Value { get { return (string)ViewState["Value"] ?? ""; } set { ViewState["Value"] = value; } }
        public string ImageUrl { get { return (string)ViewState["ImageUrl"] ?? ""; } set { ViewState["ImageUrl"] = value; } }
        public string NavigateUrl { get { return (string)ViewState["NavigateUrl"] ?? ""; } set { ViewState["NavigateUrl"] = value; } }
        public object DataItem { get; set; }
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
        internal IList Owner;

        /// <summary>State kept across postbacks: the item's own view state (tracked from creation).</summary>
        internal virtual object SaveItem()
        {
            return new object[] { GetType().AssemblyQualifiedName, SaveViewState(), SaveChildren(), ID, Visible };
        }

        internal static ControlItem LoadItem(object state)
        {
            var a = (object[])state;
            var item = (ControlItem)Activator.CreateInstance(Type.GetType((string)a[0]));
            if (a[1] != null) item.LoadViewState(a[1]);
            item.ID = (string)a[3];
            item.Visible = (bool)a[4];
            item.LoadChildren(a[2]);
            return item;
        }

        internal virtual object SaveChildren() { return null; }
        internal virtual void LoadChildren(object state) { }

        internal static object SaveList(IEnumerable items)
        {
            var l = new ArrayList();
            foreach (ControlItem i in items) l.Add(i.SaveItem());
            return l.ToArray();
        }

        internal static void LoadList(IList target, object state)
        {
            target.Clear();
            if (state == null) return;
            foreach (object s in (object[])state) target.Add(LoadItem(s));
        }

        protected override void Render(HtmlTextWriter writer) { }
    }

    /// <summary>List of items that knows its owner (the items' Owner is the list).</summary>
    public class ControlItemCollection<T> : System.Collections.ObjectModel.Collection<T>, IList where T : ControlItem
    {
        protected override void InsertItem(int index, T item) { item.Owner = this; base.InsertItem(index, item); }
        protected override void SetItem(int index, T item) { item.Owner = this; base.SetItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); }

        public T FindItemByValue(string value) { return FindItemByValue(value, false); }
        public T FindItemByValue(string value, bool ignoreCase)
        {
            foreach (T i in this) if (string.Equals(i.Value, value, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return i;
            return null;
        }
        public int FindItemIndexByValue(string value, bool ignoreCase) { return IndexOf(FindItemByValue(value, ignoreCase)); }
        public T FindItemByText(string text) { return FindItemByText(text, false); }
        public T FindItemByText(string text, bool ignoreCase)
        {
            foreach (T i in this) if (string.Equals(i.Text, text, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return i;
            return null;
        }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Add(i); }
    }

    /// <summary>Template holder used for ItemTemplate/ControlTemplate containers.</summary>
    internal class TemplateHolder : Control, INamingContainer
    {
        public object DataItem { get; set; }
    }
}

// Namespaces the pages import without using a type from them.
namespace Telerik.Web { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.Calendar
{
    public class DatePickerClientEvents
    {
        public string OnPopupOpening { get; set; }
        public string OnDateSelected { get; set; }
    }
}
namespace Telerik.Web.UI.Editor { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.Grid { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.GridExcelBuilder { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.HtmlChart { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.PivotGrid { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.PivotGrid.Core { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.Upload { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.Widgets { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.Zip { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.DateTimeFormatInfoScriptGeneration { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.Data { internal static class NamespaceMarker { } }
namespace Telerik.Web.UI.PersistenceFramework { internal static class NamespaceMarker { } }
