// Stand-in for the outside library Telerik.Web.UI: the grid. NeedDataSource gives the data when the grid
// binds (first request, Rebind, paging, sorting, filtering); between binds the rows are rebuilt from view
// state so selection, data keys, template controls and commands work on postback. Without custom paging
// the grid filters, sorts and pages the data itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A table of the grid: columns, paging, sorting, filtering and the shown items.</summary>
    public class GridTableView
    {
        internal GridTableView(RadGrid grid) { columns = new GridColumnCollection { Owner = this }; OwnerGrid = grid; }

        public RadGrid OwnerGrid { get; internal set; }
        public Page Page { get { return OwnerGrid?.Page; } }
        public string Name { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridColumnCollection Columns { get { return columns; } }
        readonly GridColumnCollection columns;
        [TypeConverter(typeof(StringArrayConverter))] public string[] DataKeyNames { get; set; } = new string[0];
        [TypeConverter(typeof(StringArrayConverter))] public string[] ClientDataKeyNames { get; set; } = new string[0];
        public GridDataKeyArray DataKeyValues { get; } = new GridDataKeyArray();
        public GridDataItemCollection Items { get; } = new GridDataItemCollection();
        public GridSortExpressionCollection SortExpressions { get; } = new GridSortExpressionCollection();
        public GridGroupByExpressionCollection GroupByExpressions { get; } = new GridGroupByExpressionCollection();
        public string FilterExpression { get; set; } = "";
        public object DataSource { get; set; }
        public int CurrentPageIndex { get; set; }
        int pageSize = 10;
        public int PageSize { get { return pageSize; } set { pageSize = value > 0 ? value : 10; } }
        public int VirtualItemCount { get; set; }
        public bool AllowCustomPaging { get; set; }
        public bool? AllowPaging { get; set; }
        public bool AllowMultiColumnSorting { get; set; }
        public bool IsItemInserted { get; set; }
        public bool RetrieveAllDataFields { get; set; } = true;
        public GridEditMode EditMode { get; set; }
        public GridCommandItemDisplay CommandItemDisplay { get; set; }
        public GridGroupLoadMode GroupLoadMode { get; set; }
        public GridTableLayout TableLayout { get; set; }
        public short TabIndex { get; set; }
        public Unit Width { get; set; }
        public string CssClass { get; set; }
        public bool Visible { get; set; } = true;
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridPagerStyle PagerStyle { get; } = new GridPagerStyle();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridEditFormSettings EditFormSettings { get; } = new GridEditFormSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridRowIndicatorColumn RowIndicatorColumn { get; set; } = new GridRowIndicatorColumn();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridExpandColumn ExpandCollapseColumn { get; set; } = new GridExpandColumn();
        [TemplateContainer(typeof(GridCommandItem)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate CommandItemTemplate { get; set; }
        public GridDataItem ParentItem { get; internal set; }

        /// <summary>Number of rows over all pages.</summary>
        public int TotalCount { get; internal set; }
        public int PageCount { get { return PageSize <= 0 ? 1 : Math.Max(1, (TotalCount + PageSize - 1) / PageSize); } }
        internal bool Paging { get { return AllowPaging ?? OwnerGrid.AllowPaging; } }

        internal List<GridColumn> AutoColumns = new List<GridColumn>();
        internal List<GridColumn> RenderColumns { get { var l = new List<GridColumn>(Columns); l.AddRange(AutoColumns); return l; } }

        /// <summary>Index of a column's cell in an item: the expand and row indicator cells come first.</summary>
        internal int CellIndex(string uniqueName)
        {
            var cols = RenderColumns;
            for (int i = 0; i < cols.Count; i++) if (cols[i].UniqueName == uniqueName) return i + 2;
            return -1;
        }

        public GridColumn GetColumnSafe(string uniqueName)
        {
            foreach (var c in RenderColumns) if (c.UniqueName == uniqueName) return c;
            return null;
        }

        public void Rebind() { OwnerGrid.Rebind(); }

        public void InsertItem() { InsertItem(new Hashtable()); }

        /// <summary>Opens the insert form, its fields bound to the given values.</summary>
        public void InsertItem(IDictionary values)
        {
            OwnerGrid.InsertValues = values;
            IsItemInserted = true;
            OwnerGrid.Rebind();
        }

        /// <summary>Reads the values an edit form holds: two-way bound template fields and editable bound columns.</summary>
        public void ExtractValuesFromItem(IDictionary newValues, GridEditableItem editedItem)
        {
            var form = editedItem as GridEditFormItem ?? editedItem.EditFormItem;
            if (form != null && form.FormContainer != null && EditFormSettings.FormTemplate is IBindableTemplate bt)
                foreach (DictionaryEntry e in bt.ExtractValues(form.FormContainer)) newValues[e.Key] = e.Value;
        }
    }

    /// <summary>Base of the grid with its table look.</summary>
    public class GridBaseDataList : RadDataBoundControl
    {
        public GridLines GridLines { get; set; } = GridLines.Both;
        public HorizontalAlign HorizontalAlign { get; set; }
    }

    [ParseChildren(true)]
    public class RadGrid : GridBaseDataList, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
    {
        public const string InitInsertCommandName = "InitInsert";
        public const string PerformInsertCommandName = "PerformInsert";
        public const string UpdateCommandName = "Update";
        public const string EditCommandName = "Edit";
        public const string CancelCommandName = "Cancel";
        public const string DeleteCommandName = "Delete";
        public const string RebindGridCommandName = "RebindGrid";
        public const string SortCommandName = "Sort";
        public const string PageCommandName = "Page";
        public const string FilterCommandName = "Filter";
        public const string SelectCommandName = "Select";
        public const string DeselectCommandName = "Deselect";
        public const string RowClickCommandName = "RowClick";

        public RadGrid() { master = new GridTableView(this); }

        [PersistenceMode(PersistenceMode.InnerProperty)] public GridTableView MasterTableView { get { return master; } }
        readonly GridTableView master;
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridClientSettings ClientSettings { get; } = new GridClientSettings();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridFilterMenu FilterMenu { get; } = new GridFilterMenu();
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridPagerStyle PagerStyle { get { return MasterTableView.PagerStyle; } }
        public bool AllowPaging { get; set; }
        public bool AllowSorting { get; set; }
        public bool AllowFilteringByColumn { get; set; }
        public bool AllowMultiRowSelection { get; set; }
        public bool AllowMultiRowEdit { get; set; }
        public bool AllowAutomaticDeletes { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowStatusBar { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public bool UseContextMenus { get; set; }

        public override object DataSource { get { return MasterTableView.DataSource; } set { MasterTableView.DataSource = value; } }
        public GridColumnCollection Columns { get { return MasterTableView.Columns; } }
        public GridDataItemCollection Items { get { return MasterTableView.Items; } }
        public int CurrentPageIndex { get { return MasterTableView.CurrentPageIndex; } set { MasterTableView.CurrentPageIndex = value; } }
        public int PageSize { get { return MasterTableView.PageSize; } set { MasterTableView.PageSize = value; } }
        public int VirtualItemCount { get { return MasterTableView.VirtualItemCount; } set { MasterTableView.VirtualItemCount = value; } }
        public bool AllowCustomPaging { get { return MasterTableView.AllowCustomPaging; } set { MasterTableView.AllowCustomPaging = value; } }
        public int PageCount { get { return MasterTableView.PageCount; } }
        public GridIndexCollection SelectedIndexes { get; } = new GridIndexCollection();
        internal GridIndexCollection EditIndexes { get; } = new GridIndexCollection();

        public GridItemCollection SelectedItems
        {
            get { var l = new GridItemCollection(); foreach (var i in Items) if (SelectedIndexes.Contains(i.ItemIndex)) l.Add(i); return l; }
        }

        public GridItemCollection EditItems
        {
            get { var l = new GridItemCollection(); foreach (var i in Items) if (i.Edit) l.Add(i); return l; }
        }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridCommandEventHandler ItemCommand;
        public event GridCommandEventHandler UpdateCommand;
        public event GridCommandEventHandler InsertCommand;
        public event GridCommandEventHandler DeleteCommand;
        public event GridCommandEventHandler EditCommand;
        public event GridCommandEventHandler CancelCommand;
        public event GridSortCommandEventHandler SortCommand;
        public event GridItemEventHandler ItemCreated;
        public event GridItemEventHandler ItemDataBound;
        public event GridColumnCreatedEventHandler ColumnCreated;
        public event GridGroupsChangingEventHandler GroupsChanging;
        public event GridDragDropEventHandler RowDrop;
        public event GridDetailTableDataBindEventHandler DetailTableDataBind;

        internal IDictionary InsertValues;
        readonly Table table = new Table { CellSpacing = 0 };
        bool built;
        List<object[]> savedRows = new List<object[]>();
        List<string> autoFields = new List<string>();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
            table.ID = "ctl00";
            Controls.Add(table);
        }

        /// <summary>Asks the page for data (NeedDataSource) and builds the items.</summary>
        public void Rebind() { Bind(GridRebindReason.ExplicitRebind); }

        public override void DataBind() { Bind(GridRebindReason.ExplicitRebind); }

        void Bind(GridRebindReason reason)
        {
            var view = MasterTableView;
            if (NeedDataSource != null)
            {
                view.DataSource = null;
                NeedDataSource(this, new GridNeedDataSourceEventArgs(reason));
            }
            OnDataBinding(EventArgs.Empty);
            var rows = ToList(view.DataSource);
            if (AutoGenerateColumns) GenerateColumns(view.DataSource, rows);
            if (!view.AllowCustomPaging)
            {
                rows = ApplyFilter(rows);
                ApplySort(rows);
                view.TotalCount = rows.Count;
                if (view.Paging)
                {
                    if (view.CurrentPageIndex >= view.PageCount) view.CurrentPageIndex = view.PageCount - 1;
                    if (view.CurrentPageIndex < 0) view.CurrentPageIndex = 0;
                    int start = view.CurrentPageIndex * view.PageSize;
                    rows = rows.GetRange(Math.Min(start, rows.Count), Math.Max(0, Math.Min(view.PageSize, rows.Count - start)));
                }
            }
            else view.TotalCount = view.VirtualItemCount;
            BuildItems(rows, null);
            OnDataBound(EventArgs.Empty);
        }

        static List<object> ToList(object source)
        {
            var l = new List<object>();
            IEnumerable e = source as IEnumerable;
            if (source is DataTable t) e = t.DefaultView;
            else if (source is DataSet ds) e = ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            else if (source is IListSource ls) e = ls.GetList();
            if (e == null || source is string) return l;
            foreach (var o in e) l.Add(o);
            return l;
        }

        void GenerateColumns(object source, List<object> rows)
        {
            var fields = new List<string>();
            if (source is DataTable t) foreach (DataColumn c in t.Columns) fields.Add(c.ColumnName);
            else if (source is DataView dv) foreach (DataColumn c in dv.Table.Columns) fields.Add(c.ColumnName);
            else if (rows.Count > 0) foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0])) fields.Add(p.Name);
            else if (autoFields.Count > 0) fields.AddRange(autoFields);
            autoFields = fields;
            CreateAutoColumns();
        }

        void CreateAutoColumns()
        {
            var view = MasterTableView;
            view.AutoColumns.Clear();
            foreach (var f in autoFields)
            {
                var c = new GridBoundColumn { DataField = f, UniqueName = f, HeaderText = f, SortExpression = f, AutoGenerated = true, Owner = view };
                view.AutoColumns.Add(c);
                ColumnCreated?.Invoke(this, new GridColumnCreatedEventArgs(c, view));
            }
        }

        List<object> ApplyFilter(List<object> rows)
        {
            var filters = new List<GridColumn>();
            foreach (var c in MasterTableView.RenderColumns)
                if (!string.IsNullOrEmpty(c.CurrentFilterValue) && c.CurrentFilterFunctionName != "NoFilter" && !string.IsNullOrEmpty(c.DataField)) filters.Add(c);
            if (filters.Count == 0) return rows;
            return rows.FindAll(r =>
            {
                foreach (var c in filters)
                {
                    string v = Convert.ToString(DataBinder.GetPropertyValue(r, c.DataField)) ?? "";
                    string f = c.CurrentFilterValue;
                    bool ok;
                    switch (c.CurrentFilterFunctionName)
                    {
                        case "EqualTo": ok = string.Equals(v, f, StringComparison.OrdinalIgnoreCase); break;
                        case "NotEqualTo": ok = !string.Equals(v, f, StringComparison.OrdinalIgnoreCase); break;
                        case "StartsWith": ok = v.StartsWith(f, StringComparison.OrdinalIgnoreCase); break;
                        case "EndsWith": ok = v.EndsWith(f, StringComparison.OrdinalIgnoreCase); break;
                        case "DoesNotContain": ok = v.IndexOf(f, StringComparison.OrdinalIgnoreCase) < 0; break;
                        default: ok = v.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0; break;
                    }
                    if (!ok) return false;
                }
                return true;
            });
        }

        void ApplySort(List<object> rows)
        {
            var sorts = MasterTableView.SortExpressions;
            if (sorts.Count == 0) return;
            var keyed = new List<KeyValuePair<int, object>>();
            for (int i = 0; i < rows.Count; i++) keyed.Add(new KeyValuePair<int, object>(i, rows[i]));
            keyed.Sort((a, b) =>
            {
                foreach (var s in sorts)
                {
                    if (s.SortOrder == GridSortOrder.None) continue;
                    var x = DataBinder.GetPropertyValue(a.Value, s.FieldName) as IComparable;
                    var y = DataBinder.GetPropertyValue(b.Value, s.FieldName);
                    int c = x == null ? (y == null || y == DBNull.Value ? 0 : -1) : (y == null || y == DBNull.Value ? 1 : (x.GetType() == y.GetType() ? x.CompareTo(y) : string.Compare(x.ToString(), y.ToString(), StringComparison.OrdinalIgnoreCase)));
                    if (x is string) c = string.Compare((string)x, y as string, StringComparison.OrdinalIgnoreCase);
                    if (c != 0) return s.SortOrder == GridSortOrder.Descending ? -c : c;
                }
                return a.Key.CompareTo(b.Key);
            });
            for (int i = 0; i < rows.Count; i++) rows[i] = keyed[i].Value;
        }

        /// <summary>Builds the rows: from data (rows) when binding, else from the saved row state.</summary>
        void BuildItems(List<object> rows, List<object[]> saved)
        {
            var view = MasterTableView;
            var cols = view.RenderColumns;
            bool binding = rows != null;
            table.Rows.Clear();
            view.Items.Clear();
            if (binding) { view.DataKeyValues.Clear(); savedRows = new List<object[]>(); }
            built = true;

            if (view.CommandItemTemplate != null && (view.CommandItemDisplay == GridCommandItemDisplay.Top || view.CommandItemDisplay == GridCommandItemDisplay.TopAndBottom))
            {
                var ci = new GridCommandItem(view) { ID = "cmd" };
                var cell = new TableCell { ColumnSpan = cols.Count + 2 };
                ci.Cells.Add(cell);
                view.CommandItemTemplate.InstantiateIn(cell);
                AddItem(ci, binding);
            }

            {
                var h = new GridHeaderItem(view) { ID = "hdr", CssClass = "rgHeaderRow" };
                AddLeadCells(h, true);
                foreach (var c in cols)
                {
                    var cell = new TableHeaderCell { CssClass = "rgHeader" };
                    cell.ApplyStyle(c.HeaderStyle);
                    if (!c.Visible || !c.Display) cell.Style["display"] = "none";
                    if (c.HeaderTemplate != null) c.HeaderTemplate.InstantiateIn(cell);
                    else if (AllowSorting && c.AllowSorting && !string.IsNullOrEmpty(c.SortField))
                    {
                        var s = view.SortExpressions[c.SortField];
                        string arrow = s == null || !c.ShowSortIcon ? "" : s.SortOrder == GridSortOrder.Ascending ? " &#9650;" : s.SortOrder == GridSortOrder.Descending ? " &#9660;" : "";
                        cell.Text = "<a href=\"javascript:" + System.Web.HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, "Sort:" + c.SortField)) + "\">" + (c.HeaderText ?? "") + "</a>" + arrow;
                    }
                    else cell.Text = c.HeaderText ?? "";
                    h.Cells.Add(cell);
                }
                AddItem(h, binding);
            }

            if (AllowFilteringByColumn)
            {
                var fi = new GridFilteringItem(view) { ID = "flt", CssClass = "rgFilterRow" };
                AddLeadCells(fi, false);
                foreach (var c in cols) { var cell = new TableCell(); if (!c.Visible || !c.Display) cell.Style["display"] = "none"; fi.Cells.Add(cell); }
                AddItem(fi, false);
                for (int i = 0; i < cols.Count; i++)
                    if (cols[i].AllowFiltering && !string.IsNullOrEmpty(cols[i].DataField))
                    {
                        cols[i].SetupFilterCell(fi.Cells[i + 2]);
                        cols[i].ShowFilterValue(fi.Cells[i + 2]);
                    }
                ItemCreated?.Invoke(this, new GridItemEventArgs(fi));
            }

            if (view.IsItemInserted && view.EditFormSettings.FormTemplate != null)
            {
                var ins = new GridEditFormInsertItem(view) { ID = "ins" };
                AddForm(ins, binding ? new DictionaryDataItem(InsertValues ?? new Hashtable()) : null, binding, cols.Count);
            }

            int count = binding ? rows.Count : saved.Count;
            for (int i = 0; i < count; i++)
            {
                object dataItem = binding ? rows[i] : null;
                object[] state = binding ? null : saved[i];
                var item = new GridDataItem(view, i % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, i) { ID = "r" + i, DataSetIndex = i };
                item.CssClass = i % 2 == 0 ? "rgRow" : "rgAltRow";
                if (binding)
                {
                    item.DataItem = dataItem;
                    var keys = new Hashtable();
                    foreach (var k in view.DataKeyNames) keys[k] = DataBinder.GetPropertyValue(dataItem, k);
                    foreach (var k in view.ClientDataKeyNames) if (!keys.ContainsKey(k)) keys[k] = DataBinder.GetPropertyValue(dataItem, k);
                    view.DataKeyValues.Add(keys);
                    item.Edit = EditIndexes.Contains(i);
                }
                else item.Edit = (bool)state[2];
                AddLeadCells(item, false);
                for (int j = 0; j < cols.Count; j++)
                {
                    var cell = new TableCell();
                    cell.ApplyStyle(cols[j].ItemStyle);
                    if (!cols[j].Visible || !cols[j].Display) cell.Style["display"] = "none";
                    item.Cells.Add(cell);
                }
                view.Items.Add(item);
                AddItem(item, false);
                for (int j = 0; j < cols.Count; j++)
                {
                    cols[j].FillCell(item.Cells[j + 2], item, dataItem);
                    if (!binding) { var texts = (string[])state[0]; if (j < texts.Length && texts[j] != null) item.Cells[j + 2].Text = texts[j]; }
                }
                ItemCreated?.Invoke(this, new GridItemEventArgs(item));
                if (binding) { item.DataBind(); ItemDataBound?.Invoke(this, new GridItemEventArgs(item)); }
                if (item.Edit && view.EditFormSettings.FormTemplate != null)
                {
                    var form = new GridEditFormItem(view, i) { ID = "e" + i, ParentItem = item };
                    item.EditFormItem = form;
                    AddForm(form, dataItem, binding, cols.Count);
                }
            }

            if (binding)
                for (int i = 0; i < rows.Count; i++)
                {
                    var item = view.Items[i];
                    var texts = new string[cols.Count];
                    for (int j = 0; j < cols.Count; j++) if (item.Cells[j + 2].Controls.Count == 0) texts[j] = item.Cells[j + 2].Text;
                    savedRows.Add(new object[] { texts, null, item.Edit });
                }

            if (count == 0)
            {
                var nr = new GridNoRecordsItem(view) { ID = "nr", CssClass = "rgNoRecords" };
                nr.Cells.Add(new TableCell { ColumnSpan = cols.Count + 2, Text = "No records to display." });
                AddItem(nr, false);
            }

            if (view.Paging && (view.PageCount > 1 || view.PagerStyle.AlwaysVisible))
            {
                var p = new GridPagerItem(view) { ID = "pgr", CssClass = "rgPager" };
                var cell = new TableCell { ColumnSpan = cols.Count + 2 };
                var sb = new StringBuilder();
                for (int i = 0; i < view.PageCount; i++)
                {
                    if (i == view.CurrentPageIndex) sb.Append("<span class=\"rgCurrentPage\">").Append(i + 1).Append("</span> ");
                    else sb.Append("<a href=\"javascript:").Append(System.Web.HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackEventReference(this, "Page:" + i))).Append("\">").Append(i + 1).Append("</a> ");
                }
                cell.Text = sb.ToString();
                p.Cells.Add(cell);
                AddItem(p, false);
            }
        }

        static void AddLeadCells(GridItem item, bool header)
        {
            for (int k = 0; k < 2; k++) { var c = header ? new TableHeaderCell() : new TableCell(); c.Style["display"] = "none"; item.Cells.Add(c); }
        }

        void AddItem(GridItem item, bool raiseCreated)
        {
            table.Rows.Add(item);
            if (raiseCreated) ItemCreated?.Invoke(this, new GridItemEventArgs(item));
        }

        void AddForm(GridEditFormItem form, object dataItem, bool binding, int colCount)
        {
            var cell = new TableCell { ColumnSpan = colCount + 2 };
            form.Cells.Add(cell);
            form.FormContainer = form;
            table.Rows.Add(form);
            MasterTableView.EditFormSettings.FormTemplate.InstantiateIn(cell);
            ItemCreatedFor(form);
            if (binding)
            {
                form.DataItem = dataItem;
                form.DataBind();
                ItemDataBound?.Invoke(this, new GridItemEventArgs(form));
            }
        }

        void ItemCreatedFor(GridItem item) { ItemCreated?.Invoke(this, new GridItemEventArgs(item)); }

        // ---- state ----
        protected override object SaveViewState()
        {
            var v = MasterTableView;
            var sorts = new ArrayList();
            foreach (var s in v.SortExpressions) { sorts.Add(s.FieldName); sorts.Add((int)s.SortOrder); }
            var groups = new ArrayList();
            foreach (var g in v.GroupByExpressions) groups.Add(g.Expression);
            var filters = new ArrayList();
            foreach (var c in v.RenderColumns) if (!string.IsNullOrEmpty(c.CurrentFilterValue)) { filters.Add(c.UniqueName); filters.Add(c.CurrentFilterValue); filters.Add(c.CurrentFilterFunctionName); }
            var keys = new ArrayList();
            foreach (var k in v.DataKeyValues) keys.Add(k);
            return new object[] { base.SaveViewState(), v.CurrentPageIndex, v.PageSize, v.VirtualItemCount, v.AllowCustomPaging, sorts.ToArray(), groups.ToArray(),
                filters.ToArray(), v.FilterExpression, v.IsItemInserted, autoFields.ToArray(), keys.ToArray(), savedRows.ToArray(), v.TotalCount,
                new ArrayList(EditIndexes).ToArray(), new ArrayList(SelectedIndexes).ToArray(), built };
        }

        protected override void LoadViewState(object savedState)
        {
            var a = (object[])savedState;
            base.LoadViewState(a[0]);
            var v = MasterTableView;
            v.CurrentPageIndex = (int)a[1]; v.PageSize = (int)a[2]; v.VirtualItemCount = (int)a[3]; v.AllowCustomPaging = (bool)a[4];
            var sorts = (object[])a[5];
            v.SortExpressions.Clear();
            for (int i = 0; i + 1 < sorts.Length; i += 2) v.SortExpressions.Add(new GridSortExpression { FieldName = (string)sorts[i], SortOrder = (GridSortOrder)(int)sorts[i + 1] });
            v.GroupByExpressions.Clear();
            foreach (string g in (object[])a[6]) v.GroupByExpressions.Add(g);
            v.FilterExpression = (string)a[8];
            v.IsItemInserted = (bool)a[9];
            autoFields = new List<string>(Array.ConvertAll((object[])a[10], o => (string)o));
            if (autoFields.Count > 0 && v.AutoColumns.Count == 0) CreateAutoColumns();
            var filters = (object[])a[7];
            for (int i = 0; i + 2 < filters.Length; i += 3)
            {
                var c = v.GetColumnSafe((string)filters[i]);
                if (c != null) { c.CurrentFilterValue = (string)filters[i + 1]; c.CurrentFilterFunctionName = (string)filters[i + 2]; }
            }
            v.DataKeyValues.Clear();
            foreach (Hashtable k in (object[])a[11]) v.DataKeyValues.Add(k);
            savedRows = new List<object[]>();
            foreach (object[] r in (object[])a[12]) savedRows.Add(r);
            v.TotalCount = (int)a[13];
            EditIndexes.Clear();
            foreach (string s in (object[])a[14]) EditIndexes.Add(s);
            SelectedIndexes.Clear();
            foreach (string s in (object[])a[15]) SelectedIndexes.Add(s);
            if ((bool)a[16]) BuildItems(null, savedRows);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string sel = postCollection[UniqueID + "$selected"];
            if (sel != null)
            {
                SelectedIndexes.Clear();
                foreach (var s in sel.Split(',')) if (s.Length > 0) SelectedIndexes.Add(s);
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent() { }

        // ---- commands ----
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            var parts = eventArgument.Split(new[] { ':' }, 3);
            var view = MasterTableView;
            GridItem item = null;
            switch (parts[0])
            {
                case "Page":
                    int page;
                    if (parts[1] == "Next") page = view.CurrentPageIndex + 1;
                    else if (parts[1] == "Prev") page = view.CurrentPageIndex - 1;
                    else page = int.Parse(parts[1]);
                    HandleCommand(new GridCommandEventArgs(null, this, new CommandEventArgs(PageCommandName, page)));
                    break;
                case "Sort":
                    HandleCommand(new GridCommandEventArgs(null, this, new CommandEventArgs(SortCommandName, parts[1])));
                    break;
                case "Command":
                    // Command:name:itemIndex|argument
                    string name = parts[1], arg = parts.Length > 2 ? parts[2] : "";
                    int idx;
                    if (int.TryParse(arg, out idx) && idx >= 0 && idx < view.Items.Count) item = view.Items[idx];
                    HandleCommand(new GridCommandEventArgs(item ?? (view.Items.Count > 0 ? (GridItem)view.Items[0] : null), this, new CommandEventArgs(name, arg)));
                    break;
                case "RowDrop":
                    var dragged = new List<GridDataItem>();
                    foreach (var s in parts[1].Split(',')) { int i; if (int.TryParse(s, out i) && i < view.Items.Count) dragged.Add(view.Items[i]); }
                    int dest;
                    RowDrop?.Invoke(this, new GridDragDropEventArgs(dragged, parts.Length > 2 && int.TryParse(parts[2], out dest) && dest < view.Items.Count ? view.Items[dest] : null, parts.Length > 2 ? parts[2] : null));
                    break;
                case "Group":
                case "Ungroup":
                    var e = new GridGroupsChangingEventArgs(view, parts[0] == "Group" ? GridGroupsChangingAction.Group : GridGroupsChangingAction.Ungroup, new GridGroupByExpression(parts.Length > 1 ? parts[1] : ""));
                    GroupsChanging?.Invoke(this, e);
                    if (!e.Cancel)
                    {
                        if (e.Action == GridGroupsChangingAction.Group) view.GroupByExpressions.Add(e.Expression);
                        else view.GroupByExpressions.Clear();
                        Rebind();
                    }
                    break;
                case "Rebind":
                    Rebind();
                    break;
            }
        }

        /// <summary>Raises ItemCommand and the command's own event, then does what the command asks.</summary>
        internal void HandleCommand(GridCommandEventArgs e)
        {
            var view = MasterTableView;
            ItemCommand?.Invoke(this, e);
            if (e.Canceled) return;
            switch (e.CommandName)
            {
                case PageCommandName:
                    int page = Convert.ToInt32(e.CommandArgument);
                    view.CurrentPageIndex = Math.Max(0, page);
                    Rebind();
                    break;
                case SortCommandName:
                    string field = Convert.ToString(e.CommandArgument);
                    var old = view.SortExpressions[field];
                    var oldOrder = old == null ? GridSortOrder.None : old.SortOrder;
                    var newOrder = oldOrder == GridSortOrder.None ? GridSortOrder.Ascending : oldOrder == GridSortOrder.Ascending ? GridSortOrder.Descending : GridSortOrder.None;
                    var se = new GridSortCommandEventArgs(e.Item, field, oldOrder, newOrder);
                    SortCommand?.Invoke(this, se);
                    if (se.Canceled) return;
                    if (!view.AllowMultiColumnSorting) view.SortExpressions.Clear(); else if (old != null) view.SortExpressions.Remove(old);
                    if (newOrder != GridSortOrder.None) view.SortExpressions.Add(new GridSortExpression { FieldName = field, SortOrder = newOrder });
                    Rebind();
                    break;
                case FilterCommandName:
                    var pair = e.CommandArgument as Pair;
                    string function = pair != null ? (string)pair.First : "Contains";
                    string column = pair != null ? (string)pair.Second : Convert.ToString(e.CommandArgument);
                    var col = view.GetColumnSafe(column);
                    var fi = e.Item as GridFilteringItem;
                    if (col != null && fi != null)
                    {
                        var cell = fi[column];
                        col.CurrentFilterValue = cell == null ? "" : col.ReadFilterValue(cell) ?? "";
                        col.CurrentFilterFunctionName = col.CurrentFilterValue.Length == 0 ? "NoFilter" : function;
                    }
                    var expr = new List<string>();
                    foreach (var c in view.RenderColumns)
                        if (!string.IsNullOrEmpty(c.CurrentFilterValue) && c.CurrentFilterFunctionName != "NoFilter")
                            expr.Add("([" + c.DataField + "] LIKE '%" + c.CurrentFilterValue.Replace("'", "''") + "%')");
                    view.FilterExpression = string.Join(" AND ", expr);
                    view.CurrentPageIndex = 0;
                    Rebind();
                    break;
                case EditCommandName:
                    if (e.Item != null && e.Item.ItemIndex >= 0)
                    {
                        EditCommand?.Invoke(this, e);
                        if (e.Canceled) return;
                        if (!AllowMultiRowEdit) EditIndexes.Clear();
                        EditIndexes.Add(e.Item.ItemIndex);
                        view.IsItemInserted = false;
                        Rebind();
                    }
                    break;
                case InitInsertCommandName:
                    view.InsertItem();
                    break;
                case UpdateCommandName:
                    UpdateCommand?.Invoke(this, e);
                    if (e.Canceled) return;
                    EditIndexes.Clear();
                    Rebind();
                    break;
                case PerformInsertCommandName:
                    InsertCommand?.Invoke(this, e);
                    if (e.Canceled) return;
                    view.IsItemInserted = false;
                    Rebind();
                    break;
                case CancelCommandName:
                    CancelCommand?.Invoke(this, e);
                    if (e.Canceled) return;
                    EditIndexes.Clear();
                    view.IsItemInserted = false;
                    Rebind();
                    break;
                case DeleteCommandName:
                    DeleteCommand?.Invoke(this, e);
                    if (!e.Canceled) Rebind();
                    break;
                case SelectCommandName:
                    if (e.Item != null) { if (!AllowMultiRowSelection) SelectedIndexes.Clear(); e.Item.Selected = true; }
                    break;
                case DeselectCommandName:
                    if (e.Item != null) e.Item.Selected = false;
                    break;
                case RebindGridCommandName:
                    Rebind();
                    break;
            }
        }

        // ---- rendering ----
        /// <summary>The first bind comes right after the page's Load, as the page's own handlers expect.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!built) Bind(Page.IsPostBack ? GridRebindReason.PostbackViewStateNotPersisted : GridRebindReason.InitialLoad);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!built) Bind(GridRebindReason.InitialLoad);
            base.OnPreRender(e);
            var view = MasterTableView;
            var items = new StringBuilder("[");
            for (int i = 0; i < view.Items.Count; i++)
            {
                if (i > 0) items.Append(',');
                var keys = new StringBuilder("{");
                if (i < view.DataKeyValues.Count)
                    foreach (var k in view.ClientDataKeyNames)
                    {
                        if (keys.Length > 1) keys.Append(',');
                        keys.Append(ClientScript.Quote(k)).Append(':').Append(ClientScript.Quote(Convert.ToString(view.DataKeyValues[i][k], CultureInfo.InvariantCulture)));
                    }
                keys.Append('}');
                items.Append(ClientScript.Props("id", view.Items[i].ClientID, "keys", ClientScript.Raw(keys.ToString())));
            }
            items.Append(']');
            var ev = ClientSettings.ClientEvents;
            ClientScript.Create(this, "Grid", ClientScript.Props("items", ClientScript.Raw(items.ToString()),
                "pageIndex", view.CurrentPageIndex, "pageSize", view.PageSize, "pageCount", view.PageCount, "total", view.TotalCount,
                "allowRowSelect", ClientSettings.Selecting.AllowRowSelect, "multiSelect", AllowMultiRowSelection, "enabled", Enabled,
                "allowDrag", ClientSettings.AllowRowsDragDrop,
                "onRowContextMenu", ev.OnRowContextMenu, "onRowDblClick", ev.OnRowDblClick,
                "onActiveRowChanged", ev.OnActiveRowChanged, "onRowSelected", ev.OnRowSelected,
                "onKeyPress", ev.OnKeyPress, "onMasterTableViewCreated", ev.OnMasterTableViewCreated, "onCommand", ev.OnCommand,
                "onRowDropping", ev.OnRowDropping));
        }

        protected override void Render(HtmlTextWriter w)
        {
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            w.AddAttribute(HtmlTextWriterAttribute.Class, ("RadGrid " + CssClass).Trim());
            if (!Width.IsEmpty) w.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            if (!Height.IsEmpty) { w.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString()); w.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto"); }
            foreach (string k in Attributes.Keys) w.AddAttribute(k, Attributes[k]);
            if (TabIndex != 0) w.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
            else if (ClientSettings.AllowKeyboardNavigation) w.AddAttribute(HtmlTextWriterAttribute.Tabindex, "0"); // focusable: a click on a row focuses the grid, whose key handlers then get the keys
            if (!Enabled) w.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            w.RenderBeginTag(HtmlTextWriterTag.Div);
            w.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            w.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$selected");
            w.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_selected");
            w.AddAttribute(HtmlTextWriterAttribute.Value, string.Join(",", new List<string>(SelectedIndexes)));
            w.RenderBeginTag(HtmlTextWriterTag.Input);
            w.RenderEndTag();
            table.CssClass = "rgMasterTable";
            table.GridLines = GridLines;
            table.Width = Unit.Percentage(100);
            if (MasterTableView.TableLayout == GridTableLayout.Fixed) table.Style["table-layout"] = "fixed";
            foreach (var it in MasterTableView.Items) if (it.Selected) it.CssClass += " rgSelectedRow";
            table.RenderControl(w);
            if (ShowStatusBar) { w.AddAttribute(HtmlTextWriterAttribute.Class, "rgStatus"); w.RenderBeginTag(HtmlTextWriterTag.Div); w.RenderEndTag(); }
            w.RenderEndTag();
        }
    }
}
