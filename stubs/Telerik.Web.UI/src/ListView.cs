// Stand-in for the outside library Telerik.Web.UI: the list view (items from ItemTemplate, separated by
// ItemSeparatorTemplate) and the few controls the pages only declare.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadListViewSortExpression
    {
        public string FieldName { get; set; }
        public RadListViewSortOrder SortOrder { get; set; }
    }

    public enum RadListViewSortOrder { None, Ascending, Descending }

    public class RadListViewSortExpressionCollection : Collection<RadListViewSortExpression> { }

    public class RadListViewItem : Control, INamingContainer, IDataItemContainer
    {
        public object DataItem { get; set; }
        public int DataItemIndex { get; internal set; }
        public int DisplayIndex { get; internal set; }
        public RadListView OwnerListView { get; internal set; }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            if (args is CommandEventArgs ce) { OwnerListView.RaiseItemCommand(new RadListViewCommandEventArgs(this, source, ce)); return true; }
            return false;
        }
    }

    public class RadListViewDataItem : RadListViewItem
    {
        public object GetDataKeyValue(string keyName) { return OwnerListView.DataKeyValues[DisplayIndex][keyName]; }
    }

    public class RadListViewCommandEventArgs : CommandEventArgs
    {
        public RadListViewCommandEventArgs(RadListViewItem item, object commandSource, CommandEventArgs e) : base(e) { ListViewItem = item; CommandSource = commandSource; }
        public RadListViewItem ListViewItem { get; private set; }
        public object CommandSource { get; private set; }
        public bool Canceled { get; set; }
    }

    public class RadListViewNeedDataSourceEventArgs : EventArgs
    {
        public RadListViewNeedDataSourceEventArgs(RadListViewRebindReason reason) { RebindReason = reason; }
        public RadListViewRebindReason RebindReason { get; private set; }
    }

    public enum RadListViewRebindReason { InitialLoad, ExplicitRebind, PostBackEvent }

    public delegate void RadListViewNeedDataSourceEventHandler(object sender, RadListViewNeedDataSourceEventArgs e);
    public delegate void RadListViewCommandEventHandler(object sender, RadListViewCommandEventArgs e);

    /// <summary>List view: binds through NeedDataSource; items are rebuilt from view state on postback.</summary>
    [ParseChildren(true)]
    public class RadListView : RadDataBoundControl, INamingContainer
    {
        [TemplateContainer(typeof(RadListViewDataItem)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ItemTemplate { get; set; }
        [TemplateContainer(typeof(RadListViewItem)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ItemSeparatorTemplate { get; set; }
        [TemplateContainer(typeof(RadListView)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate LayoutTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadListViewSortExpressionCollection SortExpressions { get; } = new RadListViewSortExpressionCollection();
        public string ItemPlaceholderID { get; set; }
        [TypeConverter(typeof(StringArrayConverter))] public string[] DataKeyNames { get; set; } = new string[0];
        public bool AllowPaging { get; set; }
        public List<Hashtable> DataKeyValues { get; } = new List<Hashtable>();
        public List<RadListViewDataItem> Items { get; } = new List<RadListViewDataItem>();
        public event RadListViewNeedDataSourceEventHandler NeedDataSource;
        public event RadListViewCommandEventHandler ItemCommand;

        bool built;

        public void Rebind() { Bind(RadListViewRebindReason.ExplicitRebind); }
        public override void DataBind() { Bind(RadListViewRebindReason.ExplicitRebind); }

        internal void RaiseItemCommand(RadListViewCommandEventArgs e) { ItemCommand?.Invoke(this, e); }

        void Bind(RadListViewRebindReason reason)
        {
            if (NeedDataSource != null) { DataSource = null; NeedDataSource(this, new RadListViewNeedDataSourceEventArgs(reason)); }
            OnDataBinding(EventArgs.Empty);
            var rows = new List<object>();
            IEnumerable e = DataSource is DataTable t ? t.DefaultView : DataSource as IEnumerable;
            if (e != null) foreach (var o in e) rows.Add(o);
            foreach (var s in SortExpressions)
                if (s.SortOrder != RadListViewSortOrder.None)
                {
                    var sort = s;
                    var keyed = new List<object>(rows);
                    rows.Sort((a, b) =>
                    {
                        int c = string.Compare(Convert.ToString(DataBinder.GetPropertyValue(a, sort.FieldName)), Convert.ToString(DataBinder.GetPropertyValue(b, sort.FieldName)), StringComparison.OrdinalIgnoreCase);
                        if (c == 0) c = keyed.IndexOf(a).CompareTo(keyed.IndexOf(b));
                        return sort.SortOrder == RadListViewSortOrder.Descending ? -c : c;
                    });
                }
            DataKeyValues.Clear();
            foreach (var r in rows)
            {
                var h = new Hashtable();
                foreach (var k in DataKeyNames) h[k] = DataBinder.GetPropertyValue(r, k);
                DataKeyValues.Add(h);
            }
            Build(rows);
        }

        void Build(List<object> rows)
        {
            Controls.Clear();
            Items.Clear();
            built = true;
            int count = rows != null ? rows.Count : DataKeyValues.Count;
            for (int i = 0; i < count; i++)
            {
                if (i > 0 && ItemSeparatorTemplate != null) { var sep = new RadListViewItem { ID = "s" + i, OwnerListView = this }; ItemSeparatorTemplate.InstantiateIn(sep); Controls.Add(sep); }
                var item = new RadListViewDataItem { ID = "i" + i, DisplayIndex = i, DataItemIndex = i, OwnerListView = this };
                Controls.Add(item);
                ItemTemplate?.InstantiateIn(item);
                Items.Add(item);
                if (rows != null) { item.DataItem = rows[i]; item.DataBind(); }
            }
        }

        protected override object SaveViewState()
        {
            return new object[] { base.SaveViewState(), DataKeyValues.ToArray(), built };
        }

        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            DataKeyValues.Clear();
            foreach (Hashtable h in (object[])a[1]) DataKeyValues.Add(h);
            if ((bool)a[2]) Build(null);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!built) Bind(RadListViewRebindReason.InitialLoad);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!built) Bind(RadListViewRebindReason.InitialLoad);
            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ("RadListView " + CssClass).Trim());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }

    /// <summary>Color picker: a color field.</summary>
    public class RadColorPicker : RadWebControl
    {
        public System.Drawing.Color SelectedColor { get; set; }
    }
}
